/*
 * Lets the user pick a Moen account and then a Tafsil account for the current row of
 * dgBronSepari_Tld by double-clicking its account cells. Values travel through GlobalVars in both
 * directions: the handler loads the row's values into the globals, opens frmSearch_Select_Moein or
 * frmSearch_Select_Tafsil2 modally, and reads the same globals back after ShowDialog returns. The
 * chosen Moen code is checked against tbl_Sarfasl through setting_class.select into the shared
 * dtSearch table, which also supplies the row's table name and ID. Any exception is reported in a
 * message box.
 */
using ClassLayer;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using Microsoft.Win32;
using EvlaLix.Search_Select;
using System;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;
using ClassLayer.Settings;
namespace EvlaLix.Settings
{
	public partial class frmSettings : Form
	{
		private void dgBronSepari_Tld_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// CurrentRow is used in every step below, so an empty grid ends the handler here.
				if (dgBronSepari_Tld.Rows.Count > 0)
				{
					// Loading the row's own code and name before the dialog means the values read
					// back after ShowDialog match the row unless the dialog replaces them.
					if (dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected || dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Code_Hesab_Sarfasl = dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Name_Hesab_Sarfasl = dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
						if (dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected)
						{
							GlobalVars.Global_Search_Str = "";
							// The two Moen dialogs differ only in the third argument, which is
							// "Focus_On_Code" here and "Focus_On_Name" in the other branch.
							Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
							frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
							frmSearch_Select_Moein.ShowDialog();
						}
						else if (dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected)
						{
							GlobalVars.Global_Search_Str = "";
							Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein2 = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
							frmSearch_Select_Moein2.StartPosition = FormStartPosition.CenterParent;
							frmSearch_Select_Moein2.ShowDialog();
						}
						// A different Moen code makes the existing Tafsil invalid, so it is
						// cleared. For example, if the row held 1101 and the dialog returns 1102,
						// the Tafsil cells are emptied, and the check further down then points the
						// row at tbl_Sarfasl.
						if (dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
						{
							dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
							dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
						}
						// An empty code clears the whole account and resets the ID to "0".
						if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
						{
							dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
							dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
							dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
							dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
							dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
							dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "0";
						}
						else
						{
							dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
							dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
							// Single quotes are doubled so the code stays inside the N'...'
							// literal, so O'K is sent as O''K.
							dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
							if (dtSearch.Rows.Count > 0)
							{
								// The row points at tbl_Sarfasl only when no Tafsil remains. A
								// Tafsil that was kept keeps its own table name and ID.
								if (dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
								{
									dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
									dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
								}
							}
							else
							{
								// When no matching row is found, only a warning is shown. The new
								// Moen code and name have already been written to the cells and
								// are left there.
								MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای برون سپاری از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
							}
						}
					}
					// This block is a separate if, so a double-click on a Tafsil cell also runs
					// after any Moen step above. It reads the Moen cell as it stands after that
					// step.
					if (dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected || dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected)
					{
						// A Tafsil needs a Moen, so with no Moen code the Tafsil cells are cleared
						// and the row falls back to tbl_Sarfasl with ID "0".
						if (dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim() == "")
						{
							dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
							dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
							dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
							dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "0";
						}
						else
						{
							dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
							if (dtSearch.Rows.Count > 0)
							{
								// Convert.ToBoolean parses the field's text, such as "True" or
								// "False". Any other text throws, and the catch below reports it.
								if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
								{
									if (dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected)
									{
										// Loading all four globals with the row's current Tafsil
										// values means that whatever the dialog leaves unchanged
										// is written back as it was.
										GlobalVars.Global_Search_Str = "";
										GlobalVars.Global_Code_Hesab_Sarfasl = dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
										GlobalVars.Global_Name_Hesab_Sarfasl = dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
										GlobalVars.Global_Type_Hesab = dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
										GlobalVars.Global_ID_tbl = dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
										Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
										frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
										frmSearch_Select_Tafsil.ShowDialog();
									}
									else if (dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Selected)
									{
										GlobalVars.Global_Search_Str = "";
										GlobalVars.Global_Code_Hesab_Sarfasl = dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
										GlobalVars.Global_Name_Hesab_Sarfasl = dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
										GlobalVars.Global_Type_Hesab = dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
										GlobalVars.Global_ID_tbl = dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString().Trim();
										Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
										frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
										frmSearch_Select_Tafsil2.ShowDialog();
									}
									// These four cells are written back in both dialog branches.
									// The enclosing condition guarantees that one of the two
									// Tafsil cells is selected.
									dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
									dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
									dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
									dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
								}
								else
								{
									// The Moen account does not take a Tafsil (Tafsir_Pazir is
									// false), so any Tafsil on the row is removed and the row
									// points at tbl_Sarfasl.
									dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
									dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
									dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
									dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "0";
								}
							}
							else
							{
								// The Moen code no longer exists in tbl_Sarfasl, so the whole
								// account on the row is cleared before the warning is shown.
								dgBronSepari_Tld["Cd_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
								dgBronSepari_Tld["Nam_Moen_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
								dgBronSepari_Tld["Cd_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
								dgBronSepari_Tld["Nam_Tafsl_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "";
								dgBronSepari_Tld["Name_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "tbl_Sarfasl";
								dgBronSepari_Tld["ID_tbl_Hesab_BS_Tld", dgBronSepari_Tld.CurrentRow.Index].Value = "0";
								MsgBox.ShowMessage(0, ".حساب معین برون سپاری از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// An exception ends the handler partway, for example when a cell's Value is null
				// and ToString is called on it. Cells already assigned before the failure keep
				// their new values.
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
	}
}
