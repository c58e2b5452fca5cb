/*
 * Handles double-clicks on the dgTkh_BKh_V grid with the two-stage flow used for dgPors_F_D. A
 * Moen pair is chosen through frmSearch_Select_Moein and then a Tafsl pair through
 * frmSearch_Select_Tafsil2, with GlobalVars carrying values into and out of each modal dialog.
 * This handler passes frmSettings as the first argument to each dialog and builds its tbl_Sarfasl
 * queries with interpolated strings. Both stages overwrite the form's shared dtSearch field in
 * turn.
 */
using ClassLayer;
using ClassLayer.Settings;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
	public partial class frmSettings : Form
	{
		// Declarations



		private void dgTkh_BKh_V_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Exceptions from the lookups or cell access end up in the catch below as a message
			// box, and any cells already updated keep their values.
			try
			{
				// With no rows there is no current row, so nothing is done.
				if (dgTkh_BKh_V.Rows.Count <= 0)
				{
					return;
				}
				if (dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected || dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected)
				{
					// Seeding the globals with the current Moen values means that a dialog which
					// changes nothing leaves the row as it was.
					GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
					GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
					if (dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Search_Str = "";
						// Code-cell selection opens the dialog with Focus_On_Code, and name-cell
						// selection uses Focus_On_Name.
						Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
						frmSearch_Select_Moein.StartPosition = FormStartPosition.CenterParent;
						frmSearch_Select_Moein.ShowDialog();
					}
					else if (dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Search_Str = "";
						Search_Select.frmSearch_Select_Moein frmSearch_Select_Moein2 = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
						frmSearch_Select_Moein2.StartPosition = FormStartPosition.CenterParent;
						frmSearch_Select_Moein2.ShowDialog();
					}
					// A different Moen code invalidates the Tafsl pair chosen under the old code,
					// so that pair is emptied; for example, 2101 becoming 2105 empties it.
					if (dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
					{
						dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
					}
					// An empty code after the dialog resets the row fully, with Name_tbl set to
					// empty and ID set to 0.
					if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
					{
						dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "0";
					}
					else
					{
						dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
						dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
						// Doubling single quotes keeps the code inside the N'...' literal.
						// Mahiyat_Hesab_Sarfasl is fetched, but only ID_tbl_Sarfasl is read here.
						dtSearch = setting_class.select($"select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'{GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''")}'");
						if (dtSearch.Rows.Count > 0)
						{
							// The Moen record becomes the row's target only when no Tafsl is set.
							// After the 2101 to 2105 change above, this sets tbl_Sarfasl and the
							// ID of 2105.
							if (dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
							{
								dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
								dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
							}
						}
						else
						{
							// The code and name written above stay in the row; only Name_tbl and
							// ID are left unchanged.
							FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات برگشت از خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						}
					}
				}
				// Runs after the Moen block, so it sees any Moen code that block just wrote or
				// cleared.
				if (dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected || dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected)
				{
					// An empty Moen code leaves nothing to attach a Tafsl to. The pair is reset,
					// with Name_tbl set to tbl_Sarfasl and ID to 0, and the handler returns.
					if (dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim() == "")
					{
						dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
						dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "0";
						return;
					}
					dtSearch = setting_class.select($"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'{dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''")}'");
					// A Moen code missing from tbl_Sarfasl clears both pairs, warns, and stops.
					if (dtSearch.Rows.Count <= 0)
					{
						dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Nam_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
						dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "0";
						FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین برای تخفیفات برگشت از خرید وارداتی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return;
					}
					// The flag is parsed from its text form, where True or False pass and other
					// text throws into the catch. A false flag resets the Tafsl pair the same way
					// as an empty Moen code.
					if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
					{
						dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "";
						dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "tbl_Sarfasl";
						dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = "0";
						return;
					}
					// Global_Code_Hesab_Sarfasl now holds the Tafsl code rather than the Moen
					// code, and Global_Type_Hesab and Global_ID_tbl are seeded from the row's
					// Name_tbl and ID.
					if (dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Search_Str = "";
						GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Type_Hesab = dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_ID_tbl = dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
						// The Moen code goes in as the second argument, and both Tafsl branches
						// request Focus_On_Name.
						Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
						frmSearch_Select_Tafsil.StartPosition = FormStartPosition.CenterParent;
						frmSearch_Select_Tafsil.ShowDialog();
					}
					else if (dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Search_Str = "";
						GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Type_Hesab = dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_ID_tbl = dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString().Trim();
						Search_Select.frmSearch_Select_Tafsil2 frmSearch_Select_Tafsil2 = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_BKh_V["Cd_Moen_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
						frmSearch_Select_Tafsil2.StartPosition = FormStartPosition.CenterParent;
						frmSearch_Select_Tafsil2.ShowDialog();
					}
					// Whatever the four globals hold after the dialog becomes the row's Tafsl
					// pair, table name and ID.
					dgTkh_BKh_V["Cd_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
					dgTkh_BKh_V["Nam_Tafsl_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
					dgTkh_BKh_V["Name_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
					dgTkh_BKh_V["ID_tbl_Hesab_Tkh_BKh_V", dgTkh_BKh_V.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
				}
			}
			catch (Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
	}
}
