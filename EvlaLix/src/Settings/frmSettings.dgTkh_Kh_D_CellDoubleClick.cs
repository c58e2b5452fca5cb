/*
 * Handles a double-click on the discount-account grid by letting the user pick a general ledger
 * account and then, below it, a detail account for the current row, through modal search dialogs.
 * The handler and the dialogs pass values back and forth through GlobalVars: it seeds the code,
 * name and, for detail accounts, the type and ID before opening a dialog, then reads the same
 * globals back into the row. Each choice is checked against tbl_Sarfasl through
 * setting_class.select, which fills the form-level dtSearch. Detail picking depends on the ledger
 * cells already holding a valid code, so the ledger section runs first.
 */
using System;
using System.Data;
using System.Media;
using System.Windows.Forms;
using ClassLayer;
using System.Data.SqlClient;
namespace EvlaLix.Settings
{
	public partial class frmSettings : Form
	{


		/// <summary>
		/// Reacts only to which cell of the current row is selected, so the ledger and detail
		/// sections are two independent ifs; a row with cells from both groups selected would run
		/// both in turn.
		/// </summary>
		private void dgTkh_Kh_D_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A null cell value (Value.ToString()) or a failed query throws, and the catch at the
			// end shows the message instead of crashing the form.
			try
			{
				// An empty grid has no CurrentRow, so every indexer below depends on this guard.
				if (dgTkh_Kh_D.Rows.Count > 0)
				{
					//  ********************  حسابهای معین کل و تفصیل  ********************
					if (dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected || dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
					{
						// Seeding the globals with the row's current values means that if the
						// dialog leaves them untouched, the comparison below sees no change and
						// the row keeps its account.
						GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();

						if (dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
						{
							GlobalVars.Global_Search_Str = "";
							// Both branches open the same ledger picker and differ only in which
							// field it focuses; the chosen code and name come back through
							// Global_Code_Hesab_Sarfasl and Global_Name_Hesab_Sarfasl.
							Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Code");
							f.StartPosition = FormStartPosition.CenterParent;
							f.ShowDialog();
						}
						else if (dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
						{
							GlobalVars.Global_Search_Str = "";
							Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmSettings", "", "Focus_On_Name");
							f.StartPosition = FormStartPosition.CenterParent;
							f.ShowDialog();
						}

						// Compares the untrimmed cell text with the trimmed global, so a code
						// stored with surrounding spaces counts as changed and also clears the
						// detail cells.
						if (dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
						{
							// اگر ح معین تغییر کرده باشد ح تفضیل مربوط به ح معین قبلی را خالی می کند و به مرحله بعدی می رود تا ح تفضیل ح مین جدید را نیز پیدا نماید
							dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
						}
						
						// An empty code after the dialog wipes all six account columns and resets
						// the ID to "0".
						if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
						{
							dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "0";
						}
						else
						{
							dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
							dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
							// Single quotes are doubled before the code is put into the N'...'
							// literal, so a code such as A'1 is sent as A''1.
							dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
							if (dtSearch.Rows.Count > 0)
							{
								// The account table and ID are set from the ledger row only when
								// no detail account is set, so an existing detail account's table
								// and ID are kept.
								if (dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
								{
									dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
									dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
								}
							}
							else
								FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای تخفیفات خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

						}
					}
					//  ********************  حسابهای تفصیل  ********************
					if (dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected || dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
					{
						// اگر کد حساب معین مربوط به تفضیل خالی باشد کد و نام تفضیل خالی شود
						if (dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim() == "")
						{
							// Without a ledger code there is nothing to filter detail accounts by,
							// so the row falls back to tbl_Sarfasl with ID "0" and the dialog is
							// skipped.
							dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
							dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "0";
							return;
						}
						//  کنترل اینکه آیا حساب مین انتخاب شده تفضیل پذیر است یا خیر
						dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
																	+ dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
						// The ledger code in the row no longer exists in tbl_Sarfasl, so the whole
						// row is reset before the warning.
						if (dtSearch.Rows.Count == 0)
						{
							dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Nam_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
							dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "0";
							FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین تخفیفات خرید داخلی از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
						}
						else if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
						{
							// Convert.ToBoolean accepts only "True" or "False" here; a NULL
							// Tafsir_Pazir becomes "" and throws, which the catch reports.
							dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "";
							dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "tbl_Sarfasl";
							dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = "0";
							return;
						}
						if (dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
						{
							GlobalVars.Global_Search_Str = "";
							// The detail code, name, type and ID are all seeded so that closing
							// the dialog without a choice writes the row's old values back
							// unchanged.
							GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
							GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
							GlobalVars.Global_Type_Hesab = dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
							GlobalVars.Global_ID_tbl = dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
							// The ledger code is passed so the dialog can restrict its list to
							// detail accounts under that ledger account.
							Search_Select.frmSearch_Select_Tafsil2 f = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
							f.StartPosition = FormStartPosition.CenterParent;
							f.ShowDialog();

						}
						else if (dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Selected)
						{
							GlobalVars.Global_Search_Str = "";
							GlobalVars.Global_Code_Hesab_Sarfasl = dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
							GlobalVars.Global_Name_Hesab_Sarfasl = dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
							GlobalVars.Global_Type_Hesab = dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
							GlobalVars.Global_ID_tbl = dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString().Trim();
							Search_Select.frmSearch_Select_Tafsil2 f = new Search_Select.frmSearch_Select_Tafsil2("frmSettings", dgTkh_Kh_D["Cd_Moen_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
							f.StartPosition = FormStartPosition.CenterParent;
							f.ShowDialog();
						}
						
						
						// Runs after either dialog branch and copies all four globals into the
						// row; when neither detail cell is selected, the globals still hold the
						// values left by the ledger section.
						dgTkh_Kh_D["Cd_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
						dgTkh_Kh_D["Nam_Tafsl_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
						dgTkh_Kh_D["Name_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
						dgTkh_Kh_D["ID_tbl_Hesab_Tkh_Kh_D", dgTkh_Kh_D.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
					}
				}
			}
			catch (Exception Ex)
			{
				// Every failure in the handler ends here as a right-aligned warning, and the row
				// keeps whatever cells were already written before the exception.
				FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
	}
}
