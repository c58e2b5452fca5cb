/*
 * Saves a non-recurring benefit definition to tbl_GMzyMostr after checking its expense account
 * against tbl_Sarfasl and the detail-account tables. btnSave_GMzyMostr_Click runs
 * Check_Valid_Values1 and then Check_Hesabs1, which can write resolved names and IDs back into the
 * dgHaz_GMzyMostr grid. It then copies the form controls and grid row 0 into GMzyMostr_Class and
 * inserts or updates, depending on ID_tbl_GMzyMostr1. Every lookup reuses the form field dtSearch,
 * so each query replaces the previous result. After a write, a log entry goes through log_class
 * and the list grid is reloaded by Load_dgMazayaye_GMostar, which the cancel button also calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {

        #region Function

        /// <summary>
        /// Makes a value fit inside the N'...' string literals that the queries in this file build
        /// by concatenation.
        /// </summary>
        string Sql_Text(string value)
        {
            // Doubles each single quote so the literal does not end early; for example O'Neil
            // becomes O''Neil. A null value throws here.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Checks the expense account entered in the grid against the database and fills in the
        /// matching names. Returns false after showing a message on the first problem it finds, and
        /// true when the row passes or its Moen code or name is blank.
        /// </summary>
        bool Check_Hesabs1()
        {
            // Any exception, including a NullReferenceException from a cell whose Value is null or
            // a FormatException from a parse, is caught below, shown as a message, and returned as
            // false.
            try
            {

                // The bound of 1 means only grid row 0 is checked; the save handler also reads
                // only row 0.
                for (int i = 0; i < 1; i++)
                {
                    // When either the Moen code or the Moen name is blank, the row is skipped and
                    // the method returns true without any lookup.
                    if (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", i].Value.ToString().Trim() == "" || dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", i].Value.ToString().Trim() == "")
                    {
                    }
                    else
                    {
                        // Looks up the Moen code in tbl_Sarfasl. The result gives the account's
                        // display name, its ID, and Tafsir_Pazir, which decides whether a detail
                        // account applies.
                        dtSearch = GMzyMostr_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", i].Value.ToString().Trim()) + "'");
                        // An unknown Moen code stops validation, so the save handler can later
                        // read Rows[0] of the same lookup without checking the row count.
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین وارد شده برای هزینه مزایای غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            // Replaces whatever name the user typed with the name stored for that
                            // code.
                            dgHaz_GMzyMostr["Nam_Moen_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            // Tafsir_Pazir is stored as text and parsed as a boolean, so values
                            // such as "True" or "False" are expected; an empty value throws and is
                            // caught below. When it is false, nothing more is checked or set here.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                // When the account accepts details but both detail cells are
                                // blank, the Moen account itself becomes the posting account. Its
                                // table name and ID are written to the hidden cells that the save
                                // handler reads.
                                if (dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim() == "" && dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim() == "")
                                {
                                    dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", i].Value = "tbl_Sarfasl";
                                    dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                                else if (dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim() != "" && dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim() == ""
                                 || (dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim() == "" && dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim() != ""))
                                {
                                    // Exactly one of the detail code and the detail name is
                                    // filled, which the code treats as an incomplete detail entry.
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای هزینه مزایای غیر مستمر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return false;

                                }
                                else
                                {
                                    // Both detail cells are filled. Name_tbl_Hesab_Haz_GMzyMostr,
                                    // which is set outside this file, tells which table the detail
                                    // code belongs to. Each branch below looks that code up and
                                    // overwrites the detail name cell with the stored name.
                                    if (dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim() == "tbl_Sarfasl")
                                    {
                                        // For a Sarfasl detail, the detail code is looked up in
                                        // the same chart-of-accounts table as the Moen code.
                                        dtSearch = GMzyMostr_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim()) + "'");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای هزینه مزایای غیر مستمر در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                    }
                                    else if (dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim() == "tbl_Anbar")
                                    {
                                        // Warehouse details match on Code_Anbar, and only the name
                                        // is read back.
                                        dtSearch = GMzyMostr_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + Sql_Text(dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim()) + "'");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای هزینه مزایای غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();

                                    }
                                    else if (dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim() == "tbl_Sandog")
                                    {
                                        // Cash-box details match on the Sarfasl detail code stored
                                        // on the tbl_Sandog row, not on a code of the cash box
                                        // itself.
                                        dtSearch = GMzyMostr_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + Sql_Text(dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim()) + "'");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای هزینه مزایای غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                    }
                                    else if (dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim() == "tbl_Hesab")
                                    {
                                        // Bank account details also match on their stored Sarfasl
                                        // detail code, and the account number is shown as the
                                        // detail name.
                                        dtSearch = GMzyMostr_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + Sql_Text(dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim()) + "'");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای هزینه مزایای غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                    }
                                    else if (dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim() == "tbl_SA")
                                    {
                                        // tbl_SA rows match on Code_Hesab_Sarfasl_Tafsil_SA, and
                                        // N_Taraf_SA is shown as the detail name.
                                        dtSearch = GMzyMostr_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + Sql_Text(dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim()) + "'");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای هزینه مزایای غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                    }
                                    else if (dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim() == "tbl_Tankhah")
                                    {
                                        // Petty-cash details need a join because the display name
                                        // lives on the linked tbl_TarafHesab row, not on
                                        // tbl_Tankhah.
                                        dtSearch = GMzyMostr_Class.select(@"select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah 
                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + Sql_Text(dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", i].Value.ToString().Trim()) + "'");
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای هزینه مزایای غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();

                                    }
                                    else if (dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim() == "tbl_TarafHesab")
                                    {

                                        // Counterparty details are looked up by the hidden ID cell
                                        // rather than by the typed code. long.Parse both rejects
                                        // non-numeric text and gives the number inserted into the
                                        // query; a non-numeric ID throws and is caught below.
                                        dtSearch = GMzyMostr_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim()).ToString());
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای هزینه مزایای غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                    }
                                    else if (dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim() == "tbl_SayerTafsil")
                                    {

                                        // Other-detail rows are likewise found by the hidden ID
                                        // cell, parsed as a long.
                                        dtSearch = GMzyMostr_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", i].Value.ToString().Trim()).ToString());
                                        if (!(dtSearch.Rows.Count > 0))
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای هزینه مزایای غیر مستمر در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                            return false;
                                        }
                                        dgHaz_GMzyMostr["Nam_Tafsl_Haz_GMzyMostr", i].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                    }
                                    else
                                    {
                                        // Any other table name in the hidden cell is rejected, so
                                        // a detail can only come from the eight tables handled
                                        // above.
                                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تفصیل وارد شده برای هزینه مزایای غیر مستمر نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return false;
                                    }

                                }
                            }
                        }


                    }
                }
                // Reached when row 0 was skipped, needed no detail, or had every lookup succeed.
                return true;
            }
            catch (Exception kk)
            {
                // Exceptions are shown with their own message and count as a failed check, so the
                // save handler stops.
                FarsiMessageBox.MsgBox.ShowMessage(0, kk.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }


        #endregion

        /// <summary>
        /// Saves the form in this order: validation, account check, then insert or update, a log
        /// entry, and a reload of the list.
        /// </summary>
        private void btnSave_GMzyMostr_Click(object sender, EventArgs e)
        {
            try
            {
                // Check_Valid_Values1 runs first, so the account lookups only run for input it
                // accepts.
                if (!Check_Valid_Values1())
                    return;
                // Check_Hesabs1 also fills the hidden table-name and ID cells that are read
                // further down.
                if (!Check_Hesabs1())
                    return;

                // A value of 0 in ID_tbl_GMzyMostr1 selects the insert path; any other value edits
                // an existing row.
                if (ID_tbl_GMzyMostr1 == 0)
                {

                    // The duplicate-name check runs only when inserting. The update path below
                    // does not repeat it.
                    dtSearch = GMzyMostr_Class.select("select Cod_GMzyMostr from tbl_GMzyMostr where Nam_GMzyMostr=N'" + Sql_Text(txtNam_GMzyMostr.Text.Trim()) + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام مزایای غیر مستمر تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dtSearch.Dispose();
                        return;
                    }

                    // Repeats until txtCod_GMzyMostr holds a code that no existing row uses,
                    // writing each new attempt back into the text box.
                    int Cod_Tekrari = 1;
                    while (Cod_Tekrari == 1)
                    {
                        dtSearch = GMzyMostr_Class.select("select Cod_GMzyMostr from tbl_GMzyMostr where Cod_GMzyMostr=N'" + Sql_Text(txtCod_GMzyMostr.Text.Trim()) + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Cod_Tekrari = 1;
                            // When the code is taken and the table has a max code, the typed code
                            // is raised by one and checked again. For example, if 105 and 106 are
                            // both taken, 105 becomes 106 and then 107. The code falls back to
                            // "100" only when max returns no value.
                            dtSearch = GMzyMostr_Class.select("select max(Cod_GMzyMostr) as Last_Cod_GMzyMostr from tbl_GMzyMostr");
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cod_GMzyMostr"].ToString() != "")
                                txtCod_GMzyMostr.Text = (long.Parse(txtCod_GMzyMostr.Text) + 1).ToString();
                            else
                                txtCod_GMzyMostr.Text = "100";
                        }
                        else
                            Cod_Tekrari = 0;

                    }


                    // The wait cursor is set before the database work. It is reset after Insert
                    // and also in the catch block, so a failure does not leave it set.
                    this.Cursor = Cursors.WaitCursor;
                    GMzyMostr_Class._Nam_GMzyMostr = txtNam_GMzyMostr.Text.Trim();
                    // int.Parse throws if the code text is not a whole number, and the catch block
                    // shows that error.
                    GMzyMostr_Class._Cod_GMzyMostr = int.Parse(txtCod_GMzyMostr.Text.Trim());
                    // When the Moen code is blank, none of the account properties of
                    // GMzyMostr_Class are assigned here.
                    if (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", 0].Value.ToString().Trim() != "")
                    {
                        GMzyMostr_Class._Cd_Moen_Haz_GMzyMostr = dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", 0].Value.ToString();
                        GMzyMostr_Class._Cd_Tafsl_Haz_GMzyMostr = dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", 0].Value.ToString();
                        // Check_Hesabs1 has already confirmed this code exists, which is why
                        // Rows[0] below is read without a row-count check.
                        dtSearch = GMzyMostr_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", 0].Value.ToString().Trim()) + "'");
                        // When the account takes no detail, any typed detail code is cleared and
                        // the Moen account's own ID is stored as the posting account.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            GMzyMostr_Class._Cd_Tafsl_Haz_GMzyMostr = "";
                            GMzyMostr_Class._Name_tbl_Hesab_Haz_GMzyMostr = "tbl_Sarfasl";
                            GMzyMostr_Class._ID_tbl_Hesab_Haz_GMzyMostr = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            // When the account takes details, the table name and ID come from the
                            // hidden grid cells. Check_Hesabs1 or other code filled them, and
                            // long.Parse throws if the ID cell is not numeric.
                            GMzyMostr_Class._Name_tbl_Hesab_Haz_GMzyMostr = dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", 0].Value.ToString();
                            GMzyMostr_Class._ID_tbl_Hesab_Haz_GMzyMostr = long.Parse(dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", 0].Value.ToString());
                        }
                    }

                    // The selected index of cmbTyp_GMzyMostr is stored, not its text, so the order
                    // of the combo items matters.
                    GMzyMostr_Class._Typ_GMzyMostr = cmbTyp_GMzyMostr.SelectedIndex;

                    GMzyMostr_Class._chkMalyat_GMzyMostr = chkMalyat_GMzyMostr.Checked;
                    GMzyMostr_Class._chkLst_Malyat_GMzyMostr = chkLst_Malyat_GMzyMostr.Checked;
                    GMzyMostr_Class._chkBime_GMzyMostr = chkBime_GMzyMostr.Checked;
                    GMzyMostr_Class._chkLst_Bime_GMzyMostr = chkLst_Bime_GMzyMostr.Checked;
                    GMzyMostr_Class._chkApply_Fish_GMzyMostr = chkApply_Fish_GMzyMostr.Checked;

                    GMzyMostr_Class.Insert();
                    // The highest ID in tbl_GMzyMostr is taken as the ID of the row just inserted.
                    dtSearch = GMzyMostr_Class.select("select max(ID_tbl_GMzyMostr) as ID_tbl_GMzyMostr from tbl_GMzyMostr");
                    // Passes that ID, the global fiscal-year ID and "Sbt_Al_Ghyr_Mzy" to the
                    // stored procedure Proc_tbl_Sabt_Karkard; the cast requires it to return a
                    // bool.
                    bool re = (bool)ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Exec_Procedure("Proc_tbl_Sabt_Karkard", int.Parse(dtSearch.Rows[0]["ID_tbl_GMzyMostr"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "Sbt_Al_Ghyr_Mzy");

                    this.Cursor = Cursors.Default;
                    // The description is cleared before it is built, because log_class keeps its
                    // value from the previous log entry.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف مزایای غیر مستمر*" + Environment.NewLine;
                    log_class._Log_Description += "نام مزایای غیر مستمر : " + txtNam_GMzyMostr.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نوع : " + cmbTyp_GMzyMostr.Text.Trim() + Environment.NewLine;
                    // The insert log ends with the code actually saved, which may differ from what
                    // the user typed if the loop above changed it.
                    log_class._Log_Description += "کد : " + txtCod_GMzyMostr.Text.Trim();
                    log_class._Form_Name = "فرم تعریف مزایای غیر مستمر";
                    log_class.insert();
                    // Reloads the list grid so it shows the new row.
                    Load_dgMazayaye_GMostar();
                }
                else if (ID_tbl_GMzyMostr1 != 0)
                {
                    // The ID comes from the current row of dgMazayaye_GMostar, not from
                    // ID_tbl_GMzyMostr1. int.Parse makes it fit in an int, and CurrentRow must not
                    // be null.
                    GMzyMostr_Class._ID_tbl_GMzyMostr = int.Parse(dgMazayaye_GMostar["ID_tbl_GMzyMostr", dgMazayaye_GMostar.CurrentRow.Index].Value.ToString());
                    GMzyMostr_Class._Nam_GMzyMostr = txtNam_GMzyMostr.Text.Trim();
                    // The code is saved as typed, with no uniqueness check on this path.
                    GMzyMostr_Class._Cod_GMzyMostr = int.Parse(txtCod_GMzyMostr.Text.Trim());
                    // Account handling matches the insert path: blank Moen code leaves the account
                    // properties unassigned, a no-detail account forces the Moen account itself,
                    // and otherwise the hidden grid cells are used.
                    if (dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", 0].Value.ToString().Trim() != "")
                    {
                        GMzyMostr_Class._Cd_Moen_Haz_GMzyMostr = dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", 0].Value.ToString();
                        GMzyMostr_Class._Cd_Tafsl_Haz_GMzyMostr = dgHaz_GMzyMostr["Cd_Tafsl_Haz_GMzyMostr", 0].Value.ToString();
                        // Rows[0] is read without a row-count check, which relies on the earlier
                        // Check_Hesabs1 lookup having found this code.
                        dtSearch = GMzyMostr_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dgHaz_GMzyMostr["Cd_Moen_Haz_GMzyMostr", 0].Value.ToString().Trim()) + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            GMzyMostr_Class._Cd_Tafsl_Haz_GMzyMostr = "";
                            GMzyMostr_Class._Name_tbl_Hesab_Haz_GMzyMostr = "tbl_Sarfasl";
                            GMzyMostr_Class._ID_tbl_Hesab_Haz_GMzyMostr = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            GMzyMostr_Class._Name_tbl_Hesab_Haz_GMzyMostr = dgHaz_GMzyMostr["Name_tbl_Hesab_Haz_GMzyMostr", 0].Value.ToString();
                            GMzyMostr_Class._ID_tbl_Hesab_Haz_GMzyMostr = long.Parse(dgHaz_GMzyMostr["ID_tbl_Hesab_Haz_GMzyMostr", 0].Value.ToString());
                        }
                    }

                    GMzyMostr_Class._Typ_GMzyMostr = cmbTyp_GMzyMostr.SelectedIndex;
                    GMzyMostr_Class._chkMalyat_GMzyMostr = chkMalyat_GMzyMostr.Checked;
                    GMzyMostr_Class._chkLst_Malyat_GMzyMostr = chkLst_Malyat_GMzyMostr.Checked;
                    GMzyMostr_Class._chkBime_GMzyMostr = chkBime_GMzyMostr.Checked;
                    GMzyMostr_Class._chkLst_Bime_GMzyMostr = chkLst_Bime_GMzyMostr.Checked;
                    GMzyMostr_Class._chkApply_Fish_GMzyMostr = chkApply_Fish_GMzyMostr.Checked;
                    // Unlike the insert path, no stored procedure runs after the update.
                    GMzyMostr_Class.Update();


                    // The edit log records the name and type but not the code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات مزایای غیر مستمر*" + Environment.NewLine;
                    log_class._Log_Description += "نام مزایای غیر مستمر : " + txtNam_GMzyMostr.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "نوع : " + cmbTyp_GMzyMostr.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف مزایای غیر مستمر";
                    log_class.insert();
                    // Reloads the list grid so it shows the edited values.
                    Load_dgMazayaye_GMostar();
                }

            }
            catch (Exception ex)
            {
                // Resets the cursor that may have been set to the wait cursor before the failure.
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Cancel reloads the list grid through the same method that runs after a save.
        /// </summary>
        private void btnCancel_GMzyMostr_Click(object sender, EventArgs e)
        {
            Load_dgMazayaye_GMostar();
        }

        /// <summary>
        /// Shows a 1-based row number in column 0 instead of the cell's own value.
        /// </summary>
        private void dgMazayaye_GMostar_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row index -1 is the header row, so it is skipped. Row index 0 shows 1, row index 4
            // shows 5.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                e.Value = e.RowIndex + 1;
        }

    }
}
