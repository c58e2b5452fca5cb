/*
 * Builds a service sales invoice or its return as a report file and emails it with the "Boss"
 * argument, from two click handlers that differ only in the report layout they name, plus the
 * form's Dispose. Each handler reads the invoice id and the Type_Call_This_Page mode from the form
 * and reloads the invoice rows through a stored procedure into dtSearch1. Depending on
 * GlobalVars.dtSettings, it may also query party balances into dtSearch, and it assembles a
 * balance string and an amount string. The rows and both strings go to Report_To_SendEmail, and
 * the file path it returns is handed to SmsEmail_Class for sending. The wait cursor is switched on
 * for the work and off on every exit, including the catch block.
 */
using System;
using System.Data.SqlClient;
using System.Management;
using System.Windows.Forms;
using DorlaRex;
using ClassLayer;
using FarsiMessageBox;
using DevComponents.DotNetBar;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        #region Event Handlings
        /// <summary>
        /// Sends the email using the layouts "Factor_Khedmat_A5" for a sale and
        /// "BargashtAz_Khedmat_A5" for a return. Any exception from parsing, row indexing or the
        /// called classes lands in the catch block, which clears the wait cursor and shows the
        /// exception message.
        /// </summary>
        private void EmailBoss_Click(object sender, EventArgs e)
        {
            try
            {
                // An id of zero or less means no saved invoice is loaded, so the click does
                // nothing and the wait cursor is never turned on.
                if (ID_tbl_FF_KHed1 > 0)
                {
                    // The two mode checks are separate ifs, not an else chain. The string can
                    // equal only one of them, so at most one branch runs, and any other value
                    // falls through with no action.
                    if(Type_Call_This_Page == "frmForosh_Khedmat")
                    {
                        // Application.UseWaitCursor applies to all open forms of the application,
                        // which is why every return path and the catch block set it back to false.
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        // Reloads the invoice from the database rather than using on-screen data,
                        // and the extra filter restricts rows to ID_tbl_F equal to the current
                        // invoice id. The result replaces the form field dtSearch1, which stays
                        // changed after this handler returns.
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat");
                        // No rows means the invoice is no longer found. The user is warned and the
                        // send is abandoned before any balance query or file creation.
                        if( 0 >= dtSearch1.Rows.Count )
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        // s collects the overall balance text and s1 the earlier balance text.
                        // Both start empty, so a disabled setting contributes an empty segment.
                        String s = "";
                        String s1 = "";
                        // The setting is stored as text and converted with Convert.ToBoolean, so
                        // only values such as "True" or "False" are accepted; anything else throws
                        // FormatException and ends in the catch block. Only row 0 of dtSettings is
                        // read.
                        if(Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            // long.Parse on the party id textbox throws if the text is empty or
                            // non-numeric, which also routes to the catch block. The balance
                            // result overwrites the form field dtSearch.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(tID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                            if( 0 < dtSearch.Rows.Count)
                            {
                                // Mnd is parsed as a double and formatted with grouping and no
                                // decimals, so 1234567.8 becomes "1,234,568". Type_Mnd is appended
                                // after three spaces.
                                s = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s = "مانده کلی طرفحساب :" + s + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        // This check is independent of the previous one, so both balances, one of
                        // them, or neither may appear.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // Builds the Befor_Mnd filter from the first row of
                            // dtOld_Factor_Khedmat, which must already hold the loaded invoice or
                            // Rows[0] throws. The first clause limits documents to dates up to the
                            // invoice date for this party. The second, after an "@" separator,
                            // repeats those limits and adds the document created by this invoice,
                            // matched on table tbl_FF_KHed and its id. Both clauses go to the
                            // procedure in one string.
                            s1 = "AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";
                            s1 += "@AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FF_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FF_KHed"].ToString() + ")";
                            // The id argument is 0 here because the party and the invoice are
                            // identified inside the filter text instead.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, s1, "frmForosh_Khedmat");
                            // s1 is cleared after serving as the filter, so if the query returns
                            // no rows the earlier-balance segment is empty rather than holding the
                            // filter text.
                            s1 = "";
                            if (0 < dtSearch.Rows.Count)
                            {
                                s1 = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s1 = "مانده از قبل طرفحساب :" + s1 + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        // The two balance lines are joined with "@" even when they are empty; with
                        // both settings off, s is just "@". This combined string is passed to the
                        // report.
                        s = s + "@" + s1;
                        // s3 is the amount line. It holds the txtCount_Kol_Mablagh3 text, a "*"
                        // separator, the txtBagimande amount converted by
                        // Number_To_Harf_class.num2str, and the rial suffix.
                        String s3 = txtCount_Kol_Mablagh3.Text + "*";
                        // Grouping commas are stripped before parsing, so "1,250,000" becomes
                        // 1250000 and is passed to num2str as "1250000". An empty or non-numeric
                        // box throws and goes to the catch block.
                        s3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        s3 += " ریال";
                        // The report is built from the freshly loaded dtSearch1 rows, a title, the
                        // balance string s, the amount string s3 and the layout name.
                        EvlaLix.Reports.Report_To_SendEmail rpt_Kharid_Khedmat = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ فاکتور فروش خدمت", s, s3, "Factor_Khedmat_A5");
                        // s is reused to hold the generated file path, and an empty string is
                        // treated as failure to create the file.
                        s = rpt_Kharid_Khedmat.GetFileName_To_SendEmail().ToString();
                        if(s == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }






                        // SmsEmail_Class receives the invoice rows, the "Boss" argument, the party
                        // id, the trimmed party name from the combo box, the invoice id, the
                        // source table name, a title and the attachment path.
                        var obj = new ClassLayer.SmsEmail_Class(dtSearch1, "Boss", long.Parse(tID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FF_KHed1, "tbl_FF_KHed", "فاکتور فروش خدمت", s);

                        // SendEmail returns a status text, which is shown to the user as it is.
                        FarsiMessageBox.MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);




                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    // Return mode mirrors the sale branch but uses the FFB procedure, the
                    // Dt_FFB_KHed and ID_tbl_FFB_KHed columns of dtOld_Factor_Khedmat, and
                    // tbl_FFB_KHed as the table name in the second filter clause.
                    if(Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                    {
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        // The same field ID_tbl_FF_KHed1 supplies the id for the return procedure
                        // here, and later for SmsEmail_Class together with table tbl_FFB_KHed.
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat");
                        if (0 >= dtSearch1.Rows.Count)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        String s = "";
                        String s1 = "";
                        // The balance settings and queries are handled exactly as in the sale
                        // branch, so both branches must be changed together.
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(tID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                            if (0 < dtSearch.Rows.Count)
                            {
                                s = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s = "مانده کلی طرفحساب :" + s + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // Reads the return's own date and id columns. dtOld_Factor_Khedmat
                            // must hold rows with these column names, otherwise the indexer throws
                            // and the catch block reports it.
                            s1 = "AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";
                            s1 += "@AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FFB_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FFB_KHed"].ToString() + ")";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, s1, "frmForosh_Khedmat");
                            s1 = "";
                            if (0 < dtSearch.Rows.Count)
                            {
                                s1 = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s1 = "مانده از قبل طرفحساب :" + s1 + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        s = s + "@" + s1;
                        String s3 = txtCount_Kol_Mablagh3.Text + "*";
                        s3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        s3 += " ریال";
                        // Uses the A5 return layout and return title. The balance and amount
                        // strings are built the same way as for a sale.
                        EvlaLix.Reports.Report_To_SendEmail rpt_BargashtAz_Khedmat = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ فاکتور برگشت از فروش خدمت", s, s3, "BargashtAz_Khedmat_A5");
                        s = rpt_BargashtAz_Khedmat.GetFileName_To_SendEmail().ToString();
                        // The same empty-path check as for a sale stops the send before
                        // SmsEmail_Class is created.
                        if (s == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }

                        // The return table name and return title are passed in place of the sale
                        // values, along with the same party and invoice id fields.
                        var obj = new ClassLayer.SmsEmail_Class(dtSearch1, "Boss", long.Parse(tID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FF_KHed1, "tbl_FFB_KHed", "برگشت فروش خدمت", s);
                        FarsiMessageBox.MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);




                        System.Windows.Forms.Application.UseWaitCursor = false;

                    }

                }


            }
            catch (Exception ex)
            {
                // Clearing the cursor before showing the message keeps the application from
                // staying in wait mode behind the message box.
                System.Windows.Forms.Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
        /// <summary>
        /// Follows EmailBoss_Click step for step. The only difference is the layout names passed to
        /// Report_To_SendEmail, "Factor_Khedmat" and "BargashtAz_Khedmat", which lack the A5
        /// suffix. Any change to the queries, filters or strings must be made in both handlers to
        /// keep them consistent.
        /// </summary>
        private void EmailBoss1_Click(object sender, EventArgs e)
        {

            try
            {
                // The same guard applies: nothing happens while no saved invoice id is set.
                if (ID_tbl_FF_KHed1 > 0)
                {
                    if (Type_Call_This_Page == "frmForosh_Khedmat")
                    {
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        // Also overwrites the shared dtSearch1 field with the reloaded invoice
                        // rows.
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat");
                        if (0 >= dtSearch1.Rows.Count)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        String s = "";
                        String s1 = "";
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(tID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                            if (0 < dtSearch.Rows.Count)
                            {
                                s = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s = "مانده کلی طرفحساب :" + s + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // Uses the same two-clause filter joined by "@" and taken from row 0
                            // of dtOld_Factor_Khedmat, with the sale columns and table name.
                            s1 = "AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";
                            s1 += "@AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FF_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FF_KHed"].ToString() + ")";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, s1, "frmForosh_Khedmat");
                            s1 = "";
                            if (0 < dtSearch.Rows.Count)
                            {
                                s1 = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s1 = "مانده از قبل طرفحساب :" + s1 + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        s = s + "@" + s1;
                        String s3 = txtCount_Kol_Mablagh3.Text + "*";
                        s3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        s3 += " ریال";
                        // Uses the sale layout without the A5 suffix; everything else matches the
                        // first handler.
                        EvlaLix.Reports.Report_To_SendEmail rpt_Kharid_Khedmat = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ فاکتور فروش خدمت", s, s3, "Factor_Khedmat");
                        s = rpt_Kharid_Khedmat.GetFileName_To_SendEmail().ToString();
                        if (s == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        var obj = new ClassLayer.SmsEmail_Class(dtSearch1, "Boss", long.Parse(tID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FF_KHed1, "tbl_FF_KHed", "فاکتور فروش خدمت", s);

                        FarsiMessageBox.MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        System.Windows.Forms.Application.UseWaitCursor = false;
                    }
                    if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                    {
                        System.Windows.Forms.Application.UseWaitCursor = true;
                        // In return mode the FFB print procedure is used with the same ID_tbl_F
                        // filter on the current id.
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat");
                        if (0 >= dtSearch1.Rows.Count)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        String s = "";
                        String s1 = "";
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1", long.Parse(tID_tbl_TarafHesab.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");
                            if (0 < dtSearch.Rows.Count)
                            {
                                s = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s = "مانده کلی طرفحساب :" + s + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                        {
                            // Uses the return date and id columns, so dtOld_Factor_Khedmat must
                            // hold a loaded return here.
                            s1 = "AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";
                            s1 += "@AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FFB_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FFB_KHed"].ToString() + ")";
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd", 0, GlobalVars.Global_ID_tbl_SalMaly, s1, "frmForosh_Khedmat");
                            s1 = "";
                            if (0 < dtSearch.Rows.Count)
                            {
                                s1 = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                                s1 = "مانده از قبل طرفحساب :" + s1 + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                            }
                        }
                        s = s + "@" + s1;
                        String s3 = txtCount_Kol_Mablagh3.Text + "*";
                        s3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        s3 += " ریال";
                        // Uses the return layout without the A5 suffix.
                        EvlaLix.Reports.Report_To_SendEmail rpt_BargashtAz_Khedmat = new EvlaLix.Reports.Report_To_SendEmail(dtSearch1, "چاپ فاکتور برگشت از فروش خدمت", s, s3, "BargashtAz_Khedmat");
                        s = rpt_BargashtAz_Khedmat.GetFileName_To_SendEmail().ToString();
                        if (s == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در ایجاد فایل جهت ارسال ایمیل", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            System.Windows.Forms.Application.UseWaitCursor = false;
                            return;
                        }
                        var obj = new ClassLayer.SmsEmail_Class(dtSearch1, "Boss", long.Parse(tID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FF_KHed1, "tbl_FFB_KHed", "برگشت فروش خدمت", s);
                        FarsiMessageBox.MsgBox.ShowMessage(0, obj.SendEmail(), "وضعیت ایمیل", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        System.Windows.Forms.Application.UseWaitCursor = false;

                    }

                }


            }
            catch (Exception ex)
            {
                // Every failure ends here with the raw exception message, from an unparsable
                // setting or textbox to a missing first row or a throwing report or email call.
                System.Windows.Forms.Application.UseWaitCursor = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }
        #endregion

        #region Messages
        /// <summary>
        /// Follows the designer pattern: components are released only when called with disposing
        /// true, then the base Form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs on both paths so the Form base class always gets to release its resources,
            // whether or not components exist.
            base.Dispose(disposing);
        }
        #endregion
    }
}
