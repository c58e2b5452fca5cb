/*
 * Handles a double-click in the expense counter-account grid, letting the user choose a ledger
 * account (code/name columns) or a detail account (detail code/name columns) for the current row.
 * Each choice is made in a modal search dialog. Values pass to and from the dialog through static
 * fields on GlobalVars: the handler seeds them from the row, then copies whatever they hold after
 * ShowDialog returns back into the row. A ledger code is then looked up in tbl_Sarfasl to record
 * its ID and source table. A detail choice first checks whether the row's ledger account accepts
 * detail accounts. Exceptions end in a warning box rather than propagating.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using DevComponents.DotNetBar;
using FarsiMessageBox;

namespace EvlaLix.Tolid
{
    public partial class frmHaz_Send_Tld_Sofaresh : Form
    {
        /// <summary>
        /// The ledger and detail blocks are checked one after the other, not as alternatives. A
        /// selection covering cells from both column pairs therefore runs both, with the detail
        /// block seeing the ledger code the first block just wrote.
        /// </summary>
        private void dgTarafHesab_Hazine_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            #region try
            try
            {
                // An empty grid does nothing. Every later step indexes cells through
                // CurrentRow.Index.
                if (dgTarafHesab_Hazine.Rows.Count > 0)
                {
                    #region Select Hesab
                    // Entered when either the ledger code cell or the ledger name cell of the
                    // current row is selected.
                    if (dgTarafHesab_Hazine[Name_Moein_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Selected || dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                    {
                        // Seeding the globals with the row's own code and name means that, if they
                        // are unchanged when the dialog closes, the row keeps its account. A null
                        // cell value makes ToString throw, which lands in the catch below.
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTarafHesab_Hazine[Name_Moein_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        if (dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                        {
                            // The shared search string is cleared before each dialog opens.
                            GlobalVars.Global_Search_Str = "";
                            // The only difference from the name-cell branch is the third argument:
                            // "Focus_On_Code" here, "Focus_On_Name" there.
                            Search_Select.frmSearch_Select_Moein open_frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                            open_frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            open_frmSearch_Select_Moein.ShowDialog();
                        }
                        else if (dgTarafHesab_Hazine[Name_Moein_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein open_frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                            open_frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
                            open_frmSearch_Select_Moein.ShowDialog();
                        }
                        // The detail code and name are cleared when the chosen ledger code differs
                        // from the row's. The detail dialog is opened with the ledger code, so a
                        // detail picked earlier belongs to the old one. The cell text is not
                        // trimmed here, so a cell holding "101 " against a global of "101" counts
                        // as a change.
                        if (dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                            dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        }
                        // An empty code after the dialog resets all six account columns, with the
                        // ID set to "0".
                        if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                            dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                            dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                            dgTarafHesab_Hazine[Name_Moein_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                            dgTarafHesab_Hazine[Name_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                            dgTarafHesab_Hazine[ID_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // The code and name are written before the lookup. If the lookup finds
                            // nothing, they stay in the row alongside the warning, and the table
                            // and ID columns keep their previous values.
                            dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                            dgTarafHesab_Hazine[Name_Moein_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Single quotes in the code are doubled so they stay inside the N''
                            // Unicode literal.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            // Only a matching tbl_Sarfasl row supplies the ID. Its first row is
                            // used.
                            if (dtSearch.Rows.Count > 0)
                            {
                                dgTarafHesab_Hazine[Name_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTarafHesab_Hazine[ID_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else MsgBox.ShowMessage(0,".حساب معین انتخاب شده برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",buttons:MessageBoxButtons.OK,icon:MessageBoxIcon.Warning);
                        }
                        // The status label is cleared after every ledger selection, whatever the
                        // outcome.
                        LState.Text = "";
                    }
                    #endregion
                    #region Select Tafsil
                    // Entered when either the detail code cell or the detail name cell of the
                    // current row is selected.
                    if (dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Selected || dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                    {
                        // With no ledger code there is nothing to attach a detail to. The detail
                        // columns are reset to the ledger-level default (table "tbl_Sarfasl", ID
                        // "0") without opening a dialog.
                        if (dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                            dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                            dgTarafHesab_Hazine[Name_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTarafHesab_Hazine[ID_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            // Reads the flag saying whether this ledger account accepts detail
                            // accounts, using the same quote doubling as the ledger lookup.
                            dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Convert.ToBoolean parses the text form ("True"/"False"). An
                                // empty value from a DBNull throws FormatException, which is
                                // caught below.
                                if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    if (dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                                    {
                                        // All four detail globals are seeded from the row: code,
                                        // name, source table and ID. This lets the row keep its
                                        // current detail if the globals are unchanged on return.
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgTarafHesab_Hazine[Name_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgTarafHesab_Hazine[ID_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                                        // The untrimmed ledger code is passed to the dialog. Both
                                        // branches pass "Focus_On_Name", so the code-cell and
                                        // name-cell branches open identical dialogs.
                                        Search_Select.frmSearch_Select_Tafsil2 open_frmSearch_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        open_frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                                        open_frmSearch_Select_Tafsil.ShowDialog();
                                    }
                                    else if (dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                                    {
                                        GlobalVars.Global_Search_Str = "";
                                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_Type_Hesab = dgTarafHesab_Hazine[Name_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                                        GlobalVars.Global_ID_tbl = dgTarafHesab_Hazine[ID_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                                        Search_Select.frmSearch_Select_Tafsil2 open_frmSearch_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                                        open_frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
                                        open_frmSearch_Select_Tafsil.ShowDialog();
                                    }
                                    // The globals are copied back unconditionally after the
                                    // dialog. Whatever they hold when ShowDialog returns replaces
                                    // the row's detail code, name, table and ID.
                                    dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                                    dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                                    dgTarafHesab_Hazine[Name_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                                    dgTarafHesab_Hazine[ID_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                                }
                                else
                                {
                                    // For a ledger account that does not accept detail accounts,
                                    // the detail columns fall back to the ledger-level default
                                    // instead of opening a dialog.
                                    dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                                    dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                                    dgTarafHesab_Hazine[Name_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                    dgTarafHesab_Hazine[ID_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "0";
                                }
                            }
                            else
                            {
                                // A ledger code with no matching tbl_Sarfasl row clears the whole
                                // account part of the row, including the ledger code and name,
                                // before warning the user.
                                dgTarafHesab_Hazine[Code_HsMt_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                                dgTarafHesab_Hazine[Name_Moein_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                                dgTarafHesab_Hazine[Code_Hst_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                                dgTarafHesab_Hazine[Name_Tafsil_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                                dgTarafHesab_Hazine[Name_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dgTarafHesab_Hazine[ID_tbl_Self_Hesab_S2_Bes.Name, dgTarafHesab_Hazine.CurrentRow.Index].Value = "0";
                                MsgBox.ShowMessage(0,".حساب معین در ردیف جاری برای هزینه ها از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف",buttons:MessageBoxButtons.OK,icon:MessageBoxIcon.Warning);
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null cell value, an unparsable flag or a query error, is
                // reported with its message. Changes already written to the row are kept.
                MsgBox.ShowMessage(0,ex.Message, "خطا", "تایید", "بله", "انصراف",buttons:MessageBoxButtons.OK,icon:MessageBoxIcon.Warning);
            }
            #endregion
        }
    }

}
