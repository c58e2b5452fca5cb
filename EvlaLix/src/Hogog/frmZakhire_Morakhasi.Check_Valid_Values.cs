/*
 * Validates the frmZakhire_Morakhasi form before a save through Check_Valid_Values, which returns
 * true only when every guard passes. The guards run in a fixed order: a month must be chosen, an
 * already loaded record may close the form, and two queries can lock the current
 * Global_ID_tbl_SalMaly. Then come checks on the ticked rows of dg, history queries for every dg
 * row, and lookups that resolve the first row of dgBed_Zkh_Morkhs and of dgBes_Zkh_Morkhs against
 * the account tables. A failing guard shows one right-aligned message box and returns false at
 * once; some failures also disable the form through Change_Enable_Tools or close it. dtSearch is
 * overwritten by every query, so each test reads the result of the most recent query, and resolved
 * names are written back into the two account grids as a side effect.
 */
using ClassLayer;
using static ClassLayer.GlobalVars;
using CrystalDecisions.CrystalReports.Engine;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmZakhire_Morakhasi : Form
    {
        #region Check_Valid_Values
        /// <summary>
        /// Stops at the first failing guard, so the user sees at most one problem per call. Names
        /// written into the account grids stay changed even when a later guard fails.
        /// </summary>
        private bool Check_Valid_Values()
        {
            // Every lookup, parse and cell read below sits inside this try. A null cell Value
            // (ToString on null), text that long.Parse or double.Parse rejects, or a boolean
            // string other than "True"/"False" all end in the catch, which shows the exception
            // text and returns false.
            try
            {
                // An empty dg returns false without any message.
                if (dg.Rows.Count <= 0)
                    return false;
                // A negative Current_Index_Mah means no month is chosen. The same value is later
                // the month bound in the queries for records in later months.
                if (Current_Index_Mah < 0)
                {
                    MsgBox.ShowMessage(0, ".ماه انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Applies only when ID_tbl_Zkh_Morkhs1 is positive. If
                // Zkh_Morkhs_Class.Chek_AllReady_Updated returns false for dt_Old_Update and that
                // id, the form closes itself instead of showing a message. The false return still
                // stops the caller's save.
                if (ID_tbl_Zkh_Morkhs1 > 0 && !Zkh_Morkhs_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Zkh_Morkhs1))
                {
                    // is_Save_Final is set before Close(), so any closing logic that reads it
                    // already sees true.
                    is_Save_Final = true;
                    Close();
                    return false;
                }
                // Asks Proc_Asnad (Call_Sanad_By_Type1) for documents of the current
                // Global_ID_tbl_SalMaly with Type_ES1 'Ekhtetamye'. The filter is passed as a raw
                // SQL fragment. Any returned row blocks the save.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmZakhire_Morakhasi");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Editing is locked, and btnView_Sanad is re-enabled after the call so it
                    // stays usable whatever Change_Enable_Tools did to it.
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    return false;
                }
                // Same query with type 'Bastan_HesabHaye_Sod_Zyany'. A match blocks the save and
                // locks the form the same way, again leaving btnView_Sanad enabled.
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmZakhire_Morakhasi");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Change_Enable_Tools(false);
                    btnView_Sanad.Enabled = true;
                    return false;
                }
                if (dg.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, "جهت محاسبه دخیره مرخصی، پرسنلی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // f1 records whether at least one dg row is ticked in selectt. It is tested only
                // after the whole loop, so the history queries in check_Use can fail first even
                // when nothing is ticked.
                bool f1 = false;
                // i is not a local, so this loop writes a member of the class. The two account
                // loops below reset it to 0.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // A row counts as ticked only when its selectt value is non-null, non-empty
                    // and converts to true. A "False" or empty cell skips this block, but the
                    // check_Use queries after it still run for that row.
                    if (dg["selectt", i].Value != null && dg["selectt", i].Value.ToString() != "" && Convert.ToBoolean(dg["selectt", i].Value.ToString()))
                    {
                        f1 = true;
                        // Looks up the row's ID_tbl_TarafHesab in tbl_TarafHesab. A missing row, a
                        // false Karmand_TarafHesab or a false State each stops with a message that
                        // quotes i + 1, so the first grid row is reported as 1.
                        dtSearch = Zkh_Morkhs_Class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1) + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // The column's text must read "True" or "False". A DBNull prints as an
                        // empty string, which Convert.ToBoolean rejects, so the catch reports it.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()))
                        {
                            MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1) + " از لیست کارمندان سیستم خارج شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()))
                        {
                            MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1) + " به لیست سیاه رفته است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // ID_tbl_Sdr_Hkm must parse to a value above zero. "0" fails with this
                        // message, while an empty or non-numeric cell throws and is reported by
                        // the catch.
                        if (!(long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()) > 0))
                        {
                            MsgBox.ShowMessage(0, " حکم پرسنلی برای پرسنل در ردیف " + (i + 1) + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // A positive id is not enough; it must also still have a row in
                        // tbl_Sdr_Hkm.
                        dtSearch = S1_Class.select("select N_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString()));
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            MsgBox.ShowMessage(0, " حکم پرسنلی برای پرسنل در ردیف " + (i + 1) + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Commas are stripped before parsing, so "1,250" reads as 1250. A value
                        // such as "12" exceeds 9 and opens a Yes/No prompt; "9" passes without
                        // one.
                        if (double.Parse(dg["Ted_Morks_Rz", i].Value.ToString().Replace(",", "")) > 9)
                        {
                            DialogResult result = MsgBox.ShowMessage(0, " تعداد روز دخیره مرخصی برای پرسنل در ردیف " + (i + 1) + " بیشتر ار « 9 » روز وارد شده است. مایل به ادامه عملیات می باشید ", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            // Answering Yes returns false. Any other answer lets the row go on to
                            // the Mbg check.
                            if (result == DialogResult.Yes)
                                return false;
                        }
                        // Mbg is parsed the same way: "1,500,000" becomes 1500000 and passes,
                        // while "0" or a negative amount stops the save.
                        if (double.Parse(dg["Mbg", i].Value.ToString().Replace(",", "")) <= 0)
                        {
                            MsgBox.ShowMessage(0, " مبلغ محاسبه شده برای پرسنل در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    #region check_Use
                    // Sits outside the selectt block, so every dg row is tested, ticked or not. It
                    // looks for tbl_Zkh_Morkhs records of the same Global_ID_tbl_SalMaly for this
                    // ID_tbl_TarafHesab, joined through tbl_Aglm_Zkh_BazKh_Morkhs with Type_tbl_F
                    // 'tbl_Zkh_Morkhs', whose Mh is at or after Current_Index_Mah. With
                    // Current_Index_Mah 3, records in month 3 or later block.
                    dtSearch = S1_Class.select(@"select N_Zkh_Morkhs from tbl_Zkh_Morkhs 
                                        inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Zkh_Morkhs.ID_tbl_Zkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Zkh_Morkhs'
                                        where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " and Mh>=" + Current_Index_Mah + " and tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                    // When several records match, only the first row's N_Zkh_Morkhs goes into the
                    // message.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The message combines that number, the dg row's Name_TarafHesab and the
                        // row number, split into lines by Environment.NewLine.
                        string s1 = " محاسبه دخیره مرخصی به شماره " + dtSearch.Rows[0]["N_Zkh_Morkhs"].ToString() + " در ماههای بعدی " + Environment.NewLine;
                        s1 += " برای پرسنل " + dg["Name_TarafHesab", i].Value.ToString() + " در ردیف " + (i + 1) + " انجام شده است " + Environment.NewLine;
                        s1 += ".امکان ثبت/ویرایش دخیره مرخصی برای ماه جاری وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, s1, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Unlike the per-row validation failures above, this failure also disables
                        // the form's tools.
                        Change_Enable_Tools(false);
                        return false;
                    }
                    // Same test against tbl_Bazkh_Morkhs through the same link table, with
                    // Type_tbl_F 'tbl_Bazkh_Morkhs' and again Mh >= Current_Index_Mah.
                    dtSearch = S1_Class.select(@"select N_Bazkh_Morkhs from tbl_Bazkh_Morkhs 
                                        inner join tbl_Aglm_Zkh_BazKh_Morkhs on tbl_Bazkh_Morkhs.ID_tbl_Bazkh_Morkhs=tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_F AND tbl_Aglm_Zkh_BazKh_Morkhs.Type_tbl_F=N'tbl_Bazkh_Morkhs'
                                        where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " and Mh>=" + Current_Index_Mah + " and tbl_Aglm_Zkh_BazKh_Morkhs.ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                    // A match shows N_Bazkh_Morkhs of the first returned row and disables the
                    // tools, as above.
                    if (dtSearch.Rows.Count > 0)
                    {
                        string s1 = " محاسبه باز خرید مرخصی به شماره " + dtSearch.Rows[0]["N_Bazkh_Morkhs"].ToString() + " در ماههای بعدی " + Environment.NewLine;
                        s1 += " برای پرسنل " + dg["Name_TarafHesab", i].Value.ToString() + " در ردیف " + (i + 1) + " انجام شده است " + Environment.NewLine;
                        s1 += ".امکان ثبت/ویرایش دخیره مرخصی برای ماه جاری وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, s1, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return false;
                    }
                    // Asks Proc_tbl_Moh_Hog (select_TarafHesab) for this person's records with Mh
                    // strictly greater than Current_Index_Mah. With month 3, a record in month 3
                    // does not block but one in month 4 does, unlike the two >= queries above.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Moh_Hog", "select_TarafHesab", 0, Global_ID_tbl_SalMaly, "and Mh>" + Current_Index_Mah + " and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()), "frmZakhire_Morakhasi");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The message takes Mh, N_Moh and Name_TarafHesab from the returned row
                        // rather than from dg.
                        string s1 = " محاسبه حقوق برای ماه " + dtSearch.Rows[0]["Mh"].ToString() + Environment.NewLine;
                        s1 += " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                        s1 += " برای پرسنل " + dtSearch.Rows[0]["Name_TarafHesab"].ToString() + " انجام شده است " + Environment.NewLine;
                        s1 += ".امکان ثبت/ویرایش دخیره مرخصی برای ماه جاری وجود ندارد" + Environment.NewLine;
                        MsgBox.ShowMessage(0, s1, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return false;
                    }
                    #endregion
                }
                // Reached only when no row failed. It still returns false when no row was ticked.
                if (!f1)
                {
                    MsgBox.ShowMessage(0, ".پرسنلی جهت دخیره مرخصی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Runs exactly once, with i = 0, so only the first row of dgBed_Zkh_Morkhs is
                // validated. If that grid has no rows, the indexer throws and the catch reports
                // it.
                for (i = 0; i < 1; i++)
                {
                    // Both cells are trimmed, so whitespace-only values count as blank. Code and
                    // name must both be filled.
                    if (dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "" || dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".حساب معین برای حساب بدهکار دخیره مرخصی  انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Single quotes in the code are doubled before it is placed inside the N'...'
                    // literal. A code typed as 12'3 is sent as 12''3.
                    dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای حساب بدهکار دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Replaces the Name cell with the name stored in tbl_Sarfasl, so a stale or
                    // hand-typed name is overwritten. This write stays even if a later check
                    // fails.
                    dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // When Tafsir_Pazir is true the Tafsil cells are checked too; when it is false
                    // they are ignored and the row passes.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // Both Tafsil cells blank gives this message. The next test catches the
                        // case where exactly one of them is blank.
                        if (dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "" && dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "")
                        {
                            MsgBox.ShowMessage(0, " تفصیل برای حساب بدهکار دخیره مرخصی وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        if ((dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim() != "" && dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "") ||
                            (dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "" && dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim() != ""))
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای حساب بدهکار دخیره مرخصی  نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Name_tbl_Self_Bed_Zkh_Morkhs selects the table that the Tafsil entry is
                        // resolved against. Six recognised values match Code_Tafsil_Bed_Zkh_Morkhs
                        // against a code column. tbl_TarafHesab and tbl_SayerTafsil instead parse
                        // ID_tbl_Self_Bed_Zkh_Morkhs as a long. Every successful match rewrites
                        // Name_Tafsil_Bed_Zkh_Morkhs from the stored value.
                        if (dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای حساب بدهکار دخیره مرخصی  در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // tbl_Anbar is matched on Code_Anbar, and only Name_Anbar is read
                            // back.
                            dtSearch = S1_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای حساب بدهکار دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // tbl_Sandog is matched on Code_Hesab_Sarfasl_Tafsil_Sandog.
                            dtSearch = S1_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای حساب بدهکار دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // For tbl_Hesab the value written back is Number_Hesab, not a name.
                            dtSearch = S1_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای حساب بدهکار دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // For tbl_SA the value written back is N_Taraf_SA.
                            dtSearch = S1_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای حساب بدهکار دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The tbl_Tankhah row has no name of its own here, so Name_TarafHesab
                            // comes from the joined tbl_TarafHesab row.
                            dtSearch = S1_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای حساب بدهکار دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Resolved by id rather than by code. An empty or non-numeric
                            // ID_tbl_Self_Bed_Zkh_Morkhs throws and the catch reports it.
                            dtSearch = S1_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim()));
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای حساب حساب بدهکار دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // tbl_SayerTafsil is also resolved by the parsed id, reading
                            // Name_SayerTafsil.
                            dtSearch = S1_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", i].Value.ToString().Trim()));
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای حساب حساب بدهکار دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".تفصیل وارد شده برای حساب حساب بدهکار دخیره مرخصی  نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                // Repeats the same sequence for the single first row of dgBes_Zkh_Morkhs. Its
                // columns carry the same names without the Bed_ part.
                for (i = 0; i < 1; i++)
                {
                    if (dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", i].Value.ToString().Trim() == "" || dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", i].Value.ToString().Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".حساب معین برای بستانکاری دخیره مرخصی  انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Quotes are doubled here as in the first account loop before the code is
                    // matched in tbl_Sarfasl.
                    dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        MsgBox.ShowMessage(0, ".حساب معین وارد شده برای بستانکاری دخیره مرخصی در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // As in the first account loop, the stored account name replaces whatever the
                    // cell held.
                    dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Tafsil cells are checked only when Tafsir_Pazir is true.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        if (dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() == "" && dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() == "")
                        {
                            MsgBox.ShowMessage(0, "تفصیل برای حساب بستانکاری دخیره مرخصی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Exactly one of the two Tafsil cells filled counts as invalid; both
                        // filled passes on to the table lookup.
                        if ((dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() != "" && dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() == "") ||
                            (dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() == "" && dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim() != ""))
                        {
                            MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستانکاری دخیره مرخصی نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Selects the lookup table by Name_tbl_Self_Zkh_Morkhs, with the same
                        // values and columns as the first account loop.
                        if (dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = S1_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای بستانکاری دخیره مرخصی  در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // tbl_Anbar is matched on Code_Anbar, and Name_Anbar is written back.
                            dtSearch = S1_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای بستانکاری دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = S1_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای بستانکاری دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // tbl_Hesab writes Number_Hesab back, as above.
                            dtSearch = S1_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای بستانکاری دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch = S1_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای بستانکاری دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The name comes from tbl_TarafHesab joined to the matching
                            // tbl_Tankhah row.
                            dtSearch = S1_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgBes_Zkh_Morkhs["Code_Tafsil_Zkh_Morkhs", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای بستانکاری دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Uses the parsed ID_tbl_Self_Zkh_Morkhs, not the code cell. A bad id
                            // ends in the catch.
                            dtSearch = S1_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim()));
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای حساب بستانکاری دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgBes_Zkh_Morkhs["Name_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // tbl_SayerTafsil is resolved by the same parsed id.
                            dtSearch = S1_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgBes_Zkh_Morkhs["ID_tbl_Self_Zkh_Morkhs", i].Value.ToString().Trim()));
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای حساب بستانکاری دخیره مرخصی  در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgBes_Zkh_Morkhs["Name_Tafsil_Zkh_Morkhs", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                MsgBox.ShowMessage(0, ".تفصیل وارد شده برای حساب بستانکاری دخیره مرخصی  نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                // Reached only after month, period locks, dg rows and both account grids' first
                // rows have all passed.
                return true;
            }
            catch (Exception ex)
            {
                // Parse errors, failed cell reads and query exceptions all land here. The raw
                // exception message is shown and false is returned, so the caller treats it like
                // any failed check.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
    }
}
