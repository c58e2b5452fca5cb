/*
 * Saves the dispatch in one database transaction. A zero ID_tbl_BS_Tld1 inserts the header, its
 * material rows, a new voucher with its lines, any attachments and a log entry. A saved dispatch
 * instead updates the header and rows, replaces attachments, updates its voucher and rebuilds that
 * voucher's lines. Both branches price each row from the good's latest cost record or its opening
 * balance, sum the prices into Mablagh_Bahaye_Tamam_Shode, and post that sum as one debit to the
 * outsourcing account from settings against one credit per warehouse. The method needs
 * Tedad_Radif_Nahayi from dg_CellEndEdit, plus Variable_ID_tbl_S1 and dt_Old_S from Load_Dt when
 * editing, and on any failure it rolls back.
 */
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Point = System.Drawing.Point;
using DorlaRex;
using System.Data.OleDb;

namespace EvlaLix.Tolid
{
    public partial class frmSend_BronSepari : System.Windows.Forms.Form
    {
        private void btnSave_Click(Object sender, EventArgs e)
        {
            // Rows that receive a fresh ID_tbl_F_Aglm in the edit branch are listed here so the
            // catch can set them back to "0" after a rollback. Without that, a retry would treat
            // them as stored rows and update IDs the rollback removed.
            List<int> New_Aglm_Rows = new List<int>();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The voucher total is rebuilt from zero on every attempt. Each priced row adds to
                // it, in both branches.
                Mablagh_Bahaye_Tamam_Shode = 0;
                //-------------------------------------
                if (Check_TextBoxs() == false)
                {
                    this.Cursor = Cursors.Default;
                    // Save_Final_Factor is set to "Not_Saved" on a stopped or failed save. It
                    // becomes "Is_Saved" only after a commit.
                    Save_Final_Factor = "Not_Saved"; return;
                }
                //--------------------------------------
                if (Check_Mnd_Kala1() == false)
                {
                    this.Cursor = Cursors.Default;
                    Save_Final_Factor = "Not_Saved";
                    return;
                }
                //-------------------------------------
                dtSetting_Hesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.
                   Factors("Proc_Comp", "Sett_Tld", 1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmSettings");

                // The debit line needs the outsourcing account table name and a nonzero account ID
                // from the first settings row. If either is missing, the save stops here before
                // anything is written.
                if ((dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString() == "") || (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString() == "") || (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString() == "0"))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "ثبت برون سپاری امکانپذیر نمی باشد، حساب های برون سپاری را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }
                //-------------------------------------
                if (ID_tbl_BS_Tld1 == 0)
                {
                    // For a new dispatch the header is inserted first with _ID_tbl_S1 set to 0,
                    // because the voucher does not exist yet. It is linked to the voucher once
                    // that voucher has been inserted further down.
                    BronSepari_class._Number_BS_Tld=int.Parse(txtNumber_BS_Tld.Text.Trim());
                    BronSepari_class._ID_tbl_TarafHesab=long.Parse(txtID_tbl_TarafHesab.Text);
                    BronSepari_class._ID_tbl_S1 = 0;
                    BronSepari_class._Dt_BS_Tld = txtDt_BS_Tld.Text.Trim();
                    BronSepari_class._Dc_BS_Tld =txtDc_BS_Tld.Text.Trim();
                    // The creation date and time come from the clock, separately from the dispatch
                    // date typed in the field.
                    BronSepari_class._Dt_C_BS_Tld = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    BronSepari_class._Tm_C_BS_Tld = System.DateTime.Now.ToString("HH:mm:ss");
                    // The user ID comes from the first row of dtPermissionUser; the voucher header
                    // below uses the same value.
                    BronSepari_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    //-----------------------------------------
                    if (BronSepari_class.Insert_Taransaction() == false)
                        throw new Exception();
                    //----------------------------------
                    dtSearch = BronSepari_class.select_Taransaction("select ID_tbl_BS_Tld from tbl_BS_Tld where Number_BS_Tld=" + txtNumber_BS_Tld.Text.Trim() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                    // The new header's ID is read back by its number and fiscal year, taking the
                    // first match. Every material row, the voucher link and all voucher lines
                    // below are tied to this ID.
                    ID_tbl_BS_Tld1 = int.Parse(dtSearch.Rows[0]["ID_tbl_BS_Tld"].ToString());
                    //------------------------------------
                    for (int h = 0; h < dg.Rows.Count; h++)
                    {
                        // Clearing the grouping flag on every row lets the warehouse loop further
                        // down see all the rows.
                        dg["Mogayese_Shode_Ast", h].Value = "False";

                        //---------------------------------
                        Aglam_Factor_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala_Mavad", h].Value.ToString().Trim());
                        // The hidden goods, warehouse and unit IDs must all be numeric. A blank or
                        // non-numeric one throws here, and the whole save is rolled back.
                        Aglam_Factor_class._ID_tbl_Anbar = int.Parse(dg["ID_tbl_Anbar_Mavad", h].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", h].Value.ToString().Trim());
                        // The quantity comes from Tedad_Radif_Nahayi, not from the Tedad cell, so
                        // that array must cover every grid row. The price fields this form does
                        // not use are written as 0.
                        Aglam_Factor_class._Tedad = Tedad_Radif_Nahayi[h];
                        Aglam_Factor_class._Fi_Bed_Haz = 0;
                        Aglam_Factor_class._Fi_Ba_Takh = 0;
                        Aglam_Factor_class._Fi_Ba_Haz = 0;
                        Aglam_Factor_class._M_T_Radf_K = 0;
                        Aglam_Factor_class._D_T_Radf_K = 0;
                        Aglam_Factor_class._MA_Radf_K = 0;
                        Aglam_Factor_class._AV_Radf_K = 0;
                        Aglam_Factor_class._M_AV_Radf_K = 0;
                        Aglam_Factor_class._V_Asl =double.Parse(dg["V_Asl", h].Value.ToString().Trim());
                        Aglam_Factor_class._V_Fare =double.Parse(dg["V_Fare",h].Value.ToString().Trim());
                        Aglam_Factor_class._M_KHLS = 0;
                        Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Nahayi[h];

                        // Two price sources are looked up for each good: the latest cost record,
                        // with Mnd_Fi, Mnd_Megdar and Mnd_Mablagh, and the opening-balance record
                        // below it. When both exist, the latest cost record wins.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala_Mavad", h].Value.ToString().Trim()), 0, "", this.Name);

                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala_Mavad", h].Value.ToString().Trim()), 0, "", this.Name);

                        // With neither record, the grid shows Fi 1 and an amount equal to the
                        // quantity, and that amount is added to the total. The stored row,
                        // however, gets price and amount 0 and a remaining quantity of minus the
                        // quantity. For example, 5 units give a grid amount of 5, add 5 to the
                        // total, and store Mnd_Megdar -5.
                        if ((dtSearch.Rows.Count <= 0) && (!(dtSearch1.Rows.Count > 0)))
                        {
                            dg["Fi", h].Value = "1";
                            dg["Mablagh_Koll", h].Value = (Tedad_Radif_Nahayi[h] * 1).ToString();

                            Aglam_Factor_class._Fi_Sadere = 0;
                            Aglam_Factor_class._Mablagh_Sadere = 0;
                            Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Nahayi[h] * -1;
                            Aglam_Factor_class._Mnd_Fi = 0;
                            Aglam_Factor_class._Mnd_Mablagh = 0;

                            Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Nahayi[h] * 1);
                        }
                        else
                        {
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The latest cost price is used. For example, Mnd_Fi 200,
                                // Mnd_Megdar 30 and Mnd_Mablagh 6000 with 5 units give an amount
                                // of 1000 and a remainder of 25 units worth 5000, and 1000 is
                                // added to the total.
                                dg["Fi", h].Value = dtSearch.Rows[0]["Mnd_Fi"].ToString();
                                dg["Mablagh_Koll", h].Value = (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())).ToString();

                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                // Mnd_Megdar and Mnd_Mablagh store what is left after this issue:
                                // the prior quantity minus this quantity, and the prior value
                                // minus this quantity at the same price.
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Nahayi[h];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));

                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                // When only the opening balance exists, its Last_Bah_Tam_Kala is
                                // the price and Avl_Td_Kala is the prior quantity. For example,
                                // 150 and 20 with Mnd_Mablagh 3000 and 4 units give an amount of
                                // 600 and a remainder of 16 units worth 2400.
                                dg["Fi", h].Value = dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString();
                                dg["Mablagh_Koll", h].Value =
                                    (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())).ToString();

                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                // Here Avl_Td_Kala stands as the prior quantity, while Mnd_Mablagh
                                // is still read from the opening-balance record.
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Nahayi[h];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            }
                        }

                        //---------------------------------
                        Aglam_Factor_class._ID_tbl_F = ID_tbl_BS_Tld1;
                        // The row is tied to this dispatch by its ID and the type "tbl_BS_Tld".
                        // After the insert, Last_ID_tbl_F_Aglm reads the newest row ID for the
                        // dispatch back into the hidden column.
                        Aglam_Factor_class._Type_tbl_F = "tbl_BS_Tld";
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        //-----------------------------------------
                        if (Aglam_Factor_class.Insert_Taransaction() == false)
                            throw new Exception();
                        //-------------------------
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_BS_Tld", "Last_ID_tbl_F_Aglm", ID_tbl_BS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", this.Name);
                        //---------------------
                        dg["ID_tbl_F_Aglm", h].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                    }
                    //------------------------------------------------
                    Mablagh_Bahaye_Tamam_Shode = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                    //**********************
                    long Last_Number_S1 = 0;
                    // The voucher number starts at the year's highest Number_S1 plus one, so a
                    // maximum of 120 gives 121. The loop repeats while that number already exists
                    // in the year, reading the maximum again on each pass.
                    int aa = 1;
                    while (aa == 1)
                    {
                        dtSearch = s1_class.select_Taransaction(@"select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);

                        // A year with no voucher number yet starts at 2.
                        if ((dtSearch.Rows.Count <= 0) || (dtSearch.Rows[0]["Last_Number_S1"].ToString() == ""))
                            Last_Number_S1 = 2;
                        else
                            Last_Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        //--------------------------------------
                        dtSearch = s1_class.select_Taransaction(@"select Number_S1 from tbl_S1 where Number_S1=" + Last_Number_S1 + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                        //----------------------------------
                        if (dtSearch.Rows.Count > 0)
                            aa = 1;
                        else
                            aa = 0;
                    }
                    //**********************
                    int bb = 1;
                    // The voucher ID comes from the per-year sequence named Seq_ID_tbl_S1_
                    // followed by the fiscal year ID. Each NEXT VALUE FOR call uses up a value.
                    Variable_ID_tbl_S1 = 0;
                    while (bb == 1)
                    {
                        string Sqll = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Sqll + " AS Last_ID_tbl_S1");

                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            //----------------------------------
                            dtSearch = s1_class.select_Taransaction(@"select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                    
                            // A drawn value that already exists as an ID_tbl_S1 in that year is
                            // discarded (reset to 0), and the loop draws another.
                            if (dtSearch.Rows.Count > 0)
                            {
                                bb = 1;
                                Variable_ID_tbl_S1 = 0;
                            }
                            else
                            {
                                bb = 0;
                            }
                        }
                        else
                        {
                            // If the sequence query returns no row, a message is shown and the
                            // method returns.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    //---------------------------------- ثبت در سند
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // The voucher header carries the rounded total as _J_S1 and the dispatch date
                    // from the field. Its description names the dispatch number and the
                    // contractor, and every voucher line repeats that text.
                    s1_class._Number_S1 =Last_Number_S1;
                    s1_class._Date_S1 = txtDt_BS_Tld.Text;
                    s1_class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 =" ارسال برون سپاری به شماره " + txtNumber_BS_Tld.Text+ " - طرفحساب " + cmbName_TarafHesab.Text;
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Vazyat_S1 = "موقت";
                    s1_class._J_S1 = Mablagh_Bahaye_Tamam_Shode;
                    s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                    s1_class._Time_C_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    //-----------------------------------------
                    if (s1_class.Insert_Taransaction() == false)
                        throw new Exception();

                    //-------------------- ثبت ردیف برون سپاری درج سند
                    BronSepari_class._ID_tbl_BS_Tld = ID_tbl_BS_Tld1;
                    // This links the header, which was inserted with _ID_tbl_S1 set to 0, to the
                    // voucher just created.
                    BronSepari_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (BronSepari_class.Update_ID_tbl_S1_Taransaction() == false)
                        throw new Exception();
                    //------------------------
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_BS_Tld"].ToString();
                    // The debit line posts to the outsourcing accounts taken from settings. The
                    // two higher-level codes are the first 4 and first 2 characters of the moein
                    // code, so "110203" gives "1102" and "11"; that code therefore needs at least
                    // 4 characters.
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_BS_Tld"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_BS_Tld"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString());
                    s2_class._Desc_S2 = " ارسال برون سپاری به شماره " + txtNumber_BS_Tld.Text+ " - طرفحساب " + cmbName_TarafHesab.Text;
                    // The whole rounded total is posted as one debit, and the credits go to the
                    // warehouses below.
                    s2_class._Bedehkar_S2 = Mablagh_Bahaye_Tamam_Shode;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "ارسال برون سپاری";
                    s2_class._Created_By_Tb_N_S2 = "tbl_BS_Tld";
                    s2_class._Created_By_Tb_I_S2 =ID_tbl_BS_Tld1 ;

                    //-----------------------------------------
                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();
                    //------------------------
                    for (int h = 0; h < dg.Rows.Count; h++)
                    {
                        // Rows are grouped by warehouse. For row h, every row from h onward that
                        // is in the same warehouse and not yet flagged gets flagged, and its
                        // Mablagh_Koll is added with commas stripped. For example, warehouses 3,
                        // 5, 3 with amounts 100, 40, 60 credit warehouse 3 with 160 at row 0 and
                        // warehouse 5 with 40 at row 1. Row 2 is already flagged, so its pass sums
                        // 0 and posts nothing.
                        double Mb_Koll = 0;

                        for (int j = h; j < dg.Rows.Count; j++)
                        {
                            // Warehouse IDs are compared as integers, so "03" and "3" fall in the
                            // same group.
                            if (int.Parse(dg["ID_tbl_Anbar_Mavad", h].Value.ToString()) == int.Parse(dg["ID_tbl_Anbar_Mavad", j].Value.ToString()) && (dg["Mogayese_Shode_Ast", j].Value.ToString() == "False"))
                            {
                                dg["Mogayese_Shode_Ast", j].Value = "True";
                                //--------------
                                Mb_Koll = Mb_Koll + double.Parse(dg["Mablagh_Koll", j].Value.ToString().Trim().Replace(",", ""));
                            }
                        }

                        // A group whose rounded sum is 0 gets no credit line.
                        if (Math.Round(Mb_Koll) != 0)
                        {
                            // The warehouse's moein account name comes from tbl_Sarfasl, matched
                            // on the warehouse's account code, and the first row is used.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + dg["ID_tbl_Anbar_Mavad", h].Value.ToString().Trim());

                            //-----------------------------
                            s2_class._Name_Hst_S2 =dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            s2_class._Desc_S2 = " ارسال برون سپاری به شماره " + txtNumber_BS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                            s2_class._Bedehkar_S2 = 0;
                            // The credit is the group's sum, rounded. The same 4- and 2-character
                            // split of the warehouse's moein code gives the higher-level codes.
                            s2_class._Bestankar_S2 = Math.Round(Mb_Koll);
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "ارسال برون سپاری";
                            s2_class._Created_By_Tb_N_S2 = "tbl_BS_Tld";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_BS_Tld1;

                            //-----------------------------------------
                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                    //------------------------
                    int bp = 0;

                    // Attachments come from ClassLayer.GlobalVars.dtPeyvast_Factors, and a null
                    // table saves none. Each Byte_Files_F is cast to a byte array, so a row whose
                    // value is not a byte array throws and rolls the save back.
                    if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                    {
                        bp = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;

                        for (int k = 0; k < bp; k++)
                        {
                            files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (Byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_BS_Tld1;
                            files_F_class._Type_tbl_F = "tbl_BS_Tld";

                            if (files_F_class.insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }

                    //-----------------------------------------------
                    log_class._Log_Description = "";
                    // The log entry records the contractor, the dispatch number and the date.
                    log_class._Log_Description = log_class._Log_Description + "*ثبت برون سپاری*" + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "نام طرفحساب : " + cmbName_TarafHesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "شماره ارسال : " + txtNumber_BS_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "تاریخ : " + txtDt_BS_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "ارسال برون سپاری";
                    if (log_class.insert1() == false)
                        throw new Exception();
                    //-------------------
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    // The transaction is committed only after every step has returned true.
                    // Disposing it and setting it to null means the catch no longer finds one to
                    // roll back.
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    //-------------------------------
                    Load_Mnd_Kala();
                    // After the commit, stock is refreshed, Delete and Voucher are enabled, and
                    // the form is marked as saved.
                    btnSanad.Enabled = true;
                    btnDel.Enabled = true;
                    Save_Final_Factor = "Is_Saved";

                    FarsiMessageBox.MsgBox.ShowMessage(0,".برون سپاری ثبت گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Reloading through Load_Dt sets dtOld_BS_Tolid, dt_Old_S and
                    // Variable_ID_tbl_S1. With ID_tbl_BS_Tld1 now set, the next save takes the
                    // edit branch.
                    Load_Dt();
                    this.Cursor = Cursors.Default;

                    //-----------
                    return;
                }
                //------------------------------ Insert No
                if (ID_tbl_BS_Tld1 != 0)
                {
                    // For a saved dispatch, the header fields are updated first, then its
                    // last-update stamp.
                    BronSepari_class._Number_BS_Tld = long.Parse(txtNumber_BS_Tld.Text);
                    BronSepari_class._ID_tbl_TarafHesab = long.Parse(txtID_tbl_TarafHesab.Text);
                    BronSepari_class._Dt_BS_Tld = txtDt_BS_Tld.Text.Trim();
                    BronSepari_class._Dc_BS_Tld =  txtDc_BS_Tld.Text.Trim() ;
                    BronSepari_class._ID_tbl_BS_Tld = ID_tbl_BS_Tld1;

                    //-----------------------------------------
                    if (BronSepari_class.Update_Taransaction() == false)
                        throw new Exception();

                    //-----------------------------------------
                    //-------------
                    BronSepari_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now); ;
                    // The last-update date and time are written by a separate call after the field
                    // update.
                    BronSepari_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    BronSepari_class._ID_tbl_BS_Tld = ID_tbl_BS_Tld1;

                    //-----------------------------------------
                    if (BronSepari_class.Update_LastUp_Taransaction() == false)
                        throw new Exception();

                    

                    //------------------------------------
                    for (int h = 0; h < dg.Rows.Count; h++)
                    {
                        // The grouping flag is cleared here, as in the new branch, so the
                        // warehouse loop below sees every row.
                        dg["Mogayese_Shode_Ast", h].Value = "False";

                        //----------------------
                        Aglam_Factor_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala_Mavad", h].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tbl_Anbar = int.Parse(dg["ID_tbl_Anbar_Mavad", h].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", h].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = Tedad_Radif_Nahayi[h];
                        Aglam_Factor_class._Fi_Bed_Haz = 0;
                        Aglam_Factor_class._Fi_Ba_Takh = 0;
                        Aglam_Factor_class._Fi_Ba_Haz = 0;
                        Aglam_Factor_class._M_T_Radf_K = 0;
                        Aglam_Factor_class._D_T_Radf_K = 0;
                        Aglam_Factor_class._MA_Radf_K = 0;
                        Aglam_Factor_class._AV_Radf_K = 0;
                        Aglam_Factor_class._M_AV_Radf_K = 0;
                        Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", h].Value.ToString().Trim());
                        Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", h].Value.ToString().Trim());
                        Aglam_Factor_class._M_KHLS = 0;
                        Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Nahayi[h];
                        Aglam_Factor_class._ID_tbl_F = ID_tbl_BS_Tld1;
                        Aglam_Factor_class._Type_tbl_F = "tbl_BS_Tld";
                        // The dispatch ID and type are set before the insert-or-update choice, so
                        // both paths carry them.
                        Aglam_Factor_class._Spnd_tbl_F = false;


                        // A row with ID 0 was added since the last load, because Add Row sets "0".
                        // It is priced as in the new branch, inserted, and its new ID written back
                        // to the hidden column.
                        if (long.Parse(dg["ID_tbl_F_Aglm", h].Value.ToString().Trim()) <= 0)
                        {
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala_Mavad", h].Value.ToString().Trim()), 0, "", this.Name);
                            dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala_Mavad", h].Value.ToString().Trim()), 0, "", this.Name);

                            if ((dtSearch.Rows.Count <= 0) && (!(dtSearch1.Rows.Count > 0)))
                            {
                                dg["Fi", h].Value = "1";
                                dg["Mablagh_Koll", h].Value = (Tedad_Radif_Nahayi[h] * 1).ToString();

                                Aglam_Factor_class._Fi_Sadere = 0;
                                Aglam_Factor_class._Mablagh_Sadere = 0;
                                Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Nahayi[h] * -1;
                                Aglam_Factor_class._Mnd_Fi = 0;
                                Aglam_Factor_class._Mnd_Mablagh = 0;

                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Nahayi[h] * 1);
                            }
                            else
                            {
                                if (dtSearch.Rows.Count > 0)
                                {
                                    dg["Fi", h].Value = dtSearch.Rows[0]["Mnd_Fi"].ToString();
                                    dg["Mablagh_Koll", h].Value = (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())).ToString();

                                    Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Nahayi[h];
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));

                                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                }
                                else if (dtSearch1.Rows.Count > 0)
                                {
                                    dg["Fi", h].Value = dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString();
                                    dg["Mablagh_Koll", h].Value = (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())).ToString();

                                    Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Nahayi[h];
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                }
                            }

                            //----------------------------------------
                            if (Aglam_Factor_class.Insert_Taransaction() == false)
                                throw new Exception();
                            //---------------------
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_BS_Tld", "Last_ID_tbl_F_Aglm", ID_tbl_BS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", this.Name);
                            //--------------------
                            dg["ID_tbl_F_Aglm", h].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                            // The row is recorded so that a rollback can reset it to "0".
                            New_Aglm_Rows.Add(h);
                        }
                        else
                            if (long.Parse(dg["ID_tbl_F_Aglm", h].Value.ToString().Trim()) > 0)
                        {
                            // A stored row is priced through Select_Last_Bah_Kala11, which is also
                            // given the row's own ID_tbl_F_Aglm. The opening-balance fallback and
                            // the no-record case work as they do for new rows.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala11", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala_Mavad", h].Value.ToString().Trim()), long.Parse(dg["ID_tbl_F_Aglm", h].Value.ToString().Trim()), "", this.Name);

                            dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, long.Parse(dg["ID_tbl_Kala_Mavad", h].Value.ToString().Trim()), 0, "", this.Name);

                            if ((dtSearch.Rows.Count <= 0) && (!(dtSearch1.Rows.Count > 0)))
                            {
                                dg["Fi", h].Value = "1";
                                dg["Mablagh_Koll", h].Value = (Tedad_Radif_Nahayi[h] * 1).ToString();

                                Aglam_Factor_class._Fi_Sadere = 0;
                                Aglam_Factor_class._Mablagh_Sadere = 0;
                                Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Nahayi[h] * -1;
                                Aglam_Factor_class._Mnd_Fi = 0;
                                Aglam_Factor_class._Mnd_Mablagh = 0;

                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Nahayi[h] * 1);
                            }
                            else
                            {
                                if (dtSearch.Rows.Count > 0)
                                {
                                    dg["Fi", h].Value = dtSearch.Rows[0]["Mnd_Fi"].ToString();
                                    dg["Mablagh_Koll", h].Value = (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString())).ToString();

                                    Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Nahayi[h];
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                    Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));

                                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                                }
                                else if (dtSearch1.Rows.Count > 0)
                                {
                                    dg["Fi", h].Value = dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString();
                                    dg["Mablagh_Koll", h].Value = (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString())).ToString();

                                    Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Nahayi[h];
                                    Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                    Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                                    Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Nahayi[h] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                                }
                            }
                            //----------------------------------------
                            Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dg["ID_tbl_F_Aglm", h].Value.ToString().Trim()) ;

                            // The update targets the stored row by its ID_tbl_F_Aglm.
                            if (Aglam_Factor_class.Update_Taransaction() == false)
                                throw new Exception();
                        }
                    }

                    // The total is rounded before it is used for the voucher header and the debit
                    // line.
                    Mablagh_Bahaye_Tamam_Shode = Math.Round(Mablagh_Bahaye_Tamam_Shode);

                    //--------------------------------------
                    int tt = 0;

                    //---------------------- ذخیره فایلهای پیوست
                    if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                    {
                        // When attachments are present, every stored attachment for this dispatch
                        // is deleted and the current set is inserted. A null table leaves the
                        // stored attachments untouched.
                        files_F_class._ID_tbl_F = ID_tbl_BS_Tld1;
                        files_F_class._Type_tbl_F = "tbl_BS_Tld";

                        if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false)
                            throw new Exception();

                        //-------------
                        tt = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;

                        for (int k = 0; k < tt; k++)
                        {
                            files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (Byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[k]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_BS_Tld1;
                            files_F_class._Type_tbl_F = "tbl_BS_Tld";

                            if (files_F_class.insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }

                    //-----------------------------
                    s1_class._Date_S1 = txtDt_BS_Tld.Text;
                    // The existing voucher, identified by the Variable_ID_tbl_S1 that Load_Dt
                    // read, gets the new date, description, total and user. Its number and type
                    // are not changed.
                    s1_class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = " ارسال برون سپاری به شماره " + txtNumber_BS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                    s1_class._J_S1 = Mablagh_Bahaye_Tamam_Shode;
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                    //-----------------------------------------
                    if (s1_class.Update_Taransaction() == false)
                        throw new Exception();

                   
                    //-----------------------------------------
                    //-------------
                    s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now); ;
                    // The voucher's last-update stamp is written after its field update.
                    s1_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                    //-----------------------------------------
                    if (s1_class.Update_LastUp_Taransaction() == false)
                        throw new Exception();

                    //------------------------
                    for (int j = 0; j < dt_Old_S.Rows.Count; j++)
                    {
                        // Only the old lines created by tbl_BS_Tld are deleted; other lines on the
                        // voucher stay. The list used is dt_Old_S as Load_Dt read it.
                        if (dt_Old_S.Rows[j]["Created_By_Tb_N_S2"].ToString() == "tbl_BS_Tld")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[j]["ID_tbl_S2"].ToString());

                            if (s2_class.Delete_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                    //------------------------
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_BS_Tld"].ToString();
                    // The debit line is rebuilt exactly as for a new dispatch, carrying the new
                    // total.
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_BS_Tld"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_BS_Tld"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_BS_Tld"].ToString().Substring(0, 2);
                    // The account ID parsed here is the one the settings check at the start
                    // required to be nonzero.
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_BS_Tld"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_BS_Tld"].ToString());
                    s2_class._Desc_S2 = " ارسال برون سپاری به شماره " + txtNumber_BS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                    s2_class._Bedehkar_S2 = Mablagh_Bahaye_Tamam_Shode;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "ارسال برون سپاری";
                    s2_class._Created_By_Tb_N_S2 = "tbl_BS_Tld";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_BS_Tld1;

                    //-----------------------------------------
                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();
                    //------------------------
                    for (int h = 0; h < dg.Rows.Count; h++)
                    {
                        // This is the same warehouse grouping as in the new branch, and it relies
                        // on the flags cleared in the row loop above.
                        double Mb_Koll = 0;

                        for (int j = h; j < dg.Rows.Count; j++)
                        {
                            if (int.Parse(dg["ID_tbl_Anbar_Mavad", h].Value.ToString()) == int.Parse(dg["ID_tbl_Anbar_Mavad", j].Value.ToString()) && (dg["Mogayese_Shode_Ast", j].Value.ToString() == "False"))
                            {
                                dg["Mogayese_Shode_Ast", j].Value = "True";
                                //--------------
                                Mb_Koll = Mb_Koll + double.Parse(dg["Mablagh_Koll", j].Value.ToString().Trim().Replace(",", ""));
                            }
                        }

                        // As before, a warehouse whose rounded sum is 0 gets no credit line.
                        if (Math.Round(Mb_Koll) != 0)
                        {
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + dg["ID_tbl_Anbar_Mavad", h].Value.ToString().Trim());

                            //-----------------------------
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            s2_class._Desc_S2 = " ارسال برون سپاری به شماره " + txtNumber_BS_Tld.Text + " - طرفحساب " + cmbName_TarafHesab.Text;
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Math.Round(Mb_Koll);
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "ارسال برون سپاری";
                            s2_class._Created_By_Tb_N_S2 = "tbl_BS_Tld";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_BS_Tld1;

                            //-----------------------------------------
                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                    //-------------
                    //------------------------------------------
                    log_class._Log_Description = "";
                    // The log entry marks this save as an edit.
                    log_class._Log_Description = log_class._Log_Description + "*ویرایش برون سپاری*" + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "نام طرفحساب : " + cmbName_TarafHesab.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "شماره ارسال : " + txtNumber_BS_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "تاریخ : " + txtDt_BS_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "ارسال برون سپاری";
                    if (log_class.insert1() == false)
                        throw new Exception();
                    //-------------------
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    // The commit happens after all deletes and inserts succeeded. Nulling the
                    // transaction keeps the catch from rolling it back.
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    //-------------------------------
                    Load_Mnd_Kala();
                    FarsiMessageBox.MsgBox.ShowMessage(0,".برون سپاری ویرایش گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Save_Final_Factor = "Is_Saved";
                    // Reloading makes dt_Old_S list the lines just written, so the next edit
                    // deletes those lines.
                    Load_Dt();
                }
                //-----------
                this.Cursor = Cursors.Default;
            }
            catch (Exception aa)
            {
                // Every failure lands here, including a step returning false, which throws an
                // exception with no message of its own.
                this.Cursor = Cursors.Default;
                Save_Final_Factor = "Not_Saved";
                FarsiMessageBox.MsgBox.ShowMessage(0, aa.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // When no header was loaded, the dispatch was new. The IDs are cleared so that a
                // retry inserts again rather than updating a header the rollback removed.
                if ((dtOld_BS_Tolid == null) || (!(dtOld_BS_Tolid.Rows.Count > 0)))
                {
                    ID_tbl_BS_Tld1 = 0;
                    Variable_ID_tbl_S1 = 0;
                }

                //-------------
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    // The transaction is rolled back only if it is still open. Afterwards the rows
                    // inserted in the edit branch get ID "0" back, so the next save inserts them
                    // again.
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    foreach (int r in New_Aglm_Rows)
                        dg["ID_tbl_F_Aglm", r].Value = "0";
                }
                return;
            }
            finally
            {
                // The connection is closed on every path, including the early returns.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
