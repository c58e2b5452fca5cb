/*
 * Saves an installment plan, made of one header record and one row per installment taken from the
 * dgGest grid, either by updating a plan that already exists or by inserting a new one, depending
 * on whether ID_tbl_G11 is nonzero. Header fields come from the form's text boxes, and the debtor
 * and interest ledger accounts come from row 0 of dg1 and dg2. When the plan was created from
 * another record named by Created_By_Tb_N_G1, that record's remaining-balance field is also
 * rewritten. The "_Taransaction" calls and the log insert end with a Commit on
 * DataAccessLayer.objTrans. Any failure throws, and the catch rolls back and restores the
 * in-memory balance and grid ids so the user can press Save again.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        /// <summary>
        /// Click handler for the save button. Every validation failure returns early without
        /// touching the database, and every failed write throws so the single catch can undo the
        /// work.
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            // Snapshot of the remaining balance before either branch overwrites it, so the catch
            // can put back the value that matches the rolled-back database.
            var oldBagimande = Mablagh_Bagimande_Factor;
            // Maps a grid row index to the ID_tbl_G2 cell value it had before a newly inserted row
            // received its database id. On failure the catch writes these back, so a retry still
            // sees those rows as unsaved (id <= 0) and inserts them again rather than updating
            // rows that were rolled back.
            var oldIds = new Dictionary<int, object>();
            try
            {

                // Check_TextBoxs decides whether the form's inputs are acceptable. When it returns
                // false, nothing has been changed yet, so a plain return is enough.
                if (!Check_TextBoxs()) return;

                // A plan with no installment rows cannot be saved. Focus goes back to the amount
                // box so the user can generate installments from it.
                if (dgGest.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچگونه قسط بندی صورت نگرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtMablagh.Focus();
                    txtMablagh.SelectAll();
                    return;
                }

                // Commas are stripped as thousands separators before parsing, so "1,200,000" and
                // "1200000" compare equal. The comparison is exact double equality, so the grid's
                // settlement total must match the plan amount to the last digit.
                if (double.Parse(txtJam_Malagh_Gabel_Tasviye.Text.Replace(",", "")) != double.Parse(txtMablagh.Text.Replace(",", "")))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!مبلغ کلی قسط با جمع مبالغ قابل تسویه ریز اقساط برابر نیست", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // A nonzero ID_tbl_G11 means an existing plan is being edited. Zero means a new
                // plan is inserted in the else branch.
                if (ID_tbl_G11 != 0)
                {
                    // Each int.Parse and long.Parse throws on blank or non-numeric text. That
                    // exception lands in the catch like a failed write does.
                    gest1_class._ID_tbl_TarafHesab = long.Parse(txtID_TarafHesab.Text.Trim());
                    gest1_class._ID_tbl_TarafHesab_Zamen = long.Parse(txtID_TarafHesab_Zamen.Text.Trim());
                    gest1_class._J_G1 = double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                    gest1_class._Mdat_G1 = int.Parse(txtModat_Gest.Text.Trim());
                    gest1_class._Td_G1 = int.Parse(txtTedad_Gest.Text.Trim());
                    gest1_class._T_Bh_G1 = cmbType_Bahre_Gest.Text.Trim();
                    gest1_class._D_Bh_G1 = int.Parse(txtDarsad_Bahre_Gest.Text.Trim());
                    gest1_class._Jar_D_G = int.Parse(txtJarime_Gest.Text.Trim());
                    gest1_class._Date_S_G1 = txtDate_Start_Gest.Text.Trim();
                    gest1_class._Dsc_G1 = txtDesc.Text.Trim();
                    // On edit the user id is taken from dtOld_Gest row 0, so the plan keeps the
                    // user it was loaded with. The insert branch instead uses the currently
                    // logged-in user from GlobalVars.dtPermissionUser.
                    gest1_class._ID_tbl_Users = int.Parse(dtOld_Gest.Rows[0]["ID_tbl_Users"].ToString());
                    gest1_class._ID_tbl_G1 = ID_tbl_G11;

                    // Row 0 of dg1 holds the debtor account. With an empty account code, none of
                    // the DirKard fields are assigned in this call.
                    if (dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim() != "")
                    {
                        gest1_class._Cd_Moen_DirKard = dg1["Cd_Moen_DirKard", 0].Value.ToString();
                        gest1_class._Cd_Tafsl_DirKard = dg1["Cd_Tafsl_DirKard", 0].Value.ToString();
                        // Looks up the ledger row by account code, with single quotes doubled to
                        // keep the SQL literal intact. If no row matches, Rows[0] throws and the
                        // save fails through the catch.
                        dtSearch = gest1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        // When Tafsir_Pazir is false, the account accepts no detail level. The
                        // detail code is then cleared and the account reference points at the
                        // tbl_Sarfasl row itself. Otherwise, the detail-account table name and id
                        // chosen in the grid are used.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            gest1_class._Cd_Tafsl_DirKard = "";
                            gest1_class._Name_tbl_Hesab_DirKard = "tbl_Sarfasl";
                            gest1_class._ID_tbl_Hesab_DirKard = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            gest1_class._Name_tbl_Hesab_DirKard = dg1["Name_tbl_Hesab_DirKard", 0].Value.ToString();
                            gest1_class._ID_tbl_Hesab_DirKard = long.Parse(dg1["ID_tbl_Hesab_DirKard", 0].Value.ToString());
                        }

                    }

                    // Same resolution as above, applied to the interest account held in row 0 of
                    // dg2.
                    if (dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim() != "")
                    {
                        gest1_class._Cd_Moen_Bahre = dg2["Cd_Moen_Bahre", 0].Value.ToString();
                        gest1_class._Cd_Tafsl_Bahre = dg2["Cd_Tafsl_Bahre", 0].Value.ToString();
                        dtSearch = gest1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            gest1_class._Cd_Tafsl_Bahre = "";
                            gest1_class._Name_tbl_Hesab_Bahre = "tbl_Sarfasl";
                            gest1_class._ID_tbl_Hesab_Bahre = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            gest1_class._Name_tbl_Hesab_Bahre = dg2["Name_tbl_Hesab_Bahre", 0].Value.ToString();
                            gest1_class._ID_tbl_Hesab_Bahre = long.Parse(dg2["ID_tbl_Hesab_Bahre", 0].Value.ToString());
                        }
                    }
                    // Each write returns false on failure. A bare Exception is thrown so control
                    // reaches the rollback in the catch; its message is the default exception
                    // text.
                    if (!gest1_class.Update_Taransaction()) throw new Exception();

                    // Last-update stamp uses a Shamsi date and 24-hour time. The header id is set
                    // again before the call that uses it.
                    gest1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    gest1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    gest1_class._ID_tbl_G1 = ID_tbl_G11;
                    if (!gest1_class.Update_LastUp_Taransaction()) throw new Exception();

                    // Rows whose ID_tbl_G2 is zero or negative were added during this edit and are
                    // inserted. All other rows are updated in place by their id.
                    for (int i = 0; i < dgGest.Rows.Count; i++)
                    {
                        if (long.Parse(dgGest["ID_tbl_G2", i].Value.ToString()) <= 0)
                        {
                            gest2_class._Date_S_G2 = dgGest["Date_S_G2", i].Value.ToString().Trim();
                            gest2_class._M_G2 = double.Parse(dgGest["M_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", i].Value.ToString().Trim());
                            gest2_class._Desc_G2 = dgGest["Desc_G2", i].Value.ToString().Trim();
                            gest2_class._Date_T_G2 = dgGest["Date_T_G2", i].Value.ToString().Trim();
                            gest2_class._State_Farsi_T_G2 = dgGest["State_Farsi_T_G2", i].Value.ToString().Trim();
                            gest2_class._State_T_G2 = Convert.ToBoolean(dgGest["State_T_G2", i].Value.ToString());
                            gest2_class._ID_tbl_G1 = ID_tbl_G11;
                            gest2_class._ID_tbl_D_P_A = long.Parse(dgGest["ID_tbl_D_P_A", i].Value.ToString().Trim());
                            if (!gest2_class.Insert_Taransaction()) throw new Exception();

                            // The new row's id is read back as the highest ID_tbl_G2 under this
                            // plan, the first row of a descending sort. It uses the transactional
                            // select because the insert is still uncommitted.
                            dtSearch = gest1_class.select_Taransaction("select ID_tbl_G2 from tbl_G2 where ID_tbl_G1=" + ID_tbl_G11 + " order by ID_tbl_G2 DESC");
                            // Only inserted rows are recorded, since they are the only ones whose
                            // id cell is overwritten.
                            oldIds[i] = dgGest["ID_tbl_G2", i].Value;
                            dgGest["ID_tbl_G2", i].Value = dtSearch.Rows[0]["ID_tbl_G2"].ToString();
                        }
                        else
                        {
                            // Update path: unlike a new plan's rows, State_T_G2 and ID_tbl_D_P_A
                            // are kept from the grid, so installments already settled keep their
                            // state and link.
                            gest2_class._Date_S_G2 = dgGest["Date_S_G2", i].Value.ToString().Trim();
                            gest2_class._M_G2 = double.Parse(dgGest["M_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", i].Value.ToString().Trim());
                            gest2_class._Desc_G2 = dgGest["Desc_G2", i].Value.ToString().Trim();
                            gest2_class._Date_T_G2 = dgGest["Date_T_G2", i].Value.ToString().Trim();
                            gest2_class._State_Farsi_T_G2 = dgGest["State_Farsi_T_G2", i].Value.ToString().Trim();
                            gest2_class._State_T_G2 = Convert.ToBoolean(dgGest["State_T_G2", i].Value.ToString());
                            gest2_class._ID_tbl_G1 = ID_tbl_G11;
                            gest2_class._ID_tbl_D_P_A = long.Parse(dgGest["ID_tbl_D_P_A", i].Value.ToString().Trim());
                            gest2_class._ID_tbl_G2 = long.Parse(dgGest["ID_tbl_G2", i].Value.ToString());
                            if (!gest2_class.Update_Taransaction()) throw new Exception();
                        }
                    }
                    // Dispatches on the kind of record the plan was created from. Plans from
                    // tbl_TarafHesab or tbl_Vam_TarafHesab update no other record on edit.
                    if (Created_By_Tb_N_G1 == "tbl_TarafHesab")
                    {
                    }
                    else if (Created_By_Tb_N_G1 == "tbl_Vam_TarafHesab")
                    {
                    }
                    else if (Created_By_Tb_N_G1 == "tbl_F_Kh")
                    {
                        // The source's balance is rewritten only when the plan amount changed.
                        // Example: old J_G1 is 1,000,000 and the current remaining balance is
                        // 200,000, so mablaghGhabli is 1,200,000. A new amount of 900,000 then
                        // gives a remaining balance of 300,000.
                        if (double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) != double.Parse(txtMablagh.Text.Replace(",", "").Trim()))
                        {
                            double mablaghGhabli = double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) + Mablagh_Bagimande_Factor;
                            // The same remaining value is kept in the form field and written to
                            // the source record, so later edits in this form start from the stored
                            // balance.
                            Mablagh_Bagimande_Factor = mablaghGhabli - double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                            factor_Kharid_class._BAG_F_Kh = mablaghGhabli - double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                            factor_Kharid_class._ID_tbl_F_Kh = Created_By_Tb_I_G1;
                            // The balance write and the last-update stamp run as two separate
                            // calls, each of which can abort the whole save.
                            if (!factor_Kharid_class.Update_BAG_F_Kh_Taransaction()) throw new Exception();

                            factor_Kharid_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Kharid_class._ID_tbl_F_Kh = Created_By_Tb_I_G1;
                            if (!factor_Kharid_class.Update_LastUp_Taransaction()) throw new Exception();
                        }
                    }
                    else if (Created_By_Tb_N_G1 == "tbl_BB")
                    {

                        // Same balance recomputation as the tbl_F_Kh case, applied to the tbl_BB
                        // record and its BAG_BB field.
                        if (double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) != double.Parse(txtMablagh.Text.Replace(",", "").Trim()))
                        {
                            double mablaghGhabli = double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) + Mablagh_Bagimande_Factor;
                            Mablagh_Bagimande_Factor = mablaghGhabli - double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                            factor_Bargasht_AZ_Kharid_class._BAG_BB = mablaghGhabli - double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Kharid_class.Update_BAG_BB_Taransaction()) throw new Exception();

                            factor_Bargasht_AZ_Kharid_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Kharid_class.Update_LastUp_Taransaction()) throw new Exception();
                        }
                    }
                    else if (Created_By_Tb_N_G1 == "tbl_FF")
                    {
                        // Same recomputation for a tbl_FF source, whose balance field is BG_F.
                        if (double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) != double.Parse(txtMablagh.Text.Replace(",", "").Trim()))
                        {
                            double mablaghGhabli = double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) + Mablagh_Bagimande_Factor;
                            Mablagh_Bagimande_Factor = mablaghGhabli - double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                            factor_Forosh_class._BG_F = mablaghGhabli - double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                            factor_Forosh_class._ID_tbl_FF = Created_By_Tb_I_G1;
                            if (!factor_Forosh_class.Update_BG_F_Taransaction()) throw new Exception();

                            factor_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Forosh_class._ID_tbl_FF = Created_By_Tb_I_G1;
                            if (!factor_Forosh_class.Update_LastUp_Taransaction()) throw new Exception();
                        }
                    }
                    else if (Created_By_Tb_N_G1 == "tbl_FBB")
                    {
                        // Same recomputation for a tbl_FBB source, whose balance field is BG_FBB.
                        if (double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) != double.Parse(txtMablagh.Text.Replace(",", "").Trim()))
                        {
                            double mablaghGhabli = double.Parse(dtOld_Gest.Rows[0]["J_G1"].ToString()) + Mablagh_Bagimande_Factor;
                            Mablagh_Bagimande_Factor = mablaghGhabli - double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                            factor_Bargasht_AZ_Forosh_class._BG_FBB = mablaghGhabli - double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Forosh_class.Update_BG_FBB_Taransaction()) throw new Exception();

                            factor_Bargasht_AZ_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction()) throw new Exception();
                        }
                    }
                    // The log text is reset before being rebuilt. It records the plan number,
                    // party, plan type and amount as shown in the form, with the edit marker on
                    // the first line.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش قسط*" + Environment.NewLine;
                    log_class._Log_Description += "شماره قسط : " + txtN_G.Text + Environment.NewLine;
                    log_class._Log_Description += "طرفحساب : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                    log_class._Log_Description += "نوع قسط : " + cmbType.Text + Environment.NewLine;
                    log_class._Log_Description += "مبلغ قسط : " + txtMablagh.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم ثبت قسط";
                    if (!log_class.insert1()) throw new Exception();

                    // After Commit, the transaction is disposed and set to null. The catch tests
                    // for null, so anything that throws after this point skips the rollback of
                    // already committed work.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // After a successful edit, the grid's date and settlement-amount columns
                    // become editable again, and save and create are disabled until something
                    // changes.
                    dgGest.Columns["Date_S_G2"].ReadOnly = false;
                    dgGest.Columns["M_GT_G2"].ReadOnly = false;
                    btnDel.Enabled = true;
                    btnijad_Gest.Enabled = false;
                    btnSave.Enabled = false;
                    btnDaryaft_Gest.Enabled = true;
                    Save_Gest = "Is_Saved";
                    LState.Text = "اقساط ویرایش گردید.";
                    // Load_Tagsit_DT runs after the commit.
                    Load_Tagsit_DT();
                }
                else
                {
                    if (ID_tbl_G11 == 0)
                    {
                        // A blank or zero plan number is rejected. Create_Number_Gest is called
                        // before returning to fill in a proposed number.
                        if (txtN_G.Text.Trim() == "" || txtN_G.Text.Trim() == "0")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره قسط وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Create_Number_Gest();
                            return;
                        }

                        // Plan numbers must be unique within the current fiscal year. The number
                        // is parsed to long before being concatenated into the SQL, and a
                        // non-numeric entry throws into the catch.
                        dtSearch = gest1_class.select("select N_G from tbl_G1 where N_G=" + long.Parse(txtN_G.Text.Trim()) + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره قسط تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Create_Number_Gest();
                            return;
                        }

                        gest1_class._N_G = long.Parse(txtN_G.Text.Trim());
                        gest1_class._ID_tbl_TarafHesab = long.Parse(txtID_TarafHesab.Text.Trim());
                        gest1_class._ID_tbl_TarafHesab_Zamen = long.Parse(txtID_TarafHesab_Zamen.Text.Trim());
                        gest1_class._J_G1 = double.Parse(txtMablagh.Text.Replace(",", "").Trim());
                        gest1_class._Mdat_G1 = int.Parse(txtModat_Gest.Text.Trim());
                        gest1_class._Td_G1 = int.Parse(txtTedad_Gest.Text.Trim());
                        gest1_class._T_Bh_G1 = cmbType_Bahre_Gest.Text.Trim();
                        gest1_class._D_Bh_G1 = int.Parse(txtDarsad_Bahre_Gest.Text.Trim());
                        gest1_class._Jar_D_G = int.Parse(txtJarime_Gest.Text.Trim());
                        gest1_class._Date_S_G1 = txtDate_Start_Gest.Text.Trim();
                        // A new plan is stamped with its creation date and time and starts with
                        // the fixed "not finished" status text.
                        gest1_class._Date_C_F_G1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        gest1_class._Time_C_F_G1 = DateTime.Now.ToString("HH:mm:ss");
                        gest1_class._St_G1 = "اقساط تمام نشده";
                        gest1_class._Dsc_G1 = txtDesc.Text.Trim();
                        gest1_class._Type_G1 = cmbType.Text.Trim();
                        // The name and id of the source record are stored on the header, so later
                        // edits can dispatch to the same record. cmbMored's text must parse as a
                        // long.
                        gest1_class._Created_By_Tb_N_G1 = Created_By_Tb_N_G1;
                        gest1_class._Created_By_Tb_I_G1 = Created_By_Tb_I_G1;
                        gest1_class._Number_Fact = long.Parse(cmbMored.Text.Trim());
                        // A new plan is attributed to the logged-in user, taken from the first row
                        // of the permission table.
                        gest1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                        if (dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim() != "")
                        {
                            gest1_class._Cd_Moen_DirKard = dg1["Cd_Moen_DirKard", 0].Value.ToString();
                            gest1_class._Cd_Tafsl_DirKard = dg1["Cd_Tafsl_DirKard", 0].Value.ToString();
                            dtSearch = gest1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                gest1_class._Cd_Tafsl_DirKard = "";
                                gest1_class._Name_tbl_Hesab_DirKard = "tbl_Sarfasl";
                                gest1_class._ID_tbl_Hesab_DirKard = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                gest1_class._Name_tbl_Hesab_DirKard = dg1["Name_tbl_Hesab_DirKard", 0].Value.ToString();
                                gest1_class._ID_tbl_Hesab_DirKard = long.Parse(dg1["ID_tbl_Hesab_DirKard", 0].Value.ToString());
                            }

                        }

                        if (dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim() != "")
                        {
                            gest1_class._Cd_Moen_Bahre = dg2["Cd_Moen_Bahre", 0].Value.ToString();
                            gest1_class._Cd_Tafsl_Bahre = dg2["Cd_Tafsl_Bahre", 0].Value.ToString();
                            dtSearch = gest1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                            {
                                gest1_class._Cd_Tafsl_Bahre = "";
                                gest1_class._Name_tbl_Hesab_Bahre = "tbl_Sarfasl";
                                gest1_class._ID_tbl_Hesab_Bahre = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                gest1_class._Name_tbl_Hesab_Bahre = dg2["Name_tbl_Hesab_Bahre", 0].Value.ToString();
                                gest1_class._ID_tbl_Hesab_Bahre = long.Parse(dg2["ID_tbl_Hesab_Bahre", 0].Value.ToString());
                            }

                        }
                        // The header must be inserted before its rows, because each row needs the
                        // header id obtained just below.
                        if (!gest1_class.Insert_Taransaction()) throw new Exception();

                        // The new header id is fetched through the Proc_tbl_G1 procedure with the
                        // Last_ID_tbl_G1 action, using the user and fiscal year. It is stored in
                        // ID_tbl_G11, and every row inserted next references it.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_G1", "Last_ID_tbl_G1", long.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                        ID_tbl_G11 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());

                        // Every grid row is inserted, whatever its id cell holds. State_T_G2 is
                        // forced to false and ID_tbl_D_P_A to 0, so a new plan starts with no
                        // settled installments.
                        for (int i = 0; i < dgGest.Rows.Count; i++)
                        {
                            gest2_class._Date_S_G2 = dgGest["Date_S_G2", i].Value.ToString().Trim();
                            gest2_class._M_G2 = double.Parse(dgGest["M_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", i].Value.ToString().Replace(",", "").Trim());
                            gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", i].Value.ToString().Trim());
                            gest2_class._Desc_G2 = dgGest["Desc_G2", i].Value.ToString().Trim();
                            gest2_class._Date_T_G2 = dgGest["Date_T_G2", i].Value.ToString().Trim();
                            gest2_class._State_Farsi_T_G2 = dgGest["State_Farsi_T_G2", i].Value.ToString().Trim();
                            gest2_class._State_T_G2 = false;
                            gest2_class._ID_tbl_G1 = ID_tbl_G11;
                            gest2_class._ID_tbl_D_P_A = Int64.Parse("0");
                            if (!gest2_class.Insert_Taransaction()) throw new Exception();

                            // The returned id is written into the grid, but oldIds is not filled
                            // here. A retry after failure goes through this same branch, which
                            // ignores the cell and writes fresh ids.
                            dtSearch = gest1_class.select_Taransaction("select ID_tbl_G2 from tbl_G2 where ID_tbl_G1=" + ID_tbl_G11 + " order by ID_tbl_G2 DESC");
                            dgGest["ID_tbl_G2", i].Value = dtSearch.Rows[0]["ID_tbl_G2"].ToString();

                        }



                        if (Created_By_Tb_N_G1 == "tbl_TarafHesab")
                        {

                        }
                        else if (Created_By_Tb_N_G1 == "tbl_Vam_TarafHesab")
                        {

                        }

                        else if (Created_By_Tb_N_G1 == "tbl_F_Kh")
                        {
                            // For a new plan, the source's remaining balance is its total minus
                            // the plan amount. Example: total 5,000,000 and plan 3,000,000 leave
                            // 2,000,000.
                            Mablagh_Bagimande_Factor = (Mablagh_Jam_Factor - double.Parse(txtMablagh.Text.Replace(",", "").Trim()));

                            factor_Kharid_class._BAG_F_Kh = Mablagh_Bagimande_Factor;
                            factor_Kharid_class._ID_tbl_F_Kh = Created_By_Tb_I_G1;
                            if (!factor_Kharid_class.Update_BAG_F_Kh_Taransaction()) throw new Exception();

                            // Links the purchase record to the new plan id before stamping its
                            // last update.
                            factor_Kharid_class._ID_tbl_G1 = ID_tbl_G11;
                            factor_Kharid_class._ID_tbl_F_Kh = Created_By_Tb_I_G1;
                            if (!factor_Kharid_class.Update_ID_tbl_G1_Taransaction()) throw new Exception();

                            factor_Kharid_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Kharid_class._ID_tbl_F_Kh = Created_By_Tb_I_G1;
                            if (!factor_Kharid_class.Update_LastUp_Taransaction()) throw new Exception();
                        }
                        else if (Created_By_Tb_N_G1 == "tbl_BB")
                        {
                            // Same balance, link and stamp sequence for a tbl_BB source.
                            Mablagh_Bagimande_Factor = (Mablagh_Jam_Factor - double.Parse(txtMablagh.Text.Replace(",", "").Trim()));

                            factor_Bargasht_AZ_Kharid_class._BAG_BB = Mablagh_Bagimande_Factor;
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Kharid_class.Update_BAG_BB_Taransaction()) throw new Exception();

                            factor_Bargasht_AZ_Kharid_class._ID_tbl_G1 = ID_tbl_G11;
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Kharid_class.Update_ID_tbl_G1_Taransaction()) throw new Exception();

                            factor_Bargasht_AZ_Kharid_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Kharid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Bargasht_AZ_Kharid_class._ID_tbl_BB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Kharid_class.Update_LastUp_Taransaction()) throw new Exception();
                        }
                        // This starts a new if chain. Since the four source names are distinct
                        // strings, at most one of these branches runs for a given plan.
                        if (Created_By_Tb_N_G1 == "tbl_FF")
                        {
                            Mablagh_Bagimande_Factor = (Mablagh_Jam_Factor - double.Parse(txtMablagh.Text.Replace(",", "").Trim()));

                            factor_Forosh_class._BG_F = Mablagh_Bagimande_Factor;
                            factor_Forosh_class._ID_tbl_FF = Created_By_Tb_I_G1;
                            if (!factor_Forosh_class.Update_BG_F_Taransaction()) throw new Exception();

                            factor_Forosh_class._ID_tbl_G1 = ID_tbl_G11;
                            factor_Forosh_class._ID_tbl_FF = Created_By_Tb_I_G1;
                            if (!factor_Forosh_class.Update_ID_tbl_G1_Taransaction()) throw new Exception();

                            factor_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Forosh_class._ID_tbl_FF = Created_By_Tb_I_G1;
                            if (!factor_Forosh_class.Update_LastUp_Taransaction()) throw new Exception();
                        }
                        else if (Created_By_Tb_N_G1 == "tbl_FBB")
                        {
                            // Same sequence for a tbl_FBB source, writing BG_FBB and the plan
                            // link.
                            Mablagh_Bagimande_Factor = (Mablagh_Jam_Factor - double.Parse(txtMablagh.Text.Replace(",", "").Trim()));

                            factor_Bargasht_AZ_Forosh_class._BG_FBB = Mablagh_Bagimande_Factor;
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Forosh_class.Update_BG_FBB_Taransaction()) throw new Exception();

                            factor_Bargasht_AZ_Forosh_class._ID_tbl_G1 = ID_tbl_G11;
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Forosh_class.Update_ID_tbl_G1_Taransaction()) throw new Exception();

                            factor_Bargasht_AZ_Forosh_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            factor_Bargasht_AZ_Forosh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            factor_Bargasht_AZ_Forosh_class._ID_tbl_FBB = Created_By_Tb_I_G1;
                            if (!factor_Bargasht_AZ_Forosh_class.Update_LastUp_Taransaction()) throw new Exception();
                        }
                        // Insert log entry in the same format as the edit log, with the insert
                        // marker on the first line.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*ثبت قسط*" + Environment.NewLine;
                        log_class._Log_Description += "شماره قسط : " + txtN_G.Text + Environment.NewLine;
                        log_class._Log_Description += "طرفحساب : " + cmbTaraf_Hesab.Text + Environment.NewLine;
                        log_class._Log_Description += "نوع قسط : " + cmbType.Text + Environment.NewLine;
                        log_class._Log_Description += "مبلغ قسط : " + txtMablagh.Text + Environment.NewLine;
                        log_class._Form_Name = "فرم ثبت قسط";
                        if (!log_class.insert1()) throw new Exception();

                        // Same commit, dispose and null sequence as the edit branch, so the catch
                        // will not try to roll back a committed transaction.
                        DataAccessLayer.objTrans.Commit();
                        DataAccessLayer.objTrans.Dispose();
                        DataAccessLayer.objTrans = null;


                        // Once saved, the plan's terms are locked. The party selector is locked
                        // only for plans created from a party or party loan record.
                        if (Created_By_Tb_N_G1 == "tbl_TarafHesab" || Created_By_Tb_N_G1 == "tbl_Vam_TarafHesab") cmbTaraf_Hesab.Enabled = false;
                        txtModat_Gest.Enabled = false;
                        txtTedad_Gest.Enabled = false;
                        txtJarime_Gest.Enabled = false;
                        cmbType_Bahre_Gest.Enabled = false;
                        txtDarsad_Bahre_Gest.Enabled = false;
                        txtDate_Start_Gest.Enabled = false;
                        btnijad_Gest.Enabled = false;
                        btnSave.Enabled = false;
                        btnDaryaft_Gest.Enabled = true;
                        Save_Gest = "Is_Saved";
                        LState.Text = "اقساط ثبت گردید.";
                        btnDel.Enabled = true;
                        Load_Tagsit_DT();
                    }
                }
            }
            catch (Exception EX)
            {
                // Failure path: the status and button states return to unsaved, so Save can be
                // pressed again.
                LState.Text = "ثبت با خطا مواجه گردید.";
                Save_Gest = "Not_Saved";
                // Restores the balance snapshot and the grid ids captured before the writes,
                // matching what the rollback leaves in the database.
                Mablagh_Bagimande_Factor = oldBagimande;
                foreach (var kv in oldIds) dgGest["ID_tbl_G2", kv.Key].Value = kv.Value;
                btnijad_Gest.Enabled = true;
                btnDel_Gests.Enabled = true;
                btnSave.Enabled = true;
                btnDaryaft_Gest.Enabled = false;
                btnDel.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // When no old plan was loaded, the id set at the header insert belongs to a
                // rolled-back row. Resetting it to 0 sends the next attempt through the insert
                // branch again.
                if (dtOld_Gest == null || dtOld_Gest.Rows.Count <= 0) ID_tbl_G11 = 0;

                // Rolls back only when a transaction is still open. It is null once the commit
                // sequence has completed.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit, including the early validation returns, so the connection is
                // closed after each click.
                DataAccessLayer.con1.Close();
            }

        }
    }
}
