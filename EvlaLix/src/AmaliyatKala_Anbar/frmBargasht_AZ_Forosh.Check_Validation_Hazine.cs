/*
 * Validates every row of the DGHazine expense grid and returns true only when all rows pass. For a
 * row with a positive amount, exactly one of two payer checkboxes must be ticked. Its debit and
 * credit account codes are then looked up in tbl_Sarfasl, and where an account takes a detail
 * level, the detail is resolved through a table named in the row. Each lookup writes the name it
 * finds back into the grid, so the method changes the grid as well as checking it. Rows with an
 * amount of zero or less must have no payer ticked.
 */
using System;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmBargasht_AZ_Forosh : Form
    {
        /// <summary>
        /// Returns false at the first check that fails, so later rows are not examined, and name
        /// cells already written for earlier rows keep their new values. Every message passes i +
        /// 1, so users see rows numbered from 1; index 0 is reported as row 1.
        /// </summary>
        private bool Check_Validation_Hazine()
        {
            // Any exception in the loop jumps to the catch and yields false with no message shown.
            // Examples are double.Parse on a non-numeric amount, ToString on a null cell value, or
            // Convert.ToBoolean on text other than True or False.
            try
            {
            // i and dtSearch are form-level fields, not locals. After an early return, i still
            // holds the index of the failing row and dtSearch holds the last query result.
            for (i = 0; i < DGHazine.Rows.Count; i++)
            {
                // Commas are removed before parsing, so a grouped amount such as 1,250,000 reads
                // as 1250000. Only rows with a positive amount go through the payer and account
                // checks below.
                if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) > 0)
                {
                    // This runs before the Convert.ToBoolean checks below, which read a null cell
                    // as false. A row where neither payer cell was ever touched
                    // is reported here with a message.
                    if (DGHazine["P_User_Haz_Fact", i].Value == null && DGHazine["P_Sh_Haz_Fact", i].Value == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه ای جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Convert.ToBoolean on the cell object reads null as false. This check
                    // therefore catches rows where at least one payer cell holds a value but both
                    // still read false.
                    if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value) == false && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه ای جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }


                    // Both boxes ticked is also rejected. Together with the two checks above, this
                    // requires exactly one payer for each positive-amount row.
                    if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value) && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه درستی جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    #region Check Hesab_Moen_Bed

                    // The debit account code is trimmed and each single quote is doubled, so a
                    // code like A'1 is sent as A''1 and stays inside the N'...' literal. The query
                    // also returns Tafsir_Pazir, which decides below whether a detail account is
                    // required.
                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                    // Zero rows means the debit code was not found in tbl_Sarfasl, and the row
                    // fails with a row-numbered message.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }



                    // Only the first matching row is used. Its name overwrites the debit name
                    // cell, so a successful run also refreshes the displayed names.
                    DGHazine["Nam_Moen_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Tafsir_Pazir is read as text and then parsed, so it must come back as True
                    // or False. A DBNull gives an empty string, which makes Convert.ToBoolean
                    // throw and sends the method to the catch. When the flag is false, the detail
                    // checks are skipped and the detail cells are left as they are.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {

                        // The code and name cells are read with ToString, so both must be non-null
                        // here. A null value throws and ends in the catch.
                        if (DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "" && DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "" || DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim() != "")
                        {
                            // The condition above groups as (code filled and name empty) or (code
                            // empty and name filled), because && binds tighter than ||. It fires
                            // when exactly one cell of the pair is filled, e.g. a code of 1010
                            // with a blank name.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        #region Tafsil_Code_Bed

                        // Name_tbl_Hesab_Bed_Haz_Fact holds a table name that decides where the
                        // detail code is looked up. The match is exact and case-sensitive after
                        // trimming. Each branch rejects an unknown code and otherwise replaces the
                        // detail name cell with the name found, so a name typed by hand is
                        // overwritten.
                        if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            // With tbl_Sarfasl as the detail table, the detail code is itself a
                            // chart-of-accounts code. It is matched on Code_Hesab_Sarfasl exactly
                            // as the debit account code was.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            // Warehouse details are matched on Code_Anbar. Only Name_Anbar is
                            // selected, because only the name is written back.
                            dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            // The cash box table, like the bank, capital and cash-advance tables
                            // after it, matches the detail code against its own
                            // Code_Hesab_Sarfasl_Tafsil_ column, not against an ID.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            // For bank accounts, the account number rather than a name becomes the
                            // displayed detail name.
                            DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            // For tbl_SA, the N_Taraf_SA column supplies the name written back.
                            dtSearch =hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // The name comes from tbl_TarafHesab through an inner join. A
                            // tbl_Tankhah row whose ID_tbl_TarafHesab has no match there returns
                            // no rows and is reported as not found.
                            dtSearch =hazine_Fact_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah \r\n" +
                                                              "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                              "where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + DGHazine["Cd_Tafsl_Bed_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // This branch and the next look up by the number in
                            // ID_tbl_Hesab_Bed_Haz_Fact, not by the typed code. The value is
                            // parsed with long.Parse and formatted back, so only an integer
                            // reaches the query; for example, 42 gives where ID_tbl_TarafHesab=42.
                            // A blank or non-numeric ID throws and ends in the catch with no
                            // message.
                            dtSearch =hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim()).ToString() + "");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            // This is the same ID-based lookup for tbl_SayerTafsil. The code cell
                            // only had to pass the pairing check above and is not compared against
                            // this table.
                            dtSearch =hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(DGHazine["ID_tbl_Hesab_Bed_Haz_Fact", i].Value.ToString().Trim()).ToString() + "");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bed_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {
                            {
                                // Any table name not listed above, including a blank one, marks
                                // the debit detail as invalid.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای بدهکار هزینه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        #endregion Tafsil_Code_Bed
                    }

                    #endregion Check Hesab_Moen_Bed

                    #region Check Hesab_Moen_Bes

                    // The credit side repeats the debit steps with the _Bes_ columns: account
                    // lookup, name write-back, and, when Tafsir_Pazir is true, the same pairing
                    // rule and table dispatch. It runs only after the debit side has passed, so a
                    // row with errors on both sides reports the debit error first.
                    dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Moen_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب معین وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    DGHazine["Nam_Moen_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // As on the debit side, a false Tafsir_Pazir skips all credit detail checks
                    // and leaves the credit detail cells untouched.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {

                        if (DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() != "" && DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "" || DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() == "" && DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim() != "")
                        {
                            // This applies the same exactly-one-filled test as the debit side,
                            // using the credit code and name cells.
                            FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }

                        #region Tafsil_Code_Bes

                        // The credit dispatch reads Name_tbl_Hesab_Bes_Haz_Fact and accepts the
                        // same eight table names as the debit dispatch, each looked up the same
                        // way.
                        if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sarfasl")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Anbar")
                        {
                            dtSearch = hazine_Fact_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انبار وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Sandog")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب صندوق وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Hesab")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب بانکی وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_SA")
                        {
                            dtSearch =hazine_Fact_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرمایه وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_Tankhah")
                        {
                            // This uses the same join as the debit branch. A credit cash-advance
                            // code with no linked tbl_TarafHesab row counts as not found.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah \r\n" +
                                                              "inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                                              "where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + DGHazine["Cd_Tafsl_Bes_Haz_Fact", i].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " حساب تنخواه گردان وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_TarafHesab")
                        {
                            // As on the debit side, tbl_TarafHesab and tbl_SayerTafsil credit
                            // details are matched by the integer in ID_tbl_Hesab_Bes_Haz_Fact, not
                            // by the code cell. A non-numeric ID ends in the catch.
                            dtSearch = hazine_Fact_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim()).ToString() + "");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " طرفحساب وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        }
                        else if (DGHazine["Name_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                        {
                            dtSearch = hazine_Fact_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(DGHazine["ID_tbl_Hesab_Bes_Haz_Fact", i].Value.ToString().Trim()).ToString() + "");

                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " سایر تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            DGHazine["Nam_Tafsl_Bes_Haz_Fact", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                        }
                        else
                        {

                            {
                                // A credit table name that is unlisted or blank lands here and
                                // fails the row.
                                FarsiMessageBox.MsgBox.ShowMessage(0, " تفصیل وارد شده برای بستانکار هزینه در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                        #endregion Tafsil_Code_Bes
                    }

                    #endregion Check Hesab_Moen_Bes

                }

                // The amount is parsed again for every row, including rows already checked above;
                // a positive amount skips this block. A zero or negative amount must have both
                // payer boxes unticked, so an amount of 0 with the first box ticked fails.
                if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                {
                    // Unlike the checks at the top, the cell values go through ToString before
                    // Convert.ToBoolean. Both payer cells must therefore be non-null; a null cell
                    // throws, and the catch returns false without a message.
                    if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) == true || Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()) == true)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه درستی جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                if (double.Parse(DGHazine["M_Haz_Fact", i].Value.ToString().Trim().Replace(",", "")) <= 0)
                {
                    if (Convert.ToBoolean(DGHazine["P_User_Haz_Fact", i].Value.ToString()) == true && Convert.ToBoolean(DGHazine["P_Sh_Haz_Fact", i].Value.ToString()) == true)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".گزینه درستی جهت پرداخت هزینه در ردیف شماره " + (i + 1).ToString() + " انتخاب نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
            }
            // This is reached only when the loop finishes with no failure, so a grid with no rows
            // returns true.
            return true;
            }
            catch (Exception)
            {
                // No message is shown on this path, so when a parse or null error stops validation
                // the user gets no row number.
                return false;
            }
        }
    }
}
