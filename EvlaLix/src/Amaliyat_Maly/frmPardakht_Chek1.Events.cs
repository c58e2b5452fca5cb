/*
 * Event handlers for a check payment form. The radio buttons set the pair rdoEnglish_Chek_Text and
 * rdoPersian_Chek_Text. rdoTazmini also picks an account code and looks up that code's name in
 * tbl_Sarfasl. Clicking or entering a row of DGBlank_Chek copies its check number into TN_Chek.
 * Enter moves focus TDate_Pardakht_Chek → TDate_Saresid_Chek → TMablagh_Chek → TDesc_Chek →
 * btnSave, Ctrl+S runs btnSave_Click and Escape closes. Closing can be cancelled when no status
 * rows exist, and once closed the shared DataTables are disposed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;

namespace EvlaLix.Amaliyat_Maly
{
	public partial class frmPardakht_Chek1 : Form
	{
		/// <summary>
		/// The fields are set whether the radio was checked or unchecked, since Checked is not
		/// tested.
		/// </summary>
		private void rdoNagdi_CheckedChanged(object sender, EventArgs e)
		{
			rdoEnglish_Chek_Text = "rdoNagdi";
			rdoPersian_Chek_Text = "نقدی";
		}

		private void rdoBatel_Shode_CheckedChanged(object sender, EventArgs e)
		{
			rdoEnglish_Chek_Text = "rdoBatel_Shode";
			rdoPersian_Chek_Text = "باطل شده";
		}

		private void rdoTazmini_CheckedChanged(object sender, EventArgs e)
		{
			rdoEnglish_Chek_Text = "rdoTazmini";
			rdoPersian_Chek_Text = "تضمینی";
			// Each branch writes a fixed code into the textbox and then queries tbl_Sarfasl by
			// that trimmed text. Rows[0] of the result becomes the combo's text, so unchecking
			// rdoTazmini switches back to the other code and its name.
			if (rdoTazmini.Checked)
			{
				TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = "710102001";
				dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim() + "'");
				cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
			}
			else
			{
				TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = "210102001";
				dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim() + "'");
				cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
			}
		}

		private void DGBlank_Chek_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// A RowIndex of -1 means the column header was clicked.
				if (DGBlank_Chek.Rows.Count <= 0 || e.RowIndex < 0)
				{
					return;
				}
				// The value is read from CurrentRow, not from e.RowIndex.
				TN_Chek.Text = DGBlank_Chek["N_Ch_DGBlank_Chek", DGBlank_Chek.CurrentRow.Index].Value.ToString();
			}
			catch (Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}

		private void DGBlank_Chek_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// This repeats the CellClick lookup so that moving between rows with the keyboard
				// also fills TN_Chek.
				if (e.RowIndex >= 0)
				{
					TN_Chek.Text = DGBlank_Chek["N_Ch_DGBlank_Chek", DGBlank_Chek.CurrentRow.Index].Value.ToString();
				}
			}
			catch (Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}

		private void DGBlank_Chek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// The first cell gets a 1-based row number on every format pass; row index 4 shows 5.
			DGBlank_Chek.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
		}

		private void frmPardakht_Chek_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The check only applies when Close_This_Page_Without_Update is not
			// "Close_Without_Update" and ID_tbl_P_Ch11 is non-zero. If dtOld_V_P_ch then has no
			// rows, the close is blocked.
			if (Close_This_Page_Without_Update != "Close_Without_Update" && ID_tbl_P_Ch11 != 0)
			{
				if (dtOld_V_P_ch.Rows.Count <= 0)
				{
					FarsiMessageBox.MsgBox.ShowMessage(0, ".وضعیتی باید برای چک انتخاب شود", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					e.Cancel = true;
				}
			}
		}

		private void frmPardakht_Chek_KeyDown(object sender, KeyEventArgs e)
		{
			// ModifierKeys must equal Control exactly, so Ctrl+Shift+S does not save.
			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
			{
				btnSave_Click(null, null);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void frmPardakht_Chek_FormClosed(object sender, FormClosedEventArgs e)
		{
			dtPardakht_Chek.Dispose();
			dtOld_V_P_ch.Dispose();
			dtBlank_Check.Dispose();
			dtSearch.Dispose();
		}

		private void TN_Chek_Search_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TMablagh_Chek.Focus();
			}
		}

		private void TMablagh_Chek_KeyDown(object sender, KeyEventArgs e)
		{
			// Paste and cut are blocked because the KeyPress filter only sees typed characters,
			// not text from the clipboard.
			if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
			{
				e.SuppressKeyPress = true;
			}
			if (e.KeyCode == Keys.Return)
			{
				TDesc_Chek.Focus();
			}
		}

		private void TMablagh_Chek_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Only the digits 0-9 and backspace pass; '.', '-' and spaces are rejected.
			if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void TDate_Pardakht_Chek_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TDate_Saresid_Chek.Focus();
			}
		}

		private void TDate_Saresid_Chek_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				TMablagh_Chek.Focus();
			}
		}

		private void TDesc_Chek_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				btnSave.Focus();
			}
		}

		private void TMablagh_Chek_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (TMablagh_Chek.Text != string.Empty)
				{
					// Commas are stripped before parsing and put back by "#,0", so typing 8 after
					// "1,234" gives "12,348". Select puts the caret at the end, since replacing
					// Text resets it.
					TMablagh_Chek.Text = double.Parse(TMablagh_Chek.Text.Trim().Replace(",", "")).ToString("#,0");
					TMablagh_Chek.Select(TMablagh_Chek.TextLength, 0);
				}
				else
				{
					// Clearing the box yields "0"; typing 5 after it gives "05", which the next
					// pass parses to 5.
					TMablagh_Chek.Text = "0";
				}
			}
			catch (Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}

		private void frmPardakht_Chek1_KeyDown(object sender, KeyEventArgs e)
		{
			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
			{
				btnSave_Click(null, null);
			}
			else if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		/// <summary>
		/// This has the same rule as frmPardakht_Chek_FormClosing.
		/// </summary>
		private void frmPardakht_Chek1_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (Close_This_Page_Without_Update != "Close_Without_Update" && ID_tbl_P_Ch11 != 0)
			{
				if (dtOld_V_P_ch.Rows.Count <= 0)
				{
					FarsiMessageBox.MsgBox.ShowMessage(0, ".وضعیتی باید برای چک انتخاب شود", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
					e.Cancel = true;
				}
			}
		}

		private void frmPardakht_Chek1_FormClosed(object sender, FormClosedEventArgs e)
		{
			dtPardakht_Chek.Dispose();
			dtOld_V_P_ch.Dispose();
			dtBlank_Check.Dispose();
			dtSearch.Dispose();
		}

		private void dgDaryaft_Konandegan_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			try
			{
				dgDaryaft_Konandegan.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
				// Only the display value of the Bedehkar_S2 column is changed; e.g. 2500000 shows
				// as 2,500,000. The cell's stored value stays as it is.
				if (e.ColumnIndex == dgDaryaft_Konandegan["Bedehkar_S2", e.RowIndex].ColumnIndex && e.Value != null && e.Value.ToString() != string.Empty)
				{
					e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
				}
			}
			catch (Exception ex)
			{
				FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created components; it is disposed only on an explicit
			// Dispose, not from a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
