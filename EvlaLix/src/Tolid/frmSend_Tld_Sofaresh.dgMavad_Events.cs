/*
 * Handles the materials grid dgMavad of the order-sending form: choosing a product for a row,
 * moving between cells, deleting rows and recomputing quantities and totals. Double-click and
 * Space on the product name or code cell open a product-search dialog, and the chosen ID comes
 * back through GlobalVars.Global_ID_tbl_Kala. Down, Enter and Delete add, move to or remove rows.
 * Every change ends in dgMavad_CellEndEdit, which rebuilds each row's Tedad, stock balance, the
 * total amount and the per-unit price from the whole grid. The handlers share the form fields
 * dtSearch, Tedad_Radif_Str and dt_Old_Update.
 */
using ClassLayer;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using EvlaLix.Search_Select;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld_Sofaresh : Form
    {
        /// <summary>
        /// Lets the user pick a product for a row by double-clicking its name or code cell. It
        /// returns early for rows whose ID_tbl_F_Aglm_Ref_Sofa_Tld is above zero or whose
        /// Spnd_tbl_F is true, so those rows cannot be changed. A null cell value in those columns
        /// throws, and the outer catch reports it.
        /// </summary>
        private void dgMavad_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (dgMavad.Rows.Count > 0)
                    if (e.RowIndex >= 0)
                    {
                        if (long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", dgMavad.CurrentRow.Index].Value.ToString()) > 0)
                            return;
                        try
                        {
                            if (Convert.ToBoolean(dgMavad["Spnd_tbl_F", dgMavad.CurrentRow.Index].Value.ToString()))
                                return;
                            if (dgMavad["Name_Kala", dgMavad.CurrentRow.Index].Selected || dgMavad["Code_Kala", dgMavad.CurrentRow.Index].Selected)
                            {
                                // The dialog reads these globals on open and writes the chosen
                                // product ID back into Global_ID_tbl_Kala. Seeding the ID with the
                                // row's current product means closing the dialog without a new
                                // pick leaves a nonzero ID.
                                GlobalVars.Global_Search_Str = "";
                                GlobalVars.Global_ID_tbl_Kala = long.Parse(dgMavad["ID_tbl_Kala", dgMavad.CurrentRow.Index].Value.ToString());
                                frmSearch_Select_Kala F_ = new frmSearch_Select_Kala("tbl_Kala");
                                F_.StartPosition = FormStartPosition.CenterParent;
                                F_.ShowDialog();
                                // An ID of 0 after the dialog means no product. The row is blanked
                                // back to zero quantities, and the totals are recomputed before
                                // returning.
                                if (GlobalVars.Global_ID_tbl_Kala == 0)
                                {
                                    dgMavad["Name_Kala", dgMavad.CurrentRow.Index].Value = "";
                                    dgMavad["Code_Kala", dgMavad.CurrentRow.Index].Value = "";
                                    dgMavad["Vahede_Name", dgMavad.CurrentRow.Index].Value = null;
                                    dgMavad["V_Asl", dgMavad.CurrentRow.Index].Value = "0";
                                    dgMavad["V_Fare", dgMavad.CurrentRow.Index].Value = "0";
                                    dgMavad["Tedad", dgMavad.CurrentRow.Index].Value = "0";
                                    dgMavad["ID_tbl_Kala", dgMavad.CurrentRow.Index].Value = "0";
                                    dgMavad_CellEndEdit(null, null);
                                    return;
                                }
                                // Reloads name, code and ID for the chosen product. If no row
                                // matches, Rows[0] throws and the inner catch shows the message.
                                dtSearch = Send_sofaresh_class.select("SELECT Name_Kala,Code_Kala,ID_tbl_Kala FROM tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                                dgMavad["Name_Kala", dgMavad.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                                dgMavad["Code_Kala", dgMavad.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
                                dgMavad["ID_tbl_Kala", dgMavad.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Kala"].ToString();
                                // Refills the row's unit list for the new product. CellEndEdit
                                // then recomputes with that product; it ignores its sender and
                                // event arguments, so null is passed.
                                Load_cmbVahed_DG(dgMavad["ID_tbl_Kala", dgMavad.CurrentRow.Index].Value.ToString(), dgMavad.CurrentRow.Index, "0");
                                dgMavad_CellEndEdit(null, null);
                            }
                            dgMavad.Focus();
                        }
                        catch (Exception exp)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Keyboard handling for the grid. Space repeats the double-click product pick without the
        /// row-index check. Down can append a row, Enter moves to the next visible cell, and Delete
        /// removes the current row after confirmation.
        /// </summary>
        private void dgMavad_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (dgMavad.Rows.Count > 0)
                    if (e.KeyCode == Keys.Space)
                    {
                        // The same row locks as the double-click handler: rows with a positive
                        // ID_tbl_F_Aglm_Ref_Sofa_Tld or a true Spnd_tbl_F are left unchanged.
                        if (long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", dgMavad.CurrentRow.Index].Value.ToString()) > 0)
                            return;
                        if (Convert.ToBoolean(dgMavad["Spnd_tbl_F", dgMavad.CurrentRow.Index].Value.ToString()))
                            return;
                        if (dgMavad["Name_Kala", dgMavad.CurrentRow.Index].Selected || dgMavad["Code_Kala", dgMavad.CurrentRow.Index].Selected)
                        {
                            GlobalVars.Global_Search_Str = "";
                            GlobalVars.Global_ID_tbl_Kala = long.Parse(dgMavad["ID_tbl_Kala", dgMavad.CurrentRow.Index].Value.ToString());
                            frmSearch_Select_Kala F_ = new frmSearch_Select_Kala("tbl_Kala");
                            F_.StartPosition = FormStartPosition.CenterParent;
                            F_.ShowDialog();
                            if (GlobalVars.Global_ID_tbl_Kala == 0)
                            {
                                dgMavad["Name_Kala", dgMavad.CurrentRow.Index].Value = "";
                                dgMavad["Code_Kala", dgMavad.CurrentRow.Index].Value = "";
                                dgMavad["Vahede_Name", dgMavad.CurrentRow.Index].Value = null;
                                dgMavad["V_Asl", dgMavad.CurrentRow.Index].Value = "0";
                                dgMavad["V_Fare", dgMavad.CurrentRow.Index].Value = "0";
                                dgMavad["Tedad", dgMavad.CurrentRow.Index].Value = "0";
                                dgMavad["ID_tbl_Kala", dgMavad.CurrentRow.Index].Value = "0";
                                dgMavad_CellEndEdit(null, null);
                                return;
                            }
                            dtSearch = Send_sofaresh_class.select("SELECT Name_Kala,Code_Kala,ID_tbl_Kala FROM tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                            dgMavad["Name_Kala", dgMavad.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                            dgMavad["Code_Kala", dgMavad.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
                            dgMavad["ID_tbl_Kala", dgMavad.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Kala"].ToString();
                            Load_cmbVahed_DG(dgMavad["ID_tbl_Kala", dgMavad.CurrentRow.Index].Value.ToString(), dgMavad.CurrentRow.Index, "0");
                            dgMavad_CellEndEdit(null, null);
                        }
                        // Runs even when neither product cell is selected. After a product pick,
                        // the recompute therefore happens twice.
                        dgMavad_CellEndEdit(null, null);
                    }
                    else if (e.KeyData == Keys.Down)
                    {
                        // Down on the last row appends a new row, but only if that row already has
                        // a product. A last row whose ID_tbl_Kala is "0" blocks the append, so
                        // empty rows do not pile up.
                        if (dgMavad.Rows.Count <= 0)
                            return;
                        if (dgMavad.CurrentRow.Index == dgMavad.Rows.Count - 1)
                        {
                            if (dgMavad["ID_tbl_Kala", dgMavad.CurrentRow.Index].Value.ToString().Trim() == "0")
                                return;
                            btnAdd_Mavad_Click(null, null);
                        }
                        if (dgMavad.Rows.Count <= 0)
                            return;
                        if (dgMavad.Rows.Count < dgMavad.CurrentRow.Index + 1)
                            return;

                    }
                    else if (e.KeyData == Keys.Enter)
                    {
                        // Enter moves right to the next visible column. On the last column it
                        // appends a row and jumps to column 0 of the row below, which relies on
                        // btnAdd_Mavad_Click adding that row.
                        int LastCellIndex = dgMavad.CurrentCell.ColumnIndex;
                        int RowIndex_ = dgMavad.CurrentCell.RowIndex;
                        if (LastCellIndex == dgMavad.Columns.Count - 1)
                        {
                            btnAdd_Mavad_Click(null, null);
                            dgMavad.CurrentCell = dgMavad[0, RowIndex_ + 1];
                        }
                        else
                        {
                            bool is_Next_Visible = false;
                            // Scans for the first visible column after the current one. When one
                            // is found and the row is not the first, the target row is one above
                            // the current row. Example: Enter in column 2 of row 3, with column 3
                            // visible, selects column 3 of row 2.
                            for (int i = LastCellIndex; i < dgMavad.Columns.Count - 1; i++)
                            {
                                if (dgMavad.Columns[i + 1].Visible)
                                {
                                    is_Next_Visible = true;
                                    if (RowIndex_ - 1 >= 0)
                                        RowIndex_ = RowIndex_ - 1;
                                    dgMavad.CurrentCell = dgMavad[i + 1, RowIndex_];
                                    break;
                                }
                            }
                            // No visible column to the right: on the last row a new row is
                            // appended, and the cursor goes to column 0 of the current row.
                            if (!is_Next_Visible)
                            {
                                if (dgMavad.CurrentRow.Index == dgMavad.Rows.Count - 1)
                                {
                                    btnAdd_Mavad_Click(null, null);
                                }
                                dgMavad.CurrentCell = dgMavad[0, dgMavad.CurrentRow.Index];
                            }
                        }
                    }
                    else if (e.KeyData == Keys.Delete)
                    {
                        // Suspended rows cannot be deleted. For the others the row is removed only
                        // when the confirmation box returns DialogResult.No.
                        if (Convert.ToBoolean(dgMavad["Spnd_tbl_F", dgMavad.CurrentRow.Index].Value.ToString()))
                            return;
                        DialogResult dialogResult_ = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (dialogResult_ == DialogResult.No)
                        {

                            // A nonzero ID_tbl_F_Aglm means the row is already stored, so it must
                            // also be deleted from the database; rows with ID 0 exist only in the
                            // grid and are just removed.
                            if (long.Parse(dgMavad["ID_tbl_F_Aglm", dgMavad.CurrentRow.Index].Value.ToString().Trim()) != 0)
                            {
                                // Compares the form's last-update snapshot with the stored record.
                                // If the check fails, the form sets Close_This_Page_Without_Update
                                // and closes instead of deleting.
                                if (!Send_sofaresh_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Send_Tld_Sofaresh1))
                                {
                                    Close_This_Page_Without_Update = "Close_Without_Update";
                                    Close();
                                    return;
                                }
                                // The class fields must be set before Delete and Update_LastUp,
                                // which act on the record they name. The update stamp uses the
                                // Shamsi date from tarikh_shamsi and the time as HH:mm:ss.
                                Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dgMavad["ID_tbl_F_Aglm", dgMavad.CurrentRow.Index].Value.ToString().Trim());
                                Aglam_Factor_class.Delete();
                                Send_sofaresh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                Send_sofaresh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = ID_tbl_Send_Tld_Sofaresh1;
                                Send_sofaresh_class.Update_LastUp();
                                // Refreshes the snapshot after this form's own update, so the next
                                // Chek_AllReady_Updated compares against it and does not see this
                                // delete as someone else's change.
                                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Send_Tld_Sofaresh1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Send_Tld_Sofaresh", "frmSend_Tld_Sofaresh");
                            }

                            DataGridViewRow row = dgMavad.Rows[dgMavad.CurrentRow.Index];
                            dgMavad.Rows.Remove(row);
                            dgMavad_CellEndEdit(null, null);
                        }

                    }
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Recomputes the whole grid, not just the edited cell, so other handlers call it with null
        /// arguments. Rows with a true Spnd_tbl_F are skipped entirely and add nothing to the
        /// total. The total text box is reset to "0" before the loop adds each row's Mablagh.
        /// </summary>
        private void dgMavad_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Markers for the catch block: each holds "Converting_..." only while its field is
            // being parsed. A parse failure therefore leaves the marker set and names the field
            // and row in the message.
            string Str_Converting_Tedad = "";
            string Str_Converting_Drsd_Afzayesh = "";
            string Str_Converting_Drsd_Kahesh = "";
            int i_Conv = 0;
            txtMablagh_Bahaye_Tamam_Shode.Text = "0";
            try
            {
                // One quantity slot per grid row, refilled with zeros on each run. Rows that are
                // skipped, locked or have no matching factor keep 0.
                Array.Resize(ref Tedad_Radif_Str, dgMavad.Rows.Count);
                Double d_ = 0.00;
                Tedad_Radif_Str = Enumerable.Repeat(d_, Tedad_Radif_Str.Length).ToArray();
                for (int i = 0; i < dgMavad.Rows.Count; i++)
                {
                    i_Conv = i;

                    if (Convert.ToBoolean(dgMavad["Spnd_tbl_F", i].Value.ToString()))
                        continue;

                    // Only checks that V_Asl parses as a number; an empty cell is replaced by "0".
                    // After a good parse the marker is overwritten, so the catch cannot blame this
                    // field.
                    if (dgMavad["V_Asl", i].Value != null && dgMavad["V_Asl", i].Value.ToString().Trim() != string.Empty)
                    {
                        Str_Converting_Tedad = "Converting_Tedad";
                        Str_Converting_Tedad = double.Parse(dgMavad["V_Asl", i].Value.ToString().Trim()).ToString();
                    }

                    else
                        dgMavad["V_Asl", i].Value = "0";

                    Str_Converting_Tedad = "Converted_Tedad";
                    // Quantities are converted only for rows with a unit chosen and no positive
                    // ID_tbl_F_Aglm_Ref_Sofa_Tld. Rows that fail this keep their current Tedad.
                    if (dgMavad["Vahede_Name", i].Value != null && dgMavad["Vahede_Name", i].Value.ToString() != "0"
                            && long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString().Trim()) <= 0)
                    {
                        // Finds the unit's ID by its name, doubling single quotes in the SQL
                        // literal. If the name is not found, the row's values are zeroed, V_Fare
                        // is locked and the rest of the row is skipped, including its stock and
                        // amount.
                        dtSearch = Send_sofaresh_class.select(@"select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + dgMavad["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            dgMavad["V_Asl", i].Value = "0";
                            dgMavad["V_Fare", i].Value = "0";
                            dgMavad["V_Fare", i].ReadOnly = true;
                            continue;
                        }
                        dgMavad["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();


                        // Loads the product's conversion rows. The first row's main unit decides
                        // the case. A product with no rows makes Rows[0] throw, and the generic
                        // error message is shown.
                        dtSearch = Send_sofaresh_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + dgMavad["ID_tbl_Kala", i].Value.ToString());
                        if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == dgMavad["ID_tblVahede_Kala", i].Value.ToString())
                        {
                            // Main unit: Tedad = V_Asl × order quantity, and the secondary amount
                            // is zeroed and locked. Example: V_Asl 2, order quantity 3 gives Tedad
                            // 6.
                            dgMavad["Tedad", i].Value = double.Parse(dgMavad["V_Asl", i].Value.ToString().Trim()) * double.Parse(txtTedad_Send_Tld_Sofaresh.Text.Trim());
                            Tedad_Radif_Str[i] = double.Parse(dgMavad["Tedad", i].Value.ToString().Trim());
                            dgMavad["V_Fare", i].Value = "0";
                            dgMavad["V_Fare", i].ReadOnly = true;
                        }
                        else
                        {
                            // Secondary unit: V_Fare becomes editable, and the matching conversion
                            // row converts it to the main unit. Example: V_Fare 500, Zarib 1000,
                            // V_Asl 2, order quantity 3 gives (500/1000 + 2) × 3 = 7.5. With no
                            // matching row, Tedad is left unchanged.
                            dgMavad["V_Fare", i].ReadOnly = false;
                            for (int a = 0; a < dtSearch.Rows.Count; a++)
                            {
                                if (dtSearch.Rows[a]["ID_tblVahede_Farei"].ToString() == dgMavad["ID_tblVahede_Kala", i].Value.ToString())
                                {
                                    dgMavad["Tedad", i].Value = ((double.Parse(dgMavad["V_Fare", i].Value.ToString().Trim()) / double.Parse(dtSearch.Rows[a]["Zarib"].ToString()) + double.Parse(dgMavad["V_Asl", i].Value.ToString().Trim())) * double.Parse(txtTedad_Send_Tld_Sofaresh.Text.Trim()));
                                    Tedad_Radif_Str[i] = double.Parse(dgMavad["Tedad", i].Value.ToString().Trim());
                                }
                            }

                        }

                    }

                    // The stock column shows "0" when no warehouse is chosen or the row has no
                    // product.
                    if (cmbAnbar_Mavad.ValueMember == null || cmbAnbar_Mavad.ValueMember == ""
                            || cmbAnbar_Mavad.Text.Trim() == "" || dgMavad["ID_tbl_Kala", i].Value.ToString().Trim() == "" || dgMavad["ID_tbl_Kala", i].Value.ToString().Trim() == "0")
                    {
                        dgMavad["Mnd_Kala_Ta_Tarikh_Jary", i].Value = "0";
                    }
                    else
                    {
                        // Builds the date range from the fiscal-year start to txtDt_Begin, with
                        // both dates quoted, and appends "@frmSend_Tld_Sofaresh" before passing it
                        // to Proc_Mnd_Kala.
                        string Str_Date_Cond = "" + '\'' + GlobalVars.Global_BeginDate_SalMaly + '\'' + " AND " + '\'' + txtDt_Begin.Text + '\'' + "";
                        // Both branches make the same call with the same arguments, so in this
                        // method the setting does not change the result. The balance is read from
                        // the first row returned.
                        if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Str_Date_Cond + "@frmSend_Tld_Sofaresh");
                            dgMavad["Mnd_Kala_Ta_Tarikh_Jary", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();
                        }
                        else
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()), int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Str_Date_Cond + "@frmSend_Tld_Sofaresh");
                            dgMavad["Mnd_Kala_Ta_Tarikh_Jary", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();
                        }

                    }

                    // Adds this row's Mablagh to the running total, with thousands separators
                    // removed before parsing.
                    txtMablagh_Bahaye_Tamam_Shode.Text = (double.Parse(txtMablagh_Bahaye_Tamam_Shode.Text.Replace(",", "")) + double.Parse(dgMavad["Mablagh", i].Value.ToString().Trim().Replace(",", ""))).ToString();

                    // The increase and decrease percentages are only checked to be numbers, with
                    // empty cells set to "0". They are not used in any calculation here.
                    if (dgMavad["Drsd_Afzayesh", i].Value != null && dgMavad["Drsd_Afzayesh", i].Value.ToString().Trim() != string.Empty)
                    {
                        Str_Converting_Drsd_Afzayesh = "Converting_Drsd_Afzayesh";
                        Str_Converting_Drsd_Afzayesh = double.Parse(dgMavad["Drsd_Afzayesh", i].Value.ToString().Trim()).ToString();
                    }

                    else
                        dgMavad["Drsd_Afzayesh", i].Value = "0";

                    Str_Converting_Drsd_Afzayesh = "Converted_Drsd_Afzayesh";
                    if (dgMavad["Drsd_Kahesh", i].Value != null && dgMavad["Drsd_Kahesh", i].Value.ToString().Trim() != string.Empty)
                    {
                        Str_Converting_Drsd_Kahesh = "Converting_Drsd_Kahesh";
                        Str_Converting_Drsd_Kahesh = double.Parse(dgMavad["Drsd_Kahesh", i].Value.ToString().Trim()).ToString();
                    }

                    else
                        dgMavad["Drsd_Kahesh", i].Value = "0";
                    Str_Converting_Drsd_Kahesh = "Converted_Drsd_Kahesh";
                }
                // Unit price txtFi = (total + cost) / order quantity, or "0" when the quantity is
                // not positive. When Old_Mablagh_Bahaye_Tamam_Shode is above zero, it is added and
                // only the cost change since the old cost counts. Example: old 1000, total 500,
                // cost 300, old cost 100, quantity 4 gives (1000 + 500 + 200) / 4 = 425.
                if (Old_Mablagh_Bahaye_Tamam_Shode > 0)
                {
                    if (double.Parse(txtTedad_Send_Tld_Sofaresh.Text) > 0)
                        txtFi.Text = ((Old_Mablagh_Bahaye_Tamam_Shode + double.Parse(txtMablagh_Bahaye_Tamam_Shode.Text.Replace(",", "")) + (double.Parse(txtMblg_Haz.Text.Replace(",", "")) - Old_Mablagh_Hazine)) / double.Parse(txtTedad_Send_Tld_Sofaresh.Text)).ToString();
                    else
                        txtFi.Text = "0";
                }
                else
                {
                    // Example with no old amount: total 500, cost 300, quantity 4 gives 200.
                    if (double.Parse(txtTedad_Send_Tld_Sofaresh.Text) > 0)
                        txtFi.Text = ((double.Parse(txtMablagh_Bahaye_Tamam_Shode.Text.Replace(",", "")) + double.Parse(txtMblg_Haz.Text.Replace(",", ""))) / double.Parse(txtTedad_Send_Tld_Sofaresh.Text)).ToString();
                    else
                        txtFi.Text = "0";
                }
            }
            catch (Exception exp)
            {

                // At most one marker can still hold "Converting_..." when an exception occurs.
                // That field in row i_Conv is reset to "0" and the method returns, so later rows
                // and txtFi are not recomputed on this pass.
                if (Str_Converting_Tedad == "Converting_Tedad")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i_Conv + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    dgMavad["V_Asl", i_Conv].Value = "0";
                    return;
                }
                if (Str_Converting_Drsd_Afzayesh == "Converting_Drsd_Afzayesh")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت درصد افزایش در ردیف " + (i_Conv + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    dgMavad["Drsd_Afzayesh", i_Conv].Value = "0";
                    return;
                }
                if (Str_Converting_Drsd_Kahesh == "Converting_Drsd_Kahesh")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت درصد کاهش در ردیف " + (i_Conv + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    dgMavad["Drsd_Kahesh", i_Conv].Value = "0";
                    return;
                }

                // Any other failure, such as a bad V_Fare or Mablagh value, a missing database row
                // or an empty order quantity, shows the exception message. The rows already
                // processed keep their values.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }


        }
    }
}
