/*
 * Prepares the check payment form when it opens, in either new-check or edit-check mode. The load
 * handler first binds the bank account combo and fills the payee from a table chosen by Type_PA1
 * and Type_Tafsir_In_Sayer1. It then either readies an empty entry or reloads an existing check
 * with its status history, its leaf and its status radio buttons. Both modes close the form early
 * when the parent payment record or the check is missing or fails the last-update check. Loading
 * runs with First_Page_Load set, and cmbHesab_SelectedIndexChanged returns at once while that flag
 * is true, so the leaf grid is refilled only once loading has cleared it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;
using Microsoft.VisualBasic;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmPardakht_Chek : Form
    {
       
        private void frmPardakht_Chek_Load(object sender, EventArgs e)
        {
           
            // Every exception in the load, including a Rows[0] read on an empty result, ends in
            // the catch below. The catch shows ex.Message and leaves the form open with whatever
            // was filled before the failure.
            try
            {
                // With this off, binding dtBlank_Check later adds no columns of its own to the
                // grid.
                DGBlank_Chek.AutoGenerateColumns = false;
                // Binding the account combo first matters because the new-check branch and the
                // edit branch both read cmbHesab afterwards.
                Load_cmbHesab();
                
                   
                

                // The registration date defaults to today, converted from the Gregorian clock to a
                // Shamsi date string.
                txtDate_Sabt_Sanad.Text= tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
               
               
                // This is a fixed default account code. In edit mode it and its name are replaced
                // further down by the values from the check's latest history row.
                TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = "210102001";
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim() + "'");
                // Rows[0] throws if tbl_Sarfasl has no row for this code, which sends the load to
                // the catch.
                cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                // Each lookup aliases its columns to Code_TarafHesab, ID_tbl_TarafHesab and
                // Name_TarafHesab, so the reads after this if/else work the same whatever table
                // the payee comes from.
                if (Type_PA1 == "Typ_PA_Sarfasl")
                {
                    // Type_Tafsir_In_Sayer1 names the table that holds the payee, and
                    // ID_tbl_TarafHesab1 is that table's row id. A table name not listed here
                    // leaves dtSearch holding the account-name row from above, which has no
                    // Name_TarafHesab column, so the payee reads throw into the catch.
                    switch (Type_Tafsir_In_Sayer1)
                    {
                        case "tbl_Sarfasl":
                            dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl as Code_TarafHesab,ID_tbl_Sarfasl as ID_tbl_TarafHesab,Name_Hesab_Sarfasl as Name_TarafHesab\r\n" +
                "                                  from tbl_Sarfasl \r\n" +
                "                                  where ID_tbl_Sarfasl=" + ID_tbl_TarafHesab1.ToString());
                            // When a row is found, nothing happens here and the row is read after
                            // the if/else. When no row is found, a message is shown, the close
                            // flag is set and the form closes before any field is filled.
                            if (dtSearch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب سرفصل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                                // The flag is set before Close() so that it already holds this
                                // value when the form is closing.
                                Close_This_Page_Without_Update = "Close_With_Update";
                                Close();
                                return;
                            }
                            break;
                        case "tbl_Sandog":
                            dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Sandog as Code_TarafHesab,ID_tbl_Sandog as ID_tbl_TarafHesab,Name_Sandog as Name_TarafHesab\r\n" +
                "                                  from tbl_Sandog \r\n" +
                "                                  where ID_tbl_Sandog=" + ID_tbl_TarafHesab1.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(صندوق) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                Close();
                                return;
                            }
                            break;
                        case "tbl_Hesab":
                            dtSearch = sarfasl_class.select("select Code_Hesab_Sarfasl_Tafsil_Hesab as Code_TarafHesab,ID_tbl_Hesab as ID_tbl_TarafHesab,Number_Hesab as Name_TarafHesab\r\n" +
                "                                  from tbl_Hesab \r\n" +
                "                                  where ID_tbl_Hesab=" + ID_tbl_TarafHesab1.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب بانکی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                Close();
                                return;
                            }
                            break;
                        case "tbl_SA":
                            // This lookup and those for tbl_Anbar, tbl_Tld_Prj and tbl_SayerTafsil
                            // go through s1_class, while the other cases use sarfasl_class. All of
                            // them return the same three aliased columns.
                            dtSearch = s1_class.select("select N_Taraf_SA as Name_TarafHesab,Code_Hesab_Sarfasl_Tafsil_SA as Code_TarafHesab,ID_tbl_SA as ID_tbl_TarafHesab from tbl_SA where ID_tbl_SA=" + ID_tbl_TarafHesab1.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(حساب صاحبان سرمایه) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                Close();
                                return;
                            }
                            break;
                        case "tbl_Tankhah":
                            // A petty-cash row has no name column of its own, so the name is taken
                            // from the linked tbl_TarafHesab row through the join. A petty-cash
                            // row with no matching tbl_TarafHesab row returns nothing and counts
                            // as missing.
                            dtSearch = sarfasl_class.select("select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,\r\n" +
                "                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,\r\n" +
                "                                  tbl_TarafHesab.Name_TarafHesab\r\n" +
                "                                  from tbl_Tankhah \r\n" +
                "                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n" +
                "                                  where ID_tbl_Tankhah=" + ID_tbl_TarafHesab1.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(تنخواه گردان ریالی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                Close();
                                return;
                            }
                            break;
                        case "tbl_TarafHesab":
                            dtSearch = sarfasl_class.select("select Name_TarafHesab,Code_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(طرفحساب) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                Close();
                                return;
                            }
                            break;
                        case "tbl_Anbar":
                            dtSearch = s1_class.select("select Name_Anbar as Name_TarafHesab,Code_Anbar as Code_TarafHesab,ID_tbl_Anbar as ID_tbl_TarafHesab from tbl_Anbar where ID_tbl_Anbar=" + ID_tbl_TarafHesab1.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(انبار) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                Close();
                                return;
                            }
                            break;
                        case "tbl_Tld_Prj":
                            dtSearch = s1_class.select("select Name_Tld_Prj as Name_TarafHesab,Code_Tld_Prj as Code_TarafHesab,ID_tbl_Tld_Prj as ID_tbl_TarafHesab from tbl_Tld_Prj where ID_tbl_Tld_Prj=" + ID_tbl_TarafHesab1.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(پروژه ارسال به تولید) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                Close();
                                return;
                            }
                            break;
                        case "tbl_SayerTafsil":
                            dtSearch = s1_class.select("select Name_SayerTafsil as Name_TarafHesab,Code_SayerTafsil as Code_TarafHesab,ID_tbl_SayerTafsil as ID_tbl_TarafHesab from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + ID_tbl_TarafHesab1.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {

                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت کننده(سایر تفصیل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
          MessageBoxOptions.RightAlign);
                                Close_This_Page_Without_Update = "Close_With_Update";
                                Close();
                                return;
                            }
                            break;

                    }

                }
                else if (Type_PA1 == "Typ_PA_TAN_Riy")
                {
                    // Unlike the cases in the switch, this branch and the else branch do not test
                    // for an empty result. A missing row makes the Rows[0] reads below throw into
                    // the catch instead of closing the form.
                    dtSearch = sarfasl_class.select("select tbl_Tankhah.Code_Hesab_Sarfasl_Tafsil_Tankhah as Code_TarafHesab,\r\n" +
            "                                  tbl_Tankhah.ID_tbl_Tankhah as ID_tbl_TarafHesab,tbl_TarafHesab.Name_TarafHesab\r\n" +
            "                                  from tbl_Tankhah \r\n" +
            "                                  INNER JOIN tbl_TarafHesab ON tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab \r\n" +
            "                                  where ID_tbl_Tankhah=" + ID_tbl_TarafHesab1.ToString());
                }
                else
                {
                    dtSearch = sarfasl_class.select("select Name_TarafHesab,Code_TarafHesab,ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ID_tbl_TarafHesab1.ToString());

                }
                // The payee's name, code and id go into three separate controls, and the hidden id
                // field keeps the exact row chosen.
                cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                TCode_TarafHesab.Text = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                T_ID_tbl_TarafHesab.Text = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();

               

                // This only runs when the check belongs to an existing payment record (ID_tbl_PA1
                // > 0). In both branches below, the value is loaded again through the stored
                // procedure before it is checked.
                if (ID_tbl_PA1 > 0)
                    dt_Old_Update_PA = s1_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_PA where ID_tbl_PA=" + ID_tbl_PA1.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                // An ID_tbl_P_Ch1 of 0 means a new check. Any other value is the id of the
                // tbl_P_Ch row being edited.
                if (ID_tbl_P_Ch1 == 0)//ثبت جدید چک
                {
                    // The flag must be cleared before the handler is called by hand. Otherwise the
                    // handler returns at once and the unused leaves of the selected account are
                    // never loaded into DGBlank_Chek.
                    First_Page_Load = false;
                    cmbHesab_SelectedIndexChanged(null, null);
                    TN_Chek_Search.Focus();
                    TN_Chek_Search.SelectAll();
                    
                    // A new check gets today as its due date, and its payment date is taken from
                    // the parent payment record (Date_PA1).
                    TDate_Saresid_Chek.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    TDate_Pardakht_Chek.Text = Date_PA1;

                    // Setting Checked alone may not raise the event when the button is already
                    // checked, so the handler is also called directly to apply its effects.
                    rdoPas_Nashode.Checked = true;
                    rdoPas_Nashode_CheckedChanged(null, null);

                    if (ID_tbl_PA1 > 0)
                    {
                        // Select_Last_Up reads the parent payment's last-update data for the
                        // current fiscal year. When Chek_AllReady_Updated returns false, the form
                        // closes with "Close_Without_Update".
                        dt_Old_Update_PA = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht_Chek");
                        if (PA_class.Chek_AllReady_Updated(dt_Old_Update_PA, ID_tbl_PA1) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return;
                        }
                    }

                }
                else //ویرایش چک
                {
                   
                   
                    
                    // In edit mode the check is tied to one leaf of one account. So leaf
                    // selection, account choice, adding leaf batches and number search are all
                    // switched off.
                    DGBlank_Chek.Enabled = false;
                    cmbHesab.Enabled = false;
                    btnAdd_Daste_Chek.Enabled = false;
                    TN_Chek_Search.Enabled = false;


                   
                    // The inner joins require a leaf in tbl_D_Ch, a status row in tbl_V_P_Ch and
                    // an account in tbl_Hesab. There is one result row per status row, but every
                    // read below takes only row 0, for the fields the rows share.
                    dtPardakht_Chek = sarfasl_class.select("select tbl_P_Ch.*, \r\n" +
                    "                                            tbl_V_P_Ch.*,\r\n" +
                    "                                            tbl_D_Ch.N_Ch,tbl_D_Ch.ID_tbl_Hesab,\r\n" +
                    "                                            tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab\r\n" +
                    "                                            FROM  tbl_P_Ch \r\n" +
                    "                                            INNER JOIN tbl_D_Ch ON tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch\r\n" +
                    "                                            INNER JOIN tbl_V_P_Ch ON tbl_P_Ch.ID_tbl_P_Ch = tbl_V_P_Ch.ID_tbl_P_Ch \r\n" +
                    "                                            INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab\r\n" +
                    "                                            where tbl_P_Ch.ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString());

                   

                    // The status history is ordered by ID_tbl_V_P_Ch ascending, so the last row is
                    // the newest status. Rows whose account code or user has no match are dropped
                    // by the inner joins.
                    dtOld_V_P_ch = sarfasl_class.select("select tbl_V_P_Ch.*,\r\n" +
                    "                                        tbl_Sarfasl.Name_Hesab_Sarfasl,tbl_Users.Username\r\n" +
                    "                                        FROM  tbl_P_Ch \r\n" +
                    "                                        INNER JOIN tbl_V_P_Ch ON tbl_P_Ch.ID_tbl_P_Ch = tbl_V_P_Ch.ID_tbl_P_Ch \r\n" +
                    "                                        INNER JOIN tbl_Sarfasl ON tbl_V_P_Ch.Code_Hesab_Sarfasl_Tafsil_V_P_Ch = tbl_Sarfasl.Code_Hesab_Sarfasl \r\n" +
                    "                                        INNER JOIN tbl_Users ON tbl_V_P_Ch.ID_tbl_Users = tbl_Users.ID_tbl_Users  \r\n" +
                    "                                        where tbl_V_P_Ch.ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString()+ " order by ID_tbl_V_P_Ch asc");

                    // These last-update values for the check are loaded now so they can be
                    // compared later. An empty result means the row was deleted elsewhere since
                    // the list was opened.
                    dt_Old_Update_Check = s1_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_P_Ch where ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString());

                    if (dt_Old_Update_Check.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                    MessageBoxOptions.RightAlign);
                        // The check id is reset to 0 before closing, so the id of the deleted row
                        // is not kept.
                        ID_tbl_P_Ch1 = 0;
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return;
                    }
                    if (ID_tbl_PA1 > 0)
                    {
                        dt_Old_Update_PA = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht_Chek");
                        if (PA_class.Chek_AllReady_Updated(dt_Old_Update_PA, ID_tbl_PA1) == false)
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return;
                        }

                    }

                    // Each history row gets one grid row with placeholder values, including "0"
                    // and the delete icon, and the named cells are then overwritten. Row index i
                    // matches the added row only while DGSabege_Chek starts with no rows.
                    for (int i=0; i <dtOld_V_P_ch.Rows.Count;i++)
                    {
                        DGSabege_Chek.Rows.Add("", "", "", "", "", "", "0", pictureDel.Image, "", "", "");
                        // The account name and code cells are left blank for history rows, even
                        // though the query returns both values.
                        DGSabege_Chek["Name_Hesab_Sarfasl", i].Value = "";
                        DGSabege_Chek["Code_Hesab_Sarfasl", i].Value = "";
                        DGSabege_Chek["Date_V_P_Ch", i].Value = dtOld_V_P_ch.Rows[i]["Dat_V_P_Ch"].ToString();
                        DGSabege_Chek["Tim_V_P_Ch", i].Value = dtOld_V_P_ch.Rows[i]["Tim_V_P_Ch"].ToString();
                        DGSabege_Chek["rdoPersian_V_P_Ch", i].Value = dtOld_V_P_ch.Rows[i]["rdoPersian_V_P_Ch"].ToString();

                        DGSabege_Chek["Username", i].Value = dtOld_V_P_ch.Rows[i]["Username"].ToString();


                        DGSabege_Chek["ID_tbl_V_P_Ch", i].Value = dtOld_V_P_ch.Rows[i]["ID_tbl_V_P_Ch"].ToString();
                        DGSabege_Chek["Use_AvalD_V_P_Ch", i].Value = dtOld_V_P_ch.Rows[i]["Use_AvalD_V_P_Ch"].ToString();
                        DGSabege_Chek["Trans_Frm_Old", i].Value = dtOld_V_P_ch.Rows[i]["Trans_Frm_Old"].ToString();
                        DGSabege_Chek["ID_tbl_S1", i].Value = dtOld_V_P_ch.Rows[i]["ID_tbl_S1"].ToString();

                    }
                    // Once a check has more than one status entry, for example paid and then
                    // returned, its number and amount are locked. They stay editable while only
                    // the first entry exists.
                    if (dtOld_V_P_ch.Rows.Count > 1)
                    {
                        TN_Chek_Search.ReadOnly= true;
                        TMablagh_Chek.ReadOnly = true;
                    }

                    // Rows.Count-1 picks the newest entry. With three history rows it reads index
                    // 2. An empty history makes the index -1 and throws into the catch.
                    cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count-1]["Name_Hesab_Sarfasl"].ToString();
                    TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count-1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();

                    // rdoEnglish_V_P_Ch holds the name of the status radio button, and it drives
                    // the switch below. The Persian text is kept with it.
                    rdoEnglish_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count-1]["rdoEnglish_V_P_Ch"].ToString();
                    rdoPersian_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count-1]["rdoPersian_V_P_Ch"].ToString();
                       

                    TN_Chek.Text = dtPardakht_Chek.Rows[0]["N_Ch"].ToString();
                    // Assigning SelectedValue may raise cmbHesab_SelectedIndexChanged. While
                    // First_Page_Load is still true that handler returns at once, so the grid is
                    // filled by the query below and not by the unused-leaves query.
                    cmbHesab.SelectedValue = int.Parse(dtPardakht_Chek.Rows[0]["ID_tbl_Hesab"].ToString());
                    TN_Chek_Search.Text = dtPardakht_Chek.Rows[0]["N_Ch"].ToString();

                    TDate_Pardakht_Chek.Text = dtPardakht_Chek.Rows[0]["Dt_P_P_Ch"].ToString();
                    TDate_Saresid_Chek.Text = dtPardakht_Chek.Rows[0]["Dt_S_P_Ch"].ToString();
                    TMablagh_Chek.Text = dtPardakht_Chek.Rows[0]["M_P_Ch"].ToString();
                    TDesc_Chek.Text = dtPardakht_Chek.Rows[0]["Desc_P_Ch"].ToString();

                    // Unlike the handler's query, this one has no Used_N_Ch filter, because the
                    // check's own leaf is already marked used. The account and number are read
                    // back from the controls just set, so the grid shows exactly this check's
                    // leaf.
                    dtBlank_Check = chek_class.select("select Number_Hesab AS Number_Hesab_DGBlank_Chek,Used_N_Ch,\r\n" +
                    "                                    N_Ch AS N_Ch_DGBlank_Chek,tbl_D_Ch.ID_tbl_Hesab,\r\n" +
                    "                                    tbl_D_Ch.ID_tbl_D_Ch AS ID_tbl_D_Ch_DGBlank_Chek,\r\n" +
                    "                                    tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab\r\n" +
                    "                                    from tbl_D_Ch\r\n" +
                    "                                    INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab\r\n" +
                    "									where tbl_Hesab.ID_tbl_Hesab=" + int.Parse(cmbHesab.SelectedValue.ToString()).ToString() + " and N_Ch="+long.Parse(TN_Chek_Search.Text.Trim()).ToString());
                    
                    DGBlank_Chek.DataSource = dtBlank_Check;

                    // The newest status decides which statuses can be chosen next. Pas_Shode,
                    // Nagdi and Batel_Shode enable only themselves, and Pas_Nashode enables all
                    // six. Bargashti also allows Pas_Nashode, and Tazmini also allows Bargashti
                    // and Batel_Shode.
                    switch (rdoEnglish_Chek_Text)
                    {

                        case "rdoPas_Shode":
                            rdoPas_Shode.Checked = true;
                                rdoPas_Shode.Enabled = true;
                                rdoPas_Nashode.Enabled = false;
                                rdoBargashti.Enabled = false;
                                rdoNagdi.Enabled = false;
                                rdoBatel_Shode.Enabled = false;
                                rdoTazmini.Enabled = false;
                        break;

                        case "rdoPas_Nashode":

                            rdoPas_Nashode.Checked = true;
                            rdoPas_Shode.Enabled = true;
                            rdoPas_Nashode.Enabled = true;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = true;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = true;

                            break;

                        case "rdoBargashti":
                            rdoBargashti.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = true;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = false;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = false;
                            break;

                        case "rdoNagdi":
                            rdoNagdi.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = true;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = false;
                            break;

                        case "rdoBatel_Shode":
                            rdoBatel_Shode.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = false;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = false;
                            break;

                        case "rdoTazmini":
                            rdoTazmini.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = true;
                            rdoNagdi.Enabled = false;
                            rdoBatel_Shode.Enabled = true;
                            rdoTazmini.Enabled = true;
                            break;
                    }

                    // This fetches the fiscal year's documents of type Eftetahye. For a check
                    // flagged as a first-period item (chkUse_AvalD1), its data fields are locked
                    // once such a document exists, but groupPanel1 and saving stay enabled.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad","Call_Sanad_By_Type1",0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                    if (dtSearch.Rows.Count > 0 && chkUse_AvalD1 == true)
                    {
                        cmbTaraf_Hesab.Enabled = false;
                        TN_Chek.ReadOnly = true;
                        TMablagh_Chek.ReadOnly = true;
                        TDate_Pardakht_Chek.ReadOnly = true;
                        TDate_Saresid_Chek.ReadOnly = true;
                        TDesc_Chek.ReadOnly = true;
                        groupPanel1.Enabled = true;
                        btnSave.Enabled = true;
                        btnBack.Enabled = true;
                    }

                    // This runs the same query again, this time for the case where no opening-type
                    // document exists yet. The message says editing is not possible until one is
                    // issued, and everything is disabled except the back button.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                    if (dtSearch.Rows.Count <= 0 && chkUse_AvalD1 == true)
                    {
                        string MSG = " چک به عنوان عملیات اول دوره ثبت شده است " + Environment.NewLine;
                        MSG += "بنابراین تا صدور سند افتتاحیه امکان ویرایش چک وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, MSG, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
                        cmbTaraf_Hesab.Enabled = false;
                        TN_Chek.ReadOnly = true;
                        TMablagh_Chek.ReadOnly = true;
                        TDate_Pardakht_Chek.ReadOnly = true;
                        TDate_Saresid_Chek.ReadOnly = true;
                        TDesc_Chek.ReadOnly = true;
                        DGSabege_Chek.Enabled = false;
                        groupPanel1.Enabled = false;
                        btnSave.Enabled = false;
                        btnBack.Enabled = true;
                    }
                }

                // A first-period check opened from any form other than frmChek cannot be set to
                // rdoTazmini. This runs after the status switch, so it overrides any enabling done
                // there.
                if (chkUse_AvalD1 == true && Frm_Call_This_Page != "frmChek")
                {
                    rdoTazmini.Enabled = false;
                }

                // When an existing check is opened from a form other than frmChek, groupPanel1 is
                // disabled, overriding the settings above.
                if (Frm_Call_This_Page != "frmChek" && ID_tbl_P_Ch1 != 0)
                {
                    groupPanel1.Enabled = false;
                }

                // Clearing the flag only now means the combo events raised during loading are
                // ignored. From here on, user changes to cmbHesab reload the leaf grid.
                First_Page_Load = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Loads every bank account into cmbHesab, showing Number_Hesab and keeping ID_tbl_Hesab as
        /// the value that the load and the change handler pass to int.Parse.
        /// </summary>
        private void Load_cmbHesab()
        {
            try
            {
                dtHesab = hesab_class.select("select * from tbl_Hesab");
                // DataSource is set before ValueMember, so a SelectedIndexChanged raised by the
                // binding finds ValueMember empty, and the handler's guard skips its query.
                cmbHesab.DataSource = dtHesab;
                cmbHesab.DisplayMember = "Number_Hesab";
                cmbHesab.ValueMember = "ID_tbl_Hesab";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Refills DGBlank_Chek with the unused leaves (Used_N_Ch='False') of the chosen account.
        /// It does nothing during form loading or while the combo has no bound value or text.
        /// </summary>
        private void cmbHesab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (First_Page_Load)
                return;

            // All three conditions must hold: a value column is bound, it is not empty, and an
            // account is shown. Without them int.Parse(SelectedValue) below could receive a row
            // object or nothing.
            if (cmbHesab.ValueMember != null && cmbHesab.ValueMember != "" && cmbHesab.Text.Trim() != "")
            {
                dtBlank_Check = chek_class.select("select Number_Hesab AS Number_Hesab_DGBlank_Chek,Used_N_Ch,\r\n" +
                "                                    N_Ch AS N_Ch_DGBlank_Chek,tbl_D_Ch.ID_tbl_Hesab,\r\n" +
                "                                    tbl_D_Ch.ID_tbl_D_Ch AS ID_tbl_D_Ch_DGBlank_Chek,\r\n" +
                "                                    tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab\r\n" +
                "                                    from tbl_D_Ch\r\n" +
                "                                    INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab\r\n" +
                "									where Used_N_Ch='False' AND tbl_Hesab.ID_tbl_Hesab=" + int.Parse(cmbHesab.SelectedValue.ToString()).ToString());
                DGBlank_Chek.DataSource = dtBlank_Check;
                // The check number is cleared so that no number picked from the previous account's
                // leaves stays with the newly chosen account.
                TN_Chek.Text = "";
            }
        }
      

        
    }
}
