/*
 * Saves one tbl_Eyd record together with its per-person rows from the grid dg, its attached files
 * and a linked accounting voucher (tbl_S1 header plus tbl_S2 lines). The method takes the insert
 * path when ID_tbl_Eyd1 is 0 and the update path otherwise. Both paths copy each grid row into
 * Aglm_Eydi_Class, copy attachment rows from GlobalVars.dtPeyvast_Factors through files_F_class,
 * and build voucher lines through s2_class from the Proc_tbl_Eyd results Load_Hsb_Sazm and
 * Load_Hsb_Sazm1. The _Taransaction data calls all run before the commit on
 * DataLayer.DataAccessLayer.objTrans, and a false return from any of them is turned into an
 * exception so the catch block rolls back. Form fields shared with other handlers include
 * ID_tbl_Eyd1, Variable_ID_tbl_S1, dtSearch, the counter i and dt_Old_S.
 */
using Microsoft.Win32;
using EvlaLix.Properties;
using System;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmEydi : Form
    {
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The mode is captured before the try because the insert path assigns ID_tbl_Eyd1
            // partway through. The catch block uses this flag to put the form back into insert
            // mode after a failure.
            bool is_Insert_Path = this.ID_tbl_Eyd1 == 0;
            try
            {
                // The cursor is reset to Default on validation failure, after a successful save,
                // and in the catch block.
                this.Cursor = Cursors.WaitCursor;

                // Check_Valid_Values decides whether anything is saved at all. When it returns
                // false, only the cursor is restored, and the finally block still closes con1.
                if (!Check_Valid_Values())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                // A zero ID means the record has not been stored yet, so a new tbl_Eyd row, new
                // detail rows, a new voucher header and new voucher lines are created.
                if (this.ID_tbl_Eyd1 == 0)//Insert_Taransaction
                {
                    // Only one tbl_Eyd record is allowed per month index (Current_Index_Mah) and
                    // fiscal year. If any row already matches, the save stops with a message, and
                    // con1 is still closed by the finally block.
                    dtSearch = S1_Class.select("select ID_tbl_Eyd from tbl_Eyd where Mh=" + Current_Index_Mah.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت عیدی توسط فرم دیگری برای ماه جاری قبلا به ثبت است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    //ایجاد شماره فاکتور
                    int f = 1;
                    // The loop repeats until txtN_Eyd holds a number not yet used in this fiscal
                    // year. Example: the box holds "5" and 5 already exists; the max query returns
                    // a non-empty value, so the box becomes "6" and 6 is checked on the next pass.
                    // If the max is empty, the box is set to "1" and checked again.
                    while (f == 1)
                    {
                        // int.Parse throws a FormatException on a non-numeric box. Because this is
                        // inside the try, that exception ends in the catch block.
                        dtSearch = Eydi_Class.select("select N_Eyd from tbl_Eyd where N_Eyd=" + int.Parse(txtN_Eyd.Text).ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)//یک شماره فاکتور تکراری است
                        {
                            f = 1;
                            dtSearch = S1_Class.select("select max(N_Eyd) as Last_N_Eyd from tbl_Eyd where " + "ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_Eyd"].ToString() != "")
                                txtN_Eyd.Text = (int.Parse(txtN_Eyd.Text) + 1).ToString();
                            else txtN_Eyd.Text = "1";
                        }
                        else f = 0;//این شماره فاکتور تکراری نمیباشد
                    }

                    //ثبت اولیه رکورد بدون فایل
                    Eydi_Class._N_Eyd = int.Parse(txtN_Eyd.Text);
                    // The header row is inserted first with _ID_tbl_PA1 set to 0 and no voucher
                    // link. The voucher ID is attached afterwards through
                    // Update_ID_tbl_S1_Taransaction, once the voucher header exists.
                    Eydi_Class._Mh = Current_Index_Mah;
                    Eydi_Class._Dt = txtDt.Text;
                    // The creation date is converted to the Shamsi calendar by Tarikh_Shamsi. The
                    // time uses a 24-hour "HH:mm:ss" format, so 14:05:09 is stored as "14:05:09".
                    Eydi_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                    Eydi_Class._Tm_C = System.DateTime.Now.ToString("HH:mm:ss");
                    Eydi_Class._ID_tbl_PA1 = 0;
                    if (!Eydi_Class.Insert_Taransaction()) throw new Exception();

                    // The new key is read back as the highest ID_tbl_Eyd for this fiscal year and
                    // the user in the first row of dtPermissionUser. It is read inside the
                    // transaction, so the uncommitted row inserted just before is visible.
                    dtSearch = S1_Class.select_Taransaction("select top(1) ID_tbl_Eyd from tbl_Eyd" +
                                                                        " where " +
                                                                            "ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and " +
                                                                            "ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " " +
                                                                            "order by ID_tbl_Eyd desc");
                    // From here on ID_tbl_Eyd1 is non-zero. If a later step fails, the catch block
                    // resets it to 0 so the next click takes the insert path again.
                    ID_tbl_Eyd1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Eyd"].ToString());

                    // Each grid row becomes one tbl_Aglm_Eyd row linked to ID_tbl_Eyd1. A null
                    // cell Value, or text that does not parse, throws and rolls back the whole
                    // save.
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        Aglm_Eydi_Class._ID_tbl_Eyd = this.ID_tbl_Eyd1;
                        Aglm_Eydi_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                        Aglm_Eydi_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                        Aglm_Eydi_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                        Aglm_Eydi_Class._Auto_Karkard = double.Parse(dg["Auto_Karkard", i].Value.ToString());
                        Aglm_Eydi_Class._NoAuto_Karkard = double.Parse(dg["NoAuto_Karkard", i].Value.ToString());
                        // When Is_Ml is false, the three tax-related fields are zeroed and _Mbg
                        // equals the rounded Mbg1. Example: Mbg1 "1250000.6" gives 1250001 for
                        // both _Mbg1 and _Mbg. When Is_Ml is true, the grid's Moaf and Mbg_Ml
                        // values are kept, and _Mbg comes from the Mbg column instead.
                        if (!Convert.ToBoolean(dg["Is_Ml", i].Value.ToString()))
                        {
                            // Math.Round uses banker's rounding by default, so 2.5 becomes 2 and
                            // 3.5 becomes 4.
                            Aglm_Eydi_Class._Mbg1 = Math.Round(double.Parse(dg["Mbg1", i].Value.ToString()));
                            Aglm_Eydi_Class._Is_Ml = false;
                            Aglm_Eydi_Class._Moaf_DMal_Eyd = 0;
                            Aglm_Eydi_Class._Moaf_MMal_Eyd = 0;
                            Aglm_Eydi_Class._Mbg_Ml = 0;
                            Aglm_Eydi_Class._Mbg = Math.Round(double.Parse(dg["Mbg1", i].Value.ToString()));
                        }
                        else
                        {
                            Aglm_Eydi_Class._Mbg1 = Math.Round(double.Parse(dg["Mbg1", i].Value.ToString()));
                            Aglm_Eydi_Class._Is_Ml = true;
                            Aglm_Eydi_Class._Moaf_DMal_Eyd = double.Parse(dg["Moaf_DMal_Eyd", i].Value.ToString());
                            Aglm_Eydi_Class._Moaf_MMal_Eyd = double.Parse(dg["Moaf_MMal_Eyd", i].Value.ToString());
                            Aglm_Eydi_Class._Mbg_Ml = double.Parse(dg["Mbg_Ml", i].Value.ToString());
                            Aglm_Eydi_Class._Mbg = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                        }
                        // Each Ksr flag starts as false and becomes true only when its cell is
                        // non-null, non-empty and converts to true. A non-boolean string such as
                        // "x" makes Convert.ToBoolean throw.
                        Aglm_Eydi_Class._Ksr_Ghyb = false;
                        Aglm_Eydi_Class._Ghibt = double.Parse(dg["Ghibt", i].Value.ToString());
                        if (dg["Ksr_Ghyb", i].Value != null && dg["Ksr_Ghyb", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Ghyb", i].Value.ToString())) Aglm_Eydi_Class._Ksr_Ghyb = true;
                        Aglm_Eydi_Class._Ksr_Mkhs_Bed_Hog = false;
                        Aglm_Eydi_Class._Morkhs_Bed_Hog = double.Parse(dg["Morkhs_Bed_Hog", i].Value.ToString());
                        if (dg["Ksr_Mkhs_Bed_Hog", i].Value != null && dg["Ksr_Mkhs_Bed_Hog", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Mkhs_Bed_Hog", i].Value.ToString())) Aglm_Eydi_Class._Ksr_Mkhs_Bed_Hog = true;
                        Aglm_Eydi_Class._Ksr_Sat = false;
                        Aglm_Eydi_Class._Kasr_Kar = double.Parse(dg["Kasr_Kar", i].Value.ToString());
                        if (dg["Ksr_Sat", i].Value != null && dg["Ksr_Sat", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Sat", i].Value.ToString())) Aglm_Eydi_Class._Ksr_Sat = true;

                        if (!Aglm_Eydi_Class.Insert_Taransaction()) throw new Exception();

                        // The detail key is recovered as the highest ID_tbl_Aglm_Eyd for this
                        // record and person. It is written back into the grid, so a later save on
                        // the update path finds it greater than zero and updates the row instead
                        // of inserting it.
                        dtSearch = Eydi_Class.select_Taransaction("select max(ID_tbl_Aglm_Eyd) as ID_tbl_Aglm_Eyd from tbl_Aglm_Eyd " +
                                                                                $@"where ID_tbl_Eyd={ID_tbl_Eyd1.ToString()} " +
                                                                                $@"and ID_tbl_TarafHesab={ dg["ID_tbl_TarafHesab", i].Value.ToString()}");
                        dg["ID_tbl_Aglm_Eyd", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Eyd"].ToString();
                    }

                    #region فایل های پیوستی
                    int count = 0;
                    long N_File;
                    int f1;
                    // Attachments are copied only when the global table exists. Each row is
                    // inserted under type "tbl_Eyd", and its new ID_tbl_Files_F is read back as
                    // the newest ID for this record and stored into the same row of
                    // dtPeyvast_Factors.
                    if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                    {
                        count = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int jj = 0; jj < count; jj++)
                        {
                            files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[jj]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[jj]["Extention_Files_F"].ToString();
                            // The cast expects the cell to hold a byte array. A DBNull or any
                            // other type throws an InvalidCastException, which is handled in the
                            // catch block.
                            files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[jj]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = this.ID_tbl_Eyd1;
                            files_F_class._Type_tbl_F = "tbl_Eyd";
                            if (!files_F_class.insert_Taransaction()) throw new Exception();

                            dtSearch = files_F_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + this.ID_tbl_Eyd1.ToString() + " AND Type_tbl_F=N'tbl_Eyd' order by ID_tbl_Files_F desc");
                            ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[jj]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();
                        }
                    }
                    #endregion

                    //ثبت سند حسابداری
                    N_File = 0;
                    // The voucher display number is the year's highest Number_S1 plus one, or 2
                    // when the year has no voucher yet. Example: a highest value of 41 gives 42.
                    // The existence check repeats the loop if that number is already taken.
                    f1 = 1;
                    while (f1 == 1)
                    {
                        dtSearch = S1_Class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());

                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            N_File = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                        else N_File = 2;

                        dtSearch = S1_Class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + N_File.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)//یک شماره لاتین تکراری است
                        {
                            f1 = 1;
                        }
                        else f1 = 0;//این شماره لاتین تکراری نمیباشد
                    }

                    // The voucher key comes from a per-fiscal-year SQL Server sequence named
                    // Seq_ID_tbl_S1_ followed by the year ID. Each NEXT VALUE FOR call advances
                    // the sequence, so a value already present in tbl_S1 is skipped and the next
                    // one is drawn.
                    f1 = 1;
                    while (f1 == 1)
                    {
                        string Seq = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;
                        dtSearch = S1_Class.select_Taransaction($@"SELECT NEXT VALUE FOR {Seq} AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            dtSearch = S1_Class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)//یک شماره لاتین تکراری است
                            {
                                f1 = 1;
                                // The variable is cleared so that no taken ID stays in it while
                                // the loop draws the next value.
                                Variable_ID_tbl_S1 = 0;
                            }
                            else f1 = 0;//این شماره لاتین تکراری نمیباشد
                        }
                        else
                        {
                            // An empty result from the sequence query shows this message and
                            // leaves the method. The finally block closes con1.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                    }


                    // The header row takes the sequence key and display number found above. _J_S1
                    // is the form's total with thousands separators removed, so "1,250,000" parses
                    // as 1250000 under the current culture.
                    S1_Class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                    S1_Class._Number_S1 = N_File;
                    S1_Class._Date_S1 = txtDt.Text;
                    S1_Class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._Desc_S1 = " از بابت عیدی به شماره " + txtN_Eyd.Text.Trim();
                    S1_Class._Type_S1 = "سایر سیستم ها";
                    S1_Class._Type_ES1 = "Sayer";
                    // New vouchers are written with the Vazyat_S1 value "موقت" and Type_ES1
                    // "Sayer", as the literals here set them.
                    S1_Class._Vazyat_S1 = "موقت";
                    S1_Class._J_S1 = double.Parse(txtSum_Mablagh.Text.Trim().Replace(",", ""));
                    S1_Class._Date_C_S1 = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                    S1_Class._Time_C_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    if (!S1_Class.Insert_Taransaction()) throw new Exception();

                    // Linking the header row to the voucher needs both keys, so this runs only
                    // after the tbl_S1 row has been inserted.
                    Eydi_Class._ID_tbl_Eyd = this.ID_tbl_Eyd1;
                    Eydi_Class._ID_tbl_S1 = this.Variable_ID_tbl_S1;

                    if (!Eydi_Class.Update_ID_tbl_S1_Taransaction()) throw new Exception();

                    #region ثبت سند حسابداری طرف حساب های داخل
                    // Load_Hsb_Sazm returns one row per debit line. Each row is written as a debit
                    // of rounded Mbg against the account named in that row. s2_class is reused for
                    // every line, and every field is assigned again before each insert.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Eyd", "Load_Hsb_Sazm", this.ID_tbl_Eyd1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmEydi");

                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Nam_Tafsl_Haz_Eydi"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Cd_Tafsl_Haz_Eydi"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Haz_Eydi"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_Eydi"].ToString();
                        // The group codes are prefixes of the account code: "110203" gives "1102"
                        // and "11". A code shorter than four characters makes Substring throw,
                        // which rolls back the save.
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_Eydi"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_Eydi"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[i]["Name_tbl_Hesab_Haz_Eydi"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_Haz_Eydi"].ToString());
                        s2_class._Desc_S2 = " از بابت عیدی به شماره " + txtN_Eyd.Text.Trim();
                        s2_class._Bedehkar_S2 = Math.Round(double.Parse(dtSearch.Rows[i]["Mbg"].ToString()));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم عیدی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Eyd";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Eyd1;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region ثبت سند حسابداری طرف حساب های مجموعی
                    // Each row of Load_Hsb_Sazm1 is one counterparty and produces two credit
                    // lines: rounded Mbg1 against the payable account and rounded Mbg_Ml against
                    // the Edare_Darayi account. Both lines are tied to that counterparty through
                    // tbl_TarafHesab and ID_tbl_TarafHesab.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Eyd", "Load_Hsb_Sazm1", this.ID_tbl_Eyd1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmEydi");

                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Eydi_Pardakhtani"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Eydi_Pardakhtani"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Eydi_Pardakhtani"].ToString().Substring(0, 4);//کد گروه کل
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Eydi_Pardakhtani"].ToString().Substring(0, 2);//سر فصل سرجمع
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " از بابت عیدی به شماره " + txtN_Eyd.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Math.Round(double.Parse(dtSearch.Rows[i]["Mbg1"].ToString()));
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم عیدی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Eyd";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Eyd1;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();

                        // The second line reuses the same s2_class instance. It overwrites every
                        // field set for the first line, including the description, which changes
                        // to the tax wording.
                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Edare_Darayi"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Edare_Darayi"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Edare_Darayi"].ToString().Substring(0, 4);//کد گروه کل
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Edare_Darayi"].ToString().Substring(0, 2);//سر فصل سرجمع
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " از بابت مالیات عیدی به شماره " + txtN_Eyd.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Math.Round(double.Parse(dtSearch.Rows[i]["Mbg_Ml"].ToString()));
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم عیدی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Eyd";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Eyd1;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    // log_class.insert1 has no _Taransaction suffix, but a false return still
                    // throws before the commit, so the whole save rolls back.
                    log_class._Log_Description = "*ثبت عیدی*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtN_Eyd.Text;
                    log_class._Form_Name = "فرم ثبت عیدی";
                    if (!log_class.insert1()) throw new Exception();

                    // After the commit the transaction is disposed and set to null. If anything
                    // later throws, the null check in the catch block then skips Rollback on a
                    // transaction that is already committed.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    FarsiMessageBox.MsgBox.ShowMessage(0, "عیدی پرسنل با موفقیت ثبت شد", "ثبت عیدی", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // is_Save_Final is set and Load_dt reloads the form only after a successful
                    // commit.
                    this.is_Save_Final = true;
                    Load_dt();
                }//Insert_Taransaction
                else if (this.ID_tbl_Eyd1 != 0)//Update_Taransaction
                {
                    //Update جدول (tbl_Eyd)
                    Eydi_Class._Mh = Current_Index_Mah;
                    // The update path rewrites the month and date on the existing tbl_Eyd row. It
                    // does not change N_Eyd, and it does not re-run the duplicate-month check.
                    Eydi_Class._Dt = txtDt.Text;
                    Eydi_Class._ID_tbl_Eyd = ID_tbl_Eyd1;
                    if (!Eydi_Class.Update_Taransaction()) throw new Exception();

                    //آخری آپدیت کردن (tbl_Eyd)
                    Eydi_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                    // The last-update stamp uses the same Shamsi date and "HH:mm:ss" time format
                    // as the creation stamp.
                    Eydi_Class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    if (!Eydi_Class.Update_LastUp_Taransaction()) throw new Exception();

                    //Insert,Update جدول عیدی هر فردی
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // Each grid row is read exactly as on the insert path. Rows whose hidden
                        // ID_tbl_Aglm_Eyd is greater than zero are updated, and the others are
                        // inserted.
                        Aglm_Eydi_Class._ID_tbl_Eyd = this.ID_tbl_Eyd1;
                        Aglm_Eydi_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                        Aglm_Eydi_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                        Aglm_Eydi_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                        Aglm_Eydi_Class._Auto_Karkard = double.Parse(dg["Auto_Karkard", i].Value.ToString());
                        Aglm_Eydi_Class._NoAuto_Karkard = double.Parse(dg["NoAuto_Karkard", i].Value.ToString());
                        if (!Convert.ToBoolean(dg["Is_Ml", i].Value.ToString()))
                        {
                            Aglm_Eydi_Class._Mbg1 = Math.Round(double.Parse(dg["Mbg1", i].Value.ToString()));
                            Aglm_Eydi_Class._Is_Ml = false;
                            Aglm_Eydi_Class._Moaf_DMal_Eyd = 0;
                            Aglm_Eydi_Class._Moaf_MMal_Eyd = 0;
                            Aglm_Eydi_Class._Mbg_Ml = 0;
                            Aglm_Eydi_Class._Mbg = Math.Round(double.Parse(dg["Mbg1", i].Value.ToString()));
                        }
                        else
                        {
                            Aglm_Eydi_Class._Mbg1 = Math.Round(double.Parse(dg["Mbg1", i].Value.ToString()));
                            Aglm_Eydi_Class._Is_Ml = true;
                            Aglm_Eydi_Class._Moaf_DMal_Eyd = double.Parse(dg["Moaf_DMal_Eyd", i].Value.ToString());
                            Aglm_Eydi_Class._Moaf_MMal_Eyd = double.Parse(dg["Moaf_MMal_Eyd", i].Value.ToString());
                            Aglm_Eydi_Class._Mbg_Ml = double.Parse(dg["Mbg_Ml", i].Value.ToString());
                            Aglm_Eydi_Class._Mbg = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                        }
                        Aglm_Eydi_Class._Ksr_Ghyb = false;
                        Aglm_Eydi_Class._Ghibt = double.Parse(dg["Ghibt", i].Value.ToString());
                        if (dg["Ksr_Ghyb", i].Value != null && dg["Ksr_Ghyb", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Ghyb", i].Value.ToString())) Aglm_Eydi_Class._Ksr_Ghyb = true;
                        Aglm_Eydi_Class._Ksr_Mkhs_Bed_Hog = false;
                        Aglm_Eydi_Class._Morkhs_Bed_Hog = double.Parse(dg["Morkhs_Bed_Hog", i].Value.ToString());
                        if (dg["Ksr_Mkhs_Bed_Hog", i].Value != null && dg["Ksr_Mkhs_Bed_Hog", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Mkhs_Bed_Hog", i].Value.ToString())) Aglm_Eydi_Class._Ksr_Mkhs_Bed_Hog = true;
                        Aglm_Eydi_Class._Ksr_Sat = false;
                        Aglm_Eydi_Class._Kasr_Kar = double.Parse(dg["Kasr_Kar", i].Value.ToString());
                        if (dg["Ksr_Sat", i].Value != null && dg["Ksr_Sat", i].Value.ToString() != "" && Convert.ToBoolean(dg["Ksr_Sat", i].Value.ToString())) Aglm_Eydi_Class._Ksr_Sat = true;
                        // long.Parse needs the hidden ID cell to hold a number, so new grid rows
                        // must carry 0 there rather than an empty value. An empty value throws.
                        if (long.Parse(dg["ID_tbl_Aglm_Eyd", i].Value.ToString()) > 0)
                        {
                            Aglm_Eydi_Class._ID_tbl_Aglm_Eyd = long.Parse(dg["ID_tbl_Aglm_Eyd", i].Value.ToString());
                            if (!Aglm_Eydi_Class.Update_Taransaction()) throw new Exception();
                        }
                        else//else تشخیص درج رکورد جدید
                        {
                            if (!Aglm_Eydi_Class.Insert_Taransaction()) throw new Exception();
                            // A newly inserted detail row gets its key by the same max lookup as
                            // on the insert path, and the key is stored back into the grid.
                            dtSearch = Eydi_Class.select_Taransaction("select max(ID_tbl_Aglm_Eyd) as ID_tbl_Aglm_Eyd from tbl_Aglm_Eyd " +
                                                                                    $@"where ID_tbl_Eyd={this.ID_tbl_Eyd1.ToString()} " +
                                                                                    $@"and ID_tbl_TarafHesab={dg["ID_tbl_TarafHesab", i].Value.ToString()}");
                            dg["ID_tbl_Aglm_Eyd", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Eyd"].ToString();
                        }
                    }
                    //Update جدول (tbl_S1)
                    S1_Class._Date_S1 = txtDt.Text;
                    S1_Class._Time_S1 = System.DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._Desc_S1 = " از بابت عیدی به شماره " + txtN_Eyd.Text.Trim();
                    S1_Class._J_S1 = double.Parse(txtSum_Mablagh.Text.Trim().Replace(",", ""));
                    S1_Class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The voucher header is updated by Variable_ID_tbl_S1. That field is not
                    // assigned anywhere on this path, so it must already hold the linked voucher's
                    // key when the update starts.
                    S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!S1_Class.Update_Taransaction()) throw new Exception();
                    //آخری آپدیت کردن (tbl_S1)
                    S1_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                    S1_Class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    S1_Class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                    if (!S1_Class.Update_LastUp_Taransaction()) throw new Exception();

                    #region Delete ثبت سند حسابداری
                    // Only the old voucher lines whose Created_By_Tb_N_S2 is "tbl_Eyd" are deleted
                    // from dt_Old_S. Lines created by other sources stay, and the tbl_Eyd lines
                    // are then built again from the stored procedure results.
                    for (int k = 0; k < dt_Old_S.Rows.Count; k++)
                    {
                        if (dt_Old_S.Rows[k]["Created_By_Tb_N_S2"].ToString() == "tbl_Eyd")
                        {
                            s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[k]["ID_tbl_S2"].ToString());
                            if (!s2_class.Delete_Taransaction()) throw new Exception();
                        }
                    }

                    #region ثبت سند حسابداری طرف حساب های داخل
                    // The stored procedure is called after the detail rows are written, so the
                    // debit lines are rebuilt from the amounts just saved inside the transaction.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Eyd", "Load_Hsb_Sazm", this.ID_tbl_Eyd1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmEydi");

                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Nam_Tafsl_Haz_Eydi"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Cd_Tafsl_Haz_Eydi"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Haz_Eydi"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_Eydi"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_Eydi"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_Eydi"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[i]["Name_tbl_Hesab_Haz_Eydi"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_Haz_Eydi"].ToString());
                        s2_class._Desc_S2 = " از بابت عیدی به شماره " + txtN_Eyd.Text.Trim();
                        // On this path the debit amount is taken as parsed from Mbg.
                        s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم عیدی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Eyd";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Eyd1;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion

                    #region ثبت سند حسابداری طرف حساب های مجموعی
                    // Each counterparty again yields two credit lines, for the payable amount Mbg1
                    // and the tax amount Mbg_Ml.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Eyd", "Load_Hsb_Sazm1", this.ID_tbl_Eyd1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmEydi");

                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Eydi_Pardakhtani"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Eydi_Pardakhtani"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Eydi_Pardakhtani"].ToString().Substring(0, 4);//کد گروه کل
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Eydi_Pardakhtani"].ToString().Substring(0, 2);//سر فصل سرجمع
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " از بابت عیدی به شماره " + txtN_Eyd.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Mbg1"].ToString());
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم عیدی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Eyd";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Eyd1;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();

                        s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Edare_Darayi"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Edare_Darayi"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Edare_Darayi"].ToString().Substring(0, 4);//کد گروه کل
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Edare_Darayi"].ToString().Substring(0, 2);//سر فصل سرجمع
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        s2_class._Desc_S2 = " از بابت مالیات عیدی به شماره " + txtN_Eyd.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Mbg_Ml"].ToString());
                        s2_class._ID_tbl_S1 = this.Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم عیدی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Eyd";
                        s2_class._Created_By_Tb_I_S2 = this.ID_tbl_Eyd1;
                        if (!s2_class.Insert_Taransaction()) throw new Exception();
                    }
                    #endregion
                    #endregion

                    #region بروز رسانی فایل های پیوست
                    // All attachments stored for this record under type "tbl_Eyd" are deleted and
                    // then re-inserted from dtPeyvast_Factors. When that table is null, the stored
                    // attachments are left as they are.
                    int count = 0;
                    if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                    {
                        files_F_class._ID_tbl_F = this.ID_tbl_Eyd1;
                        files_F_class._Type_tbl_F = "tbl_Eyd";
                        if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();
                        count = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int jj = 0; jj < count; jj++)
                        {
                            files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[jj]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[jj]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[jj]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = this.ID_tbl_Eyd1;
                            files_F_class._Type_tbl_F = "tbl_Eyd";
                            if (!files_F_class.insert_Taransaction()) throw new Exception();

                            // Ordering by descending ID returns the file just inserted first, and
                            // its key is written back into the attachment row.
                            dtSearch = files_F_class.select_Taransaction("select ID_tbl_Files_F from tbl_Files_F where ID_tbl_F=" + this.ID_tbl_Eyd1.ToString() + " AND Type_tbl_F=N'tbl_Eyd' order by ID_tbl_Files_F desc");
                            ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[jj]["ID_tbl_Files_F"] = dtSearch.Rows[0]["ID_tbl_Files_F"].ToString();
                        }
                    }
                    #endregion

                    #region ثبت لاگ
                    // The log entry is written inside the same try block before the commit, so a
                    // failure here also rolls back the edit.
                    log_class._Log_Description = "*ویرایش عیدی*" + Environment.NewLine;
                    log_class._Log_Description += " شماره: " + txtN_Eyd.Text;
                    log_class._Form_Name = "فرم ثبت عیدی";
                    if (!log_class.insert1()) throw new Exception();
                    #endregion

                    // The transaction is committed, disposed and set to null, as on the insert
                    // path, so the catch block's null check cannot roll back committed work.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عیدی پرسنل با موفقیت ویرایش شد", "ثبت عیدی", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.is_Save_Final = true;
                    Load_dt();
                }//Update_Taransaction
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On any exception, btnPardakht1 and btnDel are disabled and the exception message
                // is shown. For a bare new Exception() this is the framework's default message
                // text.
                this.Cursor = Cursors.Default;
                this.btnPardakht1.Enabled = false;
                this.btnDel.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // On the insert path this undoes the key assignment made after the header insert,
                // so the rolled-back row is not treated as saved.
                if (is_Insert_Path) this.ID_tbl_Eyd1 = 0;
                // Rollback runs only while a transaction object is still held, which means the
                // failure happened before the commit.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // con1 is closed on every exit from the method, including the early returns, the
                // successful commits and the catch block.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
