/*
 * Checks a financial document's header fields and grid rows before they are saved, and returns
 * true only when every check passes. On the first failed check it shows a right-aligned message
 * box, often focuses and selects the field at fault, and returns false. The header date,
 * fiscal-year range and document number are checked first. Each item row's accounts are then
 * looked up in the database, and the names shown in the grid are rewritten from what is found.
 * After that come the debit/credit amounts, currency fields, balance, date order, edit conflict
 * and period-closing checks. The shared dtSearch field is overwritten by almost every query, so
 * each check reads only the result of its own query.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.IO.Ports;
using System.Windows.Forms;
using DorlaRex;
using ClassLayer;
using System.Management;
using System.Data.SqlClient;
using System.Linq.Expressions;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using EvlaLix.Reports;
using System.Timers;
using System.Security.Cryptography;
using RestSharp;
using EvlaLix.Tolid;
using System.Security.Policy;
using System.Dynamic;
using System.Runtime.InteropServices.ComTypes;
using FarsiMessageBox;
using static FarsiMessageBox.MsgBox;
namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {//<<  باز کردن مقادیر برای ذخیره سازی   >>
        /// <summary>
        /// Works on the form's own controls and fields (TDate_S1, cmbNumber_S1, DGS2, LDiffrence,
        /// _ID_tbl_S1, Call_From_Page). Several checks write into the grid as they run, so a row
        /// can be changed even when the method later returns false. For a document that already has
        /// an ID, some failures also close the form.
        /// </summary>
        private bool Check_Values_To_Save()
        {
           

            // Any exception inside the checks lands in the catch block and is reported there. This
            // covers a number too long for Int64.Parse, a non-numeric amount passed to
            // double.Parse, or a null cell read with ToString. The method then returns false.
            try
            {
                /////////<<  بررسی تاریخ صحیح برای سند  >>
                if (Tarikh_Shamsi.Check_Date(TDate_S1.Text) == false)
                {
                    // Focusing and selecting the date box lets the user type over the bad value at
                    // once. The number checks below do the same for cmbNumber_S1.
                    MsgBox.ShowMessage(0, "!تاریخ سند نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TDate_S1.Focus();
                    TDate_S1.SelectAll();
                    return false;
                }
                /////////<<   بررسی تاریخ سند در سال مالی    >>
                if (Tarikh_Shamsi.Check_Date_With_SalMaly(TDate_S1.Text) == false)
                {
                    MsgBox.ShowMessage(0, "!تاریخ سند در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TDate_S1.Focus();
                    TDate_S1.SelectAll();
                    return false;
                }
                /////////<<     بررسی شماره وارد شده برای سند    >>
                for (int Jam = 0;Jam< cmbNumber_S1.Text.Length;Jam++)
                {
                    if (char.IsDigit(cmbNumber_S1.Text[Jam]) == false)
                    {
                        MsgBox.ShowMessage(0, ".شماره سند وارد شده نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_S1.Focus();
                        cmbNumber_S1.SelectAll();
                        return false;
                    }
                }
                /////////<<       بررسی وجود شماره برای سند   >>
                if (_ID_tbl_S1 <= 0)
                {
                    if (cmbNumber_S1.Text.Trim() != "" && Int64.Parse(cmbNumber_S1.Text.Trim()) ==1)
                    {
                        MsgBox.ShowMessage(0, ".سند شماره 1 برای سند افتتاحیه رزرو شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbNumber_S1.Focus();
                        cmbNumber_S1.SelectAll();
                        return false;
                    }            
                }
              
                /////////<<         بررسی وجود شماره برای سند    >>
                if ((cmbNumber_S1.Text.Trim() == "") || (Int64.Parse(cmbNumber_S1.Text.Trim()) <= 0))
                {
                    MsgBox.ShowMessage(0, ".شماره سند وارد نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbNumber_S1.Focus();
                    cmbNumber_S1.SelectAll();
                    return false;
                }
                //////<<      بررسی شماره سند از نظر حداکثر عدد مجاز      >>
                if (Int64.Parse(cmbNumber_S1.Text.Trim()) > 999999999999 && _ID_tbl_S1 == 0)
                {
                    Create_Number_S1();
                    return false;
                }
                //////<<      بررسی شماره سند از نظر حداکثر عدد مجاز      >>
                if (Int64.Parse(cmbNumber_S1.Text.Trim()) > 999999999999999999 && _ID_tbl_S1 != 0)
                {
                    MsgBox.ShowMessage(0, ".شماره سند تولید شده به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Create_Number_S1();
                    cmbNumber_S1.Focus();
                    cmbNumber_S1.SelectAll();
                    return false;
                }
                ////////<<       بررسی تراز بودن سند افتتاحیه      >>
                if (Call_From_Page == "frmAmaliyat_AvalDore")
                {
                    if (LDiffrence.Text.Replace(",", "") != "0")
                    {
                        MsgBox.ShowMessage(0, ".سند افتتاحیه تراز نمی باشد، می توانید ردیف های دیگری به سند اضافه نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                ////////<<   بررسی وجود اقلام برای سند   >>
                if (DGS2.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".هیچ موردی جهت ثبت سند وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                ///////<<     آماده سازی برای بررسی صحت اطلاعات وارد شده در اقلام سند  >>
                Insert_Between_Row1 = false;
                for (int Hossain = 0; Hossain < DGS2.Rows.Count; Hossain++)
                {
                    if (DGS2.Rows[Hossain].Cells["Insert_Between_Row"].Value.ToString().Trim() == "1")
                        Insert_Between_Row1 = true;


                    #region<<  بررسی معتبر بودن حساب های معین >>
                    // A row must carry both the code and the name of its main account. If either
                    // is blank, the row number is reported, counted from 1 for the user.
                    if (DGS2.Rows[Hossain].Cells["Code_HsMt_S2"].Value.ToString().Trim() == "" || DGS2.Rows[Hossain].Cells["Name_HsMt_S2"].Value.ToString().Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".حساب معین برای اقلام سند در ردیف شماره " + (Hossain + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The account code is trimmed and its single quotes are doubled so it fits
                    // inside the N'...' literal. The lookup returns the account's ID, name and
                    // whether it takes a detail account.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGS2.Rows[Hossain].Cells["Code_HsMt_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The grid's account name is replaced with the one stored in the database, so
                    // a typed or stale name is corrected.
                    DGS2.Rows[Hossain].Cells["Name_HsMt_S2"].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // For an account that takes no detail account, the row points straight at the
                    // tbl_Sarfasl record. Any detail code or name left in the row is cleared so it
                    // cannot be saved alongside.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                    {
                        DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value = "tbl_Sarfasl";
                        DGS2.Rows[Hossain].Cells["ID_tbl_Self_Hesab_S2"].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value = "";
                        DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = "";
                    }
                    else if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                    {
                        // For an account that takes a detail account, the detail code and name
                        // must both be present. When both are empty the detail is reported as
                        // missing.
                        if (DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim() == "" && DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value.ToString().Trim() == "")
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل در ردیف شماره " + (Hossain + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "وارد نشده است", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // When exactly one of the detail code and name is filled, the row is
                        // reported as invalid rather than missing.
                        if ((DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim() != "" && DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value.ToString().Trim() == "") || DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim() == "" && DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value.ToString().Trim() != "")
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The row's Name_tbl_Self_Hesab_S2 cell picks the table the detail code is
                        // checked against. Each branch queries one table and rewrites Name_Hst_S2
                        // from the row it finds. When a detail is itself a chart-of-accounts
                        // entry, the code is looked up in tbl_Sarfasl.
                        if (DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse details are matched on Code_Anbar, and the warehouse name
                            // is shown.
                            dtSearch = sarfasl_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".انبار وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // Cash-box details are matched on the detail-account code stored with
                            // the cash box.
                            dtSearch = sarfasl_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب صندوق وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // Bank-account details show the account number in the name cell
                            // instead of a name.
                            dtSearch = sarfasl_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب بانکی وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_SA")
                        {
                            // tbl_SA details are matched on their detail code, and N_Taraf_SA is
                            // shown as the name.
                            dtSearch = sarfasl_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // Petty-cash rows are joined to tbl_TarafHesab because the name shown
                            // is that of the linked counterparty record, not a column of
                            // tbl_Tankhah.
                            dtSearch = sarfasl_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                            inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                             where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_Tld_Prj")
                        {
                            // Project details are matched on Code_Tld_Prj.
                            dtSearch = sarfasl_class.select("select Name_Tld_Prj from tbl_Tld_Prj where Code_Tld_Prj=N'" + DGS2.Rows[Hossain].Cells["Code_Hst_S2"].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".پروژه وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                        }
                        else if (DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Counterparty details are found by the stored ID_tbl_Self_Hesab_S2,
                            // not by the code. Running the ID through Int64.Parse and ToString
                            // makes only numeric text reach the query; anything else throws and
                            // goes to the catch block.
                            dtSearch = sarfasl_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(DGS2.Rows[Hossain].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString().Trim()).ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".طرفحساب وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGS2.Rows[Hossain].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // Like the counterparty branch, other-detail rows are looked up by the
                            // stored record ID.
                            dtSearch = sarfasl_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Int64.Parse(DGS2.Rows[Hossain].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString().Trim()).ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            DGS2.Rows[Hossain].Cells["Name_Hst_S2"].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".تفصیل وارد شده در ردیف شماره " + (Hossain + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    #endregion
                }
                ////////<<    بررسی صحت مبالغ بدهکار و بستانکار برای اقلام سند   >>
                for (int Amir = 0; Amir < DGS2.Rows.Count; Amir++)
                {
                    // Both amount cells must hold a value. A null in either one is reported by the
                    // else branch as an unfilled amount.
                    if (DGS2.Rows[Amir].Cells["Bedehkar_S2"].Value != null && DGS2.Rows[Amir].Cells["Bestankar_S2"].Value != null)
                    {

                        // A row whose debit and credit are both zero or less is refused only when
                        // it was created in this form and table ("فرم سند" and tbl_S1). Rows
                        // created elsewhere may carry zero amounts. Commas are removed before
                        // parsing, so "0" and "0" is refused and "1,000" and "0" passes.
                        if (double.Parse(DGS2.Rows[Amir].Cells["Bedehkar_S2"].Value.ToString().Trim().Replace(",", "")) <= 0 && double.Parse(DGS2.Rows[Amir].Cells["Bestankar_S2"].Value.ToString().Trim().Replace(",", "")) <= 0 && DGS2.Rows[Amir].Cells["Create_By_Frm_P_s2"].Value.ToString().Trim().Replace(",", "") == "فرم سند" && DGS2.Rows[Amir].Cells["Created_By_Tb_N_S2"].Value.ToString().Trim().Replace(",", "") == "tbl_S1")
                        {
                            MsgBox.ShowMessage(0, ".مقدار بدهکار در اقلام سند را در ردیف شماره " + (Amir + 1).ToString() + " تکمیل نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // A row may not carry both sides. Debit "1,000" with credit "500" is
                        // refused even though each value alone would be valid.
                        if (double.Parse(DGS2.Rows[Amir].Cells["Bedehkar_S2"].Value.ToString().Trim().Replace(",", "")) > 0 && double.Parse(DGS2.Rows[Amir].Cells["Bestankar_S2"].Value.ToString().Trim().Replace(",", "")) > 0)
                        {
                            MsgBox.ShowMessage(0, ".مقدار بدهکار و بستانکار در ردیف شماره " + (Amir + 1).ToString() + " را اصلاح نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        MsgBox.ShowMessage(0, ".مقدار بدهکار در اقلام سند را در ردیف شماره " + (Amir + 1).ToString() + " تکمیل نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    /////      رفع ارز  ////////
                    if (DGS2.Rows[Amir].Cells["ID_tbl_Arz1"].Value.ToString() == "0" || DGS2.Rows[Amir].Cells["ID_tbl_Arz_Mabna"].Value.ToString() == "0" || DGS2.Rows[Amir].Cells["Mbg_Arz1"].Value.ToString() == "0" || DGS2.Rows[Amir].Cells["Mbg_Arz_Mabna"].Value.ToString() == "0")
                    {
                        DGS2.Rows[Amir].Cells["Name_Arz1"].Value = "";
                        DGS2.Rows[Amir].Cells["Mbg_Arz1"].Value = "0";
                        DGS2.Rows[Amir].Cells["Name_Arz_Mabna"].Value = "";
                        DGS2.Rows[Amir].Cells["Tmbg"].Value = "0";
                        DGS2.Rows[Amir].Cells["Mbg_Arz_Mabna"].Value = "0";
                        DGS2.Rows[Amir].Cells["Mbg_Arz_Riyal"].Value = "0";
                        DGS2.Rows[Amir].Cells["ID_tbl_Arz1"].Value = "0";
                        DGS2.Rows[Amir].Cells["ID_tbl_Arz_Mabna"].Value = "0";
                    }
                    // The currency fields are also cleared when the row's account is not marked as
                    // a currency account (chkArz), or can no longer be found.
                    dtSearch = s1_class.select("select chkArz from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGS2.Rows[Amir].Cells["Code_HsMt_S2"].Value.ToString().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0 || Convert.ToBoolean(dtSearch.Rows[0]["chkArz"].ToString())==false)
                    {
                        DGS2.Rows[Amir].Cells["Name_Arz1"].Value = "";
                        DGS2.Rows[Amir].Cells["Mbg_Arz1"].Value = "0";
                        DGS2.Rows[Amir].Cells["Name_Arz_Mabna"].Value = "";
                        DGS2.Rows[Amir].Cells["Tmbg"].Value = "0";
                        DGS2.Rows[Amir].Cells["Mbg_Arz_Mabna"].Value = "0";
                        DGS2.Rows[Amir].Cells["Mbg_Arz_Riyal"].Value = "0";
                        DGS2.Rows[Amir].Cells["ID_tbl_Arz1"].Value = "0";
                        DGS2.Rows[Amir].Cells["ID_tbl_Arz_Mabna"].Value = "0";
                    }
                    // Currency IDs that are still non-zero after the clearing above must still
                    // exist in tbl_Arz. Otherwise the row is refused with a message that the
                    // currency was removed from the system.
                    if (DGS2.Rows[Amir].Cells["ID_tbl_Arz1"].Value.ToString() != "0")
                    {
                        dtSearch = s1_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + Int64.Parse(DGS2.Rows[Amir].Cells["ID_tbl_Arz1"].Value.ToString().Trim()).ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".ارز وارد شده در ردیف شماره " + (Amir + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // The base currency gets the same existence check as the row currency.
                    if (DGS2.Rows[Amir].Cells["ID_tbl_Arz_Mabna"].Value.ToString() != "0")
                    {
                        dtSearch = s1_class.select("select ID_tbl_Arz from tbl_Arz where ID_tbl_Arz=" + Int64.Parse(DGS2.Rows[Amir].Cells["ID_tbl_Arz_Mabna"].Value.ToString().Trim()).ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".ارز مبنا وارد شده در ردیف شماره " + (Amir + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }

                ////////<<       بررسی تراز بودن سند برای ثبت تمام شده    >>
                if ((Call_From_Page == "" || Call_From_Page == "frmSanad_List" || Call_From_Page == "frmAmaliyat_AvalDore") && LDiffrence.Text.Replace(",", "") != "0")
                {
                    MsgBox.ShowMessage(0, ".سند تراز نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    LDiffrence.Focus();
                    return false;
                }
                // When the chkTagdom_Takhor_Snd setting is on, a new document's date is compared
                // with the date of the document that has the highest ID in the current fiscal
                // year. If the fiscal year has no documents yet, the query returns no row and the
                // check is skipped.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkTagdom_Takhor_Snd"].ToString()) == true && _ID_tbl_S1 == 0)
                {
                    dtSearch = s1_class.select(@"select Date_S1 from tbl_S1 
                                                 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @"and ID_tbl_S1=
                                                 (select max(ID_tbl_S1) as x from tbl_S1 
                                                  where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")");
                    if (dtSearch.Rows.Count > 0)
                    {
                        if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(TDate_S1.Text.Trim(), dtSearch.Rows[0]["Date_S1"].ToString()) == false)
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سند از اخرین تاریخ ثبت شده برای سند کوچکتر وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_S1.Focus();
                            TDate_S1.SelectAll();
                            return false;
                        }
                    }
                }
                // For an existing document whose date was changed, dtOld_S1 supplies the saved
                // date. The new date is first checked against that saved date. Only when that
                // check returns false is it also compared with the date of the highest-ID
                // document.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkTagdom_Takhor_Snd"].ToString()) == true && _ID_tbl_S1 != 0 && TDate_S1.Text.Trim() != dtOld_S1.Rows[0]["Date_S1"].ToString())
                {
                    if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(TDate_S1.Text.Trim(), dtOld_S1.Rows[0]["Date_S1"].ToString()) == false)
                    {
                        dtSearch = s1_class.select(@"select Date_S1 from tbl_S1 
                                                 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @"and ID_tbl_S1=
                                                 (select max(ID_tbl_S1) as x from tbl_S1 
                                                  where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + ")");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(TDate_S1.Text.Trim(), dtSearch.Rows[0]["Date_S1"].ToString()) == false)
                            {
                                MsgBox.ShowMessage(0, ".تاریخ سند از اخرین تاریخ ثبت شده برای سند کوچکتر وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                TDate_S1.Focus();
                                TDate_S1.SelectAll();
                                return false;
                            }
                        }
                    }
                }
                ////////<<      بررسی به روز بودن سند در خود برنامه       >>
                if (_ID_tbl_S1 > 0 && s1_class.Chek_AllReady_Updated(dt_Old_Update, _ID_tbl_S1) == false)
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return false;
                }
                ////////<<       بررسی بستن بهای تمام شده      >>
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()+" order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count>0)
                {
                    // When the date fails the check against that record's End_Date, saving is
                    // blocked. An existing document also closes the form with the
                    // "Close_With_Update" flag, while a new document just returns false.
                    if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(TDate_S1.Text, dtSearch.Rows[0]["End_Date"].ToString()) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ سند قبل از محاسبه بهای تمام شده می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (_ID_tbl_S1>0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            Close();
                            return false;
                        }
                        else
                        {
                            return false;
                        }

                    }
                }
                ////////<<     بررسی بسته بودن سال مالی    >>
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSanad");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (_ID_tbl_S1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    else
                    {
                        return false;
                    }

                }
                ////////<<     بررسی عملیات های بستن سود و زیان    >>
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSanad");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (_ID_tbl_S1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        Close();
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                // Reached only after every check has passed. By now the grid holds the refreshed
                // account names and the cleaned currency fields.
                return true;
            }
            catch (Exception ex)
            {
                // The exception's own message is shown as-is, and false keeps the caller from
                // saving.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
