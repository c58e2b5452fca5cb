/*
 * Handles the save, cancel and row-numbering events of the Bime section of frmVam_Bime_Hokm. The
 * save handler first runs Check_Valid_Values2, then branches on ID_tbl_Bime1. When it is zero, the
 * new record is checked for a duplicate name and given an unused Cod_Bime. It is then filled from
 * the six account grids and the text boxes, inserted and logged. When it is non-zero, the row
 * selected in dgBime is filled the same way and updated. Both branches write into the shared
 * Bime_Class object before calling Insert or Update, reuse the form-level dtSearch table for every
 * query, and end with Load_dgBime.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {

        /// <summary>
        /// Doubles every apostrophe so the text can sit inside the N'...' literals built below
        /// without ending the literal early. For example, O'Brien becomes O''Brien. A null value
        /// becomes an empty string, and all other characters pass through unchanged.
        /// </summary>
        private static string Sql_Text(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Both branches fill the same Bime_Class fields in the same order. They differ in how the
        /// row is identified, in the checks made before filling, in whether Insert or Update is
        /// called, and in the log text. Any exception from a query, a parse or a missing row stops
        /// the handler at that point, so Insert or Update is not reached, and the catch block
        /// reports it.
        /// </summary>
        private void btnSave_Bime_Click(object sender, EventArgs e)
        {
            try
            {
                // A false result from Check_Valid_Values2 ends the handler before any query runs,
                // and nothing is shown from here in that case.
                if (!Check_Valid_Values2())
                    return;

                // Zero selects the insert path and any other value selects the update path, so the
                // else-if test on the second branch always holds when it is reached.
                if (ID_tbl_Bime1 == 0)
                {
                    // The name is trimmed before the lookup, so " ABC " and "ABC" are treated as
                    // the same name. Any matching row rejects the save with a warning.
                    dtSearch = Bime_Class.select("select Cod_Bime from tbl_Bime where Nam_Bime=N'" + Sql_Text(txtNam_Bime.Text.Trim()) + "'");

                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نام بیمه تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // dtSearch is disposed only on this early return; on the other paths it is
                        // simply reassigned by each later query.
                        dtSearch.Dispose();
                        return;
                    }

                    // Loops until the code in txtCod_Bime is not yet used in tbl_Bime. Each
                    // candidate is written back into the text box, so the box ends up holding the
                    // code that is actually stored and logged.
                    int dd = 1;
                    while (dd == 1)
                    {
                        // Example: if codes 105 and 106 exist and the box holds 105, the first
                        // pass finds 105 and moves to 106. The second pass finds 106 and moves to
                        // 107, and the third finds nothing and ends the loop with 107.
                        dtSearch = Bime_Class.select("select Cod_Bime from tbl_Bime where Cod_Bime=N'" + Sql_Text(txtCod_Bime.Text.Trim()) + "'");

                        if (dtSearch.Rows.Count > 0)
                        {
                            dd = 1;

                            // The max query only decides which branch runs. An empty table gives
                            // one row whose NULL max turns into an empty string, so the candidate
                            // becomes 100. Otherwise the candidate is the current text plus one,
                            // not the max value itself. Non-numeric text in the box makes
                            // long.Parse throw, which ends the save in the catch block.
                            dtSearch = Bime_Class.select("select max(Cod_Bime) as Last_Cod from tbl_Bime");

                            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Last_Cod"].ToString() == "")
                                txtCod_Bime.Text = "100";
                            else
                                txtCod_Bime.Text = (long.Parse(txtCod_Bime.Text) + 1).ToString();
                        }
                        else
                            dd = 0;
                    }

                    Bime_Class._Nam_Bime = txtNam_Bime.Text.Trim();
                    // Cod_Bime is stored as an int, so a candidate above int.MaxValue produced by
                    // the long arithmetic makes int.Parse throw and the save ends in the catch
                    // block.
                    Bime_Class._Cod_Bime = int.Parse(txtCod_Bime.Text.Trim());

                    // Each grid dg1 to dg6 holds one account in row 0. An empty moen code skips
                    // that account, and its Bime_Class fields are not cleared here, so they keep
                    // whatever values they held before this save.
                    if (dg1["Cd_Moen_Saz_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Saz_Bime = dg1["Cd_Moen_Saz_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Saz_Bime = dg1["Cd_Tafsl_Saz_Bime", 0].Value.ToString();

                        // The moen code is looked up in tbl_Sarfasl. If no row matches, Rows[0]
                        // throws and the save stops in the catch block. Tafsir_Pazir is read as
                        // text and converted, so it must hold a value Convert.ToBoolean accepts,
                        // such as True or False.
                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg1["Cd_Moen_Saz_Bime", 0].Value.ToString().Trim()) + "'");

                        // When the moen account does not take a tafsil level, the tafsil code is
                        // cleared. The account reference then points at the tbl_Sarfasl row
                        // itself, using the table name tbl_Sarfasl and that row's ID_tbl_Sarfasl.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Saz_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Saz_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Saz_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            // Otherwise the table name and ID come from other columns of row 0 in
                            // the same grid, so the grid must already carry them for the chosen
                            // tafsil account. An empty ID cell makes long.Parse throw.
                            Bime_Class._Name_tbl_Hesab_Saz_Bime = dg1["Name_tbl_Hesab_Saz_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Saz_Bime = long.Parse(dg1["ID_tbl_Hesab_Saz_Bime", 0].Value.ToString());
                        }
                    }

                    // Same steps as the dg1 block, applied to the Karkon field set from dg6. This
                    // lookup goes through Bime_Class.select rather than s1_class.select.
                    if (dg6["Cd_Moen_Saz_Bime_Karkon", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Saz_Bime_Karkon = dg6["Cd_Moen_Saz_Bime_Karkon", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Saz_Bime_Karkon = dg6["Cd_Tafsl_Saz_Bime_Karkon", 0].Value.ToString();

                        dtSearch = Bime_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg6["Cd_Moen_Saz_Bime_Karkon", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Saz_Bime_Karkon = "";
                            Bime_Class._Name_tbl_Hesab_Saz_Bime_Karkon = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Saz_Bime_Karkon = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Saz_Bime_Karkon = dg6["Name_tbl_Hesab_Saz_Bime_Karkon", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Saz_Bime_Karkon = long.Parse(dg6["ID_tbl_Hesab_Saz_Bime_Karkon", 0].Value.ToString());
                        }
                    }

                    // The dg2, dg3, dg4 and dg5 blocks repeat the dg1 steps for the Bim, Mal, Dar
                    // and Mash field sets, each reading row 0 of its own grid.
                    if (dg2["Cd_Moen_Bim_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Bim_Bime = dg2["Cd_Moen_Bim_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Bim_Bime = dg2["Cd_Tafsl_Bim_Bime", 0].Value.ToString();

                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg2["Cd_Moen_Bim_Bime", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Bim_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Bim_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Bim_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Bim_Bime = dg2["Name_tbl_Hesab_Bim_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Bim_Bime = long.Parse(dg2["ID_tbl_Hesab_Bim_Bime", 0].Value.ToString());
                        }
                    }

                    if (dg3["Cd_Moen_Mal_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Mal_Bime = dg3["Cd_Moen_Mal_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Mal_Bime = dg3["Cd_Tafsl_Mal_Bime", 0].Value.ToString();

                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg3["Cd_Moen_Mal_Bime", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Mal_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Mal_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Mal_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Mal_Bime = dg3["Name_tbl_Hesab_Mal_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Mal_Bime = long.Parse(dg3["ID_tbl_Hesab_Mal_Bime", 0].Value.ToString());
                        }
                    }

                    if (dg4["Cd_Moen_Dar_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Dar_Bime = dg4["Cd_Moen_Dar_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Dar_Bime = dg4["Cd_Tafsl_Dar_Bime", 0].Value.ToString();

                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg4["Cd_Moen_Dar_Bime", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Dar_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Dar_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Dar_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Dar_Bime = dg4["Name_tbl_Hesab_Dar_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Dar_Bime = long.Parse(dg4["ID_tbl_Hesab_Dar_Bime", 0].Value.ToString());
                        }
                    }

                    if (dg5["Cd_Moen_Mash_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Mash_Bime = dg5["Cd_Moen_Mash_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Mash_Bime = dg5["Cd_Tafsl_Mash_Bime", 0].Value.ToString();

                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg5["Cd_Moen_Mash_Bime", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Mash_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Mash_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Mash_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Mash_Bime = dg5["Name_tbl_Hesab_Mash_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Mash_Bime = long.Parse(dg5["ID_tbl_Hesab_Mash_Bime", 0].Value.ToString());
                        }
                    }

                    // Commas are stripped before parsing, so grouped input is accepted:
                    // "1,250,000" becomes 1250000. An empty box makes double.Parse throw. Parsing
                    // follows the current culture's decimal separator.
                    Bime_Class._Drsd_Karfrma = double.Parse(txtDrsd_Karfrma.Text.Trim().Replace(",", ""));
                    Bime_Class._Drsd_Sahm_Bimeshode = double.Parse(txtDrsd_Sahm_Bimeshode.Text.Trim().Replace(",", ""));
                    Bime_Class._Drsd_Bime_Bikary = double.Parse(txtDrsd_Bime_Bikary.Text.Trim().Replace(",", ""));
                    Bime_Class._Drsd_Bime_Darman = double.Parse(txtDrsd_Bime_Darman.Text.Trim().Replace(",", ""));
                    Bime_Class._Drsd_Mashagel = double.Parse(txtDrsd_Mashagel.Text.Trim().Replace(",", ""));
                    Bime_Class._Sagf_Bime = double.Parse(txtSagf_Bime.Text.Trim().Replace(",", ""));
                    Bime_Class._Num_Bime_Shodegan = double.Parse(txtNum_Bime_Shodegan.Text.Trim().Replace(",", ""));

                    // Insert runs only after every field set above is filled. The log entry below
                    // is written only if Insert returns without throwing.
                    Bime_Class.Insert();

                    // The description is reset first because the lines below append to a field
                    // that keeps its text between saves.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*تعریف بیمه*" + System.Environment.NewLine;
                    log_class._Log_Description += "نام بیمه : " + txtNam_Bime.Text.Trim() + System.Environment.NewLine;
                    // The logged code is the value after the search loop, which can differ from
                    // what was typed.
                    log_class._Log_Description += "کد : " + txtCod_Bime.Text.Trim();
                    log_class._Form_Name = "فرم تعریف بیمه";
                    log_class.insert();

                    // Reloading dgBime makes the new record appear in the list.
                    Load_dgBime();
                }
                else if (ID_tbl_Bime1 != 0)
                {
                    // The update targets the ID in the row currently selected in dgBime, not
                    // ID_tbl_Bime1. With no current row, CurrentRow is null and the save ends in
                    // the catch block.
                    Bime_Class._ID_tbl_Bime = int.Parse(dgBime["ID_tbl_Bime", dgBime.CurrentRow.Index].Value.ToString());
                    Bime_Class._Nam_Bime = txtNam_Bime.Text.Trim();
                    // On this path the code is taken as typed. Neither the duplicate-name check
                    // nor the free-code search from the insert path runs here.
                    Bime_Class._Cod_Bime = int.Parse(txtCod_Bime.Text.Trim());

                    // Same six account blocks and the same rules as the insert path, including the
                    // Bime_Class.select lookup for dg6.
                    if (dg1["Cd_Moen_Saz_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Saz_Bime = dg1["Cd_Moen_Saz_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Saz_Bime = dg1["Cd_Tafsl_Saz_Bime", 0].Value.ToString();

                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg1["Cd_Moen_Saz_Bime", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Saz_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Saz_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Saz_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Saz_Bime = dg1["Name_tbl_Hesab_Saz_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Saz_Bime = long.Parse(dg1["ID_tbl_Hesab_Saz_Bime", 0].Value.ToString());
                        }
                    }

                    if (dg6["Cd_Moen_Saz_Bime_Karkon", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Saz_Bime_Karkon = dg6["Cd_Moen_Saz_Bime_Karkon", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Saz_Bime_Karkon = dg6["Cd_Tafsl_Saz_Bime_Karkon", 0].Value.ToString();

                        dtSearch = Bime_Class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg6["Cd_Moen_Saz_Bime_Karkon", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Saz_Bime_Karkon = "";
                            Bime_Class._Name_tbl_Hesab_Saz_Bime_Karkon = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Saz_Bime_Karkon = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Saz_Bime_Karkon = dg6["Name_tbl_Hesab_Saz_Bime_Karkon", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Saz_Bime_Karkon = long.Parse(dg6["ID_tbl_Hesab_Saz_Bime_Karkon", 0].Value.ToString());
                        }
                    }

                    if (dg2["Cd_Moen_Bim_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Bim_Bime = dg2["Cd_Moen_Bim_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Bim_Bime = dg2["Cd_Tafsl_Bim_Bime", 0].Value.ToString();

                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg2["Cd_Moen_Bim_Bime", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Bim_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Bim_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Bim_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Bim_Bime = dg2["Name_tbl_Hesab_Bim_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Bim_Bime = long.Parse(dg2["ID_tbl_Hesab_Bim_Bime", 0].Value.ToString());
                        }
                    }

                    if (dg3["Cd_Moen_Mal_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Mal_Bime = dg3["Cd_Moen_Mal_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Mal_Bime = dg3["Cd_Tafsl_Mal_Bime", 0].Value.ToString();

                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg3["Cd_Moen_Mal_Bime", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Mal_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Mal_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Mal_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Mal_Bime = dg3["Name_tbl_Hesab_Mal_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Mal_Bime = long.Parse(dg3["ID_tbl_Hesab_Mal_Bime", 0].Value.ToString());
                        }
                    }

                    if (dg4["Cd_Moen_Dar_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Dar_Bime = dg4["Cd_Moen_Dar_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Dar_Bime = dg4["Cd_Tafsl_Dar_Bime", 0].Value.ToString();

                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg4["Cd_Moen_Dar_Bime", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Dar_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Dar_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Dar_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Dar_Bime = dg4["Name_tbl_Hesab_Dar_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Dar_Bime = long.Parse(dg4["ID_tbl_Hesab_Dar_Bime", 0].Value.ToString());
                        }
                    }

                    if (dg5["Cd_Moen_Mash_Bime", 0].Value.ToString().Trim() != "")
                    {
                        Bime_Class._Cd_Moen_Mash_Bime = dg5["Cd_Moen_Mash_Bime", 0].Value.ToString();
                        Bime_Class._Cd_Tafsl_Mash_Bime = dg5["Cd_Tafsl_Mash_Bime", 0].Value.ToString();

                        dtSearch = s1_class.select("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Sql_Text(dg5["Cd_Moen_Mash_Bime", 0].Value.ToString().Trim()) + "'");

                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            Bime_Class._Cd_Tafsl_Mash_Bime = "";
                            Bime_Class._Name_tbl_Hesab_Mash_Bime = "tbl_Sarfasl";
                            Bime_Class._ID_tbl_Hesab_Mash_Bime = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            Bime_Class._Name_tbl_Hesab_Mash_Bime = dg5["Name_tbl_Hesab_Mash_Bime", 0].Value.ToString();
                            Bime_Class._ID_tbl_Hesab_Mash_Bime = long.Parse(dg5["ID_tbl_Hesab_Mash_Bime", 0].Value.ToString());
                        }
                    }

                    // Same comma stripping and parsing as on the insert path; an empty or
                    // non-numeric box stops the update before it runs.
                    Bime_Class._Drsd_Karfrma = double.Parse(txtDrsd_Karfrma.Text.Trim().Replace(",", ""));
                    Bime_Class._Drsd_Sahm_Bimeshode = double.Parse(txtDrsd_Sahm_Bimeshode.Text.Trim().Replace(",", ""));
                    Bime_Class._Drsd_Bime_Bikary = double.Parse(txtDrsd_Bime_Bikary.Text.Trim().Replace(",", ""));
                    Bime_Class._Drsd_Bime_Darman = double.Parse(txtDrsd_Bime_Darman.Text.Trim().Replace(",", ""));
                    Bime_Class._Drsd_Mashagel = double.Parse(txtDrsd_Mashagel.Text.Trim().Replace(",", ""));
                    Bime_Class._Sagf_Bime = double.Parse(txtSagf_Bime.Text.Trim().Replace(",", ""));
                    Bime_Class._Num_Bime_Shodegan = double.Parse(txtNum_Bime_Shodegan.Text.Trim().Replace(",", ""));

                    // Update is reached only after all fields have been filled without an
                    // exception.
                    Bime_Class.Update();

                    // The edit log records the name only, not the code.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش اطلاعات بیمه*" + System.Environment.NewLine;
                    log_class._Log_Description += "نام بیمه : " + txtNam_Bime.Text.Trim() + System.Environment.NewLine;
                    log_class._Form_Name = "فرم تعریف بیمه";
                    log_class.insert();

                    // Reloading dgBime shows the edited values.
                    Load_dgBime();
                }
            }
            catch (Exception ex)
            {
                // Every exception raised in the handler ends up here, including parse, conversion
                // and missing-row errors. Only its Message is shown, and the exception is not
                // rethrown.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Cancel only reloads dgBime through Load_dgBime, the same call that ends each successful
        /// save. No field is written to Bime_Class and nothing is inserted or updated.
        /// </summary>
        private void btnCancel_Bime_Click(object sender, EventArgs e)
        {
            Load_dgBime();
        }

        /// <summary>
        /// Replaces the value shown in the first column with a 1-based row number; for example, the
        /// third row (RowIndex 2) shows 3. Only the displayed value changes, not the value stored
        /// in the cell.
        /// </summary>
        private void dgBime_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // RowIndex is -1 for the header row, so the check keeps header cells unchanged.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                e.Value = e.RowIndex + 1;
        }
    }
}
