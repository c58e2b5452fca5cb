/*
 * Checks the first row of a debit grid and of a credit grid for wage-cost postings, and fills in
 * the looked-up account names and references. For each grid, a ledger code is required when the
 * wage amount text box holds a positive number. A non-blank code is looked up in tbl_Sarfasl, and
 * the account name found there is written back into the row. When that account's Tafsir_Pazir flag
 * is true, the detail code, detail name and table-name cells decide which table the detail is
 * checked in, and the found name is written back as well. Any failure shows a message box and
 * returns false, and only a pass through both grids returns true. The loop index i and the result
 * table dtSearch are form fields that this method overwrites, and the SQL text is built with the
 * two static helpers at the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using FarsiMessageBox;
using ClassLayer;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        // ==================================================================================
        #region CheckValidityHesab
        // ==================================================================================

        private bool Check_Hesab_Haz_Dstm()
        {
            // Everything runs inside one try block. A null cell Value, unparsable amount text, a
            // Tafsir_Pazir value that is not a boolean, or a failing query all end in the catch
            // below.
            try
            {
                // The loop body runs once, with i = 0, so only the first grid row is checked.
                // Because i is a form field and not a local, other code of the form sees it left
                // at 0 after an early return inside this loop.
                for (i = 0; i < 1; i++)
                {
                    // When rdo2 is checked, the break skips the whole debit check and leaves the
                    // debit grid cells untouched. The credit grid below is checked either way.
                    if (rdo2.Checked == true)
                        break;

                    // A row counts as empty when either the code cell or the name cell is blank.
                    // So a typed code without a name is treated as no selection and is never
                    // looked up.
                    if (((DataGridView)dgBed_Haz_Dstm)["Cd_Moen_Bed_Haz_Dstm", i].Value.ToString().Trim() == "" || ((DataGridView)dgBed_Haz_Dstm)["Nam_Moen_Bed_Haz_Dstm", i].Value.ToString().Trim() == "")
                    {
                        // A blank row is an error only when the wage amount is positive. Commas
                        // are stripped first, so "1,250,000" parses to 1250000 and fails the row,
                        // while "0" accepts it with nothing written back. Empty or non-numeric
                        // text makes double.Parse throw, which goes to the catch.
                        if (double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", "")) > 0)
                        {
                            // Every failure path shows its message with an OK button, an
                            // exclamation icon and right-aligned text, then returns false at once.
                            // So no later row and, on this side, not the credit grid is checked
                            // after a failure.
                            MsgBox.ShowMessage(0, ".حساب معین برای حساب بدهکاری هزینه دستمزد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        // The ledger code is matched against Code_Hesab_Sarfasl as an N'...'
                        // literal, and Quote_Sql doubles any single quote in it so the quote stays
                        // inside the literal. The ID, name and Tafsir_Pazir values of the returned
                        // row drive the rest of this branch.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir" +
                                                   " from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Quote_Sql(((DataGridView)dgBed_Haz_Dstm)["Cd_Moen_Bed_Haz_Dstm", i].Value.ToString()
                                                                                                     .Trim()) + "'");
                        // No row means the code is unknown. When several rows match, only the
                        // first is used below.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".حساب معین وارد شده برای حساب بدهکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                        ((DataGridView)dgBed_Haz_Dstm)["Nam_Moen_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        //تفصیلی =============================================================================================
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                        {
                            // This branch is reached only when Tafsir_Pazir reads as true; a
                            // DBNull there becomes an empty string, which Convert.ToBoolean
                            // rejects by throwing. With both detail cells blank, the ledger
                            // account itself becomes the target: the table-name cell is set to
                            // tbl_Sarfasl, the ID cell to the ledger row's ID, and no further
                            // lookup is made.
                            if (((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim() == "" && ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim() == "")
                            {
                                ((DataGridView)dgBed_Haz_Dstm)["Name_tbl_Hesab_Bed_Haz_Dstm", i].Value = "tbl_Sarfasl";
                                ((DataGridView)dgBed_Haz_Dstm)["ID_tbl_Hesab_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else if ((((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim() != "" && ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim() == "")
                                || (((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim() == "" && ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim() != ""))
                            {
                                // Exactly one filled detail cell, code or name, is rejected, so
                                // the pair must be either both blank or both filled.
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای حساب بدهکاری هزینه دستمزد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                // Both detail cells are filled here. The table-name cell selects
                                // the table the detail is checked in; this method only writes that
                                // cell in the both-blank case, so it must already hold a value.
                                // Each branch overwrites the name cell with the name found,
                                // replacing whatever text was there.
                                if (((DataGridView)dgBed_Haz_Dstm)["Name_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // A detail of type tbl_Sarfasl is itself a chart account. It
                                    // is matched on the same Code_Hesab_Sarfasl column as the
                                    // ledger code.
                                    dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Quote_Sql(((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim()) + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        // The detail code matched no chart account. No
                                        // Tafsir_Pazir test is applied to a detail account found
                                        // here.
                                        MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای حساب بدهکاری هزینه دستمزد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (((DataGridView)dgBed_Haz_Dstm)["Name_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // Stores are matched on Code_Anbar, and only Name_Anbar is
                                    // read back. The query and its empty-result test share one
                                    // line.
                                    dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + Quote_Sql(((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای حساب بدهکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (((DataGridView)dgBed_Haz_Dstm)["Name_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    // Cash-box rows are matched on their own detail-code column,
                                    // Code_Hesab_Sarfasl_Tafsil_Sandog, and not on the chart code.
                                    dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + Quote_Sql(((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای حساب بدهکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (((DataGridView)dgBed_Haz_Dstm)["Name_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    // Bank rows are matched the same way. Their account number,
                                    // not a name, is what goes into the name cell.
                                    dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + Quote_Sql(((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای حساب بدهکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (((DataGridView)dgBed_Haz_Dstm)["Name_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    // tbl_SA rows are matched on Code_Hesab_Sarfasl_Tafsil_SA, and
                                    // N_Taraf_SA is written back as the name.
                                    dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + Quote_Sql(((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای حساب بدهکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (((DataGridView)dgBed_Haz_Dstm)["Name_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // The name comes from the joined tbl_TarafHesab row. Because
                                    // the join is inner, a tbl_Tankhah row whose ID_tbl_TarafHesab
                                    // has no match is reported as not found, even if its detail
                                    // code exists.
                                    dtSearch = s1_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + Quote_Sql(((DataGridView)dgBed_Haz_Dstm)["Cd_Tafsl_Bed_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای حساب بدهکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (((DataGridView)dgBed_Haz_Dstm)["Name_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // Unlike the branches above, this lookup uses the ID cell and
                                    // not the detail code, so the code cell only has to be
                                    // non-blank. Id_Sql turns "007" into 7 and non-numeric text
                                    // into NULL. Under standard SQL an equality test with NULL
                                    // matches no row, so that case ends in the not-found message.
                                    dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Id_Sql(((DataGridView)dgBed_Haz_Dstm)["ID_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim())); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای حساب بدهکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (((DataGridView)dgBed_Haz_Dstm)["Name_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // This branch uses the same ID-cell match as the
                                    // tbl_TarafHesab branch, against tbl_SayerTafsil.
                                    dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Id_Sql(((DataGridView)dgBed_Haz_Dstm)["ID_tbl_Hesab_Bed_Haz_Dstm", i].Value.ToString().Trim())); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای حساب بدهکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBed_Haz_Dstm)["Nam_Tafsl_Bed_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    // This branch runs for a table name not listed above and
                                    // rejects it.
                                    {
                                        // The table-name text is trimmed but compared with exact
                                        // case, so a value such as TBL_ANBAR also ends here.
                                        MsgBox.ShowMessage(0, ".تفصیل وارد شده برای حساب بدهکاری هزینه دستمزد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                // This is the second pass, over row 0 of the credit grid. It has no rdo2 exit, and
                // its queries go through BronSepari_class instead of s1_class. If it fails, debit
                // cells written in the first pass keep their new values.
                for (i = 0; i < 1; i++)
                {
                    // The same emptiness rule applies here: a blank code or a blank name marks the
                    // row as unselected.
                    if (((DataGridView)dgBes_Haz_Dstm)["Cd_Moen_Bes_Haz_Dstm", i].Value.ToString().Trim() == "" || ((DataGridView)dgBes_Haz_Dstm)["Nam_Moen_Bes_Haz_Dstm", i].Value.ToString().Trim() == "")
                    {
                        // The same amount text box governs both grids. A positive amount therefore
                        // requires a credit ledger here, and also a debit ledger unless rdo2 is
                        // checked.
                        if (double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", "")) > 0)
                        {
                            MsgBox.ShowMessage(0, ".معین بستانکاری هزینه دستمزد انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    else
                    {
                        // The credit ledger code is looked up in tbl_Sarfasl as on the debit side.
                        // The result replaces the debit rows held in the shared dtSearch field.
                        dtSearch = BronSepari_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir" +
                                                   " from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Quote_Sql(((DataGridView)dgBes_Haz_Dstm)["Cd_Moen_Bes_Haz_Dstm", i]
                                                                                                     .Value.ToString().Trim()) + "'");
                        // An unknown credit ledger code stops the check before any detail cell of
                        // the credit row is read.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".حساب برای معین بستانکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return false;
                        }
                        ((DataGridView)dgBes_Haz_Dstm)["Nam_Moen_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();

                        //تفصیلی =============================================================================================
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                        {
                            // With both credit detail cells blank, the credit ledger account
                            // becomes its own target: tbl_Sarfasl and the ledger ID are written
                            // into the row's table-name and ID cells.
                            if (((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim() == "" && ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim() == "")
                            {
                                ((DataGridView)dgBes_Haz_Dstm)["Name_tbl_Hesab_Bes_Haz_Dstm", i].Value = "tbl_Sarfasl";
                                ((DataGridView)dgBes_Haz_Dstm)["ID_tbl_Hesab_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else if ((((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim() != "" && ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim() == "")
                                || (((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim() == "" && ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim() != ""))
                            {
                                // A half-filled credit detail pair is rejected, as on the debit
                                // side.
                                MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای معین بستانکاری هزینه دستمزد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                // This dispatches on the credit row's table-name cell. Each branch
                                // mirrors its debit counterpart, including the ID-based match for
                                // tbl_TarafHesab and tbl_SayerTafsil.
                                if (((DataGridView)dgBes_Haz_Dstm)["Name_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // A credit detail typed as tbl_Sarfasl is checked against
                                    // chart codes, like the ledger code.
                                    dtSearch = BronSepari_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Quote_Sql(((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim()) + "'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای معین بستانکاری هزینه دستمزد در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (((DataGridView)dgBes_Haz_Dstm)["Name_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    // Stores are matched on Code_Anbar; a miss leaves the name
                                    // cell as it was and returns false.
                                    dtSearch = BronSepari_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + Quote_Sql(((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای معین بستانکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (((DataGridView)dgBes_Haz_Dstm)["Name_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    // Cash boxes are matched on the cash-box detail-code column.
                                    dtSearch = BronSepari_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + Quote_Sql(((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای معین بستانکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (((DataGridView)dgBes_Haz_Dstm)["Name_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    // The bank account number is what is written back into the
                                    // name cell.
                                    dtSearch = BronSepari_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + Quote_Sql(((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای معین بستانکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (((DataGridView)dgBes_Haz_Dstm)["Name_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim() == "tbl_SA")
                                {
                                    // tbl_SA rows are matched on their detail-code column, and
                                    // N_Taraf_SA is written back.
                                    dtSearch = BronSepari_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + Quote_Sql(((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای معین بستانکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (((DataGridView)dgBes_Haz_Dstm)["Name_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // As in the debit pass, the inner join supplies
                                    // Name_TarafHesab, so an unlinked tbl_Tankhah row counts as
                                    // missing.
                                    dtSearch = BronSepari_class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + Quote_Sql(((DataGridView)dgBes_Haz_Dstm)["Cd_Tafsl_Bes_Haz_Dstm", i].Value.ToString().Trim()) + "'"); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای معین بستانکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (((DataGridView)dgBes_Haz_Dstm)["Name_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // The match uses the ID cell passed through Id_Sql, not the
                                    // typed detail code.
                                    dtSearch = BronSepari_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Id_Sql(((DataGridView)dgBes_Haz_Dstm)["ID_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim())); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای معین بستانکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (((DataGridView)dgBes_Haz_Dstm)["Name_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    // The match uses the ID cell, as in the tbl_TarafHesab branch,
                                    // but against tbl_SayerTafsil.
                                    dtSearch = BronSepari_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + Id_Sql(((DataGridView)dgBes_Haz_Dstm)["ID_tbl_Hesab_Bes_Haz_Dstm", i].Value.ToString().Trim())); if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای معین بستانکاری هزینه دستمزد در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                    ((DataGridView)dgBes_Haz_Dstm)["Nam_Tafsl_Bes_Haz_Dstm", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    // An unlisted table name is rejected.
                                    {
                                        // Exact-case comparison applies here too, so any spelling
                                        // other than the listed names is rejected.
                                        MsgBox.ShowMessage(0, ".تفصیل وارد شده برای معین بستانکاری هزینه دستمزد نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
                // ============================================================================================
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is shown with its own message and turned into
                // a false result. Grid cells written before the failure keep their new values.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// This doubles each single quote so the text can sit inside an N'...' literal; for
        /// example, a'b becomes a''b. A null argument gives an empty string instead of an
        /// exception.
        /// </summary>
        private static string Quote_Sql(string text)
        {
            return text == null ? "" : text.Replace("'", "''");
        }

        /// <summary>
        /// This turns cell text into a numeric literal for ID comparisons. Text that long.TryParse
        /// accepts is written back in canonical form, so "007" becomes "7" and "-5" stays "-5".
        /// Anything else, including empty text or a number beyond the long range, becomes the SQL
        /// keyword NULL.
        /// </summary>
        private static string Id_Sql(string text)
        {
            long id;
            return long.TryParse(text, out id) ? id.ToString() : "NULL";
        }
        #endregion
    }
}
