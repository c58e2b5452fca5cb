/*
 * Lets the user pick a Moen account and then a Tafsil account for the current row of dg2 by
 * double-clicking, using modal search dialogs. Which half runs depends on the selected cell: the
 * Moen columns open frmSearch_Select_Moein, and the Tafsl columns open frmSearch_Select_Tafsil2.
 * The row's values are written into GlobalVars before each ShowDialog, and the choice is read back
 * from the same fields after the dialog closes. A chosen Moen code is looked up in tbl_Sarfasl to
 * fill the row's table name and ID, and its Tafsir_Pazir flag decides whether a Tafsil can be
 * chosen.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using FarsiMessageBox;
using EvlaLix.Search_Select;

namespace EvlaLix.Amaliyat_Maly
{
	public partial class frmTransfer_Sarfasl_Sanad : Form
	{
		private void dg2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Returns early on an empty grid, because every later step reads dg2.CurrentRow.
				if (dg2.Rows.Count <= 0)
				{
					return;
				}
				// The current code and name are copied into the globals first, so a dialog that
				// leaves them untouched keeps the row as it was.
				if (dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Selected || dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Selected)
				{
					GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
					GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
					if (dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Selected)
					{
						// The search string is reset before each dialog so no earlier search text
						// carries over.
						GlobalVars.Global_Search_Str = "";
						new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code") { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
					}
					else if (dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Search_Str = "";
						new frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name") { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
					}
					// Compares the cell's old code with the code the dialog left behind. If the
					// Moen account changed (for example from one code to another), a Tafsil chosen
					// under the old Moen no longer applies, so both Tafsl cells are blanked.
					if (dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
					{
						dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
						dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
					}
					// An empty code from the dialog clears the whole mapping for the row and puts
					// "0" in the ID cell.
					if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
					{
						dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
						dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
						dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = "";
						dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = "";
						dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "";
						dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
					}
					else
					{
						dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
						dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
						// Single quotes are doubled so an apostrophe stays inside the N'...'
						// literal. The result is also kept in dtSearch.
						DataTable dataTable = (dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'"));
						if (dataTable.Rows.Count > 0)
						{
							// The ID comes from the first matching row only.
							dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
							dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = dataTable.Rows[0]["ID_tbl_Sarfasl"].ToString();
						}
						else
						{
							// The row keeps the code and name from the dialog, and Name_tbl and ID
							// are cleared.
							dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "";
							dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
							MsgBox.ShowMessage(0, "حساب معین به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						}
					}
				}
				// The Tafsil half below runs only when one of the Tafsl cells is selected.
				if (!dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Selected && !dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Selected)
				{
					return;
				}
				// A Tafsil needs a Moen, so a blank Moen code resets the Tafsl cells and sets the
				// table name to tbl_Sarfasl with ID "0".
				if (dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim() == "")
				{
					dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
					dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
					dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
					dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
					return;
				}
				// Reads Tafsir_Pazir for the row's current Moen code, which decides whether a
				// Tafsil may be attached.
				dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
				if (dtSearch.Rows.Count <= 0)
				{
					// No match means the stored Moen code is not in tbl_Sarfasl, so the whole row
					// mapping is reset before the warning is shown.
					dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = "";
					dg2["Nam_Moen_To_Tafsil", dg2.CurrentRow.Index].Value = "";
					dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
					dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
					dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
					dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
					MsgBox.ShowMessage(0, "حساب معین به، 'در قسمت انتقال حساب تفصیل' در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				}
				else if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
				{
					// Tafsir_Pazir converts to false, so the Moen account takes no Tafsil and the
					// Tafsl cells are cleared. A value that Convert.ToBoolean cannot parse throws
					// and is reported by the catch below.
					dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
					dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = "";
					dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "tbl_Sarfasl";
					dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = "0";
				}
				else
				{
					if (dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Search_Str = "";
						// The current Tafsil code, name, table name and ID are seeded into the
						// globals, so a dialog that changes nothing writes the same values back.
						// The Moen code is passed to the dialog as its second argument.
						GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
						new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name") { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
					}
					else if (dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Search_Str = "";
						GlobalVars.Global_Code_Hesab_Sarfasl = dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Name_Hesab_Sarfasl = dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_Type_Hesab = dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
						GlobalVars.Global_ID_tbl = dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value.ToString().Trim();
						new frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg2["Cd_Moen_To_Tafsil", dg2.CurrentRow.Index].Value.ToString(), "Focus_On_Name") { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
					}
					dg2["Cd_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
					dg2["Nam_Tafsl_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
					dg2["Name_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
					dg2["ID_tbl_Hesab_To_Tafsil", dg2.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
				}
			}
			catch (Exception ex)
			{
				// Any exception, such as a null cell Value reaching ToString, is shown in a
				// message box. Cells already changed earlier in this handler keep their new
				// values.
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
	}
}
