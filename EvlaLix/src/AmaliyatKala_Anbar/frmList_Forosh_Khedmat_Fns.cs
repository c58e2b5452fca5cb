/*
 * Handles the print, list and search actions of the service sales form. It prints a pro-forma
 * invoice for the selected grid row, with optional balance lines. It also totals and lists
 * pro-forma invoices, searches service sales invoices, checks bank and cash-box balances before
 * cheques are removed, and formats grid cells. Every data access goes through Factors on the
 * shared SQL helper, which takes a procedure name, an action keyword, an ID, the current
 * fiscal-year ID, a condition string and a caller name. Most results land in the shared dtSearch
 * table, which each step overwrites. The search and button-enable methods share the
 * Where_Querey_IN_FF_KHmat and Report_Query_Persian_Conditions fields, and each handler catches
 * its errors and shows them in a right-aligned warning box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using EvlaLix;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Reports;

namespace EvlaLix.AmaliyatKala_Anbar	{	
	public partial class frmList_Forosh_Khedmat : Form	{
		#region _____پیش فاکتور فروش______
		//چاپ پیش فاکتور فروش
		private void Printt(int indexx) {
			// Builds the dataset for one pro-forma invoice and opens it in a report window whose
			// template is chosen by indexx. Layouts 1 and 3 add the total in words, while layouts
			// 4 and 5 pass empty words text. After a report window closes, the invoice is flagged
			// as printed through PForosh_Khedmat.
			try {
				if(dgPForosh.Rows.Count > 0) {
					// IDs of zero or below mean the row is not a saved invoice, so nothing is
					// printed for them. The cell text must parse as a long, otherwise the catch
					// shows the error.
					if(long.Parse(dgPForosh["ID_tbl_PFF_KHed", dgPForosh.CurrentRow.Index].Value.ToString()) > 0) {
						// Mos and Gwd collect the two optional balance lines. At the end they are
						// joined with '@' so the report receives both in one string, and either
						// part may be empty.
						String Mos = "";String Gwd = "";
						// When the whole-balance setting is on, the party's overall balance for
						// the fiscal year is fetched and formatted with thousands separators, for
						// example 1234567 becomes 1,234,567, followed by the balance type text.
						if(Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString())) {
							dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab",
								"ALL_Mnd1",
								long.Parse(dgPForosh["ID_tbl_TarafHesab_dgPForosh", dgPForosh.CurrentRow.Index].Value.ToString()),
								ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "",
								"frmList_Forosh_Khedmat");
							if(dtSearch.Rows.Count > 0) {
								Mos = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
								Mos = "مانده کلی طرفحساب :" + Mos + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
							}
						}
						// The previous-balance request sends two conditions in one string
						// separated by '@'. The first keeps documents dated on or before the
						// invoice date for this party. The second adds a restriction to documents
						// created by this pro-forma invoice. Quotes in the date are doubled so it
						// stays inside its N'' literal.
						if(Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString())) {
							String Dt_PFF = dgPForosh["Dt_PFF_KHed", dgPForosh.CurrentRow.Index].Value.ToString().Replace("'", "''");
							String ID_TarafHesab = long.Parse(dgPForosh["ID_tbl_TarafHesab_dgPForosh", dgPForosh.CurrentRow.Index].Value.ToString()).ToString();
							String ID_PFF = long.Parse(dgPForosh["ID_tbl_PFF_KHed", dgPForosh.CurrentRow.Index].Value.ToString()).ToString();
							Gwd = "AND(Date_S1<=N'" + Dt_PFF + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + ID_TarafHesab + ")";
							Gwd += "@AND(Date_S1<=N'" + Dt_PFF + "') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + ID_TarafHesab + ")AND(tbl_S2.Created_By_Tb_N_S2='tbl_PFF_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + ID_PFF + ")";
							dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab",
								"Befor_Mnd", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
								Gwd,
								"frmList_Forosh_Khedmat");
							// Gwd is reused, so it is cleared here. If no balance row comes back,
							// the previous-balance part stays empty rather than holding the
							// condition text.
							Gwd = "";
							if(dtSearch.Rows.Count > 0) {
								Gwd = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
								Gwd = "مانده از قبل طرفحساب :" + Gwd + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
							}
						}
						// The result always has the form 'X@Y'. With both settings off it is just
						// '@'.
						Mos = Mos + "@" + Gwd;
						// Fetches the printable header and line rows of this invoice by filtering
						// on its ID. The result replaces dtSearch for the report.
						dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print",
							"Print_Pf1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
							"AND tbl_F_Aglm_Khed.ID_tbl_F=" + long.Parse(dgPForosh["ID_tbl_PFF_KHed", dgPForosh.CurrentRow.Index].Value.ToString()).ToString(),
							"frmPish_Forosh_Khedmat");
						if(indexx == 1) {
							// The total J_FF_KHed is turned into words with num2str and the
							// currency word is appended, with textBox1 used as a holder. Rows[0]
							// is read without a count check, so an empty result ends in the catch.
							textBox1.Text = dtSearch.Rows[0]["J_FF_KHed"].ToString();
							textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
							textBox1.Text += " ریال";
							// ShowDialog blocks, so the printed flag below is written only after
							// the report window is closed.
							frmReport_Factor T25_frmReport_Factor = new frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", Mos, textBox1.Text, "PFactor_Khedmat");
							T25_frmReport_Factor.ShowDialog();
							// The static fields _IS_PR and _ID_tbl_PFF_KHed must be set before
							// Update_IS_Printed_Factor is called, because that call takes no
							// arguments.
							PForosh_Khedmat._IS_PR = "چاپ شده";
							PForosh_Khedmat._ID_tbl_PFF_KHed = long.Parse(dgPForosh["ID_tbl_PFF_KHed", dgPForosh.CurrentRow.Index].Value.ToString());
							PForosh_Khedmat.Update_IS_Printed_Factor();
						}
						else if(indexx == 3) {
							// Same steps as layout 1, but with the A5 report template.
							textBox1.Text = dtSearch.Rows[0]["J_FF_KHed"].ToString();
							textBox1.Text = Number_To_Harf_class.num2str(double.Parse(textBox1.Text.Trim()).ToString());
							textBox1.Text += " ریال";
							frmReport_Factor T25_frmReport_Factor = new frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", Mos, textBox1.Text, "PFactor_Khedmat_A5");
							T25_frmReport_Factor.ShowDialog();
							PForosh_Khedmat._IS_PR = "چاپ شده";
							PForosh_Khedmat._ID_tbl_PFF_KHed = long.Parse(dgPForosh["ID_tbl_PFF_KHed", dgPForosh.CurrentRow.Index].Value.ToString());
							PForosh_Khedmat.Update_IS_Printed_Factor();
						}
						else if(indexx == 4) {
							// Layouts 4 and 5 pass empty words text, so the total is never
							// converted to words for them.
							frmReport_Factor T25_frmReport_Factor = new frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", Mos, "", "PFactor_Khedmat_A5_Amody");
							T25_frmReport_Factor.ShowDialog();
							PForosh_Khedmat._IS_PR = "چاپ شده";
							PForosh_Khedmat._ID_tbl_PFF_KHed = long.Parse(dgPForosh["ID_tbl_PFF_KHed", dgPForosh.CurrentRow.Index].Value.ToString());
							PForosh_Khedmat.Update_IS_Printed_Factor();
						}
						else if(indexx == 5) {
							frmReport_Factor T25_frmReport_Factor = new frmReport_Factor(dtSearch, "چاپ پیش فاکتور فروش", Mos, "", "PFactor_Khedmat_Fish_Print1");
							T25_frmReport_Factor.ShowDialog();
							PForosh_Khedmat._IS_PR = "چاپ شده";
							PForosh_Khedmat._ID_tbl_PFF_KHed = long.Parse(dgPForosh["ID_tbl_PFF_KHed", dgPForosh.CurrentRow.Index].Value.ToString());
							PForosh_Khedmat.Update_IS_Printed_Factor();
						}
					}
				}
			} catch(Exception ex) {
				// Any parse or data error in the print path ends here. If the exception comes
				// before the update call, the invoice is not flagged as printed.
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RightAlign);
			}
		}
		//چاپ پیش فاکتور فروش 1
		private void p1_Click(object sender,EventArgs e) {
			// Each menu item passes its own layout number to Printt.
			Printt(1);
		}
		//چاپ پیش فاکتور فروش 2
		private void p2_Click(object sender,EventArgs e) {
			Printt(2);
		}
		//چاپ پیش فاکتور فروش 3
		private void p3_Click(object sender,EventArgs e) {
			Printt(3);
		}
		//چاپ پیش فاکتور فروش 4
		private void p4_Click(object sender,EventArgs e) {
			Printt(4);
		}
		//چاپ پیش فاکتور فروش 5
		private void p5_Click(object sender,EventArgs e) {
			Printt(5);
		}
		//نمایش پیش فاکتور های فروش
		private void btnRefresh_PForosh_Click(object sender,EventArgs e) {
			// Refreshes the pro-forma tab. It rebinds the grid to dtPForosh_Khedmat, clears the
			// readable condition, and resets the search and overall labels to zero. It then loads
			// the overall count, amount and commission from the unfiltered 'sum1' query. If that
			// query returns no row, the overall labels stay at zero.
			CheckButton_Enabled_Tab_PForosh();
			dgPForosh.DataSource = dtPForosh_Khedmat;
			Report_Query_Persian_Conditions = "";
			lblTotal_Search_PForosh.Text = "0";
			lblTotal_Mablagh_Search_PForosh.Text = "0";
			lblPorsant_Search_PForosh.Text = "0";
			lblTotal_PForosh.Text = "0";
			lblMablagh_PForosh.Text = "0";
			lblPorsant_PForosh.Text = "0";
			dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print",
				"sum1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
				"",
				"frmList_Forosh_Khedmat");
			if(dtSearch.Rows.Count > 0) {
				lblTotal_PForosh.Text = dtSearch.Rows[0]["Count_PFF_KHed"].ToString();
				lblMablagh_PForosh.Text = double.Parse(dtSearch.Rows[0]["J_PFF_KHed"].ToString()).ToString("#,0");
				lblPorsant_PForosh.Text = double.Parse(dtSearch.Rows[0]["Pors_Mbg_Rdf"].ToString()).ToString("#,0");
			}
		}
		//چاپ لیست پیش فاکتورهای فروش
		private void btnPrint_List_PForosh_Click(object sender,EventArgs e) {
			try {
				String Mos = "";
				// An empty condition and the default 'top(500)@' marker both mean no user search,
				// so the list query gets '@' alone. Otherwise the stored pro-forma condition is
				// passed as it is.
				if(Where_Querey_IN_PFF_KHmat == "" || Where_Querey_IN_PFF_KHmat == "top(500)@") Mos = "@";
				else Mos = Where_Querey_IN_PFF_KHmat;
				dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print",
										"List_PF", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
										Mos,
										"frmList_Forosh_Khedmat");
				if(dtSearch.Rows.Count > 0) {
					// The report receives the overall amount label text and the readable condition
					// text. When the query returns no rows, no report opens and no message is
					// shown.
					frmReport_Factor T25_frmReport_Factor = new frmReport_Factor(dtSearch, "چاپ لیست پیش فاکتور های فروش خدمت", lblMablagh_PForosh.Text.Trim().ToString(), Report_Query_Persian_Conditions, "PForosh_Khedmat_List");
					T25_frmReport_Factor.ShowDialog();
				}
			} catch(Exception ex) {
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RightAlign);
			}
		}
		//راهنمای خروجی ریز اکسل فاکتور
		private void btnExport_Riz_Excel_PForosh_MouseHover(object sender,EventArgs e) {
			this.toolTip1.Show("خروجی ریز اکسل فاکتور انتخاب شده",this.btnExport_Riz_Excel_PForosh);
		}
		#endregion
		#region ___لیست فاکتور های فروش___
		//فعال سازی دکمه
		private void CheckButton_Enabled_Tab_Forosh() {
			// Reloads the sales table with the default 'top(500)@' condition and enables the
			// action buttons only when rows came back. The permission checks that follow can only
			// turn buttons off. Nothing happens while the form is in its first load.
			try {
				if(This_Page_Load_First) return;
				Where_Querey_IN_FF_KHmat = "top(500)@";
				dtForosh_Khedmat = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print",
					"List_F", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
					Where_Querey_IN_FF_KHmat,
					"frmList_Forosh_Khedmat");
				if(dtForosh_Khedmat.Rows.Count > 0) {
					btnView_Sanad_Forosh.Enabled = true;
					btnEdit_Forosh.Enabled = true;btnDel_Forosh.Enabled = true;
					btnExport_Excel_Forosh.Enabled = true;
					btnExport_Riz_Excel_Forosh.Enabled = true;
					btnPrint_List_Forosh.Enabled = true;
				}
				else {
					btnView_Sanad_Forosh.Enabled = false;
					btnEdit_Forosh.Enabled = false;btnDel_Forosh.Enabled = false;
					btnExport_Excel_Forosh.Enabled = false;
					btnExport_Riz_Excel_Forosh.Enabled = false;
					btnPrint_List_Forosh.Enabled = false;
				}
				// A null from GetUserPermission means the user lacks that right. These checks run
				// after the row-count decision so a missing permission always wins.
				if(ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Edit") == null) btnEdit_Forosh.Enabled = false;
				if(ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_List_Print") == null) {
					btnPrint_List_Forosh.Enabled = false;
					btnExport_Excel_Forosh.Enabled = false;
				}
			} catch(Exception ex) {
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RightAlign);
			}
		}
		//جستجو
		private void Search_Factor_Khedmat() {
			// Builds Where_Querey_IN_FF_KHmat in two halves. The switch picks the column and opens
			// 'AND(column ', then an operator branch appends the comparison and the closing
			// parenthesis. Report_Query_Persian_Conditions is built alongside as readable text for
			// the report header.
			try {
				Where_Querey_IN_FF_KHmat = "";
				Report_Query_Persian_Conditions = "";
				// Cases 0 to 7 only start a condition. Case 8 instead writes a complete condition
				// from rdo1 or rdo2 and replaces anything built before it.
				switch(cmbSearch.SelectedIndex) {
					case 0://نام طرف حساب
						Where_Querey_IN_FF_KHmat += "AND(tbl_TarafHesab.Name_TarafHesab ";
						Report_Query_Persian_Conditions = cmbSearch.Text;
						break;
					case 1://نام مجری
						Where_Querey_IN_FF_KHmat += "AND(tbl_TarafHesab_Moj.Name_TarafHesab ";
						Report_Query_Persian_Conditions = cmbSearch.Text;
						break;
					case 2://شماره فاکتور
						Where_Querey_IN_FF_KHmat += "AND(N_FF_KHed ";
						Report_Query_Persian_Conditions = cmbSearch.Text;
						break;
					case 3://شماره حسابداری فاکتور
						Where_Querey_IN_FF_KHmat += "AND(Number_S1 ";
						Report_Query_Persian_Conditions = cmbSearch.Text;
						break;
					case 4://  شماره سند مالی فاکتور
						Where_Querey_IN_FF_KHmat += "AND(tbl_FF_KHed.ID_tbl_S1 ";
						Report_Query_Persian_Conditions = cmbSearch.Text;
						break;
					case 5://مبلغ 
						Where_Querey_IN_FF_KHmat += "AND(J_FF_KHed ";
						Report_Query_Persian_Conditions = cmbSearch.Text;
						break;
					case 6://شرح  
						Where_Querey_IN_FF_KHmat += "AND(Dc_FF_KHed ";
						Report_Query_Persian_Conditions = cmbSearch.Text;
						break;
					case 7://درآمد استان  
						Where_Querey_IN_FF_KHmat += "AND(tbl_FF_KHed.ID_tbl_DA ";
						Report_Query_Persian_Conditions = cmbSearch.Text;
						break;
					case 8://کنترل
						if(rdo1.Checked) {
							Where_Querey_IN_FF_KHmat = "AND(Conred_FF_KHed=N'True')";
							Report_Query_Persian_Conditions = cmbSearch.Text + " : کنترل شده";
						}
						else if(rdo2.Checked) {
							Where_Querey_IN_FF_KHmat = "AND(Conred_FF_KHed=N'False')";
							Report_Query_Persian_Conditions = cmbSearch.Text + " :  کنترل نشده";
						}
						break;
				}
				// Only the first operator whose radio is checked and whose text is non-empty
				// applies. For example, case 0 with the contains option and text ab gives
				// "AND(tbl_TarafHesab.Name_TarafHesab  LIKE N'%ab%')". Doubling quotes keeps the
				// value inside its N'' literal.
				if(rdoShamel.Checked && txtShamel.Text.Trim() != "") {
					Where_Querey_IN_FF_KHmat += " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
					Report_Query_Persian_Conditions += ":" + txtShamel.Text.Trim();
				}
				else if(rdoMosavi.Checked && txtMosavi.Text.Trim() != "") {
					Where_Querey_IN_FF_KHmat += "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
					Report_Query_Persian_Conditions += ":" + txtMosavi.Text.Trim();
				}
				else if(rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "") {
					Where_Querey_IN_FF_KHmat += "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
					Report_Query_Persian_Conditions += ":" + txtNaMosavi.Text.Trim();
				}
				else if(rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "") {
					// Both bounds are sent as N'' literals. For example, case 5 with 100 and 200
					// yields "AND(J_FF_KHed  BETWEEN N'100' AND N'200')".
					Where_Querey_IN_FF_KHmat += " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
					Report_Query_Persian_Conditions += " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
				}
				else if(rdo1.Visible == false || rdo2.Visible == false) {
					Where_Querey_IN_FF_KHmat = "";
					Report_Query_Persian_Conditions = "";
				}
				// The user and date filters are added whether or not a column filter exists. The
				// two branches differ only in the ' - ' separator in the readable text. The user
				// ID is parsed as an int, so only a number enters the condition.
				if(chkUser.Checked == true) {
					if(Where_Querey_IN_FF_KHmat == "") {
						Where_Querey_IN_FF_KHmat = "AND(tbl_FF_KHed.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
						Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
					}
					else if(Where_Querey_IN_FF_KHmat != "") {
						Where_Querey_IN_FF_KHmat += "AND(tbl_FF_KHed.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
						Report_Query_Persian_Conditions += "  -  کاربر ایجاد کننده : " + cmbUser.Text;
					}
				}
				if(chkDate.Checked == true) {
					if(Where_Querey_IN_FF_KHmat == "") {
						Where_Querey_IN_FF_KHmat = "AND(Dt_FF_KHed BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
						Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
					}
					else if(Where_Querey_IN_FF_KHmat != "") {
						Where_Querey_IN_FF_KHmat += "AND(Dt_FF_KHed BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
						Report_Query_Persian_Conditions += "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
					}
				}
				// An empty condition means no filter. The default 'top(500)@' marker is sent and
				// the search labels stay at zero.
				if(Where_Querey_IN_FF_KHmat == "") {
					Where_Querey_IN_FF_KHmat = "top(500)@";
					lblTotal_Search_Forosh.Text = "0";
					lblTotal_Mablagh_Search_Forosh.Text = "0";
					lblPorsant_Search_Forosh.Text = "0";

					dtForosh_Khedmat = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print",
						"List_F", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
						Where_Querey_IN_FF_KHmat,
						"frmList_Forosh_Khedmat");
				}
				else //-----اگر جستجویی کرده ، باقیمانده کوئری را ادامه بده
				{
					// A user condition is sent with a leading '@'. This uses the same separator
					// format as the default marker, with nothing before the '@'.
					Where_Querey_IN_FF_KHmat = "@" + Where_Querey_IN_FF_KHmat;
					dtForosh_Khedmat = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print",
						"List_F", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
						Where_Querey_IN_FF_KHmat,
						"frmList_Forosh_Khedmat");
					if(dtForosh_Khedmat.Rows.Count > 0) {
						// The count comes from the number of rows returned. Both totals come from
						// the first row's Total_Mablagh_Search and Total_Mablagh_Porsant columns.
						lblTotal_Search_Forosh.Text = dtForosh_Khedmat.Rows.Count.ToString();
						lblTotal_Mablagh_Search_Forosh.Text = double.Parse(dtForosh_Khedmat.Rows[0]["Total_Mablagh_Search"].ToString()).ToString("#,0");
						lblPorsant_Search_Forosh.Text = double.Parse(dtForosh_Khedmat.Rows[0]["Total_Mablagh_Porsant"].ToString()).ToString("#,0");
					}
				}
				//-----نمایش اطلاعات
				dgForosh.DataSource = dtForosh_Khedmat;
				// Button states follow the bound result. An empty result resets the search labels
				// on the filtered path too.
				if(dtForosh_Khedmat.Rows.Count > 0) {
					btnEdit_Forosh.Enabled = true;btnDel_Forosh.Enabled = true;
					btnExport_Excel_Forosh.Enabled = true;
					btnPrint_List_Forosh.Enabled = true;
				}
				else {
					lblTotal_Search_Forosh.Text = "0";
					lblTotal_Mablagh_Search_Forosh.Text = "0";
					lblPorsant_Search_Forosh.Text = "0";
					btnEdit_Forosh.Enabled = false;btnDel_Forosh.Enabled = false;
					btnExport_Excel_Forosh.Enabled = false;
					btnPrint_List_Forosh.Enabled = false;
				}
				// Permission checks run last, so a missing right always leaves its button or menu
				// item disabled, whatever the row count decided.
				DataRow DrP = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Save");
				if(DrP == null) btnNew_PForosh.Enabled = false;
				DrP = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Edit");
				if(DrP == null) btnEdit_Forosh.Enabled = false;
				DrP = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Print");
				if(DrP == null) mnuPrint_PF.Enabled = false;
				DrP = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_List_Print");
				if(DrP == null) {
					btnPrint_List_Forosh.Enabled = false;
					btnExport_Excel_Forosh.Enabled = false;
				}
			} catch(Exception ex) {
				// On failure the condition and readable text are cleared, and
				// CheckButton_Enabled_Tab_Forosh reloads the default list before the grid is
				// rebound and the error is shown. During first load that reload returns early, so
				// the grid keeps whatever dtForosh_Khedmat held.
				Where_Querey_IN_FF_KHmat = "";
				Report_Query_Persian_Conditions = "";
				CheckButton_Enabled_Tab_Forosh();
				dgForosh.DataSource = dtForosh_Khedmat;
				lblTotal_Search_Forosh.Text = "0";
				lblTotal_Mablagh_Search_Forosh.Text = "0";
				lblPorsant_Search_Forosh.Text = "0";

				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RightAlign);
			}
		}
		//بررسی موجودی بانک و صندوق قبل از حذف چکهای این فاکتور
		private Boolean Check_Mnd_Bank_Sandog_Befor_Deleting_IN_Cheks(int Index_Row) {
			// Returns true when removing the invoice's cheques may go ahead. Only the last status
			// row in dt_Old_V_ch[Index_Row] is tested, and only when it says cleared to a bank or
			// taken as cash. The cheque amount is subtracted from that account's Mnd balance; for
			// example, 500 minus 800 gives -300. A negative result blocks the removal, unless
			// Alw_To_Mnus allows it, in which case the user is asked. With one row or fewer the
			// loop never runs and true is returned.
			try {
				for(int j35 = 1;j35 < dt_Old_V_ch[Index_Row].Rows.Count;j35++) {
					if(dt_Old_V_ch[Index_Row].Rows[j35]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode" && dt_Old_V_ch[Index_Row].Rows.Count - 1 == j35) {
						// The bank account is found by the detail code stored in the status row.
						// Rows[0] is read directly, so an empty lookup ends in the catch and
						// returns false.
						String Hesab_Condition = "where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dt_Old_V_ch[Index_Row].Rows[j35]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'";
						dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab",
							"Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Hesab_Condition,
							"frmList_Forosh_Khedmat");
						if((double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[0]["Mablagh_Chek"].ToString())) < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString())) {
							MsgBox.ShowMessage(0, "امکان حذف چک در برگه دریافت مربوط به فاکتور فروش خدمت، وجود ندارد زیرا چک در وضعیت پاس شده به یک حساب بانکی می باشد، و با این کار موجودی حساب بانکی منفی می شود. و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف",
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1,
								MessageBoxOptions.RightAlign);
							return false;
						}
						else if((double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[0]["Mablagh_Chek"].ToString())) < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString())) {
							DialogResult dlResult = MsgBox.ShowMessage(0, "با حذف چک  در برگه دریافت مربوط به فاکتور فروش خدمت، که در وضعیت پاس شده می باشد، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button2,
								MessageBoxOptions.RightAlign);

							if(dlResult == DialogResult.Yes) return false;
						}
					}
					// The same balance rule for a cheque taken as cash, using the cash-box table
					// looked up through the same code column.
					if(dt_Old_V_ch[Index_Row].Rows[j35]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi" && dt_Old_V_ch[Index_Row].Rows.Count - 1 == j35) {
						String Sandog_Condition = "where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dt_Old_V_ch[Index_Row].Rows[j35]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString().Replace("'", "''") + "'";
						dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog",
							"Select1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Sandog_Condition,
							"frmList_Forosh_Khedmat");
						if((double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[0]["Mablagh_Chek"].ToString())) < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString())) {
							MsgBox.ShowMessage(0, "امکان حذف چک در برگه دریافت مربوط به فاکتور فروش خدمت، وجود ندارد زیرا چک در وضعیت نقدی به یک صندوق می باشد، و با این کار موجودی صندوق منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف",
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1,
								MessageBoxOptions.RightAlign);
							return false;
						}
						else if((double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[0]["Mablagh_Chek"].ToString())) < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString())) {
							DialogResult dlResult = MsgBox.ShowMessage(0, "با حذف چک در برگه دریافت مربوط به فاکتور فروش خدمت، که در وضعیت نقدی می باشد، موجودی صندوق منفی می شود، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف",
								MessageBoxButtons.YesNo,
								MessageBoxIcon.Question,
								MessageBoxDefaultButton.Button2,
								MessageBoxOptions.RightAlign);
							if(dlResult == DialogResult.Yes) return false;
						}
					}
				}
				return true;
			} catch(Exception ex) {
				// Any parse or lookup error returns false after the message, so a failure counts
				// as a failed check.
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning,
					MessageBoxDefaultButton.Button1,
					MessageBoxOptions.RightAlign);
				return false;
			}
		}
		//شماره ردیف و قالب بندی مبالغ
		private void dgForosh_CellFormatting(object sender,DataGridViewCellFormattingEventArgs e) {
			// Runs for every painted cell. Column 0 is overwritten with the 1-based row number.
			// The amount columns J_FF_KHed, BG_FF_KHed and Pors_Mbg get thousands separators, for
			// example 2500000 shows as 2,500,000. Null or empty amounts are left as they are.
			try {
				dgForosh.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
				if((e.ColumnIndex == dgForosh["J_FF_KHed",e.RowIndex].ColumnIndex || e.ColumnIndex == dgForosh["BG_FF_KHed",e.RowIndex].ColumnIndex || e.ColumnIndex == dgForosh["Pors_Mbg",e.RowIndex].ColumnIndex) && e.Value != null && e.Value.ToString() != string.Empty) {
					e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
				}
			} catch(Exception ex) {
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1,
						MessageBoxOptions.RightAlign);
			}
		}
		#endregion
	}
}
