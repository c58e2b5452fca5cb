/*
 * Drives a form that creates or edits one consignment document, or its return, picked by Type_AM1,
 * along with its item lines in the grid. On load, it either numbers a new document or reads the
 * saved header and lines into the grid, fills each line's unit and warehouse combos, and totals
 * the net amounts. The buttons add, delete and renumber lines and choose the party through a
 * search dialog that hands its result back through GlobalVars. Saving checks the document, then
 * writes the header and replaces all lines inside one transaction, rolling back on failure.
 * ID_tbl_AM1, dtOld_AM and Save_Factor are the shared state that tells a later save whether to
 * insert or update and whether there are unsaved changes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani : Form
    {
        /// <summary>
        /// Brings the grid up to date after a line changed or the cursor moved up.
        /// </summary>
        private void Up_DG()
        {
            // This reuses the cell-end-edit handler, passing no sender or event args, instead of a
            // separate refresh routine.
            DG_CellEndEdit(null, null);
        }

         /// <summary>
         /// Fills the unit combo of one grid row: the sub units first, then the main unit last.
         /// ID_Selected_Vahede "0" means the row has no saved unit, so the main unit is chosen.
         /// </summary>
         void Load_cmbVahed_DG(string ID_tbl_Kala_Str,int Row_Index,string ID_Selected_Vahede)
         {
             try
             {
                 // The shared array is cleared first, so an early return below leaves it null and
                 // the row's combo keeps its old list.
                 arr_Vahed=null;
                 // Both lookups parse the item id with long.Parse, so a non-numeric id throws and
                 // the catch below shows the message.
                 dtSearch = kala_class.select("select Vahede_Name from tbl_Zarayeb\r\n                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala\r\n                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 
                 dtSearch1 = kala_class.select("select top(1) Vahede_Name from tbl_Zarayeb\r\n                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala\r\n                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 // An item with neither sub units nor a main unit gets a warning, and its row's
                 // combo is left unchanged.
                 if (dtSearch.Rows.Count == 0 && dtSearch1.Rows.Count == 0)
                 {
                     FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                     return;
                 }
                 // The array holds every sub unit plus one slot for the main unit. For example, 2
                 // sub units and 1 main unit give a length of 3.
                 arr_Vahed = new string[dtSearch.Rows.Count+dtSearch1.Rows.Count];
                 int i = 0;
                 for (i = 0; i < dtSearch.Rows.Count; i++)
                     arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                 // After the loop, i equals the number of sub units, so this slot is the last one
                 // and holds the main unit. With 2 sub units it is index 2.
                 arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
 
                 // Cell 4 is the unit column. The list is bound per cell because each item has its
                 // own units.
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DG.Rows[Row_Index].Cells[4];
                 R.DataSource = arr_Vahed;
                 // A saved unit id is looked up by name, because the combo's list holds names, not
                 // ids.
                 if (ID_Selected_Vahede != "0")
                 {
                     dtSearch = kala_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
                     DG["Vahede_Name", Row_Index].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                 }
                 else
                     DG["Vahede_Name", Row_Index].Value = arr_Vahed[i];
             }
             catch (Exception ex)
             {
 
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

         /// <summary>
         /// Fills the warehouse combo of one grid row from the item's allowed warehouses. arr_Vahed
         /// is reused here to hold warehouse names.
         /// </summary>
         void Load_cmbAnbar_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Anbar)
         {
             try
             {
                 arr_Vahed = null;
                 string Anbar_Parent="";
                 // The item's row supplies both the allowed warehouse list and the default
                 // warehouse used when the line has none saved.
                 dtSearch = s1_class.select("select ID_tbl_AnbarHa,ID_tbl_A_P from tbl_Kala where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                 Anbar_Parent = dtSearch.Rows[0]["ID_tbl_A_P"].ToString();
                 // ID_tbl_AnbarHa stores warehouse ids joined by '-'. For example, "3-7" yields
                 // two names, looked up one query per id.
                 string[] Arr_Anbar_Ha = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                 arr_Vahed = new string[Arr_Anbar_Ha.Length];
                 // Every piece of the split list must parse as a number; otherwise the exception
                 // is caught below before the combo is rebound.
                 for (int a = 0; a < Arr_Anbar_Ha.Length;a++ )
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Arr_Anbar_Ha[a]));
                     arr_Vahed[a] = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 // Cell 3 is the warehouse column.
                 DataGridViewComboBoxCell R = (DataGridViewComboBoxCell)DG.Rows[Row_Index].Cells[3];
                 R.DataSource = arr_Vahed;
                 if (ID_Selected_Anbar != "0")
                 {
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(ID_Selected_Anbar));
                     DG["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
                 else
                 {
                     // With no saved warehouse ("0"), the row defaults to the item's ID_tbl_A_P
                     // warehouse.
                     dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(Anbar_Parent));
                     DG["Name_Anbar", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                 }
             }
             catch (Exception ex)
             {
 
                 FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
             }
         }

        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.Label lblN_AM;
        private System.Windows.Forms.TextBox txtN_AM;
        private System.Windows.Forms.Label lblTarafHesab;
        private System.Windows.Forms.TextBox txtName_TarafHesab;
        private System.Windows.Forms.Button btnTarafHesab;
        private System.Windows.Forms.Label lblDc_AM;
        private System.Windows.Forms.TextBox txtDc_AM;
        private System.Windows.Forms.Label lblJ_AM;
        private System.Windows.Forms.Label lblDate_Factor;
        private System.Windows.Forms.TextBox txtJ_AM;
        private System.Windows.Forms.Button btnAdd_Row;
        private System.Windows.Forms.Button btnDel_Row;
        private System.Windows.Forms.Button btnSave;

        /// <summary>
        /// This is the chosen party's id. 0 means none, which Check_Factor_Amani rejects, and it is
        /// set on load and by the party search dialog.
        /// </summary>
        long ID_tbl_TarafHesab1 = 0;
        // The loaded header row (ID_tbl_AM1 > 0): the columns this form has no box for are
        // written back as they were.
        DataTable dtOld_AM = new DataTable();
        /// <summary>
        /// One instance of each data class serves the whole form: its properties are overwritten
        /// before every write, so nothing carries over between saves except what is set again.
        /// </summary>
        ClassLayer.Factor.tbl_Am_D_Nz_Ma_Class Am_D_Nz_Ma_class = new ClassLayer.Factor.tbl_Am_D_Nz_Ma_Class();
        ClassLayer.Factor.tbl_BAm_D_Nz_Ma_Class BAm_D_Nz_Ma_class = new ClassLayer.Factor.tbl_BAm_D_Nz_Ma_Class();
        ClassLayer.Factor.tbl_F_Aglm_Class Aglam_Factor_class = new ClassLayer.Factor.tbl_F_Aglm_Class();

        /// <summary>
        /// Opens a new consignment document (next number, today's date, one blank line) or loads
        /// the saved one of Type_AM1 with its lines.
        /// </summary>
        private void frmFactor_Amani_Load(object sender, EventArgs e)
        {
            try
            {
                // The helpers are created here, before any query or date conversion below uses
                // them.
                kala_class = new ClassLayer.Factor.tbl_Kala_Class();
                anbar_class = new ClassLayer.Factor.tbl_Anbar_Class();
                Tarikh_Shamsi = new ShamsiDate();
                Text = Type_AM1 == "tbl_BAm_D_Nz_Ma" ? "فاکتور برگشتی امانی دیگران نزد ما" : "فاکتور امانی دیگران نزد ما";
                // The number, party name and total are filled only by code: the number on load,
                // the name from the search dialog and the total from Calculate_Factor.
                txtN_AM.ReadOnly = true;
                txtName_TarafHesab.ReadOnly = true;
                txtJ_AM.ReadOnly = true;
                // Lines come only from Add_Row_Amani, which keeps the 1-based numbering in
                // clmRadif in step with row positions.
                DG.AllowUserToAddRows = false;
                DG.Rows.Clear();
                if (ID_tbl_AM1 == 0)
                {
                    // Numbers run per fiscal year and per table. If the largest N_AM this year is
                    // 41, the new document gets 42. With no rows yet, MAX yields NULL, the cell
                    // reads as "", and the number is 1.
                    dtSearch = s1_class.select("select MAX(N_AM) as N_AM from " + Type_AM1 + " where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                    txtN_AM.Text = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_AM"].ToString() != "" ? (long.Parse(dtSearch.Rows[0]["N_AM"].ToString()) + 1).ToString() : "1";
                    // The Shamsi date's '-' separators are shown as '/'.
                    txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now).Replace("-", "/");
                    Add_Row_Amani();
                }
                else
                {
                    // The left join lets a header with no party still load; its party name is then
                    // empty.
                    dtOld_AM = s1_class.select("select " + Type_AM1 + ".*,Name_TarafHesab from " + Type_AM1 + " left join tbl_TarafHesab on " + Type_AM1 + ".ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab where ID_" + Type_AM1 + "=" + ID_tbl_AM1.ToString());
                    // No row means the document was removed after this form was asked to open it,
                    // so the form closes without loading.
                    if (dtOld_AM.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close();
                        return;
                    }
                    DataRow row = dtOld_AM.Rows[0];
                    txtN_AM.Text = row["N_AM"].ToString();
                    txtDate_Factor.Text = row["Dt_AM"].ToString();
                    txtDc_AM.Text = row["Dc_AM"].ToString();
                    // A NULL party becomes 0, which forces a party to be picked before the next
                    // save.
                    ID_tbl_TarafHesab1 = row["ID_tbl_TarafHesab"] == DBNull.Value ? 0 : long.Parse(row["ID_tbl_TarafHesab"].ToString());
                    txtName_TarafHesab.Text = row["Name_TarafHesab"].ToString();
                    // tbl_F_Aglm holds lines of several document kinds, so lines are filtered by
                    // both document id and Type_tbl_F. Ordering by line id brings them back in the
                    // order they were saved.
                    dtSearch1 = s1_class.select(@"select ID_tbl_F_Aglm,tbl_F_Aglm.ID_tbl_Kala,Name_Kala,Code_Kala,MO_Az_KH_Kala,ID_tbl_Anbar,ID_tblVahede_Kala,V_Asl,V_Fare,Tedad,
                                                 Fi_Bed_Haz,Fi_Ba_Haz,M_T_Radf_K,D_T_Radf_K,MA_Radf_K,AV_Radf_K,M_AV_Radf_K,M_KHLS
                                                 from tbl_F_Aglm inner join tbl_Kala on tbl_F_Aglm.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala
                                                 where ID_tbl_F=" + ID_tbl_AM1.ToString() + " AND Type_tbl_F=N'" + Type_AM1 + "' order by ID_tbl_F_Aglm asc");
                    // The loop walks a copy because Load_cmbVahed_DG reassigns dtSearch1 on every
                    // pass, which would otherwise swap out the rows being enumerated.
                    foreach (DataRow line in dtSearch1.Copy().Rows)
                    {
                        int r = Add_Row_Amani();
                        DG["ID_tbl_F_Aglm", r].Value = line["ID_tbl_F_Aglm"].ToString();
                        DG["ID_tbl_Kala", r].Value = line["ID_tbl_Kala"].ToString();
                        DG["Name_Kala", r].Value = line["Name_Kala"].ToString();
                        DG["Code_Kala", r].Value = line["Code_Kala"].ToString();
                        DG["MO_Az_KH_Kala", r].Value = line["MO_Az_KH_Kala"].ToString();
                        DG["ID_tbl_Anbar", r].Value = line["ID_tbl_Anbar"].ToString();
                        DG["ID_tblVahede_Kala", r].Value = line["ID_tblVahede_Kala"].ToString();
                        DG["V_Asl", r].Value = line["V_Asl"].ToString();
                        DG["V_Fare", r].Value = line["V_Fare"].ToString();
                        DG["Tedad", r].Value = line["Tedad"].ToString();
                        DG["Fi_Bed_Haz", r].Value = line["Fi_Bed_Haz"].ToString();
                        DG["Fi_Ba_Haz", r].Value = line["Fi_Ba_Haz"].ToString();
                        // The discount and net columns have different names in the grid and in the
                        // table: M_T_Radf_K maps to Takhfif_Radif_Megdar_Kala, D_T_Radf_K to
                        // Takhfif_Radif_Darsad_Kala, and M_KHLS to Mablagh_Khales_Radif.
                        DG["Takhfif_Radif_Megdar_Kala", r].Value = line["M_T_Radf_K"].ToString();
                        DG["Takhfif_Radif_Darsad_Kala", r].Value = line["D_T_Radf_K"].ToString();
                        DG["MA_Radf_K", r].Value = line["MA_Radf_K"].ToString();
                        DG["AV_Radf_K", r].Value = line["AV_Radf_K"].ToString();
                        DG["M_AV_Radf_K", r].Value = line["M_AV_Radf_K"].ToString();
                        DG["Mablagh_Khales_Radif", r].Value = line["M_KHLS"].ToString();
                        // The combos are filled after the id cells are set, and they select the
                        // saved unit and warehouse by name.
                        Load_cmbVahed_DG(line["ID_tbl_Kala"].ToString(), r, line["ID_tblVahede_Kala"].ToString());
                        Load_cmbAnbar_DG(line["ID_tbl_Kala"].ToString(), r, line["ID_tbl_Anbar"].ToString());
                    }
                    // A document saved with no lines still opens with one blank line to type into.
                    if (DG.Rows.Count == 0) Add_Row_Amani();
                    DG_CellEndEdit(null, null);
                }
                // The total is computed on both paths, so txtJ_AM matches the grid before any save
                // reads it.
                Calculate_Factor();
                // The form is marked saved after loading, so filling the controls does not count
                // as an unsaved change.
                Save_Factor = "Is_Saved";
                LState.Text = "";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Adds a blank line; the warehouse and unit combos stay empty until an item is chosen.
        /// </summary>
        private int Add_Row_Amani()
        {
            // The new row is the last one, so its index is the count minus one. The index is
            // returned so the loader can fill that row.
            Factor_Grid.Add_Row(DG);
            int r = DG.Rows.Count - 1;
            // Both combos start with no value, since their lists are bound only when an item is
            // chosen or loaded.
            DG["Name_Anbar", r].Value = null;
            DG["Vahede_Name", r].Value = null;
            DG["clmRadif", r].Value = (r + 1).ToString();
            return r;
        }

        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            Add_Row_Amani();
        }

        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            // Nothing is deleted when no row is current.
            if (DG.CurrentRow == null) return;
            Factor_Grid.Delete_Row(DG, DG.CurrentRow.Index);
            for (int r = 0; r < DG.Rows.Count; r++)
            {
                // A row whose warehouse cell holds "" has both combo values reset to null, the
                // same state Add_Row_Amani gives a blank line.
                if (DG["Name_Anbar", r].Value != null && DG["Name_Anbar", r].Value.ToString() == "") { DG["Name_Anbar", r].Value = null; DG["Vahede_Name", r].Value = null; }
                DG["clmRadif", r].Value = (r + 1).ToString();
            }
            Up_DG();
        }

        private void btnTarafHesab_Click(object sender, EventArgs e)
        {
            // The dialog gets the current party id and name through these globals, and it leaves
            // its selection in the same globals when it closes.
            GlobalVars.Global_Search_Str = "";
            GlobalVars.Global_ID_tbl = ID_tbl_TarafHesab1.ToString();
            GlobalVars.Global_Name_Hesab_Sarfasl = txtName_TarafHesab.Text;
            Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("", "tbl_TarafHesab", "", "Focus_On_Name");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            // If the returned id is not a number, TryParse sets it to 0 and the name is cleared,
            // which leaves no party chosen.
            long.TryParse(GlobalVars.Global_ID_tbl, out ID_tbl_TarafHesab1);
            txtName_TarafHesab.Text = ID_tbl_TarafHesab1 == 0 ? "" : GlobalVars.Global_Name_Hesab_Sarfasl;
            // The form is marked unsaved even if the dialog returns the same party.
            Save_Factor = "Not_Saved";
        }

        /// <summary>
        /// Totals the grid: the document amount (J_AM) is the sum of the lines' net amounts.
        /// </summary>
        private void Calculate_Factor()
        {
            try
            {
                double Sum = 0;
                for (int i = 0; i < DG.Rows.Count; i++)
                    Sum += Cell_Amani(i, "Mablagh_Khales_Radif");
                // Math.Round rounds halves to even. Lines of 1200.2 and 300.3 sum to 1500.5 and
                // show as 1500, while 1501.5 shows as 1502.
                txtJ_AM.Text = Math.Round(Sum).ToString();
            }
            catch (Exception ex)
            {
                // A cell that fails to parse makes the total 0 and shows the parse error.
                txtJ_AM.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// A grid cell as a number; an empty cell counts as zero.
        /// </summary>
        private double Cell_Amani(int Row_Index, string Column_Name)
        {
            object v = DG[Column_Name, Row_Index].Value;
            if (v == null || v.ToString().Trim() == "") return 0;
            // Thousands separators are stripped, so "1,250.5" reads as 1250.5. Any other
            // non-numeric text throws to the caller.
            return double.Parse(v.ToString().Replace(",", "").Trim());
        }

        /// <summary>
        /// A line counts when it names an item.
        /// </summary>
        private bool Is_Kala_Row_Amani(int Row_Index)
        {
            object v = DG["ID_tbl_Kala", Row_Index].Value;
            // A blank id or "0" marks a line with no item. Check_Factor_Amani and Save_Aglam_Amani
            // skip such lines, whatever their quantity.
            return v != null && v.ToString().Trim() != "" && v.ToString().Trim() != "0";
        }

        /// <summary>
        /// The document needs a party, a number and at least one item line with a positive
        /// quantity, a warehouse and a unit.
        /// </summary>
        private bool Check_Factor_Amani()
        {
            if (ID_tbl_TarafHesab1 == 0)
            {
                MsgBox.ShowMessage(0, ".طرف حساب انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            long N;
            // N is used only for the parse test. Both writers later read the number again with
            // long.Parse.
            if (!long.TryParse(txtN_AM.Text.Trim(), out N))
            {
                MsgBox.ShowMessage(0, ".شماره فاکتور نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            int Count = 0;
            for (int r = 0; r < DG.Rows.Count; r++)
            {
                // Only item lines are validated and counted. Blank lines never block a save and
                // are not written.
                if (!Is_Kala_Row_Amani(r)) continue;
                Count++;
                // The warehouse and unit ids are read through Cell_Amani, so an empty id counts as
                // 0 and is rejected just like a zero or negative quantity. The row number in the
                // message is 1-based.
                if (Cell_Amani(r, "Tedad") <= 0 || Cell_Amani(r, "ID_tbl_Anbar") == 0 || Cell_Amani(r, "ID_tblVahede_Kala") == 0)
                {
                    MsgBox.ShowMessage(0, ".کالا یا تعداد در ردیف " + (r + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
            }
            // A grid with only blank lines fails here, after the per-line checks found nothing
            // wrong.
            if (Count == 0)
            {
                MsgBox.ShowMessage(0, ".هیچ کالایی انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A header column of the loaded document, or "" for a new one.
        /// </summary>
        private string Old_AM(string Column_Name)
        {
            // After each save, dtOld_AM is read back, so later saves of the same document keep
            // passing these columns through.
            return ID_tbl_AM1 != 0 && dtOld_AM.Rows.Count > 0 ? dtOld_AM.Rows[0][Column_Name].ToString() : "";
        }

        /// <summary>
        /// Replaces the document's lines in tbl_F_Aglm by the grid's item lines, inside the open
        /// transaction.
        /// </summary>
        private void Save_Aglam_Amani(long ID_tbl_F)
        {
            Aglam_Factor_class._ID_tbl_F = ID_tbl_F;
            Aglam_Factor_class._Type_tbl_F = Type_AM1;
            // Old lines are deleted first, and then one row is inserted per item line. Editing,
            // deleting or reordering lines therefore needs no matching of old to new. Any failure
            // throws, so the caller rolls back the whole save.
            if (!Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
            for (int sp = 0; sp < DG.Rows.Count; sp++)
            {
                if (!Is_Kala_Row_Amani(sp)) continue;
                // Set_Arz_Fields runs before each line's fields are assigned, on the same shared
                // instance.
                Aglam_Factor_class.Set_Arz_Fields();
                Aglam_Factor_class._ID_tbl_Kala = long.Parse(DG["ID_tbl_Kala", sp].Value.ToString().Trim());
                // The warehouse and unit ids are parsed as int, unlike the item id, so they must
                // fit in an int.
                Aglam_Factor_class._ID_tbl_Anbar = int.Parse(DG["ID_tbl_Anbar", sp].Value.ToString().Trim());
                Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG["ID_tblVahede_Kala", sp].Value.ToString().Trim());
                Aglam_Factor_class._Tedad = Cell_Amani(sp, "Tedad");
                Aglam_Factor_class._V_Asl = Cell_Amani(sp, "V_Asl");
                Aglam_Factor_class._V_Fare = Cell_Amani(sp, "V_Fare");
                Aglam_Factor_class._Fi_Bed_Haz = Cell_Amani(sp, "Fi_Bed_Haz");
                Aglam_Factor_class._Fi_Ba_Takh = Cell_Amani(sp, "Fi_Bed_Haz");
                Aglam_Factor_class._Fi_Ba_Haz = Cell_Amani(sp, "Fi_Ba_Haz");
                // Amounts are rounded to whole numbers, while the quantity, the unit factors and
                // the unit prices are stored as they are.
                Aglam_Factor_class._M_T_Radf_K = Math.Round(Cell_Amani(sp, "Takhfif_Radif_Megdar_Kala"));
                Aglam_Factor_class._D_T_Radf_K = Cell_Amani(sp, "Takhfif_Radif_Darsad_Kala");
                // The second discount pair and the three Sadere fields are always written as 0 by
                // this form.
                Aglam_Factor_class._M_T_Radf_K2 = 0;
                Aglam_Factor_class._D_T_Radf_K2 = 0;
                Aglam_Factor_class._MA_Radf_K = Math.Round(Cell_Amani(sp, "MA_Radf_K"));
                Aglam_Factor_class._AV_Radf_K = Math.Round(Cell_Amani(sp, "AV_Radf_K"));
                Aglam_Factor_class._M_AV_Radf_K = Math.Round(Cell_Amani(sp, "M_AV_Radf_K"));
                Aglam_Factor_class._M_KHLS = Math.Round(Cell_Amani(sp, "Mablagh_Khales_Radif"));
                Aglam_Factor_class._Tedad_Sadere = 0;
                Aglam_Factor_class._Fi_Sadere = 0;
                Aglam_Factor_class._Mablagh_Sadere = 0;
                Aglam_Factor_class._ID_tbl_F = ID_tbl_F;
                Aglam_Factor_class._Type_tbl_F = Type_AM1;
                Aglam_Factor_class._ID_tbl_SalMaly = Global_ID_tbl_SalMaly;
                if (!Aglam_Factor_class.Insert_Taransaction()) throw new Exception(".ذخیره ردیف فاکتور انجام نشد");
            }
        }

        /// <summary>
        /// Save and update both go to the same writer, which chooses insert or update from
        /// ID_tbl_AM1.
        /// </summary>
        private bool Save_Amany_Digaran_Nazd_Ma() { return Write_Am_D_Nz_Ma(); }

        private bool Update_Amany_Digaran_Nazd_Ma() { return Write_Am_D_Nz_Ma(); }

        private bool Save_BAmany_Digaran_Nazd_Ma() { return Write_BAm_D_Nz_Ma(); }

        private bool Update_BAmany_Digaran_Nazd_Ma() { return Write_BAm_D_Nz_Ma(); }

        /// <summary>
        /// Inserts (ID_tbl_AM1 == 0) or updates the tbl_Am_D_Nz_Ma header and replaces its lines,
        /// in one transaction that is rolled back on any failure.
        /// </summary>
        private bool Write_Am_D_Nz_Ma()
        {
            try
            {
                // Any cell still being edited is committed first, so the check and the save read
                // its new value.
                DG.EndEdit();
                // A failed check returns before any write. The finally block still closes con1.
                if (!Check_Factor_Amani()) return false;
                // The acting user is the first row of dtPermissionUser.
                int ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                ClassLayer.Factor.tbl_Am_D_Nz_Ma_Class am = Am_D_Nz_Ma_class;
                am._ID_tbl_Am_D_Nz_Ma = ID_tbl_AM1;
                am._Type_tbl_F = "tbl_Am_D_Nz_Ma";
                am._N_AM = long.Parse(txtN_AM.Text.Trim());
                am._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                // J_AM is taken from the total box, not summed again here.
                am._J_AM = double.Parse(txtJ_AM.Text.Replace(",", "").Trim());
                am._Dc_AM = txtDc_AM.Text.Trim();
                am._Sh_Sofa = Old_AM("Sh_Sofa");
                am._Sh_R_Anb = Old_AM("Sh_R_Anb");
                am._Sh_F_Taraf = Old_AM("Sh_F_Taraf");
                am._Dt_Sar_AM = Old_AM("Dt_Sar_AM");
                am._Dt_AM = txtDate_Factor.Text.Trim();
                // A bool column reads back as "True" or "False", so this restores the loaded flag.
                // A new document gets false.
                am._Conred_AM = Old_AM("Conred_AM") == "True";
                // Every save resets the printed state and sets ID_tbl_S1 and ID_tbl_F_Kh to 0.
                am._IS_PR = "چاپ نشده";
                am._ID_tbl_S1 = 0;
                am._ID_tbl_F_Kh = 0;
                am._ID_tbl_SalMaly = Global_ID_tbl_SalMaly;
                am._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                am._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                am._ID_tbl_Users_Up = ID_tbl_Users;
                if (ID_tbl_AM1 == 0)
                {
                    // On insert, the creation stamp equals the first update stamp.
                    am._Dt_C_AM = am._Dt_Up;
                    am._Tm_C_AM = am._Tm_Up;
                    am._ID_tbl_Users = ID_tbl_Users;
                    if (!am.Insert_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                    // The new id is taken as this user's newest header row. The read runs inside
                    // the same transaction, so it sees the row just inserted.
                    dtSearch = am.select_Taransaction("select ID_tbl_Am_D_Nz_Ma from tbl_Am_D_Nz_Ma where ID_tbl_Users=" + ID_tbl_Users.ToString() + " order by ID_tbl_Am_D_Nz_Ma desc");
                    am._ID_tbl_Am_D_Nz_Ma = long.Parse(dtSearch.Rows[0]["ID_tbl_Am_D_Nz_Ma"].ToString());
                }
                else
                {
                    // Both updates must succeed. A false from either throws and triggers the
                    // rollback below.
                    if (!am.Update_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                    if (!am.Update_LastUp_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                }
                // The lines are written after the header because they need its id, which for a new
                // document exists only after the insert above.
                Save_Aglam_Amani(am._ID_tbl_Am_D_Nz_Ma);
                // The commit comes only after the header and every line are written. The
                // transaction is then disposed and nulled, so the next save and the catch below
                // find none open.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                // With the saved id kept, a second click on save updates this document instead of
                // inserting another one.
                ID_tbl_AM1 = am._ID_tbl_Am_D_Nz_Ma;
                dtOld_AM = s1_class.select("select * from tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=" + ID_tbl_AM1.ToString());
                Save_Factor = "Is_Saved";
                LState.Text = "ذخیره شد";
                return true;
            }
            catch (Exception ex)
            {
                // The null check covers a failure before the transaction began and one after the
                // commit, such as the reload above, in which case the committed data stays.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            finally
            {
                // The connection is closed on every path: success, rollback and a failed check.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Inserts (ID_tbl_AM1 == 0) or updates the tbl_BAm_D_Nz_Ma return header and replaces its
        /// lines, in one transaction that is rolled back on any failure. A loaded return keeps its
        /// link to the consignment it returns.
        /// </summary>
        private bool Write_BAm_D_Nz_Ma()
        {
            try
            {
                DG.EndEdit();
                // The same checks and save order as Write_Am_D_Nz_Ma apply here. Only the table,
                // the id fields and the link to the consignment differ.
                if (!Check_Factor_Amani()) return false;
                int ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                ClassLayer.Factor.tbl_BAm_D_Nz_Ma_Class bam = BAm_D_Nz_Ma_class;
                bam._ID_tbl_BAm_D_Nz_Ma = ID_tbl_AM1;
                bam._Type_tbl_F = "tbl_BAm_D_Nz_Ma";
                bam._N_AM = long.Parse(txtN_AM.Text.Trim());
                bam._ID_tbl_TarafHesab = ID_tbl_TarafHesab1;
                bam._J_AM = double.Parse(txtJ_AM.Text.Replace(",", "").Trim());
                bam._Dc_AM = txtDc_AM.Text.Trim();
                bam._Sh_Sofa = Old_AM("Sh_Sofa");
                bam._Sh_R_Anb = Old_AM("Sh_R_Anb");
                bam._Sh_F_Taraf = Old_AM("Sh_F_Taraf");
                bam._Dt_Sar_AM = Old_AM("Dt_Sar_AM");
                bam._Dt_AM = txtDate_Factor.Text.Trim();
                bam._Conred_AM = Old_AM("Conred_AM") == "True";
                bam._IS_PR = "چاپ نشده";
                bam._ID_tbl_S1 = 0;
                // A loaded return writes back the consignment id it was saved with. A new return,
                // or a loaded one with an empty link, gets 0.
                bam._ID_tbl_Am_D_Nz_Ma = Old_AM("ID_tbl_Am_D_Nz_Ma") == "" ? 0 : long.Parse(Old_AM("ID_tbl_Am_D_Nz_Ma"));
                bam._ID_tbl_SalMaly = Global_ID_tbl_SalMaly;
                bam._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                bam._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                bam._ID_tbl_Users_Up = ID_tbl_Users;
                // The insert-or-update choice, the fetch of the new id by the user's newest row
                // and the header-then-lines order all match the consignment writer.
                if (ID_tbl_AM1 == 0)
                {
                    bam._Dt_C_AM = bam._Dt_Up;
                    bam._Tm_C_AM = bam._Tm_Up;
                    bam._ID_tbl_Users = ID_tbl_Users;
                    if (!bam.Insert_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                    dtSearch = bam.select_Taransaction("select ID_tbl_BAm_D_Nz_Ma from tbl_BAm_D_Nz_Ma where ID_tbl_Users=" + ID_tbl_Users.ToString() + " order by ID_tbl_BAm_D_Nz_Ma desc");
                    bam._ID_tbl_BAm_D_Nz_Ma = long.Parse(dtSearch.Rows[0]["ID_tbl_BAm_D_Nz_Ma"].ToString());
                }
                else
                {
                    if (!bam.Update_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                    if (!bam.Update_LastUp_Taransaction()) throw new Exception(".ذخیره فاکتور انجام نشد");
                }
                Save_Aglam_Amani(bam._ID_tbl_BAm_D_Nz_Ma);
                // The commit, the nulling of the transaction, the keeping of the id and the reload
                // of dtOld_AM follow the same order as in Write_Am_D_Nz_Ma.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                ID_tbl_AM1 = bam._ID_tbl_BAm_D_Nz_Ma;
                dtOld_AM = s1_class.select("select * from tbl_BAm_D_Nz_Ma where ID_tbl_BAm_D_Nz_Ma=" + ID_tbl_AM1.ToString());
                Save_Factor = "Is_Saved";
                LState.Text = "ذخیره شد";
                return true;
            }
            catch (Exception ex)
            {
                // This rolls back only while a transaction is still open, so a failure after the
                // commit leaves the saved return in place.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            finally
            {
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
