/*
 * Validates the KosMostr entry typed into the form and stores it, either as a new record or as an
 * update of the selected grid row. The save click first calls Check_Valid_Values2, then
 * Check_Hesabs2, which checks the expense account in the first row of dgHaz_KosMostr against the
 * database and writes the stored names back into the grid. Only after both pass are the form
 * values copied into the shared KosMostr_Class object and Insert or Update called.
 * ID_tbl_KosMostr1 picks the path, with zero meaning a new record. Each save writes a description
 * through log_class and reloads dgKosorat_Mostr, and every query result lands in the reused
 * dtSearch field.
 */
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Hogog;
using FarsiMessageBox;
using System;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat : Form
    {
        /// <summary>
        /// Doubles each single quote so a value can sit inside the N'...' literals built below; for
        /// example O'Neil becomes O''Neil. Only string values get this; numeric IDs are instead
        /// forced through long.Parse before being joined into SQL.
        /// </summary>
        private static string Sql_Safe_KosMostr(string value)
        {
            return value.Replace("'", "''");
        }

        #region ثبت
        /// <summary>
        /// Checks the moen and tafsil account cells of dgHaz_KosMostr and replaces the typed names
        /// with the names stored in the database. Returns true when the row passes, or when its
        /// moen code or moen name is blank, because then nothing is checked. On the first failing
        /// lookup it shows a message and returns false. Any exception, such as a null cell value, a
        /// Tafsir_Pazir text that is not a boolean or an unparsable ID, is shown by the catch and
        /// also gives false.
        /// </summary>
        private bool Check_Hesabs2()
        {
            try
            {
                int B = 0;
                // B starts at 0 and the loop stops at 1, so only the first grid row is ever
                // examined.
                while (B < 1)
                {
                    // Both moen cells must be filled for the row to be checked; a half-filled moen
                    // pair passes through unchecked.
                    if (dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", B].Value.ToString().Trim() != "" && dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", B].Value.ToString().Trim() != "")
                    {
                        dtSearch = KosMostr_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Safe_KosMostr(dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", B].Value.ToString().Trim()) + @"'");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            MsgBox.ShowMessage(0, ".حساب معین وارد شده برای هزینه کسورات مستمر در سیستم موجود نمی باشد ", "خطا");
                            return false;
                        }
                        else
                        {
                            // Overwrites the typed moen name with the stored one, so the grid
                            // always shows the database name after a successful check.
                            dgHaz_KosMostr["Nam_Moen_Haz_KosMostr", B].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            // Tafsir_Pazir is read as text and parsed with Convert.ToBoolean. When
                            // it is false the tafsil cells are not looked at here; the save
                            // handler later blanks the tafsil code for that case.
                            if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == true)
                            {
                                // Both tafsil cells empty means the moen account itself is the
                                // target. The hidden table-name cell becomes tbl_Sarfasl and the
                                // hidden ID cell gets the moen's ID_tbl_Sarfasl, the two values
                                // the save handler reads back.
                                if (dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", B].Value.ToString().Trim() == "" && dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value.ToString().Trim() == "")
                                {
                                    dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", B].Value = "tbl_Sarfasl";
                                    dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", B].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }
                                else if (dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", B].Value.ToString().Trim() != "" && dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value.ToString().Trim() == "" ||
                                    (dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", B].Value.ToString().Trim() == "" && dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value.ToString().Trim() != ""))
                                {
                                    // Reached when exactly one of the tafsil code and tafsil name
                                    // is filled, because && binds tighter than ||. A half-filled
                                    // tafsil pair is rejected.
                                    MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای هزینه کسورات مستمر نامعتبر می باشد ", "خطا");
                                    return false;
                                }
                                else if (dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim() == "tbl_Sarfasl")
                                {
                                    // From here the hidden Name_tbl_Hesab_Haz_KosMostr cell
                                    // decides which table the tafsil is looked up in. Each branch
                                    // searches that table's code column for the trimmed tafsil
                                    // code and, on a hit, writes the found name into
                                    // Nam_Tafsl_Haz_KosMostr.
                                    dtSearch = KosMostr_Class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Safe_KosMostr(dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", B].Value.ToString().Trim()) + @"'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای هزینه کسورات مستمر در سیستم موجود نمی باشد", "خطا");
                                        return false;
                                    }
                                    dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                else if (dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim() == "tbl_Anbar")
                                {
                                    dtSearch = KosMostr_Class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + Sql_Safe_KosMostr(dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", B].Value.ToString().Trim()) + @"'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای هزینه کسورات مستمر در سیستم موجود نمی باشد ", "خطا");
                                        return false;
                                    }
                                    dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                else if (dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim() == "tbl_Sandog")
                                {
                                    dtSearch = KosMostr_Class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + Sql_Safe_KosMostr(dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", B].Value.ToString().Trim()) + @"'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای هزینه کسورات مستمر در سیستم موجود نمی باشد ", "خطا");
                                        return false;
                                    }
                                    dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                else if (dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim() == "tbl_Hesab")
                                {
                                    // For bank accounts the value shown as the tafsil name is
                                    // Number_Hesab, not a name column.
                                    dtSearch = KosMostr_Class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + Sql_Safe_KosMostr(dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", B].Value.ToString().Trim()) + @"'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای هزینه کسورات مستمر در سیستم موجود نمی باشد ", "خطا");
                                        return false;
                                    }
                                    dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                else if (dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim() == "tbl_SA")
                                {
                                    dtSearch = KosMostr_Class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + Sql_Safe_KosMostr(dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", B].Value.ToString().Trim()) + @"'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای هزینه کسورات مستمر در سیستم موجود نمی باشد ", "خطا");
                                        return false;
                                    }
                                    dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                else if (dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim() == "tbl_Tankhah")
                                {
                                    // tbl_Tankhah is joined to tbl_TarafHesab so the displayed
                                    // name comes from Name_TarafHesab. The embedded line breaks
                                    // and spaces only lay out the SQL text.
                                    dtSearch = KosMostr_Class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah \r\n" +
                                        "                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n" +
                                        "                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + Sql_Safe_KosMostr(dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", B].Value.ToString().Trim()) + @"'");
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای هزینه کسورات مستمر در سیستم موجود نمی باشد ", "خطا");
                                        return false;
                                    }
                                    dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim() == "tbl_TarafHesab")
                                {
                                    // tbl_TarafHesab and tbl_SayerTafsil are looked up by the
                                    // hidden ID cell, not by the typed code. long.Parse keeps the
                                    // SQL numeric and throws on a blank or non-numeric ID, which
                                    // the catch turns into a false result.
                                    dtSearch = KosMostr_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim()).ToString());
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای هزینه کسورات مستمر در سیستم موجود نمی باشد ", "خطا");
                                        return false;
                                    }
                                    dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                else if (dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim() == "tbl_SayerTafsil")
                                {
                                    dtSearch = KosMostr_Class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", B].Value.ToString().Trim()).ToString());
                                    if (dtSearch.Rows.Count <= 0)
                                    {
                                        MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای هزینه کسورات مستمر در سیستم موجود نمی باشد ", "خطا");
                                        return false;
                                    }
                                    dgHaz_KosMostr["Nam_Tafsl_Haz_KosMostr", B].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                else
                                {
                                    // Any other table name, including an empty one, is rejected as
                                    // an invalid tafsil.
                                    MsgBox.ShowMessage(0, ".تفصیل وارد شده برای هزینه کسورات مستمر نامعتبر می باشد ", "خطا");
                                    return false;
                                }
                            }
                        }
                    }
                    B = B + 1;
                }
                return true;
            }
            catch (Exception gt)
            {
                MsgBox.ShowMessage(0, gt.Message, "خطا");
                return false;
            }
        }
        /// <summary>
        /// Saves the form through one of two paths. The order matters: both checks run before
        /// anything is written, and Check_Hesabs2 may rewrite the grid names and the hidden table
        /// and ID cells that the Hesab2 blocks below read. Any exception stops the save and is
        /// shown by the catch at the end.
        /// </summary>
        private void btnSave_KosMostr_Click(object sender, EventArgs e)
        {
            try
            {
                #region add
                if (Check_Valid_Values2() == false)
                    return;

                if (Check_Hesabs2() == false)
                    return;

                // Zero means nothing is selected for editing, so a new record is inserted; any
                // other value takes the edit branch.
                if (ID_tbl_KosMostr1 == 0)
                {
                    #region Check Name_KosMostr
                    // Name uniqueness is checked only when inserting. The edit branch does not
                    // check it.
                    dtSearch = KosMostr_Class.select(@"select Cod_KosMostr from tbl_KosMostr where Nam_KosMostr=N'"
                        + Sql_Safe_KosMostr(txtNam_KosMostr.Text.Trim()) + @"'");

                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".نام کسورات مستمر تکراری می باشد", "هشدار");
                        dtSearch.Dispose();
                        return;
                    }

                    int Cod_Tekrari;
                    Cod_Tekrari = 1;
                    // Collision loop: while the code in txtCod_KosMostr already exists, it is
                    // raised by one and checked again. Example: codes 100 to 102 exist and the box
                    // holds 101; it becomes 102, then 103, which is free, so 103 is saved and also
                    // left in the box. The max query only tests whether the table holds any code;
                    // when it returns nothing, the box is reset to "100".
                    while (Cod_Tekrari == 1)
                    {
                        dtSearch = KosMostr_Class.select(@"select Cod_KosMostr from tbl_KosMostr where Cod_KosMostr=N'"
                            + Sql_Safe_KosMostr(txtCod_KosMostr.Text.Trim()) + @"'");

                        if (dtSearch.Rows.Count > 0)
                        {
                            Cod_Tekrari = 1;
                            dtSearch = KosMostr_Class.select(@"select max(Cod_KosMostr) as Last_Cod_KosMostr from tbl_KosMostr");
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Cod_KosMostr"].ToString() != "")
                                txtCod_KosMostr.Text = (Int64.Parse(txtCod_KosMostr.Text) + 1).ToString();
                            else
                                txtCod_KosMostr.Text = "100";
                        }
                        else
                            Cod_Tekrari = 0;
                    }
                    #endregion
                    KosMostr_Class._Nam_KosMostr = txtNam_KosMostr.Text.Trim();
                    // int.Parse throws on a non-numeric code or one beyond int range, and the
                    // catch shows the error before Insert runs.
                    KosMostr_Class._Cod_KosMostr = int.Parse(txtCod_KosMostr.Text.Trim());

                    // All three radio states are passed separately. The log below writes the label
                    // of whichever one is checked.
                    KosMostr_Class._rdoKosMostr1 = rdoKosMostr1.Checked;
                    KosMostr_Class._rdoKosMostr2 = rdoKosMostr2.Checked;
                    KosMostr_Class._rdoKosMostr3 = rdoKosMostr3.Checked;
                    #region Hesab2 
                    // The account fields are set only when a moen code is present in the first
                    // grid row.
                    if (dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", 0].Value.ToString().Trim() != "")
                    {
                        KosMostr_Class._Cd_Moen_Haz_KosMostr = dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", 0].Value.ToString();
                        KosMostr_Class._Cd_Tafsl_Haz_KosMostr = dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", 0].Value.ToString();
                        // Tafsir_Pazir is read again here. Rows[0] is taken without a count check
                        // and relies on Check_Hesabs2 having found this code, which it does
                        // whenever the moen name cell is also filled.
                        dtSearch = KosMostr_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Safe_KosMostr(dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", 0].Value.ToString().Trim()) + @"'");
                        // For a moen that takes no tafsil, the tafsil code is blanked and the
                        // target becomes the moen row itself. Example: moen code 1101 with
                        // Tafsir_Pazir false saves table tbl_Sarfasl with that row's
                        // ID_tbl_Sarfasl, whatever the tafsil cells hold.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            KosMostr_Class._Cd_Tafsl_Haz_KosMostr = "";
                            KosMostr_Class._Name_tbl_Hesab_Haz_KosMostr = "tbl_Sarfasl";
                            KosMostr_Class._ID_tbl_Hesab_Haz_KosMostr = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            // Otherwise the table name and ID come from the hidden grid cells, as
                            // left by Check_Hesabs2 or by whatever filled the grid. long.Parse
                            // throws on a blank ID cell.
                            KosMostr_Class._Name_tbl_Hesab_Haz_KosMostr = dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", 0].Value.ToString();
                            KosMostr_Class._ID_tbl_Hesab_Haz_KosMostr = long.Parse(dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", 0].Value.ToString());
                        }
                    }
                    #endregion 
                    #region Name_Kasr1
                    KosMostr_Class._chkMalyat_KosMostr = chkMalyat_KosMostr.Checked;
                    KosMostr_Class._chkBime_KosMostr = chkBime_KosMostr.Checked;
                    KosMostr_Class._chkNomayesh_Fish_KosMostr = chkNomayesh_Fish_KosMostr.Checked;
                    KosMostr_Class._chkHaz_KosMostr = chkHaz_KosMostr.Checked;
                    #endregion

                    // Insert runs only after validation, the duplicate-name check and the code
                    // collision loop have all passed.
                    KosMostr_Class.Insert();

                    // The log text is rebuilt from empty on each save: a header, the name, the
                    // checked radio's label, then the final code, which may differ from the typed
                    // one after the collision loop.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف کسورات مستمر*" + Environment.NewLine;
                    log_class._Log_Description += "نام کسورات مستمر : " + txtNam_KosMostr.Text.Trim() + Environment.NewLine;
                    if (rdoKosMostr1.Checked == true)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoKosMostr1.Text.Trim() + Environment.NewLine;
                    if (rdoKosMostr2.Checked == true)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoKosMostr2.Text.Trim() + Environment.NewLine;
                    if (rdoKosMostr3.Checked == true)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoKosMostr3.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "کد : " + txtCod_KosMostr.Text.Trim();
                    log_class._Form_Name = "فرم تعریف کسورات مستمر";
                    log_class.insert();

                    // Reloads the list so the new record appears.
                    Load_dgKosorat_Mostr();
                }
                #endregion ثبت
                #region ویرایش
                else if (ID_tbl_KosMostr1 != 0)
                {
                    // The edit branch takes the record ID from the current row of dgKosorat_Mostr,
                    // not from ID_tbl_KosMostr1. With no current row, CurrentRow is null and the
                    // catch reports the error.
                    KosMostr_Class._ID_tbl_KosMostr = int.Parse(dgKosorat_Mostr["ID_tbl_KosMostr" , dgKosorat_Mostr.CurrentRow.Index].Value.ToString());
                    KosMostr_Class._Nam_KosMostr = txtNam_KosMostr.Text.Trim();
                    // Unlike the insert branch, the code is neither checked for duplicates nor
                    // changed here.
                    KosMostr_Class._Cod_KosMostr = int.Parse(txtCod_KosMostr.Text.Trim());

                    KosMostr_Class._rdoKosMostr1 = rdoKosMostr1.Checked;
                    KosMostr_Class._rdoKosMostr2 = rdoKosMostr2.Checked;
                    KosMostr_Class._rdoKosMostr3 = rdoKosMostr3.Checked;
                    #region Hesab2 
                    // Same account mapping as the insert branch: a moen without tafsil points at
                    // itself, otherwise the hidden cells are used.
                    if (dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", 0].Value.ToString().Trim() != "")
                    {
                        KosMostr_Class._Cd_Moen_Haz_KosMostr = dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", 0].Value.ToString();
                        KosMostr_Class._Cd_Tafsl_Haz_KosMostr = dgHaz_KosMostr["Cd_Tafsl_Haz_KosMostr", 0].Value.ToString();
                        dtSearch = KosMostr_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Safe_KosMostr(dgHaz_KosMostr["Cd_Moen_Haz_KosMostr", 0].Value.ToString().Trim()) + @"'");
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            KosMostr_Class._Cd_Tafsl_Haz_KosMostr = "";
                            KosMostr_Class._Name_tbl_Hesab_Haz_KosMostr = "tbl_Sarfasl";
                            KosMostr_Class._ID_tbl_Hesab_Haz_KosMostr = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            KosMostr_Class._Name_tbl_Hesab_Haz_KosMostr = dgHaz_KosMostr["Name_tbl_Hesab_Haz_KosMostr", 0].Value.ToString();
                            KosMostr_Class._ID_tbl_Hesab_Haz_KosMostr = long.Parse(dgHaz_KosMostr["ID_tbl_Hesab_Haz_KosMostr", 0].Value.ToString());
                        }
                    }
                    #endregion 
                    #region Name_Kasr1
                    KosMostr_Class._chkMalyat_KosMostr = chkMalyat_KosMostr.Checked;
                    KosMostr_Class._chkBime_KosMostr = chkBime_KosMostr.Checked;
                    KosMostr_Class._chkNomayesh_Fish_KosMostr = chkNomayesh_Fish_KosMostr.Checked;
                    KosMostr_Class._chkHaz_KosMostr = chkHaz_KosMostr.Checked;
                    #endregion

                    // Update runs with the ID from the current row and the values set above.
                    KosMostr_Class.Update();

                    // The edit log has the same header, name and radio lines, but no code line.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات کسورات مستمر*" + Environment.NewLine;
                    log_class._Log_Description += "نام کسورات مستمر : " + txtNam_KosMostr.Text.Trim() + Environment.NewLine;
                    if (rdoKosMostr1.Checked == true)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoKosMostr1.Text.Trim() + Environment.NewLine;
                    if (rdoKosMostr2.Checked == true)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoKosMostr2.Text.Trim() + Environment.NewLine;
                    if (rdoKosMostr3.Checked == true)
                        log_class._Log_Description += "مبنای محاسبه : " + rdoKosMostr3.Text.Trim() + Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف کسورات مستمر";
                    log_class.insert();

                    Load_dgKosorat_Mostr();
                }
                #endregion
            }
            catch (Exception ii)
            {
                // Failures from either branch, including parse errors and a missing lookup row,
                // end here as a message box.
                MsgBox.ShowMessage(0, ii.Message, "خطا");
            }
        }
        #endregion
        #region انصراف
        /// <summary>
        /// Cancel does nothing but call Load_dgKosorat_Mostr.
        /// </summary>
        private void btnCancel_KosMostr_Click(object sender, EventArgs e)
        {
            Load_dgKosorat_Mostr();
        }
        #endregion


        /// <summary>
        /// Shows a 1-based row number in the first column. Header cells have RowIndex -1 and are
        /// left alone. Example: the row at index 4 displays 5.
        /// </summary>
        private void dgKosorat_Mostr_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                e.Value = e.RowIndex + 1;
        }

    }
}
