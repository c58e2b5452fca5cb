/*
 * Handles a click that records a payment or receipt against the selected installment row of the
 * dgGest grid. The field Created_By_Tb_N_G1 picks the modal form to open, frmDaryaft for
 * receipt-type sources or frmPardakht for payment-type sources, and passes it the row's
 * ID_tbl_D_P_A, its ID_tbl_G2 and a mode string. After the form closes, a stored-procedure lookup
 * for that ID_tbl_G2 fills the shared dtSearch field. Its ID_tbl_D_P_A decides whether gest2_class
 * writes the row back as settled or resets it as unsettled. The grid is then scanned, and if every
 * row carries a non-zero ID_tbl_D_P_A, gest1_class marks parent ID_tbl_G11 as finished; any
 * exception is shown in a message box and ends the handler.
 */
using System;
using System.Windows.Forms;
using FarsiMessageBox;
using EvlaLix.Amaliyat_Maly;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {


        /// <summary>
        /// Works only on dgGest.CurrentRow, so with no current row the first CurrentRow.Index
        /// access throws and the catch block reports it. Every cell is read through
        /// Value.ToString(), so a null cell also ends up in the catch.
        /// </summary>
        private void btnDaryaft_Gest_Click(object sender, EventArgs e)
        {
            // Everything runs inside one try, so a parse failure partway through leaves any
            // earlier gest2_class.Update or gest1_class.Update_St_G1 call in effect, and Save_Gest
            // is not set.
            try {

				// Each source branch compares the same field against a different table name.
				// tbl_TarafHesab, tbl_BB, tbl_FF and tbl_Vam_TarafHesab use frmDaryaft with the
				// Tagsit_Factors_DA lookup, while tbl_F_Kh and tbl_FBB use frmPardakht with
				// Tagsit_Factors_PA.
				if (Created_By_Tb_N_G1 == "tbl_TarafHesab") {

					// Passes the row's current ID_tbl_D_P_A, which the reset block below sets to
					// 0, and its ID_tbl_G2, with a mode string telling frmDaryaft which caller it
					// serves.
					frmDaryaft frmdaryaft = new frmDaryaft(long.Parse(dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value.ToString()), long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), "Called_For_Daryaft_Vam_For_Karmand", "");
					// ShowDialog blocks until the receipt form closes, so the lookup on the next
					// step sees whatever that form stored.
					frmdaryaft.ShowDialog();

					// Looks up the slip tied to this installment by its ID_tbl_G2 and
					// Global_ID_tbl_SalMaly. Only row 0 of the result is read, so an empty result
					// throws and is reported by the catch.
					dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Tagsit_Factors_DA", long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), Global_ID_tbl_SalMaly, "", "frmGest");

					// A positive ID_tbl_D_P_A means a slip is linked, and the row is stored as
					// settled. Zero or a negative value skips this block and is handled by the
					// reset block after all branches.
					if (long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()) > 0) {

						gest2_class._Date_S_G2 = dgGest["Date_S_G2", dgGest.CurrentRow.Index].Value.ToString();
						// Grid amounts carry thousands separators, so the commas are stripped
						// before parsing; "1,250,000" becomes 1250000. A blank cell makes
						// double.Parse throw.
						gest2_class._M_G2 = double.Parse(dgGest["M_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Date_T_G2 = dtSearch.Rows[0]["Dt_DA"].ToString();
						// The Farsi settled label and State_T_G2 = true are always written as a
						// pair; the reset block writes the unsettled label together with false.
						gest2_class._State_Farsi_T_G2 = "تسویه شده";
						gest2_class._State_T_G2 = true;
						// The value saved is the row's current Dirkard_G2, with commas removed,
						// not the "0" that the grid cell is given further down.
						gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						// The description joins three parts with "-": the slip number, the slip's
						// Dt_DA date and ID_tbl_G11 as the installment number. For example, slip
						// 57 with ID_tbl_G11 = 3 gives the slip-number text with 57, then the date
						// text, then 3.
						gest2_class._Desc_G2 = "برگه دریافت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
												+ "-و به تاریخ " + dtSearch.Rows[0]["Dt_DA"].ToString()
												+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						gest2_class._ID_tbl_D_P_A = long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString());
						gest2_class._ID_tbl_G2 = long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString());
						// Every gest2_class property is filled before Update is called, and the
						// grid is changed only after Update returns without throwing.
						gest2_class.Update();

						dgGest["State_Farsi_T_G2", dgGest.CurrentRow.Index].Value = "تسویه شده";
						dgGest["State_T_G2", dgGest.CurrentRow.Index].Value = true;
						dgGest["Date_T_G2", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_DA"].ToString();
						dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value = "0";
						dgGest["Desc_G2", dgGest.CurrentRow.Index].Value = "برگه دریافت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
																			+ "-و به تاریخ " + dtSearch.Rows[0]["Dt_DA"].ToString()
																			+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						// The completeness scan near the end reads this cell, so it must hold the
						// new slip id for this row to count as paid.
						dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString();

					}

				}



				// Payment-type source with the same flow as the receipt branches, but it goes
				// through frmPardakht and Tagsit_Factors_PA.
				if (Created_By_Tb_N_G1 == "tbl_F_Kh") {

					//فراخوانی برگه پرداخت
					frmPardakht frmpardakht = new frmPardakht(long.Parse(dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value.ToString()), long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), "Called_For_Pardakht_Vam_For_Factor_Kharid", "");
					frmpardakht.ShowDialog();

					// The PA variant of the lookup returns the slip date in Date_PA instead of
					// Dt_DA, and the lines below read that column.
					dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Tagsit_Factors_PA", long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), Global_ID_tbl_SalMaly, "", "frmGest");

					if (long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()) > 0) {

						gest2_class._Date_S_G2 = dgGest["Date_S_G2", dgGest.CurrentRow.Index].Value.ToString();
						gest2_class._M_G2 = double.Parse(dgGest["M_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Date_T_G2 = dtSearch.Rows[0]["Date_PA"].ToString();
						gest2_class._State_Farsi_T_G2 = "تسویه شده";
						gest2_class._State_T_G2 = true;
						gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Desc_G2 = "برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
												+ "-و به تاریخ " + dtSearch.Rows[0]["Date_PA"].ToString()
												+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						gest2_class._ID_tbl_D_P_A = long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString());
						gest2_class._ID_tbl_G2 = long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString());
						gest2_class.Update();

						dgGest["State_Farsi_T_G2", dgGest.CurrentRow.Index].Value = "تسویه شده";
						dgGest["State_T_G2", dgGest.CurrentRow.Index].Value = true;
						dgGest["Date_T_G2", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["Date_PA"].ToString();
						dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value = "0";
						dgGest["Desc_G2", dgGest.CurrentRow.Index].Value = "برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
																			+ "-و به تاریخ " + dtSearch.Rows[0]["Date_PA"].ToString()
																			+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString();

					}

				}



				// Receipt-type source with its own mode string; the steps after the dialog match
				// the tbl_TarafHesab branch.
				if (Created_By_Tb_N_G1 == "tbl_BB") {

					//فراخوانی برگه دریافت
					frmDaryaft frmdaryaft = new frmDaryaft(long.Parse(dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value.ToString()), long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), "Called_For_Daryaft_Vam_For_Factor_Bargasht_AZ_Kharid", "");
					frmdaryaft.ShowDialog();

					dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Tagsit_Factors_DA", long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), Global_ID_tbl_SalMaly, "", "frmGest");

					if (long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()) > 0) {

						gest2_class._Date_S_G2 = dgGest["Date_S_G2", dgGest.CurrentRow.Index].Value.ToString();
						gest2_class._M_G2 = double.Parse(dgGest["M_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Date_T_G2 = dtSearch.Rows[0]["Dt_DA"].ToString();
						gest2_class._State_Farsi_T_G2 = "تسویه شده";
						gest2_class._State_T_G2 = true;
						gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Desc_G2 = "برگه دریافت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
												+ "-و به تاریخ " + dtSearch.Rows[0]["Dt_DA"].ToString()
												+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						gest2_class._ID_tbl_D_P_A = long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString());
						gest2_class._ID_tbl_G2 = long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString());
						gest2_class.Update();

						dgGest["State_Farsi_T_G2", dgGest.CurrentRow.Index].Value = "تسویه شده";
						dgGest["State_T_G2", dgGest.CurrentRow.Index].Value = true;
						dgGest["Date_T_G2", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_DA"].ToString();
						dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value = "0";
						dgGest["Desc_G2", dgGest.CurrentRow.Index].Value = "برگه دریافت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
																			+ "-و به تاریخ " + dtSearch.Rows[0]["Dt_DA"].ToString()
																			+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString();

					}

				}



				// Receipt-type source, handled like tbl_TarafHesab apart from the mode string
				// given to frmDaryaft.
				if (Created_By_Tb_N_G1 == "tbl_FF") {

					//فراخوانی برگه دریافت
					frmDaryaft frmdaryaft = new frmDaryaft(long.Parse(dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value.ToString()), long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), "Called_For_Daryaft_Vam_For_Factor_Forosh", "");
					frmdaryaft.ShowDialog();

					dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Tagsit_Factors_DA", long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), Global_ID_tbl_SalMaly, "", "frmGest");

					if (long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()) > 0) {

						gest2_class._Date_S_G2 = dgGest["Date_S_G2", dgGest.CurrentRow.Index].Value.ToString();
						gest2_class._M_G2 = double.Parse(dgGest["M_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Date_T_G2 = dtSearch.Rows[0]["Dt_DA"].ToString();
						gest2_class._State_Farsi_T_G2 = "تسویه شده";
						gest2_class._State_T_G2 = true;
						gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Desc_G2 = "برگه دریافت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
												+ "-و به تاریخ " + dtSearch.Rows[0]["Dt_DA"].ToString()
												+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						gest2_class._ID_tbl_D_P_A = long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString());
						gest2_class._ID_tbl_G2 = long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString());
						gest2_class.Update();

						dgGest["State_Farsi_T_G2", dgGest.CurrentRow.Index].Value = "تسویه شده";
						dgGest["State_T_G2", dgGest.CurrentRow.Index].Value = true;
						dgGest["Date_T_G2", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_DA"].ToString();
						dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value = "0";
						dgGest["Desc_G2", dgGest.CurrentRow.Index].Value = "برگه دریافت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
																			+ "-و به تاریخ " + dtSearch.Rows[0]["Dt_DA"].ToString()
																			+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString();

					}

				}



				// Payment-type source, handled like tbl_F_Kh apart from the mode string given to
				// frmPardakht.
				if (Created_By_Tb_N_G1 == "tbl_FBB") {

					//فراخوانی برگه پرداخت
					frmPardakht frmpardakht = new frmPardakht(long.Parse(dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value.ToString()), long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), "Called_For_Pardakht_Vam_For_Factor_Bargasht_AZ_Forosh", "");
					frmpardakht.ShowDialog();

					dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Tagsit_Factors_PA", long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), Global_ID_tbl_SalMaly, "", "frmGest");

					if (long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()) > 0) {

						gest2_class._Date_S_G2 = dgGest["Date_S_G2", dgGest.CurrentRow.Index].Value.ToString();
						gest2_class._M_G2 = double.Parse(dgGest["M_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Date_T_G2 = dtSearch.Rows[0]["Date_PA"].ToString();
						gest2_class._State_Farsi_T_G2 = "تسویه شده";
						gest2_class._State_T_G2 = true;
						gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Desc_G2 = "برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
												+ "-و به تاریخ " + dtSearch.Rows[0]["Date_PA"].ToString()
												+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						gest2_class._ID_tbl_D_P_A = long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString());
						gest2_class._ID_tbl_G2 = long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString());
						gest2_class.Update();

						dgGest["State_Farsi_T_G2", dgGest.CurrentRow.Index].Value = "تسویه شده";
						dgGest["State_T_G2", dgGest.CurrentRow.Index].Value = true;
						dgGest["Date_T_G2", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["Date_PA"].ToString();
						dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value = "0";
						dgGest["Desc_G2", dgGest.CurrentRow.Index].Value = "برگه پرداخت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
																			+ "-و به تاریخ " + dtSearch.Rows[0]["Date_PA"].ToString()
																			+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString();

					}

				}


				if (Created_By_Tb_N_G1 == "tbl_Vam_TarafHesab") {
					// Unlike the other branches, the mode string passed to frmDaryaft is the table
					// name itself.
					frmDaryaft frmdaryaft = new frmDaryaft(long.Parse(dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value.ToString()), long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), "tbl_Vam_TarafHesab", "");
					frmdaryaft.ShowDialog();

					dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Tagsit_Factors_DA", long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString()), Global_ID_tbl_SalMaly, "", "frmGest");

					if (long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()) > 0) {

						gest2_class._Date_S_G2 = dgGest["Date_S_G2", dgGest.CurrentRow.Index].Value.ToString();
						gest2_class._M_G2 = double.Parse(dgGest["M_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Date_T_G2 = dtSearch.Rows[0]["Dt_DA"].ToString();
						gest2_class._State_Farsi_T_G2 = "تسویه شده";
						gest2_class._State_T_G2 = true;
						gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
						gest2_class._Desc_G2 = "برگه دریافت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
												+ "-و به تاریخ " + dtSearch.Rows[0]["Dt_DA"].ToString()
												+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						gest2_class._ID_tbl_D_P_A = long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString());
						gest2_class._ID_tbl_G2 = long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString());
						gest2_class.Update();

						dgGest["State_Farsi_T_G2", dgGest.CurrentRow.Index].Value = "تسویه شده";
						dgGest["State_T_G2", dgGest.CurrentRow.Index].Value = true;
						dgGest["Date_T_G2", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_DA"].ToString();
						dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value = "0";
						dgGest["Desc_G2", dgGest.CurrentRow.Index].Value = "برگه دریافت به شماره " + dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()
																			+ "-و به تاریخ " + dtSearch.Rows[0]["Dt_DA"].ToString()
																			+ "-و به شماره قسط " + ID_tbl_G11.ToString();
						dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString();

					}

				}



				// Runs after whichever branch ran and reads dtSearch again. dtSearch is a field,
				// so when Created_By_Tb_N_G1 matches none of the six names, this test reads the
				// table left there by earlier code.
				if (long.Parse(dtSearch.Rows[0]["ID_tbl_D_P_A"].ToString()) <= 0) {


					gest2_class._Date_S_G2 = dgGest["Date_S_G2", dgGest.CurrentRow.Index].Value.ToString();
					gest2_class._M_G2 = double.Parse(dgGest["M_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
					gest2_class._M_B_G2 = double.Parse(dgGest["M_B_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
					gest2_class._M_J_G2 = double.Parse(dgGest["M_J_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
					gest2_class._M_GT_G2 = double.Parse(dgGest["M_GT_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
					// The unsettled state clears the date and description and stores ID_tbl_D_P_A
					// as 0, which is the value the scan below treats as unpaid.
					gest2_class._Date_T_G2 = "";
					gest2_class._State_Farsi_T_G2 = "تسویه نشده";
					gest2_class._State_T_G2 = false;
					gest2_class._Dirkard_G2 = int.Parse(dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value.ToString().Replace(",", ""));
					gest2_class._Desc_G2 = "";
					gest2_class._ID_tbl_D_P_A = 0;
					gest2_class._ID_tbl_G2 = long.Parse(dgGest["ID_tbl_G2", dgGest.CurrentRow.Index].Value.ToString());
					gest2_class.Update();

					dgGest["State_Farsi_T_G2", dgGest.CurrentRow.Index].Value = "تسویه نشده";
					dgGest["State_T_G2", dgGest.CurrentRow.Index].Value = false;
					dgGest["Date_T_G2", dgGest.CurrentRow.Index].Value = "";
					dgGest["Dirkard_G2", dgGest.CurrentRow.Index].Value = "0";
					dgGest["Desc_G2", dgGest.CurrentRow.Index].Value = "";
					dgGest["ID_tbl_D_P_A", dgGest.CurrentRow.Index].Value = "0";


					// One unsettled installment is enough to write the not-finished status for the
					// parent ID_tbl_G11.
					gest1_class._ID_tbl_G1 = ID_tbl_G11;
					gest1_class._St_G1 = "اقساط تمام نشده";
					gest1_class.Update_St_G1();


				}


				// The scan below starts after Load_Tagsit_DT returns and reads whatever rows
				// dgGest holds at that point.
				Load_Tagsit_DT();


				// st starts true, so a grid with no rows counts as complete and the parent gets
				// the finished status.
				bool st = true;

				for (int i = 0; i < dgGest.Rows.Count; i++) {

					// A row counts as unpaid only when its id parses to exactly 0, so a negative
					// id does not clear st. For example, ids 15, 0, 22 stop the loop at the second
					// row with st false.
					if (long.Parse(dgGest["ID_tbl_D_P_A", i].Value.ToString()) == 0) {
						st = false;
						break;
					}

				}

				// The finished status is written only when the scan found no zero id; when a zero
				// is found, this block leaves the parent status as it was.
				if (st) {
					//وضعیت اصل گست را اصلاح میکنیم
					gest1_class._ID_tbl_G1 = ID_tbl_G11;
					gest1_class._St_G1 = "اقساط تمام شده";
					gest1_class.Update_St_G1();

				}

				// Set only after every step above completes without an exception.
				Save_Gest = "Is_Saved";
			}

            catch (Exception ff) {

				// Shows the exception message in a right-aligned box with an OK button. The return
				// skips the rest of the handler, so Save_Gest keeps its earlier value.
				MsgBox.ShowMessage(0, ff.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
				return;
            }

        }
	}
}
