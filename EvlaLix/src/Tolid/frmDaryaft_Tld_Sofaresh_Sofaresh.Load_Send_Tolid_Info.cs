/*
 * Loads a chosen production-send record, found by the id in txtID_tbl_Send_Tld_Sofaresh, into this
 * form's text boxes and its three grids, and works out a rounded cost per unit. The id is chosen
 * in a search dialog opened by pressing Space in cmbNumber_Send_Tld_Sofaresh or by opening its
 * drop-down. The dialog hands the chosen id back through the shared
 * ClassLayer.GlobalVars.Global_ID_tbl. A value of "0" clears the form, and any other value calls
 * Load_Send_Tolid_Info, which in turn calls Load_Mnd_Kala once the materials grid is bound. The
 * combo box's key handlers block typing, deleting, cutting and pasting, so the dialog is the only
 * way to set it.
 */
namespace EvlaLix.Tolid
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using DorlaRex;

public partial class frmDaryaft_Tld_Sofaresh_Sofaresh : System.Windows.Forms.Form {

			#region Load
		/// <summary>
		/// Needs txtID_tbl_Send_Tld_Sofaresh to hold an integer, or Int64.Parse throws. Any
		/// exception stops the load and is shown in a message box, so fields filled before the
		/// failing step keep their new values.
		/// </summary>
		private void Load_Send_Tolid_Info() {
			try {
				// Resets the running total so that a reload does not add onto the previous
				// record's amounts.
				Mablagh_Bahaye_Tamam_Shode = 0;
				// DataSource is set to null before Rows.Clear because a DataGridView throws on
				// Rows.Clear while it is data-bound.
				dgMavad.DataSource = null;
				dgMavad.Rows.Clear();

				dgHaz.DataSource = null;
				dgHaz.Rows.Clear();

				cmbNumber_Send_Tld_Sofaresh.Text = "";
				txtTedad_Send_Tld_Sofaresh.Text = "";
				txtName_Anbar_Mavad.Text = "";
				txtCode_Anbar_Mavad.Text = "";
				txtID_tbl_Kala_Product.Text = "";
				txtName_Kala_Product.Text = "";
				txtCode_Kala_Product.Text = "";
				txtMblg_Haz.Text = "";
				txtDt_Send_Tld_Sofaresh.Text = "";
				// The project id goes back to "0" rather than to an empty string.
				txtID_tbl_Tld_Prj.Text = "0";
				txtName_Tld_Prj.Text = "";
				txtCode_Tld_Prj.Text = "";
				txtName_Khat_Tld.Text = "";
				txtDc_Send_Tld_Sofaresh.Text = "";

			// Row 0 of this table supplies every header field below. If no row comes back, Rows[0]
			// throws and the cleared fields stay empty. Later the whole table also becomes
			// dgMavad's source.
			dtOld_Send_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors(
						"Proc_tbl_Daryaft_Tld_Sofaresh", "Call_Send_IN_FrmDaryaft_Sofaresh",
						Int64.Parse(txtID_tbl_Send_Tld_Sofaresh.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
						"", "frmDaryaft_Tld_Sofaresh_Sofaresh");

				cmbNumber_Send_Tld_Sofaresh.Text = dtOld_Send_Tolid.Rows[0]["Number_Send_Tld_Sofaresh"].ToString();
				txtTedad_Send_Tld_Sofaresh.Text = dtOld_Send_Tolid.Rows[0]["Tedad_Send_Tld_Sofaresh"].ToString();
				// txtID_tbl_Anbar_Mavad is not cleared above but is overwritten here.
				// Load_Mnd_Kala parses it as an int for each material row.
				txtID_tbl_Anbar_Mavad.Text = dtOld_Send_Tolid.Rows[0]["ID_tbl_Anbar"].ToString();
				txtName_Anbar_Mavad.Text = dtOld_Send_Tolid.Rows[0]["Name_Anbar_Mavad"].ToString();
				txtCode_Anbar_Mavad.Text = dtOld_Send_Tolid.Rows[0]["Code_Anbar_Mavad"].ToString();
				txtID_tbl_Kala_Product.Text = dtOld_Send_Tolid.Rows[0]["ID_tbl_Kala_Product"].ToString();
				txtName_Kala_Product.Text = dtOld_Send_Tolid.Rows[0]["Name_Kala_Product"].ToString();
				txtCode_Kala_Product.Text = dtOld_Send_Tolid.Rows[0]["Code_Kala_Product"].ToString();
				txtDt_Send_Tld_Sofaresh.Text = dtOld_Send_Tolid.Rows[0]["Dt_Begin"].ToString();
				txtID_tbl_Tld_Prj.Text = dtOld_Send_Tolid.Rows[0]["ID_tbl_Tld_Prj"].ToString();
				txtName_Tld_Prj.Text = dtOld_Send_Tolid.Rows[0]["Name_Tld_Prj"].ToString();
				txtCode_Tld_Prj.Text = dtOld_Send_Tolid.Rows[0]["Code_Tld_Prj"].ToString();
				txtName_Khat_Tld.Text = dtOld_Send_Tolid.Rows[0]["Name_Khat_Tld"].ToString();
				txtDc_Send_Tld_Sofaresh.Text = dtOld_Send_Tolid.Rows[0]["Dc_Send_Tld_Sofaresh"].ToString();

				#region Factors
				// The fiscal-year id and the send id are joined into the SQL text. The send id is
				// parsed to Int64 first, so only a number goes into the query. The iif maps the
				// stored Type_Kharid code to a display label.
				dtOld_Factors = s1_class.select(@"select N_F_Kh,Name_TarafHesab,Date_F_Kh,J_F_Kh,
	                                                    ID_tbl_S1,Desc_F_Kh,J_Hz_F_Kh,Tkh_A_F_Kh,tbl_F_Kh.ID_tbl_F_Kh, 
														iif(Type_Kharid=N'Kharid_Dakheli',N'خرید داخلی',N'خرید وارداتی')as Type_Kharid,
														ID_tbl_F_STld_Sofaresh,tbl_F_STld_Sofaresh.ID_tbl_SalMaly,
														ID_tbl_SalMaly_F,Title_SalMaly,Username
                                                from tbl_F_STld_Sofaresh
                                                inner join tbl_F_Kh on tbl_F_STld_Sofaresh.ID_tbl_F_Kh=tbl_F_Kh.ID_tbl_F_Kh
                                                inner join tbl_TarafHesab on tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                inner join tbl_SalMaly on tbl_F_Kh.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                inner join tbl_Users on tbl_F_Kh.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                where tbl_F_STld_Sofaresh.ID_tbl_SalMaly="
								+ ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + @" and ID_tbl_Send_Tld_Sofaresh="
								+ Int64.Parse(txtID_tbl_Send_Tld_Sofaresh.Text).ToString());

				// dgFactor is cleared and then rows are appended to it here. The first cell is
				// left empty, and the ids are kept in the last columns.
				dgFactor.Rows.Clear();
				// Each value must line up with dgFactor's column order: an empty first cell,
				// twelve display fields, then the three ids at the end.
				for (int i = 0; i < dtOld_Factors.Rows.Count; i++) {
					dgFactor.Rows.Add(
									"",
									dtOld_Factors.Rows[i]["Title_SalMaly"].ToString(),
									dtOld_Factors.Rows[i]["N_F_Kh"].ToString(),
									dtOld_Factors.Rows[i]["Name_TarafHesab"].ToString(),
									dtOld_Factors.Rows[i]["Date_F_Kh"].ToString(),
									dtOld_Factors.Rows[i]["J_F_Kh"].ToString(),
									dtOld_Factors.Rows[i]["ID_tbl_S1"].ToString(),
									dtOld_Factors.Rows[i]["Desc_F_Kh"].ToString(),
									dtOld_Factors.Rows[i]["J_Hz_F_Kh"].ToString(),
									dtOld_Factors.Rows[i]["Tkh_A_F_Kh"].ToString(),
									dtOld_Factors.Rows[i]["Type_Kharid"].ToString(),
									dtOld_Factors.Rows[i]["Username"].ToString(),
									dtOld_Factors.Rows[i]["ID_tbl_F_Kh"].ToString(),
									dtOld_Factors.Rows[i]["ID_tbl_SalMaly"].ToString(),
									dtOld_Factors.Rows[i]["ID_tbl_F_STld_Sofaresh"].ToString()
									);
				}
				#endregion
				dtOld_Haz = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Haz_STld_Sofaresh",
					"Load_Aglam_Haz", Int64.Parse(txtID_tbl_Send_Tld_Sofaresh.Text),
					ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
					"", "frmSend_Tld_Sofaresh");

				// The Haz grid is bound straight to the table, unlike dgFactor, whose rows are
				// added by hand.
				dgHaz.DataSource = dtOld_Haz;

				// The total is rebuilt from the Haz rows. A Mblg_Bed value that is empty or not
				// numeric makes double.Parse throw, which ends the load in the catch.
				Mablagh_Bahaye_Tamam_Shode = 0;
				for (int i = 0; i < dtOld_Haz.Rows.Count; i++)
					Mablagh_Bahaye_Tamam_Shode += double.Parse(dtOld_Haz.Rows[i]["Mblg_Bed"].ToString());

				// txtMblg_Haz shows only the Haz sum, because the material amounts are added after
				// this line.
				txtMblg_Haz.Text = Mablagh_Bahaye_Tamam_Shode.ToString();

				// The materials grid is bound only when row 0 has an ID_tbl_Kala that is neither
				// empty nor "0". Otherwise dgMavad stays empty and the total is the Haz sum alone.
				if (dtOld_Send_Tolid.Rows[0]["ID_tbl_Kala"].ToString() != "" && dtOld_Send_Tolid.Rows[0]["ID_tbl_Kala"].ToString() != "0") {

					dgMavad.DataSource = dtOld_Send_Tolid;
					// Must run after the binding above, because Load_Mnd_Kala walks dgMavad's
					// rows.
					Load_Mnd_Kala();

					for (int i = 0; i < dgMavad.Rows.Count; i++)
						Mablagh_Bahaye_Tamam_Shode += double.Parse(dgMavad["Mablagh_Sadere", i].Value.ToString().Trim());
				}
				// Gives the unit price as the rounded total divided by the quantity. For example,
				// a Haz sum of 1000 plus materials of 2500 gives 3500; over a quantity of 4 that
				// is 875, and over 3 it is 1166.67, which rounds to 1167. A quantity of 0 gives an
				// infinite or NaN result rather than an exception.
				txtFi.Text = Math.Round(Mablagh_Bahaye_Tamam_Shode / double.Parse(txtTedad_Send_Tld_Sofaresh.Text)).ToString();
			} catch (Exception ex) {
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
					System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
			}
		}
		#endregion
		#region Controls Events
		private void cmbNumber_Send_Tld_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			try {
				if (e.KeyCode == Keys.Space) {
					// Global_ID_tbl is seeded with the current id before the dialog opens. The
					// dialog writes the chosen id back into it, so if the dialog leaves it
					// unchanged, the same record reloads.
					ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_Send_Tld_Sofaresh.Text;
					// The dialog is placed 260 pixels left of the combo's right edge and 27 pixels
					// below its bottom. Those client coordinates are turned into screen
					// coordinates for the dialog's Location.
					Point MemberTxtpoints = new Point(cmbNumber_Send_Tld_Sofaresh.Right - 260,
						cmbNumber_Send_Tld_Sofaresh.Bottom + 27);
					Point MemberTxtlocation = this.PointToScreen(MemberTxtpoints);
					EvlaLix.Search_Select.frmSearch_Select_DP frmSelSearch = new EvlaLix.Search_Select.frmSearch_Select_DP("tbl_Send_Tld_Sofaresh*"+ID_tbl_Daryaft_Tld_Sofaresh1);
					frmSelSearch.Location = MemberTxtlocation;
					// ShowDialog blocks until the dialog closes, so the next line reads the id the
					// dialog chose.
					frmSelSearch.ShowDialog();
					txtID_tbl_Send_Tld_Sofaresh.Text = ClassLayer.GlobalVars.Global_ID_tbl;

					// "0" means no selection. Unlike Load_Send_Tolid_Info, this branch also clears
					// txtFi.
					if (ClassLayer.GlobalVars.Global_ID_tbl == "0") {
						dgFactor.DataSource = null;
						dgFactor.Rows.Clear();
						dtOld_Factors.Dispose();

						dtOld_Send_Tolid.Dispose();
						dgMavad.DataSource = null;
						dgMavad.Rows.Clear();

						dgHaz.DataSource = null;
						dgHaz.Rows.Clear();

						cmbNumber_Send_Tld_Sofaresh.Text = "";
						txtTedad_Send_Tld_Sofaresh.Text = "";
						txtName_Anbar_Mavad.Text = "";
						txtCode_Anbar_Mavad.Text = "";
						txtID_tbl_Kala_Product.Text = "";
						txtName_Kala_Product.Text = "";
						txtCode_Kala_Product.Text = "";
						txtMblg_Haz.Text = "";
						txtDt_Send_Tld_Sofaresh.Text = "";
						txtID_tbl_Tld_Prj.Text = "0";
						txtName_Tld_Prj.Text = "";
						txtCode_Tld_Prj.Text = "";
						txtName_Khat_Tld.Text = "";
						txtDc_Send_Tld_Sofaresh.Text = "";
						txtFi.Text = "";

					} else
						Load_Send_Tolid_Info();

				}

				// These checks run on every key, not only after Space, so the combo's text cannot
				// be erased, cut or pasted.
				if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
					e.SuppressKeyPress = true;
				if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
					e.SuppressKeyPress = true;
			} catch (Exception ex) {
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
					System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
			}
		}
		/// <summary>
		/// Does the same as the Space branch of the KeyDown handler but has no try block of its
		/// own. Load_Send_Tolid_Info catches its own errors.
		/// </summary>
		private void cmbNumber_Send_Tld_DropDown(object sender, System.EventArgs e) {
			ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_Send_Tld_Sofaresh.Text;
			Point MemberTxtpoints = new Point(cmbNumber_Send_Tld_Sofaresh.Right - 260,
				cmbNumber_Send_Tld_Sofaresh.Bottom + 27);
			Point MemberTxtlocation = this.PointToScreen(MemberTxtpoints);
			EvlaLix.Search_Select.frmSearch_Select_DP frmSelSearch = new EvlaLix.Search_Select.frmSearch_Select_DP("tbl_Send_Tld_Sofaresh*"+ID_tbl_Daryaft_Tld_Sofaresh1);
			frmSelSearch.Location = MemberTxtlocation;
			frmSelSearch.ShowDialog();
			txtID_tbl_Send_Tld_Sofaresh.Text = ClassLayer.GlobalVars.Global_ID_tbl;
			if (ClassLayer.GlobalVars.Global_ID_tbl == "0") {
				dgFactor.DataSource = null;
				dgFactor.Rows.Clear();
				dtOld_Factors.Dispose();

				dtOld_Send_Tolid.Dispose();
				dgMavad.DataSource = null;
				dgMavad.Rows.Clear();

				dgHaz.DataSource = null;
				dgHaz.Rows.Clear();

				cmbNumber_Send_Tld_Sofaresh.Text = "";
				txtTedad_Send_Tld_Sofaresh.Text = "";
				txtName_Anbar_Mavad.Text = "";
				txtCode_Anbar_Mavad.Text = "";
				txtID_tbl_Kala_Product.Text = "";
				txtName_Kala_Product.Text = "";
				txtCode_Kala_Product.Text = "";
				txtMblg_Haz.Text = "";
				txtDt_Send_Tld_Sofaresh.Text = "";
				txtID_tbl_Tld_Prj.Text = "0";
				txtName_Tld_Prj.Text = "";
				txtCode_Tld_Prj.Text = "";
				txtName_Khat_Tld.Text = "";
				txtDc_Send_Tld_Sofaresh.Text = "";
				txtFi.Text = "";

			} else
				Load_Send_Tolid_Info();
		}
		/// <summary>
		/// Digits, letters, control characters, punctuation, separators, surrogates and symbols are
		/// all marked handled. Almost no typed character reaches the combo's text.
		/// </summary>
		private void cmbNumber_Send_Tld_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (Char.IsDigit(e.KeyChar))
				e.Handled = true;
			else if (Char.IsControl(e.KeyChar))
				e.Handled = true;
			else if (Char.IsLetter(e.KeyChar))
				e.Handled = true;
			else if (Char.IsPunctuation(e.KeyChar))
				e.Handled = true;
			else if (Char.IsSeparator(e.KeyChar))
				e.Handled = true;
			else if (Char.IsSurrogate(e.KeyChar))
				e.Handled = true;
			else if (Char.IsSymbol(e.KeyChar))
				e.Handled = true;
			else
				e.Handled = false;
		}
		/// <summary>
		/// Rewrites the quantity with at most four decimals, so "12.500000" becomes "12.5". Text
		/// that does not parse as a number makes Double.Parse throw from this handler.
		/// </summary>
		private void txtTedad_Send_Tld_Sofaresh_TextChanged(object sender, System.EventArgs e) {
			if (txtTedad_Send_Tld_Sofaresh.Text.Trim() != string.Empty)
				txtTedad_Send_Tld_Sofaresh.Text = Double.Parse(txtTedad_Send_Tld_Sofaresh.Text).ToString("0.####");
		}
		#endregion
		/// <summary>
		/// Makes one stored-procedure call per material row, using the row's ID_tbl_Kala, the
		/// warehouse id and the fiscal year. The first result row's Mnd_Kala is written into that
		/// row's Mnd_Kala cell. An error stops the loop, and rows already filled keep their values.
		/// </summary>
		private void Load_Mnd_Kala() {
			try {
				for (int i = 0; i < dgMavad.Rows.Count; i++) {
					dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala",
						Int64.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()),
						int.Parse(txtID_tbl_Anbar_Mavad.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
						"one", "@frmDaryaft_Tld_Sofaresh");

					// Only the first result row is read. An empty result throws here and ends the
					// loop in the catch.
					dgMavad["Mnd_Kala", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();
				}

			}
			catch (Exception ex) {
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation,
					System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
			}
		}
	}
}
