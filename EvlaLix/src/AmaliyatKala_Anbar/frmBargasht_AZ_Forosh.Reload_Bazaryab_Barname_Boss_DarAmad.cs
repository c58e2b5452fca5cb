/*
 * Holds form helpers that run around a save and around side entries: a reload of the stored
 * return, the commission reversal on its voucher, waybill cost totals and clearing, owner SMS and
 * e-mail, and side-income grid edits. The reload and the commission entry both key on ID_tbl_FBB1
 * and Variable_ID_tbl_S1. The commission entry writes two voucher rows through the one shared
 * s2_class object, so any field set for the first row and not overwritten carries into the second.
 * Totals flow one way: grid sums fill the waybill boxes, then Calculate_DGEzafat refreshes the
 * cost totals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        /// <summary>
        /// Reloads the saved return after a save, so a later save is checked against what is now
        /// stored: the return's row, its last-update stamp and its voucher.
        /// </summary>
        void Load_DT_For_Factor_Information_After_Update()
        {
            // Any failing read shows the message and stops, so snapshots read before the failure
            // are new and the rest keep their previous values.
            try
            {
                // Once the return is stored, its number can no longer be picked or changed.
                cmbNumber_Factor.Enabled = false;
                dtOld_Factor = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "Call_FBB", 0, Global_ID_tbl_SalMaly, "AND(tbl_FBB.ID_tbl_FBB=" + ID_tbl_FBB1 + ")", "frmBargasht_AZ_Forosh");
                // No rows means the return is gone; returning here leaves dt_Old_Update and
                // dt_Old_S as they were.
                if (dtOld_Factor.Rows.Count == 0)
                {
                    MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_FBB1, Global_ID_tbl_SalMaly, "tbl_FBB", "frmBargasht_AZ_Forosh");
                // Voucher rows are read by voucher ID for the current fiscal year, with an empty
                // extra filter.
                dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, Global_ID_tbl_SalMaly, "", "frmBargasht_AZ_Forosh");
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reverses the marketer's commission of the returned goods on the return's voucher: the
        /// marketer (210209) is debited and the sales-commission expense account of the settings
        /// credited with the commission worked out for the return. Runs inside the save's
        /// transaction; a failed write returns false.
        /// </summary>
        private bool Kasr_Darsad_Forosh_Bazaryab()
        {
            try
            {
                // Thousands separators are stripped before parsing, so "12,500" gives 12500; an
                // empty or non-numeric box throws, is caught below, and the method returns false.
                double Porsant = double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", ""));
                // A zero or negative commission writes nothing and counts as success, so the save
                // goes on.
                if (Porsant <= 0) return true;
                // The text box is matched against ID_tbl_Bzy, and the join yields that marketer's
                // account code; no match makes Rows[0] throw and the method return false.
                dtSearch = s1_class.select_Taransaction("select Code_TarafHesab from tbl_Bzy inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                dtSearch1 = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                string Desc = " بابت فاکتور برگشت از فروش به شماره" + cmbNumber_Factor.Text + " -کسر پورسانت بازاریاب " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();

                s2_class._Name_Hst_S2 = cmbBazaryab.Text.Trim();
                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "210209";
                // The group and total codes are the leading four and two digits of 210209, the
                // same prefix rule the second row applies with Substring.
                s2_class._Code_HsKt_S2 = "2102";
                s2_class._Code_HsGt_S2 = "21";
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab_Bzy.Text);
                s2_class._Desc_S2 = Desc;
                s2_class._Bedehkar_S2 = Porsant;
                s2_class._Bestankar_S2 = 0;
                // The voucher ID and the three created-by fields are set only here and carry into
                // the second insert on the same object.
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت از فروش";
                s2_class._Created_By_Tb_N_S2 = "tbl_FBB";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_FBB1;
                // A failed insert is turned into an exception, so both failure kinds end in the
                // same catch and return false.
                if (!s2_class.Insert_Taransaction()) throw new Exception();

                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Pors_F_D"].ToString();
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Pors_F_D"].ToString();
                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Pors_F_D"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString();
                // The group and total codes are cut from the setting's account code; for example,
                // "610105" gives "6101" and "61". A code shorter than four characters throws.
                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Pors_F_D"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Pors_F_D"].ToString();
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Pors_F_D"].ToString());
                s2_class._Desc_S2 = Desc;
                s2_class._Bedehkar_S2 = 0;
                // The credit equals the debit of the first row, so the two rows balance.
                s2_class._Bestankar_S2 = Porsant;
                if (!s2_class.Insert_Taransaction()) throw new Exception();
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Totals the waybill list's costs (freight, insurance, weighbridge, other) and their tax
        /// into the waybill cost boxes, then refreshes the cost totals.
        /// </summary>
        private void Calculate_dgHaml_Barname_DgHazine()
        {
            // Two running sums are kept, one for costs and one for their tax.
            double Bahaye = 0, Maliyat_Bahaye = 0;
            // Column names are built from the kind, e.g. "Mbg_BahKeraye" and
            // "Mbg_Maliyat_BahKeraye", and every row is added for each of the four kinds.
            foreach (string Kind in new[] { "Keraye", "Bim", "Bascol", "Sayer" })
                for (int r = 0; r < dgHaml_Barname.Rows.Count; r++)
                {
                    Bahaye += Factor_Grid.Cell_Double(dgHaml_Barname, "Mbg_Bah" + Kind, r);
                    Maliyat_Bahaye += Factor_Grid.Cell_Double(dgHaml_Barname, "Mbg_Maliyat_Bah" + Kind, r);
                }
            // N0 rounds to whole units with group separators: 1234567.6 shows as "1,234,568".
            txtMbg_Bahaye_DarAmad_Barname.Text = Bahaye.ToString("N0");
            txtMbg_Maliyat_Bahaye_DarAmad_Barname.Text = Maliyat_Bahaye.ToString("N0");
            // This runs after both boxes are set, so the cost totals see the new waybill figures.
            Calculate_DGEzafat();
        }

        /// <summary>
        /// Clears the waybill entry for the next waybill: next number, empty texts and zero costs
        /// in the four cost grids.
        /// </summary>
        private void btnNew_Haml_Barname_Click(object sender, EventArgs e)
        {
            // The highest waybill number in the fiscal year is read. No rows or a NULL maximum
            // gives "1"; otherwise it is max plus one, so 41 becomes "42".
            dtSearch = s1_class.select("select MAX(N_Barname) as N_Barname from tbl_Barname where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
            txtN_Barname.Text = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_Barname"].ToString() != "" ? (long.Parse(dtSearch.Rows[0]["N_Barname"].ToString()) + 1).ToString() : "1";
            dgHaml_Barname.Enabled = true;
            txtDt_Barname.Text = "";
            timPicker_Tm_Barname.Text = DateTime.Now.ToString("HH:mm");
            txtDc_Barname.Text = "";
            txtNam_Taraf_Barname.Text = "";
            txtNationalid_Taraf_Barname.Text = "";
            txtTell_Taraf_Barname.Text = "";
            txtAddress_Taraf_Barname.Text = "";
            // Each grid's own name is the suffix of its column names, e.g. "Mbg_dgBahKeraye". Only
            // row 0 is reset, and a grid with no rows is skipped because indexing row 0 would
            // throw.
            foreach (DataGridView dg in new[] { dgBahKeraye, dgBahBim, dgBahBascol, dgBahSayer })
            {
                if (dg.Rows.Count == 0) continue;
                dg["Mbg_" + dg.Name, 0].Value = "0";
                dg["Mbg_Maliyat_" + dg.Name, 0].Value = "0";
                dg["Darsad_Maliyat_" + dg.Name, 0].Value = "0";
                dg["Name_TarafHesab_" + dg.Name, 0].Value = "";
                dg["ID_tbl_TarafHesab_" + dg.Name, 0].Value = "0";
                dg["P_Sh_" + dg.Name, 0].Value = "False";
                dg["P_User_" + dg.Name, 0].Value = "False";
            }
        }

        /// <summary>
        /// Sends the saved return's SMS to the owner.
        /// </summary>
        private void SmsBoss_Click(object sender, EventArgs e)
        {
            try
            {
                // An unsaved return (ID 0) sends nothing.
                if (ID_tbl_FBB1 <= 0) return;
                // The wait cursor is cleared on both the success and the catch path.
                Application.UseWaitCursor = true;
                DataTable dt = s1_class.select("select N_FBB,J_F_FBB,Dt_FBB from tbl_FBB where ID_tbl_FBB=" + ID_tbl_FBB1);
                // A non-numeric party ID throws on parse and ends in the catch, which resets the
                // cursor.
                SmsEmail_Class obj = new SmsEmail_Class(dt, "Boss", long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FBB1, "tbl_FBB", "فاکتور برگشت از فروش", "");
                MsgBox.ShowMessage(0, obj.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// E-mails the saved return, printed in the A4 layout, to the owner.
        /// </summary>
        private void EmailBoss1_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_FBB1 <= 0) return;
                Application.UseWaitCursor = true;
                DataTable dtPrint = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FBB", "Call_FBB", 0, Global_ID_tbl_SalMaly, "AND(tbl_FBB.ID_tbl_FBB=" + ID_tbl_FBB1 + ")", "frmBargasht_AZ_Forosh");
                // The amount in words comes from the remaining-balance box with its separators
                // stripped, followed by the currency word.
                string Harf = Number_To_Harf_class.num2str(double.Parse(TBagimande.Text.Trim().Replace(",", "")).ToString()) + " ریال";
                string FileName = new Reports.Report_To_SendEmail(dtPrint, "چاپ فاکتور برگشت از فروش", "", Harf, "Bargasht_AZ_Forosh_A4").GetFileName_To_SendEmail().ToString();
                // An empty file name means the report file was not made, so nothing is sent.
                if (FileName == "")
                {
                    Application.UseWaitCursor = false;
                    MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                SmsEmail_Class obj = new SmsEmail_Class(dtPrint, "Boss", long.Parse(txtID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FBB1, "tbl_FBB", "فاکتور برگشت از فروش", FileName);
                MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                Application.UseWaitCursor = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The return's side-income grid: tax in step per row, then the income totals.
        /// </summary>
        private void DGDarAmad_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Each row's tax is updated from its amount and percent before any totals are taken.
            Factor_Grid.Tax_Grid(DGDarAmad, e, "Mbg_DarAmad1", "Darsad_Maliyat_DarAmad1", "Mbg_Maliyat_DarAmad1");
            // The three Old_ arrays grow together to the row count, so indexing them by row cannot
            // run past their end. Array.Resize creates the array when it is null, and the arrays
            // are never shrunk.
            if (Old_Mbg_DarAmad == null || Old_Mbg_DarAmad.Length < DGDarAmad.Rows.Count)
            {
                Array.Resize(ref Old_Mbg_DarAmad, DGDarAmad.Rows.Count);
                Array.Resize(ref Old_Darsad_Maliyat_DarAmad, DGDarAmad.Rows.Count);
                Array.Resize(ref Old_Mbg_Maliyat_DarAmad, DGDarAmad.Rows.Count);
            }
            // Totals are taken after the row's tax and the arrays are up to date.
            Calculate_DGDarAmad();
        }
    }
}
