/*
 * Saves edits to an existing outsourcing receipt in one database transaction, then commits it or
 * rolls it back. The receipt header is rewritten first. Next, one material row is written per grid
 * line, pricing each with a moving average over the last stored balance, and the row totals are
 * summed. That sum drives the accounting voucher: its header amount, one debit per warehouse, a
 * credit to the settings account, and wage lines for the party. Attachments and a log entry come
 * last. Any step that returns false throws, so the catch rolls back everything written.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        /// <summary>
        /// Relies on form state loaded beforehand: dtOld_DS_Tolid holds the receipt as first
        /// loaded, dt_Old_S its voucher lines, and ID_tbl_DS_Tld1 and Variable_ID_tbl_S1 the
        /// receipt and voucher keys. dtSetting_Hesab and dtPermissionUser are used too. Each table
        /// read here needs a row 0, or the index throws and the whole save is rolled back.
        /// </summary>
        void UpdateRdo1()
        {
            try
            {
                // The grid end-edit handler is called directly with null sender and args, so that
                // handler must not dereference them.
                dg_CellEndEdit(null, null);

                //اگر از قبل قطعی میبوده وارد شده
                if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()) == true)
                {
                    // When the stored receipt had rdo2 set, all its material rows of type
                    // tbl_DS_Tld are deleted here, and the row loop below inserts them again
                    // instead of updating them.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_DS_Tld1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_DS_Tld";
                    if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction())
                        throw new Exception();
                }
                //اگر از قبل امانی میبوده
                else if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()) == true)
                {
                }

                // Both radio states are stored, and the checked one decides below whether the
                // product fields are zeroed or read from the form.
                BronSepari_class._rdo1 = rdo1.Checked;
                BronSepari_class._rdo2 = rdo2.Checked;

                // Under rdo1 the product, warehouse, quantity and product amount are zeroed, so no
                // stale values from a previous save reach Update_Taransaction.
                if (rdo1.Checked == true)
                {
                    BronSepari_class._ID_tbl_Kala_Product = 0;
                    BronSepari_class._ID_tbl_Anbar_Product = 0;
                    BronSepari_class._Tedad_DS_Tld = 0;
                    BronSepari_class._Mbg_Dstm1 = 0;
                }

                if (rdo2.Checked == true)
                {
                    // Under rdo2 these boxes must hold valid numbers, or Parse throws and the
                    // transaction is rolled back. The amount has its thousands commas stripped
                    // first, so "1,250,000" parses as 1250000.
                    BronSepari_class._ID_tbl_Kala_Product = long.Parse(txtID_tbl_Kala_Product.Text);
                    BronSepari_class._ID_tbl_Anbar_Product = long.Parse(cmbAnbar_Product.SelectedValue.ToString());
                    BronSepari_class._Tedad_DS_Tld = double.Parse(txtTedad_DS_Tld.Text);
                    BronSepari_class._Mbg_Dstm1 = double.Parse(txtMbg_Dstm2.Text.Trim().Replace(",", ""));
                }

                // The wage amount has commas removed the same way and is parsed again further down
                // for the voucher lines.
                BronSepari_class._Mbg_Dstm = double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));
                BronSepari_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text);
                BronSepari_class._Dt_DS_Tld = txtDt_DS_Tld.Text.Trim();
                BronSepari_class._Dc_DS_Tld = txtDc_DS_Tld.Text.Trim();
                BronSepari_class._Haz_Shekan = chkHaz_Shekan.Checked;
                BronSepari_class._ID_tbl_DS_Tld = ID_tbl_DS_Tld1;
                // The debit wage account is read from row 0 of its grid, and is skipped entirely
                // when the ledger code is blank. A non-blank code must exist in tbl_Sarfasl,
                // because Rows[0] of the lookup is read unconditionally.
                if (((DataGridView)dgBed_Haz_Dstm)["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim() != "")
                {
                    BronSepari_class._Cd_Moen_Bed_Haz_Dstm = ((DataGridView)dgBed_Haz_Dstm)["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString();
                    BronSepari_class._Cd_Tafsl_Bed_Haz_Dstm = ((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", 0].Value.ToString();
                    // Quotes in the code are doubled so the value stays inside the N'...' literal.
                    dtSearch = BronSepari_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl " +
                        "where Code_Hesab_Sarfasl=N'" + ((DataGridView)dgBed_Haz_Dstm)["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    // If the ledger account takes no detail account, the ledger row itself is the
                    // target: the detail code is cleared and the tbl_Sarfasl ID is stored.
                    // Otherwise the detail table name and ID come from the grid.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        BronSepari_class._Cd_Tafsl_Bed_Haz_Dstm = "";
                        BronSepari_class._Name_tbl_Hesab_Bed_Haz_Dstm = "tbl_Sarfasl";
                        BronSepari_class._ID_tbl_Hesab_Bed_Haz_Dstm = long.
                            Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        BronSepari_class._Name_tbl_Hesab_Bed_Haz_Dstm = ((DataGridView)dgBed_Haz_Dstm).
                            Rows[0].Cells["Name_tbl_Hesab_Bed_Haz_Dstm"].Value.ToString();
                        BronSepari_class._ID_tbl_Hesab_Bed_Haz_Dstm = long.Parse(((DataGridView)dgBed_Haz_Dstm).Rows[0].
                            Cells["ID_tbl_Hesab_Bed_Haz_Dstm"].Value.ToString());
                    }
                }
                // Same resolution as the debit side, applied to row 0 of the credit wage grid.
                if (((DataGridView)dgBes_Haz_Dstm)["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim() != "")
                {
                    BronSepari_class._Cd_Moen_Bes_Haz_Dstm = ((DataGridView)dgBes_Haz_Dstm)["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString();
                    BronSepari_class._Cd_Tafsl_Bes_Haz_Dstm = ((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", 0].Value.ToString();
                    dtSearch = BronSepari_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl " +
                        "where Code_Hesab_Sarfasl=N'" + ((DataGridView)dgBes_Haz_Dstm)["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        BronSepari_class._Cd_Tafsl_Bes_Haz_Dstm = "";
                        BronSepari_class._Name_tbl_Hesab_Bes_Haz_Dstm = "tbl_Sarfasl";
                        BronSepari_class._ID_tbl_Hesab_Bes_Haz_Dstm = long.
                            Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        BronSepari_class._Name_tbl_Hesab_Bes_Haz_Dstm = ((DataGridView)dgBes_Haz_Dstm).
                            Rows[0].Cells["Name_tbl_Hesab_Bes_Haz_Dstm"].Value.ToString();
                        BronSepari_class._ID_tbl_Hesab_Bes_Haz_Dstm = long.Parse(((DataGridView)dgBes_Haz_Dstm).Rows[0].
                            Cells["ID_tbl_Hesab_Bes_Haz_Dstm"].Value.ToString());
                    }
                }


                // The header fields set above are written here, before the update stamp, which is
                // written by a separate call.
                if (BronSepari_class.Update_Taransaction() == false)
                    throw new Exception();

                // The update date is today converted to the Shamsi calendar and the time is the
                // current HH:mm:ss. The receipt ID is set again before the stamp call.
                BronSepari_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                BronSepari_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                BronSepari_class._ID_tbl_DS_Tld = ID_tbl_DS_Tld1;
                if (BronSepari_class.Update_LastUp_Taransaction() == false)
                    throw new Exception();

                // Uses the form field i, not a local, and each row's comparison flag is reset to
                // "False". The warehouse-grouping loop further down depends on every row starting
                // unmarked.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    ((DataGridView)dg)["Mogayese_Shode_Ast", i].Value = "False";

                    // Set_Arz_Fields is called for each row before the other fields are set.
                    // Unused price and amount fields are zeroed so values from the previous row
                    // are not carried over.
                    Aglam_Factor_class.Set_Arz_Fields();
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Tedad_Radif_Nahayi is indexed by grid row, so it needs at least
                    // dg.Rows.Count entries.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Nahayi[i];
                    Aglam_Factor_class._Fi_Bed_Haz = 0;
                    Aglam_Factor_class._Fi_Ba_Takh = 0;
                    Aglam_Factor_class._Fi_Ba_Haz = 0;
                    Aglam_Factor_class._M_T_Radf_K = 0;
                    Aglam_Factor_class._D_T_Radf_K = 0;
                    Aglam_Factor_class._MA_Radf_K = 0;
                    Aglam_Factor_class._AV_Radf_K = 0;
                    Aglam_Factor_class._M_AV_Radf_K = 0;
                    Aglam_Factor_class._V_Asl = Convert.ToDouble(dg["V_Asl", i].Value.ToString().Trim());
                    Aglam_Factor_class._V_Fare = Convert.ToDouble(dg["V_Fare", i].Value.ToString().Trim());
                    Aglam_Factor_class._M_KHLS = 0;
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;

                    // The last-balance lookup depends on the stored state. For a receipt that had
                    // rdo2, 0 is passed. Otherwise the call uses a different procedure operation
                    // and passes the row's existing ID_tbl_F_Aglm.
                    if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()) == true)
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala",
                            Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), 0, "", "frmDaryaft_BronSepari");
                    }
                    else
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_KHarid_Tolid",
                            Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()),
                            long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim()), "", "frmDaryaft_BronSepari");
                    }
                    // The opening-balance lookup is only used as a fallback, when the last-balance
                    // lookup returns no row.
                    dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye",
                           Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), 0, "", "frmDaryaft_BronSepari");

                    // With neither a stored balance nor an opening balance, the row's own
                    // quantity, unit price and total become the balance.
                    if (dtSearch.Rows.Count <= 0 && (dtSearch1.Rows.Count <= 0))
                    {
                        Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Nahayi[i];
                        Aglam_Factor_class._Mnd_Fi = double.Parse(dg["Fi", i].Value.ToString().Trim());
                        Aglam_Factor_class._Mnd_Mablagh = double.Parse(dg["Mablagh_Koll", i].Value.ToString().Trim());
                    }
                    else
                    {
                        // A stored last balance takes precedence over the opening balance when
                        // both exist.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Moving average over the last stored balance: the row total is added to
                            // the stored amount and the row quantity to the stored quantity. Example: a
                            // stored 100 units worth 1,000,000, plus a row total of 500,000 for 50 units,
                            // gives 150 units and Mnd_Fi = 1,500,000 / 150 = 10,000.
                            Aglam_Factor_class._Mnd_Megdar = (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Nahayi[i]);
                            Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) +
                                double.Parse(dg["Mablagh_Koll", i].Value.ToString().Replace(",", ""))) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + Tedad_Radif_Nahayi[i]));
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + double.Parse(dg["Mablagh_Koll", i].Value.ToString().Replace(",", "")));
                        }
                        else if (dtSearch1.Rows.Count > 0)
                        {
                            // The fallback takes its quantity from Avl_Td_Kala. Example: an
                            // opening 40 units worth 400,000 plus a row of 60 units worth 900,000
                            // gives 100 units, Mnd_Fi 13,000 and Mnd_Mablagh 1,300,000.
                            Aglam_Factor_class._Mnd_Megdar = (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Nahayi[i]);
                            Aglam_Factor_class._Mnd_Fi = Math.Round((double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + double.Parse(dg["Mablagh_Koll", i].Value.ToString().Replace(",", ""))) / (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + Tedad_Radif_Nahayi[i]));
                            Aglam_Factor_class._Mnd_Mablagh = Math.Round(double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + double.Parse(dg["Mablagh_Koll", i].Value.ToString().Replace(",", "")));
                        }
                    }

                    // Fi1 from the grid is used as the pre-discount price, while both the
                    // post-discount and the post-adjustment prices take the averaged Mnd_Fi.
                    Aglam_Factor_class._Fi_Bed_Haz = double.Parse(dg["Fi1", i].Value.ToString().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh = Aglam_Factor_class._Mnd_Fi;
                    Aglam_Factor_class._Fi_Ba_Haz = Aglam_Factor_class._Mnd_Fi;
                    // Net amount is the averaged price times the row quantity, e.g. 13,000 × 60 =
                    // 780,000. It is not rounded here.
                    Aglam_Factor_class._M_KHLS = (Aglam_Factor_class._Mnd_Fi * Tedad_Radif_Nahayi[i]);
                    
                    // Adds the row's grid total to the running sum that later becomes the voucher
                    // amount. This value is parsed without removing commas.
                    Mablagh_Bahaye_Tamam_Shode += double.Parse(dg["Mablagh_Koll", i].Value.ToString().Trim());

                    Aglam_Factor_class._ID_tbl_F = ID_tbl_DS_Tld1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_DS_Tld";
                    Aglam_Factor_class._Spnd_tbl_F = false;
                    // If the stored receipt had rdo2, its rows were deleted at the top, so each
                    // row is inserted again. The new ID is read back into the grid cell. If it had
                    // rdo1, the existing row is updated by the ID held in the grid. With neither
                    // flag set, no material row is written.
                    if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()) == true)
                    {
                        if (Aglam_Factor_class.Insert_Taransaction() == false)
                            throw new Exception();

                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_DS_Tld",
                            "Last_ID_tbl_F_Aglm", ID_tbl_DS_Tld1, Global_ID_tbl_SalMaly, "", "frmDaryaft_BronSepari");
                        dg["ID_tbl_F_Aglm", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                    }
                    else if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()) == true)
                    {
                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString().Trim());
                        if (Aglam_Factor_class.Update_Taransaction() == false)
                            throw new Exception();
                    }
                }


                // The sum is rounded once, and this rounded figure is used for the voucher header
                // and the main credit line.
                Mablagh_Bahaye_Tamam_Shode = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                s1_class._Date_S1 = txtDt_DS_Tld.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = " دریافت برون سپاری به شماره " + txtNumber_DS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                s1_class._J_S1 = (Mablagh_Bahaye_Tamam_Shode);
                // The voucher is attributed to the user in row 0 of dtPermissionUser, and its date
                // is the receipt date from the form.
                s1_class._ID_tbl_Users = Convert.ToInt32(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                if (!s1_class.Update_Taransaction())
                    throw new Exception();

                s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // The voucher's update stamp uses the same Shamsi date and clock format as the
                // receipt stamp above.
                if (!s1_class.Update_LastUp_Taransaction())
                    throw new Exception();

//ثبت تفصیلی  تفصیلی های فاکتور------------------------------------------------------------------------------
                for (int k = 0; k < dt_Old_S.Rows.Count; k++)
                {
                    // Only the voucher lines this receipt created earlier (tagged tbl_DS_Tld) are
                    // deleted. Lines created by other sources stay, and the lines below replace
                    // the deleted ones.
                    if (dt_Old_S.Rows[k]["Created_By_Tb_N_S2"].ToString() == "tbl_DS_Tld")
                    {
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[k]["ID_tbl_S2"].ToString());
                        if (!s2_class.Delete_Taransaction())
                            throw new Exception();
                    }
                }



                // Groups grid rows by warehouse with the comparison flags. Each i sums every row
                // from i onward with the same warehouse that is not yet marked, and marks those
                // rows. Example: warehouses 3, 5, 3 with totals 100, 200 and 50 give 150 at i=0,
                // 200 at i=1, and 0 at i=2, which is then skipped.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    double Mablagh_Kala_Haman_anbarha = 0;
                    for (int ii = i; ii < dg.Rows.Count; ii++)
                    {
                        if (int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()) == int.Parse(dg["ID_tbl_Anbar_Mavad", ii].Value.ToString()) &&
                            dg["Mogayese_Shode_Ast", ii].Value.ToString() == "False")
                        {
                            dg["Mogayese_Shode_Ast", ii].Value = "True";
                            Mablagh_Kala_Haman_anbarha += double.Parse(dg["Mablagh_Koll", ii].Value.ToString().Trim().Replace(",", ""));
                        }
                    }
                    // A zero sum means the warehouse was already posted by an earlier row, or its
                    // rows total nothing, so no debit line is written.
                    if (Math.Round(Mablagh_Kala_Haman_anbarha) != 0)
                    {
                        // Loads the warehouse with the name of its ledger account through the join
                        // on the account code. The warehouse ID must exist, because Rows[0] is
                        // read directly.
                        dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString().Trim()));
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        // The first four and first two characters of the ledger code fill the two
                        // higher account-level codes, e.g. "110201" gives "1102" and "11". A code
                        // shorter than four characters makes Substring throw, which rolls back the
                        // save.
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                        s2_class._Desc_S2 = " دریافت برون سپاری به شماره " + txtNumber_DS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                        s2_class._Bedehkar_S2 = (Math.Round(Mablagh_Kala_Haman_anbarha));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                }


                // The credit account comes from row 0 of dtSetting_Hesab. Its ledger code is split
                // into higher levels the same way as the warehouse code.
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
                // Without the checkbox, the full total is credited. With it, the wage is netted
                // out: a total of 1,000,000 and a wage of 150,000 give a credit of 850,000. The
                // party credit below then carries the 150,000.
                if (!chkHaz_Shekan.Checked)
                    s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode;
                if (chkHaz_Shekan.Checked)
                    s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode - double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;
                if (!s2_class.Insert_Taransaction())
                    throw new Exception();

                // Wage lines are written only for a wage above zero. A zero or negative wage adds
                // none, and the credit at 283 then equals or exceeds the total.
                if (double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", "")) > 0)
                {
                    // Without the checkbox, the wage is posted as a separate pair of lines: a
                    // debit to the account in the debit wage grid and a credit of the same amount
                    // to the party.
                    if (!chkHaz_Shekan.Checked)
                    {
                        s2_class._Name_Hst_S2 = dgBed_Haz_Dstm["Nam_Tafsl_Bed_Haz_Dstm", 0].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = dgBed_Haz_Dstm["Cd_Tafsl_Bed_Haz_Dstm", 0].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = dgBed_Haz_Dstm["Nam_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 2);
                        // Resolves the debit wage account as in the header step above. A ledger
                        // account without detail gets an empty detail name and code and points to
                        // its own tbl_Sarfasl row.
                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                            dgBed_Haz_Dstm["Cd_Moen_Bed_Haz_Dstm", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = ((DataGridView)dgBed_Haz_Dstm).Rows[0].
                            Cells["Name_tbl_Hesab_Bed_Haz_Dstm"].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(((DataGridView)dgBed_Haz_Dstm).
                                Rows[0].Cells["ID_tbl_Hesab_Bed_Haz_Dstm"].Value.ToString());
                        }
                        s2_class._Desc_S2 = " دریافت برون سپاری به شماره " + txtNumber_DS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                        s2_class._Bedehkar_S2 = double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();


                        // The party is the detail account, taken from the form's name and code.
                        // Its ledger code comes from row 0 of the credit wage grid, which
                        // therefore must hold a code of at least four characters.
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
                        s2_class._Bestankar_S2 = double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    // With the checkbox, only the party credit is written, because the wage was
                    // already taken off the main credit line. Example: credits of 850,000 and
                    // 150,000 match the 1,000,000 of warehouse debits.
                    if (chkHaz_Shekan.Checked)
                    {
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
                        s2_class._Bestankar_S2 = double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_DS_Tld1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                }


 //ثبت فایل پیوست فاکتور
                int Count_Rows_dtPeyvast_Factors = 0;
                // When dtPeyvast_Factors is null, the stored attachments are left unchanged.
                // Otherwise every stored attachment for this receipt is deleted and each table row
                // is inserted again.
                if (dtPeyvast_Factors != null)
                {
                    files_F_class._ID_tbl_F = ID_tbl_DS_Tld1;
                    files_F_class._Type_tbl_F = "tbl_DS_Tld";
                    if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                        throw new Exception();

                    Count_Rows_dtPeyvast_Factors = dtPeyvast_Factors.Rows.Count;
                    for (i = 0; i < Count_Rows_dtPeyvast_Factors; i++)
                    {
                        files_F_class._Desc_Files_F = dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // Byte_Files_F is cast straight to byte[], so a DBNull cell throws an
                        // invalid-cast exception and the save is rolled back.
                        files_F_class._Byte_Files_F = (byte[])dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_DS_Tld1;
                        files_F_class._Type_tbl_F = "tbl_DS_Tld";

                        if (!files_F_class.insert_Taransaction())
                            throw new Exception();
                    }
                }
//ثبت لاگ ثبت------------------------------------------------------------------------------
                log_class._Log_Description = "";
                // The log text is built from the party name, receipt number, date and wage, one
                // per line, and is written with insert1 before the commit.
                log_class._Log_Description += "*ویرایش برون سپاری*" + Environment.NewLine;
                log_class._Log_Description += "نام طرفحساب : " + cmbName_TarafHesab.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "شماره ارسال : " + txtNumber_DS_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "تاریخ : " + txtDt_DS_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "دستمزد طرفحساب: " + txtMbg_Dstm.Text.Trim() + Environment.NewLine;
                log_class._Form_Name = "دریافت برون سپاری";
                if (!log_class.insert1())
                    throw new Exception();

                // The transaction is committed and then set to null, so the catch block and later
                // code find no open transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                MsgBox.ShowMessage(0, ".دریافت برون سپاری با موفقیت ویرایش گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The receipt is marked as saved and the form reloads its data from the database.
                Save_Final_Factor = "Is_Saved";
                Load_Dt();
            }

            catch (Exception exp)
            {
                // The exception message is shown first, then the transaction is rolled back only
                // if one is still open. This is why the commit path nulls it.
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed whether the save committed or failed.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
