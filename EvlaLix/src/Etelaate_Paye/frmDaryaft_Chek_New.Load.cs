/*
 * Prepares the received-cheque form when it opens. It loads the bank list and today's date, then
 * resolves the paying party into the common columns Name_TarafHesab, Code_TarafHesab and
 * ID_tbl_TarafHesab, and fills the party fields and a ledger account from them. A zero
 * ID_tbl_Daryaft_Chek1 starts a new cheque with default dates, a default status and the next back
 * number. Otherwise the stored cheque and its status history are loaded, and fields are locked
 * according to the latest status, the opening-document state and whether the cheque has been
 * spent. On every early exit Close_This_Page_Without_Update is set before Close, and any exception
 * is shown in a message box.
 */
using FarsiMessageBox;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DD = System.DateTime;
using TT = System.DateTime;
using MessageBox = FarsiMessageBox.MsgBox;
using DataLayer;
using DevComponents.DotNetBar;
using System.Resources;
using Microsoft.Win32;
using System.Data.SqlClient;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : System.Windows.Forms.Form
    {
        private void frmDaryaft_Chek_New_Load(object sender, EventArgs e)
        {
            try
            {
                cmbType_TarafHesab.SelectedIndex = 0;

                // The bank list must be bound before the existing-cheque path sets
                // cmbBank_Chek.SelectedValue, because SelectedValue can only select an item that
                // is already in the list.
                Load_cmbBank();

                // The registration date always starts as today, in the form returned by
                // tarikh_shamsi.miladi_to_shamsi.
                txtDate_Sabt_Sanad.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);

                #region Type_Tafsir_In_Sayer

                // Typ_DA1 picks the table the party comes from, and for Typ_DA_Sarfasl,
                // Type_Tafsir_In_Sayer picks it instead. Every query aliases its columns to
                // Name_TarafHesab, Code_TarafHesab and ID_tbl_TarafHesab, so the fill code after
                // this region reads every source the same way.
                if (Typ_DA1 == "Typ_DA_Sarfasl")
                {
                    switch (Type_Tafsir_In_Sayer)
                    {
                        #region tbl_Sarfasl
                        case "tbl_Sarfasl":
                            dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_TarafHesab,ID_tbl_Sarfasl as ID_tbl_TarafHesab,Name_Hesab_Sarfasl as Name_TarafHesab\r\n                                                  from tbl_Sarfasl \r\n                                                  where ID_tbl_Sarfasl=" + ID_tbl_TarafHesab1.ToString());
                            // A missing party shows a message and closes the form. The return is
                            // needed because Close does not stop this method, and the Rows[0]
                            // reads further down would otherwise throw on the empty table.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(حساب سرفصل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                // This branch marks the close as "Close_With_Update", unlike the
                                // concurrency exits further down, which use
                                // "Close_Without_Update".
                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return;
                            }
                            break;
                        #endregion

                        #region tbl_Sandog
                        case "tbl_Sandog":
                            dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_TarafHesab,ID_tbl_Sandog as ID_tbl_TarafHesab,Name_Sandog as Name_TarafHesab\r\n                                                  from tbl_Sandog \r\n                                                  where ID_tbl_Sandog=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(صندوق) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return;
                            }
                            break;
                        #endregion

                        #region tbl_Hesab
                        case "tbl_Hesab":
                            dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab\r\n                                                  from tbl_Hesab \r\n                                                  where ID_tbl_Hesab=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(حساب بانکی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return;
                            }
                            break;
                        #endregion

                        #region tbl_SA
                        case "tbl_SA":
                            dtSearch = s1_class.select("select N_Taraf_SA as Name_TarafHesab,Code_Hesab_Sarfasl_Tafsil_SA as Code_TarafHesab,ID_tbl_SA as ID_tbl_TarafHesab from tbl_SA where ID_tbl_SA=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(حساب صاحبان سرمایه) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return;
                            }
                            break;
                        #endregion

                        #region tbl_Tankhah
                        case "tbl_Tankhah":
                            // The name comes from the linked tbl_TarafHesab row. Because the join
                            // is INNER, a tbl_Tankhah row without a matching party returns nothing
                            // and takes the not-found path.
                            dtSearch = sarfasl_class.select("select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,\r\n                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,\r\n                                                  tbl_TarafHesab.Name_TarafHesab\r\n                                                  from tbl_Tankhah \r\n                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n                                                  where ID_tbl_Tankhah=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(تنخواه گردان ریالی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return;
                            }
                            break;
                        #endregion

                        #region tbl_TarafHesab
                        case "tbl_TarafHesab":
                            // tbl_TarafHesab already has the common column names, so this query
                            // needs no aliases.
                            dtSearch = sarfasl_class.select("select Name_TarafHesab,Code_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(طرفحساب) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return;
                            }
                            break;
                        #endregion

                        #region tbl_Anbar
                        case "tbl_Anbar":
                            dtSearch = s1_class.select("select Name_Anbar as Name_TarafHesab,Code_Anbar as Code_TarafHesab,ID_tbl_Anbar as ID_tbl_TarafHesab from tbl_Anbar where ID_tbl_Anbar=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(انبار) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return;
                            }
                            break;
                        #endregion

                        #region tbl_Tld_Prj
                        case "tbl_Tld_Prj":
                            dtSearch = s1_class.select("select Name_Tld_Prj as Name_TarafHesab,Code_Tld_Prj as Code_TarafHesab,ID_tbl_Tld_Prj as ID_tbl_TarafHesab from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(پروژه ارسال به تولید) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return;
                            }
                            break;
                        #endregion

                        #region tbl_SayerTafsil
                        case "tbl_SayerTafsil":
                            dtSearch = s1_class.select("select Name_SayerTafsil as Name_TarafHesab,Code_SayerTafsil as Code_TarafHesab,ID_tbl_SayerTafsil as ID_tbl_TarafHesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + ID_tbl_TarafHesab1.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".پرداخت کننده(سایر تفصیل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                                Close_This_Page_Without_Update = "Close_With_Update";
                                this.Close();
                                return;
                            }
                            break;
                            #endregion

                    }

                }
                else if (Typ_DA1 == "Typ_DA_Sandog")
                {
                    // The Sandog, Hesab and TAN_Riy branches and the final fallback have no
                    // empty-result check. A missing row surfaces as an exception from Rows[0]
                    // further down, which the outer catch shows while the form stays open.
                    dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_TarafHesab,ID_tbl_Sandog as ID_tbl_TarafHesab,Name_Sandog as Name_TarafHesab\r\n                                                  from tbl_Sandog \r\n                                                  where ID_tbl_Sandog=" + ID_tbl_TarafHesab1.ToString());
                }
                else if (Typ_DA1 == "Typ_DA_Hesab")
                {
                    dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab\r\n                                                  from tbl_Hesab \r\n                                                  where ID_tbl_Hesab=" + ID_tbl_TarafHesab1.ToString());
                }
                else if (Typ_DA1 == "Typ_DA_TAN_Riy")
                {
                    dtSearch = sarfasl_class.select("select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,\r\n                                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,\r\n                                                  tbl_TarafHesab.Name_TarafHesab\r\n                                                  from tbl_Tankhah \r\n                                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n                                                  where ID_tbl_Tankhah=" + ID_tbl_TarafHesab1.ToString());

                }
                else
                {
                    // Any other Typ_DA1 value reads the party from tbl_TarafHesab.
                    dtSearch = sarfasl_class.select("select Name_TarafHesab,Code_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());

                }

                #endregion



                // Only the first row is read; each query filters on a single ID, so at most one
                // row is expected.
                cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                TCode_TarafHesab.Text = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                T_ID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();

                // A new cheque always gets this fixed ledger code. For an existing cheque the code
                // is later overwritten from the latest history row.
                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = "110302001";


                // The account name is looked up by that code, and the N prefix makes the literal
                // Unicode. If no tbl_Sarfasl row has the code, Rows[0] throws and the outer catch
                // shows the error.
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                + TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim() + "'");
                TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                // A zero ID means a new cheque. The maturity date defaults to today and the
                // received date comes from Date_DA_Str. The status starts at rdoPas_Nashode, and
                // of the other statuses only rdoDar_Jarayan and rdoTazmini are offered.
                if (ID_tbl_Daryaft_Chek1 == 0)
                {
                    TDate_Saresid_Chek.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    TDate_Daryaft_Chek.Text = Date_DA_Str;
                    rdoPas_Nashode.Checked = true;

                    rdoPas_Shode.Enabled = false;
                    rdoBargashti.Enabled = false;
                    rdoNagdi.Enabled = false;

                    rdoDar_Jarayan.Enabled = true;
                    rdoEntegali.Enabled = false;
                    rdoBatel_Shode.Enabled = false;
                    rdoTazmini.Enabled = true;

                    // The handler is called directly so its effects apply even if rdoPas_Nashode
                    // was already checked and no CheckedChanged fired. It must therefore accept
                    // null sender and args.
                    rdoPas_Nashode_CheckedChanged(null, null);

                    #region  New_PN


                    // The next back number is the PN of the row with the highest ID plus one, not
                    // the largest PN. For example, a newest PN of 57 gives 58. A stored PN that is
                    // empty or not an integer makes int.Parse throw into the outer catch.
                    dtSearch = sarfasl_class.select("SELECT PN from tbl_Daryaft_Chek ORDER BY ID_tbl_Daryaft_Chek DESC");
                    if (dtSearch.Rows.Count > 0)
                    {
                        int N_PN = int.Parse(dtSearch.Rows[0]["PN"].ToString().Trim());
                        N_PN = N_PN + 1;
                        // The N_PN <= 0 test catches the wrap to a negative value when a PN of
                        // int.MaxValue is incremented in C#'s default unchecked arithmetic. The
                        // upper bound rejects anything from 999999999 up: a newest PN of 999999998
                        // gives 999999999, which fails, so the box turns red, takes focus and
                        // btnSave is disabled.
                        if ((N_PN <= 0) || (!(N_PN < 999999999)))
                        {
                            string Error_sadas = ".عدد تولید شده برای پشت نمره به حداکثر مقدار خودش رسیده است محدوده عدد برای پشت نمره 0 - 999999999";

                            MsgBox.ShowMessage(0, Error_sadas, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            TPN.Text = N_PN.ToString();
                            TPN.Focus();
                            TPN.SelectAll();
                            TPN.BackColor = Color.Red;

                            btnSave.Enabled = false;
                        }
                        else
                        {
                            TPN.Text = N_PN.ToString();
                            TPN.BackColor = Color.White;
                        }
                    }
                    else
                    {
                        // With no cheques stored yet, numbering starts at 1.
                        TPN.Text = "1";
                        TPN.BackColor = Color.White;
                    }

                    #endregion



                    // When the form belongs to an existing DA record, its last-update details are
                    // fetched with Proc_Public/Select_Last_Up for tbl_DA and kept in
                    // dt_Old_Update_DA. If Chek_AllReady_Updated returns false, the form closes
                    // with "Close_Without_Update" before anything else is filled.
                    if (ID_tbl_DA1 > 0)
                    {

                        dt_Old_Update_DA = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DA1,
                                                                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_DA",
                                                                        "frmDaryaft_Chek_New");


                        if (!da_class.Chek_AllReady_Updated(dt_Old_Update_DA, ID_tbl_DA1))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }


                    }



                }

                // Any non-zero ID loads an existing cheque.
                if (ID_tbl_Daryaft_Chek1 != 0)
                {

                    // INNER JOINs to bank, branch and tbl_V_Ch give one row per history entry.
                    // Only Rows[0] is read below, since the cheque columns repeat on every row,
                    // and a cheque missing any joined row comes back empty.
                    dtDaryaft_Chek = sarfasl_class.select("select tbl_Daryaft_Chek.*,tbl_V_Ch.*, \r\n                                                            tbl_Bank.Name_Bank,tbl_BanchBank.Name_BanchBank\r\n                                                            FROM  tbl_Daryaft_Chek \r\n                                                            INNER JOIN tbl_Bank ON tbl_Daryaft_Chek.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank\r\n                                                            INNER JOIN tbl_BanchBank ON tbl_Daryaft_Chek.ID_tbl_BanchBank=tbl_BanchBank.ID_tbl_BanchBank\r\n                                                            INNER JOIN  tbl_V_Ch ON tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_V_Ch.ID_tbl_Daryaft_Chek \r\n                                                            where tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString());

                    // The history is ordered by ID_tbl_V_Ch ascending, so the last row is the
                    // latest status. The code below relies on that when it reads Rows[Count - 1].
                    dtOld_V_ch = daryaft_Chek_class.select("select tbl_V_Ch.*,tbl_Daryaft_Chek.Mablagh_Chek,\r\n                                                            tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username\r\n                                                            FROM  tbl_Daryaft_Chek \r\n                                                            INNER JOIN  tbl_V_Ch ON tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek = tbl_V_Ch.ID_tbl_Daryaft_Chek \r\n                                                            INNER JOIN tbl_Sarfasl ON tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = tbl_Sarfasl.Code_Hesab_Sarfasl\r\n                                                            INNER JOIN  tbl_Users ON tbl_V_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  \r\n                                                            where tbl_V_Ch.ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString() + " order by ID_tbl_V_Ch asc");


                    // A plain select on tbl_Daryaft_Chek tells whether the cheque still exists. It
                    // must run before any Rows[0] read on the joined tables, which would throw if
                    // the cheque had been deleted.
                    dt_Old_Update_Check = s1_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Daryaft_Chek where ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1);

                    if (!(dt_Old_Update_Check.Rows.Count > 0))
                    {


                        MsgBox.ShowMessage(0, ".چک دریافتی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


                        // The ID is cleared before closing, so the form no longer holds the
                        // deleted cheque's ID.
                        ID_tbl_Daryaft_Chek1 = 0;

                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return;

                    }




                    // The same DA concurrency check as in the new-cheque path, run here after the
                    // cheque is known to exist.
                    if (ID_tbl_DA1 > 0)
                    {

                        dt_Old_Update_DA = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DA1,
                                                                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_DA",
                                                                        "frmDaryaft_Chek_New");


                        if (!da_class.Chek_AllReady_Updated(dt_Old_Update_DA, ID_tbl_DA1))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }


                    }






                    // One grid row is added per history entry with placeholder values, including
                    // "0" and pictureDel.Image in the delete column, and the named columns are
                    // then filled at index i. That index matches the new row only while the grid
                    // had no rows before this loop.
                    for (int i = 0; i < dtOld_V_ch.Rows.Count; i++)
                    {
                        DGSabege_Chek.Rows.Add("", "", "", "", "", "", "0", pictureDel.Image, "0", "", "");

                        // The grid's Name_Hesab_Sarfasl and Code_Hesab_Sarfasl columns take the
                        // _Kh_Chek columns of the history row, not the _Daryaft_Chek ones.
                        DGSabege_Chek["Name_Hesab_Sarfasl", i].Value = dtOld_V_ch.Rows[i]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                        DGSabege_Chek["Code_Hesab_Sarfasl", i].Value = dtOld_V_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                        DGSabege_Chek["Date_V_Ch", i].Value = dtOld_V_ch.Rows[i]["Date_V_Ch"].ToString();
                        DGSabege_Chek["Time_V_Ch", i].Value = dtOld_V_ch.Rows[i]["Time_V_Ch"].ToString();
                        DGSabege_Chek["rdoPersian_V_Ch", i].Value = dtOld_V_ch.Rows[i]["rdoPersian_V_Ch"].ToString();
                        DGSabege_Chek["Username", i].Value = dtOld_V_ch.Rows[i]["Username"].ToString();
                        DGSabege_Chek["ID_tbl_V_Ch", i].Value = dtOld_V_ch.Rows[i]["ID_tbl_V_Ch"].ToString();
                        DGSabege_Chek["Use_AvalD_V_Ch", i].Value = dtOld_V_ch.Rows[i]["Use_AvalD_V_Ch"].ToString();
                        DGSabege_Chek["Trans_Frm_Old", i].Value = dtOld_V_ch.Rows[i]["Trans_Frm_Old"].ToString();
                        DGSabege_Chek["ID_tbl_S1", i].Value = dtOld_V_ch.Rows[i]["ID_tbl_S1"].ToString();


                    }

                    // Once the cheque has more than one history entry, its number and amount can
                    // no longer be edited here.
                    if (dtOld_V_ch.Rows.Count > 1)
                    {
                        TShomare_Chek.ReadOnly = true;
                        TMablagh_Chek.ReadOnly = true;
                    }

                    // The ledger account, status names and receiving account all come from the
                    // latest history row. This replaces the fixed code set earlier.
                    TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Name_Hesab_Sarfasl"].ToString();

                    TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();

                    rdoEnglish_Chek_Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString();
                    rdoPersian_Chek_Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoPersian_V_Ch"].ToString();

                    cmbName_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                    TCode_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();

                    TShomare_Chek.Text = dtDaryaft_Chek.Rows[0]["Shomare_Chek"].ToString();
                    // Assigning the amount runs TMablagh_Chek_TextChanged, so a stored 1500000 is
                    // shown as 1,500,000.
                    TMablagh_Chek.Text = dtDaryaft_Chek.Rows[0]["Mablagh_Chek"].ToString();
                    TSerial_Chek.Text = dtDaryaft_Chek.Rows[0]["Serial_Chek"].ToString();

                    TDate_Saresid_Chek.Text = dtDaryaft_Chek.Rows[0]["Dt_S_Chek"].ToString();
                    TDate_Daryaft_Chek.Text = dtDaryaft_Chek.Rows[0]["Dt_D_Chek"].ToString();

                    TNumber_Hesab_Chek.Text = dtDaryaft_Chek.Rows[0]["Number_Hesab_Chek"].ToString();
                    TPN.Text = dtDaryaft_Chek.Rows[0]["PN"].ToString();

                    // These selections only take effect if the IDs are present in the combo lists;
                    // the bank list was loaded at the start of Load.
                    cmbBank_Chek.SelectedValue = dtDaryaft_Chek.Rows[0]["ID_tbl_Bank"];
                    cmbBanch_Bank_Chek.SelectedValue = dtDaryaft_Chek.Rows[0]["ID_tbl_BanchBank"];

                    TDesc_Chek.Text = dtDaryaft_Chek.Rows[0]["Desc_Chek"].ToString();

                    // The latest status checks its radio button, and the Enabled flags set which
                    // statuses can be chosen next. For example, rdoDar_Jarayan leaves
                    // rdoPas_Shode, rdoBargashti, rdoBatel_Shode and itself open. rdoPas_Shode,
                    // rdoBargashti, rdoNagdi and rdoBatel_Shode leave only themselves. A value
                    // matching no case leaves the radios as they were.
                    switch (rdoEnglish_Chek_Text)
                    {
                        case "rdoPas_Shode":
                            rdoPas_Shode.Checked = true;

                            rdoPas_Shode.Enabled = true;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = false;

                            rdoDar_Jarayan.Enabled = false;
                            rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = false;




                            break;
                        case "rdoPas_Nashode":
                            rdoPas_Nashode.Checked = true;

                            rdoPas_Shode.Enabled = true;
                            rdoPas_Nashode.Enabled = true;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = true;

                            rdoDar_Jarayan.Enabled = true;
                            rdoEntegali.Enabled = true;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = true;

                            break;
                        case "rdoDar_Jarayan":
                            rdoDar_Jarayan.Checked = true;

                            rdoPas_Shode.Enabled = true;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = false;

                            rdoDar_Jarayan.Enabled = true;
                            rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = false;

                            break;
                        case "rdoBargashti":
                            rdoBargashti.Checked = true;

                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = false;

                            rdoDar_Jarayan.Enabled = false;
                            rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = false;
                            break;
                        case "rdoNagdi":
                            rdoNagdi.Checked = true;

                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = true;

                            rdoDar_Jarayan.Enabled = false;
                            rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = false;
                            break;
                        // From rdoEntegali only rdoBargashti can follow.
                        case "rdoEntegali":
                            rdoEntegali.Checked = true;

                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = false;

                            rdoDar_Jarayan.Enabled = false;
                            rdoEntegali.Enabled = true;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = false;
                            break;
                        case "rdoBatel_Shode":
                            rdoBatel_Shode.Checked = true;

                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = false;

                            rdoDar_Jarayan.Enabled = false;
                            rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = false;
                            break;
                        // From rdoTazmini the cheque can go back to rdoPas_Nashode or to
                        // rdoBatel_Shode.
                        case "rdoTazmini":
                            rdoTazmini.Checked = true;

                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = true;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = false;

                            rdoDar_Jarayan.Enabled = false;
                            rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = true;
                            break;
                    }



                    #region Saz_Ch_Baraye_Voroud


                    // The search is filtered with Type_ES1=N'Eftetahye'. When rows come back and
                    // chkUse_AvalD is true, the identity fields are locked, but groupPanel1,
                    // btnSave and btnBack stay enabled.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft_Chek_New");
                    if ((dtSearch.Rows.Count > 0) && (chkUse_AvalD == true))
                    {
                        cmbTaraf_Hesab.Enabled = false;
                        TShomare_Chek.ReadOnly = true;
                        TMablagh_Chek.ReadOnly = true;
                        TPN.ReadOnly = true;
                        TDate_Daryaft_Chek.ReadOnly = true;
                        TDate_Saresid_Chek.ReadOnly = true;
                        TNumber_Hesab_Chek.ReadOnly = true;
                        TSerial_Chek.ReadOnly = true;
                        cmbBank_Chek.Enabled = false;
                        cmbBanch_Bank_Chek.Enabled = false;
                        btnAdd_Banch_Bank_Chek.Enabled = false;
                        btnAdd_Bank_Chek.Enabled = false;
                        TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Enabled = false;
                        cmbType_TarafHesab.Enabled = false;
                        cmbName_Hesab_Daryaft_Konande.Enabled = false;


                        groupPanel1.Enabled = true;

                        btnSave.Enabled = true;
                        btnBack.Enabled = true;

                    }


                    // The same query runs again for the opposite case. No rows with chkUse_AvalD
                    // true shows the message and locks everything, including the description,
                    // groupPanel1, the grid and btnSave, leaving only btnBack. Only one of the two
                    // blocks can apply.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft_Chek_New");
                    if ((dtSearch.Rows.Count <= 0) && (chkUse_AvalD == true))
                    {
                        string ParametrMessages = " چک به عنوان عملیات اول دوره ثبت شده است " + Environment.NewLine;
                        ParametrMessages = ParametrMessages + "بنابراین تا صدور سند افتتاحیه امکان ویرایش چک وجود ندارد" + Environment.NewLine;



                        MsgBox.ShowMessage(0, ParametrMessages, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);




                        cmbTaraf_Hesab.Enabled = false;
                        TShomare_Chek.ReadOnly = true;
                        TMablagh_Chek.ReadOnly = true;
                        TPN.ReadOnly = true;
                        TDate_Daryaft_Chek.ReadOnly = true;
                        TDate_Saresid_Chek.ReadOnly = true;
                        TNumber_Hesab_Chek.ReadOnly = true;
                        TSerial_Chek.ReadOnly = true;
                        cmbBank_Chek.Enabled = false;
                        cmbBanch_Bank_Chek.Enabled = false;
                        btnAdd_Banch_Bank_Chek.Enabled = false;
                        btnAdd_Bank_Chek.Enabled = false;
                        TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Enabled = false;
                        cmbType_TarafHesab.Enabled = false;
                        cmbName_Hesab_Daryaft_Konande.Enabled = false;
                        TDesc_Chek.ReadOnly = true;


                        groupPanel1.Enabled = false;
                        DGSabege_Chek.Enabled = false;

                        btnSave.Enabled = false;
                        btnBack.Enabled = true;

                    }


                    #endregion



                    #region Chek_Use_Khrj
                    // A row in tbl_Khrj_Ch for this cheque blocks editing. The message names
                    // ID_tbl_PA and Title_SalMaly from the first row only. This block runs after
                    // the previous two, so its locks replace the groupPanel1.Enabled = true set
                    // above.
                    dtSearch = v_ch_class.select(@"select ID_tbl_PA,Title_SalMaly from tbl_Khrj_Ch 
                                                       inner join tbl_SalMaly on tbl_Khrj_Ch.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly 
                                                       where ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        string ParametrMessages = " ،امکان ویرایش این چک امکان پذیر نمی باشید " + Environment.NewLine;
                        ParametrMessages = ParametrMessages + " چک در برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                        ParametrMessages = ParametrMessages + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        ParametrMessages = ParametrMessages + " .خرج شده است " + Environment.NewLine;

                        MsgBox.ShowMessage(0, ParametrMessages, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        cmbTaraf_Hesab.Enabled = false;
                        TShomare_Chek.ReadOnly = true;
                        TMablagh_Chek.ReadOnly = true;
                        TPN.ReadOnly = true;
                        TDate_Daryaft_Chek.ReadOnly = true;
                        TDate_Saresid_Chek.ReadOnly = true;
                        TNumber_Hesab_Chek.ReadOnly = true;
                        TSerial_Chek.ReadOnly = true;
                        cmbBank_Chek.Enabled = false;
                        cmbBanch_Bank_Chek.Enabled = false;
                        btnAdd_Banch_Bank_Chek.Enabled = false;
                        btnAdd_Bank_Chek.Enabled = false;
                        TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Enabled = false;
                        cmbType_TarafHesab.Enabled = false;
                        cmbName_Hesab_Daryaft_Konande.Enabled = false;
                        TDesc_Chek.ReadOnly = true;


                        groupPanel1.Enabled = false;
                        DGSabege_Chek.Enabled = false;

                        // Unlike the previous block, this one leaves btnSave enabled.
                        btnSave.Enabled = true;
                        btnBack.Enabled = true;

                    }

                    #endregion
                }

                // This runs after the status switch, for both new and existing cheques, so it
                // overrides what the switch enabled whenever chkUse_AvalD is true and the caller
                // is not frmChek.
                if ((chkUse_AvalD == true) && (Frm_Call_This_Page != "frmChek"))
                {
                    rdoDar_Jarayan.Enabled = false;
                    rdoTazmini.Enabled = false;
                }



                // For an existing cheque opened from any form other than frmChek, groupPanel1 ends
                // disabled whatever the earlier blocks set.
                if ((Frm_Call_This_Page != "frmChek") && (ID_tbl_Daryaft_Chek1 != 0))
                {
                    groupPanel1.Enabled = false;

                }

            }
            catch (Exception ex)
            {
                // Any failure, whether an empty result read at Rows[0], a parse error or a
                // database error, is shown here, and the form stays open with whatever was filled
                // so far.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
