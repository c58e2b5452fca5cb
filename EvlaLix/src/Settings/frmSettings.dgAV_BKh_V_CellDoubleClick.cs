/*
 * Handles a double-click on the dgAV_BKh_V grid by letting the user pick a Moen account and then a
 * Tafsl account for the current row. Picks go through modal search dialogs, and data passes to and
 * from them only through GlobalVars fields. Before each dialog opens, those fields are loaded from
 * the row; after it closes, they are read back as the choice. A Moen pick is checked against
 * tbl_Sarfasl, and a Tafsl pick is allowed only when that Moen row's Tafsir_Pazir flag is true.
 * Any exception is shown in a message box instead of propagating.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using DevComponents.DotNetBar;
using DorlaRex;
using ClassLayer.Settings;
using System.Data.SqlClient;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        #region Define Class


        #endregion

				private void dgAV_BKh_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
				{
					try
					{
						// An empty grid does nothing, so every later CurrentRow lookup runs only
						// when at least one row exists.
						if (dgAV_BKh_V.Rows.Count > 0)
						{

						#region Hesab Moen AV_BKh_V
						// Runs when the Moen code or name cell of the current row is selected.
						if (dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected == true || dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected == true)
                        {
							// Loading the globals with the row's current pair means that if the
							// dialog leaves them untouched, the later write-back puts the same
							// values back.
							GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
							GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();

							// Both branches clear Global_Search_Str and open the same dialog. Only
							// the focus argument differs: the code cell focuses on code and the
							// name cell on name.
							if (dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected == true)
							{
								GlobalVars.Global_Search_Str = "";
								Search_Select.frmSearch_Select_Moein showform = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
								showform.StartPosition = FormStartPosition.CenterParent;
								showform.ShowDialog();
							}
							else if (dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected == true)
							{
								GlobalVars.Global_Search_Str = "";
								Search_Select.frmSearch_Select_Moein showform = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
								showform.StartPosition = FormStartPosition.CenterParent;
								showform.ShowDialog();
							}


							// If the code read back differs from the row's code, the row's Tafsl
							// pair belongs to the old Moen, so it is blanked.
							if (dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
							{
								dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
							}

							// An empty code after the dialog blanks the whole account in the row
							// and resets ID_tbl_Hesab_AV_BKh_V to "0".
							if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
							{
								dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "0";
								

							}
							else
							{
								dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
								dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

								// Looks up the chosen code to get its ID and confirm it still
								// exists, with single quotes doubled for the SQL literal. dtSearch
								// is a form member that the Tafsl region below reuses.
								dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
								// If no row matches, the code stays in the grid, and a warning is
								// shown instead of setting the table name and ID.
								if (dtSearch.Rows.Count > 0)
								{
									// The table name and ID follow the most specific account. They
									// point at tbl_Sarfasl only while no Tafsl code is set;
									// otherwise the Tafsl's own table and ID stay.
									if (Convert.ToString(dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value).Trim() == "")
									{
										dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
										dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
									}
								}
								else
									FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای عوارض برگشت از خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
							}


						}
						#endregion

						#region Hesab Tafsili AV_BKh_V

						// Runs after the Moen region and on its own, when the Tafsl code or name
						// cell is selected.
						if (dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected == true || dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected == true)
                        {
							// A Tafsl needs a Moen first. Without one, the Tafsl cells are
							// cleared, the row points at tbl_Sarfasl with ID "0", and the handler
							// returns.
							if (dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
							{
								dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
								dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "0";
								return;
							}

							// Tafsir_Pazir is converted from its string form, so "True" or "False"
							// become the boolean that decides whether a Tafsl may be attached.
							dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
							if (dtSearch.Rows.Count > 0)
							{
								// A false flag clears any Tafsl and resets the row to tbl_Sarfasl
								// with ID "0" before returning.
								if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
								{
									dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
									dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
									dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
									dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "0";
									return;
								}
							}
							else
							{
								// The row's Moen code is no longer in tbl_Sarfasl, so the whole
								// account is cleared, a warning is shown, and the handler returns.
								dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Nam_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "";
								dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
								dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = "0";
								FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای عوارض برگشت از خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
								return;
							}



							// Both branches load the same four globals from the row and open
							// frmSearch_Select_Tafsil2 with the Moen code and "Focus_On_Name".
							// They differ only in which cell is selected.
							if (dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected == true)
							{
								GlobalVars.Global_Search_Str = "";
								GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
								GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
								GlobalVars.Global_Type_Hesab = dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
								GlobalVars.Global_ID_tbl = dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();

								Search_Select.frmSearch_Select_Tafsil2 showform = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
								showform.StartPosition = FormStartPosition.CenterParent;
								showform.ShowDialog();
							}
							else if (dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Selected == true)
							{
								GlobalVars.Global_Search_Str = "";
								GlobalVars.Global_Code_Hesab_Sarfasl = dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
								GlobalVars.Global_Name_Hesab_Sarfasl = dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
								GlobalVars.Global_Type_Hesab = dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();
								GlobalVars.Global_ID_tbl = dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString().Trim();

								Search_Select.frmSearch_Select_Tafsil2 showform = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgAV_BKh_V["Cd_Moen_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
								showform.StartPosition = FormStartPosition.CenterParent;
								showform.ShowDialog();
							}


							// The four globals are written back without any check. For example, if
							// the row held code "A" with ID "7" and the dialog changed nothing,
							// the row receives "A" and "7" again.
							dgAV_BKh_V["Cd_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
							dgAV_BKh_V["Nam_Tafsl_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
							dgAV_BKh_V["Name_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
							dgAV_BKh_V["ID_tbl_Hesab_AV_BKh_V", dgAV_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
						}
						#endregion
						}
					}
					catch (Exception ex)
					{
						// Any failure in either region, such as a null cell Value whose ToString
						// throws, ends up here, and its message is shown in the same right-aligned
						// message box.
						FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
					}
				}

    }
}
