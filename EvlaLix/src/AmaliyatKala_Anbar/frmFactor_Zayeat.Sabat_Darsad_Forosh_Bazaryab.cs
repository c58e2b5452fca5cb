/*
 * Computes a marketer's commission and fixed bonus on a waste invoice from that marketer's tier
 * settings, stores both on the invoice, shows the commission and posts it as a debit and credit
 * pair. The settings row is read once into dtSearch. Tier 2 is tried before tier 1, with a
 * fallback to tier 2 when the total is above its range. Results go through factor_Zayeat_class
 * before s2_class writes any ledger lines, and only a positive commission ends with a commit of
 * DataAccessLayer.objTrans.
 */
using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Zayeat : Form
    {
        private void Sabat_Darsad_Forosh_Bazaryab()
        {
            try
            {
                // Set once any tier yields a commission, so the fallback below runs only when no
                // tier range matched.
                bool chkGoztaresh = false;
                double Mablgh = 0;
                double PorsantF = 0;
                // The total goes into the Mablagh field, not the local Mablgh, which holds each
                // tier's unrounded commission. Commas are stripped first, so "1,250,000" parses as
                // 1250000, and empty text throws into the catch.
                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                // The marketer ID is parsed to long before it is concatenated, so non-numeric text
                // throws before the query runs. The join supplies Code_TarafHesab for the credit
                // line.
                dtSearch = Tarafhesab_class.select(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on
                                                            tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());
                // With commission switched off, the method returns before the stored amounts and
                // txtPorsant_Bzy are changed, so they keep their earlier values. If no row
                // matched, Rows[0] throws into the catch.
                if (!System.Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()))
                {
                    return;
                }
                // Each range excludes its lower bound and includes its upper bound. Example: tier
                // 1 is 0 to 2,000,000 at 2 and tier 2 is 2,000,000 to 10,000,000 at 3. A total of
                // 2,000,000 fails tier 2 and gets 40,000 from tier 1, while 5,000,000 gets 150,000
                // from tier 2.
                if (System.Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Mablgh = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                        // Math.Round on a double rounds midpoints to the even neighbour, so 12.5
                        // becomes 12.
                        PorsantF += Math.Round(Mablgh);
                        chkGoztaresh = true;
                    }
                    else
                    {
                        if (System.Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                Mablgh = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                                PorsantF += Math.Round(Mablgh);
                                chkGoztaresh = true;
                            }
                        }
                    }
                }
                else
                {
                    if (System.Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                        {
                            Mablgh = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                            PorsantF += Math.Round(Mablgh);
                            chkGoztaresh = true;
                        }
                    }
                }

                // A total above tier 2's upper bound matches no range and still gets tier 2's
                // percent. With the figures above, 12,000,000 yields 360,000.
                if (!chkGoztaresh)
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && System.Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                    {
                        Mablgh = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                        PorsantF += Math.Round(Mablgh);
                        chkGoztaresh = true;
                    }
                }
                // Reset so a bonus from an earlier call does not carry over. The bonus is a fixed
                // amount, and its threshold is tier 2's upper bound even when tier 2 is off.
                factor_Zayeat_class._Pdsh_Bzy = 0;
                if (System.Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        factor_Zayeat_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                    }
                }

                factor_Zayeat_class._Prsnt_Bzy = PorsantF;
                factor_Zayeat_class._ID_tbl_Z = ID_tbl_Z1;
                // This runs even for a zero commission, so a recalculated zero overwrites the
                // commission stored earlier for invoice ID_tbl_Z1.
                factor_Zayeat_class.Update_Porsant_Padash_Bazaryab();
                txtPorsant_Bzy.Text = PorsantF.ToString();


                // Nothing is posted for a zero commission, so the debit line and the credit line
                // are either both written or both skipped. They share one transaction, so a failure
                // after the debit line takes it back.
                if (PorsantF > 0)
                {
                    // The debit account is looked up by the fixed code 510305001 in the current
                    // fiscal year, and its subsidiary, total and group codes come from that row.
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, "510305001", "frmFactor_Zayeat");
                    s2_class._Name_Hst_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_Hst_S2 = "510305001";
                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                    s2_class._Code_HsKt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                    s2_class._Code_HsGt_S2 = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    s2_class._Desc_S2 = " بابت پورسانت بازاریاب فاکتور ضایعات به شماره " + cmbNumber_Factor.Text.Trim() + " - بازاریاب " + cmbBazaryab.Text.Trim();
                    s2_class._Bedehkar_S2 = PorsantF;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور ضایعات";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Z";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Z1;
                    // A false result becomes an exception so the catch handles it like any thrown
                    // failure.
                    if (!s2_class.Insert_Taransaction()) throw new Exception();


                    // The credit line names the marketer as the detail account under 210209, with
                    // total and group codes 2102 and 21 set as constants.
                    dtSearch1 = factor_Zayeat_class.select("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    s2_class._Name_Hst_S2 = cmbBazaryab.Text.Trim();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = "210209";
                    s2_class._Code_HsKt_S2 = "2102";
                    s2_class._Code_HsGt_S2 = "21";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab_Bzy.Text);
                    s2_class._Desc_S2 = " بابت پورسانت بازاریاب فاکتور ضایعات به شماره " + cmbNumber_Factor.Text.Trim() + " - بازاریاب " + cmbBazaryab.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = PorsantF;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور ضایعات";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Z";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Z1;
                    if (!s2_class.Insert_Taransaction()) throw new Exception();
                    // Commit comes only after both inserts succeed. Nulling objTrans afterwards
                    // keeps the catch from rolling back a finished transaction.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                }
            }
            catch (Exception cc)
            {
                // Any parse, lookup or insert failure is shown as a message. A debit line already
                // inserted is rolled back with its transaction.
                FarsiMessageBox.MsgBox.ShowMessage(0, cc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
        }
    }
}
