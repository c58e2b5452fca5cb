/*
 * Lets the user pick a ledger (Moen) account and then a detail (Tafsl) account for the current row
 * of the dgEz_Anb grid, using a search dialog for each. The dialogs and this handler pass values
 * through GlobalVars: the row's current values are copied into the globals before a dialog opens,
 * and the globals are read back afterwards as the choice. Each choice is then checked against
 * tbl_Sarfasl. That check fills or resets the row's hidden table-name and ID columns, or clears
 * the row when the account is missing. Any exception is shown in a message box rather than leaving
 * the handler.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Settings
{
	public partial class frmSettings : Form
	{
		/// <summary>
		/// Runs on every key press in the grid, and acts on whichever Moen or Tafsl cell of the
		/// current row is selected.
		/// </summary>
		private void dgEz_Anb_KeyDown(object sender, KeyEventArgs e)
		{
			// Keys accepted by Is_Grid_Move_Key leave at once, so moving through the grid never
			// opens a search dialog.
			if (Is_Grid_Move_Key(e.KeyCode))
				return;
			try
			{

				// The Moen block and the Tafsl block are separate ifs, not else-if. If cells from
				// both pairs are selected, the Moen step runs first and the Tafsl step then reads
				// the Moen code it just wrote.
				if (this.dgEz_Anb["Nam_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Selected || this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Selected)
				{
					// The globals start with the row's own values, so a dialog that does not
					// change them leaves the row's Moen code as it was. A null cell value throws
					// here and ends up in the catch block.
					GlobalVars.Global_Code_Hesab_Sarfasl = this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();
					GlobalVars.Global_Name_Hesab_Sarfasl = this.dgEz_Anb["Nam_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();

					if (this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Search_Str = "";

						// The third argument is "Focus_On_Code" here and "Focus_On_Name" in the
						// name-cell branch below; nothing else differs between the two branches.
						Search_Select.frmSearch_Select_Moein search1 = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
						search1.StartPosition = FormStartPosition.CenterParent;
						search1.ShowDialog();
					}
					else if (this.dgEz_Anb["Nam_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Selected)
					{
						GlobalVars.Global_Search_Str = "";

						Search_Select.frmSearch_Select_Moein search = new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
						search.StartPosition = FormStartPosition.CenterParent;
						search.ShowDialog();
					}

					// The cell's old value is compared untrimmed with the trimmed code that comes
					// back. For example, a cell holding " 101" against a returned "101" counts as
					// a change, and the detail columns are emptied.
					if (this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
					{
						this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
						this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
					}

					// An empty returned code empties the whole row and sets its ID column to "0".
					if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
					{
						this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
						this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";

						this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
						this.dgEz_Anb["Nam_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
						this.dgEz_Anb["Name_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
						this.dgEz_Anb["ID_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "0";
					}
					else
					{
						this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
						this.dgEz_Anb["Nam_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

						// Single quotes in the code are doubled before it is put into the N'...'
						// literal.
						this.dtSearch = setting_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");

						if (this.dtSearch.Rows.Count > 0)
						{
							// The table-name and ID columns point at tbl_Sarfasl only when no
							// detail code is present. Otherwise they keep the values set for the
							// detail account.
							if (this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
							{
								this.dgEz_Anb["Name_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
								this.dgEz_Anb["ID_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = this.dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
							}
						}
						else
						{
							// The chosen code and name are already in the cells when this message
							// appears; they are not cleared.
							MsgBox.ShowMessage(0, ".حساب معین انتخاب شده برای اضافی انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						}
					}
				}

				if (this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Selected || this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Selected)
				{
					// Without a Moen code, the detail columns go back to the default of
					// tbl_Sarfasl with ID "0".
					if (this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim() == "")
					{
						this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
						this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
						this.dgEz_Anb["Name_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
						this.dgEz_Anb["ID_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "0";
					}
					else
					{
						this.dtSearch = setting_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
						if (this.dtSearch.Rows.Count > 0)
						{
							// The flag is read as a string and parsed, so a DBNull value gives ""
							// and throws, which the catch block then reports.
							if (Convert.ToBoolean(this.dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
							{
								if (this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Selected)
								{
									GlobalVars.Global_Search_Str = "";

									GlobalVars.Global_Code_Hesab_Sarfasl = this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();
									GlobalVars.Global_Name_Hesab_Sarfasl = this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();
									GlobalVars.Global_Type_Hesab = this.dgEz_Anb["Name_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();
									GlobalVars.Global_ID_tbl = this.dgEz_Anb["ID_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();

									Search_Select.frmSearch_Select_Tafsil2 search1 = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
									search1.StartPosition = FormStartPosition.CenterParent;
									search1.ShowDialog();
								}
								else if (this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Selected)
								{
									GlobalVars.Global_Search_Str = "";
									GlobalVars.Global_Code_Hesab_Sarfasl = this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();
									GlobalVars.Global_Name_Hesab_Sarfasl = this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();
									GlobalVars.Global_Type_Hesab = this.dgEz_Anb["Name_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();
									GlobalVars.Global_ID_tbl = this.dgEz_Anb["ID_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString().Trim();

									Search_Select.frmSearch_Select_Tafsil2 search = new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
									search.StartPosition = FormStartPosition.CenterParent;
									search.ShowDialog();
								}

								// All four columns take the globals' values whether or not the
								// dialog made a choice, so closing it without one writes back the
								// values copied above.
								this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
								this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
								this.dgEz_Anb["Name_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
								this.dgEz_Anb["ID_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
							}
							else
							{
								// An account whose flag is false cannot hold a detail account, so
								// any detail already in the row is removed.
								this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
								this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
								this.dgEz_Anb["Name_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
								this.dgEz_Anb["ID_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "0";
							}
						}
						else
						{
							// The Moen code no longer exists in tbl_Sarfasl, so the whole row is
							// reset before the message is shown.
							this.dgEz_Anb["Cd_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
							this.dgEz_Anb["Nam_Moen_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
							this.dgEz_Anb["Cd_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
							this.dgEz_Anb["Nam_Tafsl_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "";
							this.dgEz_Anb["Name_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "tbl_Sarfasl";
							this.dgEz_Anb["ID_tbl_Hesab_Ez_Anb", this.dgEz_Anb.CurrentRow.Index].Value = "0";
							MsgBox.ShowMessage(0, ".حساب معین برای اضافی انبار از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						}
					}
				}

			}
			catch (Exception ex)
			{
				// Shows only the exception's message. Cells written before the failure keep their
				// new values.
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}


	}
}
