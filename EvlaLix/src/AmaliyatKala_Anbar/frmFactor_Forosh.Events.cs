/*
 * Handles the events of the sale invoice form. On load it opens the invoice in ID_FF1 or starts a
 * blank one. Saving goes through one of four routines, chosen by whether the invoice is new and
 * whether it is in foreign currency. The receipt, card, instalment and shipping buttons each save
 * first and then read the stored state back. Most edits end in DG_CellEndEdit, which works the
 * grid and totals out again. The handlers share form fields: ID_FF1 (0 until stored),
 * First_Load_Page (held true while loading), Save_Final_Factor (unsaved-change tracking) and
 * Save_Factor_For_Suspending (set before each save).
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// The event handlers the invoice designer (frmFactor_Forosh.InitializeComponent.cs) wires up: loading,
    /// saving (on credit, suspended, then taking cash, card or another receipt), the item
    /// search beside the grid, the discount and tax boxes, printing, and the small keyboard
    /// and tooltip helpers.
    /// </summary>
    public partial class frmFactor_Forosh : Form
    {
        #region Form
        private void frmFactor_Forosh_Load(object sender, EventArgs e)
        {
            try
            {
                // First_Load_Page stays true for the whole load and is cleared in finally, so it
                // drops back to false even when loading throws.
                First_Load_Page = true;
                // The settings for the current fiscal year are read into dtSetting_Hesab ahead of
                // loading or New_Factor.
                dtSetting_Hesab = Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F", 1, Global_ID_tbl_SalMaly, "", "frmSettings");
                // A non-zero ID_FF1 set before the form loads opens that stored invoice; 0 starts
                // a new one.
                if (ID_FF1 != 0)
                {
                    Load_Factor_Information();
                    Check_After_Load();
                }
                else
                    New_Factor();
                // The search list is filled for new and stored invoices alike; with an empty
                // search box the like pattern is '%%', which matches every non-null name or code.
                Search_Kala();
            }
            catch (Exception ex)
            {
                // A failure in reading settings, loading or searching is shown as a message, and
                // the form stays open.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                First_Load_Page = false;
            }
        }

        /// <summary>
        /// Leaving with unsaved changes asks first; "Yes" keeps the form open.
        /// </summary>
        private void frmFactor_Forosh_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No question is asked when the invoice is not marked Not_Saved, or when the form is
            // being closed on purpose without update.
            if (Save_Final_Factor != "Not_Saved" || Close_This_Page_Without_Update == "Close_Without_Update") return;
            DialogResult msg = MsgBox.ShowMessage(0, "تغییرات فاکتور ذخیره نشده است، برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
            if (msg == DialogResult.Yes) e.Cancel = true;
        }

        /// <summary>
        /// Shortcuts: F2 save on credit, F3 cash, F4 other receipt, F5 new invoice, F6
        /// suspend, Escape leave.
        /// </summary>
        private void frmFactor_Forosh_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key acts only when its button is enabled, so shortcuts follow the same state as
            // the buttons; the handlers get null sender and args, which they do not read.
            switch (e.KeyCode)
            {
                case Keys.F2: if (btnSave_Nesye.Enabled) btnSave_Nesye_Click(null, null); break;
                case Keys.F3: if (btnNagd.Enabled) btnNagd_Click(null, null); break;
                case Keys.F4: if (btnDaryaft.Enabled) btnDaryaft_Click(null, null); break;
                case Keys.F5: if (btnNew.Enabled) btnNew_Click(null, null); break;
                case Keys.F6: if (btnSuspend.Enabled) btnSuspend_Click(null, null); break;
                // Escape goes through Close, so FormClosing's unsaved-changes question still
                // applies.
                case Keys.Escape: Close(); break;
            }
        }

        /// <summary>
        /// Ctrl+P opens the print menu once the invoice is saved.
        /// </summary>
        private void frmFactor_Forosh_KeyUp(object sender, KeyEventArgs e)
        {
            // ID_FF1 > 0 keeps the print menu shut for an invoice that has no stored row.
            if (e.Control && e.KeyCode == Keys.P && ID_FF1 > 0 && mnuPrint.Enabled)
                mnuPrint.ShowDropDown();
        }
        #endregion

        #region Save
        /// <summary>
        /// Saves a new invoice or writes back the loaded one (the currency variants when the
        /// invoice is in a foreign currency). False when nothing was saved.
        /// </summary>
        private bool Save_Factor()
        {
            // DG_CellEndEdit with null arguments runs first, as elsewhere in this file, so the
            // grid and totals are worked out again before they are saved.
            DG_CellEndEdit(null, null);
            // ID_FF1 of 0 means no stored row yet, so the invoice is inserted; otherwise the
            // stored one is updated. chkArz picks the currency variant in both cases.
            if (ID_FF1 == 0)
                return chkArz.Checked ? Save_Factor_And_Sanad_Function_Arz() : Save_Factor_And_Sanad_Function();
            return chkArz.Checked ? Update_Factor_And_Sanad_Function_Arz() : Update_Factor_And_Sanad_Function();
        }

        private void btnSave_Nesye_Click(object sender, EventArgs e)
        {
            // Clearing the flag keeps a credit save from being stored as suspended; the result of
            // Save_Factor is not needed because nothing follows it.
            Save_Factor_For_Suspending = "no";
            Cursor = Cursors.WaitCursor;
            Save_Factor();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Saves the invoice as suspended: it keeps its number but posts no stock.
        /// </summary>
        private void btnSuspend_Click(object sender, EventArgs e)
        {
            // The flag is yes only around this one save and is set back to no right after.
            Save_Factor_For_Suspending = "yes";
            Cursor = Cursors.WaitCursor;
            Save_Factor();
            Cursor = Cursors.Default;
            Save_Factor_For_Suspending = "no";
        }

        /// <summary>
        /// Saves, then opens the invoice's receipt of the given kind; afterwards the remaining
        /// balance and the receipt id are read back.
        /// </summary>
        private void Daryaft_Factor(string Typ_DA_Str)
        {
            // A failed save returns here, so no receipt is opened for an invoice without a stored
            // row. The permission check comes after the save, so a user without receipt rights
            // still gets the invoice saved.
            Save_Factor_For_Suspending = "no";
            if (!Save_Factor()) return;
            if (userr_class.GetUserPermission("itmDaryaft_Save_Edit") == null)
            {
                MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید دریافت را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            // ID_tbl_DA is the invoice's current receipt id, 0 on a fresh invoice as New_Factor
            // sets it; Typ_DA_Str is 'Typ_DA_Sandog' from the cash button and empty from the
            // general receipt button.
            new Amaliyat_Maly.frmDaryaft(ID_tbl_DA, ID_FF1, "Called_For_Daryaft_Factor_Forosh", Typ_DA_Str).ShowDialog();
            // Runs once the modal receipt form closes, whatever was done there.
            Read_Daryaft_Factor();
        }

        private void Read_Daryaft_Factor()
        {
            // Reads the receipt id and the remaining balance BG_F of the stored invoice within the
            // current fiscal year; if no row comes back, nothing on the form changes.
            dtSearch = s1_class.select("select ID_tbl_DA,BG_F from tbl_FF where ID_tbl_FF=" + ID_FF1 + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
            if (dtSearch.Rows.Count == 0) return;
            ID_tbl_DA = long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString());
            // TBagimande's TextChanged then reformats the balance with thousands separators.
            TBagimande.Text = dtSearch.Rows[0]["BG_F"].ToString();
            Load_DT_For_Factor_Information_After_Update();
        }

        private void btnNagd_Click(object sender, EventArgs e)
        {
            Daryaft_Factor("Typ_DA_Sandog");
        }

        private void btnDaryaft_Click(object sender, EventArgs e)
        {
            Daryaft_Factor("");
        }

        /// <summary>
        /// Saves, then takes the payment on the card reader.
        /// </summary>
        private void BtnKart_Khan_Click(object sender, EventArgs e)
        {
            // Card payment also needs a stored invoice, so a failed save returns before the card
            // form opens.
            Save_Factor_For_Suspending = "no";
            if (!Save_Factor()) return;
            new frmKart_Khan(ID_FF1, "Daryaft_KartKhan_Factor_Forosh", "").ShowDialog();
            // The balance and receipt id are read back in the same way as after a receipt.
            Read_Daryaft_Factor();
        }

        /// <summary>
        /// Saves, then opens the invoice's instalment plan.
        /// </summary>
        private void btnGest_Click(object sender, EventArgs e)
        {
            Save_Factor_For_Suspending = "no";
            if (!Save_Factor()) return;
            // ID_tbl_G1 is 0 on a fresh invoice, as New_Factor sets it.
            new frmGest(ID_tbl_G1, "tbl_FF", ID_FF1, "frmFactor_Forosh").ShowDialog();
            // The plan id is read back after the form closes, so the next opening passes the
            // stored id; it stays unchanged when no row is found.
            dtSearch = s1_class.select("select ID_tbl_G1 from tbl_FF where ID_tbl_FF=" + ID_FF1);
            if (dtSearch.Rows.Count > 0) ID_tbl_G1 = long.Parse(dtSearch.Rows[0]["ID_tbl_G1"].ToString());
        }

        /// <summary>
        /// Saves, then hands the goods to shipping: the invoice is marked as an issue note
        /// (IsHavale) so the warehouse sends it out.
        /// </summary>
        private void btnErsal_Click(object sender, EventArgs e)
        {
            Save_Factor_For_Suspending = "no";
            // The issue-note box is ticked before saving so the mark goes into this save; it stays
            // ticked even if the save fails.
            chkIsHavale.Checked = true;
            Save_Factor();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The question appears only when there are unsaved changes; the Yes answer returns and
            // keeps the current invoice, as the closing question does.
            if (Save_Final_Factor == "Not_Saved"
                && MsgBox.ShowMessage(0, "تغییرات فاکتور ذخیره نشده است، فاکتور جدید ایجاد شود؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                return;
            New_Factor();
        }

        /// <summary>
        /// An empty invoice dated today with the next number and one blank line.
        /// </summary>
        private void New_Factor()
        {
            // All ids are reset so the next save inserts a new invoice rather than updating the
            // previous one, and the voucher button finds nothing to open.
            ID_FF1 = 0;
            ID_tbl_DA = 0;
            ID_tbl_G1 = 0;
            Variable_ID_tbl_S1 = 0;
            // Only the form's direct child controls are enabled here; cmbNumber_Factor is enabled
            // on its own below.
            foreach (Control ctl in Controls) ctl.Enabled = true;
            cmbNumber_Factor.Enabled = true;
            // The grid is emptied and one blank line is added, so btnAdd_Click and typing start on
            // that line.
            DG.Rows.Clear();
            DG_Add_Rows();
            txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            // The creation stamp joins the Shamsi date and the 24-hour time with an underscore,
            // e.g. the date followed by _14:05:09.
            txtDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
            // Party id 0 means no party is chosen; btnDetail_TarafHesab opens nothing for it.
            txtID_tbl_TarafHesab.Text = "0";
            cmbTarafHesab_Factor.Text = "";
            txtDesc_Factor.Text = "";
            LState.Text = "";
            // The next number is made before the totals are worked out again from the blank line.
            Create_Number_Factor();
            DG_CellEndEdit(null, null);
            // The blank invoice counts as saved, so closing or pressing New right away asks
            // nothing.
            Save_Final_Factor = "Is_Saved";
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnView_Sanad_Click(object sender, EventArgs e)
        {
            // Opens only when a voucher id is known; New_Factor resets it to 0.
            if (Variable_ID_tbl_S1 > 0)
                new Amaliyat_Maly.frmSanad(Variable_ID_tbl_S1, "frmFactor_Forosh", "").ShowDialog();
        }

        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            // ID_FF1 is passed as it stands, 0 for an invoice with no stored row.
            new frmPeyvast_Factor(ID_FF1, "tbl_FF").ShowDialog();
        }

        private void btnDetail_TarafHesab_Click(object sender, EventArgs e)
        {
            long ID_TarafHesab;
            // Nothing opens for a non-numeric, zero or negative party id.
            if (long.TryParse(txtID_tbl_TarafHesab.Text.Trim(), out ID_TarafHesab) && ID_TarafHesab > 0)
                new frmDetail_TarafHesab(ID_TarafHesab).ShowDialog();
        }
        #endregion

        #region Search_Kala
        /// <summary>
        /// Fills the item list beside the grid with the items whose name or code contains the
        /// search text, within the chosen item group when one is chosen.
        /// </summary>
        private void Search_Kala()
        {
            // The search text is trimmed and single quotes are doubled so the text stays inside
            // the N'...' literal. The code is cast to nvarchar so typed digits can match part of a
            // numeric code, e.g. '12' matches code 3120.
            string Where = " where (Name_Kala like N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%' or cast(Code_Kala as nvarchar(50)) like N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%')";
            long ID_Group;
            // The group filter is added only for a positive numeric id; '0', set by the clear
            // button, means all groups.
            if (long.TryParse(txtSelected_ID_tbl_G_Tee_Selected.Text.Trim(), out ID_Group) && ID_Group > 0)
                Where += " and ID_tbl_G_Tee=" + ID_Group;
            // The columns are aliased with the _DGSearch suffix that DGSearch_CellClick and
            // btnAdd_Click use when reading cells back; AutoGenerateColumns is off, so no extra
            // columns appear.
            DataTable dt = kala_class.select("select Name_Kala as Name_Kala_DGSearch,Code_Kala as Code_Kala_DGSearch,ID_tbl_Kala as ID_tbl_Kala_DGSearch from tbl_Kala" + Where + " order by Name_Kala");
            DGSearch.AutoGenerateColumns = false;
            DGSearch.DataSource = dt;
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // The list is queried again on each change of the text.
            Search_Kala();
        }

        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Return adds the list's current row to the grid, provided the list has rows.
            if (e.KeyCode == Keys.Return && DGSearch.Rows.Count > 0) btnAdd_Click(null, null);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // The down arrow moves focus into the list so its rows can be stepped through.
            if (e.KeyCode == Keys.Down && DGSearch.Rows.Count > 0) DGSearch.Focus();
        }

        private void DGSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The item id comes from the list's current row rather than from e.RowIndex.
            if (DGSearch.CurrentRow != null)
                Show_Seleted_Rows_Information(long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString()));
        }

        private void DGSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnAdd_Click(null, null);
        }

        /// <summary>
        /// The goods chosen in the search list, handed to the line's pick (DG_CellMouseDoubleClick)
        /// in place of the goods picker's choice; 0 outside btnAdd_Click.
        /// </summary>
        long ID_tbl_Kala_Search = 0;

        /// <summary>
        /// Puts the item chosen in the list on the grid's last line (a new line when the last
        /// one is taken) as picking it on that line does: its sale price or the party group's
        /// price list, the period discount, tax and levy, in its first store and main unit.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is added without a selected search row.
                if (DGSearch.CurrentRow == null) return;
                // A new line is added when the grid is empty or its last line already holds an
                // item (an id that is not null, '0' or empty); otherwise the blank last line is
                // reused. E.g. after New_Factor the single blank line is filled, and the next add
                // makes a second line.
                if (DG.Rows.Count == 0 || (DG["ID_tbl_Kala", DG.Rows.Count - 1].Value != null && DG["ID_tbl_Kala", DG.Rows.Count - 1].Value.ToString() != "0" && DG["ID_tbl_Kala", DG.Rows.Count - 1].Value.ToString() != ""))
                    DG_Add_Rows();
                // Name_Kala on that line becomes the current cell, so the simulated pick below
                // acts on it.
                DG.CurrentCell = DG["Name_Kala", DG.Rows.Count - 1];
                // Set just before the call so DG_CellMouseDoubleClick takes the search list's item
                // instead of asking the goods picker.
                ID_tbl_Kala_Search = long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString());
                // A made-up left-button event with a click count of 2 at the current cell runs the
                // line's own pick logic.
                DG_CellMouseDoubleClick(null, new DataGridViewCellMouseEventArgs(DG.CurrentCell.ColumnIndex, DG.CurrentCell.RowIndex, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            // Cleared after the try, so even after an error the next real double click on the grid
            // uses the picker again.
            ID_tbl_Kala_Search = 0;
        }

        /// <summary>
        /// Picks an item group for the search list.
        /// </summary>
        private void btnSelect_GroupKala_Click(object sender, EventArgs e)
        {
            // The picker trades its starting and chosen group through the shared Global_ID_tbl and
            // Global_Name_Hesab_Sarfasl, so they get the current choice before it opens and are
            // read back after it closes.
            Global_ID_tbl = txtSelected_ID_tbl_G_Tee_Selected.Text;
            Global_Name_Hesab_Sarfasl = txtKala_Selected_Group.Text;
            new Search_Select.frmSearch_Select_Kala("tbl_G_Tee").ShowDialog();
            txtSelected_ID_tbl_G_Tee_Selected.Text = Global_ID_tbl;
            txtKala_Selected_Group.Text = Global_Name_Hesab_Sarfasl;
            Search_Kala();
        }

        private void btnClean_Refresh_Search_Kala_Click(object sender, EventArgs e)
        {
            // When the box was not empty, clearing it fires txtSearch_TextChanged, so the list is
            // queried there and again by the call below once the group is reset.
            txtSearch.Text = "";
            txtSelected_ID_tbl_G_Tee_Selected.Text = "0";
            txtKala_Selected_Group.Text = "";
            Search_Kala();
        }
        #endregion

        #region Discounts_Taxes
        /// <summary>
        /// Shows an amount box with thousands separators, keeping the caret at the end; an empty
        /// box shows 0.
        /// </summary>
        private static void Format_Mablagh(TextBox txt)
        {
            double Value;
            // An empty box becomes 0; that assignment raises TextChanged again, which then sees
            // '0', formats it to itself and changes nothing.
            if (txt.Text.Trim() == "") { txt.Text = "0"; return; }
            // Text that does not parse, such as a lone minus sign while typing, is left as it is.
            if (!double.TryParse(txt.Text.Trim().Replace(",", ""), out Value)) return;
            // '#,0.##' groups thousands and keeps at most two decimals, in the current culture's
            // separators, e.g. 1234567.891 becomes 1,234,567.89 and 1500.50 becomes 1,500.5.
            string Formatted = Value.ToString("#,0.##");
            // Writing back only when the text differs ends the TextChanged loop, because formatted
            // text formats to itself.
            if (txt.Text != Formatted)
            {
                txt.Text = Formatted;
                // Replacing Text moves the caret to the start, so it is put back at the end for
                // further typing.
                txt.Select(txt.TextLength, 0);
            }
        }

        private void TBagimande_TextChanged(object sender, EventArgs e) { Format_Mablagh(TBagimande); }
        private void TCount_Kol_Mablagh2_TextChanged(object sender, EventArgs e) { Format_Mablagh(TCount_Kol_Mablagh2); }
        private void THazine_Factor_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtHazine_Factor); }
        private void TMablagh_Avarez_TextChanged(object sender, EventArgs e) { Format_Mablagh(TMablagh_Avarez); }
        private void TMablagh_Maliyat_TextChanged(object sender, EventArgs e) { Format_Mablagh(TMablagh_Maliyat); }
        private void txtJam_Takhfifat_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtJam_Takhfifat); }
        private void txtMablagh_Koll_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtMablagh_Koll); }
        private void txtTakhfif_Nagdi_Megdar_Factor_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtTakhfif_Nagdi_Megdar_Factor); }
        private void txtTakhfif_Koly_Megdar_Factor_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtTakhfif_Koly_Megdar_Factor); }
        private void txtTakhfif_Radif_Megdar_Kala_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtTakhfif_Radif_Megdar_Kala); }
        /// <summary>
        /// Typing in a percentage box marks the percentage as the driver; the amount boxes set
        /// Megdar only on Leave.
        /// </summary>
        private void txtTakhfif_Nagdi_Darsad_Factor_TextChanged(object sender, EventArgs e) { Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Darsad"; }
        private void txtTakhfif_Koly_Darsad_Factor_TextChanged(object sender, EventArgs e) { Mohasebe_TakhfifKoly_Be_Sort_Darsad_Megdar = "Darsad"; }
        private void txtTakhfif_Radif_Darsad_Kala_TextChanged(object sender, EventArgs e) { }

        /// <summary>
        /// The cash and overall discounts: the box last typed into decides whether the
        /// percentage or the amount drives the other, then the totals are worked out again.
        /// </summary>
        private void txtTakhfif_Nagdi_Darsad_Factor_Leave(object sender, EventArgs e)
        {
            Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Darsad";
            DG_CellEndEdit(null, null);
        }

        private void txtTakhfif_Nagdi_Megdar_Factor_Leave(object sender, EventArgs e)
        {
            Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "Megdar";
            DG_CellEndEdit(null, null);
        }

        private void txtTakhfif_Koly_Darsad_Factor_Leave(object sender, EventArgs e)
        {
            Mohasebe_TakhfifKoly_Be_Sort_Darsad_Megdar = "Darsad";
            DG_CellEndEdit(null, null);
        }

        private void txtTakhfif_Koly_Megdar_Factor_Leave(object sender, EventArgs e)
        {
            Mohasebe_TakhfifKoly_Be_Sort_Darsad_Megdar = "Megdar";
            // Only the overall amount is also stored in Takhfif_Kolly_Megdar. '0' is prefixed so
            // an empty box parses as 0, and commas are removed, e.g. '1,500' becomes '01500',
            // which is 1500.
            Takhfif_Kolly_Megdar = double.Parse("0" + txtTakhfif_Koly_Megdar_Factor.Text.Trim().Replace(",", ""));
            DG_CellEndEdit(null, null);
        }

        /// <summary>
        /// The boxes under the grid edit the current line: its discount percentage or amount,
        /// its tax or levy percentage; then the grid is worked out again.
        /// </summary>
        private void Set_Current_Row(string Column, TextBox txt)
        {
            // The box is ignored when the grid has no current line.
            if (DG.CurrentRow == null) return;
            // An empty box writes 0 and separators are removed, so '12,000' goes into the cell as
            // 12000.
            DG[Column, DG.CurrentRow.Index].Value = txt.Text.Trim() == "" ? "0" : txt.Text.Trim().Replace(",", "");
            // The edited column and row are passed, unlike the null arguments used elsewhere, so
            // the call refers to this cell.
            DG_CellEndEdit(new DataGridViewCellEventArgs(DG.Columns[Column].Index, DG.CurrentRow.Index), null);
        }

        private void txtTakhfif_Radif_Darsad_Kala_Leave(object sender, EventArgs e) { Set_Current_Row("Takhfif_Radif_Darsad_Kala", txtTakhfif_Radif_Darsad_Kala); }
        private void txtTakhfif_Radif_Megdar_Kala_Leave(object sender, EventArgs e) { Set_Current_Row("Takhfif_Radif_Megdar_Kala", txtTakhfif_Radif_Megdar_Kala); }
        private void txtMaliyat_Leave(object sender, EventArgs e) { Set_Current_Row("MA_Radf_K", txtMaliyat); }
        private void txtAvarez_Leave(object sender, EventArgs e) { Set_Current_Row("AV_Radf_K", txtAvarez); }
        /// <summary>
        /// Clicking selects the whole value so typing replaces it.
        /// </summary>
        private void txtMaliyat_Click(object sender, EventArgs e) { txtMaliyat.SelectAll(); }
        private void txtAvarez_Click(object sender, EventArgs e) { txtAvarez.SelectAll(); }
        #endregion

        #region Keyboard
        /// <summary>
        /// Return moves on to the next box, as in the other entry forms.
        /// </summary>
        private void Next_On_Return(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // SuppressKeyPress keeps the Return from being passed on to the control.
            e.SuppressKeyPress = true;
            // Moves forward in tab order, among tab-stop controls only, into nested containers,
            // wrapping from the last control to the first.
            SelectNextControl((Control)sender ?? ActiveControl, true, true, true, true);
        }

        private void txtDate_Factor_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtDesc_Factor_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtShomare_Sofaresh_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtShomare_Rasid_Anbar_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtNumber_PishFactor_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtAtf_Sanad_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void rdoKharid_Dakheli_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtMaliyat_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtAvarez_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtTakhfif_Radif_Darsad_Kala_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtTakhfif_Radif_Megdar_Kala_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }

        /// <summary>
        /// The number box lists the fiscal year's invoice numbers; Return opens the chosen one.
        /// </summary>
        private void cmbNumber_Factor_DropDown(object sender, EventArgs e)
        {
            // Numbers are listed newest first and are reloaded each time the list opens, so
            // invoices saved in the meantime appear.
            DataTable dt = s1_class.select("select N_F from tbl_FF where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by N_F desc");
            cmbNumber_Factor.Items.Clear();
            foreach (DataRow dr in dt.Rows) cmbNumber_Factor.Items.Add(dr["N_F"].ToString());
        }

        private void cmbNumber_Factor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            long N_F;
            // TryParse also covers pasted text, which KeyPress does not filter.
            if (!long.TryParse(cmbNumber_Factor.Text.Trim(), out N_F)) return;
            DataTable dt = s1_class.select("select ID_tbl_FF from tbl_FF where N_F=" + N_F + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
            // An unknown number is treated as a plain Return and moves on to the next box.
            if (dt.Rows.Count == 0) { Next_On_Return(sender, e); return; }
            ID_FF1 = long.Parse(dt.Rows[0]["ID_tbl_FF"].ToString());
            // Loading is bracketed by First_Load_Page in the same way as in the form's Load
            // handler.
            First_Load_Page = true;
            Load_Factor_Information();
            Check_After_Load();
            First_Load_Page = false;
        }

        private void cmbNumber_Factor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the box.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
        }
        #endregion

        #region Print
        /// <summary>
        /// Prints the saved invoice in the layout of the menu item.
        /// </summary>
        private void Print_Factor(string Report_Name)
        {
            try
            {
                // An invoice without a stored row prints nothing.
                if (ID_FF1 <= 0) return;
                // The report rows are limited to this invoice by appending its id as an extra
                // condition.
                DataTable dt = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_F", 0, Global_ID_tbl_SalMaly, "and tbl_FF.ID_tbl_FF=" + ID_FF1, "frmFactor_Forosh");
                // The remaining balance is written in words with the rial unit; commas are
                // stripped first, e.g. '1,250,000' is parsed as 1250000. A non-numeric balance
                // throws and is reported by the catch below.
                string Harf = Number_To_Harf_class.num2str(double.Parse(TBagimande.Text.Trim().Replace(",", "")).ToString()) + " ریال";
                new Reports.frmReport_Factor(dt, "چاپ فاکتور فروش", "", Harf, Report_Name).ShowDialog();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The menu items differ only in the report layout name they pass.
        /// </summary>
        private void p1_Click(object sender, EventArgs e) { Print_Factor("Factor_Forosh_A4"); }
        private void p2_Click(object sender, EventArgs e) { Print_Factor("Factor_Forosh_A4_11"); }
        private void p3_Click(object sender, EventArgs e) { Print_Factor("Factor_Forosh_A5"); }
        private void p4_Click(object sender, EventArgs e) { Print_Factor("Factor_Forosh_A5_1"); }
        private void p5_Click(object sender, EventArgs e) { Print_Factor("Factor_Forosh_A5_Amody"); }
        private void p6_Click(object sender, EventArgs e) { Print_Factor("Factor_Forosh_Fish_Print"); }
        private void p7_Click(object sender, EventArgs e) { Print_Factor("Factor_Forosh_A4_Arz"); }
        private void p8_Click(object sender, EventArgs e) { Print_Factor("Factor_Forosh_A5_Arz"); }
        private void p9_Click(object sender, EventArgs e) { Print_Factor("Factor_Forosh_A4_Arz_Riyal"); }
        private void p10_Click(object sender, EventArgs e) { Print_Factor("Havale_Forosh_A4"); }
        private void p11_Click(object sender, EventArgs e) { Print_Factor("Havale_Forosh_A5"); }
        #endregion

        #region Tooltips
        /// <summary>
        /// A button shows its own caption as a tooltip.
        /// </summary>
        private void Show_Tip(object sender, EventArgs e)
        {
            // A sender that is not a control is ignored.
            Control ctl = sender as Control;
            if (ctl != null) toolTip1.SetToolTip(ctl, ctl.Text);
        }

        private void btnAdd_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnBack_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnClean_Refresh_Search_Kala_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnDaryaft_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnDetail_TarafHesab_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnGest_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnNagd_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnNew_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnPeyvast_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnSave_Nesye_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnSelect_GroupKala_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnView_Sanad_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void chkSave_TarafHesab_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        #endregion
    }
}
