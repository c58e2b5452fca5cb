/*
 * Fills the account columns of the current row of grid dg4 when a cell is double-clicked, by
 * opening a search dialog for the column group that holds the selected cell. Moein cells go
 * through frmSearch_Select_Moein and Tafsil cells through frmSearch_Select_Tafsil2. Before each
 * dialog the handler seeds GlobalVars fields, and once ShowDialog returns it reads them back as
 * the result, so those globals carry the choice between form and dialog. After a Moein pick, the
 * row's hidden Name_tbl_Hesab_Dar_Bime and ID_tbl_Hesab_Dar_Bime cells are filled from tbl_Sarfasl
 * through s1_class.select. A Tafsil pick goes ahead only when the row's Moein code has a
 * tbl_Sarfasl row whose Tafsir_Pazir is true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using EvlaLix.Search_Select;

namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {

        public frmVam_Bime_Hokm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Moein block and the Tafsil block are separate ifs, so when cells of both groups are
        /// selected the Moein part runs first and the Tafsil part then sees its updated code. The
        /// clicked cell from e is not used; the row is always dg4.CurrentRow.
        /// </summary>
        private void dg4_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // With no rows CurrentRow is null, so this check keeps the indexers below from
                // throwing; AllowUserToAddRows is false, so no blank new row is counted here.
                if (dg4.Rows.Count > 0)
                {
                    if (dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Selected || dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Selected)
                    {
                        // Seeding the globals with the row's current values means a dialog that
                        // leaves them unchanged makes the code below rewrite the row with its own
                        // values.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();

                        if (dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Code");
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                        }
                        else if (dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmVam_Bime_Hokm", "", "Focus_On_Name");
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowDialog();
                        }

                        // A changed Moein code means the Tafsil held in the row belonged to the
                        // old account, so it is cleared; for example, 1101 replaced by 1102 drops
                        // the Tafsil code and name.
                        if (dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                        }

                        // An empty code after the dialog clears the whole row and resets the
                        // hidden ID to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                            // Single quotes are doubled so the code stays inside the N'...'
                            // literal; a code 11'2 is sent as 11''2.
                            dtSearch = s1_class.select(@"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

                            if (dtSearch.Rows.Count > 0)
                            {
                                // The hidden table name and ID are pointed at the Moein account
                                // only when no Tafsil is set; with a Tafsil present they keep the
                                // values the Tafsil pick stored. Convert.ToString treats a null
                                // cell as empty here.
                                if (Convert.ToString(dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value).Trim() == "")
                                {
                                    dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "tbl_Sarfasl";

                                    dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                                }

                            }
                            else
                            {
                                // The code and name were already written into the row above, so a
                                // missing tbl_Sarfasl row only leads to this message.
                                MsgBox.ShowMessage(0, @".حساب معین انتخاب شده برای بیمه درمان از سیستم حذف شده است", @"خطا");
                            }

                        }

                    }

                    if (dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Selected || dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Selected)
                    {
                        // Without a Moein code there is no account to pick a Tafsil under, so the
                        // Tafsil cells are cleared and the hidden cells reset to tbl_Sarfasl with
                        // ID "0".
                        if (dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            
                            dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "tbl_Sarfasl";

                            dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "0";

                            
                            return;
                        }

                        dtSearch = s1_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");

                        // The Moein code stored in the row has no tbl_Sarfasl row, so both account
                        // pairs are cleared before the error is shown.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["Nam_Moen_Dar_Bime", dg4.CurrentRow.Index].Value = "";

                            dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";

                            dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "tbl_Sarfasl";

                            dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "0";
                            MsgBox.ShowMessage(0, @".حساب معین مالیات از سیستم حذف شده است", @"خطا");
                            return;
                        }

                        // Tafsir_Pazir is read as text and parsed, so "True" or "False" work and
                        // any other text throws a FormatException that ends in the catch below.
                        // When it is false the Moein account takes no Tafsil and the Tafsil cells
                        // are emptied.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = "";
                            
                            dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "tbl_Sarfasl";

                            dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = "0";
                            return;
                        }

                        if (dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            // The current Tafsil code, name, table name and ID are handed to the
                            // dialog through the globals and read back afterwards, so a dialog
                            // that leaves them unchanged writes the same four values back.
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();

                            GlobalVars.Global_Type_Hesab = dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();

                            // The row's Moein code is passed so the dialog searches under that
                            // account.
                            Search_Select.frmSearch_Select_Tafsil2 selecttafsil2 = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            selecttafsil2.StartPosition = FormStartPosition.CenterParent;
                            selecttafsil2.ShowDialog();

                        }
                        else if (dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_Code_Hesab_Sarfasl = dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_Name_Hesab_Sarfasl = dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();

                            GlobalVars.Global_Type_Hesab = dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                            GlobalVars.Global_ID_tbl = dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 selecttafsil2 = new Search_Select.frmSearch_Select_Tafsil2("frmVam_Bime_Hokm", dg4["Cd_Moen_Dar_Bime", dg4.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            selecttafsil2.StartPosition = FormStartPosition.CenterParent;
                            selecttafsil2.ShowDialog();
                        }

                        // Whatever the dialog left in the four globals becomes the row's Tafsil
                        // code, name, table name and ID.
                        dg4["Cd_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg4["Nam_Tafsl_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                        dg4["Name_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;

                        dg4["ID_tbl_Hesab_Dar_Bime", dg4.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure such as ToString on a null cell value, or a failed query, is reported
                // with its message, and the row keeps whatever was written before the throw.
                MsgBox.ShowMessage(0, ex.Message, @"خطا");
            }
        }
    }
}
