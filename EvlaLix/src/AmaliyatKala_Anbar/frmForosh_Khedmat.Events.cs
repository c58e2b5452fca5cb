/*
 * Handles the service invoice form's events, for both the sale and the return of services.
 * Type_Call_This_Page picks the side: "frmForosh_Khedmat" means the tbl_FF_KHed tables, and any
 * other value means tbl_FFB_KHed. Edits from the search list, the grid keys and the boxes under
 * the grid are written into DG_F, and then DG_F_CellEndEdit(null, null) recomputes the totals.
 * ID_tbl_FF_KHed1 is the current invoice, and the attachments, SMS and number lookup all read it.
 * The number lookup sets it and reloads through frmForosh_Khedmat_Load. Save_Final_Factor and
 * Close_This_Page_Without_Update decide whether leaving asks first.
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
    /// The event handlers the service invoice designer (frmForosh_Khedmat.Designer.cs) wires up
    /// besides those of the other pieces: the service grid, the discount and tax boxes, leaving,
    /// SMS, the number box, and the small keyboard and tooltip helpers.
    /// </summary>
    public partial class frmForosh_Khedmat : Form
    {
        #region Form
        /// <summary>
        /// Leaving with unsaved changes asks first; "Yes" keeps the form open.
        /// </summary>
        private void frmForosh_Khedmat_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The question appears only when Save_Final_Factor is exactly "Not_Saved" and
            // Close_This_Page_Without_Update is not "Close_Without_Update"; any other pair of
            // values closes at once.
            if (Save_Final_Factor != "Not_Saved" || Close_This_Page_Without_Update == "Close_Without_Update") return;
            DialogResult msg = MsgBox.ShowMessage(0, "تغییرات فاکتور ذخیره نشده است، برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
            if (msg == DialogResult.Yes) e.Cancel = true;
        }

        /// <summary>
        /// Shortcuts: F2 save on credit, F3 cash, F4 other receipt, F5 new invoice, Escape leave.
        /// </summary>
        private void frmForosh_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            // A shortcut acts only while its button is enabled, so a key never reaches an action
            // the form has switched off; the handlers are called with a null sender and null args.
            switch (e.KeyCode)
            {
                case Keys.F2: if (btnSave_Nesye.Enabled) btnSave_Nesye_Click(null, null); break;
                case Keys.F3: if (btnNagd.Enabled) btnNagd_Click(null, null); break;
                case Keys.F4: if (btnDaryaft.Enabled) btnDaryaft_Click(null, null); break;
                case Keys.F5: if (btnNew.Enabled) btnNew_Click(null, null); break;
                // Escape goes through Close, so FormClosing still asks about unsaved changes.
                case Keys.Escape: Close(); break;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            // The attachment dialog gets the current invoice ID and the table name for the mode,
            // "tbl_FF_KHed" for a sale and "tbl_FFB_KHed" otherwise.
            new frmPeyvast_Factor(ID_tbl_FF_KHed1, Type_Call_This_Page == "frmForosh_Khedmat" ? "tbl_FF_KHed" : "tbl_FFB_KHed").ShowDialog();
        }

        private void btnDetail_TarafHesab_Click(object sender, EventArgs e)
        {
            long ID_TarafHesab;
            // TryParse turns empty or non-numeric text into no action, and an ID of 0 or less
            // opens nothing.
            if (long.TryParse(tID_tbl_TarafHesab.Text.Trim(), out ID_TarafHesab) && ID_TarafHesab > 0)
                new frmDetail_TarafHesab(ID_TarafHesab).ShowDialog();
        }

        /// <summary>
        /// Sends the saved invoice's (or return's) SMS to the customer or the owner.
        /// </summary>
        private void Send_Sms_Factor(string SendTo_Customer_Boss)
        {
            try
            {
                // An invoice that has not been saved (ID 0 or less) sends nothing; this returns
                // before the wait cursor is set.
                if (ID_tbl_FF_KHed1 <= 0) return;
                Application.UseWaitCursor = true;
                bool Forosh = Type_Call_This_Page == "frmForosh_Khedmat";
                // Both branches call the same print query with the same ID, fiscal year and filter
                // text; only the procedure name differs by mode.
                DataTable dt = Forosh
                    ? Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat")
                    : Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, Global_ID_tbl_SalMaly, "AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1, "frmForosh_Khedmat");
                // long.Parse throws on an empty or non-numeric account box; the catch below then
                // shows the message.
                SmsEmail_Class obj = new SmsEmail_Class(dt, SendTo_Customer_Boss, long.Parse(tID_tbl_TarafHesab.Text), cmbTarafHesab_Factor.Text.Trim(), ID_tbl_FF_KHed1, Forosh ? "tbl_FF_KHed" : "tbl_FFB_KHed", Forosh ? "فاکتور فروش خدمت" : "برگشت فروش خدمت", "");
                // The text SendSms returns is shown as the status message.
                MsgBox.ShowMessage(0, obj.SendSms(), "وضعیت پیامک", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                Application.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                // Resets the cursor here too, because an exception skips the reset on the normal
                // path.
                Application.UseWaitCursor = false;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void SmsCustomer_Click(object sender, EventArgs e) { Send_Sms_Factor("Customer"); }
        private void SmsBoss_Click(object sender, EventArgs e) { Send_Sms_Factor("Boss"); }
        #endregion

        #region Grid
        /// <summary>
        /// A double click on a service of the search list puts it on the lines.
        /// </summary>
        private void DGSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGSearch.CurrentRow == null) return;
            // The service ID comes from the hidden ID_tbl_Khedmat_DGSearch column of the current
            // row; long.Parse throws if that cell is empty.
            Factor_Grid.Add_Khedmat(DG_F, long.Parse(DGSearch["ID_tbl_Khedmat_DGSearch", DGSearch.CurrentRow.Index].Value.ToString()));
            // Recomputes the totals so they include the line just added.
            DG_F_CellEndEdit(null, null);
        }

        private void DG_F_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) and a null e are ignored.
            if (e == null || e.RowIndex < 0) return;
            // Copies the clicked line's discount, tax and levy into the boxes below; their Leave
            // handlers write the values back through Set_Current_Row, so the boxes and the line
            // stay in step.
            txtTakhfif_Radif_Darsad_Kala.Text = Convert.ToString(DG_F["Takhfif_Radif_Darsad_Khedmat", e.RowIndex].Value);
            txtTakhfif_Radif_Megdar_Kala.Text = Convert.ToString(DG_F["Takhfif_Radif_Megdar_Khedmat", e.RowIndex].Value);
            txtMaliyat.Text = Convert.ToString(DG_F["MA_Radf_K", e.RowIndex].Value);
            txtAvarez.Text = Convert.ToString(DG_F["AV_Radf_K", e.RowIndex].Value);
            long ID_Khedmat;
            // Details are shown only for a line whose service ID parses and is above 0, so empty
            // lines show nothing.
            if (long.TryParse(Convert.ToString(DG_F["ID_tbl_Khedmat", e.RowIndex].Value), out ID_Khedmat) && ID_Khedmat > 0)
                Show_Seleted_Rows_Information(ID_Khedmat);
        }

        /// <summary>
        /// Line number in the first column, amounts with thousands separators.
        /// </summary>
        private void DG_F_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // The number comes from the row's position: row 0 shows "1", so numbers close up after
            // a line is deleted.
            if (e.ColumnIndex == 0) { e.Value = (e.RowIndex + 1).ToString(); return; }
            string Name = DG_F.Columns[e.ColumnIndex].Name;
            // Amount columns are picked by name prefix or exact name. The cell value is left alone
            // and only the display changes: "1250000" shows as "1,250,000", and "#,0" rounds
            // decimals away on screen.
            if ((Name.StartsWith("Mablagh") || Name.StartsWith("Mbg") || Name == "P_F_Khedmat" || Name == "Fi_Ba_Takh" || Name == "Pors_Mbg_Rdf" || Name == "Takhfif_Radif_Megdar_Khedmat") && e.Value != null)
            {
                double d;
                if (double.TryParse(e.Value.ToString().Replace(",", ""), out d)) { e.Value = d.ToString("#,0"); e.FormattingApplied = true; }
            }
        }

        /// <summary>
        /// A double click on a line's service or agent opens the matching search.
        /// </summary>
        private void DG_F_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string Name = DG_F.Columns[e.ColumnIndex].Name;
            if (Name == "Name_Khedmat" || Name == "Cde_Khedmat")
                Show_Khedmat_List(Convert.ToString(DG_F["Name_Khedmat", e.RowIndex].Value));
            else if (Name == "Name_TarafHesab_Moj_Rdf" || Name == "Code_TarafHesab_Moj_Rdf")
            {
                // The search dialog reads and writes the shared globals Global_Name_Hesab_Sarfasl
                // and Global_ID_tbl. They are filled from this line before ShowDialog and read
                // back after it, so the choice lands on the same row.
                Global_Name_Hesab_Sarfasl = Convert.ToString(DG_F["Name_TarafHesab_Moj_Rdf", e.RowIndex].Value);
                Global_ID_tbl = Convert.ToString(DG_F["ID_tbl_TarafHesab_Moj_Rdf", e.RowIndex].Value);
                new Search_Select.frmSearch_Select_TarafHesab("frmForosh_Khedmat(Moarref)").ShowDialog();
                DG_F["Name_TarafHesab_Moj_Rdf", e.RowIndex].Value = Global_Name_Hesab_Sarfasl;
                // An empty ID back from the dialog is stored as "0", never as an empty string.
                DG_F["ID_tbl_TarafHesab_Moj_Rdf", e.RowIndex].Value = Global_ID_tbl == "" ? "0" : Global_ID_tbl;
                DG_F_CellEndEdit(null, null);
            }
        }

        /// <summary>
        /// Number cells of the grid accept digits, the separator and the decimal point only.
        /// </summary>
        private void DG_F_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // DataGridView reuses editing controls between cells, so the filter is removed first;
            // without this, handlers would stack and text columns would keep the digit filter from
            // an earlier cell.
            e.Control.KeyPress -= Number_KeyPress;
            string Name = DG_F.CurrentCell == null ? "" : DG_F.Columns[DG_F.CurrentCell.ColumnIndex].Name;
            // Columns whose names start with Name, Code, Cde or Vahede stay free text, and every
            // other column gets the digit filter.
            if (!(Name.StartsWith("Name") || Name.StartsWith("Code") || Name.StartsWith("Cde") || Name.StartsWith("Vahede")))
                e.Control.KeyPress += Number_KeyPress;
        }

        private void Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace pass through; digits, '.' and ',' are allowed, and
            // any other character is dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',') e.Handled = true;
        }

        /// <summary>
        /// Down on the last line adds a new one, Delete removes the line, Return moves on.
        /// </summary>
        private void DG_F_KeyDown(object sender, KeyEventArgs e)
        {
            if (DG_F.CurrentRow == null) return;
            // A new line is added only from the last row, and only when that row's service ID is
            // not "0", so Down does not keep piling up empty lines.
            if (e.KeyCode == Keys.Down && DG_F.CurrentRow.Index == DG_F.Rows.Count - 1 && Convert.ToString(DG_F["ID_tbl_Khedmat", DG_F.CurrentRow.Index].Value) != "0")
                DG_Add_Rows();
            else if (e.KeyCode == Keys.Delete)
            {
                Factor_Grid.Delete_Row(DG_F, DG_F.CurrentRow.Index);
                DG_F_CellEndEdit(null, null);
                // Handled keeps the grid from acting on Delete again after Factor_Grid has removed
                // the row.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Space && (DG_F.Columns[DG_F.CurrentCell.ColumnIndex].Name == "Name_Khedmat" || DG_F.Columns[DG_F.CurrentCell.ColumnIndex].Name == "Cde_Khedmat"))
                Show_Khedmat_List(Convert.ToString(DG_F["Name_Khedmat", DG_F.CurrentRow.Index].Value));
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && DGSearch.Rows.Count > 0) DGSearch.Focus();
        }
        #endregion

        #region Number
        /// <summary>
        /// The number box lists the fiscal year's invoice numbers; Return opens the chosen one.
        /// </summary>
        private void cmbNumber_Factor_DropDown(object sender, EventArgs e)
        {
            // Refilled on every drop-down, so the list always shows the current fiscal year's
            // numbers, newest first.
            DataTable dt = Forosh_Khedmat_class.select("select N_FF_KHed from tbl_FF_KHed where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly + " order by N_FF_KHed desc");
            cmbNumber_Factor.Items.Clear();
            foreach (DataRow dr in dt.Rows) cmbNumber_Factor.Items.Add(dr["N_FF_KHed"].ToString());
        }

        private void cmbNumber_Factor_KeyDown(object sender, KeyEventArgs e)
        {
            // Works only in sale mode; in return mode Return does nothing here, because the lookup
            // reads tbl_FF_KHed.
            if (e.KeyCode != Keys.Return || Type_Call_This_Page != "frmForosh_Khedmat") return;
            long N_F;
            // Non-numeric text is ignored, and a number that parses is placed into the query text.
            if (!long.TryParse(cmbNumber_Factor.Text.Trim(), out N_F)) return;
            DataTable dt = Forosh_Khedmat_class.select("select ID_tbl_FF_KHed from tbl_FF_KHed where N_FF_KHed=" + N_F + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly);
            if (dt.Rows.Count == 0) return;
            // The form reloads for the found invoice; an unknown number leaves the current invoice
            // as it is.
            ID_tbl_FF_KHed1 = long.Parse(dt.Rows[0]["ID_tbl_FF_KHed"].ToString());
            frmForosh_Khedmat_Load(null, null);
        }

        private void cmbNumber_Factor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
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
            // An empty box becomes "0"; text that does not parse is left exactly as typed.
            if (txt.Text.Trim() == "") { txt.Text = "0"; return; }
            if (!double.TryParse(txt.Text.Trim().Replace(",", ""), out Value)) return;
            // Keeps up to two decimals: 1234567.891 becomes "1,234,567.89", and 1500 becomes
            // "1,500".
            string Formatted = Value.ToString("#,0.##");
            // Writing only when the text differs ends the loop with the TextChanged handlers that
            // call this, since the second pass finds the text already formatted; the caret goes to
            // the end because assigning Text moves it.
            if (txt.Text != Formatted)
            {
                txt.Text = Formatted;
                txt.Select(txt.TextLength, 0);
            }
        }

        /// <summary>
        /// The boxes under the grid edit the current line (discount, tax, levy); then the grid
        /// is worked out again.
        /// </summary>
        private void Set_Current_Row(string Column, TextBox txt)
        {
            if (DG_F.CurrentRow == null) return;
            // An empty box is stored as "0" and separators are stripped, so the cell gets a plain
            // number such as "1500" instead of "1,500".
            DG_F[Column, DG_F.CurrentRow.Index].Value = txt.Text.Trim() == "" ? "0" : txt.Text.Trim().Replace(",", "");
            DG_F_CellEndEdit(null, null);
        }

        /// <summary>
        /// Return moves on to the next box, as in the other entry forms.
        /// </summary>
        private void Next_On_Return(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // SuppressKeyPress keeps the Return key from also reaching the box as a character.
            e.SuppressKeyPress = true;
            // Moves forward through tab stops only, including nested controls, and wraps from the
            // last control to the first; a null sender falls back to the active control.
            SelectNextControl((Control)sender ?? ActiveControl, true, true, true, true);
        }

        private void Number_Only(object sender, KeyPressEventArgs e)
        {
            Number_KeyPress(sender, e);
        }

        private void Show_Tip(object sender, EventArgs e)
        {
            Control ctl = sender as Control;
            // The tooltip shows the control's own Text, so it matches whatever the control
            // currently displays.
            if (ctl != null) toolTip1.SetToolTip(ctl, ctl.Text);
        }

        /// <summary>
        /// Each box writes its value to its own grid column on the current line when focus leaves
        /// it.
        /// </summary>
        private void txtTakhfif_Radif_Darsad_Kala_Leave(object sender, EventArgs e) { Set_Current_Row("Takhfif_Radif_Darsad_Khedmat", txtTakhfif_Radif_Darsad_Kala); }
        private void txtTakhfif_Radif_Megdar_Kala_Leave(object sender, EventArgs e) { Set_Current_Row("Takhfif_Radif_Megdar_Khedmat", txtTakhfif_Radif_Megdar_Kala); }
        private void txtMaliyat_Leave(object sender, EventArgs e) { Set_Current_Row("MA_Radf_K", txtMaliyat); }
        private void txtAvarez_Leave(object sender, EventArgs e) { Set_Current_Row("AV_Radf_K", txtAvarez); }

        /// <summary>
        /// The cash discount: the percentage sets the amount against the net total, and the
        /// amount is taken off the total to pay.
        /// </summary>
        private void txtTakhfif_Nagdi_Darsad_Factor_Leave(object sender, EventArgs e)
        {
            double Khales = Num(txtMablagh_Khales_Radif.Text);
            // Percentage to amount, rounded to a whole number: a net of 2,000,000 at 5 gives
            // 100,000. Math.Round rounds midpoints to the even number, so 2.5 gives 2.
            txtTakhfif_Nagdi_Megdar_Factor.Text = Math.Round(Khales * Num(txtTakhfif_Nagdi_Darsad_Factor.Text) / 100).ToString();
            DG_F_CellEndEdit(null, null);
        }

        private void txtTakhfif_Nagdi_Megdar_Factor_Leave(object sender, EventArgs e)
        {
            double Khales = Num(txtMablagh_Khales_Radif.Text);
            // Amount to percentage with two decimals: 150,000 of 2,000,000 gives 7.5. A net of 0
            // gives "0" rather than dividing by zero.
            txtTakhfif_Nagdi_Darsad_Factor.Text = Khales == 0 ? "0" : Math.Round(Num(txtTakhfif_Nagdi_Megdar_Factor.Text) * 100 / Khales, 2).ToString();
            DG_F_CellEndEdit(null, null);
        }

        private void txtPors_Drsd_Leave(object sender, EventArgs e)
        {
            // Leaving the percentage box runs the same handler as leaving the amount box.
            txtPors_Mbg_Leave(sender, e);
        }

        private void txtTakhfif_Nagdi_Darsad_Factor_TextChanged(object sender, EventArgs e) { }
        private void txtTakhfif_Radif_Darsad_Kala_TextChanged(object sender, EventArgs e) { }
        /// <summary>
        /// Each change reformats the box, and Format_Mablagh's equality check stops the re-entry
        /// that its own change starts.
        /// </summary>
        private void txtBagimande_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtBagimande); }
        private void txtCount_Kol_Mablagh2_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtCount_Kol_Mablagh2); }
        private void txtHazine_Factor_By_Company_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtHazine_Factor_By_Company); }
        private void txtJam_Takhfifat_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtJam_Takhfifat); }
        private void txtMablagh_Avarez_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtMablagh_Avarez); }
        private void txtMablagh_Khales_Radif_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtMablagh_Khales_Radif); }
        private void txtMablagh_Kol_Radif_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtMablagh_Koll); }
        private void txtMablagh_Maliyat_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtMablagh_Maliyat); }
        private void txtMablagh_Takhfif_RadifHaye_KalaHa_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtMablagh_Takhfif_RadifHaye_KalaHa); }
        private void txtTakhfif_Nagdi_Megdar_Factor_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtTakhfif_Nagdi_Megdar_Factor); }
        private void txtTakhfif_Radif_Megdar_Kala_TextChanged(object sender, EventArgs e) { Format_Mablagh(txtTakhfif_Radif_Megdar_Kala); }
        /// <summary>
        /// These keys all share Next_On_Return, so Return moves on from each box the same way.
        /// </summary>
        private void txtAvarez_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtMaliyat_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtDate_Factor_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtDesc_Factor_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtTakhfif_Nagdi_Darsad_Factor_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtTakhfif_Nagdi_Megdar_Factor_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtTakhfif_Radif_Darsad_Kala_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        private void txtTakhfif_Radif_Megdar_Kala_KeyDown(object sender, KeyEventArgs e) { Next_On_Return(sender, e); }
        /// <summary>
        /// These boxes use the same character filter as the number cells of the grid.
        /// </summary>
        private void txtAvarez_KeyPress(object sender, KeyPressEventArgs e) { Number_Only(sender, e); }
        private void txtMaliyat_KeyPress(object sender, KeyPressEventArgs e) { Number_Only(sender, e); }
        private void txtTakhfif_Nagdi_Darsad_Factor_KeyPress(object sender, KeyPressEventArgs e) { Number_Only(sender, e); }
        private void txtTakhfif_Nagdi_Megdar_Factor_KeyPress(object sender, KeyPressEventArgs e) { Number_Only(sender, e); }
        private void txtTakhfif_Radif_Darsad_Kala_KeyPress(object sender, KeyPressEventArgs e) { Number_Only(sender, e); }
        private void txtTakhfif_Radif_Megdar_Kala_KeyPress(object sender, KeyPressEventArgs e) { Number_Only(sender, e); }
        /// <summary>
        /// Selecting everything on click lets the next value typed replace the old one.
        /// </summary>
        private void txtAvarez_Click(object sender, EventArgs e) { txtAvarez.SelectAll(); }
        private void txtMaliyat_Click(object sender, EventArgs e) { txtMaliyat.SelectAll(); }
        private void txtTakhfif_Nagdi_Darsad_Factor_Click(object sender, EventArgs e) { txtTakhfif_Nagdi_Darsad_Factor.SelectAll(); }
        private void txtTakhfif_Nagdi_Megdar_Factor_Click(object sender, EventArgs e) { txtTakhfif_Nagdi_Megdar_Factor.SelectAll(); }
        private void txtTakhfif_Radif_Darsad_Kala_Click(object sender, EventArgs e) { txtTakhfif_Radif_Darsad_Kala.SelectAll(); }
        private void txtTakhfif_Radif_Megdar_Kala_Click(object sender, EventArgs e) { txtTakhfif_Radif_Megdar_Kala.SelectAll(); }
        /// <summary>
        /// Every hover handler shows the hovered control's own text as its tooltip.
        /// </summary>
        private void BtnKart_Khan_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnAdd_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnBack_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnDaryaft_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnDetail_TarafHesab_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnNagd_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnNew_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnPeyvast_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnSave_Nesye_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void btnView_Sanad_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        private void chkSave_TarafHesab_MouseHover(object sender, EventArgs e) { Show_Tip(sender, e); }
        #endregion
    }
}
