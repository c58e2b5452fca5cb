/*
 * Carries payment receipts and the cheques spent on them from the old financial year into the
 * current one, and checks and removes those carried-over records again. The insert method reads
 * the old year's spent-cheque rows, opens a new receipt header per group of rows, attaches a
 * cheque row and a status row to it for each cheque, and writes the group's cheque total back to
 * the header afterwards. The methods without the 1 suffix only read the current year's transferred
 * rows and return false with a message when one has changed status. The methods with the 1 suffix
 * delete those rows, children before parents. All of them share the form's data-access objects and
 * the dtSearch/dtSearch1 tables, setting an object's properties right before each *_Taransaction
 * call; a false result or any exception is shown in a message box and returned as false.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using System;
using System.Data;
using System.Windows.Forms;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmBastan_SaleMaly : Form
    {
        /// <summary>
        /// Looks up the receipts the stored procedure lists for deletion in the current year, then
        /// the status rows of each receipt's payment cheque, and stops with a message and false at
        /// the first status row whose Trans_Frm_Old is false. Nothing is deleted here. True means
        /// every row found still carries the transfer flag; it is also the result when the
        /// procedure lists no receipts at all.
        /// </summary>
        private bool Del_Rasid_Pardakht_From_Next_Year()
        {
            try
            {
                DataTable dtR = new DataTable();

                // Passes the old year's end date, 0 in the id slot and the current year id.
                // Del_Rasid_Pardakht_From_Next_Year1 makes the same call, so the check and the
                // delete work on the same set of receipts.
                dtR = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_Rsd_P_To_Del"
                            , Old_End_Date_SalMaly, 0, GlobalVars.Global_ID_tbl_SalMaly
                            , "frmBastan_SaleMaly");

                for (int i = 0; i < dtR.Rows.Count; i++)
                {
                    // Same procedure, now with operation select_V_PCh and this row's ID_tbl_P_Ch
                    // as the id. The result goes into the form-level dtSearch1, replacing whatever
                    // it held before.
                    dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_V_PCh"
                            , Old_End_Date_SalMaly, long.Parse(dtR.Rows[i]["ID_tbl_P_Ch"].ToString()), GlobalVars.Global_ID_tbl_SalMaly
                            , "frmBastan_SaleMaly");

                    for (int j = 0; j < dtSearch1.Rows.Count; j++)
                    {

                        // A direct cast to bool: a DBNull in Trans_Frm_Old throws
                        // InvalidCastException, which the catch below turns into a message and
                        // false.
                        if ((bool)dtSearch1.Rows[j]["Trans_Frm_Old"] == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "سند افتتاحیه قابل حذف نمی باشد، رسید پرداخت انتقال یافته به سال مالی جاری تغییر وضعیت پیدا کرده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // Any exception, including a failed parse or cast above, is shown with its own
                // text and reported as false, the same result as a refusal.
                FarsiMessageBox.MsgBox.ShowMessage(0, e.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Deletes everything attached to each receipt listed by select_Rsd_P_To_Del, in this
        /// order: S2 rows, attached files, the S1 row, the status rows of the receipt's cheques,
        /// the cheques, and finally the receipt header. Each step returns false on failure; the
        /// code turns that into an exception, so the remaining steps for this receipt and all later
        /// receipts are skipped and false is returned.
        /// </summary>
        private bool Del_Rasid_Pardakht_From_Next_Year1()//حذف سند رسید پرداخت منتقل شده به سال مالی جدید
        {
            try
            {
                DataTable dtR = new DataTable();

                dtR = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_Rsd_P_To_Del"
                            , Old_End_Date_SalMaly, 0, GlobalVars.Global_ID_tbl_SalMaly
                            , "frmBastan_SaleMaly");

                for (int i = 0; i < dtR.Rows.Count; i++)
                {
                    // The S2 rows are keyed by ID_tbl_S1 and go first; the S1 row itself is
                    // removed only after its S2 rows and files are gone.
                    s2_class._ID_tbl_S1 = long.Parse(dtR.Rows[i]["ID_tbl_S1"].ToString());
                    if ((!s2_class.Delete_By_ID_tbl_S1_Taransaction())) throw new Exception();

                    // Files are matched by the id together with the type tag "tbl_S1", so files of
                    // other tables that share the same numeric id are not touched.
                    files_S1_class._ID_tbl = long.Parse(dtR.Rows[i]["ID_tbl_S1"].ToString());
                    files_S1_class._Typ_Tbl = "tbl_S1";
                    if ((!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())) throw new Exception();

                    s1_class._ID_tbl_S1 = long.Parse(dtR.Rows[i]["ID_tbl_S1"].ToString());
                    if ((!s1_class.Delete_Taransaction())) throw new Exception();

                    // The cheque ids are read per receipt and per current year. Each cheque's
                    // V_P_Ch rows can then be deleted by cheque id before the cheques themselves
                    // are deleted together by receipt id at 76.
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_P_Ch from tbl_P_Ch where ID_tbl_SalMaly="+GlobalVars.Global_ID_tbl_SalMaly.ToString()+" and ID_tbl_PA="+dtR.Rows[i]["ID_tbl_PA"].ToString());
                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        V_P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[j]["ID_tbl_P_Ch"].ToString());
                        if ((!V_P_Ch_class.Delete_By_ID_tbl_P_Ch_Taransaction())) throw new Exception();
                    }
                    // All cheques of the receipt are removed in one call by ID_tbl_PA; the header
                    // follows only after no cheque row refers to it.
                    P_Ch_class._ID_tbl_PA = long.Parse(dtR.Rows[i]["ID_tbl_PA"].ToString());
                    if ((!P_Ch_class.Delete_BY_ID_PA_Taransaction())) throw new Exception();

                    PA_class._ID_tbl_PA = long.Parse(dtR.Rows[i]["ID_tbl_PA"].ToString());
                    if ((!PA_class.Delete_Taransaction())) throw new Exception();
                }

                return true;
            }
            catch (Exception e)
            {
                // The exception thrown for a false result carries no text of its own, so the box
                // shows the default System.Exception message.
                FarsiMessageBox.MsgBox.ShowMessage(0, e.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Rows from select_Khrj_Check_To_Ins are handled as groups of adjacent rows that share
        /// ID_tbl_PA. Each group becomes one new receipt header with a fresh id, plus one
        /// tbl_Khrj_Ch row and one status row for each distinct cheque. Only row i and row i-1 are
        /// compared, so rows of the same receipt must arrive next to each other; a receipt split
        /// across two runs would become two headers.
        /// </summary>
        private bool Insert_Khrj_Check_To_Next_Year() //انتقال سند رسید پرداخت موجود در سال مالی قبل به سال مالی جدید
        {
            try
            {
                DataTable dtL = new DataTable();
                DataTable dtL2 = new DataTable();
                DataTable dtL3 = new DataTable();
                DataTable dtL4 = new DataTable();
                DataTable dtR = new DataTable();

                // Last_ID_tbl_PA is the header that cheques are currently attached to.
                // Last_ID_tbl_PA1 holds a sequence value while it is being checked for collisions.
                // TotalCheck is the running cheque sum of the open header.
                long Last_ID_tbl_PA = 0, Last_ID_tbl_PA1 = 0, Last_ID_tbl_PA2 = 0, ID_tbl_K_Ch = 0;
                string Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "", Seq_ID_tbl_PA_SalMaly_Eftetahye = "";
                double TotalCheck = 0;

                string Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = "";

                dtL = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_Khrj_Check_To_Ins"
                            , Old_End_Date_SalMaly, 0, Old_ID_tbl_SalMaly
                            , "frmBastan_SaleMaly");

                // Trace with rows (PA 5, cheque A, 100), (PA 5, cheque B, 200), (PA 7, cheque C).
                // Row 0 opens header N1 with total 0, then adds 100 and inserts A. Row 1 is the
                // same receipt with a new cheque: the total becomes 300 and B goes under N1. Row 2
                // starts a new receipt: N1 is updated to 300, the total resets, N2 is opened and C
                // is inserted. After the loop, N2 receives its own total.
                for (int i = 0; i < dtL.Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        // Draws from the current year's sequence until the value is not already
                        // used by a tbl_PA row of that year. For example, if the next value is 12
                        // and receipt 12 already exists, 12 is dropped and the next value is
                        // tried. If the SELECT returns no row, the method stops with a message and
                        // false.
                        int resw = 1;
                        while (resw == 1)
                        {
                            Seq_ID_tbl_PA_SalMaly_Eftetahye = "Seq_ID_tbl_PA_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                            dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_ID_tbl_PA_SalMaly_Eftetahye + " AS Last_ID_tbl_PA1");
                            if (dtSearch.Rows.Count > 0)
                            {
                                Last_ID_tbl_PA1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_PA1"].ToString());

                                dtSearch = s1_class.select_Taransaction("select ID_tbl_PA from tbl_PA where ID_tbl_PA=" + Last_ID_tbl_PA1.ToString() + " AND ID_tbl_SalMaly="
                                                                        + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                if (dtSearch.Rows.Count > 0)
                                {
                                    resw = 1;
                                    Last_ID_tbl_PA1 = 0;
                                }
                                else resw = 0;
                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره  رسید پرداخت", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }

                        Last_ID_tbl_PA = Last_ID_tbl_PA1;

                        PA_class.Set_Arz_Fields();

                        PA_class._ID_tbl_PA = Last_ID_tbl_PA;
                        PA_class._ID_tbl_TarafHesab = long.Parse(dtL.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        PA_class._Typ_PA = dtL.Rows[i]["Typ_PA"].ToString();
                        PA_class._Code_HsMt_S2_PA = dtL.Rows[i]["Code_HsMt_S2_PA"].ToString();
                        PA_class._Type_Tafsir_In_Sayer = dtL.Rows[i]["Type_Tafsir_In_Sayer"].ToString();
                        // The new receipt is dated with the opening-document date from
                        // txtDate_Eftetahye rather than the old receipt's date; only the time
                        // comes from the clock.
                        PA_class._Date_PA = txtDate_Eftetahye.Text;
                        PA_class._Dt_C_PA = txtDate_Eftetahye.Text;
                        PA_class._Tm_C_PA = System.DateTime.Now.ToString("HH:mm:ss");
                        PA_class._Desc_PA = " انتقال رسید پرداخت از سال مالی" + Old_Title_SalMaly;
                        PA_class._ID_tbl_Sandog = 0;
                        PA_class._M_Frm_S = 0;
                        PA_class._Dat_T_S = "";
                        PA_class._N_R_S = "";
                        PA_class._DC_Frm_S = "";
                        // On row 0 TotalCheck is still 0, so the header is inserted with zero
                        // totals. The real sum is written later by Update_J_PA_Chek_Taransaction,
                        // either when the group ends or after the loop.
                        PA_class._J_PA_Chek = TotalCheck;
                        PA_class._J_PA_H = 0;
                        PA_class._J_PA_Sayer = 0;
                        PA_class._J_PA = TotalCheck;
                        PA_class._Use_AvalD = true;
                        PA_class._C_B_frm = "BG_P";
                        PA_class._ID_tbl_S1 = 0;

                        // The carried-over flag on the header is what
                        // Del_Khrj_Check_From_Next_Year1 filters on (Trans_Frm_Old_PA=1) when it
                        // removes these receipts again.
                        PA_class._Trans_Frm_Old_PA = true;

                        // The acting user always comes from the first row of dtPermissionUser; an
                        // empty table throws here and ends in the catch.
                        PA_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                        if ((!PA_class.Insert_Taransaction())) throw new Exception();

                        TotalCheck += Convert.ToDouble(dtL.Rows[i]["Mablagh_Chek"].ToString());

                        // The counterpart lookup depends on Typ_PA. Typ_PA_TAN_Riy reads
                        // tbl_Tankhah joined to tbl_TarafHesab, Typ_PA_Bank reads tbl_Hesab, and
                        // each of these sets a fixed detail code.
                        if (dtL.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy")
                        {
                            dtL2 = sarfasl_class.select_Taransaction(@"select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,
                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,
                                                  tbl_TarafHesab.Name_TarafHesab
                                                  from tbl_Tankhah 
                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab 
                                                  where ID_tbl_Tankhah=" + long.Parse(dtL.Rows[i]["ID_tbl_TarafHesab"].ToString()).ToString());
                            Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "110105";
                        }
                        if (dtL.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Bank")
                        {
                            dtL2 = sarfasl_class.select_Taransaction(@"select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,
                                                  ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab
                                                  from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(dtL.Rows[i]["ID_tbl_TarafHesab"].ToString()).ToString());
                            Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "110101";
                        }
                        if (dtL.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                        {
                            // For Typ_PA_Sarfasl, the name and code come from the procedure, using
                            // the old receipt id and the old year. The code is taken from the
                            // row's own Code_HsMt_S2_PA.
                            dtL2 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_NameCode_TarafHesab_PA"
                                    , "", long.Parse(dtL.Rows[i]["ID_tbl_PA"].ToString()), Old_ID_tbl_SalMaly
                                    , "frmBastan_SaleMaly");

                            Code_Hesab_Sarfasl_Tafsil_V_P_Ch = dtL.Rows[i]["Code_HsMt_S2_PA"].ToString();
                        }
                        else //Typ_PA_TA=طرف حساب عمومی
                        {
                            // Every type other than Typ_PA_Sarfasl reaches this branch, so dtL2 is
                            // loaded from tbl_TarafHesab. The switch sets a code only for the
                            // three listed types and keeps the earlier value for any other type.
                            dtL2 = da_class.select_Taransaction("select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab="
                                                                        + dtL.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            switch (dtL.Rows[i]["Typ_PA"].ToString())
                            {
                                case "Typ_PA_MSH":
                                    Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "110301";
                                    break;
                                case "Typ_PA_TA":
                                    Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "210101";
                                    break;
                                case "Typ_PA_KA":
                                    Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "210209";
                                    break;
                            }
                        }

                        // The new cheque-spend row keeps the old year's DA and received-cheque ids
                        // and points at the new header. It is marked final and carried over.
                        Khrj_Ch_class._ID_tbl_DA = long.Parse(dtL.Rows[i]["ID_tbl_DA"].ToString());
                        Khrj_Ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtL.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                        Khrj_Ch_class._ID_tbl_PA = Last_ID_tbl_PA;
                        Khrj_Ch_class._Is_Final_Reg = true;
                        Khrj_Ch_class._Trans_Frm_Old_Khrj_Ch = true;

                        Khrj_Ch_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                        if ((!Khrj_Ch_class.Insert_Taransaction())) throw new Exception();

                        // The newest tbl_Khrj_Ch row for this user in the current year is taken as
                        // the row just inserted. If the query returns nothing, Rows[0] throws and
                        // the catch ends the method.
                        dtSearch = Khrj_Ch_class.select_Taransaction("select ID_tbl_Khrj_Ch from tbl_Khrj_Ch where ID_tbl_Users="
                                                + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()
                                                + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                                + " order by ID_tbl_Khrj_Ch desc");


                        V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_Khrj_Ch"].ToString());
                        // Every carried-over cheque gets the same status row: the fixed accounts
                        // 110302001 and 110302, status rdoKhrj_Shode with its Persian label, the
                        // opening date and the current time.
                        V_Khrj_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = "110302001";
                        V_Khrj_Ch_class._Code_Hesab_Sarfasl_Moein_V_Khrj_Ch = "110302";
                        V_Khrj_Ch_class._Dat_V_Khrj_Ch = txtDate_Eftetahye.Text;
                        V_Khrj_Ch_class._Tim_V_Khrj_Ch = System.DateTime.Now.ToString("HH:mm:ss");
                        V_Khrj_Ch_class._rdoEnglish_V_Khrj_Ch = "rdoKhrj_Shode";
                        V_Khrj_Ch_class._rdoPersian_V_Khrj_Ch = "خرج به طرفحساب";
                        V_Khrj_Ch_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        V_Khrj_Ch_class._Trans_Frm_Old = true;

                        if ((!V_Khrj_Ch_class.Insert_Taransaction())) throw new Exception();
                    }
                    else
                    {
                        if (i >= 1)
                        {
                            // A change of ID_tbl_PA from the previous row closes the open receipt.
                            // Its total is written to Last_ID_tbl_PA before a new id is drawn, and
                            // the counter then restarts at 0.
                            if (long.Parse(dtL.Rows[i]["ID_tbl_PA"].ToString()) != long.Parse(dtL.Rows[i - 1]["ID_tbl_PA"].ToString()))
                            {
                                PA_class._J_PA_Chek = TotalCheck;
                                PA_class._J_PA = TotalCheck;
                                PA_class._ID_tbl_PA = Last_ID_tbl_PA;
                                // PA_class is shared, so its id and totals are set just above;
                                // otherwise the update would hit whichever header PA_class last
                                // pointed at.
                                if ((!PA_class.Update_J_PA_Chek_Taransaction())) throw new Exception();
                                TotalCheck = 0;

                                // This is the same collision-skipping draw used for row 0, again
                                // from the current year's sequence.
                                int resw = 1;
                                while (resw == 1)
                                {
                                    Seq_ID_tbl_PA_SalMaly_Eftetahye = "Seq_ID_tbl_PA_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_ID_tbl_PA_SalMaly_Eftetahye + " AS Last_ID_tbl_PA1");
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        Last_ID_tbl_PA1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_PA1"].ToString());

                                        dtSearch = s1_class.select_Taransaction("select ID_tbl_PA from tbl_PA where ID_tbl_PA=" + Last_ID_tbl_PA1.ToString() + " AND ID_tbl_SalMaly="
                                                                                + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                        if (dtSearch.Rows.Count > 0)
                                        {
                                            resw = 1;
                                            Last_ID_tbl_PA1 = 0;
                                        }
                                        else resw = 0;
                                    }
                                    else
                                    {
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره  رسید پرداخت", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }

                                Last_ID_tbl_PA = Last_ID_tbl_PA1;

                                PA_class.Set_Arz_Fields();

                                // The new header is filled with the same fixed values as the first
                                // one, only with this row's party, type and codes, and again
                                // starts with zero totals.
                                PA_class._ID_tbl_PA = Last_ID_tbl_PA;
                                PA_class._ID_tbl_TarafHesab = long.Parse(dtL.Rows[i]["ID_tbl_TarafHesab"].ToString());
                                PA_class._Code_HsMt_S2_PA = dtL.Rows[i]["Code_HsMt_S2_PA"].ToString();
                                PA_class._Type_Tafsir_In_Sayer = dtL.Rows[i]["Type_Tafsir_In_Sayer"].ToString();
                                PA_class._Typ_PA = dtL.Rows[i]["Typ_PA"].ToString();
                                PA_class._Date_PA = txtDate_Eftetahye.Text;
                                PA_class._Dt_C_PA = txtDate_Eftetahye.Text;
                                PA_class._Tm_C_PA = System.DateTime.Now.ToString("HH:mm:ss");
                                PA_class._Desc_PA = " انتقال رسید پرداخت از سال مالی" + Old_Title_SalMaly;
                                PA_class._ID_tbl_Sandog = 0;
                                PA_class._M_Frm_S = 0;
                                PA_class._Dat_T_S = "";
                                PA_class._N_R_S = "";
                                PA_class._DC_Frm_S = "";
                                PA_class._J_PA_Chek = TotalCheck;
                                PA_class._J_PA_H = 0;
                                PA_class._J_PA_Sayer = 0;
                                PA_class._J_PA = TotalCheck;
                                PA_class._Use_AvalD = true;
                                PA_class._C_B_frm = "BG_P";
                                PA_class._ID_tbl_S1 = 0;

                                PA_class._Trans_Frm_Old_PA = true;

                                PA_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                                if ((!PA_class.Insert_Taransaction())) throw new Exception();

                                TotalCheck += Convert.ToDouble(dtL.Rows[i]["M_P_Ch"].ToString());

                                if (dtL.Rows[i]["Typ_PA"].ToString() == "Typ_PA_TAN_Riy")
                                {
                                    dtL2 = sarfasl_class.select_Taransaction(@"select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,
                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,
                                                  tbl_TarafHesab.Name_TarafHesab
                                                  from tbl_Tankhah 
                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab 
                                                  where ID_tbl_Tankhah=" + long.Parse(dtL.Rows[i]["ID_tbl_TarafHesab"].ToString()).ToString());
                                    Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "110105";
                                }
                                if (dtL.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Bank")
                                {
                                    dtL2 = sarfasl_class.select_Taransaction(@"select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,
                                                  ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab
                                                  from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(dtL.Rows[i]["ID_tbl_TarafHesab"].ToString()).ToString());
                                    Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "110101";
                                }
                                if (dtL.Rows[i]["Typ_PA"].ToString() == "Typ_PA_Sarfasl")
                                {
                                    dtL2 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Rasid_D_P_To_Transfer("Proc_Rsd_D_P_To_Transfr", "select_NameCode_TarafHesab_PA"
                                            , "", long.Parse(dtL.Rows[i]["ID_tbl_PA"].ToString()), Old_ID_tbl_SalMaly
                                            , "frmBastan_SaleMaly");

                                    Code_Hesab_Sarfasl_Tafsil_V_P_Ch = dtL.Rows[i]["Code_HsMt_S2_PA"].ToString();
                                }
                                else //Typ_PA_TA=طرف حساب عمومی
                                {
                                    dtL2 = da_class.select_Taransaction("select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab="
                                        + long.Parse(dtL.Rows[i]["ID_tbl_TarafHesab"].ToString()).ToString());
                                    switch (dtL.Rows[i]["Typ_PA"].ToString())
                                    {
                                        case "Typ_PA_MSH":
                                            Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "110301";
                                            break;
                                        case "Typ_PA_TA":
                                            Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "210101";
                                            break;
                                        case "Typ_PA_KA":
                                            Code_Hesab_Sarfasl_Tafsil_V_P_Ch = "210209";
                                            break;
                                    }
                                }

                                // The first cheque of the new group is attached to the header that
                                // was just inserted, not to the previous group's header.
                                Khrj_Ch_class._ID_tbl_DA = long.Parse(dtL.Rows[i]["ID_tbl_DA"].ToString());
                                Khrj_Ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtL.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                                Khrj_Ch_class._ID_tbl_PA = Last_ID_tbl_PA;
                                Khrj_Ch_class._Is_Final_Reg = true;
                                Khrj_Ch_class._Trans_Frm_Old_Khrj_Ch = true;
                                Khrj_Ch_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                                if ((!Khrj_Ch_class.Insert_Taransaction())) throw new Exception();

                                // The read-back again relies on the newest row for this user and
                                // year being the row just inserted.
                                dtSearch = Khrj_Ch_class.select_Taransaction("select ID_tbl_Khrj_Ch from tbl_Khrj_Ch where ID_tbl_Users="
                                                        + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()
                                                        + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                                        + " order by ID_tbl_Khrj_Ch desc");

                                V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_Khrj_Ch"].ToString());
                                V_Khrj_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = "110302001";
                                V_Khrj_Ch_class._Code_Hesab_Sarfasl_Moein_V_Khrj_Ch = "110302";
                                V_Khrj_Ch_class._Dat_V_Khrj_Ch = txtDate_Eftetahye.Text;
                                V_Khrj_Ch_class._Tim_V_Khrj_Ch = System.DateTime.Now.ToString("HH:mm:ss");
                                V_Khrj_Ch_class._rdoEnglish_V_Khrj_Ch = "rdoKhrj_Shode";
                                V_Khrj_Ch_class._rdoPersian_V_Khrj_Ch = "خرج به طرفحساب";

                                V_Khrj_Ch_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                V_Khrj_Ch_class._Trans_Frm_Old = true;

                                if ((!V_Khrj_Ch_class.Insert_Taransaction())) throw new Exception();
                            }
                            else if (long.Parse(dtL.Rows[i]["ID_tbl_PA"].ToString()) == long.Parse(dtL.Rows[i - 1]["ID_tbl_PA"].ToString())
                                 && long.Parse(dtL.Rows[i]["ID_tbl_Daryaft_Chek"].ToString()) != long.Parse(dtL.Rows[i - 1]["ID_tbl_Daryaft_Chek"].ToString()))
                            {
                                // Same receipt, different cheque: the amount is added and a new
                                // cheque row and status row are attached to the open header. A row
                                // that repeats both the receipt and the cheque of the previous row
                                // matches neither branch, so it is skipped and its amount is not
                                // counted.
                                TotalCheck += Convert.ToDouble(dtL.Rows[i]["Mablagh_Chek"].ToString());

                                Khrj_Ch_class._ID_tbl_DA = long.Parse(dtL.Rows[i]["ID_tbl_DA"].ToString());
                                Khrj_Ch_class._ID_tbl_Daryaft_Chek = long.Parse(dtL.Rows[i]["ID_tbl_Daryaft_Chek"].ToString());
                                Khrj_Ch_class._ID_tbl_PA = Last_ID_tbl_PA;
                                Khrj_Ch_class._Is_Final_Reg = true;
                                Khrj_Ch_class._Trans_Frm_Old_Khrj_Ch = true;
                                Khrj_Ch_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                                if ((!Khrj_Ch_class.Insert_Taransaction())) throw new Exception();

                                dtSearch = Khrj_Ch_class.select_Taransaction("select ID_tbl_Khrj_Ch from tbl_Khrj_Ch where ID_tbl_Users="
                                                        + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()
                                                        + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                                        + " order by ID_tbl_Khrj_Ch desc");

                                V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[0]["ID_tbl_Khrj_Ch"].ToString());
                                V_Khrj_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = "110302001";
                                V_Khrj_Ch_class._Code_Hesab_Sarfasl_Moein_V_Khrj_Ch = "110302";
                                V_Khrj_Ch_class._Dat_V_Khrj_Ch = txtDate_Eftetahye.Text;
                                V_Khrj_Ch_class._Tim_V_Khrj_Ch = System.DateTime.Now.ToString("HH:mm:ss");
                                V_Khrj_Ch_class._rdoEnglish_V_Khrj_Ch = "rdoKhrj_Shode";
                                V_Khrj_Ch_class._rdoPersian_V_Khrj_Ch = "خرج به طرفحساب";

                                V_Khrj_Ch_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                                V_Khrj_Ch_class._Trans_Frm_Old = true;

                                if ((!V_Khrj_Ch_class.Insert_Taransaction())) throw new Exception();
                            }
                        }
                    }
                }

                // Closes the last group. Without this update the final header would keep the zero
                // totals it was inserted with. When dtL is empty, no header exists and nothing is
                // updated.
                if (dtL.Rows.Count > 0)
                {
                    PA_class._J_PA_Chek = TotalCheck;
                    PA_class._J_PA = TotalCheck;
                    PA_class._ID_tbl_PA = Last_ID_tbl_PA;
                    if ((!PA_class.Update_J_PA_Chek_Taransaction())) throw new Exception();
                }

                return true;
            }
            catch (Exception e)
            {
                // A false from any insert or update, a failed parse, or a missing row all end
                // here: the error is shown and false is returned. Rows inserted before the failure
                // are not removed by this method.
                FarsiMessageBox.MsgBox.ShowMessage(0, e.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Checks only the cheques carried into the current year (Trans_Frm_Old_Khrj_Ch=1). If any
        /// of their status rows is rdoBargashti, it shows the message and returns false. Otherwise
        /// it returns true, including when no such cheque exists.
        /// </summary>
        private bool Del_Khrj_Check_From_Next_Year()
        {
            try
            {
                // The results go into the form-level dtSearch and dtSearch1, replacing earlier
                // contents that other methods may have left there.
                dtSearch = s1_class.select_Taransaction("select ID_tbl_Khrj_Ch from tbl_Khrj_Ch where Trans_Frm_Old_Khrj_Ch=1 and ID_tbl_SalMaly="
                                                            + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                for (int j = 0; j < dtSearch.Rows.Count; j++)
                {
                    dtSearch1 = s1_class.select_Taransaction("select rdoEnglish_V_Khrj_Ch,Trans_Frm_Old from tbl_V_Khrj_Ch where ID_tbl_Khrj_Ch="
                                                            + dtSearch.Rows[j]["ID_tbl_Khrj_Ch"].ToString() + " order by ID_tbl_V_Khrj_Ch desc");
                    // Every status row is scanned, not only the newest, so a cheque that was ever
                    // marked rdoBargashti blocks the deletion.
                    for (int i = 0; i < dtSearch1.Rows.Count; i++)
                    {
                        if (dtSearch1.Rows[i]["rdoEnglish_V_Khrj_Ch"].ToString() == "rdoBargashti")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, "سند افتتاحیه قابل حذف نمی باشد، رسید پرداخت انتقال یافته به سال مالی جاری تغییر وضعیت پیدا کرده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, e.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Removes the carried-over receipts of the current year together with the rows that depend
        /// on them. Status rows go first, then cheques, then the header, so no row is left pointing
        /// at a deleted parent. The first failed delete aborts the remaining work and returns
        /// false.
        /// </summary>
        private bool Del_Khrj_Check_From_Next_Year1() //حذف سند رسید پرداخت منتقل شده به سال مالی جدید
        {
            try
            {

                // Only receipts flagged as carried over in the current year that have spent
                // cheques in the same year are taken, each receipt once.
                dtSearch = s1_class.select_Taransaction(@"select distinct tbl_PA.ID_tbl_PA from tbl_PA
                                                        inner join tbl_Khrj_Ch on tbl_PA.ID_tbl_PA=tbl_Khrj_Ch.ID_tbl_PA
                                                        where tbl_PA.Trans_Frm_Old_PA=1 and tbl_PA.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                                        + " and tbl_Khrj_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                for (int j = 0; j < dtSearch.Rows.Count; j++)
                {
                    // Finds the status rows of all cheques under this receipt in the current year;
                    // they are deleted one at a time, newest first.
                    dtSearch1 = s1_class.select_Taransaction("select ID_tbl_V_Khrj_Ch from tbl_V_Khrj_Ch where ID_tbl_Khrj_Ch in (select ID_tbl_Khrj_Ch from tbl_Khrj_Ch where ID_tbl_PA="
                                                            + dtSearch.Rows[j]["ID_tbl_PA"].ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                                            + ") order by ID_tbl_V_Khrj_Ch desc");
                    for (int i = 0; i < dtSearch1.Rows.Count; i++)
                    {
                        V_Khrj_Ch_class._ID_tbl_V_Khrj_Ch = long.Parse(dtSearch1.Rows[i]["ID_tbl_V_Khrj_Ch"].ToString());
                        if ((!V_Khrj_Ch_class.Delete_Taransaction())) throw new Exception();
                    }

                    // Every spent cheque linked to the receipt is removed, so the receipt header
                    // can be deleted next.
                    dtSearch1 = s1_class.select_Taransaction("select ID_tbl_Khrj_Ch from tbl_Khrj_Ch where ID_tbl_PA="
                                                            + dtSearch.Rows[j]["ID_tbl_PA"].ToString());
                    for (int i = 0; i < dtSearch1.Rows.Count; i++)
                    {
                        // Khrj_Ch_class is shared, so its id is set again before each delete.
                        Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch1.Rows[i]["ID_tbl_Khrj_Ch"].ToString());
                        if ((!Khrj_Ch_class.Delete_Taransaction())) throw new Exception();
                    }

                    // The header is deleted last, once its cheques are gone.
                    PA_class._ID_tbl_PA = long.Parse(dtSearch.Rows[j]["ID_tbl_PA"].ToString());
                    if ((!PA_class.Delete_Taransaction())) throw new Exception();
                }

                return true;
            }
            catch (Exception e)
            {
                // Deletes that already succeeded before a failure are not restored by this method;
                // it only reports the failure and returns false.
                FarsiMessageBox.MsgBox.ShowMessage(0, e.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
