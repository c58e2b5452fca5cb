/*
 * Handles the edit button on the dgKharid grid. It first checks the user's permission and confirms
 * that the selected invoice still exists under the global ID_tbl_SalMaly. It then opens
 * frmFactor_Kharid for that invoice. Finally it re-reads the invoice through Proc_tbl_F_Kh to
 * refresh the grid row and the lblMablagh_Kharid total. Any exception is shown in a message box
 * and not rethrown.
 */
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
	public partial class frmFactor_List : Form
	{
		private void btnEdit_Kharid_Click(object sender, EventArgs e)
		{
			try
			{
				// On an empty grid nothing happens, because every later step reads
				// dgKharid.CurrentRow.
				if (dgKharid.Rows.Count > 0)
				{
					DataRow drPerm = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmFactor_Kharid_Edit");
					// A null permission row means the user has no "itmFactor_Kharid_Edit" right,
					// so a warning is shown and no form opens.
					if (drPerm == null)
					{
						MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور خرید را ندارد", "!خطا", "تایید",
							"بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return;
					}

					// Re-querying the id catches an invoice deleted elsewhere after the grid was
					// loaded. long.Parse ensures that only a number is concatenated into the SQL
					// text.
					dtSearch = da_class.select(
						"select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" +
						long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()).ToString() +
						" and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");

					if (dtSearch.Rows.Count <= 0)
					{
						MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید",
							"بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
							MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
						return;
					}

					frmFactor_Kharid obj = new frmFactor_Kharid(long.Parse
						(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()));
					obj.Owner = Open_Forms.main_frm;
					// Show does not block, so the refresh below runs as soon as the form is
					// opened.
					obj.Show();

					// The row's previous total is kept in Temp, with its thousands separators
					// stripped so that it parses. It serves as the baseline for adjusting the
					// label.
					Temp = double.Parse(dgKharid["J_F_Kh", dgKharid.CurrentRow.Index].Value.ToString().Trim()
						.Replace(",", ""));

					string REP = "@AND(ID_tbl_F_Kh=" +
					    long.Parse(dgKharid["ID_tbl_F_Kh", dgKharid.CurrentRow.Index].Value.ToString()) + ")";

					dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "List_F",
						0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, REP, "frmFactor_List");

					if (dtSearch.Rows.Count > 0)
					{
						lblTotal_Search_Kharid.Text = "0";

						// For a suspended invoice, the count and sum are rebuilt from scratch over
						// non-suspended invoices only. The grid is then rebound to dtFactor_Kharid
						// instead of being patched in place.
						if ((bool) dtSearch.Rows[0]["Is_Suspend_F_Kh"])
						{
							dtSearch = factor_Kharid_class.select(
								"select count(ID_tbl_F_Kh) as Count_Factor,iif(sum(J_F_Kh) is null ,0,sum(J_F_Kh)) as jam from tbl_F_Kh where (Is_Suspend_F_Kh='False')" +
								" and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "");

							lblTotal_Kharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
							lblTotal_Search_Kharid.Text = "0";
							lblMablagh_Kharid.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");

							CheckButton_Enabled_Tab_Kharid();
							dgKharid.DataSource = dtFactor_Kharid;
						}
						else
						{
							// Otherwise only the difference is applied to the shown total. For
							// example, a label of 1,000,000 with Temp 300,000 and a fresh J_F_Kh
							// of 250,000 becomes 950,000. An unchanged total leaves the label as
							// is.
							if (Temp > double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))
								lblMablagh_Kharid.Text =
									(double.Parse(lblMablagh_Kharid.Text.Trim().Replace(",", "")) -
									 (Temp - double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))).ToString();
							else if (Temp < double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()))
								lblMablagh_Kharid.Text =
									(double.Parse(lblMablagh_Kharid.Text.Trim().Replace(",", "")) +
									 (double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString()) - Temp)).ToString();

							// The fresh query's first row is copied field by field into the
							// current grid row, so the list matches the database without a full
							// reload.
							dgKharid["N_F_Kh", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["N_F_Kh"].ToString();
							dgKharid["Name_TarafHesab_dgKharid", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["Name_TarafHesab"].ToString();
							dgKharid["ID_tbl_TarafHesab_dgKharid", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
							dgKharid["Date_F_Kh", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["Date_F_Kh"].ToString();
							dgKharid["J_F_Kh", dgKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F_Kh"].ToString();
							dgKharid["BAG_F_Kh", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["BAG_F_Kh"].ToString();
							dgKharid["ID_tbl_S1_dgKharid", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["ID_tbl_S1"].ToString();
							dgKharid["ID_tbl_G1_dgKharid", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["ID_tbl_G1"].ToString();
							dgKharid["ID_tbl_PA_dgKharid", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["ID_tbl_PA"].ToString();
							dgKharid["Desc_F_Kh", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["Desc_F_Kh"].ToString();
							dgKharid["Username_dgKharid", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["Username"].ToString();
							dgKharid["IS_PR_dgKharid", dgKharid.CurrentRow.Index].Value =
								dtSearch.Rows[0]["IS_PR"].ToString();
						}
					}
				}
			}
			catch (Exception exc)
			{
				// Parse failures, a missing column or database errors all end here, and the grid
				// keeps whatever state it had reached.
				MsgBox.ShowMessage(0, exc.Message, "خطا", "تایید",
					"بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
	}
}
