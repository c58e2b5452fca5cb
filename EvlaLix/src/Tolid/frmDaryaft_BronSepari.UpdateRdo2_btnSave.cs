/*
 * Saves this form's record: btnSave_Click validates the input, loads the account settings, and
 * then calls SaveRdo1 or SaveRdo2 for a new record, or UpdateRdo1 or UpdateRdo2 for an existing
 * one. It runs stock checks first when the radio choice changes from the saved one or when both
 * are rdo2. UpdateRdo2 recalculates the material total and the unit cost, then rewrites the
 * record, the inventory row with its running weighted balance, the voucher header and its lines,
 * the attachments and a log entry. Every write in UpdateRdo2 uses the shared transaction in
 * DataLayer.DataAccessLayer.objTrans, which is committed at the end or rolled back on any failure.
 * The connection con1 is closed either way. The fields shared across the partial class
 * (dtOld_DS_Tolid, dtSetting_Hesab, dt_Old_S, Variable_ID_tbl_S1, ID_tbl_DS_Tld1) must be filled
 * before UpdateRdo2 runs; btnSave_Click refreshes dtSetting_Hesab itself.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using DevComponents.DotNetBar;
using DorlaRex;
using EvlaLix.AmaliyatKala_Anbar;
using Timer = System.Windows.Forms.Timer;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        #region Methods

        /// <summary>
        /// Rewrites an existing record whose new choice is rdo2. Each *_Taransaction call that
        /// returns false is turned into a bare Exception, so every step before the commit is either
        /// kept together or rolled back together.
        /// </summary>
        void UpdateRdo2()
        {
            // Any exception lands in the catch below, including failed parses of text boxes and
            // missing rows in lookups. Failures are handled here and never reach btnSave_Click, so
            // a failed update leaves Save_Final_Factor unchanged.
            try
            {
                //Set Param DataGridView

                txtMbg_Dstm2_Leave(null, null);
                // Runs the same two handlers the UI would fire, with null sender and arguments,
                // before the grid is summed, so both must accept null arguments.
                dg_CellEndEdit(null, null);


                //Update Information
                //-----------------------Compute Tempp------------------------------
                Tempp = 0;
                // Sums Mablagh_Koll over every grid row, using the class field i as the counter.
                // An empty or non-numeric cell makes double.Parse throw, which rolls back the
                // whole update.
                for (i = 0; i < dg.Rows.Count; i++)
                    Tempp += double.Parse(dg["Mablagh_Koll", i].Value.ToString().Trim());
                // Tempp is rounded to a whole number, for example 1200.4 + 300.3 = 1500.7 gives
                // 1501. The next line derives the unit cost as (wage with commas stripped + Tempp)
                // / quantity, rounded. For example, wage "5,000", Tempp 1501 and quantity 4 give
                // 6501 / 4 = 1625.25, which becomes 1625. A quantity of 0 gives Infinity, or NaN
                // when the numerator is also 0, because this is double division and does not
                // throw.
                Tempp = Math.Round(Tempp);
                //----------------------------------------
                Mablagh_Bahaye_Tamam_Shode = Math.Round((double.Parse(txtMbg_Dstm.Text.Replace(",", "")) + Tempp) / double.Parse(txtTedad_DS_Tld.Text));
                // dtOld_DS_Tolid row 0 holds the values saved before this edit. If that record was
                // rdo1, its inventory row is deleted here and inserted again further down. If it
                // was rdo2, nothing happens here because the existing row is updated later.
                if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()))
                {
                    // The pair of ID_tbl_DS_Tld1 and type "tbl_DS_Tld" is the key that ties
                    // inventory rows, voucher lines and attachments to this record.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_DS_Tld1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_DS_Tld";
                    if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction())
                        throw new Exception();
                }
                else if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()))
                {

                }
                // These fields are staged on BronSepari_class and written by Update_Taransaction
                // below. Amounts have their commas stripped before parsing, so "12,500" becomes
                // 12500.
                BronSepari_class._rdo1 = rdo1.Checked;
                BronSepari_class._rdo2 = rdo2.Checked;
                BronSepari_class._ID_tbl_Kala_Product = long.Parse(txtID_tbl_Kala_Product.Text);
                BronSepari_class._ID_tbl_Anbar_Product = long.Parse(cmbAnbar_Product.SelectedValue.ToString());
                BronSepari_class._Tedad_DS_Tld = double.Parse(txtTedad_DS_Tld.Text);
                BronSepari_class._Mbg_Dstm1 = double.Parse(txtMbg_Dstm2.Text.Trim().Replace(",", ""));
                BronSepari_class._Mbg_Dstm = double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));
                BronSepari_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text);
                BronSepari_class._Dt_DS_Tld = txtDt_DS_Tld.Text.Trim();
                BronSepari_class._Dc_DS_Tld = txtDc_DS_Tld.Text.Trim();
                BronSepari_class._Haz_Shekan = chkHaz_Shekan.Checked;
                BronSepari_class._ID_tbl_DS_Tld = ID_tbl_DS_Tld1;
                // The debit-side deduction account is cleared on every update. The credit side is
                // set only when the first row of dgBes_Haz_Dstm has a code; otherwise the Bes
                // fields keep whatever BronSepari_class already holds.
                BronSepari_class._Cd_Moen_Bed_Haz_Dstm = "";
                BronSepari_class._Cd_Tafsl_Bed_Haz_Dstm = "";
                BronSepari_class._Name_tbl_Hesab_Bed_Haz_Dstm = "";
                BronSepari_class._ID_tbl_Hesab_Bed_Haz_Dstm = 0;
                if (dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim() != "")
                {
                    BronSepari_class._Cd_Moen_Bes_Haz_Dstm = dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString();
                    BronSepari_class._Cd_Tafsl_Bes_Haz_Dstm = dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", 0].Value.ToString();
                    // Looks up the ledger row by the entered code, with single quotes doubled
                    // inside the literal. Row 0 must exist; an unknown code throws an index error
                    // and rolls everything back.
                    dtSearch = BronSepari_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    // When Tafsir_Pazir is false, the detail code is cleared and the ledger row
                    // itself becomes the account. Otherwise the account name and ID are taken from
                    // the grid row.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        BronSepari_class._Cd_Tafsl_Bes_Haz_Dstm = "";
                        BronSepari_class._Name_tbl_Hesab_Bes_Haz_Dstm = "tbl_Sarfasl";
                        BronSepari_class._ID_tbl_Hesab_Bes_Haz_Dstm = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        BronSepari_class._Name_tbl_Hesab_Bes_Haz_Dstm = dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", 0].Value.ToString();
                        BronSepari_class._ID_tbl_Hesab_Bes_Haz_Dstm = long.Parse(dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", 0].Value.ToString());
                    }

                }

                if (!BronSepari_class.Update_Taransaction())
                    throw new Exception();

                // The last-update stamp is written by a separate call after the main update: a
                // Shamsi date from tarikh_shamsi and the current time as HH:mm:ss. The record ID
                // is set again for that call.
                BronSepari_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                BronSepari_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                BronSepari_class._ID_tbl_DS_Tld = ID_tbl_DS_Tld1;
                if (!BronSepari_class.Update_LastUp_Taransaction())
                    throw new Exception();


                // Reads the product's main unit from tbl_Zarayeb. The product must have a row
                // there, or row 0 access throws.
                dtSearch = s1_class.select_Taransaction("select ID_tblVahede_Asli from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala_Product.Text).ToString());
                Aglam_Factor_class._ID_tbl_Kala = long.Parse(txtID_tbl_Kala_Product.Text);
                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar_Product.SelectedValue.ToString());
                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString());
                Aglam_Factor_class._Tedad = double.Parse(txtTedad_DS_Tld.Text);
                // The same rounded unit cost fills all three price fields. All return, issue and
                // deduction fields are zero, so the row only adds the received quantity as V_Asl.
                Aglam_Factor_class._Fi_Bed_Haz = Mablagh_Bahaye_Tamam_Shode;
                Aglam_Factor_class._Fi_Ba_Takh = Mablagh_Bahaye_Tamam_Shode;
                Aglam_Factor_class._Fi_Ba_Haz = Mablagh_Bahaye_Tamam_Shode;
                Aglam_Factor_class._M_T_Radf_K = 0;
                Aglam_Factor_class._D_T_Radf_K = 0;
                Aglam_Factor_class._MA_Radf_K = 0;
                Aglam_Factor_class._AV_Radf_K = 0;
                Aglam_Factor_class._M_AV_Radf_K = 0;
                Aglam_Factor_class._V_Asl = double.Parse(txtTedad_DS_Tld.Text);
                Aglam_Factor_class._V_Fare = 0;
                Aglam_Factor_class._M_KHLS = 0;
                Aglam_Factor_class._Tedad_Sadere = 0;
                Aglam_Factor_class._Fi_Sadere = 0;
                Aglam_Factor_class._Mablagh_Sadere = 0;

                // A product receipt builds on the snapshot before its own row; a former return of
                // materials has no row of its own left, so every snapshot is older.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala11", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(txtID_tbl_Kala_Product.Text), Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()) ? long.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_F_Aglm"].ToString()) : long.MaxValue, "", "frmDaryaft_BronSepari");

                // Loads the product's opening-balance snapshot for the current fiscal year. It is
                // used only when the previous-movement snapshot above returns no row.
                dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(txtID_tbl_Kala_Product.Text), 0, "", "frmDaryaft_BronSepari");


                // With no earlier snapshot of either kind, the balance is this receipt alone. For
                // example, quantity 4 at 1625 gives Mnd_Megdar 4, Mnd_Fi 1625 and Mnd_Mablagh
                // 6500.
                if (!(dtSearch.Rows.Count > 0) && !(dtSearch1.Rows.Count > 0))
                {
                    Aglam_Factor_class._Mnd_Megdar = double.Parse(txtTedad_DS_Tld.Text);
                    Aglam_Factor_class._Mnd_Fi = Mablagh_Bahaye_Tamam_Shode;
                    Aglam_Factor_class._Mnd_Mablagh = Mablagh_Bahaye_Tamam_Shode * double.Parse(txtTedad_DS_Tld.Text);
                }
                else
                {
                    // Weighted average: a previous Mnd_Megdar of 10 and Mnd_Mablagh of 15000, plus
                    // 4 units at 1625, give Mnd_Megdar 14, Mnd_Mablagh 21500 and Mnd_Fi 21500 / 14
                    // ≈ 1535.71. Mnd_Fi is not rounded, and a combined quantity of 0 gives NaN or
                    // Infinity.
                    if (dtSearch.Rows.Count > 0)
                    {
                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(txtTedad_DS_Tld.Text);
                        Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (Mablagh_Bahaye_Tamam_Shode * double.Parse(txtTedad_DS_Tld.Text))) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(txtTedad_DS_Tld.Text));
                        Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (Mablagh_Bahaye_Tamam_Shode * double.Parse(txtTedad_DS_Tld.Text));
                    }
                    else if (dtSearch1.Rows.Count > 0)
                    {
                        // The opening-balance path takes its earlier quantity from Avl_Td_Kala
                        // instead of Mnd_Megdar; the averaging is otherwise the same.
                        Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(txtTedad_DS_Tld.Text);
                        Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + (Mablagh_Bahaye_Tamam_Shode * double.Parse(txtTedad_DS_Tld.Text))) / (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(txtTedad_DS_Tld.Text));
                        Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + (Mablagh_Bahaye_Tamam_Shode * double.Parse(txtTedad_DS_Tld.Text));
                    }
                }




                Aglam_Factor_class._ID_tbl_F = ID_tbl_DS_Tld1;
                Aglam_Factor_class._Type_tbl_F = "tbl_DS_Tld";
                Aglam_Factor_class._Spnd_tbl_F = false;
                // A former rdo1 record had its inventory row deleted above, so a new row is
                // inserted. A former rdo2 record keeps its row, which is found by type, record ID
                // and fiscal year and then updated; that row must exist, or row 0 access throws.
                if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()))
                {
                    if (!Aglam_Factor_class.Insert_Taransaction())
                        throw new Exception();
                }
                else if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()))
                {
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_F_Aglm from tbl_F_Aglm where Type_tbl_F=N'tbl_DS_Tld' AND ID_tbl_F=" + ID_tbl_DS_Tld1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString());
                    if (!Aglam_Factor_class.Update_Taransaction())
                        throw new Exception();

                }




                // The voucher header keeps its existing ID, Variable_ID_tbl_S1. Its date comes
                // from the form, its time is the current time, and the user is the first row of
                // dtPermissionUser.
                s1_class._Date_S1 = txtDt_DS_Tld.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = " دریافت برون سپاری به شماره " + txtNumber_DS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                // The voucher header total equals the debit line below, wage plus materials, so
                // the rounding of the unit cost leaves the voucher balanced.
                s1_class._J_S1 = Tempp + double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));
                s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // As with the record itself, the header update and its last-update stamp are two
                // separate calls, and each must succeed.
                if (!s1_class.Update_Taransaction())
                    throw new Exception();

                s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                if (!s1_class.Update_LastUp_Taransaction())
                    throw new Exception();




                // Deletes only those old voucher lines in dt_Old_S whose creator is tbl_DS_Tld.
                // Any other lines on the same voucher are left in place, and the three lines for
                // this record are inserted again below.
                for (int ii = 0; ii < dt_Old_S.Rows.Count; ii++)
                {
                    if (dt_Old_S.Rows[ii]["Created_By_Tb_N_S2"].ToString() == "tbl_DS_Tld")
                    {
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[ii]["ID_tbl_S2"].ToString());
                        if (!s2_class.Delete_Taransaction())
                            throw new Exception();


                    }
                }




                // Reads the chosen warehouse together with the name of its ledger account. The
                // warehouse's account code must match a row in tbl_Sarfasl, or row 0 access
                // throws.
                dtSearch = s2_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(cmbAnbar_Product.SelectedValue.ToString()));

                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                // The two higher account levels are prefixes of the account code; a code "123456"
                // gives "1234" and "12". A code shorter than four characters makes Substring
                // throw, which rolls back the update.
                s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                s2_class._Desc_S2 = " دریافت برون سپاری به شماره " + txtNumber_DS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                // The debit line equals the header total. For example, Tempp 1501 plus wage 5000
                // gives a debit of 6501, against the two credits below of 1501 and 5000.
                s2_class._Bedehkar_S2 = Tempp + double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;
                if (!s2_class.Insert_Taransaction())
                    throw new Exception();



                // The material credit goes to the account configured in dtSetting_Hesab.
                // btnSave_Click has already refused to save when its table name or ID is empty or
                // 0.
                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_BS_Tld"].ToString();
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_BS_Tld"].ToString();
                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_BS_Tld"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString();
                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString();
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString());
                s2_class._Desc_S2 = " دریافت برون سپاری به شماره " + txtNumber_DS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = Tempp;
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;
                if (!s2_class.Insert_Taransaction())
                    throw new Exception();




                // The counter-party line takes its account codes from the first row of
                // dgBes_Haz_Dstm, trimmed. An empty code there makes Substring throw and rolls
                // back the update.
                s2_class._Name_Hst_S2 = cmbName_TarafHesab.Text;
                s2_class._Code_Hst_S2 = txtCode_TarafHesab.Text;
                s2_class._Name_HsMt_S2 = dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim();
                s2_class._Code_HsMt_S2 = dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim();
                s2_class._Code_HsKt_S2 = dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab.Text);
                s2_class._Desc_S2 = " دریافت برون سپاری به شماره " + txtNumber_DS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                s2_class._Bedehkar_S2 = 0;
                // The credit of the producer's wage goes to the counter-party. Together with the
                // material credit this offsets the debit.
                s2_class._Bestankar_S2 = double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;
                if (!s2_class.Insert_Taransaction())
                    throw new Exception();



                int Count_T;
                Count_T = 0;
                // When dtPeyvast_Factors is set, every attachment stored for this record is
                // deleted and each row of the table is inserted again. When it is null, the stored
                // attachments are left untouched. Byte_Files_F must hold a byte array, or the cast
                // throws.
                if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                {
                    files_F_class._ID_tbl_F = ID_tbl_DS_Tld1;
                    files_F_class._Type_tbl_F = "tbl_DS_Tld";
                    if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                        throw new Exception();

                    Count_T = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
                    // Reuses the class field i as the loop counter, as the grid sum does above.
                    for (i = 0; i < Count_T; i++)
                    {
                        files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_DS_Tld1;
                        files_F_class._Type_tbl_F = "tbl_DS_Tld";
                        if (!files_F_class.insert_Taransaction())
                            throw new Exception();
                    }
                }



                // The log text is rebuilt from empty. It records the counter-party, number, date
                // and wage as typed, and a false result from insert1 aborts like the other steps.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ویرایش برون سپاری*" + Environment.NewLine;
                log_class._Log_Description += "نام طرفحساب : " + cmbName_TarafHesab.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "شماره ارسال : " + txtNumber_DS_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "تاریخ : " + txtDt_DS_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "دستمزد طرفحساب: " + txtMbg_Dstm.Text.Trim() + Environment.NewLine;
                log_class._Form_Name = "دریافت برون سپاری";
                if (!log_class.insert1())
                    throw new Exception();


                // The transaction is committed, disposed and then set to null. The null matters
                // because the catch below rolls back only a non-null transaction.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;

                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت برون سپاری با موفقیت ویرایش گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Is_Saved is set only after the commit has succeeded. Load_Dt then reloads the
                // form's data.
                Save_Final_Factor = "Is_Saved";
                Load_Dt();
            }
            catch (Exception ex)
            {
                // The error message is shown before the rollback runs. The finally block closes
                // con1 on both the success path and the failure path.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally { DataLayer.DataAccessLayer.con1.Close(); }
        }

        //Main Methods
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Parse errors and exceptions thrown by the dispatched methods land in the catch
            // below, which restores the cursor and marks the save as Not_Saved.
            try
            {
                // The wage is parsed before any validation, so non-numeric text throws here. A
                // wage of zero or less clears chkHaz_Shekan.
                if (double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", "")) <= 0)
                    chkHaz_Shekan.Checked = false;
                Mablagh_Bahaye_Tamam_Shode = 0;
                Cursor = Cursors.WaitCursor;
                // Each failed check restores the cursor and returns without writing anything.
                if (!Check_TextBoxs())
                {
                    Cursor = Cursors.Default;
                    return;
                }

                if (!Check_Hesab_Haz_Dstm())
                {
                    Cursor = Cursors.Default;
                    return;
                }



                // The outsourcing account settings for the current fiscal year are reloaded on
                // every save. The credit line in UpdateRdo2 depends on the guard below.
                dtSetting_Hesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_Tld", 1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");
                if (dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString() == "0")
                {
                    Cursor = Cursors.Default;
                    FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت برون سپاری امکانپذیر نمی باشد، حساب های برون سپاری را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }




                //-------------------------------------------------Start------------------

                if (ID_tbl_DS_Tld1 <= 0)
                {
                    // ID_tbl_DS_Tld1 of 0 or less means a new record. It is saved by SaveRdo1 or
                    // SaveRdo2, whichever radio button is checked.
                    if (rdo1.Checked == true)
                    {


                        SaveRdo1();
                    }
                    if (rdo2.Checked == true)
                    {

                        SaveRdo2();
                    }



                }
                else if (ID_tbl_DS_Tld1 > 0)
                {
                    //------Check
                    if (rdo1.Checked == true)
                    {
                        // Changing a saved rdo2 record to rdo1 first requires
                        // Chek_Mojodi_Prodauct_When_Changed_Rdo to pass.
                        if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()) == true)
                        {
                            if (!Chek_Mojodi_Prodauct_When_Changed_Rdo())
                            {
                                Cursor = Cursors.Default;
                                return;
                            }
                        }

                        UpdateRdo1();
                    }
                    if (rdo2.Checked == true)
                    {
                        // Changing a saved rdo1 record to rdo2 first requires Check_Mnd_Kala to
                        // pass.
                        if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()) == true)
                        {
                            if (!Check_Mnd_Kala())
                            {
                                Cursor = Cursors.Default;
                                return;
                            }
                        }
                        if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()) == true)
                        {
                            // When the record was already rdo2, the chkMnd_Kala_From_Rasid_Havale
                            // setting chooses which product stock check runs before the update.
                            if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == false)
                            {
                                if (!Chek_Mojodi_Prodauct())
                                {
                                    Cursor = Cursors.Default;
                                    return;
                                }
                            }
                            else
                            {
                                if (!Chek_Mojodi_Prodauct1())
                                {
                                    Cursor = Cursors.Default;
                                    return;
                                }
                            }
                        }
                        // UpdateRdo2 handles its own errors and commits or rolls back the
                        // transaction itself.
                        UpdateRdo2();
                    }

                }
                // The cursor is reset after both paths; the early returns above reset it
                // themselves.
                Cursor = Cursors.Default;
                //-----------------------------------------------End--------------------



            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Not_Saved is set only for exceptions that reach this catch.
                Save_Final_Factor = "Not_Saved";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion


        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            // Opens the attachment dialog modally for this record's ID and the type "tbl_DS_Tld".
            frmPeyvast_Factor frmPeyvast_Factor = new frmPeyvast_Factor(ID_tbl_DS_Tld1, "tbl_DS_Tld");
            frmPeyvast_Factor.ShowDialog();
        }


    }
}
