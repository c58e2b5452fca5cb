/*
 * Saves the form's record inside one database transaction, creating it when ID_tbl_Pyk1 is zero
 * and editing it otherwise. The create path inserts a tbl_Pyk header with a free N_Pyk, one
 * tbl_Aglm_Pyk row per grid row, a tbl_S1 record with a fresh number and sequence ID, S2 lines
 * built from Proc_tbl_Pyk results, file rows and a log entry. The edit path updates the header and
 * S1, inserts or updates grid rows, deletes the earlier S2 lines tagged tbl_Pyk and rebuilds them,
 * and replaces the file rows. Each checked call that returns false throws, so the catch rolls back
 * DataAccessLayer.objTrans and restores the previous ID, and finally closes DataAccessLayer.con1.
 * The grid dg, the form-level counter i, the *_Class helpers and GlobalVars are the state these
 * steps share.
 */
using FarsiMessageBox;
using System;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using DorlaRex;
using ClassLayer;
using System.Data.SqlClient;
using DataLayer;
using Microsoft.Win32;

namespace EvlaLix.Hogog
{
    public partial class frmPayanKar : Form
    {
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Kept so the catch can put the ID back after a rollback; the create path assigns
            // ID_tbl_Pyk1 before committing, so without this a failed save would leave the form in
            // edit mode pointing at a header that was rolled back.
            long Old_ID_tbl_Pyk1 = ID_tbl_Pyk1;
            try
            {
                // Every way out of the method resets the cursor to Default: the validation return,
                // the duplicate-month return, the sequence-failure return, the normal end and the
                // catch.
                this.Cursor = Cursors.WaitCursor;
                #region //بررسی مقادیر تکراری و اشتباه
                // Validation runs before any query, so a false result leaves the database
                // untouched; finally still closes con1.
                if (!Check_Valid_Values())
                { this.Cursor = Cursors.Default; return; }
                #endregion

                // A zero ID means the record has not been saved yet; any other value selects the
                // edit branch below.
                if (ID_tbl_Pyk1 == 0)//==> حالت جدید
                {
                    // Only one tbl_Pyk row may exist per month index (Mh) and ID_tbl_SalMaly. If
                    // one is found, the user is warned and nothing is inserted. This lookup uses
                    // select rather than select_Taransaction.
                    dtSearch = S1_Class.select("select ID_tbl_Pyk from tbl_Pyk where Mh=" + Current_Index_Mah + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0)
                    {
                        this.Cursor = Cursors.Default;
                        MsgBox.ShowMessage(0, ".ثبت پایانکار توسط فرم دیگری برای ماه جاری قبلا به ثبت است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    #region شماره پایانکار

                    // Finds a free N_Pyk by starting from the number the user typed. If it is
                    // taken, the number goes up by one and the check repeats. The max query only
                    // chooses between incrementing and resetting to 1; its value is not used as
                    // the new number. For example, typing 5 when 5 and 6 exist ends with 7 in
                    // txtN_Pyk. Text that is not an integer makes int.Parse throw, and the catch
                    // reports it.
                    var d = 1;
                    while (d == 1)
                    {
                        dtSearch = PayanKar_Class.select("select N_Pyk from tbl_Pyk where N_Pyk=" + int.Parse(txtN_Pyk.Text) + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            d = 1;
                            dtSearch = S1_Class.select("select max(N_Pyk) as Last_N_Pyk from tbl_Pyk where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_Pyk"].ToString() != "") { txtN_Pyk.Text = (int.Parse(txtN_Pyk.Text) + 1).ToString(); }
                            else { txtN_Pyk.Text = "1"; }
                        }
                        else { d = 0; }
                    }
                    #endregion

                    // The header fields are filled from the controls. Dt_C stores today's Shamsi
                    // date from Tarikh_Shamsi.miladi_to_shamsi and Tm_C the 24-hour time, e.g.
                    // 14:05:09. _ID_tbl_PA1 starts at 0.
                    PayanKar_Class._N_Pyk = int.Parse(txtN_Pyk.Text);
                    PayanKar_Class._rdoZkh = rdoZkh.Checked;
                    PayanKar_Class._rdoPA = rdoPA.Checked;
                    PayanKar_Class._Mh = Current_Index_Mah;
                    PayanKar_Class._Dt = txtDt.Text;
                    PayanKar_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    PayanKar_Class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
                    PayanKar_Class._ID_tbl_PA1 = 0;

                    // From here on, each helper call whose name ends in _Taransaction works with
                    // the shared DataAccessLayer.objTrans. The Commit below and the Rollback in
                    // the catch both act on that object.
                    if (!PayanKar_Class.Insert_Taransaction()) { throw new Exception(); }
                    // The new header ID is read back as the highest ID_tbl_Pyk for this
                    // ID_tbl_SalMaly and the current user. It is read through the transaction
                    // because the row is not yet committed.
                    dtSearch = S1_Class.select_Taransaction("select top(1) ID_tbl_Pyk from tbl_Pyk where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"] + " order by ID_tbl_Pyk desc");
                    ID_tbl_Pyk1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Pyk"].ToString());

                    // Each grid row becomes one tbl_Aglm_Pyk detail row linked to the new header.
                    // The loop uses the form-level field i, not a local variable. Numeric cells
                    // are read through Value.ToString(), so a null cell throws, and the catch
                    // rolls back the whole save.
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        Aglm_PayanKar_Class._ID_tbl_Pyk = ID_tbl_Pyk1;
                        Aglm_PayanKar_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                        Aglm_PayanKar_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                        Aglm_PayanKar_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                        // Math.Round with no mode rounds half to even, so 2.5 becomes 2 and 3.5
                        // becomes 4.
                        Aglm_PayanKar_Class._Mbg = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                        Aglm_PayanKar_Class._Auto_Karkard = double.Parse(dg["Auto_Karkard", i].Value.ToString());
                        Aglm_PayanKar_Class._NoAuto_Karkard = double.Parse(dg["NoAuto_Karkard", i].Value.ToString());

                        // Each flag starts false and becomes true only when its cell is non-null,
                        // non-empty and parses as true. Convert.ToBoolean accepts "True" or
                        // "False" in any case and throws on other text.
                        Aglm_PayanKar_Class._Ksr_Ghyb = false;
                        Aglm_PayanKar_Class._Ghibt = double.Parse(dg["Ghibt", i].Value.ToString());
                        if (dg["Ksr_Ghyb", i].Value != null && dg["Ksr_Ghyb", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Ghyb", i].Value.ToString()) == true) { Aglm_PayanKar_Class._Ksr_Ghyb = true; }

                        Aglm_PayanKar_Class._Ksr_Mkhs_Bed_Hog = false;
                        Aglm_PayanKar_Class._Morkhs_Bed_Hog = double.Parse(dg["Morkhs_Bed_Hog", i].Value.ToString());
                        if (dg["Ksr_Mkhs_Bed_Hog", i].Value != null && dg["Ksr_Mkhs_Bed_Hog", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Mkhs_Bed_Hog", i].Value.ToString()) == true) { Aglm_PayanKar_Class._Ksr_Mkhs_Bed_Hog = true; }

                        Aglm_PayanKar_Class._Ksr_Sat = false;
                        Aglm_PayanKar_Class._Kasr_Kar = double.Parse(dg["Kasr_Kar", i].Value.ToString());
                        if (dg["Ksr_Sat", i].Value != null && dg["Ksr_Sat", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Sat", i].Value.ToString()) == true) { Aglm_PayanKar_Class._Ksr_Sat = true; }

                        // The new detail ID is read back as the largest ID for this header and
                        // TarafHesab and written into the grid cell. A later edit then finds a
                        // value above zero and updates that row instead of inserting it again.
                        if (!Aglm_PayanKar_Class.Insert_Taransaction()) { throw new Exception(); }
                        dtSearch = PayanKar_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Pyk) as ID_tbl_Aglm_Pyk from tbl_Aglm_Pyk 
                                                                    where ID_tbl_Pyk=" + ID_tbl_Pyk1 + " and ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                        dg["ID_tbl_Aglm_Pyk", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Pyk"].ToString();
                    }

                    #region شماره سند

                    // Number_S1 becomes the year's highest Number_S1 plus one, or 2 when the year
                    // has none (an empty MAX). The loop exits once that number is not found in
                    // tbl_S1. For example, a maximum of 41 gives 42.
                    long N1_New = 0;
                    var d11 = 1;
                    while (d11 == 1)
                    {
                        dtSearch = S1_Class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "") { N1_New = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1; }
                        else { N1_New = 2; }
                        dtSearch = S1_Class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + N1_New + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            d11 = 1;
                        }
                        else { d11 = 0; }
                    }
                    #endregion

                    #region ID_tbl_S1
                    // IDs come from a sequence per ID_tbl_SalMaly, named by appending the year ID,
                    // e.g. 3 gives Seq_ID_tbl_S1_3. NEXT VALUE FOR advances the sequence on every
                    // call, so an ID already present in tbl_S1 is skipped and the next one is
                    // drawn. An empty result shows an error and returns.
                    var d1 = 1;
                    while (d1 == 1)
                    {
                        string sequence002_Name = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                        dtSearch = S1_Class.select_Taransaction("SELECT NEXT VALUE FOR " + sequence002_Name + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            dtSearch = S1_Class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count > 0)
                            {
                                d1 = 1;
                                Variable_ID_tbl_S1 = 0;
                            }
                            else
                            {
                                d1 = 0;
                            }
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                            MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    #endregion

                    // The S1 record takes the ID and number found above. J_S1 is txtSum_Mablagh
                    // with the thousands commas removed, e.g. "1,250,000" becomes 1250000. Its
                    // description carries the trimmed N_Pyk.
                    S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    S1_Class._Number_S1 = N1_New;
                    S1_Class._Date_S1 = txtDt.Text;
                    S1_Class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._Desc_S1 = " از بابت پایانکار به شماره " + txtN_Pyk.Text.Trim();
                    S1_Class._Type_S1 = "سایر سیستم ها";
                    S1_Class._Type_ES1 = "Sayer";
                    S1_Class._Vazyat_S1 = "موقت";
                    S1_Class._J_S1 = double.Parse(txtSum_Mablagh.Text.Trim().Replace(",", ""));
                    S1_Class._Date_C_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    S1_Class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // Once S1 is inserted, its ID is stored on the header row, which links the two
                    // records within the same save.
                    if (!S1_Class.Insert_Taransaction()) { throw new Exception(); }
                    PayanKar_Class._ID_tbl_Pyk = ID_tbl_Pyk1;
                    PayanKar_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!PayanKar_Class.Update_ID_tbl_S1_Taransaction()) { throw new Exception(); }

                    #region ثبت محاسبات بدهکار

                    // The procedure is called with the header ID just created. Each row it returns
                    // becomes one S2 line with the row's Mbg as Bedehkar and 0 as Bestankar.
                    // Code_HsKt_S2 and Code_HsGt_S2 are the first 4 and first 2 characters of the
                    // Moen code, e.g. "110203" gives "1102" and "11". A code shorter than 4
                    // characters makes Substring throw.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Pyk", "Load_Hsb_Sazm",
                        ID_tbl_Pyk1,
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "",
                        "frmPayanKar"
                        );
                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Nam_Tafsl_Haz_PayanKar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Cd_Tafsl_Haz_PayanKar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Haz_PayanKar"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[i]["Name_tbl_Hesab_Haz_PayanKar"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_Haz_PayanKar"].ToString());
                        s2_class._Desc_S2 = " از بابت پایانکار به شماره " + txtN_Pyk.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم پایانکار";
                        // Tagging each line with tbl_Pyk and the header ID lets the edit branch
                        // find and delete exactly the lines this form generated.
                        s2_class._Created_By_Tb_N_S2 = "tbl_Pyk";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Pyk1;
                        if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                    }

                    // With rdoZkh checked, the procedure's Load_Hsb_Sazm1 rows become credit lines
                    // against each TarafHesab, using the Zakhire Moen columns, with Mbg as
                    // Bestankar.
                    if (rdoZkh.Checked)
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Pyk", "Load_Hsb_Sazm1",
                        ID_tbl_Pyk1,
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "",
                        "frmPayanKar"
                        );
                        for (i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Zakhire_PayanKar"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            s2_class._Desc_S2 = " از بابت پایانکار به شماره " + txtN_Pyk.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم پایانکار";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Pyk";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Pyk1;
                            if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                        }
                    }

                    // With rdoPA checked, the same Load_Hsb_Sazm1 rows become credit lines against
                    // the Pardakhtani Moen columns. The two checks are separate ifs, so when
                    // neither box is checked only the debit lines are written.
                    if (rdoPA.Checked)
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Pyk", "Load_Hsb_Sazm1",
                        ID_tbl_Pyk1,
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "",
                        "frmPayanKar"
                        );
                        for (i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_PayanKar_Pardakhtani"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_PayanKar_Pardakhtani"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_PayanKar_Pardakhtani"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_PayanKar_Pardakhtani"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            s2_class._Desc_S2 = " از بابت پایانکار به شماره " + txtN_Pyk.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم پایانکار";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Pyk";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Pyk1;
                            if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                        }
                    }
                    #endregion

                    #region F
                    // When GlobalVars.dtPeyvast_Factors exists, each of its rows is stored in
                    // tbl_Files_F under this header ID with type tbl_Pyk. The new file ID is read
                    // back as the newest ID for that pair and written into the in-memory row. When
                    // the table is null, nothing is stored.
                    int L = 0;
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        L = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int k = 0; k < L; k++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[k]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[k]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[k]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Pyk1;
                            files_F_class._Type_tbl_F = "tbl_Pyk";
                            if (!files_F_class.insert_Taransaction()) { throw new Exception(); }
                            dtSearch = files_F_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_tbl_Pyk1 + " AND Type_tbl_F=N'tbl_Pyk' order by ID_tbl_Files_F desc");
                            GlobalVars.dtPeyvast_Factors.Rows[k]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();

                        }
                    }
                    #endregion

                    #region ثبت لاگ فایل
                    // The log text records the action and the N_Pyk number. insert1 has no
                    // _Taransaction suffix.
                    log_class._Log_Description = "*ثبت پایانکار*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtN_Pyk.Text;
                    log_class._Form_Name = "فرم ثبت ثبت پایانکار";
                    if (!log_class.insert1()) { throw new Exception(); }
                    #endregion

                    // After committing, the transaction is disposed and set to null. The catch's
                    // null check then skips the rollback if Load_dt or the message box throws
                    // after the commit, and in that case ID_tbl_Pyk1 keeps the new ID.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;
                    MsgBox.ShowMessage(0, "پایانکار پرسنل با موفقیت ثبت شد", "ثبت پایانکار", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The save is marked final and the form reloads its data through Load_dt.
                    is_Save_Final = true;
                    Load_dt();
                }
                else if (ID_tbl_Pyk1 != 0)
                {
                    // The editable header fields are updated first. The last-update Shamsi date
                    // and time are written by a separate call right after.
                    PayanKar_Class._rdoZkh = rdoZkh.Checked;
                    PayanKar_Class._rdoPA = rdoPA.Checked;
                    PayanKar_Class._Mh = Current_Index_Mah;
                    PayanKar_Class._Dt = txtDt.Text;
                    PayanKar_Class._ID_tbl_Pyk = ID_tbl_Pyk1;
                    if (!PayanKar_Class.Update_Taransaction()) { throw new Exception(); }

                    PayanKar_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    PayanKar_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    if (!PayanKar_Class.Update_LastUp_Taransaction()) { throw new Exception(); }


                    #region محاسبات تک تک پرسنل
                    // Grid rows are saved again. A row whose ID_tbl_Aglm_Pyk is 0 or negative is
                    // new and gets inserted, and its new ID is written back to the grid. Any other
                    // row is updated by its stored ID. The cell must hold a number, or long.Parse
                    // throws and the edit is rolled back.
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        Aglm_PayanKar_Class._ID_tbl_Pyk = ID_tbl_Pyk1;
                        Aglm_PayanKar_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                        Aglm_PayanKar_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                        Aglm_PayanKar_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                        Aglm_PayanKar_Class._Mbg = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                        Aglm_PayanKar_Class._Auto_Karkard = double.Parse(dg["Auto_Karkard", i].Value.ToString());
                        Aglm_PayanKar_Class._NoAuto_Karkard = double.Parse(dg["NoAuto_Karkard", i].Value.ToString());

                        Aglm_PayanKar_Class._Ksr_Ghyb = false;
                        Aglm_PayanKar_Class._Ghibt = double.Parse(dg["Ghibt", i].Value.ToString());
                        if (dg["Ksr_Ghyb", i].Value != null && dg["Ksr_Ghyb", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Ghyb", i].Value.ToString()) == true) { Aglm_PayanKar_Class._Ksr_Ghyb = true; }

                        Aglm_PayanKar_Class._Ksr_Mkhs_Bed_Hog = false;
                        Aglm_PayanKar_Class._Morkhs_Bed_Hog = double.Parse(dg["Morkhs_Bed_Hog", i].Value.ToString());
                        if (dg["Ksr_Mkhs_Bed_Hog", i].Value != null && dg["Ksr_Mkhs_Bed_Hog", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Mkhs_Bed_Hog", i].Value.ToString()) == true) { Aglm_PayanKar_Class._Ksr_Mkhs_Bed_Hog = true; }

                        Aglm_PayanKar_Class._Ksr_Sat = false;
                        Aglm_PayanKar_Class._Kasr_Kar = double.Parse(dg["Kasr_Kar", i].Value.ToString());
                        if (dg["Ksr_Sat", i].Value != null && dg["Ksr_Sat", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Sat", i].Value.ToString()) == true) { Aglm_PayanKar_Class._Ksr_Sat = true; }

                        if (long.Parse(dg["ID_tbl_Aglm_Pyk", i].Value.ToString()) <= 0)
                        {
                            if (!Aglm_PayanKar_Class.Insert_Taransaction()) { throw new Exception(); }
                            dtSearch = PayanKar_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Pyk) as ID_tbl_Aglm_Pyk from tbl_Aglm_Pyk 
                                                                    where ID_tbl_Pyk=" + ID_tbl_Pyk1 + " and ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                            dg["ID_tbl_Aglm_Pyk", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Pyk"].ToString();
                        }
                        else
                        {
                            Aglm_PayanKar_Class._ID_tbl_Aglm_Pyk = long.Parse(dg["ID_tbl_Aglm_Pyk", i].Value.ToString());
                            if (!Aglm_PayanKar_Class.Update_Taransaction()) { throw new Exception(); }
                        }
                    }
                    #endregion

                    #region S1
                    // This branch never assigns Variable_ID_tbl_S1, so the update relies on it
                    // already holding the ID of the S1 linked to this record. Number_S1 is not
                    // changed.
                    S1_Class._Date_S1 = txtDt.Text;
                    S1_Class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._Desc_S1 = " از بابت پایانکار به شماره " + txtN_Pyk.Text.Trim();
                    S1_Class._J_S1 = double.Parse(txtSum_Mablagh.Text.Trim().Replace(",", ""));
                    S1_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!S1_Class.Update_Taransaction()) { throw new Exception(); }
                    S1_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    S1_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!S1_Class.Update_LastUp_Taransaction()) { throw new Exception(); }
                    #endregion

                    #region حذف سطوحی که در این فاکتور به صورت خودکار درج شده اند
                    // M is assigned in the file-row step further down.
                    int M;
                    // Deletes only the old S2 lines in dt_Old_S that are tagged tbl_Pyk; lines
                    // created from other sources stay. The loop declares its own local i, which
                    // hides the form field only inside this loop.
                    for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                    {
                        if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_Pyk")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                            if (!s2_class.Delete_Taransaction()) { throw new Exception(); }
                        }
                    }
                    #endregion

                    #region ثبت محاسبات بدهکار
                    // The debit lines are rebuilt exactly as on creation, so each edit replaces
                    // the generated lines instead of adjusting them.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Pyk", "Load_Hsb_Sazm",
                        ID_tbl_Pyk1,
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "",
                        "frmPayanKar"
                        );
                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Nam_Tafsl_Haz_PayanKar"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Cd_Tafsl_Haz_PayanKar"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Haz_PayanKar"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[i]["Name_tbl_Hesab_Haz_PayanKar"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_Haz_PayanKar"].ToString());
                        s2_class._Desc_S2 = " از بابت پایانکار به شماره " + txtN_Pyk.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم پایانکار";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Pyk";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Pyk1;
                        if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                    }

                    // The credit lines for rdoZkh are rebuilt from Load_Hsb_Sazm1, matching the
                    // create path.
                    if (rdoZkh.Checked)
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Pyk", "Load_Hsb_Sazm1",
                        ID_tbl_Pyk1,
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "",
                        "frmPayanKar"
                        );
                        for (i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Zakhire_PayanKar"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            s2_class._Desc_S2 = " از بابت پایانکار به شماره " + txtN_Pyk.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم پایانکار";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Pyk";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Pyk1;
                            if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                        }
                    }

                    // The credit lines for rdoPA are rebuilt in the same way. Because the old
                    // tagged lines were deleted above, a change of option leaves only the lines
                    // for the box now checked.
                    if (rdoPA.Checked)
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Pyk", "Load_Hsb_Sazm1",
                        ID_tbl_Pyk1,
                        GlobalVars.Global_ID_tbl_SalMaly,
                        "",
                        "frmPayanKar"
                        );
                        for (i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_PayanKar_Pardakhtani"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_PayanKar_Pardakhtani"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_PayanKar_Pardakhtani"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_PayanKar_Pardakhtani"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            s2_class._Desc_S2 = " از بابت پایانکار به شماره " + txtN_Pyk.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم پایانکار";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Pyk";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Pyk1;
                            if (!s2_class.Insert_Taransaction()) { throw new Exception(); }
                        }
                    }

                    #endregion

                    #region F

                    // When dtPeyvast_Factors exists, every stored file for this header is deleted
                    // and each row is inserted again, with its new ID written back. When the table
                    // is null, the stored files stay as they are.
                    M = 0;
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        files_F_class._ID_tbl_F = ID_tbl_Pyk1;
                        files_F_class._Type_tbl_F = "tbl_Pyk";
                        if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) { throw new Exception(); }
                        M = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int k = 0; k < M; k++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[k]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[k]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[k]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Pyk1;
                            files_F_class._Type_tbl_F = "tbl_Pyk";
                            if (!files_F_class.insert_Taransaction()) { throw new Exception(); }
                            dtSearch = files_F_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + ID_tbl_Pyk1 + " AND Type_tbl_F=N'tbl_Pyk' order by ID_tbl_Files_F desc");
                            GlobalVars.dtPeyvast_Factors.Rows[k]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();

                        }

                    }
                    #endregion

                    #region ثبت لاگ فایل
                    // The log entry marks this as an edit and carries the N_Pyk number.
                    log_class._Log_Description = "*ویرایش پایانکار*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtN_Pyk.Text;
                    log_class._Form_Name = "فرم ثبت ثبت پایانکار";
                    if (!log_class.insert1()) { throw new Exception(); }
                    #endregion

                    // The edit is committed, disposed and set to null for the same reason as in
                    // the create path.
                    DataAccessLayer.objTrans.Commit();  DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null;
                    MsgBox.ShowMessage(0, ".پایانکار پرسنل با موفقیت ویرایش شد", "ثبت پایانکار", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    is_Save_Final = true;
                    Load_dt();
                }
                // Reached after either branch has committed.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Disables btnPardakht1 and btnDel, then shows the exception text. For the bare
                // new Exception() thrown by failed helper calls, that text is .NET's default
                // message. If a transaction is open, it is rolled back and disposed, and
                // ID_tbl_Pyk1 returns to its value before the click, so a failed create leaves the
                // form in create mode.
                this.Cursor = Cursors.Default;
                btnPardakht1.Enabled = false; btnDel.Enabled = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataAccessLayer.objTrans != null) { DataAccessLayer.objTrans.Rollback(); DataAccessLayer.objTrans.Dispose(); DataAccessLayer.objTrans = null; ID_tbl_Pyk1 = Old_ID_tbl_Pyk1; }
            }
            finally { DataAccessLayer.con1.Close(); }
        }
    }
}
