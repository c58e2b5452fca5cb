/*
 * Saves a service invoice with its grid rows, attachments and accounting voucher, and its Persian
 * description strings label it a return from a service sale. The invoice header is inserted first
 * with a zero voucher link. Its new database ID is then read back and used as the parent key for
 * every row, attachment and voucher line. The voucher header (tbl_S1) is created next and the
 * invoice is updated to point at it. Balanced debit/credit lines (tbl_S2) and a log entry follow,
 * and everything is committed through the shared DataLayer.DataAccessLayer.objTrans. An insert
 * that reports failure throws, the catch block rolls that transaction back and clears the IDs, and
 * the finally block closes con1.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using DorlaRex;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        /// <summary>
        /// Returns true only after the commit has run. False comes from failed validation, a
        /// duplicate invoice number, an empty sequence result or the catch block. Save_Final_Factor
        /// is set alongside it, to "Is_Saved" on success and "Not_Saved" on the validation,
        /// duplicate and exception exits.
        /// </summary>
        private bool Save_Factor_And_Sanad_Function_B()
        {
            // Result_ stays false until just after the commit, so the catch block reports failure
            // simply by returning it.
            bool Result_ = false;
            try
            {
                // Both validators run before this method writes anything, so failing either leaves
                // the database untouched.
                if (Check_Factor() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;

                }

                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }


                // Duplicate check on the invoice number within the current fiscal year
                // (ID_tbl_SalMaly). long.Parse normalises the text before it is concatenated, so
                // "00125" is searched as 125. Non-numeric text throws FormatException, which lands
                // in the catch block.
                dtSearch = Forosh_Khedmat_class.select("select N_FFB_KHed from tbl_FFB_KHed where N_FFB_KHed=" + long.Parse(cmbNumber_Factor.Text.Trim()).ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                if(dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".شماره فاکتور تکراری می باشد", "خطا");

                    // A duplicate shows a message and calls Create_Number_BFactor before returning
                    // false. Nothing has been inserted at this point.
                    Create_Number_BFactor();

                    Save_Final_Factor = "Not_Saved";
                    return false;
                }


                // One BargashtAz_Forosh_Khedmat_class instance is filled field by field and then
                // inserted. The table-name tag set here is the same one later written on rows,
                // attachments and voucher lines to link them back to this header.
                BargashtAz_Forosh_Khedmat_class._Type_tbl_F = "tbl_FFB_KHed";

                BargashtAz_Forosh_Khedmat_class._N_FFB_KHed = long.Parse(cmbNumber_Factor.Text.Trim());
                BargashtAz_Forosh_Khedmat_class._ID_tbl_TarafHesab = long.Parse(tID_tbl_TarafHesab.Text.Trim());
                BargashtAz_Forosh_Khedmat_class._CoeBranch_TarafHesab = txtCoeBranch_TarafHesab.Text.Trim();
                // The agent fields default to zero and are overwritten only in whole-invoice
                // commission mode (rdo1) with a positive agent ID. In per-row mode (rdo2) they
                // stay zero and commission is carried on each grid row instead.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = 0;
                BargashtAz_Forosh_Khedmat_class._Pors_Mbg = 0;

                if (rdo1.Checked == true && long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0)
                {
                    BargashtAz_Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim());
                    // Amount text may contain thousands separators, so commas are removed before
                    // parsing: "1,250,000" becomes 1250000. Any other non-numeric text throws and
                    // triggers the rollback path.
                    BargashtAz_Forosh_Khedmat_class._Pors_Mbg = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                }

                BargashtAz_Forosh_Khedmat_class._rdo1 = rdo1.Checked;
                BargashtAz_Forosh_Khedmat_class._rdo2 = rdo2.Checked;
                // The cash discount goes into its own field and is also added into the total
                // discount two lines below. The other discount field is fixed at zero.
                BargashtAz_Forosh_Khedmat_class._Tkh_N_FFB_KHed = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                BargashtAz_Forosh_Khedmat_class._Tkh_K_FFB_KHed = 0;
                // Total discount is the row discounts plus the cash discount. For example, 50,000
                // from rows and 20,000 cash gives 70,000.
                BargashtAz_Forosh_Khedmat_class._Tkh_A_FFB_KHed = double.Parse(txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                BargashtAz_Forosh_Khedmat_class._JM_FFB_KHed = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                BargashtAz_Forosh_Khedmat_class._JAv_FFB_KHed = double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                BargashtAz_Forosh_Khedmat_class._J_Hz_FFB_KHed = double.Parse(txtHazine_Factor_By_Company.Text.Trim().Replace(",", ""));
                BargashtAz_Forosh_Khedmat_class._J_FFB_KHed = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                BargashtAz_Forosh_Khedmat_class._BG_FFB_KHed = double.Parse(txtBagimande.Text.Trim().Replace(",", ""));
                // Both count fields take the same txtKol_Tedad value. Because long.Parse is used,
                // a fractional count text throws.
                BargashtAz_Forosh_Khedmat_class._J_Tedad_Asli_FFB_KHed = long.Parse(txtKol_Tedad.Text.Trim());
                BargashtAz_Forosh_Khedmat_class._J_Tedad_Farei_FFB_KHed = long.Parse(txtKol_Tedad.Text.Trim());
                BargashtAz_Forosh_Khedmat_class._Dc_FFB_KHed = txtDesc_Factor.Text.Trim();
                BargashtAz_Forosh_Khedmat_class._Dt_FFB_KHed = txtDate_Factor.Text;
                // txtDate_Create must hold a date and a time joined by '_'. Part 0 goes to the
                // creation date and part 1 to the creation time. Text without '_' makes
                // DateCreate[1] throw IndexOutOfRangeException, which is handled by the catch
                // block.
                var DateCreate = txtDate_Create.Text.Split('_');
                BargashtAz_Forosh_Khedmat_class._Dt_C_FFB_KHed = DateCreate[0];
                BargashtAz_Forosh_Khedmat_class._Tm_C_FFB_KHed = DateCreate[1];
                BargashtAz_Forosh_Khedmat_class._Conred_FFB_KHed = chkFactor_Controled.Checked;
                // The voucher link starts at 0 because the voucher does not exist yet.
                // Update_ID_tbl_S1_Taransaction fills it once tbl_S1 has its row. _IS_PR is set to
                // the "not printed" text.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_PA = 0;
                BargashtAz_Forosh_Khedmat_class._ID_tbl_S1 = 0;
                BargashtAz_Forosh_Khedmat_class._IS_PR = "چاپ نشده";
                BargashtAz_Forosh_Khedmat_class._ID_tbl_Bzy = long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                BargashtAz_Forosh_Khedmat_class._Prsnt_Bzy = 0;
                BargashtAz_Forosh_Khedmat_class._Pdsh_Bzy = 0;
                // The user ID comes from the first row of GlobalVars.dtPermissionUser, so an empty
                // permission table throws here.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // Every insert reports success as a bool. A false result is turned into a plain
                // Exception so all failures share the rollback in the catch block. The message
                // shown to the user is then the default Exception text.
                if (!BargashtAz_Forosh_Khedmat_class.Insert_Taransaction()) { throw new Exception(); }

                // Reads back the header just inserted by invoice number and fiscal year, through
                // the transactional select.
                dtSearch = Forosh_Khedmat_class.select_Taransaction("select ID_tbl_FFB_KHed from tbl_FFB_KHed where N_FFB_KHed=" + long.Parse(cmbNumber_Factor.Text.Trim()).ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // Exactly one match is required. Zero or several matches throw, so ID_tbl_FF_KHed1
                // is only assigned when the number is unique within the year.
                if (!(dtSearch.Rows.Count > 0)) { throw new Exception(); }
                if (dtSearch.Rows.Count == 1) { ID_tbl_FF_KHed1 = long.Parse(dtSearch.Rows[0]["ID_tbl_FFB_KHed"].ToString()); }
                if (dtSearch.Rows.Count > 1) { throw new Exception(); }



                // One Aglam_Factor_class insert runs per grid row, each pointing at
                // ID_tbl_FF_KHed1. Tedad_Radif_Str is indexed in grid order and must have at least
                // as many entries as DG_F has rows.
                for (int i = 0; i < DG_F.Rows.Count; i++)
                {
                    Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(DG_F["ID_tbl_Khedmat", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG_F["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG_F["P_F_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    // _Fi_Ba_Haz is filled from the same Fi_Ba_Takh grid column as _Fi_Ba_Takh.
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Megdar_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Darsad_Khedmat", i].Value.ToString().Trim());
                    // The tax and levy values and their amounts, and the net row amount below, are
                    // rounded with Math.Round's default to-even rule. For example, 12.5 becomes 12
                    // and 13.5 becomes 14.
                    Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG_F["MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._Mbg_MA_Radf_K = Math.Round(double.Parse(DG_F["Mbg_MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG_F["AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._Mbg_AV_Radf_K = Math.Round(double.Parse(DG_F["Mbg_AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._V_Asl = Tedad_Radif_Str[i];
                    Aglam_Factor_class._V_Fare = Tedad_Radif_Str[i];
                    Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG_F["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                    // These fields are reset on every iteration because the same
                    // Aglam_Factor_class instance is reused. Without the reset, a previous row's
                    // agent and commission would be written onto a row that has none.
                    Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                    Aglam_Factor_class._Pors_Dr_Rdf = 0;
                    Aglam_Factor_class._Pors_Mbg_Rdf = 0;

                    // Per-row agent data is copied only in rdo2 mode and only when the row's agent
                    // ID is non-zero.
                    if (rdo2.Checked == true && long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim()) != 0)
                    {
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim());
                        Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(DG_F["Pors_Dr_Rdf", i].Value.ToString().Trim());
                        Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(DG_F["Pors_Mbg_Rdf", i].Value.ToString().Trim());
                    }

                    Aglam_Factor_class._ID_tbl_F = ID_tbl_FF_KHed1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FFB_KHed";


                    if (!Aglam_Factor_class.Insert_Taransaction()) { throw new Exception(); }

                    // After each insert, the newest row ID for this invoice and year is read
                    // (ordered descending, first row taken). It is written into the grid's
                    // ID_tbl_F_Aglm_Khed cell so each grid row carries the database ID of the row
                    // it produced.
                    dtSearch = Aglam_Factor_class.select_Taransaction("select ID_tbl_F_Aglm_Khed from tbl_F_Aglm_Khed where ID_tbl_F=" + ID_tbl_FF_KHed1.ToString() + " AND Type_tbl_F=N'tbl_FFB_KHed' AND tbl_F_Aglm_Khed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm_Khed desc");

                    DG_F["ID_tbl_F_Aglm_Khed", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Khed"].ToString();
                }



                // Attachments come from the global GlobalVars.dtPeyvast_Factors table, and null
                // means there are none. Each row is inserted under the header ID. The byte[] cast
                // throws InvalidCastException if a Byte_Files_F cell holds DBNull.
                int Num_Firsts_Attached_Rows = 0;
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    Num_Firsts_Attached_Rows = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (int j = 0; j < Num_Firsts_Attached_Rows; j++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[j]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[j]["Extention_Files_F"].ToString();
                        files_F_class._Byte_Files_F = (byte[])(GlobalVars.dtPeyvast_Factors.Rows[j]["Byte_Files_F"]);
                        files_F_class._ID_tbl_F = ID_tbl_FF_KHed1;
                        files_F_class._Type_tbl_F = "tbl_FFB_KHed";

                        if (!files_F_class.insert_Taransaction()) { throw new Exception(); }
                    }
                }




                // Mablagh is a form-level field used as a scratch total. It is reset here,
                // recomputed for the party credit, and recomputed again for each commission group.
                Mablagh = 0;

                // The voucher number is MAX(Number_S1)+1 within the fiscal year. For example, a
                // maximum of 57 gives 58. When the year has no vouchers, MAX returns NULL,
                // DBNull.ToString() yields "", and numbering starts at 2. The loop repeats only
                // while the chosen number already exists for the year.
                long Number_S1_ = 0;
                int Flag_ = 1;
                ////////////////////////////////////////////tbl_S1/////////////////////////////
                while (Flag_ == 1)
                {
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count > 0)
                    {
                        if (dtSearch.Rows[0]["Last_Number_S1"].ToString() == "")
                            Number_S1_ = 2;
                        else
                            Number_S1_ = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;

                    }
                    else
                    {
                        Number_S1_ = 2;
                    }


                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1_.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count > 0)
                    {
                        Flag_ = 1;
                    }
                    else
                    {
                        Flag_ = 0;
                    }

                }



                Flag_ = 1;
                // The voucher ID is drawn from a SQL Server sequence named per fiscal year; a year
                // ID of 3 uses Seq_ID_tbl_S1_3. A drawn value already present in tbl_S1 for the
                // year is discarded and the next value is drawn.
                string _Seq = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                while (Flag_ == 1)
                {
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + _Seq + " AS Last_ID_tbl_S1");

                    if (dtSearch.Rows.Count > 0)
                    {
                        Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        if (dtSearch.Rows.Count > 0)
                        {
                            Flag_ = 1;
                            Variable_ID_tbl_S1 = 0;
                        }
                        else
                        {
                            Flag_ = 0;
                        }

                    }
                    else
                    {
                        // An empty sequence result shows a message and returns false directly
                        // rather than throwing, so the catch block does not run for this exit. The
                        // finally block still closes con1.
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا");

                        return false;
                    }


                }


                // The chosen voucher ID is shown in txtAtf_Sanad. The voucher time is taken from
                // the clock, while the voucher date is the invoice date and the creation date and
                // time come from txtDate_Create.
                txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s1_class._Number_S1 = Number_S1_;
                s1_class._Date_S1 = txtDate_Factor.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = " بابت فاکتور برگشت از فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";

                // The voucher is marked with the "temporary" status text, and its total is the
                // invoice grand total from txtCount_Kol_Mablagh2.
                s1_class._Vazyat_S1 = "موقت";
                s1_class._J_S1 = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                var DateCreate1 = txtDate_Create.Text.Split('_');
                s1_class._Date_C_S1 = DateCreate1[0];
                s1_class._Time_C_S1 = DateCreate1[1];
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The voucher header must be inserted before the invoice update and before any
                // tbl_S2 line, because both reference Variable_ID_tbl_S1.
                if (!s1_class.Insert_Taransaction()) { throw new Exception(); }
                BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_FF_KHed1;
                BargashtAz_Forosh_Khedmat_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                if (!BargashtAz_Forosh_Khedmat_class.Update_ID_tbl_S1_Taransaction()) { throw new Exception(); }

                //////////////////////////////////////tbl_S2///////////////////////////////
                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Bargasht_Khed"].ToString();
                // The first voucher line debits txtMablagh_Koll to the account configured in
                // dtSetting_Hesab's Bargasht_Khed columns. The two higher-level codes are prefixes
                // of the Moen code: "110301" yields "1103" and "11". A configured code shorter
                // than four characters makes Substring throw.
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Bargasht_Khed"].ToString();

                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Bargasht_Khed"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Bargasht_Khed"].ToString();

                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Bargasht_Khed"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Bargasht_Khed"].ToString().Substring(0, 2);

                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bargasht_Khed"].ToString();
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bargasht_Khed"].ToString());

                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                if (!s2_class.Insert_Taransaction()) { throw new Exception(); }

                // Each company-cost row with a positive M_Haz_F produces a balanced pair of lines.
                // The debit goes to the expense account that Proc_tbl_S1's
                // select_Code_Name_Sarfasl returns for C_Hst_Haz_F. The credit of the same amount
                // goes to the row's party account. Rows with zero or negative amounts are skipped.
                for (int i = 0; i < dthazine_By_Company.Rows.Count; i++)
                {
                    if (double.Parse(dthazine_By_Company.Rows[i]["M_Haz_F"].ToString()) > 0)
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, dthazine_By_Company.Rows[i]["C_Hst_Haz_F"].ToString(), "frmForosh_Khedmat");

                        s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[i]["N_Hst_Haz_F"].ToString();
                        s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[i]["C_Hst_Haz_F"].ToString();

                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();

                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine_By_Company.Rows[i]["ID_tbl_Sarfasl"].ToString());

                        s2_class._Desc_S2 = " هزینه بابت فاکتور برگشت از فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dthazine_By_Company.Rows[i]["M_Haz_F"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                        if (!s2_class.Insert_Taransaction()) { throw new Exception(); }

                        // The party's name and code are looked up by ID_tbl_TarafHesab_Haz.
                        // Rows[0] assumes the party exists, otherwise an exception leads to
                        // rollback.
                        dtSearch = s1_class.select_Taransaction(@"select Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab
                                                         where ID_tbl_TarafHesab=" + long.Parse(dthazine_By_Company.Rows[i]["ID_tbl_TarafHesab_Haz"].ToString()).ToString());

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();

                        s2_class._Code_HsMt_S2 = dthazine_By_Company.Rows[i]["Code_HsMt_S2_Haz"].ToString();
                        s2_class._Code_HsKt_S2 = dthazine_By_Company.Rows[i]["Code_HsMt_S2_Haz"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dthazine_By_Company.Rows[i]["Code_HsMt_S2_Haz"].ToString().Substring(0, 2);

                        // The Moen account name is found by its code. Single quotes in the code
                        // are doubled before it is embedded in the N'' literal.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dthazine_By_Company.Rows[i]["Code_HsMt_S2_Haz"].ToString().Replace("'", "''") + "'");

                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine_By_Company.Rows[i]["ID_tbl_TarafHesab_Haz"].ToString());

                        s2_class._Desc_S2 = " هزینه بابت فاکتور برگشت از فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dthazine_By_Company.Rows[i]["M_Haz_F"].ToString());
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                        if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                    }

                }


                // Tax posts a debit line only when the tax amount is positive, using the Mal_Khed
                // accounts from dtSetting_Hesab.
                if (double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", "")) > 0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Mal_Khed"].ToString();

                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString();

                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 2);

                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString());

                    s2_class._Desc_S2 = " مالیات بابت فاکتور برگشت از فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                    if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                }



                // The levy follows the same pattern as tax, a debit only when positive, using the
                // Av_Khed accounts.
                if (double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Av_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Av_Khed"].ToString();

                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Av_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString();

                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 2);

                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Av_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString());

                    s2_class._Desc_S2 = " عوارض بابت فاکتور برگشت از فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                    if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                }



                // The cash discount is posted as a credit, on the opposite side from tax and levy,
                // and only when positive.
                if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                {
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Tkhf_Khed"].ToString();

                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString();

                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 2);

                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString());

                    s2_class._Desc_S2 = " تخفیفات بابت فاکتور برگشت از فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                    if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                }

                // Mablagh is Koll + tax + levy − cash discount; for example, 1,000,000 + 90,000 +
                // 0 − 10,000 = 1,080,000. Both branches rebuild the same value: with a total of
                // 1,070,000, 1,070,000 + (1,080,000 − 1,070,000) = 1,080,000. So the party credit
                // equals that sum whatever txtCount_Kol_Mablagh2 holds.
                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) + double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                if (Mablagh > double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) + (Mablagh - double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")));
                else if (Mablagh < double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) - (double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) - Mablagh);



                // The party line credits Math.Round(Mablagh) to account 110301, with 1103 and 11
                // hardcoded as its parent codes, and uses the invoice's party as the detail
                // account. Debits (Koll + tax + levy) then equal credits (discount + Mablagh)
                // before rounding. In the example above both sides are 1,090,000.
                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");

                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();

                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";

                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(tID_tbl_TarafHesab.Text);

                s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = 0;
                s2_class._Bestankar_S2 = Math.Round(Mablagh);
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                if (!s2_class.Insert_Taransaction()) { throw new Exception(); }




                // The marketer step runs only when the ID text is non-empty, not "0" and parses as
                // non-zero. The empty-string test comes first so long.Parse never sees "". A false
                // result from Sabat_Darsad_Forosh_Bazaryab1 throws and rolls everything back.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                {
                    if (!Sabat_Darsad_Forosh_Bazaryab1()) { throw new Exception(); }
                }



                //////////////////////////پورسانت در حال ثبت

                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkSbt_Snd_Pors_Khed"].ToString()))
                {
                    // Commission lines are posted only when the chkSbt_Snd_Pors_Khed setting is
                    // true. Whole-invoice mode (rdo1) writes two equal lines of txtPors_Mbg: a
                    // debit to the agent's party account under 210209 and a credit to the PorsMoj
                    // account from settings.
                    if (rdo1.Checked == true && long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0 && double.Parse(txtPors_Mbg.Text.Trim().Replace(",", "")) > 0)
                    {
                        dtSearch = s1_class.select_Taransaction("select Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()).ToString());

                        s2_class._Name_Hst_S2 = cmbTarafHesab_Moj.Text.Trim();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();

                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");

                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = "210209";
                        s2_class._Code_HsKt_S2 = "2102";
                        s2_class._Code_HsGt_S2 = "21";

                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab_Moj.Text);

                        s2_class._Desc_S2 = " بابت فاکتور برگشت ازفروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                        if (!s2_class.Insert_Taransaction()) { throw new Exception(); }

                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();

                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();

                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);

                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());

                        s2_class._Desc_S2 = " بابت فاکتور برگشت ازفروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                        if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                    }

                    // Per-row mode (rdo2) posts one debit per distinct agent in the grid and then
                    // a single credit of txtJam_Porsant.
                    if (rdo2.Checked == true && double.Parse(txtJam_Porsant.Text.Trim().Replace(",", "")) > 0)
                    {
                        // The marker array starts at all zeros. A 1 means that row's commission
                        // has already been added to some agent's group.
                        int[] List_Radif_Porsant_TarafHesab = new int[DG_F.Rows.Count];
                        List_Radif_Porsant_TarafHesab = Enumerable.Repeat(0, List_Radif_Porsant_TarafHesab.Length).ToArray();

                        for (int i = 0; i < DG_F.Rows.Count; i++)
                        {
                            Mablagh = 0;
                            // The inner loop starts at i because earlier rows with the same agent
                            // were already marked by the first row of their group. For agents [5,
                            // 7, 5] with amounts [100, 200, 50], i=0 sums 150 and marks rows 0 and
                            // 2. Then i=1 sums 200, and i=2 finds its own row marked and sums 0.
                            for (int j = i; j < DG_F.Rows.Count; j++)
                            {
                                if (long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString()) == long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", j].Value.ToString()) && List_Radif_Porsant_TarafHesab[j] == 0)
                                {
                                    List_Radif_Porsant_TarafHesab[j] = 1;
                                    Mablagh += double.Parse(DG_F["Pors_Mbg_Rdf", j].Value.ToString().Trim().Replace(",", ""));
                                }
                            }
                            // No line is written when the rounded group sum is not positive. This
                            // covers a row already counted in an earlier group, whose Mablagh
                            // stays 0.
                            if (Math.Round(Mablagh) > 0)
                            {
                                dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString()).ToString());

                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();

                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");

                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = "210209";
                                s2_class._Code_HsKt_S2 = "2102";
                                s2_class._Code_HsGt_S2 = "21";

                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString());

                                s2_class._Desc_S2 = " بابت فاکتور برگشت ازفروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                                s2_class._Bedehkar_S2 = Math.Round(Mablagh);
                                s2_class._Bestankar_S2 = 0;
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                                if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                            }
                        }


                        // A single credit of txtJam_Porsant goes to the PorsMoj account, rather
                        // than one per group. The debits above are the rounded group sums.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();

                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();

                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);

                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());



                        s2_class._Desc_S2 = " بابت فاکتور برگشت ازفروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtJam_Porsant.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                        if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                    }

                }

                // The log text is built from header lines plus one fragment per
                // dtOld_Factor_Khedmat row (name, count and price). It is inserted with insert1
                // before the commit, and a false result throws.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ثبت فاکتور برگشت از فروش خدمت*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + txtCount_Kol_Mablagh2.Text + Environment.NewLine;
                var Reason = "";
                for (int i = 0; i < dtOld_Factor_Khedmat.Rows.Count; i++)
                {
                    Reason += dtOld_Factor_Khedmat.Rows[i]["Name_Khedmat"].ToString() + " " + dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString() + "مبلغ _ ";
                }

                log_class._Log_Description += Reason;
                log_class._Form_Name = "فرم فاکتور برگشت از فروش خدمت";
                if (!log_class.insert1()) { throw new Exception(); }



                // The shared transaction is committed, disposed and set to null. The catch block
                // tests for null before it attempts a rollback.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;


                // Reloads the saved invoice by its new ID and then marks the form as saved. This
                // runs only after the commit.
                Load_Dt_BargashtAz_Forosh_Khedmat_After_Update(ID_tbl_FF_KHed1);

                Save_Final_Factor = "Is_Saved";

                LState.Text = "فاکتور برگشت از فروش خدمت ثبت گردید.";

                Result_ = true;

                // The SMS and email handlers are called with null sender and arguments, only when
                // each setting is non-empty and true. The empty-string test keeps the bool cast
                // away from DBNull. Both run after the commit.
                if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"])
                    SmsBoss_Click(null, null);

                if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"])
                    EmailBoss1_Click(null, null);

                return Result_;
            }
            catch (Exception ex)
            {
                // Resets the cursor and status. Clears Variable_ID_tbl_S1 and ID_tbl_FF_KHed1 so
                // IDs assigned during this failed attempt are not left on the form.
                this.Cursor = Cursors.Default;

                LState.Text = "خطا در ثبت اطلاعات.";

                Save_Final_Factor = "Not_Saved";
                Variable_ID_tbl_S1 = 0;
                ID_tbl_FF_KHed1 = 0;

                MsgBox.ShowMessage(0, ex.Message, "خطا");
                // The rollback runs only while objTrans still exists, which is not the case after
                // the commit has nulled it.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }

                return Result_;
            }
            finally
            {
                // The finally block closes con1 on every exit from the try block, including the
                // early validation, duplicate and sequence returns.
                DataLayer.DataAccessLayer.con1.Close();
            }

        }








    }
}
