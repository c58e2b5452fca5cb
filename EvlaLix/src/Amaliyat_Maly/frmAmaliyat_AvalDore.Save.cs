/*
 * Saves an opening document for the current fiscal year when the Save button is pressed. It
 * reserves a header ID from a per-year database sequence and inserts the header through s1_class.
 * It then posts one line through s2_class for each row of the cash, bank, customer, supplier,
 * employee, cheque and capital grids, plus one line per warehouse for the stock grid. All inserts
 * and lookups go through the *_Taransaction calls, and the whole batch ends with a commit of
 * DataAccessLayer.objTrans, or with a rollback if any step throws. After the commit the saved
 * document is shown in frmSanad, and the user's answer there decides whether the form locks the
 * Save button and writes a log entry or calls Dell().
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using System.Drawing.Drawing2D;
using ClassLayer.Amaliyat_Paye;
using System.Management;
using System.Data.SqlClient;
using DorlaRex;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmAmaliyat_AvalDore : Form
    {
        #region _Event_
        /// <summary>
        /// Builds and stores the whole opening document in one pass. Any failed insert is turned
        /// into an exception so that control reaches the catch block and the rollback.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Re-runs the form's load handler before validating, so whatever it prepares is
                // refreshed on every save attempt; Check_TextBoxs returning false stops the save
                // with nothing written.
                frmAmaliyat_AvalDore_Load(null, null);
                if (Check_TextBoxs() == false) return;

                #region _ID_tbl_S1_
                // Loops until the sequence yields an ID that tbl_S1 does not already hold for this
                // fiscal year. A value already in use is discarded, and the loop draws the next
                // one.
                int con = 1;
                while (con == 1)
                {
                    // The sequence name is built per fiscal year, so each year draws from its own
                    // sequence object. For year ID 5 the query reads NEXT VALUE FOR
                    // Seq_ID_tbl_S1_5.
                    string sql_Seq = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                    dtSearch = s1_class.select("SELECT NEXT VALUE FOR " + sql_Seq + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // ID_tbl_S1 is a form field, and its value is reused below as the header
                        // key and as the back-reference on every line.
                        ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");
                        if (dtSearch.Rows.Count > 0)
                        {
                            con = 1;
                            ID_tbl_S1 = 0;
                        }
                        else
                            con = 0;
                    }
                    else
                    {
                        // An empty result from the sequence query ends the save with an error
                        // message. The finally block still closes the connection.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا",
                       "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                       MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }
                #endregion
                #region _tbl_S1_
                // The header is filled field by field on the shared s1_class instance, and
                // Insert_Taransaction writes it within the transaction that is committed at the
                // end.
                s1_class._ID_tbl_S1 = ID_tbl_S1;
                s1_class._Number_S1 = 1;
                s1_class._Date_S1 = txtDate.Text;
                // Only the save time comes from the clock. The document date is taken from txtDate
                // as the user typed it.
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = txtDesc.Text.Trim();
                s1_class._Type_S1 = "سندافتتاحیه";
                s1_class._Type_ES1 = "Eftetahye";
                s1_class._Vazyat_S1 = "موقت";
                // Temp is a form field. Here it supplies the header's _J_S1 value, and the stock
                // section below reuses it as a running total.
                s1_class._J_S1 = Temp;
                // txtDate_Create must hold a date and a time joined by an underscore. If the text
                // has no underscore, S[1] throws and the catch block reports the error and rolls
                // back.
                string[] S = txtDate_Create.Text.Trim().Split('_');
                s1_class._Date_C_S1 = S[0];
                s1_class._Time_C_S1 = S[1];
                // The creating user is taken from the first row of the global permission table.
                s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (s1_class.Insert_Taransaction() == false)
                    throw (new Exception());

                #endregion
                #region _Sandogh_
                // Each cash-box row becomes one debit line. The loop counter i is a form field
                // shared by every loop in this method, so each loop resets it to 0.
                for (i = 0; i < DGSandog.Rows.Count; i++)
                {
                    #region _tbl_S2_
                    s2_class._Name_Hst_S2 = DGSandog["Name_Sandog", i].Value.ToString();
                    s2_class._Code_Hst_S2 = DGSandog["Code_Hesab_Sarfasl_Tafsil_Sandog", i].Value.ToString();

                    s2_class._Code_HsMt_S2 = DGSandog["Code_Hesab_Sarfasl_Moein_Sandog", i].Value.ToString();
                    // The higher-level account codes are prefixes of the moein code: the first 4
                    // characters and the first 2. For "110302" this gives "1103" and "11", as in
                    // the fixed cheque codes below. A code shorter than 4 characters throws here.
                    s2_class._Code_HsKt_S2 = DGSandog["Code_Hesab_Sarfasl_Moein_Sandog", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = DGSandog["Code_Hesab_Sarfasl_Moein_Sandog", i].Value.ToString().Substring(0, 2);
                    // Single quotes are doubled before the code is placed inside the N'...'
                    // literal. If no tbl_Sarfasl row matches, Rows[0] throws and the whole
                    // document is rolled back.
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                            DGSandog["Code_Hesab_Sarfasl_Moein_Sandog", i].Value.ToString().Replace("'", "''") + "'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sandog";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGSandog["ID_tbl_Sandog", i].Value.ToString());
                    s2_class._Desc_S2 = "موجودی اول دوره صندوق";
                    // Thousands separators are removed before conversion, so a cell showing
                    // "1,250,000" posts 1250000.
                    s2_class._Bedehkar_S2 = System.Convert.ToDouble(DGSandog["DGSandog_Bedehkar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw (new Exception());
                    #endregion

                }
                #endregion
                #region _Bank_
                // Bank lines take their account name and codes from dtHesab by the same index i as
                // DGBank. The two tables must therefore have the same number of rows in the same
                // order.
                for (i = 0; i < DGBank.Rows.Count; i++)
                {
                    #region _tbl_S2_
                    s2_class._Name_Hst_S2 = DGBank["Number_Hesab", i].Value.ToString();
                    s2_class._Code_Hst_S2 = DGBank["Code_Hesab_Sarfasl_Tafsil_Hesab", i].Value.ToString();
                    s2_class._Name_HsMt_S2 = dtHesab.Rows[i]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtHesab.Rows[i]["Code_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsKt_S2 = dtHesab.Rows[i]["Code_Hesab_Sarfasl"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtHesab.Rows[i]["Code_Hesab_Sarfasl"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Hesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGBank["ID_tbl_Hesab", i].Value.ToString());
                    s2_class._Desc_S2 = "موجودی اول دوره بانک";
                    s2_class._Bedehkar_S2 = System.Convert.ToDouble(DGBank["DGBank_Bedehkar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw (new Exception());
                    #endregion

                }
                #endregion
                #region _Kala_
                // The stock section runs only when the grid has rows, but it iterates over dtKala
                // and addresses DGKala by the same row index.
                if (DGKala.Rows.Count > 0)
                {
                    // Per-warehouse totals are built by marking rows. The first unmarked row of a
                    // warehouse gathers the Bed values of every later unmarked row with the same
                    // Avl_ID_tbl_Anbar and marks them "True", so those rows add nothing when their
                    // own turn comes. For example, rows (A,100), (B,50), (A,30) give Temp 130 at
                    // i=0, 50 at i=1 and 0 at i=2.
                    for (i = 0; i < dtKala.Rows.Count; i++)
                    {
                        Temp = 0;
                        for (int dt = i; dt < dtKala.Rows.Count; dt++)
                            if ((long.Parse(dtKala.Rows[i]["Avl_ID_tbl_Anbar"].ToString()) == long.Parse(dtKala.Rows[dt]["Avl_ID_tbl_Anbar"].ToString())) &&
                                DGKala["Mogayese_Shode_Ast", dt].Value.ToString() == "False")
                            {
                                // The mark is written into the grid cell itself, so the comparison
                                // relies on every row starting as the text "False".
                                DGKala["Mogayese_Shode_Ast", dt].Value = "True";
                                Temp = Temp + double.Parse(dtKala.Rows[dt]["Bed"].ToString());
                            }

                        #region _tbl_Tedad_Fi_Kala_j_
                        // A count-and-price row is inserted for every dtKala row, even when that
                        // row's warehouse total is handled by an earlier row.
                        Tedad_Fi_Kala_class._ID_tbl_Kala = long.Parse(dtKala.Rows[i]["ID_tbl_Kala"].ToString());
                        Tedad_Fi_Kala_class._ID_tbl_Anbar = int.Parse(dtKala.Rows[i]["Avl_ID_tbl_Anbar"].ToString());
                        Tedad_Fi_Kala_class._Avl_Td_Kala = double.Parse(dtKala.Rows[i]["Avl_Tedad_Kala"].ToString());
                        Tedad_Fi_Kala_class._Avl_Fi_Kala = double.Parse(dtKala.Rows[i]["Avl_Fii_Kala"].ToString());
                        // The last full cost is seeded with the same opening unit price read for
                        // _Avl_Fi_Kala.
                        Tedad_Fi_Kala_class._Last_Bah_Tam_Kala = double.Parse(dtKala.Rows[i]["Avl_Fii_Kala"].ToString());
                        Tedad_Fi_Kala_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                        if (Tedad_Fi_Kala_class.Insert_Taransaction() == false)
                            throw (new Exception());
                        #endregion

                        #region _tbl_S2_
                        // A warehouse line is posted only when the rounded total is positive.
                        // Math.Round rounds halves to even by default, so a total of 0.4 or 0.5
                        // posts nothing and 2.5 posts 2. Later rows of an already-summed warehouse
                        // have Temp 0 and are skipped here.
                        if (Math.Round(Temp) > 0)
                        {
                            // The inner join returns a row only when the warehouse's moein code
                            // exists in tbl_Sarfasl. Otherwise Rows[0] below throws and the save
                            // is rolled back.
                            dtSearch = s1_class.select_Taransaction("select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar " +
                                                                                       "inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl" +
                                                                                      " where ID_tbl_Anbar=" + long.Parse(dtKala.Rows[i]["Avl_ID_tbl_Anbar"].ToString()).ToString());

                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();

                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            s2_class._Desc_S2 = "موجودی اول دوره کالا";
                            // The debit is the rounded warehouse total, not the sum of unrounded
                            // row values.
                            s2_class._Bedehkar_S2 = Math.Round(Temp);
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                            s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;
                            if (s2_class.Insert_Taransaction() == false)
                                throw (new Exception());
                        }
                        #endregion
                    }
                }
                #endregion
                #region _Kharidar_
                // Customer lines carry both a debit and a credit from the grid, so one row can
                // post either side or both.
                for (i = 0; i < DGKharidar.Rows.Count; i++)
                {
                    #region _tbl_S2_
                    s2_class._Name_Hst_S2 = DGKharidar["Name_TarafHesab_DGKharidar", i].Value.ToString();
                    s2_class._Code_Hst_S2 = DGKharidar["Code_TarafHesab_DGKharidar", i].Value.ToString();

                    s2_class._Code_HsMt_S2 = DGKharidar["Code_Hesab_Sarfasl_DGKharidar", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = DGKharidar["Code_Hesab_Sarfasl_DGKharidar", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = DGKharidar["Code_Hesab_Sarfasl_DGKharidar", i].Value.ToString().Substring(0, 2);
                    // This lookup is needed only for the moein account name. A code missing from
                    // tbl_Sarfasl throws at Rows[0].
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                            DGKharidar["Code_Hesab_Sarfasl_DGKharidar", i].Value.ToString().Replace("'", "''") + "'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGKharidar["ID_tbl_TarafHesab_DGKharidar", i].Value.ToString());
                    s2_class._Desc_S2 = "موجودی اول دوره مشتریان";
                    s2_class._Bedehkar_S2 = System.Convert.ToDouble(DGKharidar["DGKharidar_Bedehkar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._Bestankar_S2 = System.Convert.ToDouble(DGKharidar["DGKharidar_Bestankar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw (new Exception());
                    #endregion

                }
                #endregion
                #region _Taminkonande_
                // Supplier lines follow the same pattern as customers: a tafsil name and code from
                // the grid, prefix-derived kol and group codes, and both amounts from their own
                // columns.
                for (i = 0; i < DGTaminKonande.Rows.Count; i++)
                {
                    #region _tbl_S2_
                    s2_class._Name_Hst_S2 = DGTaminKonande["Name_TarafHesab_DGTaminKonande", i].Value.ToString();
                    s2_class._Code_Hst_S2 = DGTaminKonande["Code_TarafHesab_DGTaminKonande", i].Value.ToString();

                    s2_class._Code_HsMt_S2 = DGTaminKonande["Code_Hesab_Sarfasl_DGTaminKonande", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = DGTaminKonande["Code_Hesab_Sarfasl_DGTaminKonande", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = DGTaminKonande["Code_Hesab_Sarfasl_DGTaminKonande", i].Value.ToString().Substring(0, 2);
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                            DGTaminKonande["Code_Hesab_Sarfasl_DGTaminKonande", i].Value.ToString().Replace("'", "''") + "'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    // The self-account reference points at tbl_TarafHesab, as it does for
                    // customers and employees, and only the grid column supplying the ID differs.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGTaminKonande["ID_tbl_TarafHesab_DGTaminKonande", i].Value.ToString());
                    s2_class._Desc_S2 = "موجودی اول دوره تامین کنندگان";
                    s2_class._Bedehkar_S2 = System.Convert.ToDouble(DGTaminKonande["DGTaminKonande_Bedehkar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._Bestankar_S2 = System.Convert.ToDouble(DGTaminKonande["DGTaminKonande_Bestankar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw (new Exception());
                    #endregion

                }
                #endregion
                #region _karmand_
                // Employee lines repeat the customer and supplier pattern with their own grid
                // columns and description.
                for (i = 0; i < DGKarmand.Rows.Count; i++)
                {
                    #region _tbl_S2_
                    s2_class._Name_Hst_S2 = DGKarmand["Name_TarafHesab_DGKarmand", i].Value.ToString();
                    s2_class._Code_Hst_S2 = DGKarmand["Code_TarafHesab_DGKarmand", i].Value.ToString();

                    s2_class._Code_HsMt_S2 = DGKarmand["Code_Hesab_Sarfasl_DGKarmand", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = DGKarmand["Code_Hesab_Sarfasl_DGKarmand", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = DGKarmand["Code_Hesab_Sarfasl_DGKarmand", i].Value.ToString().Substring(0, 2);
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                            DGKarmand["Code_Hesab_Sarfasl_DGKarmand", i].Value.ToString().Replace("'", "''") + "'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGKarmand["ID_tbl_TarafHesab_DGKarmand", i].Value.ToString());
                    s2_class._Desc_S2 = "موجودی اول دوره کارمند ها";
                    s2_class._Bedehkar_S2 = System.Convert.ToDouble(DGKarmand["DGKarmand_Bedehkar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._Bestankar_S2 = System.Convert.ToDouble(DGKarmand["DGKarmand_Bestankar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw (new Exception());
                    #endregion

                }
                #endregion
                #region _Daryaft_Chek_
                // Each received cheque row posts a debit to one fixed account and then clears the
                // flag on the lines that earlier cheque operations created for that cheque.
                DataTable dtDaryaft = new DataTable();
                for (i = 0; i < DGDaryaft_Chek.Rows.Count; i++)
                {
                    ///  برای پر کردن آکاژیر اسناد دریافتنی
                    dtSearch = sarfasl_class.select_Taransaction("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110302001'");

                    // The tafsil, moein, kol and group codes are literal values here rather than
                    // grid values, so every received cheque posts to the same account set.
                    s2_class._Name_Hst_S2 = "اسناد دریافتنی نزد صندوق";
                    s2_class._Code_Hst_S2 = "110302001";
                    s2_class._Code_HsMt_S2 = "110302";
                    s2_class._Code_HsKt_S2 = "1103";
                    s2_class._Code_HsGt_S2 = "11";
                    s2_class._ID_tbl_Self_Hesab_S2 = 209;
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                    // The moein name is read from tbl_Sarfasl for the fixed moein code, and this
                    // assignment replaces dtSearch from the previous query.
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110302'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Desc_S2 = "موجودی اول دوره اسناد دریافتنی";
                    s2_class._Bedehkar_S2 = System.Convert.ToDouble(DGDaryaft_Chek["DGDaryaft_Chek_Bedehkar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;
                    // The flag is set to false on the shared s2_class before the insert, so the
                    // new opening line is stored with it cleared.
                    s2_class._Trans_Frm_Old_V_Ch = false;
                    if (s2_class.Insert_Taransaction() == false)
                        throw (new Exception());

                    /// برای سابقه چک به  موجودی اول دوره
                    dtDaryaft = s2_class.select_Taransaction("select ID_tbl_S2 FROM tbl_S2 where Created_By_Tb_N_S2=N'tbl_DA' AND Created_By_Tb_I_S2=" + long.Parse(DGDaryaft_Chek["ID_tbl_DA", i].Value.ToString()).ToString() + "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " ORDER BY ID_tbl_S2 ASC ");
                    // Each matching line gets its flag set to false through an update inside the
                    // same transaction. A failed update aborts and rolls back the whole save.
                    for (int sp = 0; sp < dtDaryaft.Rows.Count; sp++)
                    {
                        s2_class._Trans_Frm_Old_V_Ch = false;
                        s2_class._ID_tbl_S2 = long.Parse(dtDaryaft.Rows[sp]["ID_tbl_S2"].ToString());

                        if (s2_class.Update_Trans_Frm_Old_V_Ch_Taransaction() == false)
                            throw (new Exception());
                    }
                }
                #endregion
                #region _Pardakht_Chek_
                // Paid cheques post a credit line each and then clear the flag on the lines
                // created by tbl_PA for the same cheque.
                DataTable dt1 = new DataTable();
                for (i = 0; i < DGPardakht_Chek.Rows.Count; i++)
                {
                    #region _tbl_S2_
                    dtSearch = sarfasl_class.select_Taransaction("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                            DGPardakht_Chek["Code_Hesab_Sarfasl_DGPardakht_Chek", i].Value.ToString().Replace("'", "''") + "'");
                    s2_class._Name_Hst_S2 = DGPardakht_Chek["Name_Hesab_Sarfasl_DGPardakht_Chek", i].Value.ToString();
                    s2_class._Code_Hst_S2 = DGPardakht_Chek["Code_Hesab_Sarfasl_DGPardakht_Chek", i].Value.ToString();

                    s2_class._Code_HsMt_S2 = DGPardakht_Chek["Code_Hesab_Sarfasl_Moein_Pardakht_Chek", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = DGPardakht_Chek["Code_Hesab_Sarfasl_Moein_Pardakht_Chek", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = DGPardakht_Chek["Code_Hesab_Sarfasl_Moein_Pardakht_Chek", i].Value.ToString().Substring(0, 2);
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                    // A second lookup on the moein code supplies the moein account name. It
                    // overwrites dtSearch, so the tafsil ID must already have been copied out.
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                            DGPardakht_Chek["Code_Hesab_Sarfasl_Moein_Pardakht_Chek", i].Value.ToString().Replace("'", "''") + "'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Desc_S2 = "موجودی اول دوره اسناد پرداختنی";
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = System.Convert.ToDouble(DGPardakht_Chek["DGPardakht_Chek_Bestankar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;
                    s2_class._Trans_Frm_Old_V_Ch = false;
                    if (s2_class.Insert_Taransaction() == false)
                        throw (new Exception());
                    /// برای سابقه چک به موجودی اول دوره
                    dt1 = s2_class.select_Taransaction("select ID_tbl_S2 FROM tbl_S2 where Created_By_Tb_N_S2=N'tbl_PA' AND Created_By_Tb_I_S2=" + long.Parse(DGPardakht_Chek["ID_tbl_PA", i].Value.ToString()).ToString() + "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " ORDER BY ID_tbl_S2 ASC ");
                    for (int sp = 0; sp < dt1.Rows.Count; sp++)
                    {
                        s2_class._Trans_Frm_Old_V_Ch = false;
                        s2_class._ID_tbl_S2 = long.Parse(dt1.Rows[sp]["ID_tbl_S2"].ToString());

                        if (s2_class.Update_Trans_Frm_Old_V_Ch_Taransaction() == false)
                            throw (new Exception());
                    }
                    #endregion
                }
                #endregion
                #region _Sarmayeh_
                // Each capital row becomes a credit-only line referencing tbl_SA by the row's
                // ID_tbl_SA.
                for (i = 0; i < DGSarmayeh.Rows.Count; i++)
                {
                    #region _tbl_S2_
                    s2_class._Name_Hst_S2 = DGSarmayeh["Name_TarafHesab_SA", i].Value.ToString();
                    s2_class._Code_Hst_S2 = DGSarmayeh["Code_Hesab_Sarfasl_Tafsil_SA", i].Value.ToString();

                    s2_class._Code_HsMt_S2 = DGSarmayeh["Code_Hesab_Sarfasl_Moein_SA", i].Value.ToString();
                    s2_class._Code_HsKt_S2 = DGSarmayeh["Code_Hesab_Sarfasl_Moein_SA", i].Value.ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = DGSarmayeh["Code_Hesab_Sarfasl_Moein_SA", i].Value.ToString().Substring(0, 2);
                    dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                            DGSarmayeh["Code_Hesab_Sarfasl_Moein_SA", i].Value.ToString().Replace("'", "''") + "'");
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_SA";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGSarmayeh["ID_tbl_SA", i].Value.ToString());
                    s2_class._Desc_S2 = "سرمایه اولیه";
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = System.Convert.ToDouble(DGSarmayeh["DGSarmayeh_Bestankar", i].Value.ToString().Replace(",", "").Trim());
                    s2_class._ID_tbl_S1 = ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم عملیات اول دوره";
                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_S1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw (new Exception());
                    #endregion

                }
                #endregion

                // The commit happens only after every section has succeeded. objTrans is set to
                // null afterwards, so an exception raised later, in the dialog or the log insert,
                // skips the rollback in the catch block.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;

                // Update_Action is preset to "cancel" so that frmSanad closing without changing it
                // is treated as a cancel. frmSanad receives the new header ID and the caller's
                // form name.
                GlobalVars.Update_Action = "cancel";
                frmSanad frm1 = new frmSanad(ID_tbl_S1, "frmAmaliyat_AvalDore","");
                frm1.ShowDialog();
                // On "ok" the document stays. Save is disabled and Delete and View are enabled,
                // which keeps the same opening document from being saved twice from this form.
                if (GlobalVars.Update_Action == "ok")
                {


                    btnSave.Enabled = false;
                    btnDel.Enabled = true;
                    btnView.Enabled = true;

                    // The log text is rebuilt from empty and holds the document description and
                    // the user name from the form. log_class.insert is a plain insert, because the
                    // transaction has already been committed.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ثبت سند افتتاحیه*" + Environment.NewLine;
                    log_class._Log_Description += "شرح سند  : " + txtDesc.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم  : " + txtUserName.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم عملیات اول دوره";
                    log_class.insert();
                }
                else if (GlobalVars.Update_Action == "cancel")
                {
                    Dell();
                }
            }

            catch (Exception ex)
            {
                // The bare exceptions thrown after failed inserts carry only the default exception
                // text, and that text is what the user sees here.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message , "خطا",
                   "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back only when a transaction is still pending, which is never the case
                // after the commit has run, since the commit sets objTrans to null.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

            }
            finally
            {
                // Runs on every exit, including the early returns after failed validation or
                // sequence lookup, so con1 is closed whether or not anything was written.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Closes the form without saving anything.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
