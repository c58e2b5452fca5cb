/*
 * Builds and prices the material rows of this form's grid and checks stock before an edited
 * receipt is saved. Load_cmbVahed_DG and Load_cmbAnbar_DG fill one row's unit and warehouse lists
 * from database lookups. dg_CellEndEdit then recomputes every row: unit and warehouse IDs, the
 * quantity in main units, the amount and the wage share. The stock checks send Mnd_Kala_Ta_Tarikh
 * results to Mojodi_Kafi_Nist, which asks the user or stops. The methods share the form fields
 * dtSearch, dtSearch1, arr_Vahed and Tedad_Radif_Nahayi, so each query overwrites the previous
 * result. The product checks need dtOld_DS_Tolid to hold the saved receipt.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        // Fills the unit list of one material row with the item's secondary units and its main
        // unit last, and shows the chosen unit ("0" picks the main unit).
        private void Load_cmbVahed_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Vahede)
        {
            try
            {
                // Cleared first so that an item without units leaves arr_Vahed null rather than
                // holding the previous item's list.
                arr_Vahed = null;
                // One row for each factor record of the item, naming the unit on its secondary
                // (Farei) side.
                dtSearch = s1_class.select(@"select Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                // Only one main-unit name is taken, from the first factor record that matches, so
                // the list gets exactly one main entry.
                dtSearch1 = s1_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                // Neither query found anything, so the item has no factor records; the row's unit
                // list is left as it was.
                if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Sized for the secondary units plus the single main-unit slot, for example 2 + 1
                // = 3.
                arr_Vahed = new string[dtSearch.Rows.Count + dtSearch1.Rows.Count];
                int i = 0;
                for (i = 0; i < dtSearch.Rows.Count; i++)
                    arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                // After the loop, i equals the number of secondary units, so the main unit takes
                // the last slot. With two secondary units, i is 2 and it lands in arr_Vahed[2].
                arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
                DataGridViewComboBoxCell cmb = dg["Vahede_Name", Row_Index] as DataGridViewComboBoxCell;
                cmb.DataSource = arr_Vahed;
                // An ID other than "0" is resolved to its name. Otherwise the main unit, still at
                // arr_Vahed[i], is shown.
                if (ID_Selected_Vahede != "0")
                {
                    dtSearch = s1_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
                    dg["Vahede_Name", Row_Index].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                }
                else
                    dg["Vahede_Name", Row_Index].Value = arr_Vahed[i];
            }
            catch (Exception ex)
            {
                // Any failure here, including an ID that does not parse as a number, only shows
                // the message.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fills the warehouse list of one material row and shows the given warehouse.
        private void Load_cmbAnbar_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Anbar)
        {
            try
            {
                // Every warehouse is offered, whatever the item.
                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar");
                string[] arr_Anbar = new string[dtSearch.Rows.Count];
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                    arr_Anbar[i] = dtSearch.Rows[i]["Name_Anbar"].ToString();
                DataGridViewComboBoxCell cmb = dg["Name_Anbar_Mavad", Row_Index] as DataGridViewComboBoxCell;
                cmb.DataSource = arr_Anbar;
                // If no warehouse matches the given ID, the cell keeps its current value.
                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(ID_Selected_Anbar));
                if (dtSearch.Rows.Count > 0)
                    dg["Name_Anbar_Mavad", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Rebuilds every material row: the chosen unit and warehouse give their IDs, the quantity
        // in main units is V_Asl (main unit) or V_Fare x factor + V_Asl (secondary unit), and the
        // row amount is quantity x unit price (Fi1). With the wage split off (chkHaz_Shekan), the
        // wage (txtMbg_Dstm) is shared over the rows in proportion to their amounts and added to
        // each row's value (Fi and Mablagh_Koll); otherwise both hold the row amount.
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Declared outside the try so the FormatException handler can report the row that
            // failed.
            int i = 0;
            try
            {
                // Rebuilt on every edit with one main-unit quantity per grid row.
                Tedad_Radif_Nahayi = new double[dg.Rows.Count];
                double[] Mablagh_Radif = new double[dg.Rows.Count];
                double Jam = 0;
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Blank quantities are written back as "0" so the parses below succeed and the
                    // grid shows a value.
                    if (dg["V_Asl", i].Value == null || dg["V_Asl", i].Value.ToString().Trim() == "") dg["V_Asl", i].Value = "0";
                    if (dg["V_Fare", i].Value == null || dg["V_Fare", i].Value.ToString().Trim() == "") dg["V_Fare", i].Value = "0";
                    if (dg["Vahede_Name", i].Value != null && dg["Vahede_Name", i].Value.ToString() != "")
                    {
                        // The unit's ID is found by its displayed name, with quotes doubled for
                        // the SQL literal. If no row matches, the row keeps its old ID.
                        dtSearch = s1_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + dg["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0) dg["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                    }
                    if (dg["Name_Anbar_Mavad", i].Value != null && dg["Name_Anbar_Mavad", i].Value.ToString() != "")
                    {
                        dtSearch = s1_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + dg["Name_Anbar_Mavad", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0) dg["ID_tbl_Anbar_Mavad", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                    // V_Asl is already in main units, so it is the starting quantity.
                    double Tedad = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                    dtSearch = s1_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()).ToString());
                    // V_Fare × Zarib is added only for a factor record whose secondary unit is the
                    // chosen unit and whose main unit is not. When the main unit is chosen,
                    // nothing is added and V_Fare is ignored. Example: V_Asl 2, V_Fare 3 and Zarib
                    // 12 give Tedad 2 + 36 = 38.
                    for (int s = 0; s < dtSearch.Rows.Count; s++)
                        if (dtSearch.Rows[s]["ID_tblVahede_Asli"].ToString() != Convert.ToString(dg["ID_tblVahede_Kala", i].Value)
                            && dtSearch.Rows[s]["ID_tblVahede_Farei"].ToString() == Convert.ToString(dg["ID_tblVahede_Kala", i].Value))
                            Tedad += double.Parse(dg["V_Fare", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[s]["Zarib"].ToString());
                    dg["Tedad", i].Value = Tedad.ToString();
                    Tedad_Radif_Nahayi[i] = Tedad;
                    // Commas are removed because dg_CellFormatting shows prices with thousands
                    // separators. A blank price counts as 0.
                    double Fi1 = Convert.ToString(dg["Fi1", i].Value).Trim() == "" ? 0 : double.Parse(dg["Fi1", i].Value.ToString().Replace(",", ""));
                    // Each row amount is rounded before summing, so Jam is the base for the
                    // proportional shares.
                    Mablagh_Radif[i] = Math.Round(Tedad * Fi1);
                    Jam += Mablagh_Radif[i];
                }
                // The wage is shared only when the checkbox is ticked and the text is not blank;
                // otherwise each share is 0.
                double Dstm = chkHaz_Shekan.Checked && txtMbg_Dstm.Text.Trim() != "" ? double.Parse(txtMbg_Dstm.Text.Trim().Replace(",", "")) : 0;
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Share = Dstm × row amount / Jam, rounded per row. With Dstm 1000 and amounts
                    // 300 and 700, the shares are 300 and 700. With Dstm 100 over three equal
                    // rows, each share is 33, so they total 99. If Jam is 0, every share is 0.
                    double Sahm = Jam > 0 ? Math.Round(Dstm * Mablagh_Radif[i] / Jam) : 0;
                    // Fi gets the same total as Mablagh_Koll: the row amount plus its share.
                    dg["Fi", i].Value = (Mablagh_Radif[i] + Sahm).ToString();
                    dg["Mablagh_Koll", i].Value = (Mablagh_Radif[i] + Sahm).ToString();
                }
            }
            catch (FormatException)
            {
                // This catches a failed parse anywhere in the first loop (quantity, factor, price
                // or item ID) and reports it as row i + 1.
                MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // If the wage text at the later step fails, i already equals the row count, so no
                // row is reset.
                if (i < dg.Rows.Count)
                {
                    dg["V_Asl", i].Value = "0";
                    dg["V_Fare", i].Value = "0";
                    dg["Tedad", i].Value = "0";
                }
            }
            catch (Exception ex)
            {
                // Other errors, such as a row whose item ID cell is empty, only show the message.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Row numbers in the first column; quantities with up to four decimals, amounts with
        // thousands separators.
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells (index -1) are skipped.
            if (e.RowIndex < 0) return;
            // The row number is rewritten on every formatting call, so it follows rows that are
            // added or removed.
            dg.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
            string Column = dg.Columns[e.ColumnIndex].Name;
            double d;
            // A value that is not numeric after removing commas is shown as it is.
            if (e.Value == null || !double.TryParse(e.Value.ToString().Replace(",", ""), out d)) return;
            if (Column == "V_Asl" || Column == "V_Fare" || Column == "Tedad" || Column == "Tedad1")
                e.Value = d.ToString("0.####");
            else if (Column == "Fi" || Column == "Fi1" || Column == "Mablagh_Koll")
                e.Value = d.ToString("#,##0.##");
        }

        // Quantity cells take digits only (and a decimal point).
        private void dg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control across cells. Removing the handler first stops
            // double subscription and stops filtering in non-quantity columns.
            e.Control.KeyPress -= Tedad_KeyPress;
            if (dg.CurrentCell == null) return;
            string Column = dg.Columns[dg.CurrentCell.ColumnIndex].Name;
            if (Column == "V_Asl" || Column == "V_Fare")
                e.Control.KeyPress += Tedad_KeyPress;
        }

        private void Tedad_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace, digits and '.' get through; every other key is
            // swallowed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
        }

        // Enter edits the current cell instead of moving down.
        private void dg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && dg.CurrentCell != null)
            {
                // Marking the key handled stops the grid from moving to the next row;
                // BeginEdit(true) selects the cell's contents.
                e.Handled = true;
                dg.BeginEdit(true);
            }
        }

        // Enter or F2 on the wage debit account opens the account search, as a double-click does.
        private void dgBed_Haz_Dstm_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.F2) && dgBed_Haz_Dstm.CurrentCell != null)
            {
                e.Handled = true;
                // The double-click handler is reused with the current cell's column and row.
                dgBed_Haz_Dstm_CellDoubleClick(dgBed_Haz_Dstm, new DataGridViewCellEventArgs(dgBed_Haz_Dstm.CurrentCell.ColumnIndex, dgBed_Haz_Dstm.CurrentCell.RowIndex));
            }
        }

        private void dgBes_Haz_Dstm_KeyDown(object sender, KeyEventArgs e)
        {
            // The same Enter/F2 shortcut for dgBes_Haz_Dstm.
            if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.F2) && dgBes_Haz_Dstm.CurrentCell != null)
            {
                e.Handled = true;
                dgBes_Haz_Dstm_CellDoubleClick(dgBes_Haz_Dstm, new DataGridViewCellEventArgs(dgBes_Haz_Dstm.CurrentCell.ColumnIndex, dgBes_Haz_Dstm.CurrentCell.RowIndex));
            }
        }

        // Stock of one item in one warehouse up to the receipt date, from invoices or from
        // receipts and issues as the setting says.
        private double Mnd_Kala_Ta_Tarikh(long ID_tbl_Kala, int ID_tbl_Anbar, string Proc)
        {
            // The range runs from the fiscal-year start to the receipt date, with quotes in the
            // date doubled. It is passed, together with the form tag, as one string argument.
            string xxx = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_DS_Tld.Text.Replace("'", "''") + "'";
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala(Proc, ID_tbl_Kala, ID_tbl_Anbar, GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmDaryaft_BronSepari");
            // No row or an empty value counts as zero stock.
            return dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Mnd_Kala"].ToString() != "" ? double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) : 0;
        }

        // Tells the user that an item would go below zero. An item that may go negative asks
        // (Yes stops, as on the other stock checks); one that may not stops at once.
        private bool Mojodi_Kafi_Nist(long ID_tbl_Kala, string Name_Kala)
        {
            // If Alw_To_Mnus is missing, empty or false, the item is treated as not allowed to go
            // negative.
            dtSearch = s1_class.select("select Alw_To_Mnus from tbl_Kala where ID_tbl_Kala=" + ID_tbl_Kala.ToString());
            string st = " موجودی کالای " + Name_Kala + Environment.NewLine + " تا تاریخ دریافت برون سپاری جاری : " + txtDt_DS_Tld.Text + Environment.NewLine;
            if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["Alw_To_Mnus"].ToString() == "" || !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
            {
                st += " منفی می شود، کالا مجوز موجودی منفی ندارد ";
                MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Returning true means stop.
                return true;
            }
            st += " منفی می شود، کالا مجوز موجودی منفی دارد" + Environment.NewLine + "آیا مایل به ادامه عملیات می باشید";
            // Yes returns true, which stops the save. No returns false and lets it go on. The
            // second button is the default.
            return MsgBox.ShowMessage(0, st, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes;
        }

        // Changing a receipt that returned the materials (rdo1) into one that delivers a product
        // takes the returned materials out of their warehouses again: each must still be in stock.
        private bool Check_Mnd_Kala()
        {
            try
            {
                // The chkMnd_Kala_From_Rasid_Havale setting picks the stock procedure:
                // Proc_Mnd_Kala1 when true, Proc_Mnd_Kala otherwise.
                string Proc = Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) ? "Proc_Mnd_Kala1" : "Proc_Mnd_Kala";
                // Reads the material rows recorded for this receipt (ID_tbl_DS_Tld1) under
                // Type_tbl_F 'tbl_DS_Tld'.
                dtSearch1 = Aglam_Factor_class.select("select ID_tbl_Kala,ID_tbl_Anbar,Tedad from tbl_F_Aglm where Type_tbl_F=N'tbl_DS_Tld' AND ID_tbl_F=" + ID_tbl_DS_Tld1.ToString());
                // Works on a copy so the loop keeps its rows while the shared DataTable fields are
                // reused.
                System.Data.DataTable dtRows = dtSearch1.Copy();
                for (int i = 0; i < dtRows.Rows.Count; i++)
                {
                    long ID_Kala = long.Parse(dtRows.Rows[i]["ID_tbl_Kala"].ToString());
                    // Each material must be covered by stock in its own warehouse up to the
                    // receipt date. For example, stock 5 against Tedad 8 goes to the prompt.
                    if (Mnd_Kala_Ta_Tarikh(ID_Kala, int.Parse(dtRows.Rows[i]["ID_tbl_Anbar"].ToString()), Proc) < double.Parse(dtRows.Rows[i]["Tedad"].ToString()))
                    {
                        dtSearch = s1_class.select("select Name_Kala from tbl_Kala where ID_tbl_Kala=" + ID_Kala.ToString());
                        // The first refusal ends the check. An item with no name found is reported
                        // with an empty name.
                        if (Mojodi_Kafi_Nist(ID_Kala, dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Name_Kala"].ToString() : "")) return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Errors count as a failed check, so the caller does not go on.
                return false;
            }
        }

        // Editing a product receipt: lowering the quantity takes product out of the product
        // warehouse, so the stock there must cover the difference.
        private bool Chek_Mojodi_Prodauct()
        {
            // Kahesh = old quantity − new quantity. Old 10 and new 7 require 3 in stock; raising
            // the quantity gives 0 or less and passes.
            return Chek_Mojodi_Prodauct_By("Proc_Mnd_Kala", double.Parse(dtOld_DS_Tolid.Rows[0]["Tedad_DS_Tld"].ToString()) - double.Parse(txtTedad_DS_Tld.Text.Trim()));
        }

        // The same check with stock from receipts and issues.
        private bool Chek_Mojodi_Prodauct1()
        {
            // Always uses Proc_Mnd_Kala1, whatever the setting.
            return Chek_Mojodi_Prodauct_By("Proc_Mnd_Kala1", double.Parse(dtOld_DS_Tolid.Rows[0]["Tedad_DS_Tld"].ToString()) - double.Parse(txtTedad_DS_Tld.Text.Trim()));
        }

        // Changing a product receipt (rdo2) into a return of the materials removes the whole
        // product quantity received before from the product warehouse.
        private bool Chek_Mojodi_Prodauct_When_Changed_Rdo()
        {
            string Proc = Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) ? "Proc_Mnd_Kala1" : "Proc_Mnd_Kala";
            // The whole quantity received before must still be in stock.
            return Chek_Mojodi_Prodauct_By(Proc, double.Parse(dtOld_DS_Tolid.Rows[0]["Tedad_DS_Tld"].ToString()));
        }

        private bool Chek_Mojodi_Prodauct_By(string Proc, double Kahesh)
        {
            try
            {
                // A reduction of zero or less removes no product, so it passes without a query.
                if (Kahesh <= 0) return true;
                long ID_Kala = long.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_Kala_Product"].ToString());
                int ID_Anbar = int.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_Anbar_Product"].ToString());
                // Enough stock passes without prompting.
                if (Mnd_Kala_Ta_Tarikh(ID_Kala, ID_Anbar, Proc) >= Kahesh) return true;
                // Inverted because Mojodi_Kafi_Nist returns true to stop, while this method
                // returns true to go on.
                return !Mojodi_Kafi_Nist(ID_Kala, dtOld_DS_Tolid.Rows[0]["Name_Kala_Product"].ToString());
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
