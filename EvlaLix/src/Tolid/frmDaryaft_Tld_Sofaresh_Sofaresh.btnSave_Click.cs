/*
 * Saves a receipt from a custom production order. If ID_tbl_Daryaft_Tld_Sofaresh1 is still 0 it
 * inserts a new record; otherwise it edits the record already loaded. The insert path writes five
 * things: the receipt header; one item line with the product's rolled-up cost and running balance;
 * a new voucher that debits the warehouse account and credits an equal amount to a fixed account
 * or to the production project's account; any staged attachments; and a log entry. The edit path
 * updates the header, item line and voucher in place. It also deletes this form's earlier voucher
 * lines and recreates them, and replaces the attachments when new ones are staged. Every
 * persistence call that returns false is turned into an exception, so the catch block rolls back
 * DataAccessLayer.objTrans and the finally block always closes con1.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_Tld_Sofaresh_Sofaresh : Form
    {
        /// <summary>
        /// Handles the save click; the branch depends on ID_tbl_Daryaft_Tld_Sofaresh1, where 0
        /// means nothing is saved yet and any other value means the receipt exists and is edited.
        /// Save_Final_Factor becomes "Is_Saved" only after a commit, and "Not_Saved" after a failed
        /// check or an exception.
        /// </summary>
        private void btnSave_Click(object Daryafter, EventArgs e)
        {
            // Parse failures on user text and the bare exceptions thrown after a false result all
            // land in the catch below. The catch shows ex.Message and rolls back the open
            // transaction.
            try
            {
                #region Gereftan Variables

                // Reset the running cost total so a value from an earlier click cannot leak into
                // this save; each branch rebuilds it from the form.
                Mablagh_Bahaye_Tamam_Shode = 0;

                #endregion

                #region Tbl_Daryaft_Tld_Sofaresh

                // Validation failure exits before any database write, and the finally block still
                // closes con1.
                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return;
                }
                else if (ID_tbl_Daryaft_Tld_Sofaresh1 == 0)
                {
                    // int.Parse and long.Parse throw FormatException on empty or non-numeric text;
                    // that exception is caught below and shown to the user.
                    Daryaft_Sofaresh_class._Number_Daryaft_Tld_Sofaresh = int.Parse(txtNumber_Daryaft_Tld_Sofaresh.Text.Trim());
                    Daryaft_Sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text.Trim());
                    Daryaft_Sofaresh_class._Dt_Daryaft_Tld_Sofaresh = txtDt_Daryaft_Tld_Sofaresh.Text.Trim();
                    Daryaft_Sofaresh_class._Dc_Daryaft_Tld_Sofaresh = txtDc_Daryaft_Tld_Sofaresh.Text.Trim();
                    Daryaft_Sofaresh_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());

                    // The voucher does not exist yet, so the link starts at 0.
                    // Update_ID_tbl_S1_Taransaction fills it in once the voucher has been inserted
                    // further down.
                    Daryaft_Sofaresh_class._ID_tbl_S1 = 0;

                    // The creation stamp is the current date converted by
                    // tarikh_shamsi.miladi_to_shamsi plus the time as 24-hour HH:mm:ss. The user
                    // ID comes from the first row of dtPermissionUser.
                    Daryaft_Sofaresh_class._Dt_C_Daryaft_Tld_Sofaresh = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Daryaft_Sofaresh_class._Tm_C_Daryaft_Tld_Sofaresh = DateTime.Now.ToString("HH:mm:ss");
                    Daryaft_Sofaresh_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // A false return becomes an exception, so the save stops here and is rolled
                    // back instead of continuing without a header row.
                    if (Daryaft_Sofaresh_class.Insert_Taransaction() == false) throw new Exception();

                    // Stamp the last-update time on the send record this receipt refers to,
                    // identified by the ID in txtID_tbl_Send_Tld_Sofaresh.
                    Send_sofaresh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Send_sofaresh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                    if (Send_sofaresh_class.Update_LastUp_Taransaction() == false) throw new Exception();

                    // The new key is not handed back by the insert here, so it is read back by
                    // receipt number within the current fiscal year. Rows[0] takes the first
                    // match; with no match the indexer throws and the save is rolled back.
                    dtSearch = Daryaft_Sofaresh_class.select_Taransaction("select ID_tbl_Daryaft_Tld_Sofaresh from tbl_Daryaft_Tld_Sofaresh where Number_Daryaft_Tld_Sofaresh=" + txtNumber_Daryaft_Tld_Sofaresh.Text.Trim() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    ID_tbl_Daryaft_Tld_Sofaresh1 = int.Parse(dtSearch.Rows[0]["ID_tbl_Daryaft_Tld_Sofaresh"].ToString());

                    #endregion

                    #region Tbl_Aglam_F

                    // The product's total cost is the amount in txtMblg_Haz, with commas removed
                    // and rounded, plus every Mablagh_Sadere in dgMavad unrounded. For "350,500"
                    // and grid amounts 100,000 and 49,500 the total is 500,000. This one value
                    // drives the unit prices, the running balance and both voucher lines.
                    Mablagh_Bahaye_Tamam_Shode = Math.Round(double.Parse(txtMblg_Haz.Text.Replace(",", "")));

                    for (int i = 0; i < dgMavad.Rows.Count; i++)
                        Mablagh_Bahaye_Tamam_Shode += double.Parse(dgMavad["Mablagh_Sadere", i].Value.ToString().Trim());

                    // The product's main unit comes from tbl_Zarayeb; if the product has no row
                    // there, Rows[0] throws and the save is aborted.
                    dtSearch = s1_class.select_Taransaction("select ID_tblVahede_Asli from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala_Product.Text).ToString());
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(txtID_tbl_Kala_Product.Text);
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString());
                    Aglam_Factor_class._Tedad = double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                    // Unit cost is the total divided by the quantity, and only _Fi_Bed_Haz is
                    // rounded. For 500,000 over 3 units it is 166,667, while the next two fields
                    // keep 166,666.67. A quantity of 0 does not throw in double arithmetic but
                    // yields Infinity or NaN.
                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(Mablagh_Bahaye_Tamam_Shode / double.Parse(txtTedad_Send_Tld_Sofaresh.Text));
                    Aglam_Factor_class._Fi_Ba_Takh = Mablagh_Bahaye_Tamam_Shode / double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                    Aglam_Factor_class._Fi_Ba_Haz = Mablagh_Bahaye_Tamam_Shode / double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                    // The other amount fields, including the three _Sadere ones, are set to 0. The
                    // received quantity is carried in both _Tedad and _V_Asl.
                    Aglam_Factor_class._M_T_Radf_K = 0;
                    Aglam_Factor_class._D_T_Radf_K = 0;
                    Aglam_Factor_class._MA_Radf_K = 0;
                    Aglam_Factor_class._AV_Radf_K = 0;
                    Aglam_Factor_class._M_AV_Radf_K = 0;
                    Aglam_Factor_class._V_Asl = double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                    Aglam_Factor_class._V_Fare = 0;
                    Aglam_Factor_class._M_KHLS = 0;
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;

                    // The running balance fields are set only when the original send record names
                    // a product, meaning its ID_tbl_Kala is neither empty nor "0". Otherwise no
                    // _Mnd_ field is assigned on this path.
                    if (dtOld_Send_Tolid.Rows[0]["ID_tbl_Kala"].ToString() != "" && dtOld_Send_Tolid.Rows[0]["ID_tbl_Kala"].ToString() != "0")
                    {
                        // Read two balance sources for this product in the current fiscal year:
                        // the last recorded balance and the opening balance.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                            "Select_Last_Bah_Kala", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                            long.Parse(txtID_tbl_Kala_Product.Text), 0, "", "frmDaryaft_Tld_Sofaresh");

                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                            "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                            long.Parse(txtID_tbl_Kala_Product.Text), 0, "", "frmDaryaft_Tld_Sofaresh");

                        // With no earlier balance from either source, the balance is this receipt
                        // alone: its quantity, its rounded unit cost and its total.
                        if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                        {
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                            Aglam_Factor_class._Mnd_Fi = Aglam_Factor_class._Fi_Bed_Haz;
                            Aglam_Factor_class._Mnd_Mablagh = Mablagh_Bahaye_Tamam_Shode;
                        }
                        else
                        {
                            // The last balance takes priority over the opening balance. This
                            // receipt is added to it, and the unit cost becomes a weighted
                            // average. For example, a prior 10 units worth 1,000,000 plus 5 units
                            // costing 500,000 give _Mnd_Megdar 15, _Mnd_Mablagh 1,500,000 and
                            // _Mnd_Fi 100,000. Here _Mnd_Fi is not rounded.
                            if (dtSearch.Rows.Count > 0)
                            {
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                                Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(txtTedad_Send_Tld_Sofaresh.Text));
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode;
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                // The opening-balance fallback takes its prior quantity from
                                // Avl_Td_Kala instead of Mnd_Megdar; the averaging is otherwise
                                // the same.
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                                Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode) / (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(txtTedad_Send_Tld_Sofaresh.Text));
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode;
                            }
                        }
                    }

                    // The line is tied to this receipt by its ID and the type string
                    // "tbl_Daryaft_Tld_Sofaresh". The edit path and the attachment delete find
                    // this receipt's rows by that same pair.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_Daryaft_Tld_Sofaresh1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_Daryaft_Tld_Sofaresh";
                    Aglam_Factor_class._Spnd_tbl_F = false;
                    if (Aglam_Factor_class.Insert_Taransaction() == false) throw new Exception();

                    // Show the rounded unit cost on the form.
                    txtFi.Text = Aglam_Factor_class._Fi_Bed_Haz.ToString();

                    #endregion

                    #region Tbl_S1

                    // Pick the next voucher number in the fiscal year: the current maximum plus 1,
                    // or 2 when the year has no vouchers. The loop runs while i is 1 and repeats
                    // only if the chosen number is already taken. With a maximum of 57 it tries 58
                    // and stops as soon as 58 is free.
                    long number_S1 = 0;
                    for (int i = 1; i == 1;)
                    {
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else
                            number_S1 = 2;

                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + number_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                            i = 1;
                        else
                            i = 0;
                    }

                    // Draw a voucher ID from the per-year sequence, named Seq_ID_tbl_S1_ followed
                    // by the fiscal year ID. If that ID already exists in tbl_S1 for this year,
                    // the value is cleared and another is drawn, so the loop ends only with an
                    // unused ID.
                    for (int i = 1; i == 1;)
                    {
                        string Seq_ID_tbl_S1 = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_ID_tbl_S1 + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                i = 1;
                                Variable_ID_tbl_S1 = 0;
                            }
                            else
                                i = 0;
                        }
                        else
                        {
                            // If the sequence returns no row, a message is shown and the handler
                            // returns directly. It does not pass through the catch block; only the
                            // finally block runs and closes con1.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا",
                                "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // Show the new voucher ID on the form.
                    txtID_tbl_S1.Text = Variable_ID_tbl_S1.ToString();

                    // Voucher header: the date is the receipt date typed by the user, while the
                    // time is the current clock time.
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Number_S1 = number_S1;
                    s1_class._Date_S1 = txtDt_Daryaft_Tld_Sofaresh.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    // The description is built from the receipt number and the production line
                    // name; the same pieces are reused in the line descriptions below.
                    s1_class._Desc_S1 = " دریافت از تولید سفارشی به شماره " + txtNumber_Daryaft_Tld_Sofaresh.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Vazyat_S1 = "موقت";
                    // The voucher total is Mablagh_Bahaye_Tamam_Shode, which already includes the
                    // overhead amount. With overhead 1,200,000 and a total of 2,000,000, _J_S1 is
                    // 2,000,000. The leading 0 has no effect.
                    s1_class._J_S1 = 0 + Mablagh_Bahaye_Tamam_Shode;
                    // Creation stamp and user come from the same sources as for the receipt
                    // header.
                    s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // The voucher header is inserted before its lines, since each line below
                    // carries Variable_ID_tbl_S1 as its _ID_tbl_S1.
                    if (s1_class.Insert_Taransaction() == false) throw new Exception();

                    // Back-link the receipt to its voucher, replacing the 0 set when the receipt
                    // was inserted.
                    Daryaft_Sofaresh_class._ID_tbl_Daryaft_Tld_Sofaresh = ID_tbl_Daryaft_Tld_Sofaresh1;
                    Daryaft_Sofaresh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (Daryaft_Sofaresh_class.Update_ID_tbl_S1_Taransaction() == false) throw new Exception();

                    #region s2_ah

                    // The debit line uses the selected warehouse and its account joined from
                    // tbl_Sarfasl, so a warehouse with no matching account makes Rows[0] throw.
                    dtSearch = s2_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(cmbAnbar.SelectedValue.ToString()));

                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                    // _Code_HsKt_S2 and _Code_HsGt_S2 are the first 4 and 2 characters of the
                    // warehouse account code. A code of 12345678 gives 1234 and 12; a code shorter
                    // than 4 characters makes Substring throw.
                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                    s2_class._Desc_S2 = " اضافه کردن به انبار، در دریافت از تولید سفارشی به شماره " + txtNumber_Daryaft_Tld_Sofaresh.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                    // The warehouse is debited the full cost, and the credit line below uses the
                    // same amount, so the voucher's debits equal its credits.
                    s2_class._Bedehkar_S2 = Mablagh_Bahaye_Tamam_Shode;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // Source markers are the form caption, the table name and the receipt ID. The
                    // edit path later deletes earlier lines by matching Created_By_Tb_N_S2 against
                    // this table name.
                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید سفارشی";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld_Sofaresh";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld_Sofaresh1;
                    if (s2_class.Insert_Taransaction() == false) throw new Exception();

                    // For the credit line, an empty or "0" production project ID means a fixed
                    // account code is looked up through Proc_tbl_S1. Otherwise the project's own
                    // account is used.
                    if (txtID_tbl_Tld_Prj.Text.Trim() == "" || txtID_tbl_Tld_Prj.Text.Trim() == "0")
                    {
                        // Here the Moein, Koll and Group codes come back as separate columns from
                        // the procedure instead of being cut from one code.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                            0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "110801001", "frmDaryaft_Tld_Sofaresh");

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = "110801001";
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        s2_class._Desc_S2 = " کالای در جریان ساخت، در دریافت از تولید سفارشی به شماره " + txtNumber_Daryaft_Tld_Sofaresh.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld_Sofaresh1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    else
                    {
                        // In the project case, the name and account code come from tbl_Tld_Prj
                        // joined to its account. The line's own code comes from txtCode_Tld_Prj
                        // rather than the query, and the self-account reference is the project ID.
                        dtSearch = s1_class.select_Taransaction(@"select Name_Tld_Prj,Code_Moein_Tld_Prj,Name_Hesab_Sarfasl from tbl_Tld_Prj 
                                                     inner join tbl_Sarfasl on tbl_Tld_Prj.Code_Moein_Tld_Prj=tbl_Sarfasl.Code_Hesab_Sarfasl
                                                     where ID_tbl_Tld_Prj=" + long.Parse(txtID_tbl_Tld_Prj.Text).ToString());

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                        s2_class._Code_Hst_S2 = txtCode_Tld_Prj.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Moein_Tld_Prj"].ToString();
                        // Same prefix rule as for the warehouse account code.
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Moein_Tld_Prj"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Moein_Tld_Prj"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tld_Prj";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_Tld_Prj.Text);
                        s2_class._Desc_S2 = " در دریافت از تولید سفارشی به شماره " + txtNumber_Daryaft_Tld_Sofaresh.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld_Sofaresh1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    #endregion

                    #region files_F

                    // Attachments staged in GlobalVars.dtPeyvast_Factors are inserted against this
                    // receipt's ID and type; when that table is null nothing is saved.
                    // Byte_Files_F is cast straight to byte[], so a DBNull value throws
                    // InvalidCastException.
                    int count_files_F = 0;
                    if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                    {
                        count_files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;

                        for (int i = 0; i < count_files_F; i++)
                        {
                            files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Daryaft_Tld_Sofaresh1;
                            files_F_class._Type_tbl_F = "tbl_Daryaft_Tld_Sofaresh";
                            if (files_F_class.insert_Taransaction() == false) throw new Exception();
                        }
                    }

                    #endregion

                    #region savelog

                    // The log entry is built line by line from the form's current text, and a
                    // false result from insert1 aborts the save like the other calls.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*دریافت از تولید سفارشی*" + Environment.NewLine;
                    log_class._Log_Description += "نام خط تولید : " + txtName_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره دریافت از تولید سفارشی : " + cmbNumber_Send_Tld_Sofaresh.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نام محصول : " + txtName_Kala_Product.Text + Environment.NewLine;
                    log_class._Log_Description += "انبارمحصول : " + cmbAnbar.Text + Environment.NewLine;
                    log_class._Log_Description += "تعداد محصول : " + txtTedad_Send_Tld_Sofaresh.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم دریافت از تولید سفارشی";
                    if (log_class.insert1() == false) throw new Exception();

                    #endregion

                    // The commit happens only after every call above returned true. The handle is
                    // then disposed and set to null, so the catch block's null check and later
                    // saves see no open transaction.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    // Load_Mnd_Kala and Load_Dt run only after the commit; if either throws, the
                    // catch sees objTrans as null and attempts no rollback.
                    Load_Mnd_Kala();

                    LState.Text = "دریافت از تولید سفارشی ثبت گردید.";
                    // Callers that check Save_Final_Factor see success from this point.
                    Save_Final_Factor = "Is_Saved";

                    Load_Dt();
                }
                else if ((ID_tbl_Daryaft_Tld_Sofaresh1 != 0))
                {
                    // In edit mode only the header's date, description and warehouse change; the
                    // receipt number and send reference stay as saved.
                    Daryaft_Sofaresh_class._Dt_Daryaft_Tld_Sofaresh = txtDt_Daryaft_Tld_Sofaresh.Text.Trim();
                    Daryaft_Sofaresh_class._Dc_Daryaft_Tld_Sofaresh = txtDc_Daryaft_Tld_Sofaresh.Text.Trim();
                    Daryaft_Sofaresh_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                    Daryaft_Sofaresh_class._ID_tbl_Daryaft_Tld_Sofaresh = ID_tbl_Daryaft_Tld_Sofaresh1;
                    if (Daryaft_Sofaresh_class.Update_Taransaction() == false) throw new Exception();

                    // This stamps the receipt's own last-update time, unlike the insert path,
                    // which stamps the send record.
                    Daryaft_Sofaresh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Daryaft_Sofaresh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Daryaft_Sofaresh_class._ID_tbl_Daryaft_Tld_Sofaresh = ID_tbl_Daryaft_Tld_Sofaresh1;
                    if (Daryaft_Sofaresh_class.Update_LastUp_Taransaction() == false) throw new Exception();

                    #region Tbl_Aglam_F

                    // Rebuild the total cost the same way as on insert, from the current form
                    // values.
                    Mablagh_Bahaye_Tamam_Shode = Math.Round(double.Parse(txtMblg_Haz.Text.Replace(",", "")));

                    DataTable Daeta2 = new DataTable();
                    // Fetch this receipt's existing item line by the ID and type pair.
                    // Daeta2.Rows[0] is used for both the balance lookup and the update, so a
                    // receipt with no line aborts the save.
                    Daeta2 = s1_class.select_Taransaction("select ID_tbl_F_Aglm from tbl_F_Aglm where Type_tbl_F=N'tbl_Daryaft_Tld_Sofaresh' AND ID_tbl_F=" + ID_tbl_Daryaft_Tld_Sofaresh1.ToString());

                    for (int i = 0; i < dgMavad.Rows.Count; i++)
                        Mablagh_Bahaye_Tamam_Shode += double.Parse(dgMavad["Mablagh_Sadere", i].Value.ToString().Trim());

                    dtSearch = s1_class.select_Taransaction("select ID_tblVahede_Asli from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala_Product.Text).ToString());
                    Aglam_Factor_class._ID_tbl_Kala = long.Parse(txtID_tbl_Kala_Product.Text);
                    Aglam_Factor_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString());
                    Aglam_Factor_class._Tedad = double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                    Aglam_Factor_class._Fi_Bed_Haz = Math.Round(Mablagh_Bahaye_Tamam_Shode / double.Parse(txtTedad_Send_Tld_Sofaresh.Text));
                    Aglam_Factor_class._Fi_Ba_Takh = Mablagh_Bahaye_Tamam_Shode / double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                    Aglam_Factor_class._Fi_Ba_Haz = Mablagh_Bahaye_Tamam_Shode / double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                    Aglam_Factor_class._M_T_Radf_K = 0;
                    Aglam_Factor_class._D_T_Radf_K = 0;
                    Aglam_Factor_class._MA_Radf_K = 0;
                    Aglam_Factor_class._AV_Radf_K = 0;
                    Aglam_Factor_class._M_AV_Radf_K = 0;
                    Aglam_Factor_class._V_Asl = double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                    Aglam_Factor_class._V_Fare = 0;
                    Aglam_Factor_class._M_KHLS = 0;
                    Aglam_Factor_class._Tedad_Sadere = 0;
                    Aglam_Factor_class._Fi_Sadere = 0;
                    Aglam_Factor_class._Mablagh_Sadere = 0;
                    // Default balance unit cost, rounded; the product check below overwrites it
                    // when it succeeds.
                    Aglam_Factor_class._Mnd_Fi = Math.Round(Mablagh_Bahaye_Tamam_Shode / double.Parse(txtTedad_Send_Tld_Sofaresh.Text));

                    if (dtOld_Send_Tolid.Rows[0]["ID_tbl_Kala"].ToString() != "" && dtOld_Send_Tolid.Rows[0]["ID_tbl_Kala"].ToString() != "0")
                    {
                        // Unlike the insert path, the last-balance lookup calls
                        // Select_Last_Bah_Kala11 and passes this receipt's existing ID_tbl_F_Aglm
                        // instead of 0.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                            "Select_Last_Bah_Kala11", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                            long.Parse(txtID_tbl_Kala_Product.Text), long.Parse(Daeta2.Rows[0]["ID_tbl_F_Aglm"].ToString()), "", "frmDaryaft_Tld_Sofaresh");

                        dtSearch1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                            "Select_Last_Bah_Kala_From_Eftetahye", ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                            long.Parse(txtID_tbl_Kala_Product.Text), 0, "", "frmDaryaft_Tld_Sofaresh");

                        // Same priority as on insert: no earlier balance, then the last balance,
                        // then the opening balance.
                        if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                        {
                            Aglam_Factor_class._Mnd_Megdar = double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                            Aglam_Factor_class._Mnd_Fi = Aglam_Factor_class._Fi_Bed_Haz;
                            Aglam_Factor_class._Mnd_Mablagh = Mablagh_Bahaye_Tamam_Shode;
                        }
                        else
                        {
                            if (dtSearch.Rows.Count > 0)
                            {
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                                Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode) / (double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) + double.Parse(txtTedad_Send_Tld_Sofaresh.Text));
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode;
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                                Aglam_Factor_class._Mnd_Fi = (double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode) / (double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) + double.Parse(txtTedad_Send_Tld_Sofaresh.Text));
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) + Mablagh_Bahaye_Tamam_Shode;
                            }
                        }
                    }

                    Aglam_Factor_class._ID_tbl_F = ID_tbl_Daryaft_Tld_Sofaresh1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_Daryaft_Tld_Sofaresh";
                    Aglam_Factor_class._Spnd_tbl_F = false;
                    // The existing line is updated in place by its ID rather than a new one being
                    // inserted.
                    Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(Daeta2.Rows[0]["ID_tbl_F_Aglm"].ToString());
                    if (Aglam_Factor_class.Update_Taransaction() == false) throw new Exception();

                    txtFi.Text = Aglam_Factor_class._Fi_Bed_Haz.ToString();

                    #endregion

                    // Update the existing voucher header. Variable_ID_tbl_S1 is not looked up on
                    // this path, so it must already hold this receipt's voucher ID when the
                    // handler runs; the voucher number is not changed.
                    s1_class._Date_S1 = txtDt_Daryaft_Tld_Sofaresh.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = " دریافت از تولید سفارشی به شماره " + txtNumber_Daryaft_Tld_Sofaresh.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                    // The voucher total becomes the recomputed cost.
                    s1_class._J_S1 = Mablagh_Bahaye_Tamam_Shode;
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                    if (s1_class.Update_Taransaction() == false) throw new Exception();

                    // The voucher's last-update stamp is written by a separate call after the
                    // header update.
                    s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;

                    if (s1_class.Update_LastUp_Taransaction() == false) throw new Exception();

                    // Delete the voucher lines in dt_Old_S that this form created before inserting
                    // fresh ones; rows there from any other source are kept. Without this step the
                    // voucher would carry both the old and the new amounts.
                    for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_Daryaft_Tld_Sofaresh")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                            if (s2_class.Delete_Taransaction() == false) throw new Exception();
                        }
                    }

                    #region s2_ah

                    // Recreate the debit and credit lines exactly as on insert, using the
                    // recomputed total.
                    dtSearch = s2_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                              inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                              where ID_tbl_Anbar=" + int.Parse(cmbAnbar.SelectedValue.ToString()));

                    s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                    s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                    s2_class._Desc_S2 = " اضافه کردن به انبار، در دریافت از تولید سفارشی به شماره " + txtNumber_Daryaft_Tld_Sofaresh.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                    s2_class._Bedehkar_S2 = Mablagh_Bahaye_Tamam_Shode;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید سفارشی";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld_Sofaresh";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld_Sofaresh1;
                    if (s2_class.Insert_Taransaction() == false) throw new Exception();

                    // Same choice of credit account as on insert: the fixed account when there is
                    // no project, otherwise the project's account.
                    if (txtID_tbl_Tld_Prj.Text.Trim() == "" || txtID_tbl_Tld_Prj.Text.Trim() == "0")
                    {
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl",
                            0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "110801001", "frmDaryaft_Tld_Sofaresh");

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = "110801001";
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        s2_class._Desc_S2 = " کالای در جریان ساخت، در دریافت از تولید سفارشی به شماره " + txtNumber_Daryaft_Tld_Sofaresh.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld_Sofaresh1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                    else
                    {
                        dtSearch = s1_class.select_Taransaction(@"select Name_Tld_Prj,Code_Moein_Tld_Prj,Name_Hesab_Sarfasl from tbl_Tld_Prj 
                                                     inner join tbl_Sarfasl on tbl_Tld_Prj.Code_Moein_Tld_Prj=tbl_Sarfasl.Code_Hesab_Sarfasl
                                                     where ID_tbl_Tld_Prj=" + long.Parse(txtID_tbl_Tld_Prj.Text).ToString());

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                        s2_class._Code_Hst_S2 = txtCode_Tld_Prj.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Moein_Tld_Prj"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Moein_Tld_Prj"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Moein_Tld_Prj"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tld_Prj";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_Tld_Prj.Text);
                        s2_class._Desc_S2 = " در دریافت از تولید سفارشی به شماره " + txtNumber_Daryaft_Tld_Sofaresh.Text + " - به خط تولید " + txtName_Khat_Tld.Text;
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Mablagh_Bahaye_Tamam_Shode;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم دریافت از تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Daryaft_Tld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Daryaft_Tld_Sofaresh1;
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }

                    #endregion

                    #region files_F

                    int count_files_F = 0;
                    // When staged attachments exist, this receipt's stored attachments are deleted
                    // by ID and type and the staged set is written in their place. When
                    // dtPeyvast_Factors is null the stored attachments stay as they are.
                    if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                    {
                        files_F_class._ID_tbl_F = ID_tbl_Daryaft_Tld_Sofaresh1;
                        files_F_class._Type_tbl_F = "tbl_Daryaft_Tld_Sofaresh";
                        if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new Exception();

                        count_files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;

                        for (int i = 0; i < count_files_F; i++)
                        {
                            files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Daryaft_Tld_Sofaresh1;
                            files_F_class._Type_tbl_F = "tbl_Daryaft_Tld_Sofaresh";
                            if (files_F_class.insert_Taransaction() == false) throw new Exception();
                        }
                    }

                    #endregion

                    #region savelog

                    // Same log layout as on insert, under an edit heading.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش دریافت از تولید سفارشی*" + Environment.NewLine;
                    log_class._Log_Description += "نام خط تولید : " + txtName_Khat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره دریافت از تولید سفارشی : " + cmbNumber_Send_Tld_Sofaresh.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نام محصول : " + txtName_Kala_Product.Text + Environment.NewLine;
                    log_class._Log_Description += "انبار محصول : " + cmbAnbar.Text + Environment.NewLine;
                    log_class._Log_Description += "تعداد محصول : " + txtTedad_Send_Tld_Sofaresh.Text + Environment.NewLine;
                    log_class._Form_Name = "فرم دریافت از تولید سفارشی";
                    if (log_class.insert1() == false) throw new Exception();

                    #endregion

                    // Commit only after every update, delete and insert above succeeded, then drop
                    // the handle as on insert.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    Load_Mnd_Kala();

                    LState.Text = "دریافت از تولید سفارشی ویرایش گردید.";
                    Save_Final_Factor = "Is_Saved";

                    Load_Dt();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Any failure marks the save as failed and shows the exception message.
                Save_Final_Factor = "Not_Saved";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // When no saved receipt was loaded (dtOld_Daryaft_Tolid null or empty), the IDs
                // set during this attempt are cleared. The next click then takes the insert path
                // again instead of editing a record that was rolled back.
                if (dtOld_Daryaft_Tolid == null || dtOld_Daryaft_Tolid.Rows.Count <= 0)
                {
                    ID_tbl_Daryaft_Tld_Sofaresh1 = 0;
                    Variable_ID_tbl_S1 = 0;
                }
                // Roll back only while a transaction handle is still open; after a successful
                // commit it is already null.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so con1 is closed even when
                // nothing was written.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
