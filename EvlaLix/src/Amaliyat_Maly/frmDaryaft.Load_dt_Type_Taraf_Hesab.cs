/*
 * Loads one saved receipt (ID_tbl_DA1) for the current financial year together with its cheques,
 * each cheque's tbl_V_Ch rows, its tbl_DA_K, tbl_DA_H and tbl_DA_Sayer lines and its attachments
 * into the form's dt_Old_* tables, then disables editing according to voucher status, user
 * permissions and year-end documents. The receipt-type combo fixes the Moein account for each type
 * and clears the TarafHesab fields. The TarafHesab dropdown and the Space key share one flow: copy
 * the current TarafHesab fields into ClassLayer.GlobalVars, open a modal search form, and copy the
 * globals back. Those globals are the only channel between this form and the picker, so they must
 * be seeded before ShowDialog and read after it. Key handlers block direct typing in the
 * TarafHesab combo, so the picker is the way to change it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Fills the dt_Old_* fields for record ID_tbl_DA1 in year Global_ID_tbl_SalMaly, then
        /// applies the locks, with later locks layered on earlier ones. Any exception inside the
        /// try is caught at the end. The form is then left read-only, and whatever tables were
        /// already loaded stay assigned.
        /// </summary>
        void Load_dt()
        {
            try
            {
                // The header query filters through a where clause passed as text, while the next
                // call passes the ID and the table name tbl_DA as separate arguments and keeps the
                // result in dt_Old_Update.
                dt_Old_DA = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Loadt_DT_Daryaft", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "where ID_tbl_DA=" + ID_tbl_DA1, "frmDaryaft");
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_DA", "frmDaryaft");
                // No header row means the record no longer exists. The flag is set to
                // Close_Without_Update before Close, and the method returns so no later query runs
                // for the missing record.
                if (dt_Old_DA.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".برگه دریافت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }

                // Only receipts with a linked voucher (ID_tbl_S1 > 0) are checked. An empty or
                // DBNull value gives "" from ToString, long.Parse then throws, and the catch block
                // disables the tools.
                if (long.Parse(dt_Old_DA.Rows[0]["ID_tbl_S1"].ToString()) > 0)
                {
                    // The voucher is fetched by ID_tbl_S1_Str rather than by the value parsed
                    // above. Rows[0] on the next line expects at least one row; an empty result
                    // throws and ends up in the catch.
                    dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1_Str, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");
                    // A voucher whose Vazyat_S1 equals the literal "دائم" makes the whole form
                    // read-only. Loading still continues, so the child tables and attachments are
                    // still shown.
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        Change_Enable_tools(false);
                        LState.Text = "سند برگه دریافت جاری دائمی شده است، امکان ویرایش وجود ندارد.";
                    }
                }

                // Loads the cheques of this receipt in the current year with bank and branch
                // names. Because both joins are INNER, a cheque with no matching bank or branch
                // row is left out. Ordering by ID_tbl_Daryaft_Chek fixes the row positions that
                // dt_Old_V_ch relies on.
                dt_Old_Chek = daryaft_Chek_class.select(@"select tbl_Daryaft_Chek.Shomare_Chek,
                                                       tbl_Daryaft_Chek.ID_tbl_DA,
                                                       tbl_Daryaft_Chek.PN,
                                                       tbl_Daryaft_Chek.Mablagh_Chek,
                                                       tbl_Daryaft_Chek.Dt_D_Chek,
                                                       tbl_Daryaft_Chek.Dt_S_Chek,
                                                       tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek,
                                                       tbl_Daryaft_Chek.ID_tbl_TarafHesab,Number_Hesab_Chek,
                                                       tbl_Daryaft_Chek.Number_Hesab_Chek,
                                                       tbl_Daryaft_Chek.Trans_Frm_Old_DCh,
                                                       tbl_Bank.Name_Bank,
                                                       tbl_BanchBank.Name_BanchBank
                                                       from tbl_Daryaft_Chek 
                                                       INNER JOIN tbl_Bank ON tbl_Daryaft_Chek.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank
                                                       INNER JOIN tbl_BanchBank ON tbl_Daryaft_Chek.ID_tbl_BanchBank=tbl_BanchBank.ID_tbl_BanchBank
                                                       where  ID_tbl_DA=" + ID_tbl_DA1 + " AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek");
                // One table per cheque: dt_Old_V_ch[i] belongs to row i of dt_Old_Chek. With no
                // cheques the array is empty and the loop does not run.
                dt_Old_V_ch = new DataTable[dt_Old_Chek.Rows.Count];
                for (int i = 0; i < dt_Old_Chek.Rows.Count; i++)
                {
                    // Each query takes the cheque ID from row i. The INNER JOIN to tbl_Users only
                    // filters, so only tbl_V_Ch rows with a matching user come back, and none of
                    // the user columns are selected.
                    dt_Old_V_ch[i] = daryaft_Chek_class.select(@"SELECT    tbl_V_Ch.*,
                                                                   tbl_Sarfasl.Name_Hesab_Sarfasl
                                                                   FROM  tbl_Daryaft_Chek 
                                                                   INNER JOIN  tbl_V_Ch ON 
                                                                   tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_V_Ch.ID_tbl_Daryaft_Chek 
                                                                   INNER JOIN tbl_Sarfasl ON 
                                                                   tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = tbl_Sarfasl.Code_Hesab_Sarfasl 
                                                                    INNER JOIN  tbl_Users ON 
                                                                    tbl_V_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  
                                                                   where tbl_V_Ch.ID_tbl_Daryaft_Chek=" + long.Parse(dt_Old_Chek.Rows[i]["ID_tbl_Daryaft_Chek"].ToString()) + " order by tbl_V_Ch.ID_tbl_V_Ch");
                }

                // select * over the join returns the columns of both tbl_DA_K and tbl_Hesab. Lines
                // whose ID_tbl_Hesab has no tbl_Hesab row are dropped.
                dt_Old_Kartkhan = hesab_class.select(@"select *
                                                    from tbl_DA_K 
                                                    INNER JOIN tbl_Hesab ON
                                                    tbl_DA_K.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                    where tbl_DA_K.ID_tbl_DA=" + ID_tbl_DA1 + " AND tbl_DA_K.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_DA_K.ID_tbl_DA_K");

                // Same shape as the tbl_DA_K query, applied to tbl_DA_H and kept in dt_Old_Havale.
                dt_Old_Havale = hesab_class.select(@"select *
                                                    from tbl_DA_H 
                                                    INNER JOIN tbl_Hesab ON
                                                    tbl_DA_H.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                    where tbl_DA_H.ID_tbl_DA=" + ID_tbl_DA1 + " AND tbl_DA_H.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by tbl_DA_H.ID_tbl_DA_H");

                // Each line gets two names: the Moein name from its Code_HsMt_S2_DA_Sayer, and a
                // detail name that the CASE looks up in the table named by
                // Name_tbl_Self_Hesab_S2_DA_Sayer. For example, 'tbl_Sandog' with a non-empty
                // Code_Hst_S2_DA_Sayer gives the Name_Sandog of the tbl_Sandog row whose ID equals
                // ID_tbl_Self_Hesab_S2_DA_Sayer. An empty Code_Hst or an unlisted table name gives
                // NULL.
                dt_Old_Sayer = hesab_class.select(@"select tbl_DA_Sayer.*,
                                                    tbl_Sarfasl.Name_Hesab_Sarfasl as Name_Hesab_Sarfasl_Moein,
                                                    case when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_TarafHesab' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Tankhah' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_Tankhah
			                                                   INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
			                                                   where ID_tbl_Tankhah=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Sarfasl' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Sandog' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_Sandog from tbl_Sandog where ID_tbl_Sandog=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Hesab' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Number_Hesab from tbl_Hesab where ID_tbl_Hesab=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    when Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_SA' and Code_Hst_S2_DA_Sayer!=N''
	                                                     then (select Name_TarafHesab from tbl_SA
			                                                   INNER JOIN tbl_TarafHesab ON tbl_SA.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
			                                                   where ID_tbl_SA=ID_tbl_Self_Hesab_S2_DA_Sayer)
                                                    end Name_Hesab_Sarfasl 
                                                    from tbl_DA_Sayer 
                                                    INNER JOIN tbl_Sarfasl ON tbl_DA_Sayer.Code_HsMt_S2_DA_Sayer=tbl_Sarfasl.Code_Hesab_Sarfasl
                                                    where ID_tbl_DA=" + ID_tbl_DA1 + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_DA_Sayer");

                // dtPeyvast is a shared global, so it is rebuilt on each load and attachments from
                // an earlier form do not remain. The column order matters, because the loop below
                // fills the columns by index 0 to 5.
                ClassLayer.GlobalVars.dtPeyvast = null;
                ClassLayer.GlobalVars.dtPeyvast = new DataTable();
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Desc_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Extention_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Byte_Files_S1", typeof(byte[]));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ID_tbl_Files_S1", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("ExistFile", typeof(string));
                ClassLayer.GlobalVars.dtPeyvast.Columns.Add("Path_Files_S1", typeof(string));
                // The attachment rows come from the stored procedure, not from a text query. Their
                // columns are copied one by one into dtPeyvast.
                dtOld_files_S1 = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Call_Files", ID_tbl_DA1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");
                for (int i = 0; i < dtOld_files_S1.Rows.Count; i++)
                {
                    // The new row is added before it is filled. Because dtPeyvast was just
                    // recreated empty, Rows[i] is always the row added in this pass.
                    DataRow dt = ClassLayer.GlobalVars.dtPeyvast.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast.Rows.Add(dt);
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][0] = dtOld_files_S1.Rows[i]["Desc_Files_S1"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][1] = dtOld_files_S1.Rows[i]["Extention_Files_S1"].ToString();
                    // The cast needs a byte array. A DBNull in Byte_Files_S1 throws
                    // InvalidCastException, and the catch block handles it.
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][2] = (byte[])dtOld_files_S1.Rows[i]["Byte_Files_S1"];
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][3] = dtOld_files_S1.Rows[i]["ID_tbl_Files_S1"].ToString();
                    // Every attachment loaded here gets ExistFile "Yes" and an empty
                    // Path_Files_S1.
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast.Rows[i][5] = "";
                }

                // GetUserPermission returns null when the user lacks the right. Without save/edit
                // rights every tool is disabled. The delete and print checks below each switch off
                // only their own control.
                DataRow dtRowPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Save_Edit");
                if (dtRowPermission == null)
                {
                    LState.Text = "کاربر مجوز دسترسی ثبت و ویرایش برگه دریافت را ندارد.";
                    Change_Enable_tools(false);
                }
                dtRowPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Del");
                if (dtRowPermission == null) btnDel.Enabled = false;
                dtRowPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaryaft_Print");
                if (dtRowPermission == null) mnuPrint.Enabled = false;

                // Looks for a voucher of type Eftetahye in the current year. When one exists,
                // chkUse_AvalD can no longer be toggled.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0) chkUse_AvalD.Enabled = false;

                // If that voucher exists and the box is checked, everything is locked except the
                // cheque grid and the save button, and is_Save_Final is set false. The early
                // return skips the year-closing checks and the cheque-based combo lock below.
                if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked)
                {
                    Change_Enable_tools(false);
                    DGChek.Enabled = true;
                    btnSave.Enabled = true;
                    is_Save_Final = false;
                    LState.Text = "سند افتتاحیه صادر شده و برگه دریافت جاری در سند افتتاحیه وجود دارد.";
                    return;
                }

                // An Ekhtetamye voucher in the year disables the tools and stops here, so the
                // Bastan_HesabHaye_Sod_Zyany check is not reached.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "سال مالی بسته شده است.";
                    return;
                }

                // The same pattern for a Bastan_HesabHaye_Sod_Zyany voucher. Only one status
                // message is ever shown, and the first matching check wins.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    return;
                }


                // Once the receipt has cheques, its Moein and TarafHesab can no longer change.
                // This point is reached only when none of the returns above fired.
                if (dt_Old_Chek.Rows.Count > 0)
                {
                    cmbMoein.Enabled = false;
                    cmbTarafHesab.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // The form becomes read-only and the exception text is shown; nothing is retried.
                Change_Enable_tools(false);
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Indexes 0 to 5 each put a fixed code into txtCode_Moein, look up that code's name and ID
        /// in tbl_Sarfasl, set Typ_DA_Str and lock cmbMoein. Indexes 0 to 2 allow SMS and email,
        /// while 3 to 5 do not. Index 6 clears the Moein and unlocks cmbMoein so any account can be
        /// chosen. With SelectedIndex -1 no case runs, and the tail reads whatever dtSearch last
        /// held.
        /// </summary>
        private void cmbType_Daryaft_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbType_Daryaft.SelectedIndex)
            {
                case 0://"دریافت از مشتری"
                    txtCode_Moein.Text = "110301";
                    dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                    Typ_DA_Str = "Typ_DA_MSH";
                    cmbMoein.Enabled = false;

                    SmsCustomer.Enabled = true;
                    EmailCustomer.Enabled = true;
                    break;
                case 1://"دریافت از تامین کننده"
                    txtCode_Moein.Text = "210101";
                    dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    Typ_DA_Str = "Typ_DA_TA";
                    cmbMoein.Enabled = false;

                    SmsCustomer.Enabled = true;
                    EmailCustomer.Enabled = true;
                    break;
                case 2://"دریافت از کارمند/مشتریان"
                    // Both branches set the same Typ_DA_Str. Only the Moein code looked up
                    // differs, chosen by Call_This_Page_For1.
                    if (Call_This_Page_For1 == "Called_For_Daryaft_Vam_For_Karmand")//اگر برای بازپرداخت وام کارمند فراخوان شده باشد
                    {
                        txtCode_Moein.Text = "110406";
                        dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110406'");
                        Typ_DA_Str = "Typ_DA_KA";
                        cmbMoein.Enabled = false;
                    }
                    else
                    {
                        txtCode_Moein.Text = "210209";
                        dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                        Typ_DA_Str = "Typ_DA_KA";
                        cmbMoein.Enabled = false;
                    }
                    SmsCustomer.Enabled = true;
                    EmailCustomer.Enabled = true;
                    break;
                case 3://"دریافت از تنخواه"
                    txtCode_Moein.Text = "110105";
                    dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110105'");
                    Typ_DA_Str = "Typ_DA_TAN_Riy";
                    cmbMoein.Enabled = false;
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;

                    break;
                case 4://"دریافت از صندوق"
                    txtCode_Moein.Text = "110103";
                    dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110103'");
                    Typ_DA_Str = "Typ_DA_Sandog";
                    cmbMoein.Enabled = false;
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;
                    break;
                case 5://"دریافت از حساب بانکی"
                    txtCode_Moein.Text = "110101";
                    dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110101'");
                    Typ_DA_Str = "Typ_DA_Hesab";
                    cmbMoein.Enabled = false;
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;
                    break;
                case 6://"دریافت آزاد"
                    // Disposing does not stop Clear from working. The cleared table has zero rows,
                    // so the tail below blanks cmbMoein and sets txtID_Moein to "0".
                    dtSearch.Dispose();
                    dtSearch.Clear();
                    txtCode_Moein.Text = "";
                    txtCode_Moein.Text = "";
                    cmbMoein.Text = "";
                    Typ_DA_Str = "Typ_DA_Sarfasl";
                    cmbMoein.Enabled = true;
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;
                    break;
            }

            // Example: for index 4, if tbl_Sarfasl has a row with code 110103, its name goes into
            // cmbMoein and its ID into txtID_Moein. If the code has no row, the name is blanked
            // and the ID becomes "0".
            if (dtSearch.Rows.Count > 0)
            {
                cmbMoein.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                txtID_Moein.Text = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
            }
            else
            {
                cmbMoein.Text = "";
                txtID_Moein.Text = "0";
            }
            // The TarafHesab fields always reset, because a selection made under the previous type
            // may not belong to the new Moein.
            txtType_Tafsir_In_Sayer.Text = "";
            cmbTarafHesab.Text = "";
            txtCode_TarafHesab.Text = "";
            txtID_tbl_TarafHesab.Text = "0";

        }

        /// <summary>
        /// Enter moves focus to the TarafHesab combo.
        /// </summary>
        private void cmbType_Daryaft_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) cmbTarafHesab.Focus();
        }

        /// <summary>
        /// The current TarafHesab values are copied into the globals before the picker opens. If
        /// the picker leaves the globals untouched, copying them back at the end restores the same
        /// selection. The search string is always reset to empty.
        /// </summary>
        private void cmbTaraf_Hesab_DropDown(object sender, EventArgs e)
        {
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab.Text;
            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text;
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text;
            ClassLayer.GlobalVars.Global_Type_Hesab = txtType_Tafsir_In_Sayer.Text;
            ClassLayer.GlobalVars.Global_Search_Str = "";

            // Index 6 (free receipt) needs a Moein to be chosen first: a non-empty code and an ID
            // that is neither empty nor "0". Otherwise the method returns without opening a
            // picker.
            if (cmbType_Daryaft.SelectedIndex == 6)
            {
                if (txtCode_Moein.Text.Trim() != "" && txtID_Moein.Text.Trim() != "" && txtID_Moein.Text.Trim() != "0")
                {
                    // Single quotes in the code are doubled before it is placed inside the N'...'
                    // literal.
                    dtSearch = s1_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");
                    // The chosen Moein no longer exists, so every Moein and TarafHesab field is
                    // reset before the message is shown.
                    if (dtSearch.Rows.Count <= 0)
                    {
                        cmbMoein.Text = "";
                        txtCode_Moein.Text = "";
                        txtID_Moein.Text = "0";
                        cmbTarafHesab.Text = "";
                        txtCode_TarafHesab.Text = "";
                        txtID_tbl_TarafHesab.Text = "0";
                        txtType_Tafsir_In_Sayer.Text = "";
                        MsgBox.ShowMessage(0, ".حساب معین انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    else
                    {
                        // Tafsir_Pazir is read as text and parsed by Convert.ToBoolean, so it must
                        // be "True" or "False". A Moein that takes no detail account uses its own
                        // ID as the TarafHesab ID. It returns before the read-back, which would
                        // overwrite that ID.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)//اگر این حساب تفصیل پذیر نیست
                        {
                            cmbTarafHesab.Text = "";
                            txtCode_TarafHesab.Text = "";
                            txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                            txtType_Tafsir_In_Sayer.Text = "";
                            return;
                        }
                        else//اگر این حساب تفصیل پذیر است
                        {
                            // A Moein that takes a detail account opens the Tafsil2 picker, which
                            // receives the Moein code and focuses on the name.
                            Search_Select.frmSearch_Select_Tafsil2 fss2 = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft", txtCode_Moein.Text, "Focus_On_Name");
                            // The picker opens 251 pixels left of the combo's left edge, just
                            // below it. The point is converted to screen coordinates because a
                            // top-level form's Location is in screen coordinates.
                            Point Pss2 = new Point(cmbTarafHesab.Left - 251, cmbTarafHesab.Bottom);
                            Point PssS2 = this.PointToScreen(Pss2);
                            fss2.Location = PssS2;
                            fss2.ShowDialog();
                        }
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                // The default instance built with empty arguments is replaced for indexes 0 to 5.
                // Any other index that reaches this branch shows that default instance.
                Search_Select.frmSearch_Select_Tafsil1 fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "", "", "");
                switch (cmbType_Daryaft.SelectedIndex)
                {
                    case 0:
                        fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
                        break;
                    case 1:
                        fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Code");
                        break;
                    case 2:
                        fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                        break;
                    case 3:
                        fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_Tankhah", "", "Focus_On_Code");
                        break;
                    case 4:
                        fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_Sandog", "", "Focus_On_Code");
                        break;
                    case 5:
                        fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_Hesab", "", "Focus_On_Code");
                        break;
                }
                Point Pss1 = new Point(cmbTarafHesab.Left - 251, cmbTarafHesab.Bottom);
                Point PssS1 = this.PointToScreen(Pss1);
                fss1.Location = PssS1;
                fss1.ShowDialog();
            }

            // Copies back whatever the picker left in the globals. A Global_ID_tbl of "0" falls
            // back to the Moein ID. For example, with "0" from the picker and txtID_Moein "57",
            // txtID_tbl_TarafHesab becomes "57".
            txtType_Tafsir_In_Sayer.Text = ClassLayer.GlobalVars.Global_Type_Hesab;
            cmbTarafHesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_TarafHesab.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            if (ClassLayer.GlobalVars.Global_ID_tbl == "0") txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
        }

        /// <summary>
        /// Space runs the same flow as the dropdown handler, so any change to one should be made in
        /// the other. The key checks below run for every key, including after the picker closes.
        /// </summary>
        private void cmbTaraf_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab.Text;
                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text;
                ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text;
                ClassLayer.GlobalVars.Global_Type_Hesab = txtType_Tafsir_In_Sayer.Text;
                ClassLayer.GlobalVars.Global_Search_Str = "";

                if (cmbType_Daryaft.SelectedIndex == 6)
                {
                    if (txtCode_Moein.Text.Trim() != "" && txtID_Moein.Text.Trim() != "" && txtID_Moein.Text.Trim() != "0")
                    {
                        dtSearch = s1_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            cmbMoein.Text = "";
                            txtCode_Moein.Text = "";
                            txtID_Moein.Text = "0";
                            cmbTarafHesab.Text = "";
                            txtCode_TarafHesab.Text = "";
                            txtID_tbl_TarafHesab.Text = "0";
                            txtType_Tafsir_In_Sayer.Text = "";
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        else
                        {
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)//اگر این حساب تفصیل پذیر نیست
                            {
                                cmbTarafHesab.Text = "";
                                txtCode_TarafHesab.Text = "";
                                txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                                txtType_Tafsir_In_Sayer.Text = "";
                                return;
                            }
                            else//اگر این حساب تفصیل پذیر است
                            {
                                Search_Select.frmSearch_Select_Tafsil2 fss2 = new Search_Select.frmSearch_Select_Tafsil2("frmDaryaft", txtCode_Moein.Text, "Focus_On_Name");
                                Point Pss2 = new Point(cmbTarafHesab.Left - 251, cmbTarafHesab.Bottom);
                                Point PssS2 = this.PointToScreen(Pss2);
                                fss2.Location = PssS2;
                                fss2.ShowDialog();
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    Search_Select.frmSearch_Select_Tafsil1 fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "", "", "");
                    switch (cmbType_Daryaft.SelectedIndex)
                    {
                        case 0:
                            fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
                            break;
                        case 1:
                            fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Code");
                            break;
                        case 2:
                            fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                            break;
                        case 3:
                            fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_Tankhah", "", "Focus_On_Code");
                            break;
                        case 4:
                            fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_Sandog", "", "Focus_On_Code");
                            break;
                        case 5:
                            fss1 = new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft", "tbl_Hesab", "", "Focus_On_Code");
                            break;
                    }
                    Point Pss1 = new Point(cmbTarafHesab.Left - 251, cmbTarafHesab.Bottom);
                    Point PssS1 = this.PointToScreen(Pss1);
                    fss1.Location = PssS1;
                    fss1.ShowDialog();
                }
                txtType_Tafsir_In_Sayer.Text = ClassLayer.GlobalVars.Global_Type_Hesab;
                cmbTarafHesab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                txtCode_TarafHesab.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_tbl_TarafHesab.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                if (ClassLayer.GlobalVars.Global_ID_tbl == "0") txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
            }
            // Enter moves on to the date field.
            if (e.KeyCode == Keys.Enter) txtDate_DA.Focus();
            // Back and Delete are suppressed so the picked text cannot be erased from the
            // keyboard.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            // Ctrl+V and Ctrl+X are suppressed so the text cannot be pasted in or cut out.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Marks nearly every typed character as handled: digits, control characters, letters,
        /// punctuation, separators, surrogates and symbols. Together with the KeyDown handler this
        /// leaves the picker as the normal way to set the combo text.
        /// </summary>
        private void cmbTarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
    }
}
