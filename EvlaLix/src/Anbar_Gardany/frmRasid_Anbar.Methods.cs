/*
 * Fills and edits a warehouse receipt form. The next receipt number comes from a stored procedure,
 * an existing receipt loads into the header boxes and the item grid, and each grid row gets its
 * own unit list. dg_CellEndEdit is the hub: loading, adding and deleting rows all end by calling
 * it with null arguments, which rebuilds every row's main-unit quantity, the Tedad_Radif_Str array
 * and the two total boxes, while a real cell edit also marks the receipt Not_Saved. dtSearch is a
 * shared scratch table that most methods overwrite, so none of them may rely on its contents after
 * calling another. A row's unit list must be loaded before the recalculation runs, because the
 * quantity rule depends on the chosen unit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmRasid_Anbar : Form
    {
        // Set to false while the form fills the deliverer and carrier boxes itself, so that
        // filling them does not open the search page.
        bool Call_Search_TarafHesab_Khodro_Page = true;

        // The next receipt number is the fiscal year's highest number plus one, or 1 when the
        // year has none yet.
        private void Create_Number_Rasid()
        {
            try
            {
                // The procedure is called with ID 0 and the fiscal-year ID and returns the highest
                // stored number in LastNumber_Rsd; the result lands in the shared dtSearch table.
                // Example: a stored 41 puts 42 in the box.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Last_N_Rsd", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmRasid_Anbar");
                // An empty result and an empty value both mean the year has no receipt yet. A
                // value that is not a whole number makes long.Parse throw, and the catch below
                // only shows the message, so the box keeps its previous text.
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["LastNumber_Rsd"].ToString() == "")
                    txtN_Rsd.Text = "1";
                else
                    txtN_Rsd.Text = (long.Parse(dtSearch.Rows[0]["LastNumber_Rsd"].ToString()) + 1).ToString();
                txtN_Rsd.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Loads the receipt ID_tbl_Rsd1 into the form: the change snapshot, the header and the
        // item rows, then the totals.
        private void Load_Dt_Rasid()
        {
            try
            {
                // The last-change stamp is read before the receipt itself and kept in
                // dt_Old_Update. Dell_Rows hands it to Chek_AllReady_Updated and closes the form
                // when that check fails, so the snapshot has to come from the moment of loading.
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Rsd1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Rsd", "frmRasid_Anbar");
                // One row comes back per item line, with the header columns repeated on each row;
                // that is why the header boxes below read only row 0 while the grid loop reads
                // every row.
                dtOld_Rasid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Load_Dt_Rsd", ID_tbl_Rsd1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmRasid_Anbar");
                // An unknown ID leaves the boxes, the grid and the search flag as they were; only
                // dt_Old_Update has already been replaced.
                if (dtOld_Rasid.Rows.Count <= 0) return;
                // Must be cleared before CmbTahvilDahande and cmbHamlKonande are written below and
                // set back once the grid is built. The catch sets it back too, so an error
                // part-way does not leave the search page switched off.
                Call_Search_TarafHesab_Khodro_Page = false;
                txtN_Rsd.Text = dtOld_Rasid.Rows[0]["N_Rsd"].ToString();
                // A stored receipt keeps its number; Clear_Values enables the box again for a new
                // receipt.
                txtN_Rsd.Enabled = false;
                txtDt_Rsd.Text = dtOld_Rasid.Rows[0]["Dt_Rsd"].ToString();
                txtDc_Rsd.Text = dtOld_Rasid.Rows[0]["Dc_Rsd"].ToString();
                // SelectedValue picks an entry only when cmbAnbar already holds that warehouse ID,
                // so Load_Anbar must have filled the list first. A non-numeric value makes
                // int.Parse throw into the catch.
                cmbAnbar.SelectedValue = int.Parse(dtOld_Rasid.Rows[0]["ID_tbl_Anbar"].ToString());
                // Maps the stored type text to a fixed index in cmbTyp_Rsd. A type outside these
                // five matches no case and leaves the index the combo already had.
                switch (dtOld_Rasid.Rows[0]["Typ_Rsd"].ToString())
                {
                    case "Kharid_Dakheli": cmbTyp_Rsd.SelectedIndex = 0; break;
                    case "Kharid_Varedaty": cmbTyp_Rsd.SelectedIndex = 1; break;
                    case "tbl_Daryaft_Tld": cmbTyp_Rsd.SelectedIndex = 2; break;
                    case "tbl_Daryaft_Tld_Sofaresh": cmbTyp_Rsd.SelectedIndex = 3; break;
                    case "tbl_EAnb": cmbTyp_Rsd.SelectedIndex = 4; break;
                }
                txtID_Typ_Rsd.Text = dtOld_Rasid.Rows[0]["ID_Typ_Rsd"].ToString();
                txtID_tbl_TarafHesab_TahvilDahande.Text = dtOld_Rasid.Rows[0]["ID_tbl_Taraf_T_Dahande"].ToString();
                CmbTahvilDahande.Text = dtOld_Rasid.Rows[0]["Name_TarafHesab"].ToString();
                lblCode_TarafHesab_TahvilDahande.Text = dtOld_Rasid.Rows[0]["Code_TarafHesab"].ToString();
                txtID_tbl_Khod.Text = dtOld_Rasid.Rows[0]["ID_tbl_Khod_Hml_Konande"].ToString();
                cmbHamlKonande.Text = dtOld_Rasid.Rows[0]["Nm_Khod"].ToString();

                // The grid is emptied and the quantity array sized to the loaded line count before
                // rows are added, so index i means the same line in both.
                dg.Rows.Clear();
                Tedad_Radif_Str = new double[dtOld_Rasid.Rows.Count];
                for (int i = 0; i < dtOld_Rasid.Rows.Count; i++)
                {
                    // A stored Tedad that is empty or not a number makes double.Parse throw,
                    // ending the load in the catch with the grid holding only the rows added so
                    // far.
                    Tedad_Radif_Str[i] = double.Parse(dtOld_Rasid.Rows[i]["Tedad"].ToString());
                    // The argument order must follow the grid's column order: a blank first cell,
                    // name, code, the unit cell (null until Load_cmbVahed_DG fills it), V_Asl,
                    // V_Fare, Tedad, the delete image, then the item, unit and line IDs. A nonzero
                    // line ID is what later tells Dell_Rows the row is stored.
                    dg.Rows.Add("", dtOld_Rasid.Rows[i]["Name_Kala"].ToString(), dtOld_Rasid.Rows[i]["Code_Kala"].ToString(), null,
                                  dtOld_Rasid.Rows[i]["V_Asl"].ToString(), dtOld_Rasid.Rows[i]["V_Fare"].ToString(), dtOld_Rasid.Rows[i]["Tedad"].ToString(), pictureDel.Image,
                                  dtOld_Rasid.Rows[i]["ID_tbl_Kala"].ToString(), dtOld_Rasid.Rows[i]["ID_tblVahede_Kala"].ToString(), dtOld_Rasid.Rows[i]["ID_tbl_F_Aglm_Rsd_HV"].ToString());
                    // Passing the stored unit ID rather than "0" makes the row show the unit it
                    // was saved with instead of the item's main unit.
                    Load_cmbVahed_DG(dg["ID_tbl_Kala", i].Value.ToString(), i, dtOld_Rasid.Rows[i]["ID_tblVahede_Kala"].ToString());
                }
                // Rebuilds Tedad and the totals from the loaded values. Because e is null,
                // Save_Final_Factor is left alone, so opening a receipt does not by itself mark it
                // as changed.
                dg_CellEndEdit(null, null);
                Call_Search_TarafHesab_Khodro_Page = true;
            }
            catch (Exception ex)
            {
                Call_Search_TarafHesab_Khodro_Page = true;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fills the unit list of one row with the item's secondary units and its main unit last,
        // and shows the chosen unit ("0" picks the main unit).
        private void Load_cmbVahed_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Vahede)
        {
            try
            {
                // Secondary units come from tbl_Zarayeb rows joined on their ID_tblVahede_Farei
                // column. The item ID is parsed to long first, so a non-numeric ID throws before
                // any query runs.
                dtSearch = kala_class.select(@"select Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                // top(1) keeps a single main-unit name however many tbl_Zarayeb rows the item has.
                dtSearch1 = kala_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                // With no unit of either kind the warning is shown and the row's unit cell is left
                // as it was.
                if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                string[] arr_Vahed = new string[dtSearch.Rows.Count + dtSearch1.Rows.Count];
                int i = 0;
                for (i = 0; i < dtSearch.Rows.Count; i++)
                    arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                // After the loop i equals the number of secondary units, so the main unit lands in
                // the last slot. Example: two secondary units fill slots 0 and 1 and the main unit
                // goes to slot 2.
                arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
                DataGridViewComboBoxCell cmb = dg["Vahede_Name", Row_Index] as DataGridViewComboBoxCell;
                // The list is set before the value, because a combo cell value that is not in its
                // list is reported through the grid's DataError event.
                cmb.DataSource = arr_Vahed;
                // "0" comes from Add_Kala_To_Grid for a new row and selects the main unit in the
                // last slot; any other value is a unit ID that is looked up to its name.
                if (ID_Selected_Vahede != "0")
                {
                    // The name is read from row 0 of this lookup, so an ID with no unit row makes
                    // Rows[0] throw into the catch.
                    dtSearch = kala_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
                    dg["Vahede_Name", Row_Index].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                }
                else
                    dg["Vahede_Name", Row_Index].Value = arr_Vahed[i];
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fills the warehouse list; the selection stays on the warehouse chosen before, if any.
        private void Load_Anbar()
        {
            // Read before rebinding, because assigning DataSource resets the selection to the
            // first row.
            object Selected = cmbAnbar.SelectedValue;
            dtAnbar = anbar_class.select("select ID_tbl_Anbar,Name_Anbar from tbl_Anbar");
            cmbAnbar.DataSource = dtAnbar;
            cmbAnbar.DisplayMember = "Name_Anbar";
            cmbAnbar.ValueMember = "ID_tbl_Anbar";
            // On the first call nothing was chosen yet, so the combo stays on its first warehouse;
            // that first row of dtAnbar is also the one Show_Kala_Information uses for T4.
            if (Selected != null) cmbAnbar.SelectedValue = Selected;
        }

        // Rebuilds every row's quantity in main units from the chosen unit: the main unit takes
        // V_Asl alone, a secondary unit gives V_Fare x factor + V_Asl. The totals follow.
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Kept outside the try so the FormatException handler can name and reset the row that
            // failed.
            int i = 0;
            try
            {
                // Rebuilt on every call; a row skipped by the continue statements below keeps 0 in
                // its slot.
                Tedad_Radif_Str = new double[dg.Rows.Count];
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Blank V_Asl and V_Fare become "0" before anything is parsed, so an empty
                    // cell counts as zero instead of failing.
                    if (dg["V_Asl", i].Value == null || dg["V_Asl", i].Value.ToString().Trim() == "") dg["V_Asl", i].Value = "0";
                    if (dg["V_Fare", i].Value == null || dg["V_Fare", i].Value.ToString().Trim() == "") dg["V_Fare", i].Value = "0";
                    // A row without a unit, such as a blank row from btnAdd_Row, keeps its current
                    // Tedad; the totals loop below still reads that Tedad.
                    if (dg["Vahede_Name", i].Value == null || dg["Vahede_Name", i].Value.ToString() == "0") continue;
                    // The unit ID is found by its name, with quotes doubled for the N'' literal;
                    // when several units share a name the first returned row wins.
                    dtSearch = kala_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + dg["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0) continue;
                    dg["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                    dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                    if (dtSearch.Rows.Count <= 0) continue;
                    // The main unit is read from the first factor row alone and compared with the
                    // unit just resolved for the row.
                    if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == dg["ID_tblVahede_Kala", i].Value.ToString())
                    {
                        // Main unit: the quantity is V_Asl itself, and V_Fare is forced to 0 and
                        // locked so an old secondary amount cannot be added on a later pass.
                        dg["Tedad", i].Value = dg["V_Asl", i].Value.ToString().Trim();
                        dg["V_Fare", i].Value = "0";
                        dg["V_Fare", i].ReadOnly = true;
                    }
                    else
                    {
                        // Secondary unit: the cell is unlocked and Tedad is set from the factor
                        // row whose ID_tblVahede_Farei matches the chosen unit. Example: V_Fare 2
                        // with factor 12 plus V_Asl 3 gives 27. With no matching factor row, Tedad
                        // keeps its old value.
                        dg["V_Fare", i].ReadOnly = false;
                        for (int s = 0; s < dtSearch.Rows.Count; s++)
                            if (dtSearch.Rows[s]["ID_tblVahede_Farei"].ToString() == dg["ID_tblVahede_Kala", i].Value.ToString())
                                dg["Tedad", i].Value = double.Parse(dg["V_Fare", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[s]["Zarib"].ToString()) + double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                    }
                    // A non-numeric Tedad throws FormatException here and lands in the handler
                    // below.
                    Tedad_Radif_Str[i] = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                }
                // Totals restart from 0 on each call: txtTedad_Asli adds up V_Asl and
                // txtTedad_Farei adds up the converted Tedad of every row.
                txtTedad_Asli.Text = "0";
                txtTedad_Farei.Text = "0";
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    txtTedad_Asli.Text = (double.Parse(txtTedad_Asli.Text.Trim()) + double.Parse(dg["V_Asl", i].Value.ToString())).ToString();
                    txtTedad_Farei.Text = (double.Parse(txtTedad_Farei.Text.Trim()) + double.Parse(dg["Tedad", i].Value.ToString())).ToString();
                }
                // Only a real edit event, which passes e, marks the receipt unsaved; internal
                // calls pass null, and the callers that change rows set the flag themselves.
                if (e != null) Save_Final_Factor = "Not_Saved";
            }
            catch (FormatException)
            {
                // Any FormatException in either loop lands here, including one from parsing the
                // item ID. Row i is then zeroed, but the totals are not recomputed in this call.
                MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                dg["V_Asl", i].Value = "0";
                dg["V_Fare", i].Value = "0";
                dg["Tedad", i].Value = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Appends an empty row in the same column order Load_Dt_Rasid uses; the "0" IDs mark it as
        /// holding no item and as not yet stored.
        /// </summary>
        private void btnAdd_Row()
        {
            dg.Rows.Add("", "", "", null, "0", "0", "0", pictureDel.Image, "0", "0", "0");
        }

        // Puts an item on the grid's last line (a new line when the last one is taken), in its
        // main unit; a repeated item only adds one to its row when repeats are not allowed.
        private void Add_Kala_To_Grid(long ID_tbl_Kala)
        {
            // Convert.ToBoolean reads the setting text, which must be True or False in any letter
            // case; anything else throws, and this method has no catch.
            if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkRepeat_Kala_In_Factor"].ToString()))
                for (int i = 0; i < dg.Rows.Count; i++)
                    if (dg["ID_tbl_Kala", i].Value != null && dg["ID_tbl_Kala", i].Value.ToString().Trim() == ID_tbl_Kala.ToString())
                    {
                        // The existing row's V_Asl grows by one whatever unit the row uses, and
                        // quantities and totals are rebuilt before returning.
                        dg["V_Asl", i].Value = (double.Parse(dg["V_Asl", i].Value.ToString()) + 1).ToString();
                        dg_CellEndEdit(null, null);
                        return;
                    }
            // A new row is added when the grid is empty or its last row already holds an item; a
            // last row whose item ID is null, empty or "0" is filled instead.
            if (dg.Rows.Count == 0 || (dg["ID_tbl_Kala", dg.Rows.Count - 1].Value != null && dg["ID_tbl_Kala", dg.Rows.Count - 1].Value.ToString() != "0" && dg["ID_tbl_Kala", dg.Rows.Count - 1].Value.ToString() != ""))
                btnAdd_Row();
            int r = dg.Rows.Count - 1;
            dtSearch = kala_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + ID_tbl_Kala);
            // An unknown item stops here, and a row added just above stays blank.
            if (dtSearch.Rows.Count <= 0) return;
            dg["Name_Kala", r].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
            dg["Code_Kala", r].Value = dtSearch.Rows[0]["Code_Kala"].ToString();
            dg["ID_tbl_Kala", r].Value = ID_tbl_Kala.ToString();
            dg["V_Asl", r].Value = "1";
            dg["V_Fare", r].Value = "0";
            // Line ID "0" marks the row as not yet stored, so Dell_Rows removes it without
            // touching the database.
            dg["ID_tbl_F_Aglm_Rsd_HV", r].Value = "0";
            // The unit list is loaded before dg_CellEndEdit runs, since the recalculation needs
            // the chosen unit; "0" selects the main unit.
            Load_cmbVahed_DG(ID_tbl_Kala.ToString(), r, "0");
            dg.CurrentCell = dg["Name_Kala", r];
            Save_Final_Factor = "Not_Saved";
            dg_CellEndEdit(null, null);
        }

        // Removes a row; a row already stored is deleted from the items table first and the
        // receipt's last-change stamp is renewed.
        private void Dell_Rows(int Index)
        {
            try
            {
                // A null permission row means the user may not edit receipts, and nothing is
                // deleted.
                DataRow Dr = GlobalVars.userr_class.GetUserPermission("itmRasid_Anbar_Save_Edit");
                if (Dr == null)
                {
                    MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش رسید انبار را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The row is removed only when the box returns DialogResult.No; any other result
                // leaves everything unchanged.
                DialogResult RP = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (RP == DialogResult.No)
                {
                    // A nonzero line ID means the row exists in the database; a blank ID makes
                    // long.Parse throw into the catch.
                    if (long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", Index].Value.ToString().Trim()) != 0)
                    {
                        // When the stamp check fails the form closes with
                        // Close_This_Page_Without_Update set, before anything is deleted.
                        if (!RasidAnbar_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Rsd1))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            this.Close();
                            return;
                        }
                        // The stored line is deleted before the grid row is removed, so a database
                        // error keeps the row on screen.
                        Aglam_class._ID_tbl_F_Aglm_Rsd_HV = long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", Index].Value.ToString().Trim());
                        Aglam_class.Delete();
                        // The receipt's stamp gets today's solar date and the current 24-hour
                        // time, set on RasidAnbar_class before Update_LastUp is called.
                        RasidAnbar_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        RasidAnbar_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        RasidAnbar_class._ID_tbl_Rsd = ID_tbl_Rsd1;
                        RasidAnbar_class.Update_LastUp();
                        // The new stamp is read back so the next check in this form compares
                        // against the change just made, not against the stamp read at loading.
                        dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Rsd1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Rsd", "frmRasid_Anbar");
                    }
                    dg.Rows.RemoveAt(Index);
                    Save_Final_Factor = "Not_Saved";
                    dg_CellEndEdit(null, null);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Resets the form for a new receipt: the ID returns to 0 before the next number is
        /// fetched, the date becomes today's solar date, every box and the grid are emptied, and
        /// the shared GlobalVars.dtPeyvast_Factors table is disposed and set to null. The search
        /// flag is held false while the name boxes are cleared and restored at the end, and the
        /// receipt is left marked Not_Saved.
        /// </summary>
        private void Clear_Values()
        {
            ID_tbl_Rsd1 = 0;
            Create_Number_Rasid();
            txtN_Rsd.Enabled = true;
            Call_Search_TarafHesab_Khodro_Page = false;
            txtDc_Rsd.Text = "";
            txtDt_Rsd.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            cmbTyp_Rsd.Enabled = true;
            cmbTyp_Rsd.SelectedIndex = 0;
            cmbN_Typ_Rsd.Enabled = true;
            cmbN_Typ_Rsd.Text = "0";
            txtID_Typ_Rsd.Text = "0";
            CmbTahvilDahande.Text = "";
            lblCode_TarafHesab_TahvilDahande.Text = "";
            txtID_tbl_TarafHesab_TahvilDahande.Text = "0";
            cmbHamlKonande.Text = "";
            txtID_tbl_Khod.Text = "0";
            LState.Text = "";
            txtTedad_Asli.Text = "0";
            txtTedad_Farei.Text = "0";
            if (GlobalVars.dtPeyvast_Factors != null)
            {
                GlobalVars.dtPeyvast_Factors.Dispose();
                GlobalVars.dtPeyvast_Factors = null;
            }
            Tedad_Radif_Str = new double[0];
            dg.Rows.Clear();
            Call_Search_TarafHesab_Khodro_Page = true;
            Save_Final_Factor = "Not_Saved";
        }

        // Fills the item list beside the grid with the items whose name or code contains the
        // search text, within the chosen item group when one is chosen.
        private void Search_Kala()
        {
            // Name and code both use a contains match with quotes doubled, and the code is cast to
            // nvarchar(50) so LIKE applies to it. An empty search box gives '%%', which lists
            // every item.
            string Where = " where (Name_Kala like N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%' or cast(Code_Kala as nvarchar(50)) like N'%" + txtSearch.Text.Trim().Replace("'", "''") + "%')";
            long ID_Group;
            // The group filter is added only when the box holds a number above 0; an empty box or
            // 0 leaves all groups in.
            if (long.TryParse(txtSelected_ID_tbl_G_Tee_Selected.Text.Trim(), out ID_Group) && ID_Group > 0)
                Where += " and ID_tbl_G_Tee=" + ID_Group;
            // The aliases give DGSearch's own columns the names they bind to, since automatic
            // column creation is turned off.
            DataTable dt = kala_class.select("select Name_Kala as Name_Kala_DGSearch,Code_Kala as Code_Kala_DGSearch,ID_tbl_Kala as ID_tbl_Kala_DGSearch from tbl_Kala" + Where + " order by Name_Kala");
            DGSearch.AutoGenerateColumns = false;
            DGSearch.DataSource = dt;
        }

        // Shows the item's figures in the boxes of the search panel: T1 stock of the chosen
        // warehouse, T2/T3 minimum and maximum, T5 stock of all warehouses, T6/T7 last sale and
        // purchase prices, T4 the stock of the first warehouse (the default one).
        private void Show_Kala_Information(long ID_tbl_Kala)
        {
            try
            {
                // With no selected warehouse, 0 is passed as the warehouse ID.
                int ID_tbl_Anbar = cmbAnbar.SelectedValue == null ? 0 : int.Parse(cmbAnbar.SelectedValue.ToString());
                AmaliyatKala_Anbar.Factor_Grid.Show_Kala_Information(ID_tbl_Kala, ID_tbl_Anbar, "frmRasid_Anbar", null, T2, T3, T1, T5, T6, T7);
                // The second call fills only T4, for the first row of dtAnbar; dtAnbar must
                // already be loaded by Load_Anbar, or this line throws into the catch.
                if (dtAnbar.Rows.Count > 0)
                    AmaliyatKala_Anbar.Factor_Grid.Show_Kala_Information(ID_tbl_Kala, int.Parse(dtAnbar.Rows[0]["ID_tbl_Anbar"].ToString()), "frmRasid_Anbar", null, null, null, T4);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // The quantity to order is what is missing from all warehouses' stock to reach the
        // item's maximum.
        private void Calc_Tedad_Sofaresh()
        {
            double Max, Mnd;
            // Example: maximum 100 and total stock 70 give 30; stock 120 gives 0, not -20. If
            // either box does not hold a number the result box is emptied.
            if (double.TryParse(T3.Text, out Max) && double.TryParse(T5.Text, out Mnd))
                txtTedad_Sofaresh.Text = Math.Max(0, Max - Mnd).ToString();
            else
                txtTedad_Sofaresh.Text = "";
        }

        // A stock box turns red when the stock is below the item's minimum.
        private void Color_Mojodi(TextBox T)
        {
            double Min, Mnd;
            // Example: minimum 20 and stock 15 turn the box red; stock 20 stays black. If either
            // box does not hold a number the colour is black.
            T.ForeColor = double.TryParse(T2.Text, out Min) && double.TryParse(T.Text, out Mnd) && Mnd < Min ? System.Drawing.Color.Red : System.Drawing.Color.Black;
        }
    }
}
