/*
 * Validates the rows of grid dgS and sums their amounts. Each row's subsidiary code is looked up
 * in tbl_Sarfasl. When that account's Tafsir_Pazir flag is set, the row's detail code is resolved
 * in the table named by the Name_tbl_Self_Hesab_S2_DA_Sayer cell. Every successful lookup writes
 * the stored name back into the grid, so rows checked before a failing row stay rewritten. The
 * form members dtSearch and J_DA_Sayer serve as the shared lookup result and the running total,
 * and T_J_DA_Sayer receives the total only once all rows pass.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft
    {
        /// <summary>
        /// Validates every row of dgS and totals the amounts into J_DA_Sayer; returns false at the
        /// first bad row after showing a message, so later rows are not checked and the total is
        /// not shown.
        /// </summary>
        private bool Check_Sayer()
        {
            // Any exception inside the loop is caught below and shown as its own message, and the
            // method returns false. Examples are a null cell Value dereferenced by ToString, or an
            // amount that double.Parse rejects.
            try
            {
                // Reset first so that a second call, for example after the user corrects a row,
                // does not add onto the previous total.
                J_DA_Sayer = 0;
                // With no rows the loop is skipped, the total stays 0, the box shows "0" and the
                // method returns true.
                for (int i = 0; i < dgS.Rows.Count; i++)
                {
                    // Both the subsidiary code and its displayed name must be non-blank after
                    // trimming. A cell whose Value is null throws here and ends in the catch
                    // instead of producing this message.
                    if (dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString().Trim() == "" || dgS["Name_Hesab_Sarfasl_Moein", i].Value.ToString().Trim() == "")
                    {
                        // Messages number rows from 1, so the row at index 0 is reported as row 1.
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب معین برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Returning here leaves J_DA_Sayer holding the sum of the rows already
                        // accepted, while T_J_DA_Sayer keeps its earlier text.
                        return false;
                    }
                    // Single quotes in the typed code are doubled before it is placed inside the
                    // N'...' literal, so a code such as 12'3 is sent as N'12''3'. The result
                    // replaces dtSearch, which the later branches read and overwrite.
                    dtSearch = s1_class.select(@"select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgS["Code_HsMt_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب معین برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The stored name overwrites whatever the cell held, so the grid always shows
                    // the chart name that belongs to the code.
                    dgS["Name_Hesab_Sarfasl_Moein", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Tafsir_Pazir is read as text and then parsed, so only True or False in any
                    // letter case is accepted. A null column gives an empty string, which
                    // Convert.ToBoolean rejects and the catch reports. When the flag is false, the
                    // detail checks are skipped and the row goes straight to the amount check.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        // A row with neither a detail code nor a detail name is booked against the
                        // subsidiary account itself. The table name and the ID of that account are
                        // stored in the row's self-account cells.
                        if (dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString().Trim() == "" && dgS["Name_Hesab_Sarfasl", i].Value.ToString().Trim() == "")
                        {
                            dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value = "tbl_Sarfasl";
                            // The ID comes from dtSearch as filled by the subsidiary lookup, since
                            // no detail query has replaced it on this path.
                            dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            // Skips the amount check and the addition to J_DA_Sayer, so this row's
                            // amount is not counted in the total.
                            continue;
                        }
                        else if (dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString().Trim() != "" && dgS["Name_Hesab_Sarfasl", i].Value.ToString().Trim() == ""
                            || dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString().Trim() == "" && dgS["Name_Hesab_Sarfasl", i].Value.ToString().Trim() != "")
                        {
                            // Reached when exactly one of the detail code and the detail name is
                            // filled; the two must be given together or not at all.
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب تفصیل وارد شده در دریف شماره " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // From here on both detail fields are filled, and the stored table
                            // name picks which table the detail code is searched in. Each branch
                            // rejects a code that is not found and writes the found display text
                            // into Name_Hesab_Sarfasl. Here the detail is itself a chart account,
                            // matched on Code_Hesab_Sarfasl.
                            dtSearch = s1_class.select(@"select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                        dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب تفصیل وارد شده برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgS["Name_Hesab_Sarfasl", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // tbl_Anbar is queried through sarfasl_class, while the other branches
                            // use s1_class.
                            dtSearch = sarfasl_class.select(@"select Name_Anbar from tbl_Anbar where Code_Anbar=N'" +
                                                            dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب انبار وارد شده برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgS["Name_Hesab_Sarfasl", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // tbl_Sandog is matched on its detail-code column, not on its own ID.
                            dtSearch = s1_class.select(@"select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" +
                                                        dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب صندوق وارد شده برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgS["Name_Hesab_Sarfasl", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            // For tbl_Hesab the account number, not a name, is written into the
                            // name column.
                            dtSearch = s1_class.select(@"select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" +
                                                        dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب بانکی وارد شده برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgS["Name_Hesab_Sarfasl", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // tbl_SA is matched on its detail-code column, and N_Taraf_SA becomes
                            // the displayed text.
                            dtSearch = s1_class.select(@"select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" +
                                                        dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب سرمایه وارد شده برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgS["Name_Hesab_Sarfasl", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The join to tbl_TarafHesab supplies Name_TarafHesab as the displayed
                            // text for a tbl_Tankhah row.
                            dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" +
                                                         dgS["Code_Hst_S2_DA_Sayer", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".حساب تنخواه گردان وارد شده برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgS["Name_Hesab_Sarfasl", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // Unlike the other detail tables, parties are looked up by the stored
                            // ID in ID_tbl_Self_Hesab_S2_DA_Sayer rather than by the typed code;
                            // long.Parse throws on an empty or non-numeric ID, which lands in the
                            // catch below.
                            dtSearch = s1_class.select(@"select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                                        long.Parse(dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim()).ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".طرفحساب وارد شده برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgS["Name_Hesab_Sarfasl", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (dgS["Name_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // As with tbl_TarafHesab, the lookup uses the stored ID rather than
                            // the typed code. Passing it through long.Parse and back to text means
                            // the value reaches the SQL as a plain integer.
                            dtSearch = s1_class.select(@"select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" +
                                                        long.Parse(dgS["ID_tbl_Self_Hesab_S2_DA_Sayer", i].Value.ToString().Trim()).ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, @".سایر تفصیل وارد شده برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                                   MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            dgS["Name_Hesab_Sarfasl", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".تفصیل وارد شده برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // A null amount cell gets its own message, and a non-null cell is checked for
                    // a positive value.
                    if (dgS["Mblg_S2_DA_Sayer", i].Value != null)
                    {
                        // Thousands separators are removed before parsing, so "1,250,000" becomes
                        // 1250000. Zero or a negative value rejects the row, and text that is not
                        // a number throws into the catch. Parsing follows the current culture.
                        if (double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, @".مبلغ برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " را تکمیل نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        // This message differs from the one for a non-positive amount; it covers
                        // only a cell that was never given a value.
                        FarsiMessageBox.MsgBox.ShowMessage(0, @".مقدار مبلغ برای قسمت سایر در دریف شماره " + (i + 1).ToString() + " را تکمیل نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                           MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }


                    // The amount is parsed again the same way and added to the total, so rows of
                    // 1,000 and 2,500 give a total of 3500.
                    J_DA_Sayer += Double.Parse(dgS["Mblg_S2_DA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                }
                // double.ToString applies no grouping, so a total of 1250000 is shown as "1250000"
                // without commas. This line is reached only after every row passes.
                T_J_DA_Sayer.Text = J_DA_Sayer.ToString();
                return true;
            }
            catch (Exception em)
            {
                // The exception text is shown in place of a row-specific message, using the same
                // title and buttons as the validation messages.
                FarsiMessageBox.MsgBox.ShowMessage(0, em.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
