/*
 * Checks the recipient rows in dgDaryaft_Konandegan before the payment form is used further, and
 * deletes rows from that grid on request. Check_Haz walks the rows in order and looks up each
 * row's account code in tbl_Sarfasl. When the matched account's Tafsir_Pazir flag is true, it also
 * looks up the detail code in the table named by the row's Name_tbl_Self_Hesab_Riz_PA1 cell, and
 * it rewrites the name cells from the database as it goes. It stops at the first bad row with a
 * message and returns false; otherwise it sums every Mbg amount into the Tempp field and shows the
 * total in txtSum_mablagh. The cell-click handler deletes a confirmed row, removing stored rows
 * from the database before the grid, and always ends by calling dgDaryaft_Konandegan_CellEndEdit.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
public partial class frmPardakht1 : Form
{
	private bool Check_Haz()
	{
		// In checked context, integer overflow such as in num + 1 throws and is caught below; the
		// double sums are not affected.
		checked
		{
			try
			{
				// Tempp is a field, so it is reset on each call; if validation fails partway, it
				// keeps the partial sum of the rows already passed.
				Tempp = 0.0;
				int num = 0;
				while (num < dgDaryaft_Konandegan.Rows.Count)
				{
					// A row needs both account code and name. A null cell value makes ToString()
					// throw, which ends in the catch block rather than this message.
					if (dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", num].Value.ToString().Trim() == "" || dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", num].Value.ToString().Trim() == "")
					{
						MsgBox.ShowMessage(0, ".حساب معین برای اقلام دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					// Single quotes are doubled so a code containing an apostrophe stays inside
					// the N'...' Unicode literal.
					dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDaryaft_Konandegan["Code_HsMt_Riz_PA1", num].Value.ToString().Trim().Replace("'", "''") + "'");
					if (!(dtSearch.Rows.Count > 0))
					{
						MsgBox.ShowMessage(0, ".حساب معین وارد شده برای دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					// The stored name replaces whatever name the user typed, so the grid shows the
					// database name after a successful check.
					dgDaryaft_Konandegan["Name_HsMt_Riz_PA1", num].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
					// Tafsir_Pazir arrives as text; "True" or "False" convert, and any other text
					// throws FormatException, which the catch reports.
					if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
					{
						// With both detail cells blank, the row is linked to the tbl_Sarfasl
						// account itself by writing that table name and the found ID into the row.
						if (dgDaryaft_Konandegan["Code_Hst_Riz_PA1", num].Value.ToString().Trim() == "" && dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value.ToString().Trim() == "")
						{
							dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", num].Value = "tbl_Sarfasl";
							dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", num].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
							if (dgDaryaft_Konandegan["Mbg", num].Value != null)
							{
								// Commas are stripped before parsing, so "1,250,000" becomes
								// 1250000; zero or negative amounts are rejected.
								if (double.Parse(dgDaryaft_Konandegan["Mbg", num].Value.ToString().Trim().Replace(",", "")) <= 0.0)
								{
									MsgBox.ShowMessage(0, ".مبلغ در قسمت دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " را تکمیل نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
									return false;
								}
							}
							else
							{
								MsgBox.ShowMessage(0, ".مقدار مبلغ در قسمت دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " را تکمیل نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
							// The amount is added here and continue skips the shared amount check
							// further down, so each row is counted once. Rows of 1,000 and 2,500
							// give Tempp = 3500.
							Tempp += double.Parse(dgDaryaft_Konandegan["Mbg", num].Value.ToString().Replace(",", "").Trim());
							num++;
							continue;
						}
						else if ((dgDaryaft_Konandegan["Code_Hst_Riz_PA1", num].Value.ToString().Trim() != "" && !(dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value.ToString().Trim() != "")) || (dgDaryaft_Konandegan["Code_Hst_Riz_PA1", num].Value.ToString().Trim() == "" && dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value.ToString().Trim() != ""))
						{
							MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده در دریف شماره " + (num + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
							return false;
						}
						// With both detail cells filled, the table name stored in the row chooses
						// which table and column the detail code is checked against. Each branch
						// rejects a missing match and refreshes the displayed detail name.
						if (dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim() == "tbl_Sarfasl")
						{
							dtSearch = s1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgDaryaft_Konandegan["Code_Hst_Riz_PA1", num].Value.ToString().Trim().Replace("'", "''") + "'");
							if (!(dtSearch.Rows.Count > 0))
							{
								MsgBox.ShowMessage(0, ".حساب تفصیل وارد شده برای دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
							dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
						}
						else if (dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim() == "tbl_Anbar")
						{
							// Warehouse rows match on Code_Anbar and only the name is read back.
							dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + dgDaryaft_Konandegan["Code_Hst_Riz_PA1", num].Value.ToString().Trim().Replace("'", "''") + "'");
							if (!(dtSearch.Rows.Count > 0))
							{
								MsgBox.ShowMessage(0, ".حساب انبار وارد شده برای قسمت سایر در دریف شماره " + (num + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
							dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
						}
						else if (dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim() == "tbl_Sandog")
						{
							// Cash-box rows match on Code_Hesab_Sarfasl_Tafsil_Sandog; only
							// Name_Sandog is written back to the grid.
							dtSearch = s1_class.select("select ID_tbl_Sandog,Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dgDaryaft_Konandegan["Code_Hst_Riz_PA1", num].Value.ToString().Trim().Replace("'", "''") + "'");
							if (!(dtSearch.Rows.Count > 0))
							{
								MsgBox.ShowMessage(0, ".حساب صندوق وارد شده برای دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
							dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value = dtSearch.Rows[0]["Name_Sandog"].ToString();
						}
						else if (dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim() == "tbl_Hesab")
						{
							// Bank rows display Number_Hesab as their detail name rather than a
							// text name.
							dtSearch = s1_class.select("select ID_tbl_Hesab,Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dgDaryaft_Konandegan["Code_Hst_Riz_PA1", num].Value.ToString().Trim().Replace("'", "''") + "'");
							if (!(dtSearch.Rows.Count > 0))
							{
								MsgBox.ShowMessage(0, ".حساب بانکی وارد شده برای دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
							dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value = dtSearch.Rows[0]["Number_Hesab"].ToString();
						}
						else if (dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim() == "tbl_SA")
						{
							// tbl_SA rows match on Code_Hesab_Sarfasl_Tafsil_SA and display
							// N_Taraf_SA.
							dtSearch = s1_class.select("select ID_tbl_SA,N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + dgDaryaft_Konandegan["Code_Hst_Riz_PA1", num].Value.ToString().Trim().Replace("'", "''") + "'");
							if (!(dtSearch.Rows.Count > 0))
							{
								MsgBox.ShowMessage(0, ".حساب سرمایه وارد شده برای دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
							dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
						}
						else if (dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim() == "tbl_Tankhah")
						{
							// The join takes the displayed name from tbl_TarafHesab, since the
							// tbl_Tankhah row is matched only through its code column.
							dtSearch = s1_class.select("select ID_tbl_Tankhah,Name_TarafHesab from tbl_Tankhah \r\n                                                              inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab\r\n                                                              where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + dgDaryaft_Konandegan["Code_Hst_Riz_PA1", num].Value.ToString().Trim().Replace("'", "''") + "'");
							if (!(dtSearch.Rows.Count > 0))
							{
								MsgBox.ShowMessage(0, ".حساب تنخواه گردان وارد شده برای دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
							dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
						}
						else if (dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim() == "tbl_TarafHesab")
						{
							// tbl_TarafHesab rows are found by the stored ID in
							// ID_tbl_Self_Hesab_Riz_PA1, not by the typed code; a non-numeric ID
							// makes long.Parse throw into the catch.
							dtSearch = s1_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim()));
							if (!(dtSearch.Rows.Count > 0))
							{
								MsgBox.ShowMessage(0, ".طرفحساب وارد شده برای دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
							dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
						}
						else if (dgDaryaft_Konandegan["Name_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim() == "tbl_SayerTafsil")
						{
							// Like the tbl_TarafHesab branch, this matches on the stored row ID
							// rather than the typed detail code.
							dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where ID_tbl_SayerTafsil=" + long.Parse(dgDaryaft_Konandegan["ID_tbl_Self_Hesab_Riz_PA1", num].Value.ToString().Trim()));
							if (!(dtSearch.Rows.Count > 0))
							{
								MsgBox.ShowMessage(0, ".سایر تفصیل وارد شده برای دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
							dgDaryaft_Konandegan["Name_Hst_Riz_PA1", num].Value = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
						}
						else
						{
							// For any other table name no new query runs, so this test reads
							// dtSearch as left by the account lookup at the top of the loop.
							if (!(dtSearch.Rows.Count > 0))
							{
								MsgBox.ShowMessage(0, ".تفصیل وارد شده در دریف شماره " + (num + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
								return false;
							}
						}
					}
					// Reached by rows whose Tafsir_Pazir flag is false and by rows whose detail
					// account was resolved above; it applies the same amount rule as the
					// blank-detail path.
					if (dgDaryaft_Konandegan["Mbg", num].Value != null)
					{
						if (double.Parse(dgDaryaft_Konandegan["Mbg", num].Value.ToString().Trim().Replace(",", "")) <= 0.0)
						{
							MsgBox.ShowMessage(0, ".مبلغ در قسمت دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " را تکمیل نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
							return false;
						}
					}
					else
					{
						MsgBox.ShowMessage(0, ".مقدار مبلغ در قسمت دریافت کنندگان در دریف شماره " + (num + 1).ToString() + " را تکمیل نمایید ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return false;
					}
					Tempp += double.Parse(dgDaryaft_Konandegan["Mbg", num].Value.ToString().Replace(",", "").Trim());
					num++;
				}
				// The total is written with the default double formatting, without thousands
				// separators, so the example above shows "3500".
				txtSum_mablagh.Text = Tempp.ToString();
				return true;
			}
			catch (Exception ex)
			{
				// Parse failures, null cells and database errors all end here: the exception text
				// is shown and the check reports failure.
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				return false;
			}
		}
	}

	/// <summary>
	/// Handles clicks on the recipient grid: a selected delete cell triggers a confirmed row
	/// removal, and every click ends by rerunning dgDaryaft_Konandegan_CellEndEdit with null
	/// arguments.
	/// </summary>
	private void dgDaryaft_Konandegan_CellClick(object sender, DataGridViewCellEventArgs e)
	{
		checked
		{
			try
			{
				// Header clicks (RowIndex -1) and an empty grid are ignored and skip the end-edit
				// call as well.
				if (dgDaryaft_Konandegan.Rows.Count <= 0 || e.RowIndex < 0)
				{
					return;
				}
				// Deletion only starts when the delete-column cell of the current row is selected.
				if (dgDaryaft_Konandegan["clmDel_dgDaryaft_Konandegan", dgDaryaft_Konandegan.CurrentRow.Index].Selected)
				{
					DialogResult dialogResult = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
					// The row is removed only when the dialog returns DialogResult.No; any other
					// result leaves it in place.
					if (dialogResult == DialogResult.No)
					{
						// The row object is captured first so the same row is removed from the
						// grid after the database work.
						DataGridViewRow dataGridViewRow = dgDaryaft_Konandegan.Rows[dgDaryaft_Konandegan.CurrentRow.Index];
						// A positive ID means the row is already stored; rows with ID 0 or less
						// exist only in the grid and are just removed.
						if (long.Parse(dgDaryaft_Konandegan["ID_tbl_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString()) > 0)
						{
							// If the stored record no longer matches the dt_Old_Update snapshot,
							// the flag is set and the form closes without deleting anything.
							if (!PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA11))
							{
								Close_This_Page_Without_Update = "Close_Without_Update";
								Close();
								return;
							}
							// The stored detail row is deleted first, then the header ID_tbl_PA11
							// gets a new last-update date and time.
							Riz_PA_Class._ID_tbl_Riz_PA1 = long.Parse(dgDaryaft_Konandegan["ID_tbl_Riz_PA1", dgDaryaft_Konandegan.CurrentRow.Index].Value.ToString());
							Riz_PA_Class.Delete();
							PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
							PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
							PA_class._ID_tbl_PA1 = ID_tbl_PA11;
							PA_class.Update_LastUp();
							// The snapshot is reloaded so the next already-updated check compares
							// against the update just made.
							dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht1");
						}
						dgDaryaft_Konandegan.Rows.Remove(dataGridViewRow);
						// Totals are recalculated only after the row has left the grid, so they no
						// longer include it.
						Calculate_J_PA();
					}
				}
				// dgDaryaft_Konandegan_CellEndEdit is called with null sender and args here, so it
				// has to work without them.
				dgDaryaft_Konandegan_CellEndEdit(null, null);
			}
			catch (Exception ex)
			{
				// The end-edit handler also runs before the error message, keeping the grid
				// refreshed even after a failed delete.
				dgDaryaft_Konandegan_CellEndEdit(null, null);
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
	}
}
}
