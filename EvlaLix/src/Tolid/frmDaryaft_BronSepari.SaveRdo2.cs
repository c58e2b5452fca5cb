/*
 * Saves an outsourcing receipt and all its accounting effects in one database transaction. The
 * unit cost is the rounded material total from grid dg plus the labour amount, divided by the
 * received quantity. SaveRdo2 inserts the receipt row, reads back its ID, adds a stock row whose
 * running balance is a weighted average, then creates a voucher header with three lines, copies
 * attachments and writes a log entry. It commits only after every insert succeeds. Any failed
 * insert throws, and the catch block rolls back the shared DataLayer.DataAccessLayer.objTrans.
 */
namespace EvlaLix.Tolid
{
    using DorlaRex;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class frmDaryaft_BronSepari : Form
    {
        private void SaveRdo2()
        {
            try
            {
                // Both handlers are called directly with null sender and args before any input is
                // read, so whatever they update reflects the current text and grid values first.
                this.txtMbg_Dstm2_Leave(null, null);
                this.dg_CellEndEdit(null, null);
                // Tempp and i are form fields, not locals; i is reused as the attachment loop
                // counter further down.
                this.Tempp = 0.0;
                this.i = 0;
                while (this.i < this.dg.Rows.Count)
                {
                    // Each row's Mablagh_Koll value is parsed with the current culture; a null
                    // cell value or non-numeric text throws, which the catch turns into a rollback
                    // and a message.
                    this.Tempp += double.Parse(this.dg["Mablagh_Koll", this.i].Value.ToString().Trim());
                    this.i++;
                }
                // The material total is rounded once here and reused unchanged for the stock debit
                // and the materials credit. For example, rows of 1200.4 and 800.3 sum to 2000.7
                // and become 2001.
                this.Tempp = Math.Round(this.Tempp);
                // Unit cost = round((labour + materials) / quantity), with commas stripped from
                // the labour text. For example, labour "1,000", materials 2001 and quantity 3 give
                // 3001 / 3 = 1000.33, which rounds to 1000. Math.Round defaults to
                // round-half-to-even, so 2.5 becomes 2.
                this.Mablagh_Bahaye_Tamam_Shode = Math.Round(((double.Parse(this.txtMbg_Dstm.Text.Replace(",", "")) + this.Tempp) / double.Parse(this.txtTedad_DS_Tld.Text)));
                this.BronSepari_class._Number_DS_Tld = long.Parse(this.txtNumber_DS_Tld.Text.Trim());
                this.BronSepari_class._ID_tbl_BS_Tld = long.Parse(this.txtID_tbl_BS_Tld.Text.Trim());
                this.BronSepari_class._rdo1 = this.rdo1.Checked;
                this.BronSepari_class._rdo2 = this.rdo2.Checked;

                this.BronSepari_class._ID_tbl_Kala_Product = long.Parse(this.txtID_tbl_Kala_Product.Text);
                this.BronSepari_class._ID_tbl_Anbar_Product = long.Parse(this.cmbAnbar_Product.SelectedValue.ToString());
                this.BronSepari_class._Tedad_DS_Tld = double.Parse(this.txtTedad_DS_Tld.Text);
                // _Mbg_Dstm1 comes from the second labour box txtMbg_Dstm2, while _Mbg_Dstm on the
                // next line comes from txtMbg_Dstm, the box used in every amount calculation here.
                this.BronSepari_class._Mbg_Dstm1 = double.Parse(this.txtMbg_Dstm2.Text.Trim().Replace(",", ""));
                this.BronSepari_class._Mbg_Dstm = double.Parse(this.txtMbg_Dstm.Text.Trim().Replace(",", ""));
                this.BronSepari_class._ID_tbl_TarafHesab = long.Parse(this.txtID_tbl_TarafHesab.Text);
                // The voucher ID is not known yet, so the receipt is inserted with 0. It is linked
                // later through Update_ID_tbl_S1_Taransaction, once the sequence has produced the
                // real ID.
                this.BronSepari_class._ID_tbl_S1 = 0L;
                this.BronSepari_class._Dt_DS_Tld = this.txtDt_DS_Tld.Text.Trim();
                this.BronSepari_class._Dc_DS_Tld = this.txtDc_DS_Tld.Text.Trim();
                this.BronSepari_class._Haz_Shekan = this.chkHaz_Shekan.Checked;
                // The creation date is stored as a Shamsi string converted from the current time,
                // and the time as 24-hour HH:mm:ss.
                this.BronSepari_class._Dt_C_DS_Tld = this.tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                this.BronSepari_class._Tm_C_DS_Tld = DateTime.Now.ToString("HH:mm:ss");
                // The user ID is taken from the first row of the global permission table.
                this.BronSepari_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The debit-side labour account fields are always cleared; only the credit side is
                // filled from dgBes_Haz_Dstm.
                this.BronSepari_class._Cd_Moen_Bed_Haz_Dstm = "";
                this.BronSepari_class._Cd_Tafsl_Bed_Haz_Dstm = "";
                this.BronSepari_class._Name_tbl_Hesab_Bed_Haz_Dstm = "";
                this.BronSepari_class._ID_tbl_Hesab_Bed_Haz_Dstm = 0L;
                // The credit-side labour account is only filled when the first row of
                // dgBes_Haz_Dstm has a Moen code. When the code is empty, the _Bes_ fields keep
                // whatever values BronSepari_class already held.
                if (this.dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim() != "")
                {
                    this.BronSepari_class._Cd_Moen_Bes_Haz_Dstm = this.dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString();
                    this.BronSepari_class._Cd_Tafsl_Bes_Haz_Dstm = this.dgBes_Haz_Dstm["Cd_Tafsl_Bes_Haz_Dstm", 0].Value.ToString();
                    // Single quotes in the code are doubled so the value stays inside the N'...'
                    // literal.
                    this.dtSearch = this.BronSepari_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + this.dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    // Rows[0] throws if the code matches no tbl_Sarfasl row. Convert.ToBoolean on
                    // the text expects "True" or "False". If the account takes no detail level,
                    // the tbl_Sarfasl row itself is recorded as the account and the detail code is
                    // blanked. Otherwise the name and ID come from the grid row.
                    if (!Convert.ToBoolean(this.dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        this.BronSepari_class._Cd_Tafsl_Bes_Haz_Dstm = "";
                        this.BronSepari_class._Name_tbl_Hesab_Bes_Haz_Dstm = "tbl_Sarfasl";
                        this.BronSepari_class._ID_tbl_Hesab_Bes_Haz_Dstm = long.Parse(this.dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        this.BronSepari_class._Name_tbl_Hesab_Bes_Haz_Dstm = this.dgBes_Haz_Dstm["Name_tbl_Hesab_Bes_Haz_Dstm", 0].Value.ToString();
                        this.BronSepari_class._ID_tbl_Hesab_Bes_Haz_Dstm = long.Parse(this.dgBes_Haz_Dstm["ID_tbl_Hesab_Bes_Haz_Dstm", 0].Value.ToString());
                    }
                }
                // Every failed insert or update in this method throws a plain Exception, so
                // control jumps to the catch, which shows the default exception message and rolls
                // back.
                if (!this.BronSepari_class.Insert_Taransaction())
                {
                    throw new Exception();
                }
                // The new receipt's ID is read back by its number within the current fiscal year.
                // It is then used as the owner ID for the stock row, the voucher lines and the
                // attachments.
                this.dtSearch = this.BronSepari_class.select_Taransaction("select ID_tbl_DS_Tld from tbl_DS_Tld where Number_DS_Tld=" + long.Parse(this.txtNumber_DS_Tld.Text.Trim()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                this.ID_tbl_DS_Tld1 = int.Parse(this.dtSearch.Rows[0]["ID_tbl_DS_Tld"].ToString());
                // The good's main unit is looked up in tbl_Zarayeb; Rows[0] below throws if the
                // good has no row there.
                this.dtSearch = this.s1_class.select_Taransaction("select ID_tblVahede_Asli from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(this.txtID_tbl_Kala_Product.Text).ToString());
                this.Aglam_Factor_class._ID_tbl_Kala = long.Parse(this.txtID_tbl_Kala_Product.Text);
                this.Aglam_Factor_class._ID_tbl_Anbar = int.Parse(this.cmbAnbar_Product.SelectedValue.ToString());
                this.Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(this.dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString());
                this.Aglam_Factor_class._Tedad = double.Parse(this.txtTedad_DS_Tld.Text);
                // The three unit-price fields all receive the same computed cost, and the return,
                // discount and issue fields below are zeroed because this movement is an inbound
                // receipt.
                this.Aglam_Factor_class._Fi_Bed_Haz = this.Mablagh_Bahaye_Tamam_Shode;
                this.Aglam_Factor_class._Fi_Ba_Takh = this.Mablagh_Bahaye_Tamam_Shode;
                this.Aglam_Factor_class._Fi_Ba_Haz = this.Mablagh_Bahaye_Tamam_Shode;
                this.Aglam_Factor_class._M_T_Radf_K = 0.0;
                this.Aglam_Factor_class._D_T_Radf_K = 0.0;
                this.Aglam_Factor_class._MA_Radf_K = 0.0;
                this.Aglam_Factor_class._AV_Radf_K = 0.0;
                this.Aglam_Factor_class._M_AV_Radf_K = 0.0;
                this.Aglam_Factor_class._V_Asl = double.Parse(this.txtTedad_DS_Tld.Text);
                this.Aglam_Factor_class._V_Fare = 0.0;
                this.Aglam_Factor_class._M_KHLS = 0.0;
                this.Aglam_Factor_class._Tedad_Sadere = 0.0;
                this.Aglam_Factor_class._Fi_Sadere = 0.0;
                this.Aglam_Factor_class._Mablagh_Sadere = 0.0;
                // Two sources for the good's last balance are queried in the current fiscal year:
                // the latest recorded movement, and the opening-balance entry. The first takes
                // precedence when it has a row.
                this.dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(this.txtID_tbl_Kala_Product.Text), 0L, "", "frmDaryaft_BronSepari");
                this.dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(this.txtID_tbl_Kala_Product.Text), 0L, "", "frmDaryaft_BronSepari");
                // With no earlier balance, the running balance is just this receipt: quantity 3 at
                // cost 1000 gives quantity 3, unit 1000 and amount 3000.
                if ((this.dtSearch.Rows.Count <= 0) && !(this.dtSearch1.Rows.Count > 0))
                {
                    this.Aglam_Factor_class._Mnd_Megdar = double.Parse(this.txtTedad_DS_Tld.Text);
                    this.Aglam_Factor_class._Mnd_Fi = this.Mablagh_Bahaye_Tamam_Shode;
                    this.Aglam_Factor_class._Mnd_Mablagh = this.Mablagh_Bahaye_Tamam_Shode * double.Parse(this.txtTedad_DS_Tld.Text);
                }
                else
                {
                    // Weighted average of the previous balance and this receipt. For example, a
                    // previous quantity of 10 with amount 12000, plus 5 units at 900, gives
                    // quantity 15, amount 16500 and unit cost 16500 / 15 = 1100.
                    if (this.dtSearch.Rows.Count > 0)
                    {
                        this.Aglam_Factor_class._Mnd_Megdar = double.Parse(this.dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(this.txtTedad_DS_Tld.Text);
                        this.Aglam_Factor_class._Mnd_Fi = (double.Parse(this.dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (this.Mablagh_Bahaye_Tamam_Shode * double.Parse(this.txtTedad_DS_Tld.Text))) / (double.Parse(this.dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(this.txtTedad_DS_Tld.Text));
                        this.Aglam_Factor_class._Mnd_Mablagh = double.Parse(this.dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + (this.Mablagh_Bahaye_Tamam_Shode * double.Parse(this.txtTedad_DS_Tld.Text));
                    }
                    else if (this.dtSearch1.Rows.Count > 0)
                    {
                        this.Aglam_Factor_class._Mnd_Megdar = double.Parse(this.dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(this.txtTedad_DS_Tld.Text);
                        this.Aglam_Factor_class._Mnd_Fi = (double.Parse(this.dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + (this.Mablagh_Bahaye_Tamam_Shode * double.Parse(this.txtTedad_DS_Tld.Text))) / (double.Parse(this.dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(this.txtTedad_DS_Tld.Text));
                        this.Aglam_Factor_class._Mnd_Mablagh = double.Parse(this.dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + (this.Mablagh_Bahaye_Tamam_Shode * double.Parse(this.txtTedad_DS_Tld.Text));
                    }
                }
                // The stock row is tied back to the receipt through its ID and the table name
                // tbl_DS_Tld.
                this.Aglam_Factor_class._ID_tbl_F = this.ID_tbl_DS_Tld1;
                this.Aglam_Factor_class._Type_tbl_F = "tbl_DS_Tld";
                this.Aglam_Factor_class._Spnd_tbl_F = false;
                if (!this.Aglam_Factor_class.Insert_Taransaction())
                {
                    throw new Exception();
                }
                // The voucher number is the fiscal year's highest Number_S1 plus one, or 2 when
                // the year has no vouchers yet. The loop repeats until the candidate number is not
                // already in tbl_S1.
                long Variable_Number_S1 = 0L;
                int ErrorN = 1;
                while (ErrorN == 1)
                {
                    this.dtSearch = this.s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // MAX over no rows returns one row with a null value, which ToString turns
                    // into "", hence the second test.
                    if ((this.dtSearch.Rows.Count > 0) && (this.dtSearch.Rows[0]["Last_Number_S1"].ToString() != ""))
                    {
                        Variable_Number_S1 = long.Parse(this.dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1L;
                    }
                    else
                    {
                        Variable_Number_S1 = 2L;
                    }
                    this.dtSearch = this.s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Variable_Number_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (this.dtSearch.Rows.Count > 0)
                    {
                        ErrorN = 1;
                    }
                    else
                    {
                        ErrorN = 0;
                    }
                }
                // The loop runs in two phases. On the first pass ErrorN is 1, so the save block is
                // skipped and a voucher ID is drawn from the sequence. Only when that ID is free
                // does ErrorN become 0, and the next pass runs the save block and breaks out.
                ErrorN = 1;
                while (true)
                {
                    // Save phase, reached only after a voucher ID not yet present in tbl_S1 has
                    // been assigned to Variable_ID_tbl_S1.
                    if (ErrorN != 1)
                    {
                        // The voucher header takes the sequence ID, the number found above and the
                        // receipt's date; the creation date and time are set separately from the
                        // current clock.
                        this.s1_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        this.s1_class._Number_S1 = Variable_Number_S1;
                        this.s1_class._Date_S1 = this.txtDt_DS_Tld.Text;
                        this.s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                        this.s1_class._Desc_S1 = " دریافت برون سپاری به شماره " + this.txtNumber_DS_Tld.Text + " - طرفحساب " + this.cmbName_TarafHesab.Text;
                        this.s1_class._Type_ES1 = "Sayer";
                        this.s1_class._Type_S1 = "سایر سیستم ها";
                        this.s1_class._Vazyat_S1 = "موقت";
                        // The voucher total, like the stock debit below, is the material total
                        // plus the labour, the sum of the two credits, so the rounding of the unit
                        // cost leaves the voucher balanced.
                        this.s1_class._J_S1 = this.Tempp + double.Parse(this.txtMbg_Dstm.Text.Trim().Replace(",", ""));
                        this.s1_class._Date_C_S1 = this.tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        this.s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                        this.s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        // The header must exist before its lines, because every line below carries
                        // the same _ID_tbl_S1.
                        if (!this.s1_class.Insert_Taransaction())
                        {
                            throw new Exception();
                        }
                        // This replaces the 0 written at insert time, linking the receipt to its
                        // voucher.
                        this.BronSepari_class._ID_tbl_DS_Tld = this.ID_tbl_DS_Tld1;
                        this.BronSepari_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        if (!this.BronSepari_class.Update_ID_tbl_S1_Taransaction())
                        {
                            throw new Exception();
                        }
                        // The receiving warehouse is joined to its Moein account to get the debit
                        // line's names and codes. Rows[0] throws if the warehouse or its account
                        // is missing.
                        this.dtSearch = this.s2_class.select_Taransaction("select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar \r\n                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                              where ID_tbl_Anbar=" + int.Parse(this.cmbAnbar_Product.SelectedValue.ToString()).ToString());
                        this.s2_class._Name_Hst_S2 = this.dtSearch.Rows[0]["Name_Anbar"].ToString();
                        this.s2_class._Code_Hst_S2 = this.dtSearch.Rows[0]["Code_Anbar"].ToString();
                        this.s2_class._Name_HsMt_S2 = this.dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        this.s2_class._Code_HsMt_S2 = this.dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                        // The parent-level codes are the first 4 and first 2 characters of the
                        // Moein code; a code shorter than 4 characters makes Substring throw and
                        // rolls everything back.
                        this.s2_class._Code_HsKt_S2 = this.dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                        this.s2_class._Code_HsGt_S2 = this.dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                        this.s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                        this.s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                        this.s2_class._Desc_S2 = " دریافت برون سپاری به شماره " + this.txtNumber_DS_Tld.Text + " - طرفحساب " + this.cmbName_TarafHesab.Text;
                        // Debit line: the warehouse receives materials plus labour. With materials
                        // 2001 and labour 1000 that is 3001, matching the two credits below of
                        // 2001 and 1000.
                        this.s2_class._Bedehkar_S2 = this.Tempp + double.Parse(this.txtMbg_Dstm.Text.Trim().Replace(",", ""));
                        this.s2_class._Bestankar_S2 = 0.0;
                        this.s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        this.s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        this.s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        this.s2_class._Created_By_Tb_I_S2 = this.ID_tbl_DS_Tld1;
                        if (!this.s2_class.Insert_Taransaction())
                        {
                            throw new Exception();
                        }
                        // First credit line: the outsourcing account configured in row 0 of
                        // dtSetting_Hesab is credited with the rounded material total.
                        this.s2_class._Name_Hst_S2 = this.dtSetting_Hesab.Rows[0]["Nam_Tafsl_BS_Tld"].ToString();
                        this.s2_class._Code_Hst_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Tafsl_BS_Tld"].ToString();
                        this.s2_class._Name_HsMt_S2 = this.dtSetting_Hesab.Rows[0]["Nam_Moen_BS_Tld"].ToString();
                        this.s2_class._Code_HsMt_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString();
                        this.s2_class._Code_HsKt_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString().Substring(0, 4);
                        this.s2_class._Code_HsGt_S2 = this.dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString().Substring(0, 2);
                        this.s2_class._Name_tbl_Self_Hesab_S2 = this.dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString();
                        this.s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString());
                        this.s2_class._Desc_S2 = " دریافت برون سپاری به شماره " + this.txtNumber_DS_Tld.Text + " - طرفحساب " + this.cmbName_TarafHesab.Text;
                        this.s2_class._Bedehkar_S2 = 0.0;
                        this.s2_class._Bestankar_S2 = this.Tempp;
                        this.s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        this.s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        this.s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        this.s2_class._Created_By_Tb_I_S2 = this.ID_tbl_DS_Tld1;
                        if (!this.s2_class.Insert_Taransaction())
                        {
                            throw new Exception();
                        }
                        // Second credit line: the party is credited with the labour amount. The
                        // account codes are read from row 0 of dgBes_Haz_Dstm without the
                        // emptiness check made earlier, so an empty code throws at Substring.
                        this.s2_class._Name_Hst_S2 = this.cmbName_TarafHesab.Text;
                        this.s2_class._Code_Hst_S2 = this.txtCode_TarafHesab.Text;
                        this.s2_class._Name_HsMt_S2 = this.dgBes_Haz_Dstm["Nam_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim();
                        this.s2_class._Code_HsMt_S2 = this.dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim();
                        this.s2_class._Code_HsKt_S2 = this.dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 4);
                        this.s2_class._Code_HsGt_S2 = this.dgBes_Haz_Dstm["Cd_Moen_Bes_Haz_Dstm", 0].Value.ToString().Trim().Substring(0, 2);
                        this.s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        this.s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(this.txtID_tbl_TarafHesab.Text);
                        this.s2_class._Desc_S2 = " دریافت برون سپاری به شماره " + this.txtNumber_DS_Tld.Text + " - طرفحساب " + this.cmbName_TarafHesab.Text;
                        this.s2_class._Bedehkar_S2 = 0.0;
                        this.s2_class._Bestankar_S2 = double.Parse(this.txtMbg_Dstm.Text.Trim().Replace(",", ""));
                        this.s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        this.s2_class._Create_By_Frm_P_s2 = "دریافت برون سپاری";
                        this.s2_class._Created_By_Tb_N_S2 = "tbl_DS_Tld";
                        this.s2_class._Created_By_Tb_I_S2 = this.ID_tbl_DS_Tld1;
                        if (!this.s2_class.Insert_Taransaction())
                        {
                            throw new Exception();
                        }
                        // Attachments held in the global dtPeyvast_Factors are copied into the
                        // database, each linked to the receipt. When that table is null, none are
                        // saved.
                        int Cunt_P_Files2 = 0;
                        if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                        {
                            Cunt_P_Files2 = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
                            this.i = 0;
                            while (this.i < Cunt_P_Files2)
                            {
                                this.files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[this.i]["Desc_Files_F"].ToString();
                                this.files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[this.i]["Extention_Files_F"].ToString();
                                // The cast requires a byte array in the cell; a DBNull value
                                // throws and the whole save is rolled back.
                                this.files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[this.i]["Byte_Files_F"];
                                this.files_F_class._ID_tbl_F = this.ID_tbl_DS_Tld1;
                                this.files_F_class._Type_tbl_F = "tbl_DS_Tld";
                                if (!this.files_F_class.insert_Taransaction())
                                {
                                    throw new Exception();
                                }
                                this.i++;
                            }
                        }
                        // The log text is built line by line from the party name, receipt number,
                        // date and labour amount, each followed by a newline. It is written inside
                        // the same transaction, so a log failure also undoes the save.
                        this.log_class._Log_Description = "";
                        this.log_class._Log_Description = this.log_class._Log_Description + "*ثبت برون سپاری*" + Environment.NewLine;
                        this.log_class._Log_Description = this.log_class._Log_Description + "نام طرفحساب : " + this.cmbName_TarafHesab.Text.Trim() + Environment.NewLine;
                        this.log_class._Log_Description = this.log_class._Log_Description + "شماره ارسال: " + this.txtNumber_DS_Tld.Text.Trim() + Environment.NewLine;
                        this.log_class._Log_Description = this.log_class._Log_Description + "تاریخ: " + this.txtDt_DS_Tld.Text.Trim() + Environment.NewLine;
                        this.log_class._Log_Description = this.log_class._Log_Description + "دستمزد طرفحساب: " + this.txtMbg_Dstm.Text.Trim() + Environment.NewLine;
                        this.log_class._Form_Name = "دریافت برون سپاری";
                        if (!this.log_class.insert1())
                        {
                            throw new Exception();
                        }
                        // The transaction is set to null after commit so that the catch block's
                        // null check does not try to roll back work that is already committed.
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;
                        // After a successful save, the receipt selector, delete and voucher
                        // buttons are enabled, and Save_Final_Factor is set to "Is_Saved". Load_Dt
                        // then runs after the confirmation message.
                        this.cmbtbl_BS_Tld.Enabled = true;
                        this.btnDel.Enabled = true;
                        this.btnSanad.Enabled = true;
                        this.Save_Final_Factor = "Is_Saved";
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت برون سپاری با موفقیت ثبت گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        this.Load_Dt();
                        break;
                    }

                    // Voucher IDs come from a sequence named per fiscal year, by appending the
                    // year ID to Seq_ID_tbl_S1_.
                    this.dtSearch = this.s1_class.select_Taransaction("SELECT NEXT VALUE FOR Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AS Last_ID_tbl_S1");
                    // With no value returned, the method shows an error and returns before the
                    // save phase, so the commit is never reached; the finally block still closes
                    // the connection.
                    if (this.dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    this.Variable_ID_tbl_S1 = long.Parse(this.dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                    // If the drawn ID already exists in tbl_S1 for this year, the field is reset
                    // and the loop draws the next sequence value.
                    this.dtSearch = this.s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + this.Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (this.dtSearch.Rows.Count > 0)
                    {
                        ErrorN = 1;
                        this.Variable_ID_tbl_S1 = 0L;
                        continue;
                    }

                    ErrorN = 0;
                }
            }
            catch (Exception e)
            {
                // Failure path: the exception message is shown, and both IDs are reset to 0 so
                // later code does not reuse values from this attempt. The transaction is rolled
                // back if one is still open.
                FarsiMessageBox.MsgBox.ShowMessage(0, e.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                this.ID_tbl_DS_Tld1 = 0L;
                this.Variable_ID_tbl_S1 = 0L;
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit, including success, failure and the early return above, so
                // con1 is always closed.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
