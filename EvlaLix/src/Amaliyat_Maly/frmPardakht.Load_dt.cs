/*
 * Loads an existing payment sheet, identified by ID_tbl_PA1 in fiscal year Global_ID_tbl_SalMaly,
 * into the form's dt_Old_* tables, then decides how much of the form stays editable. The header
 * row is read first, and if it is gone the form closes. Otherwise the code loads, in order, the
 * linked document, paid cheques with their detail rows, spent cheques with theirs, account
 * withdrawals, other items and attachments. Detail tables are kept in arrays whose index matches
 * the row index of the parent table. The locking checks run only after all data is loaded, so a
 * locked sheet still shows its contents.
 */
using static ClassLayer.GlobalVars;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        #region Methods

        private void Load_dt()
        {

            try
            {

                // The header row of the payment sheet. Its row count decides below whether the
                // sheet still exists, and its ID_tbl_S1 and Trans_Frm_Old_PA columns steer the
                // later loads.
                dt_Old_PA =  Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Loadt_DT_Pardakht", 0, Global_ID_tbl_SalMaly, "where ID_tbl_PA=" + ID_tbl_PA1, "frmPardakht");


                // dt_Old_Update holds what the Select_Last_Up call returns for this sheet's ID in
                // tbl_PA for the current year. It is read before the existence check, so it is set
                // even when the form then closes.
                dt_Old_Update = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht");

                // Zero rows means the sheet no longer exists. The user is warned, the close flag
                // is set, and the form is closed before any other table is loaded.
                if (dt_Old_PA.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    // The return is needed because Close does not end this method, and the later
                    // steps read dt_Old_PA.Rows[0], which does not exist here.
                    return;
                }

                // A positive ID_tbl_S1 on the header means an accounting document is linked. The
                // document itself is fetched by ID_tbl_S1_Str.
                if (long.Parse(dt_Old_PA.Rows[0]["ID_tbl_S1"].ToString()) > 0)
                {
                    dt_Old_S = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11",

                     ID_tbl_S1_Str, Global_ID_tbl_SalMaly, "", "frmPardakht");

                    // When the linked document's Vazyat_S1 equals the shown status text, all tools
                    // are disabled and a status message is shown. Loading still goes on, so the
                    // data stays visible read-only.
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        Change_Enable_tools(false);
                        LState.Text = "سند برگه پرداخت جاری دائمی شده است، امکان ویرایش وجود ندارد.";
                    }
                }

                // Paid cheques of this sheet are loaded with their cheque number and bank account
                // data, ordered by ID_tbl_P_Ch. The order fixes the index used by the detail array
                // below.
                dt_Old_P_CH = P_Ch_class.select(@"select tbl_D_Ch.N_Ch,
                                                       tbl_D_Ch.ID_tbl_D_Ch,
                                                       tbl_P_Ch.ID_tbl_PA,
                                                       tbl_P_Ch.M_P_Ch,
                                                       tbl_P_Ch.Dt_S_P_Ch,
                                                       tbl_P_Ch.ID_tbl_P_Ch,
                                                       tbl_P_Ch.ID_tbl_TarafHesab,
                                                       tbl_P_Ch.Trans_Frm_Old_PCh,
                                                       tbl_Hesab.Number_Hesab,tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                       from tbl_P_Ch 
                                                       INNER JOIN tbl_D_Ch ON tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                       INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                       where ID_tbl_PA=" + ID_tbl_PA1 + " AND tbl_P_Ch.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly
                                                        + " order by ID_tbl_P_Ch");
                // There is one detail table per paid-cheque row: dt_Old_V_P_ch[I] holds the
                // tbl_V_P_Ch rows of the I-th row of dt_Old_P_CH. With no cheques the array is
                // empty.
                dt_Old_V_P_ch = new DataTable[dt_Old_P_CH.Rows.Count];
                for (int I = 0; I < dt_Old_P_CH.Rows.Count; I++)
                {
                    dt_Old_V_P_ch[I] = P_Ch_class.select(@"SELECT tbl_V_P_Ch.*,tbl_D_Ch.ID_tbl_Hesab,tbl_Sarfasl.Name_Hesab_Sarfasl
                                                        FROM  tbl_P_Ch 
                                                        INNER JOIN tbl_V_P_Ch ON tbl_P_Ch.ID_tbl_P_Ch = tbl_V_P_Ch.ID_tbl_P_Ch 
                                                        INNER JOIN tbl_D_Ch ON tbl_P_Ch.ID_tbl_D_Ch = tbl_D_Ch.ID_tbl_D_Ch
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        where tbl_V_P_Ch.ID_tbl_P_Ch=" + long.Parse(dt_Old_P_CH.Rows[I]["ID_tbl_P_Ch"].ToString()) + "  ORDER BY tbl_V_P_Ch.ID_tbl_V_P_Ch ASC" );
                }

                // Trans_Frm_Old_PA picks the source of the spent-cheque list. When true, the
                // stored procedure also needs the ID of the previous fiscal year.
                if (Convert.ToBoolean(dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"].ToString()))
                {
                    DataTable dtForm = new DataTable();
                    int ID_SalMali = 0;

                    dtForm = s1_class.select(@"select *,ROW_NUMBER() over(order by ID_tbl_SalMaly) as roww
                                                   from tbl_SalMaly order by ID_tbl_SalMaly asc");

                    // Fiscal years are scanned in ascending ID order, and the ID of the row before
                    // the current year is taken. For example, with IDs 3, 5 and 8 and a current
                    // year of 8, ID_SalMali becomes 5. If the current year is not found, it stays
                    // 0.
                    for (int i = 0; i < dtForm.Rows.Count; i++)
                    {
                        if (int.Parse(dtForm.Rows[i]["ID_tbl_SalMaly"].ToString()) == Global_ID_tbl_SalMaly)
                        {
                            ID_SalMali = int.Parse(dtForm.Rows[i-1]["ID_tbl_SalMaly"].ToString());
                        }
                    }

                    dt_Old_Khrj_Ch = Exec_Proc_Func_Sql_class.Proc_tbl_Khrj_Ch("Proc_tbl_Khrj_Ch", "List_Khrj_Chek", ID_tbl_PA1, Global_ID_tbl_SalMaly, ID_SalMali, "", "frmPardakht");
                }
                else
                {
                    dt_Old_Khrj_Ch = Exec_Proc_Func_Sql_class.Factors("Proc_Darayft_Ch", "List_Khrj_Chek", ID_tbl_PA1, Global_ID_tbl_SalMaly, "", "frmPardakht");
                }

                // This follows the same index pairing as the paid cheques: dt_Old_V_Khrj_Ch[i]
                // holds the tbl_V_Khrj_Ch rows of the i-th row of dt_Old_Khrj_Ch.
                dt_Old_V_Khrj_Ch = new DataTable[dt_Old_Khrj_Ch.Rows.Count];
                for (int i = 0; i < dt_Old_Khrj_Ch.Rows.Count; i++)
                {
                    dt_Old_V_Khrj_Ch[i] = P_Ch_class.select(@"SELECT tbl_V_Khrj_Ch.*,Name_Hesab_Sarfasl FROM  tbl_V_Khrj_Ch 
                                                        INNER JOIN tbl_Sarfasl ON tbl_V_Khrj_Ch.Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                        where ID_tbl_Khrj_Ch=" + long.Parse(dt_Old_Khrj_Ch.Rows[i]["ID_tbl_Khrj_Ch"].ToString()) + " ORDER BY ID_tbl_V_Khrj_Ch ASC");
                }

                // These are withdrawals from bank accounts for this sheet. Each row also carries
                // its account's parent tbl_Sarfasl name and code, aliased as
                // Code_Hesab_Sarfasl_Moein_Hesab.
                dt_Old_Bardasht_Az_Hesab = hesab_class.select(@"select tbl_PA_H.*,
                                                                     tbl_Hesab.Number_Hesab,tbl_Hesab.ID_tbl_Hesab,tbl_Hesab.State,
                                                                     tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab,tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Sarfasl.Code_Hesab_Sarfasl as Code_Hesab_Sarfasl_Moein_Hesab
                                                                     from tbl_PA_H 
                                                                     INNER JOIN tbl_Hesab ON tbl_PA_H.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                                     inner join tbl_Sarfasl on tbl_Hesab.Parent_ID_tbl_Sarfasl=tbl_Sarfasl.ID_tbl_Sarfasl
                                                                where tbl_PA_H.ID_tbl_PA=" + ID_tbl_PA1 + " AND tbl_PA_H.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by ID_tbl_PA_H");

                // These are the other items of the sheet. The CASE looks up a display name in the
                // table named by Name_tbl_Self_Hesab_S2_PA_Sayer, using
                // ID_tbl_Self_Hesab_S2_PA_Sayer. Every branch except tbl_Sandog also needs a
                // non-empty Code_Hst_S2_PA_Sayer. When no branch matches, Name_Hesab_Sarfasl is
                // NULL.
                dt_Old_Sayer = hesab_class.select(@"select tbl_PA_Sayer.*,
                                                    tbl_Sarfasl.Name_Hesab_Sarfasl as Name_Hesab_Sarfasl_Moein,
                                                    case when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_TarafHesab' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Tankhah' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_Tankhah
			                                                   INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
			                                                   where ID_tbl_Tankhah=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Sarfasl' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Sandog'
	                                                     then (select Name_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Hesab' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Number_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_SA' and Code_Hst_S2_PA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_SA
			                                                   INNER JOIN tbl_TarafHesab ON tbl_SA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
			                                                   where ID_tbl_SA=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_SayerTafsil' and Code_Hst_S2_PA_Sayer!=N''
	                                                    then (select Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=ID_tbl_Self_Hesab_S2_PA_Sayer)
                                                    end Name_Hesab_Sarfasl 
                                                        from tbl_PA_Sayer
                                                        INNER JOIN tbl_Sarfasl ON tbl_PA_Sayer.Code_HsMt_S2_PA_Sayer=tbl_Sarfasl.Code_Hesab_Sarfasl
                                                        where ID_tbl_PA=" + ID_tbl_PA1 + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by ID_tbl_PA_Sayer");

                // The attachment table is rebuilt from scratch on every load. The order in which
                // the columns are added matters, because the copy loop below fills them by
                // position 0 to 5.
                dtPeyvast = null;
                dtPeyvast = new DataTable();
                dtPeyvast.Columns.Add("Desc_Files_S1", typeof(string));
                dtPeyvast.Columns.Add("Extention_Files_S1", typeof(string));
                dtPeyvast.Columns.Add("Byte_Files_S1", typeof(byte[]));
                dtPeyvast.Columns.Add("ID_tbl_Files_S1", typeof(string));
                dtPeyvast.Columns.Add("ExistFile", typeof(string));
                dtPeyvast.Columns.Add("Path_Files_S1", typeof(string));

                dtOld_files_S1 = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Call_Files", ID_tbl_PA1, Global_ID_tbl_SalMaly, "", "frmPardakht");
                // Each row is added before its values are set. Rows[i] is the new row only because
                // dtPeyvast starts empty. ExistFile is "Yes" and Path_Files_S1 is empty for every
                // file that comes from the database.
                for (int i = 0; i < dtOld_files_S1.Rows.Count; i++)
                {
                    DataRow NewRow = dtPeyvast.NewRow();
                    dtPeyvast.Rows.Add(NewRow);
                    dtPeyvast.Rows[i][0] = dtOld_files_S1.Rows[i]["Desc_Files_S1"].ToString();
                    dtPeyvast.Rows[i][1] = dtOld_files_S1.Rows[i]["Extention_Files_S1"].ToString();
                    // Byte_Files_S1 is cast straight to byte[]. A DBNull there throws
                    // InvalidCastException, which ends up in the catch below.
                    dtPeyvast.Rows[i][2] = (byte[])dtOld_files_S1.Rows[i]["Byte_Files_S1"];
                    dtPeyvast.Rows[i][3] = dtOld_files_S1.Rows[i]["ID_tbl_Files_S1"].ToString();
                    dtPeyvast.Rows[i][4] = "Yes";
                    dtPeyvast.Rows[i][5] = "";
                }

                // If the current year already has a document of type Ekhtetamye, all tools are
                // disabled. The return skips the remaining checks, including the cheque lock at
                // the end.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPardakht");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "سال مالی بسته شده است.";
                    return;
                }

                // The same pattern applies to a Bastan_HesabHaye_Sod_Zyany document: editing is
                // disabled and the rest of the method is skipped.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPardakht");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    return;
                }

                if (dt_Old_P_CH.Rows.Count > 0)
                {
                    //در صورتی که چک دراین فرم وارد شده باشد، به علت به هم خوردن حسابداری و برگه چک و... به وجود می آید
                    //تا روند کار اضافه نگردد، اجازه ویرایش این قسمت را نمی دهیم 
                    cmbMoein.Enabled = false;
                    // This runs only when neither year-level lock above returned early.
                    cmbTaraf_Hesab.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception stops loading at that point and is only shown to the user. The
                // form stays open, and tables loaded before the failure keep their new values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
