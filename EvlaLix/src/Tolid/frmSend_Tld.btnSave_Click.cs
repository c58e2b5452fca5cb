/*
 * Saves a production dispatch in one database transaction: it inserts the dispatch when
 * ID_tbl_Send_Tld1 is 0 and updates it otherwise. The dispatch header, one material row per grid
 * row, an accounting voucher with its lines, the attachments and a log entry are written through
 * the shared data classes on DataAccessLayer.objTrans. Each row is costed from the latest stock
 * cost or the opening balance. Material, overhead and labour together form one debit, balanced by
 * warehouse, overhead and labour credits. An edit also relies on Variable_ID_tbl_S1 and dt_Old_S.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;
using EvlaLix;
using ClassLayer.Amaliyat_Paye;
namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld : Form
    {
        /// <summary>
        /// The checks and read-only lookups come first, so a failed check or a missing account
        /// returns before anything is written. Any data call that returns false throws, and the
        /// catch rolls back every write of this click. After the voucher lines, txtFi gets the unit
        /// cost, (material + overhead × quantity + labour × quantity) / quantity, rounded to a
        /// whole number. For example, 1500 over a quantity of 10 shows 150. A quantity of 0 does
        /// not throw there, because double division gives infinity or NaN.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // This is a field, so it is reset on every click. Without the reset, a retried
                // save would add to the previous total.
                Mablagh_Bahaye_Tamam_Shode = 0;
                // Check_TextBoxs and Check_Mnd_Kala stop the save by returning false. The finally
                // block still runs.
                if (!Check_TextBoxs()) { return; }
                if (!Check_Mnd_Kala()) { return; }

                // dtSetting_Hesab supplies the names, codes and IDs of the work-in-progress and
                // labour accounts for the voucher lines. Its Rows[0] must exist.
                dtSetting_Hesab = Exec_Proc_Func_Sql_class.Factors("Proc_Comp",
                        "Sett_Tld", 1, Global_ID_tbl_SalMaly, "", "frmSettings");

                // A blank or zero work-in-progress or labour account blocks the save before
                // anything is written.
                if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString() == "" ||
                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString() == "0" ||
                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString() == "" ||
                    dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString() == "0")
                {
                    MsgBox.ShowMessage(0, "ثبت ارسال به تولید امکانپذیر نمی باشد، حساب های تولید را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The overhead row belongs to the chosen formula, whose ID text must parse as an
                // int.
                dtSearch = Send_class.select("select * from tbl_Sarbar_Tld where ID_tbl_Formol_Tld=" + int.Parse(txtID_tbl_Formol_Tld.Text).ToString());
                double Sarbar_Tld = 0;

                // With no overhead row for the formula, or a selected index outside 0–3, the
                // overhead rate stays 0. No overhead line is then posted.
                if (dtSearch.Rows.Count > 0)
                {
                    // The combo's index picks one of four rate columns. For example, index 2 reads
                    // Rate3.
                    switch (cmbSarbar_Tld.SelectedIndex)
                    {
                        case 0:
                            Sarbar_Tld = double.Parse(dtSearch.Rows[0]["Rate1"].ToString());
                            break;
                        case 1:
                            Sarbar_Tld = double.Parse(dtSearch.Rows[0]["Rate2"].ToString());
                            break;
                        case 2:
                            Sarbar_Tld = double.Parse(dtSearch.Rows[0]["Rate3"].ToString());
                            break;
                        case 3:
                            Sarbar_Tld = double.Parse(dtSearch.Rows[0]["Rate4"].ToString());
                            break;
                    }
                }
                // The wait cursor is restored on each success path and in the catch block.
                Cursor = Cursors.WaitCursor;

                //-------------------------------------
                if (ID_tbl_Send_Tld1 == 0)
                {
                    // The typed dispatch number is stored as it is. The ID lookup after the insert
                    // finds the dispatch again by this number.
                    Send_class._Number_Send_Tld = int.Parse(txtNumber_Send_Tld.Text.Trim());
                    Send_class._ID_tbl_Formol_Tld = int.Parse(txtID_tbl_Formol_Tld.Text);
                    Send_class._ID_tbl_Sarbar_Tld = 0;
                    // An empty or zero overhead ID on the formula leaves _ID_tbl_Sarbar_Tld at 0.
                    // Only a positive ID is copied.
                    if (dtFormol_Info.Rows[0]["ID_tbl_Sarbar_Tld"].ToString() != "" &&
                        int.Parse(dtFormol_Info.Rows[0]["ID_tbl_Sarbar_Tld"].ToString()) > 0)
                        Send_class._ID_tbl_Sarbar_Tld = int.Parse(dtFormol_Info.Rows[0]["ID_tbl_Sarbar_Tld"].ToString());
                    // The header stores the selected rate itself, not the rate multiplied by the
                    // quantity.
                    Send_class._Mablag_Sarbar = Sarbar_Tld;
                    // No voucher exists yet, so the link starts at 0.
                    // Update_ID_tbl_S1_Taransaction sets it once the voucher is inserted.
                    Send_class._ID_tbl_S1 = 0;
                    // SelectedValue is the ID_tbl_Khat_Tld of the chosen line. With no line
                    // selected it is null, and the save ends in the catch.
                    Send_class._ID_tbl_Khat_Tld = int.Parse(cmbKhat_Tld.SelectedValue.ToString());
                    Send_class._Dt_Send_Tld = txtDt_Send_Tld.Text.Trim();
                    Send_class._Dc_Send_Tld = txtDc_Send_Tld.Text.Trim();
                    // The quantity text was already normalised by its TextChanged handler, so an
                    // empty box arrives here as 0.
                    Send_class._Tedad_Send_Tld = double.Parse(txtTedad_Send_Tld.Text);
                    // The creation date is stored as a Shamsi date string taken from the current
                    // clock.
                    Send_class._Dt_C_Send_Tld = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    // The time uses a 24-hour clock, so a quarter past two in the afternoon is
                    // stored as 14:15:00.
                    Send_class._Tm_C_Send_Tld = DateTime.Now.ToString("HH:mm:ss");
                    // The user ID comes from the first row of dtPermissionUser. The voucher header
                    // uses the same value.
                    Send_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    Send_class._Trns_F_Old = false;
                    Send_class._Mbg_Old_Bah = 0;                    
                    // A false return becomes an exception with no message of its own, and the
                    // catch then rolls back what this transaction has written.
                    if (!Send_class.Insert_Taransaction())
                        throw new Exception();
                    // The new dispatch ID is found again by its number within the current fiscal
                    // year.
                    dtSearch = Formol_Tolid_class.select_Taransaction("select ID_tbl_Send_Tld from tbl_Send_Tld where Number_Send_Tld=" + txtNumber_Send_Tld.Text.Trim() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
                    // The new ID stays in the form field. Every row, attachment and voucher line
                    // below is tied to it, and the catch clears it if the save fails.
                    ID_tbl_Send_Tld1 = int.Parse(dtSearch.Rows[0]["ID_tbl_Send_Tld"].ToString());
                    //سطر فاکتور------------------
                    for (int cc = 0; cc < dg.Rows.Count; cc++)
                    {
                        // The grouping loop further down needs every row's flag reset to "False"
                        // here. Otherwise rows marked on an earlier save would never be credited
                        // to their warehouse.
                        dg["Mogayese_Shode_Ast", cc].Value = "False";
                        // Variable_ID_tbl_Kala and Tedad_Radif_Str are read by grid row index.
                        // Both must still match dg's rows as they were when dg_CellEndEdit last
                        // ran.
                        Aglam_Factor_class._ID_tbl_Kala = Variable_ID_tbl_Kala[cc];
                        Aglam_Factor_class._ID_tbl_Anbar = int.Parse(dg["ID_tbl_Anbar_Mavad", cc].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", cc].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = Tedad_Radif_Str[cc];
                        // The row's remaining amount fields are all written as 0.
                        Aglam_Factor_class._Fi_Bed_Haz = 0;
                        Aglam_Factor_class._Fi_Ba_Takh = 0;
                        Aglam_Factor_class._Fi_Ba_Haz = 0;
                        Aglam_Factor_class._M_T_Radf_K = 0;
                        Aglam_Factor_class._D_T_Radf_K = 0;
                        Aglam_Factor_class._MA_Radf_K = 0;
                        Aglam_Factor_class._AV_Radf_K = 0;
                        Aglam_Factor_class._M_AV_Radf_K = 0;
                        // V_Asl and V_Fare come from the grid cells that dg_CellEndEdit already
                        // scaled by the quantity.
                        Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", cc].Value.ToString().Trim());
                        Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", cc].Value.ToString().Trim());
                        Aglam_Factor_class._M_KHLS = 0;
                        // Tedad and Tedad_Sadere both receive the computed row amount.
                        Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[cc];
                        // Two cost sources are read for the material inside the transaction: the
                        // latest stock cost row and the opening-balance row.
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                       "Select_Last_Bah_Kala", Global_ID_tbl_SalMaly,
                                       Variable_ID_tbl_Kala[cc], 0, "", "frmFactor_Forosh");
                        dtSearch1 = Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                           "Select_Last_Bah_Kala_From_Eftetahye", Global_ID_tbl_SalMaly,
                           Variable_ID_tbl_Kala[cc], 0, "", "frmFactor_Forosh");
                        // When neither a latest cost row nor an opening-balance row exists, the
                        // row is issued at zero cost. The remaining quantity becomes minus the
                        // issued quantity, and the row adds nothing to material cost.
                        if (dtSearch.Rows.Count <= 0 && !(dtSearch1.Rows.Count > 0))
                        {
                            // Fi and Mablagh_Koll are written into the grid as well as into the
                            // row, because the warehouse grouping below sums Mablagh_Koll from the
                            // grid.
                            dg["Fi", cc].Value = "0"; //قیمت واحد
                            dg["Mablagh_Koll", cc].Value = "0";
                            Aglam_Factor_class._Fi_Sadere = 0;
                            Aglam_Factor_class._Mablagh_Sadere = 0;

                            // For example, an issue of 8 with no cost history leaves a remaining
                            // quantity of -8.
                            Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[cc] * -1;
                            Aglam_Factor_class._Mnd_Fi = 0;
                            Aglam_Factor_class._Mnd_Mablagh = 0;
                        }
                        else
                        {
                            // The latest stock cost row takes precedence. The opening-balance cost
                            // is used only when no latest row exists.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dg["Fi", cc].Value = dtSearch.Rows[0]["Mnd_Fi"].ToString(); //قیمت واحد
                                // For example, 8 issued at Mnd_Fi 100 gives a Mablagh_Koll of 800.
                                // It is stored as text and parsed again by the warehouse loop.
                                dg["Mablagh_Koll", cc].Value = (Tedad_Radif_Str[cc] * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()))).ToString();                             
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[cc] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());

                                // The remaining stock after this issue is the previous balance
                                // minus the issued quantity. For example, Mnd_Megdar 50, an issue
                                // of 8 and Mnd_Fi 100 give 42 left, and a Mnd_Mablagh of 5000
                                // becomes 4200.
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[cc];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[cc] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                // Each costed row adds its quantity times its unit cost to the
                                // material total. A zero-cost row adds nothing.
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Str[cc] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                // The opening-balance unit cost Last_Bah_Tam_Kala fills the same
                                // cells that Mnd_Fi fills on the other branch.
                                dg["Fi", cc].Value = dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString(); //قیمت واحد
                                dg["Mablagh_Koll", cc].Value = (Tedad_Radif_Str[cc] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()))).ToString();
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[cc] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                                // On the opening-balance branch, the starting quantity comes from
                                // Avl_Td_Kala and the unit cost from Last_Bah_Tam_Kala.
                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[cc];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                // The remaining value still comes from the opening row's
                                // Mnd_Mablagh, less the value of this issue.
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[cc] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Str[cc] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            }
                        }

                        // Ties the row to the dispatch by its ID and the table name tbl_Send_Tld.
                        // _Spnd_tbl_F is false for every row.
                        Aglam_Factor_class._ID_tbl_F = ID_tbl_Send_Tld1;
                        Aglam_Factor_class._Type_tbl_F = "tbl_Send_Tld";
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        // A failed row insert throws, so the dispatch is never committed with only
                        // some of its rows.
                        if (!Aglam_Factor_class.Insert_Taransaction())
                            throw new Exception();

                        // Reads back the newest row of this dispatch, ordered by ID descending, to
                        // get the row just inserted. The ID is kept in the grid so an edit updates
                        // the same row.
                        dtSearch = s1_class.select_Taransaction(@"select ID_tbl_F_Aglm from tbl_F_Aglm 
	                                            where ID_tbl_F=" + ID_tbl_Send_Tld1.ToString() +
                                            @" AND Type_tbl_F=N'tbl_Send_Tld' AND tbl_F_Aglm.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm desc");
                        dg["ID_tbl_F_Aglm", cc].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString();
                    }
                    // Material cost is rounded once, after all rows are summed, and before it
                    // feeds the voucher lines.
                    Mablagh_Bahaye_Tamam_Shode = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                    long Number_S1 = 0;
                    // aa and bb below are loop flags: 1 keeps searching and 0 stops.
                    int aa = 1;

                    // Takes the highest voucher number of this fiscal year plus one. It then
                    // repeats while that number already exists. When the year has no vouchers yet,
                    // 2 is used.
                    while (aa == 1)
                    {
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());//بدست آوردن آخرین شماره سند
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else
                            Number_S1 = 2;

                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1.ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                        // 1 repeats the search and 0 accepts Number_S1.
                        if (dtSearch.Rows.Count > 0)
                            aa = 1;
                        else
                            aa = 0;
                    }


                    int bb = 1;

                    // The sequence name is built per fiscal year. A value already present as a
                    // voucher ID is thrown away and the next one is drawn, until an unused ID is
                    // found.
                    while (bb == 1)
                    {
                        // For fiscal year ID 3, the sequence read is Seq_ID_tbl_S1_3.
                        string tblS1 = "Seq_ID_tbl_S1_" + Global_ID_tbl_SalMaly.ToString();

                        // NEXT VALUE FOR is the SQL Server sequence call. Each draw advances the
                        // sequence, including draws thrown away below, and a rollback does not
                        // return them.
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + tblS1 + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());//بدست آوردن آخرین آيدي سند حسابداری

                            // The drawn value is checked only against vouchers of the current
                            // fiscal year.
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                // The taken value is cleared before the next draw.
                                bb = 1; Variable_ID_tbl_S1 = 0;
                            }
                            else
                                bb = 0;
                        }
                        else
                        {
                            // An empty result from the sequence stops the save here with a
                            // message.
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف",
                              MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    //---------------------------------------------
                    txtID_tbl_S1.Text = Variable_ID_tbl_S1.ToString();
                    // The header gets the voucher ID and number found above. The form also shows
                    // the ID in txtID_tbl_S1.
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Number_S1 = Number_S1;
                    // The voucher is dated with the dispatch date, while _Date_C_S1 below records
                    // the current date.
                    s1_class._Date_S1 = txtDt_Send_Tld.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    // The description is built from the dispatch number and from the formula,
                    // product and line as shown on the form. Every voucher line below reuses the
                    // same text.
                    s1_class._Desc_S1 = " کالای در جریان ساخت در ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala.Text + " - خط تولید " + cmbKhat_Tld.Text;
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Vazyat_S1 = "موقت";
                    // The voucher total uses the same three parts as the work-in-progress debit
                    // line, so the header matches the lines.
                    s1_class._J_S1 = Mablagh_Bahaye_Tamam_Shode + (double.Parse(txtMblg_Dastmozd_Tld.Text.Trim().Replace(",", "")) * double.Parse(txtTedad_Send_Tld.Text)) + (Sarbar_Tld * double.Parse(txtTedad_Send_Tld.Text));
                    s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The header is inserted before its lines, because each line carries
                    // _ID_tbl_S1 pointing to it.
                    if (!s1_class.Insert_Taransaction())
                        throw new Exception();
                    //............................
                    Send_class._ID_tbl_Send_Tld = ID_tbl_Send_Tld1;
                    // Links the dispatch header to the voucher now that both exist. The edit path
                    // later updates the voucher held in Variable_ID_tbl_S1.
                    Send_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!Send_class.Update_ID_tbl_S1_Taransaction())
                        throw new Exception();
                    //============================================================سند

                    //=======================سند هزینه تمام شده
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Jaryan_Tld"].ToString();
                    // The debit line's detail and subsidiary names and codes come from the
                    // settings row.
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Jaryan_Tld"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jaryan_Tld"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString();
                    // The account code must have at least four characters. A shorter code throws
                    // here, and the catch block rolls the whole save back.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 4);
                    // The two upper levels are prefixes of the subsidiary code. For example,
                    // 110203 gives 1102 and 11.
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Jaryan_Tld"].ToString(); //'----نام جدول حسابهای جزئی
                    // The detail account is given by a table name and an ID in that table. The ID
                    // text must parse as a long.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString());
                    s2_class._Desc_S2 = " کالای در جریان ساخت در ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala.Text + " - خط تولید " + cmbKhat_Tld.Text;
                    // The work-in-progress debit is material cost plus overhead rate × quantity
                    // plus labour rate × quantity. These three parts are credited separately
                    // below: warehouses, overhead and labour. For example, material 1000, overhead
                    // 20 × 10 and labour 30 × 10 give a debit of 1500.
                    s2_class._Bedehkar_S2 = Mablagh_Bahaye_Tamam_Shode + (Sarbar_Tld * double.Parse(txtTedad_Send_Tld.Text)) + (double.Parse(txtMblg_Dastmozd_Tld.Text.Replace(",", "")) * double.Parse(txtTedad_Send_Tld.Text));
                    // This line only debits. The credits follow as separate lines.
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld";
                    // Every line of this save is tagged with tbl_Send_Tld and the dispatch ID. An
                    // edit uses that tag to delete the voucher's old lines before writing new
                    // ones.
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Send_Tld1;
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();

                    // Makes one pass per grid row. The inner scan decides whether the row starts a
                    // new warehouse group.
                    for (int ss = 0; ss < dg.Rows.Count; ss++)
                    {
                        // Resets for each outer row, so every group starts its own sum.
                        double Mablagh_Khorooj_Anbar1 = 0;
                        // Groups rows by warehouse so each warehouse gets one credit line. The
                        // scan starts at the current row and marks every matching unmarked row
                        // "True", so a later row whose warehouse was already summed adds nothing.
                        // For example, rows in warehouses 5, 7, 5 costing 100, 40, 60 give a
                        // credit of 160 to warehouse 5 and 40 to warehouse 7. The third row then
                        // sums to 0 and is skipped.
                        for (int up = ss; up < dg.Rows.Count; up++)
                        {
                            // A row joins the group when its warehouse equals the outer row's and
                            // it has not been summed yet.
                            if (int.Parse(dg["ID_tbl_Anbar_Mavad", ss].Value.ToString()) == int.Parse(dg["ID_tbl_Anbar_Mavad", up].Value.ToString())
                                && dg["Mogayese_Shode_Ast", up].Value.ToString() == "False"
                                )
                            {
                                dg["Mogayese_Shode_Ast", up].Value = "True";
                                // Commas are stripped before parsing, so a value such as 1,200 is
                                // read as 1200.
                                Mablagh_Khorooj_Anbar1 += double.Parse(dg["Mablagh_Koll", up].Value.ToString().Trim().Replace(",", ""));
                            }
                        }
                        // A zero total means the rows were already posted under an earlier row of
                        // the same warehouse, or they carry no cost. Either way no credit line is
                        // written for it.
                        if (!(Mablagh_Khorooj_Anbar1 == 0))
                        {
                            // Reads the warehouse and the name of its subsidiary account, joined
                            // on Code_Hesab_Sarfasl_Moein_Anbar. Rows[0] needs both a warehouse
                            // row and a matching account row.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                          inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                          where ID_tbl_Anbar=" + dg["ID_tbl_Anbar_Mavad", ss].Value.ToString().Trim());
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            // Takes the same four- and two-character prefixes as the debit line,
                            // here from the warehouse's subsidiary code.
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            // The detail account is the warehouse row itself, identified by the
                            // table name tbl_Anbar and its ID.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            s2_class._Desc_S2 = " کالای در جریان ساخت در ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala.Text + " - خط تولید " + cmbKhat_Tld.Text;
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Mablagh_Khorooj_Anbar1;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Send_Tld1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }

                    }


                    //--------------ثبت سند سربار
                    if (Sarbar_Tld > 0)
                    {
                        // The overhead accounts are read from the formula through the
                        // transactional data class, with 0 in place of a dispatch ID.
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Formol_Tld",
                                    "SelectList1", 0, Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + int.Parse(txtID_tbl_Formol_Tld.Text).ToString(), "frmFormol");
                        // The overhead line takes its accounts from the formula row, not from the
                        // settings row used by the other accounts.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Nam_Tafsl_Sarbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Cd_Tafsl_Sarbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Nam_Moen_Sarbar"].ToString();
                        // The overhead account code needs at least six characters, because the
                        // subsidiary code is cut to six here.
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Cd_Moen_Sarbar"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Cd_Moen_Sarbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Cd_Moen_Sarbar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[0]["Name_tbl_Hesab_Sarbar"].ToString(); //'----نام جدول حسابهای جزئی
                        // The overhead account ID must parse as a long. Empty text throws here,
                        // and the whole save rolls back.
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab_Sarbar"].ToString());
                        s2_class._Desc_S2 = " کالای در جریان ساخت در ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala.Text + " - خط تولید " + cmbKhat_Tld.Text;
                        s2_class._Bedehkar_S2 = 0;
                        // The credit is the rate times the quantity, so a rate of 20 and a
                        // quantity of 10 credit 200, the same amount the debit included.
                        s2_class._Bestankar_S2 = Sarbar_Tld * double.Parse(txtTedad_Send_Tld.Text);
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Send_Tld1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    //=======================سند دستمزد تولید
                    if (double.Parse(txtMblg_Dastmozd_Tld.Text.Replace(",", "")) > 0)
                    {
                        // The labour line is written only when the labour rate is above 0. With a
                        // rate of 0, the debit's labour part is 0 as well.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hog_Tld"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hog_Tld"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hog_Tld"].ToString();
                        // The labour line uses the settings row's Hog_Tld accounts, which the
                        // opening check required to be set.
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hog_Tld"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hog_Tld"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hog_Tld"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Hog_Tld"].ToString(); //'----نام جدول حسابهای جزئی
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString());
                        s2_class._Desc_S2 = " کالای در جریان ساخت در ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala.Text + " - خط تولید " + cmbKhat_Tld.Text;
                        s2_class._Bedehkar_S2 = 0;
                        // Commas are removed before parsing, so a rate shown as 1,200 and a
                        // quantity of 10 credit 12000.
                        s2_class._Bestankar_S2 = double.Parse(txtMblg_Dastmozd_Tld.Text.Replace(",", "")) * double.Parse(txtTedad_Send_Tld.Text);
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Send_Tld1;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    //قیمت تمام شده
                    txtFi.Text = Math.Round((Mablagh_Bahaye_Tamam_Shode + (Sarbar_Tld * double.Parse(txtTedad_Send_Tld.Text)) +
                                         (double.Parse(txtMblg_Dastmozd_Tld.Text.Trim().Replace(",", "")) * double.Parse(txtTedad_Send_Tld.Text))) /
                                         double.Parse(txtTedad_Send_Tld.Text.Trim().Replace(",", ""))).ToString();
                    //-------------پیوست ها
                    int p = 0;
                    // Attachments come from GlobalVars.dtPeyvast_Factors. When it is null, no
                    // attachment is written.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        // Each attachment row is inserted in table order and tied to this dispatch
                        // by its ID and the type tbl_Send_Tld.
                        p = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int i = 0; i < p; i++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            // The attachment column must hold a byte array, or this cast throws
                            // and the save rolls back.
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Send_Tld1;
                            files_F_class._Type_tbl_F = "tbl_Send_Tld";
                            if (!files_F_class.insert_Taransaction())
                                throw new Exception();
                        }
                    }
                    //---------------سند --لاگ

                    log_class._Log_Description = "";
                    // The log text is built from cmbKhat_Tld, txtNumber_Send_Tld,
                    // txtNumber_Formol_Tld, cmbSarbar_Tld, txtMblg_Dastmozd_Tld and
                    // txtTedad_Send_Tld, each on its own line.
                    log_class._Log_Description += "*" + "ارسال به تولید" + "*" + Environment.NewLine;
                    log_class._Log_Description += "نام خط تولید : " + cmbKhat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره ارسال : " + txtNumber_Send_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره تولید : " + txtNumber_Formol_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نرخ سربار : " + cmbSarbar_Tld.Text + Environment.NewLine;
                    log_class._Log_Description += "مبلغ سربار : " + txtMblg_Dastmozd_Tld.Text + Environment.NewLine;
                    log_class._Log_Description += "تعداد ارسال به تولید : " + txtTedad_Send_Tld.Text + Environment.NewLine;

                    log_class._Form_Name = "فرم ارسال به تولید";

                    // insert1 is checked like the transactional calls. A false result throws, and
                    // the catch rolls back the transaction.
                    if (!log_class.insert1())
                        throw new Exception();
                    //-----تراکنش را تایید می کنیم
                    DataAccessLayer.objTrans.Commit();//commit کل تراکنش
                    DataAccessLayer.objTrans.Dispose();//آزاد کردن کل تراکنش
                    // objTrans is set to null after the commit. The catch's null check then cannot
                    // roll back a transaction that has already been committed.
                    DataAccessLayer.objTrans = null;

                    // After a new dispatch is saved, editing controls are locked so the same
                    // dispatch cannot be inserted twice.
                    Load_Mnd_Kala();
                    cmbFormol_Tld.Enabled = false;
                    cmbSarbar_Tld.Enabled = false;
                    txtDt_Send_Tld.Enabled = false;
                    txtDc_Send_Tld.Enabled = false;
                    txtTedad_Send_Tld.Enabled = false;
                    cmbKhat_Tld.Enabled = false;
                    btnSave.Enabled = false;
                    btnPeyvast.Enabled = false;
                    // Save_Final_Factor records the outcome: Is_Saved here and Not_Saved in the
                    // catch.
                    Save_Final_Factor = "Is_Saved";
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".ارسال به تولید ثبت گردید", "خطا", "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Load_Dt();
                    Cursor = Cursors.Default;
                    // ID_tbl_Send_Tld1 now holds the new ID. Without this return, the edit block
                    // below would also run and write the dispatch a second time.
                    return;
                }
                //-------------------------------------
                if (ID_tbl_Send_Tld1 != 0)
                {
                    // Only the line, overhead, date, description and quantity are set before the
                    // update. The number and formula are left as saved.
                    Send_class._ID_tbl_Khat_Tld = int.Parse(cmbKhat_Tld.SelectedValue.ToString());
                    Send_class._ID_tbl_Sarbar_Tld = 0;
                    if (dtFormol_Info.Rows[0]["ID_tbl_Sarbar_Tld"].ToString() != "" &&
                        int.Parse(dtFormol_Info.Rows[0]["ID_tbl_Sarbar_Tld"].ToString()) > 0)
                        Send_class._ID_tbl_Sarbar_Tld = int.Parse(dtFormol_Info.Rows[0]["ID_tbl_Sarbar_Tld"].ToString());
                    Send_class._Mablag_Sarbar = Sarbar_Tld;
                    Send_class._Dt_Send_Tld = txtDt_Send_Tld.Text.Trim();
                    Send_class._Dc_Send_Tld = txtDc_Send_Tld.Text.Trim();
                    Send_class._Tedad_Send_Tld = double.Parse(txtTedad_Send_Tld.Text);
                    Send_class._ID_tbl_Send_Tld = ID_tbl_Send_Tld1;
                    // The header is updated before its rows. Any false result throws and undoes
                    // this update too.
                    if (!Send_class.Update_Taransaction())
                        throw new Exception();
                    // The last-update stamp is written as a separate step after the main update.
                    Send_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Send_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Send_class._ID_tbl_Send_Tld = ID_tbl_Send_Tld1;
                    if (!Send_class.Update_LastUp_Taransaction())
                        throw new Exception();
                    //سطر فاکتور------------------                    
                    for (int cc = 0; cc < dg.Rows.Count; cc++)
                    {
                        // The grouping flags are reset here as well, before the warehouse credits
                        // are rebuilt.
                        dg["Mogayese_Shode_Ast", cc].Value = "False";
                        Aglam_Factor_class._ID_tbl_Kala = Variable_ID_tbl_Kala[cc];
                        Aglam_Factor_class._ID_tbl_Anbar = int.Parse(dg["ID_tbl_Anbar_Mavad", cc].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", cc].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad = Tedad_Radif_Str[cc];
                        Aglam_Factor_class._Fi_Bed_Haz = 0;
                        Aglam_Factor_class._Fi_Ba_Takh = 0;
                        Aglam_Factor_class._Fi_Ba_Haz = 0;
                        Aglam_Factor_class._M_T_Radf_K = 0;
                        Aglam_Factor_class._D_T_Radf_K = 0;
                        Aglam_Factor_class._MA_Radf_K = 0;
                        Aglam_Factor_class._AV_Radf_K = 0;
                        Aglam_Factor_class._M_AV_Radf_K = 0;
                        Aglam_Factor_class._V_Asl = double.Parse(dg["V_Asl", cc].Value.ToString().Trim());
                        Aglam_Factor_class._V_Fare = double.Parse(dg["V_Fare", cc].Value.ToString().Trim());
                        Aglam_Factor_class._M_KHLS = 0;
                        Aglam_Factor_class._Tedad_Sadere = Tedad_Radif_Str[cc];
                        // When editing, the row's own ID is passed so the cost lookup can be tied
                        // to this existing row. The opening-balance lookup still passes 0.
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                                    "Select_Last_Bah_Kala11", Global_ID_tbl_SalMaly,
                                Variable_ID_tbl_Kala[cc], long.Parse(dg["ID_tbl_F_Aglm", cc].Value.ToString().Trim()), "", "frmFactor_Forosh");
                        // The opening-balance lookup is the same as in the insert path.
                        dtSearch1 = Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala",
                            "Select_Last_Bah_Kala_From_Eftetahye", Global_ID_tbl_SalMaly, Variable_ID_tbl_Kala[cc], 0, "", "frmFactor_Forosh");
                        // The same three cost cases as in the insert path decide Fi, Mablagh_Koll
                        // and the remaining stock.
                        if (dtSearch.Rows.Count <= 0 && !(dtSearch1.Rows.Count > 0))
                        {
                            dg["Fi", cc].Value = "0"; //قیمت واحد
                            dg["Mablagh_Koll", cc].Value = "0";
                            Aglam_Factor_class._Fi_Sadere = 0;
                            Aglam_Factor_class._Mablagh_Sadere = 0;

                            Aglam_Factor_class._Mnd_Megdar = Tedad_Radif_Str[cc] * -1;
                            Aglam_Factor_class._Mnd_Fi = 0;
                            Aglam_Factor_class._Mnd_Mablagh = 0;
                        }
                        else
                        {
                            if (dtSearch.Rows.Count > 0)
                            {
                                dg["Fi", cc].Value = dtSearch.Rows[0]["Mnd_Fi"].ToString(); //قیمت واحد
                                dg["Mablagh_Koll", cc].Value = (Tedad_Radif_Str[cc] * (double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()))).ToString();
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[cc] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());

                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch.Rows[0]["Mnd_Megdar"].ToString()) - Tedad_Radif_Str[cc];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[cc] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString());
                                // The material total is rebuilt from scratch, because it was reset
                                // to 0 at the start of the click.
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Str[cc] * double.Parse(dtSearch.Rows[0]["Mnd_Fi"].ToString()));
                            }
                            else if (dtSearch1.Rows.Count > 0)
                            {
                                dg["Fi", cc].Value = dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString(); //قیمت واحد
                                dg["Mablagh_Koll", cc].Value = (Tedad_Radif_Str[cc] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()))).ToString();
                                Aglam_Factor_class._Fi_Sadere = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mablagh_Sadere = Tedad_Radif_Str[cc] * (double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));

                                Aglam_Factor_class._Mnd_Megdar = double.Parse(dtSearch1.Rows[0]["Avl_Td_Kala"].ToString()) - Tedad_Radif_Str[cc];
                                Aglam_Factor_class._Mnd_Fi = double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Aglam_Factor_class._Mnd_Mablagh = double.Parse(dtSearch1.Rows[0]["Mnd_Mablagh"].ToString()) - Tedad_Radif_Str[cc] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString());
                                Mablagh_Bahaye_Tamam_Shode = Mablagh_Bahaye_Tamam_Shode + (Tedad_Radif_Str[cc] * double.Parse(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"].ToString()));
                            }
                        }

                        Aglam_Factor_class._ID_tbl_F = ID_tbl_Send_Tld1;
                        Aglam_Factor_class._Type_tbl_F = "tbl_Send_Tld";
                        Aglam_Factor_class._Spnd_tbl_F = false;
                        // The update targets the row ID stored in the grid when the dispatch was
                        // first saved.
                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dg["ID_tbl_F_Aglm", cc].Value.ToString().Trim());
                        if (!Aglam_Factor_class.Update_Taransaction())
                            throw new Exception();
                    }
                    // Rounded once, after all rows, as in the insert path.
                    Mablagh_Bahaye_Tamam_Shode = Math.Round(Mablagh_Bahaye_Tamam_Shode);
                    //--------------پیوست ها
                    int p1 = 0;
                    // When an attachment table exists, all attachments of this dispatch are
                    // deleted and the whole table is inserted again. When it is null, the stored
                    // attachments stay as they are.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        //حذف تمامی پیوست فاکتور فعلی                       
                        files_F_class._ID_tbl_F = ID_tbl_Send_Tld1;
                        files_F_class._Type_tbl_F = "tbl_Send_Tld";
                        // The delete runs inside the transaction, so a later failure also restores
                        // the old attachments.
                        if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                            throw new Exception();
                        //درج پیوست های جدید
                        p1 = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int i = 0; i < p1; i++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Send_Tld1;
                            files_F_class._Type_tbl_F = "tbl_Send_Tld";
                            if (!files_F_class.insert_Taransaction())
                                throw new Exception();
                        }
                    }

                    // The header keeps its existing number and ID. Only the date, description,
                    // total and user change.
                    s1_class._Date_S1 = txtDt_Send_Tld.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    // The edit path writes a shorter description than the insert path, without the
                    // product name.
                    s1_class._Desc_S1 = " ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - با فرمول " + cmbFormol_Tld.Text + " - به خط تولید " + cmbKhat_Tld.Text;
                    // The header total is recomputed from the same three parts as the debit line
                    // below.
                    s1_class._J_S1 = Mablagh_Bahaye_Tamam_Shode + (Sarbar_Tld * double.Parse(txtTedad_Send_Tld.Text)) + (double.Parse(txtMblg_Dastmozd_Tld.Text.Trim().Replace(",", "")) * double.Parse(txtTedad_Send_Tld.Text));
                    s1_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // Variable_ID_tbl_S1 must already hold the loaded dispatch's voucher. Both
                    // updates below target it.
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!s1_class.Update_Taransaction())
                        throw new Exception();
                    s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    // The voucher's last-update stamp is written in its own call after the main
                    // update, as for the dispatch header.
                    if (!s1_class.Update_LastUp_Taransaction())
                        throw new Exception();
                    //============================================================سند حسابداری
                    for (int p = 0; p < dt_Old_S.Rows.Count; p++)
                    {
                        // dt_Old_S holds the voucher's existing lines. Only those tagged
                        // tbl_Send_Tld are deleted, so lines with any other tag stay on the
                        // voucher.
                        if (dt_Old_S.Rows[p]["Created_By_Tb_N_S2"].ToString() == "tbl_Send_Tld")
                        {
                            // Each old line is deleted by its own ID.
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[p]["ID_tbl_S2"].ToString());
                            if (!s2_class.Delete_Taransaction())
                                throw new Exception();
                        }
                    }
                    //=======================سند هزینه تمام شده
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Jaryan_Tld"].ToString();
                    // From here, the voucher lines are written as in the insert path: one
                    // work-in-progress debit, one credit per warehouse, then the overhead and
                    // labour credits.
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Jaryan_Tld"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Jaryan_Tld"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Jaryan_Tld"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Jaryan_Tld"].ToString(); //'----نام جدول حسابهای جزئی
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Jaryan_Tld"].ToString());
                    s2_class._Desc_S2 = " کالای در جریان ساخت در ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala.Text + " - خط تولید " + cmbKhat_Tld.Text;
                    // The debit is rebuilt from the new totals, so a changed quantity moves the
                    // debit and every credit together.
                    s2_class._Bedehkar_S2 = Mablagh_Bahaye_Tamam_Shode + (Sarbar_Tld * double.Parse(txtTedad_Send_Tld.Text)) + (double.Parse(txtMblg_Dastmozd_Tld.Text.Replace(",", "")) * double.Parse(txtTedad_Send_Tld.Text));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Send_Tld1;
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();

                    // Uses the same warehouse grouping as the insert path. The flags were reset in
                    // the row loop above.
                    for (int ss = 0; ss < dg.Rows.Count; ss++)
                    {
                        double Mablagh_Khorooj_Anbar1 = 0;
                        for (int up = ss; up < dg.Rows.Count; up++)
                        {
                            if (int.Parse(dg["ID_tbl_Anbar_Mavad", ss].Value.ToString()) == int.Parse(dg["ID_tbl_Anbar_Mavad", up].Value.ToString())
                                && dg["Mogayese_Shode_Ast", up].Value.ToString() == "False"
                                )
                            {
                                dg["Mogayese_Shode_Ast", up].Value = "True";
                                Mablagh_Khorooj_Anbar1 += double.Parse(dg["Mablagh_Koll", up].Value.ToString().Trim().Replace(",", ""));
                            }
                        }
                        if (!(Mablagh_Khorooj_Anbar1 == 0))
                        {
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar 
                                          inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                          where ID_tbl_Anbar=" + dg["ID_tbl_Anbar_Mavad", ss].Value.ToString().Trim());
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Anbar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Anbar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Anbar";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Anbar"].ToString());
                            s2_class._Desc_S2 = " کالای در جریان ساخت در ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala.Text + " - خط تولید " + cmbKhat_Tld.Text;
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Mablagh_Khorooj_Anbar1;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Send_Tld1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }

                    }


                    //--------------ثبت سند سربار
                    if (Sarbar_Tld > 0)
                    {
                        dtSearch = Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Formol_Tld",
                                   "SelectList1", 0, Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + int.Parse(txtID_tbl_Formol_Tld.Text).ToString(), "frmFormol");
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Nam_Tafsl_Sarbar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Cd_Tafsl_Sarbar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Nam_Moen_Sarbar"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Cd_Moen_Sarbar"].ToString().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Cd_Moen_Sarbar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Cd_Moen_Sarbar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[0]["Name_tbl_Hesab_Sarbar"].ToString(); //'----نام جدول حسابهای جزئی
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Hesab_Sarbar"].ToString());
                        s2_class._Desc_S2 = " کالای در جریان ساخت در ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala.Text + " - خط تولید " + cmbKhat_Tld.Text;
                        s2_class._Bedehkar_S2 = 0;
                        // The overhead credit is again the rate times the new quantity.
                        s2_class._Bestankar_S2 = Sarbar_Tld * double.Parse(txtTedad_Send_Tld.Text);
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Send_Tld1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    //=======================سند دستمزد تولید
                    if (double.Parse(txtMblg_Dastmozd_Tld.Text.Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hog_Tld"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hog_Tld"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hog_Tld"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hog_Tld"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hog_Tld"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hog_Tld"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Hog_Tld"].ToString(); //'----نام جدول حسابهای جزئی
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Hog_Tld"].ToString());
                        s2_class._Desc_S2 = " کالای در جریان ساخت در ارسال به تولید به شماره " + txtNumber_Send_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala.Text + " - خط تولید " + cmbKhat_Tld.Text;
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtMblg_Dastmozd_Tld.Text.Replace(",", "")) * double.Parse(txtTedad_Send_Tld.Text);
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Send_Tld1;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }

                    //قیمت تمام شده
                    txtFi.Text = Math.Round((Mablagh_Bahaye_Tamam_Shode + (Sarbar_Tld * double.Parse(txtTedad_Send_Tld.Text)) +
                                         (double.Parse(txtMblg_Dastmozd_Tld.Text.Trim().Replace(",", "")) * double.Parse(txtTedad_Send_Tld.Text))) /
                                         double.Parse(txtTedad_Send_Tld.Text.Trim().Replace(",", ""))).ToString();
                    //---------------سند --لاگ                   

                    log_class._Log_Description = "";
                    log_class._Log_Description += "*" + "ارسال به تولید" + "*" + Environment.NewLine;
                    log_class._Log_Description += "نام خط تولید : " + cmbKhat_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره ارسال : " + txtNumber_Send_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره تولید : " + txtNumber_Formol_Tld.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نرخ سربار : " + cmbSarbar_Tld.Text + Environment.NewLine;
                    log_class._Log_Description += "مبلغ سربار : " + txtMblg_Dastmozd_Tld.Text + Environment.NewLine;
                    log_class._Log_Description += "تعداد ارسال به تولید : " + txtTedad_Send_Tld.Text + Environment.NewLine;

                    log_class._Form_Name = "فرم ارسال به تولید";

                    if (!log_class.insert1())
                        throw new Exception();
                    //-----تراکنش را تایید می کنیم
                    DataAccessLayer.objTrans.Commit();//commit کل تراکنش
                    // As in the insert path, the transaction reference is cleared after the commit
                    // so that the catch cannot roll it back.
                    DataAccessLayer.objTrans.Dispose();//آزاد کردن کل تراکنش
                    DataAccessLayer.objTrans = null;

                    // Balances are reloaded to show the saved issue. Unlike the insert path, the
                    // editing controls stay enabled, so the dispatch can be edited again.
                    Load_Mnd_Kala();
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".ارسال به تولید ویرایش گردید", "خطا", "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Is_Saved is set only after the commit. The catch sets Not_Saved.
                    Save_Final_Factor = "Is_Saved";
                    Load_Dt();
                    Cursor = Cursors.Default;
                }

            }
            catch (Exception Err)
            {
                // Both are reset before the message box, so the wait cursor is gone while the
                // message is open.
                Cursor = Cursors.Default;
                Save_Final_Factor = "Not_Saved";
                // A false return from a data call shows the generic text of an Exception created
                // without a message.
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // When no saved dispatch was loaded, the IDs are cleared so a retry inserts
                // afresh. An edited dispatch keeps its IDs.
                if (dtOld_Send_Tolid == null || !(dtOld_Send_Tolid.Rows.Count > 0))
                {
                    ID_tbl_Send_Tld1 = 0;
                    // Variable_ID_tbl_S1 is cleared as well, so the next insert draws a new
                    // voucher ID.
                    Variable_ID_tbl_S1 = 0;
                }

                //----اگر تراکنش اجرا شده باشد را به حالت اول برمی گردانیم---
                if (DataAccessLayer.objTrans != null)
                {
                    // The rollback undoes every write on the transaction, including a dispatch
                    // header just inserted. This is why its ID was cleared above.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

            }
            finally
            {
                // This runs on every exit, including the early returns above.
                DataAccessLayer.con1.Close(); //'برای بستن اتصال دیتابیس اگر  باز باشد را می بندیم
            }
        }
    }
}
