/*
 * Lets the user pick the account party and the guarantor party through a modal search dialog,
 * formats the grid, and resets the form. The Space key or the guarantor dropdown opens the dialog
 * just under its combo. Values go to the dialog and come back through shared GlobalVars fields,
 * which are written before ShowDialog and read after it. Typed input is blocked in both combos, so
 * the dialog is the only way to change them. Clear_TextBoxes either reloads the amount from the
 * source record named by Created_By_Tb_N_G1 or resets every field to its default.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using FarsiMessageBox;
using System.Data.SqlClient;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        /// <summary>
        /// Space opens the search only when cmbType is at index 0 or 5; these two branches differ
        /// only in the table argument passed to the dialog. At any other index, Space does nothing
        /// here.
        /// </summary>
        private void cmbTaraf_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                if (cmbType.SelectedIndex == 0)
                {
                    // The modal dialog reads and writes these GlobalVars fields, so they must hold
                    // the current values before ShowDialog.
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
                    GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
                    GlobalVars.Global_ID_tbl = txtID_TarafHesab.Text.Trim();
                    // The search string starts empty here, while the guarantor combo seeds it with
                    // its typed text.
                    GlobalVars.Global_Search_Str = "";
                    Search_Select.frmSearch_Select_Tafsil1 frmSearch_Detail_Hesab = new Search_Select.frmSearch_Select_Tafsil1("frmGest", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                    // Lines the dialog up under the combo. For example, with Right 400 and a
                    // dialog Width of 300, x = 400 - 300 + 23 = 123 and y = Bottom + 34, both in
                    // client coordinates.
                    Point p = new Point(cmbTaraf_Hesab.Right - frmSearch_Detail_Hesab.Width + 23, cmbTaraf_Hesab.Bottom + 34);
                    // A top-level form's Location is in screen coordinates, so the client point is
                    // converted first.
                    Point q = this.PointToScreen(p);
                    frmSearch_Detail_Hesab.Location = q;
                    // ShowDialog blocks until the dialog closes, so the lines below read whatever
                    // it left in GlobalVars.
                    frmSearch_Detail_Hesab.ShowDialog();

                    // An ID of "0" means nothing was chosen, so the name and code are blanked and
                    // the fields don't keep stale text.
                    if (GlobalVars.Global_ID_tbl == "0")
                    {
                        GlobalVars.Global_Name_Hesab_Sarfasl = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = "";
                        GlobalVars.Global_ID_tbl = "0";
                    }
                    cmbTaraf_Hesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                    txtID_TarafHesab.Text = GlobalVars.Global_ID_tbl;
                    // When the form was opened from a tbl_TarafHesab record, the source ID follows
                    // the new choice. The ID text must be numeric, because Int64.Parse throws
                    // otherwise.
                    if (Created_By_Tb_N_G1 == "tbl_TarafHesab")
                        Created_By_Tb_I_G1 = Int64.Parse(GlobalVars.Global_ID_tbl);
                }

                // Same flow as index 0, but it searches "tbl_TarafHesab" instead.
                if (cmbType.SelectedIndex == 5)
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text.Trim();
                    GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
                    GlobalVars.Global_ID_tbl = txtID_TarafHesab.Text.Trim();
                    GlobalVars.Global_Search_Str = "";
                    Search_Select.frmSearch_Select_Tafsil1 frmSearch_Detail_Hesab = new Search_Select.frmSearch_Select_Tafsil1("frmGest", "tbl_TarafHesab", "", "Focus_On_Code");
                    Point p = new Point(cmbTaraf_Hesab.Right - frmSearch_Detail_Hesab.Width + 23, cmbTaraf_Hesab.Bottom + 34);
                    Point q = this.PointToScreen(p);
                    frmSearch_Detail_Hesab.Location = q;
                    frmSearch_Detail_Hesab.ShowDialog();

                    if (GlobalVars.Global_ID_tbl == "0")
                    {
                        GlobalVars.Global_Name_Hesab_Sarfasl = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = "";
                        GlobalVars.Global_ID_tbl = "0";
                    }
                    cmbTaraf_Hesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                    txtID_TarafHesab.Text = GlobalVars.Global_ID_tbl;
                    if (Created_By_Tb_N_G1 == "tbl_TarafHesab")
                        Created_By_Tb_I_G1 = Int64.Parse(GlobalVars.Global_ID_tbl);
                }
            }
            // Return moves on to the guarantor combo, which is the next field in entry order.
            if (e.KeyCode == Keys.Return)
                cmbTaraf_Hesab_Zamen.Focus();
            // Back and Delete are suppressed so the chosen name can't be edited by hand.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                e.SuppressKeyPress = true;
            // Ctrl+V and Ctrl+X are suppressed, which stops paste and cut from changing the text.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Marks every digit, control, letter, punctuation, separator, surrogate and symbol
        /// character as handled, so typing never reaches the combo. Space is a separator, so it
        /// opens the search in KeyDown without also adding a space.
        /// </summary>
        private void cmbTaraf_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }

        /// <summary>
        /// Opening the dropdown shows the search dialog instead of a list. Here the search string
        /// is seeded with the combo's typed text, and the vertical offset is 33.
        /// </summary>
        private void cmbTaraf_Hesab_Zamen_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab_Zamen.Text.Trim();
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab_Zamen.Text.Trim();
            GlobalVars.Global_ID_tbl = txtID_TarafHesab_Zamen.Text.Trim();
            GlobalVars.Global_Search_Str = cmbTaraf_Hesab_Zamen.Text.Trim();
            Search_Select.frmSearch_Select_Tafsil1 frmSearch_Detail_Hesab = new Search_Select.frmSearch_Select_Tafsil1("frmGest", "tbl_TarafHesab", "", "Focus_On_Code");
            Point p = new Point(cmbTaraf_Hesab_Zamen.Right - frmSearch_Detail_Hesab.Width + 23, cmbTaraf_Hesab_Zamen.Bottom + 33);
            Point q = this.PointToScreen(p);
            frmSearch_Detail_Hesab.Location = q;
            frmSearch_Detail_Hesab.ShowDialog();

            if (GlobalVars.Global_ID_tbl == "0")
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = "";
                GlobalVars.Global_Code_Hesab_Sarfasl = "";
                GlobalVars.Global_ID_tbl = "0";
            }
            cmbTaraf_Hesab_Zamen.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_TarafHesab_Zamen.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_TarafHesab_Zamen.Text = GlobalVars.Global_ID_tbl;
        }

        /// <summary>
        /// Space runs the same search as the dropdown, and Return moves focus on to txtDesc.
        /// </summary>
        private void cmbTaraf_Hesab_Zamen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab_Zamen.Text.Trim();
                GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab_Zamen.Text.Trim();
                GlobalVars.Global_ID_tbl = txtID_TarafHesab_Zamen.Text.Trim();
                GlobalVars.Global_Search_Str = cmbTaraf_Hesab_Zamen.Text.Trim();
                Search_Select.frmSearch_Select_Tafsil1 frmSearch_Detail_Hesab = new Search_Select.frmSearch_Select_Tafsil1("frmGest", "tbl_TarafHesab", "", "Focus_On_Code");
                Point p = new Point(cmbTaraf_Hesab_Zamen.Right - frmSearch_Detail_Hesab.Width + 23, cmbTaraf_Hesab_Zamen.Bottom + 33);
                Point q = this.PointToScreen(p);
                frmSearch_Detail_Hesab.Location = q;
                frmSearch_Detail_Hesab.ShowDialog();

                if (GlobalVars.Global_ID_tbl == "0")
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = "";
                    GlobalVars.Global_Code_Hesab_Sarfasl = "";
                    GlobalVars.Global_ID_tbl = "0";
                }
                cmbTaraf_Hesab_Zamen.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                txtCode_TarafHesab_Zamen.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_TarafHesab_Zamen.Text = GlobalVars.Global_ID_tbl;
            }
            if (e.KeyCode == Keys.Return)
                txtDesc.Focus();
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Same character blocking as the account combo, so the guarantor changes only through the
        /// dialog.
        /// </summary>
        private void cmbTaraf_Hesab_Zamen_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
        /// <summary>
        /// Runs on every cell paint. Column 0 gets the 1-based row number, so row index 4 shows 5.
        /// </summary>
        private void dgGest_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgGest.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
                // dgGest[name, row].ColumnIndex resolves each named amount column to its index, so
                // the check does not depend on column order.
                if (e.ColumnIndex == dgGest["M_G2", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGest["M_B_G2", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGest["M_J_G2", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgGest["M_GT_G2", e.RowIndex].ColumnIndex)
                {
                    // Null and empty values are left alone. Others are shown with thousands
                    // separators, so 1234567.8 becomes "1,234,568". Non-numeric text makes
                    // double.Parse throw, and the catch shows the error message.
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch
                (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }
        }

        /// <summary>
        /// Puts the form back into an unsaved state with a fresh number from Create_Number_Gest and
        /// an empty grid and guarantor. Which party and amount fields are reset depends on
        /// Created_By_Tb_N_G1.
        /// </summary>
        private void Clear_TextBoxes()
        {
            Save_Gest = "Not_Saved";
            Create_Number_Gest();
            ID_tbl_G11 = 0;
            dgGest.Rows.Clear();
            cmbTaraf_Hesab_Zamen.Text = "";
            txtCode_TarafHesab_Zamen.Text = "";
            txtID_TarafHesab_Zamen.Text = "0";
            txtModat_Gest.Text = "0";
            txtTedad_Gest.Text = "0";
            txtDarsad_Bahre_Gest.Text = "0";
            txtJarime_Gest.Text = "0";
            txtJam_Malagh_Gest.Text = "0";
            txtJam_Malagh_Bahre.Text = "0";
            txtJam_Malagh_Gabel_Tasviye.Text = "0";
            dtSearch.Dispose();
            // The old and search tables are cleared only when they hold rows.
            if (dtOld_Gest.Rows.Count > 0) { dtOld_Gest.Dispose(); dtOld_Gest.Clear(); }
            if (dtSearch.Rows.Count > 0) { dtSearch.Dispose(); dtSearch.Clear(); }
            // In the new, unsaved state creating and saving are allowed, while the delete button
            // and btnDaryaft_Gest stay off.
            btnijad_Gest.Enabled = true;
            btnSave.Enabled = true;
            btnDel.Enabled = false;
            btnDaryaft_Gest.Enabled = false;
            txtModat_Gest.Enabled = true;
            txtTedad_Gest.Enabled = true;
            cmbType_Bahre_Gest.Enabled = true;
            txtDarsad_Bahre_Gest.Enabled = true;
            txtDate_Start_Gest.Enabled = true;
            // When the form comes from one of these four tables, the party fields are kept and
            // only the amounts are reloaded from that record. Rows[0] requires the record with
            // Created_By_Tb_I_G1 to exist.
            if (Created_By_Tb_N_G1 == "tbl_F_Kh" || Created_By_Tb_N_G1 == "tbl_BB" || Created_By_Tb_N_G1 == "tbl_FF" || Created_By_Tb_N_G1 == "tbl_FBB")
            {
                if (Created_By_Tb_N_G1 == "tbl_F_Kh")
                {
                    // Each branch selects two columns: the first fills txtMablagh and
                    // Mablagh_Bagimande_Factor, and the second fills Mablagh_Jam_Factor.
                    dtSearch = factor_Kharid_class.select("select BAG_F_Kh,J_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + Created_By_Tb_I_G1);
                    txtMablagh.Text = dtSearch.Rows[0]["BAG_F_Kh"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtSearch.Rows[0]["BAG_F_Kh"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtSearch.Rows[0]["J_F_Kh"].ToString());
                }
                else if (Created_By_Tb_N_G1 == "tbl_BB")
                {
                    dtSearch = factor_Kharid_class.select("select BAG_BB,J_F_BB from tbl_BB where ID_tbl_BB=" + Created_By_Tb_I_G1);
                    txtMablagh.Text = dtSearch.Rows[0]["BAG_BB"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtSearch.Rows[0]["BAG_BB"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtSearch.Rows[0]["J_F_BB"].ToString());

                }
                else if (Created_By_Tb_N_G1 == "tbl_FF")
                {
                    dtSearch = factor_Kharid_class.select("select BG_F,J_F from tbl_FF where ID_tbl_FF=" + Created_By_Tb_I_G1);
                    txtMablagh.Text = dtSearch.Rows[0]["BG_F"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtSearch.Rows[0]["BG_F"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtSearch.Rows[0]["J_F"].ToString());
                }

                else if (Created_By_Tb_N_G1 == "tbl_FBB")
                {
                    dtSearch = factor_Kharid_class.select("select BG_FBB,J_F_FBB from tbl_FBB where ID_tbl_FBB=" + Created_By_Tb_I_G1);
                    txtMablagh.Text = dtSearch.Rows[0]["BG_FBB"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtSearch.Rows[0]["BG_FBB"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtSearch.Rows[0]["J_F_FBB"].ToString());
                }
                // The amount is made editable only when Mablagh_Bagimande_Factor is positive;
                // otherwise txtMablagh keeps its current Enabled state.
                if (Mablagh_Bagimande_Factor > 0)
                    txtMablagh.Enabled = true;
            }
            else
            {
                // With no source table, everything returns to defaults: the combos are enabled,
                // the IDs are "0" and the text is blank.
                cmbType.Enabled = true;
                cmbTaraf_Hesab.Enabled = true;
                cmbMored.Enabled = true;
                txtMablagh.Enabled = true;
                Mablagh_Bagimande_Factor = 0;
                Mablagh_Jam_Factor = 0;
                Date_Factor = "";
                LState.Text = "";
                cmbMored.Text = "0";
                txtID_Mored.Text = "0";
                cmbTaraf_Hesab.Text = "";
                txtCode_TarafHesab.Text = "";
                txtID_TarafHesab.Text = "0";
                txtMablagh.Text = "0";
                txtDesc.Text = "";
                // The start date defaults to today, converted by Tarikh_Shamsi.miladi_to_shamsi.
                txtDate_Start_Gest.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                cmbType_Bahre_Gest.SelectedIndex = 0;
                cmbType.SelectedIndex = 0;
                // Zeroing Created_By_Tb_I_G1 detaches the form from any earlier source record.
                Created_By_Tb_I_G1 = 0;
                ID_tbl_G11 = 0;
            }
        }
    }
}
