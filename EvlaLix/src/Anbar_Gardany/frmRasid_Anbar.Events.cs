/*
 * Handles the events of the warehouse receipt form: loading a new or saved receipt, guarding the
 * close and new-receipt actions against unsaved changes, choosing the deliverer, carrier and
 * source purchase invoice, and editing the item grid fed from an item search panel. Search pages
 * get their input and return their result through GlobalVars fields, which are set just before a
 * dialog is shown and read right after it closes. The Call_Search_TarafHesab_Khodro_Page flag is
 * turned off whenever code writes into the deliverer or carrier boxes, so their TextChanged
 * handlers react only to the user. Save_Final_Factor and Close_This_Page_Without_Update are string
 * flags shared by the save, new and close paths.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmRasid_Anbar : Form
    {
        // Fills the warehouse list; a new receipt gets today's date and the next number, a saved
        // one is loaded.
        private void frmRasid_Anbar_Load(object sender, EventArgs e)
        {
            try
            {
                // The flag stays off while defaults are written, so setting the deliverer id and
                // other boxes cannot open the account-party search during load.
                Call_Search_TarafHesab_Khodro_Page = false;
                Load_Anbar();
                cmbTyp_Rsd.SelectedIndex = 0;
                txtID_Typ_Rsd.Text = "0";
                txtID_tbl_TarafHesab_TahvilDahande.Text = "0";
                txtDt_Rsd.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                Call_Search_TarafHesab_Khodro_Page = true;
                Search_Kala();
                // A positive ID_tbl_Rsd1 means an existing receipt is being opened; otherwise a
                // number is generated and the receipt is marked Not_Saved, so the close and new
                // paths ask before dropping it.
                if (ID_tbl_Rsd1 > 0) Load_Dt_Rasid();
                else { Create_Number_Rasid(); Save_Final_Factor = "Not_Saved"; }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Closing with unsaved changes asks whether to save them first, as the new-receipt button
        // does; an edit left unsaved is written back from the loaded copy.
        private void frmRasid_Anbar_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // No prompt is shown when the new-receipt path has already decided to close
                // (Close_Without_Update) or when the receipt is stored.
                if (Close_This_Page_Without_Update == "Close_Without_Update" || Save_Final_Factor == "Is_Saved") return;
                // A new receipt with no rows has nothing to lose, so it closes silently.
                if (ID_tbl_Rsd1 == 0 && dg.Rows.Count == 0) return;
                DialogResult SelectedChoice = MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات رسید انبار جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله",
                   MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                // The results are acted on as the message box returns them: Cancel saves, Yes
                // keeps the form open, and No leaves without saving.
                if (SelectedChoice == DialogResult.Cancel)
                {
                    // btnSave_Click is called directly and its outcome is read back from
                    // Save_Final_Factor; if that is still Not_Saved, the form stays open.
                    btnSave_Click(null, null);
                    if (Save_Final_Factor == "Not_Saved") e.Cancel = true;
                }
                else if (SelectedChoice == DialogResult.Yes) e.Cancel = true;
                else if (SelectedChoice == DialogResult.No && ID_tbl_Rsd1 != 0)
                {
                    // When Chek_AllReady_Updated returns false for the loaded copy, the form
                    // closes with no rewrite; a failed rewrite keeps it open.
                    if (!RasidAnbar_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Rsd1)) return;
                    if (!Rewrite_Factor_And_Sanad_Function()) e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Starts a fresh receipt after first offering to save the current one, by the same rules
        /// as closing the form.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Calls Call_Sanad_By_Type1 of Proc_Asnad for Global_ID_tbl_SalMaly, filtered on
                // Type_ES1 = Ekhtetamye; if it returns any row, the form is cleared at once with
                // no save prompt.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmRasid_Anbar");
                if (dtSearch.Rows.Count > 0)
                {
                    Clear_Values();
                    return;
                }
                // The prompt appears only for unsaved work, meaning an opened receipt or at least
                // one grid row.
                if (Save_Final_Factor == "Not_Saved" && (ID_tbl_Rsd1 != 0 || dg.Rows.Count > 0))
                {
                    DialogResult SelectedChoice = MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات رسید انبار جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله",
                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                    if (SelectedChoice == DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (Save_Final_Factor == "Not_Saved") return;
                    }
                    else if (SelectedChoice == DialogResult.Yes) return;
                    else if (SelectedChoice == DialogResult.No && ID_tbl_Rsd1 != 0)
                    {
                        // Here a false result closes the whole form instead of clearing it; the
                        // Close_Without_Update flag makes FormClosing return early, so the
                        // question is not asked twice.
                        if (!RasidAnbar_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Rsd1))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }
                        // If the rewrite fails, the current receipt stays on screen and nothing is
                        // cleared.
                        if (!Rewrite_Factor_And_Sanad_Function()) return;
                    }
                }
                Clear_Values();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #region Enter moves to the next box
        /// <summary>
        /// Return walks the header fields in order: number, date, warehouse and deliverer, and then
        /// the carrier and description through their own handlers.
        /// </summary>
        private void txtN_Rsd_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) txtDt_Rsd.Focus(); }
        private void txtDt_Rsd_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) cmbAnbar.Focus(); }
        private void cmbAnbar_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) CmbTahvilDahande.Focus(); }
        private void cmbTyp_Rsd_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) cmbN_Typ_Rsd.Focus(); }
        private void txtDc_Rsd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // With an empty grid a first row is added, so focus lands on an editable row.
            if (dg.Rows.Count == 0) btnAdd_Row();
            dg.Focus();
        }
        #endregion

        #region Warehouse
        private void cmbAnbar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After a warehouse change, the item selected in the search grid is shown again;
            // nothing happens when there is no search row or no item id.
            if (DGSearch.CurrentRow != null && DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value != null)
                Show_Kala_Information(long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString()));
        }

        private void btnRefresh_Anbar_Click(object sender, EventArgs e)
        {
            try { Load_Anbar(); }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Deliverer (tbl_TarafHesab) and carrier (tbl_Khod)
        // Opens the account-party search under the deliverer box and takes its choice.
        private void Select_TahvilDahande(string Search_Str)
        {
            // The search page starts from the current name, code and id and overwrites the same
            // GlobalVars fields with the user's choice.
            GlobalVars.Global_Name_Hesab_Sarfasl = CmbTahvilDahande.Text.Trim();
            GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab_TahvilDahande.Text.Trim();
            GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_TahvilDahande.Text.Trim();
            GlobalVars.Global_Search_Str = Search_Str;
            // Turned off because writing the result into CmbTahvilDahande.Text below would
            // otherwise fire TextChanged and reopen this search.
            Call_Search_TarafHesab_Khodro_Page = false;
            Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmRasid_Anbar", "tbl_TarafHesab(All)", "", "Focus_On_Code");
            // The dialog's right edge lines up with the box's right edge, 3 pixels below the box.
            frm.Location = this.PointToScreen(new Point(CmbTahvilDahande.Right - frm.Width, CmbTahvilDahande.Bottom + 3));
            frm.ShowDialog();
            // An id of "0" means nothing was chosen, so the name and code are blanked and the box
            // ends empty with id 0.
            if (GlobalVars.Global_ID_tbl == "0")
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = "";
                GlobalVars.Global_Code_Hesab_Sarfasl = "";
            }
            CmbTahvilDahande.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            lblCode_TarafHesab_TahvilDahande.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab_TahvilDahande.Text = GlobalVars.Global_ID_tbl;
            Call_Search_TarafHesab_Khodro_Page = true;
        }

        private void CmbTahvilDahande_TextChanged(object sender, EventArgs e)
        {
            // Each character the user types opens the search, with the box's trimmed text as the
            // search string; text written by code is ignored because the flag is off at that time.
            if (Call_Search_TarafHesab_Khodro_Page) Select_TahvilDahande(CmbTahvilDahande.Text.Trim());
        }

        private void CmbTahvilDahande_DropDown(object sender, EventArgs e)
        {
            Select_TahvilDahande("");
        }

        private void CmbTahvilDahande_KeyDown(object sender, KeyEventArgs e)
        {
            // Space opens the search unfiltered, and Return moves on to the carrier box.
            if (e.KeyCode == Keys.Space) Select_TahvilDahande("");
            if (e.KeyCode == Keys.Return) cmbHamlKonande.Focus();
            // Backspace, Delete, cut and paste are blocked, so the text changes only by typing,
            // which goes through the search, or by the search's result.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V)) e.SuppressKeyPress = true;
        }

        // The carrier list holds the vehicles of tbl_Khod; the chosen one's id goes to
        // txtID_tbl_Khod.
        private void cmbHamlKonande_DropDown(object sender, EventArgs e)
        {
            try
            {
                // The list is fetched again on every drop-down, so vehicles added elsewhere appear
                // without reopening the form.
                Call_Search_TarafHesab_Khodro_Page = false;
                // Rebinding the DataSource replaces the shown text, so the old text is kept and
                // put back after the selection is cleared.
                string Text_Old = cmbHamlKonande.Text;
                cmbHamlKonande.DataSource = anbar_class.select("select ID_tbl_Khod,Nm_Khod from tbl_Khod order by Nm_Khod");
                cmbHamlKonande.DisplayMember = "Nm_Khod";
                cmbHamlKonande.ValueMember = "ID_tbl_Khod";
                cmbHamlKonande.SelectedIndex = -1;
                cmbHamlKonande.Text = Text_Old;
                Call_Search_TarafHesab_Khodro_Page = true;
            }
            catch (Exception ex)
            {
                // The flag is turned back on here as well, so an error cannot leave the carrier
                // and deliverer boxes ignoring the user.
                Call_Search_TarafHesab_Khodro_Page = true;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbHamlKonande_TextChanged(object sender, EventArgs e)
        {
            if (!Call_Search_TarafHesab_Khodro_Page) return;
            // A picked list item sets its id and clearing the box sets 0; free text that matches
            // no item leaves the previous id in place.
            if (cmbHamlKonande.SelectedValue != null && cmbHamlKonande.SelectedIndex >= 0)
                txtID_tbl_Khod.Text = cmbHamlKonande.SelectedValue.ToString();
            else if (cmbHamlKonande.Text.Trim() == "")
                txtID_tbl_Khod.Text = "0";
        }

        private void cmbHamlKonande_KeyDown(object sender, KeyEventArgs e)
        {
            // Space opens the list, and Return moves to the description box.
            if (e.KeyCode == Keys.Space) cmbHamlKonande.DroppedDown = true;
            if (e.KeyCode == Keys.Return) txtDc_Rsd.Focus();
        }
        #endregion

        #region Source document of the receipt (purchase invoice)
        // Picks the purchase invoice the receipt comes from; its warehouse, supplier and items
        // fill the form.
        private void Select_N_Typ_Rsd()
        {
            // Only the first two receipt types have a source invoice: index 0 searches
            // tbl_F_Kh_Dakheli and index 1 searches tbl_F_Kh_Varedati; any other type does
            // nothing.
            if (cmbTyp_Rsd.SelectedIndex != 0 && cmbTyp_Rsd.SelectedIndex != 1) return;
            GlobalVars.Global_ID_tbl = txtID_Typ_Rsd.Text;
            // An empty number box is passed as 0.
            GlobalVars.Global_Number_Factor = long.Parse(cmbN_Typ_Rsd.Text == "" ? "0" : cmbN_Typ_Rsd.Text);
            Search_Select.frmSearch_For_Gest frm = new Search_Select.frmSearch_For_Gest(cmbTyp_Rsd.SelectedIndex == 0 ? "tbl_F_Kh_Dakheli" : "tbl_F_Kh_Varedati", "Called_For_Select_Rasid_Anbar_Frm");
            frm.Location = this.PointToScreen(new Point(cmbN_Typ_Rsd.Left, cmbN_Typ_Rsd.Bottom + 2));
            frm.ShowDialog();
            cmbN_Typ_Rsd.Text = GlobalVars.Global_Number_Factor.ToString();
            txtID_Typ_Rsd.Text = GlobalVars.Global_ID_tbl;
            // An id of "0" back from the search means no invoice was picked, so the form stays
            // editable.
            if (GlobalVars.Global_ID_tbl == "0") return;
            // Both boxes are locked once an invoice is picked, so the source cannot be switched
            // after its items are in the grid.
            cmbTyp_Rsd.Enabled = false;
            cmbN_Typ_Rsd.Enabled = false;
            Load_Factor_Kharid_Information();
        }

        private void Load_Factor_Kharid_Information()
        {
            try
            {
                // Off while the supplier name is written into CmbTahvilDahande, which would
                // otherwise open the account-party search; it is turned on again after the catch,
                // so an error does not leave it off.
                Call_Search_TarafHesab_Khodro_Page = false;
                // Returns one row per tbl_F_Aglm line of type tbl_F_Kh for this invoice id, each
                // carrying the invoice's account party and the line's item, unit, warehouse,
                // quantity and the V_Asl and V_Fare values.
                DataTable Dt = RasidAnbar_class.select(@"select tbl_F_Kh.ID_tbl_TarafHesab,Name_TarafHesab,Code_TarafHesab,Tedad,V_Asl,V_Fare,
                                                         tbl_F_Aglm.ID_tbl_Anbar,tbl_F_Aglm.ID_tblVahede_Kala,tbl_F_Aglm.ID_tbl_Kala,Name_Kala,Code_Kala
                                                         from tbl_F_Kh
                                                         inner join tbl_TarafHesab on tbl_F_Kh.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                         inner join tbl_F_Aglm on tbl_F_Aglm.ID_tbl_F=tbl_F_Kh.ID_tbl_F_Kh
                                                         inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                         where tbl_F_Aglm.Type_tbl_F=N'tbl_F_Kh' AND ID_tbl_F=" + long.Parse(txtID_Typ_Rsd.Text.Trim()));
                // The warehouse and supplier come from the first line only; with no lines the
                // header is left as it was and no rows are added.
                if (Dt.Rows.Count > 0)
                {
                    cmbAnbar.SelectedValue = int.Parse(Dt.Rows[0]["ID_tbl_Anbar"].ToString());
                    CmbTahvilDahande.Text = Dt.Rows[0]["Name_TarafHesab"].ToString();
                    lblCode_TarafHesab_TahvilDahande.Text = Dt.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_tbl_TarafHesab_TahvilDahande.Text = Dt.Rows[0]["ID_tbl_TarafHesab"].ToString();
                }
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    // Each line becomes a grid row with an empty number cell (filled by
                    // CellFormatting), the name, the code, an empty unit cell, V_Asl, V_Fare, the
                    // quantity, the delete image, the item id, the unit id and a trailing "0".
                    dg.Rows.Add("", Dt.Rows[i]["Name_Kala"].ToString(), Dt.Rows[i]["Code_Kala"].ToString(), null,
                                  Dt.Rows[i]["V_Asl"].ToString(), Dt.Rows[i]["V_Fare"].ToString(), Dt.Rows[i]["Tedad"].ToString(), pictureDel.Image, Dt.Rows[i]["ID_tbl_Kala"].ToString(), Dt.Rows[i]["ID_tblVahede_Kala"].ToString(), "0");
                    // dg.Rows.Count - 1 is the row just added, so its unit list is loaded with the
                    // invoice's unit preselected.
                    Load_cmbVahed_DG(Dt.Rows[i]["ID_tbl_Kala"].ToString(), dg.Rows.Count - 1, Dt.Rows[i]["ID_tblVahede_Kala"].ToString());
                }
                // The end-edit handler runs once, after all lines are in, rather than once per
                // row.
                dg_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            Call_Search_TarafHesab_Khodro_Page = true;
        }

        private void cmbN_F_Rsd_DropDown(object sender, EventArgs e)
        {
            Select_N_Typ_Rsd();
        }

        private void cmbN_F_Rsd_KeyDown(object sender, KeyEventArgs e)
        {
            // Space opens the invoice search; Return goes to the grid, adding a first row if the
            // grid is empty.
            if (e.KeyCode == Keys.Space) Select_N_Typ_Rsd();
            if (e.KeyCode == Keys.Return)
            {
                if (dg.Rows.Count == 0) btnAdd_Row();
                dg.Focus();
            }
            // Deleting, cutting and pasting are blocked, so the number always comes from the
            // search.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V)) e.SuppressKeyPress = true;
        }

        // The number box only takes a choice from the list, never typed characters.
        private void cmbN_F_Rsd_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        #endregion

        #region Grid
        private void button1_Click(object sender, EventArgs e)
        {
            // Adds an empty row to the grid.
            btnAdd_Row();
        }

        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks, which have row index -1, are ignored.
            if (e.RowIndex < 0) return;
            // A click in the delete column removes the row; any other cell shows the row's item
            // when its id parses to a number above 0, so blank or new rows show nothing.
            if (dg.Columns[e.ColumnIndex].Name == "ClmDel") Dell_Rows(e.RowIndex);
            else if (long.TryParse(dg["ID_tbl_Kala", e.RowIndex].Value?.ToString(), out long ID_Kala) && ID_Kala > 0) Show_Kala_Information(ID_Kala);
        }

        // Double-click on the name or code of a row not yet stored picks its item from the item
        // search page.
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the name and code columns react, and never the header row.
                if (e.RowIndex < 0 || (dg.Columns[e.ColumnIndex].Name != "Name_Kala" && dg.Columns[e.ColumnIndex].Name != "Code_Kala")) return;
                // Rows whose ID_tbl_F_Aglm_Rsd_HV is above 0 are already stored and keep their
                // item.
                if (long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", e.RowIndex].Value.ToString()) > 0) return;
                GlobalVars.Global_Search_Str = "";
                // The row's current item id is handed to the search page, which returns the chosen
                // id in the same field; 0 means the choice was dropped and the row is kept.
                GlobalVars.Global_ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", e.RowIndex].Value.ToString().Trim());
                Search_Select.frmSearch_Select_Kala SW = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                SW.StartPosition = FormStartPosition.CenterParent;
                SW.ShowDialog();
                if (GlobalVars.Global_ID_tbl_Kala == 0) return;
                // The row is replaced rather than edited: it is removed, and the chosen item is
                // added through Add_Kala_To_Grid.
                dg.Rows.RemoveAt(e.RowIndex);
                Add_Kala_To_Grid(GlobalVars.Global_ID_tbl_Kala);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row numbers come from the row index, so they stay continuous after deletions; the
            // third row always shows 3.
            if (e.RowIndex >= 0 && dg.Columns[e.ColumnIndex].Name == "clmRadif") e.Value = (e.RowIndex + 1).ToString();
        }

        private void dg_KeyDown(object sender, KeyEventArgs e)
        {
            if (dg.CurrentRow == null) return;
            // Delete removes the current row and Insert adds one, the same as the delete column
            // and the add button.
            if (e.KeyCode == Keys.Delete) Dell_Rows(dg.CurrentRow.Index);
            else if (e.KeyCode == Keys.Insert) btnAdd_Row();
        }
        #endregion

        #region Item search panel
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The item list is searched again on every keystroke.
            Search_Kala();
        }

        private void DGSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Shows the clicked item's information, checking only that a current row exists.
            if (DGSearch.CurrentRow != null)
                Show_Kala_Information(long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString()));
        }

        private void DGSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a search result adds it, the same as the add button.
            btnAdd_Click(null, null);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is added when no search row is selected.
                if (DGSearch.CurrentRow == null) return;
                Add_Kala_To_Grid(long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString()));
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnAdd_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(btnAdd, "افزودن کالای انتخاب شده به رسید");
        }

        private void btnSelect_GroupKala_Click(object sender, EventArgs e)
        {
            // The group search starts from the current group id and name and writes the choice
            // back through the same fields; the list is then searched again under that group.
            GlobalVars.Global_ID_tbl = txtSelected_ID_tbl_G_Tee_Selected.Text;
            GlobalVars.Global_Name_Hesab_Sarfasl = txtKala_Selected_Group.Text;
            new Search_Select.frmSearch_Select_Kala("tbl_G_Tee").ShowDialog();
            txtSelected_ID_tbl_G_Tee_Selected.Text = GlobalVars.Global_ID_tbl;
            txtKala_Selected_Group.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            Search_Kala();
        }

        private void btnSelect_GroupKala_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(btnSelect_GroupKala, "انتخاب گروه کالا");
        }

        private void btnClean_Refresh_Search_Kala_Click(object sender, EventArgs e)
        {
            txtSearch.Text = "";
            // "0" is the group id with no group filter; together with empty search text it resets
            // the list to all items.
            txtSelected_ID_tbl_G_Tee_Selected.Text = "0";
            txtKala_Selected_Group.Text = "";
            Search_Kala();
        }

        private void btnClean_Refresh_Search_Kala_MouseHover(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(btnClean_Refresh_Search_Kala, "پاک کردن جستجو و بروز رسانی لیست کالا");
        }

        /// <summary>
        /// T3 and T5 feed Calc_Tedad_Sofaresh, and T4 and T5 are colored by Color_Mojodi; T5 does
        /// both.
        /// </summary>
        private void T3_TextChanged(object sender, EventArgs e) { Calc_Tedad_Sofaresh(); }
        private void T4_TextChanged(object sender, EventArgs e) { Color_Mojodi(T4); }
        private void T5_TextChanged(object sender, EventArgs e) { Color_Mojodi(T5); Calc_Tedad_Sofaresh(); }

        private void txtTedad_Sofaresh_TextChanged(object sender, EventArgs e)
        {
            double Tedad;
            // The count turns red only when it parses to a number above 0, such as "2.5"; "0",
            // empty text or text that is not a number stays black.
            txtTedad_Sofaresh.ForeColor = double.TryParse(txtTedad_Sofaresh.Text, out Tedad) && Tedad > 0 ? Color.Red : Color.Black;
        }
        #endregion
    }
}
