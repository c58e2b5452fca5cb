/*
 * Builds the filter text for the seasonal sales-volume report on frmMoshtary_Forosh and runs it.
 * Create_Hajm_Forosh_Ba_Fasl_Query walks the criteria named in ListHajm_Forosh_Ba_Fasl and reads
 * the matching row of Arr_Hajm_Forosh_Ba_Fasl. It appends SQL conditions to three separate
 * strings, passing each typed value through Escape_Sql_Text to double its single quotes. The three
 * strings are joined with '@' into one argument for the Factors call, and the result is stored in
 * the form field dtSearch. The chosen season key is left in the form field Where, and both the
 * list and the array must be filled before the call.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
	public partial class frmMoshtary_Forosh : Form
	{
		/// <summary>
		/// Doubles every single quote so a typed value stays inside the N'...' literal it is pasted
		/// into; null is returned unchanged rather than throwing.
		/// </summary>
		static string Escape_Sql_Text(string value)
		{
			// Example: O'Neil becomes O''Neil, which SQL reads back as O'Neil inside the quotes.
			return value == null ? value : value.Replace("'", "''");
		}

		/// <summary>
		/// Arr_Hajm_Forosh_Ba_Fasl is indexed [criterion row][column]. Row 0 holds five boolean
		/// flags for the period. Rows 1 to 9 each hold four text boxes: column 0 is an exact match,
		/// 1 a prefix match, 2 a contains match, and 3 a LIKE pattern taken as typed. Only the
		/// first non-empty column of a row is used.
		/// </summary>
		void Create_Hajm_Forosh_Ba_Fasl_Query()
		{
			try
			{
				// Reset on every run so a season key from an earlier call does not survive when no
				// period flag is set.
				Where = "";
				// WhereFF collects conditions on Dt_F and the customer tables. WhereFFBI repeats
				// them with Dt_FBB. WhereFFBIKala collects only goods and warehouse conditions.
				// Each piece starts with its own AND, so the pieces simply concatenate.
				string WhereFF = "";
				string WhereFFBI = "";
				string WhereFFBIKala = "";
				string SearchYear =GlobalVars.Global_Title_SalMaly.Substring(0, 4);
				// Only criteria whose text appears in the list are applied, in list order. If a
				// criterion is listed twice, its condition is appended twice. The loop counter i
				// is a form field, not a local.
				for (i = 0; i < ListHajm_Forosh_Ba_Fasl.Items.Count; i++)
				{
					switch (ListHajm_Forosh_Ba_Fasl.Items[i].ToString())
					{
						case "فصل گزارش":
							// Convert.ToBoolean parses text such as "True" or "False"; any other
							// text throws and ends in the catch below. The first true flag wins.
							// If none is true, no date condition is added and Where stays empty.
							if (Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][0]))
							{
								Where = "AllFasl";
								// The year is the first four characters of
								// Global_BeginDate_SalMaly, so dates compare as yyyy/mm/dd
								// strings. Flag 0 spans the whole year, from /01/01 to /12/30.
								WhereFF += "AND(Dt_F Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/01/01' " +
																	"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/12/30')";
								WhereFFBI += "AND(Dt_FBB Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/01/01' " +
																	"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/12/30')";
							}
							else if (Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][1]))
							{
								Where = "Bahar";
								// Flags 1 to 4 each narrow the same year to a three-month block
								// (01 to 03, 04 to 06, 07 to 09, 10 to 12). Each also stores its
								// own season key in Where.
								WhereFF += "AND(Dt_F Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/01/01' " +
																	"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/03/31')";
								WhereFFBI += "AND(Dt_FBB Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/01/01' " +
																	"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/03/31')";
							}
							else if(Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][2]))
							{
								Where = "Tabestan";
								WhereFF += "AND(Dt_F Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/04/01' " +
																"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/06/31')";
								WhereFFBI += "AND(Dt_FBB Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/04/01' " +
																	"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/06/31')";
							}
							else if (Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][3]))
							{
								Where = "Payiz";
								WhereFF += "AND(Dt_F Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/07/01' " +
																"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/09/30')";
								 WhereFFBI += "AND(Dt_FBB Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/07/01' " +
																	"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/09/30')";
							}
							else if (Convert.ToBoolean(Arr_Hajm_Forosh_Ba_Fasl[0][4]))
							{
								Where = "Zemestan";
								WhereFF += "AND(Dt_F Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/10/01' " +
																"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/12/30')";
								WhereFFBI += "AND(Dt_FBB Between N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/10/01' " +
																	"AND N'" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + "/12/30')";
							}
							break;
						case "نام مشتری":
							// The same four-column chain repeats for every criterion below. Trim
							// on a null cell throws, and that too is handled by the catch.
							if (Arr_Hajm_Forosh_Ba_Fasl[1][0].Trim() != "")
							{
								// Customer conditions go into both WhereFF and WhereFFBI, so both
								// segments are filtered to the same customers.
								WhereFF += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[1][0].Trim()) + "')";
								WhereFFBI += "AND(tbl_TarafHesab.Name_TarafHesab=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[1][0].Trim()) + "')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[1][1].Trim() != "")
							{
								// Prefix match: typing Ali produces LIKE N'Ali%'.
								WhereFF += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[1][1].Trim()) + "%')";
								WhereFFBI += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[1][1].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[1][2].Trim() != "")
							{
								// Contains match: Ali produces LIKE N'%Ali%'.
								WhereFF += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[1][2].Trim()) + "%')";
								WhereFFBI += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[1][2].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[1][3].Trim() != "")
							{
								// Column 3 gets no added wildcards. Any % or _ the user types is
								// kept and acts as a LIKE wildcard, and the same holds in the
								// other LIKE columns.
								WhereFF += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[1][3].Trim()) + "')";
								WhereFFBI += "AND(tbl_TarafHesab.Name_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[1][3].Trim()) + "')";
							}
							break;
						case "کد مشتری":
							// Same chain as above, on Code_TarafHesab.
							if (Arr_Hajm_Forosh_Ba_Fasl[2][0].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[2][0].Trim()) + "')";
								WhereFFBI += "AND(tbl_TarafHesab.Code_TarafHesab=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[2][0].Trim()) + "')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[2][1].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[2][1].Trim()) + "%')";
								WhereFFBI += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[2][1].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[2][2].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[2][2].Trim()) + "%')";
								WhereFFBI += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[2][2].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[2][3].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[2][3].Trim()) + "')";
								WhereFFBI += "AND(tbl_TarafHesab.Code_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[2][3].Trim()) + "')";
							}
							break;
						case "گروه مشتری":
							// Same chain, but on the customer group name in tbl_Group_TF rather
							// than on tbl_TarafHesab.
							if (Arr_Hajm_Forosh_Ba_Fasl[3][0].Trim() != "")
							{
								WhereFF += "AND(tbl_Group_TF.Name_Group=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[3][0].Trim()) + "')";
								WhereFFBI += "AND(tbl_Group_TF.Name_Group=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[3][0].Trim()) + "')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[3][1].Trim() != "")
							{
								WhereFF += "AND(tbl_Group_TF.Name_Group LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[3][1].Trim()) + "%')";
								WhereFFBI += "AND(tbl_Group_TF.Name_Group LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[3][1].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[3][2].Trim() != "")
							{
								WhereFF += "AND(tbl_Group_TF.Name_Group LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[3][2].Trim()) + "%')";
								WhereFFBI += "AND(tbl_Group_TF.Name_Group LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[3][2].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[3][3].Trim() != "")
							{
								WhereFF += "AND(tbl_Group_TF.Name_Group LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[3][3].Trim()) + "')";
								WhereFFBI += "AND(tbl_Group_TF.Name_Group LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[3][3].Trim()) + "')";
							}
							break;
						case "شماره ثبت/کد ملی مشتری":
							// Same chain, on CodeMelli_TarafHesab.
							if (Arr_Hajm_Forosh_Ba_Fasl[4][0].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[4][0].Trim()) + "')";
								WhereFFBI += "AND(tbl_TarafHesab.CodeMelli_TarafHesab=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[4][0].Trim()) + "')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[4][1].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[4][1].Trim()) + "%')";
								WhereFFBI += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[4][1].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[4][2].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[4][2].Trim()) + "%')";
								WhereFFBI += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[4][2].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[4][3].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[4][3].Trim()) + "')";
								WhereFFBI += "AND(tbl_TarafHesab.CodeMelli_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[4][3].Trim()) + "')";
							}
							break;
						case "کد اقتصادی مشتری":
							// Same chain, on CodeEgtesad_TarafHesab.
							if (Arr_Hajm_Forosh_Ba_Fasl[5][0].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[5][0].Trim()) + "')";
								WhereFFBI += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[5][0].Trim()) + "')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[5][1].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[5][1].Trim()) + "%')";
								WhereFFBI += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[5][1].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[5][2].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[5][2].Trim()) + "%')";
								WhereFFBI += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[5][2].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[5][3].Trim() != "")
							{
								WhereFF += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[5][3].Trim()) + "')";
								WhereFFBI += "AND(tbl_TarafHesab.CodeEgtesad_TarafHesab LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[5][3].Trim()) + "')";
							}
							break;
						case "نام کالا":
							// Goods criteria go only into WhereFFBIKala, the third segment, and
							// use unqualified column names.
							if (Arr_Hajm_Forosh_Ba_Fasl[6][0].Trim() != "")
							{
								WhereFFBIKala += "AND(Name_Kala=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[6][0].Trim()) + "')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[6][1].Trim() != "")
							{
								WhereFFBIKala += "AND(Name_Kala LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[6][1].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[6][2].Trim() != "")
							{
								WhereFFBIKala += "AND(Name_Kala LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[6][2].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[6][3].Trim() != "")
							{
								WhereFFBIKala += "AND(Name_Kala LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[6][3].Trim()) + "')";
							}
							break;
						case "کد کالا":
							// Same chain as the goods name, on Code_Kala.
							if (Arr_Hajm_Forosh_Ba_Fasl[7][0].Trim() != "")
							{
								WhereFFBIKala += "AND(Code_Kala=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[7][0].Trim()) + "')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[7][1].Trim() != "")
							{
								WhereFFBIKala += "AND(Code_Kala LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[7][1].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[7][2].Trim() != "")
							{
								WhereFFBIKala += "AND(Code_Kala LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[7][2].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[7][3].Trim() != "")
							{
								WhereFFBIKala += "AND(Code_Kala LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[7][3].Trim()) + "')";
							}
							break;
						case "گروه کالا":
							if (Arr_Hajm_Forosh_Ba_Fasl[8][0].Trim() != "")
							{
								// Unlike the other criteria, the goods group text begins with "
								// where(" instead of AND, applied to Ful_Bach_Nam.
								WhereFFBIKala += " where(Ful_Bach_Nam=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[8][0].Trim()) + "')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[8][1].Trim() != "")
							{
								WhereFFBIKala += " where(Ful_Bach_Nam LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[8][1].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[8][2].Trim() != "")
							{
								WhereFFBIKala += " where(Ful_Bach_Nam LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[8][2].Trim()) + "%')";
							}
							else if (Arr_Hajm_Forosh_Ba_Fasl[8][3].Trim() != "")
							{
								WhereFFBIKala += " where(Ful_Bach_Nam LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[8][3].Trim()) + "')";
							}
							break;
						case "نام انبار":
							if (Arr_Hajm_Forosh_Ba_Fasl[9][0].Trim() != "")
							{
								WhereFFBIKala += "AND(Name_Anbar=N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[9][0].Trim()) + "')";
							}
							else
							{
								// The nested block keeps the same first-non-empty-column order as
								// the flat else-if chains above.
								if (Arr_Hajm_Forosh_Ba_Fasl[9][1].Trim() != "")
								{
									WhereFFBIKala += "AND(Name_Anbar LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[9][1].Trim()) + "%')";
								}
								else if (Arr_Hajm_Forosh_Ba_Fasl[9][2].Trim() != "")
								{
									WhereFFBIKala += "AND(Name_Anbar LIKE N'%" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[9][2].Trim()) + "%')";
								}
								else if (Arr_Hajm_Forosh_Ba_Fasl[9][3].Trim() != "")
								{
									WhereFFBIKala += "AND(Name_Anbar LIKE N'" + Escape_Sql_Text(Arr_Hajm_Forosh_Ba_Fasl[9][3].Trim()) + "')";
								}
							}
							break;
						// List items that match no label add nothing.
						default:
							break;
					}
				}
				// The unconditional Spnd_F=N'False' condition is placed last in the first segment.
				// The result has the form first@second@third. For example, with only flag 1 set
				// and a begin date starting yyyy, it reads AND(Dt_F Between N'yyyy/01/01' AND
				// N'yyyy/03/31')AND(tbl_FF.Spnd_F=N'False')@AND(Dt_FBB Between N'yyyy/01/01' AND
				// N'yyyy/03/31')@, and the third segment is empty.
				WhereFF += "AND(tbl_FF.Spnd_F=N'False')@" + WhereFFBI + "@" + WhereFFBIKala;
				// Passes the procedure name, the report key, 0, the current fiscal-year id, the
				// combined filter and the form name to Factors. The returned table replaces
				// dtSearch.
				dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Hajm_Forosh_Ba_Fasl", 0, GlobalVars.Global_ID_tbl_SalMaly, WhereFF, "frmMoshtary_Forosh");
			}
			catch (Exception ex)
			{
				// Any failure above, such as a bad flag or a null cell, shows the exception text
				// in a right-aligned warning box. In that case dtSearch is not replaced, while
				// Where may already have been set during the loop.
				MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}
	}
}
