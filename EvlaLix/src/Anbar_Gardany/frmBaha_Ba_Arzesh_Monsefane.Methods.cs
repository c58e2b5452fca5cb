/*
 * Loads a production formula into the materials grid, prices each material row and derives the
 * product's cost per unit. Load_Formol fills the grid and each row's unit and warehouse lists,
 * then calls dg_CellEndEdit with a null sender, which scales quantities, converts units, reads
 * stock, calls Set_Fi for the price and totals the amounts. Calc_Fi runs last from both grid
 * handlers and reads only the text boxes, so the totals must be written before it runs.
 * dtFormol_Tolid keeps the loaded formula rows so quantities can be rescaled later against the
 * formula's own values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    // Works out a product's cost per unit at fair value from a production formula: each
    // material at its last purchase price or opening cost, or at its moving-average cost, plus
    // the formula's overhead and wage or the cost lines typed in. Nothing is stored.
    public partial class frmBaha_Ba_Arzesh_Monsefane : System.Windows.Forms.Form
    {
        /// <summary>
        /// Second scratch table, holding the main-unit lookup and the overhead rates.
        /// </summary>
        System.Data.DataTable dtSearch1 = new System.Data.DataTable();
        /// <summary>
        /// Formula rows in grid order; row i here must match grid row i for rescaling to apply.
        /// </summary>
        System.Data.DataTable dtFormol_Tolid = new System.Data.DataTable();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        // "Kharid": last purchase price, else opening cost; "Miyangin": moving-average cost.
        string Type_Fi = "Miyangin";

        /// <summary>
        /// Strips thousands commas and parses, so "1,250.5" gives 1250.5; null, empty or unparsable
        /// input gives 0 instead of throwing.
        /// </summary>
        static double Num(object Value)
        {
            double d;
            return Value != null && double.TryParse(Value.ToString().Replace(",", ""), out d) ? d : 0;
        }

        // Takes the chosen formula: its product, quantity, wage and material rows.
        private void Load_Formol(long ID_tbl_Formol_Tld)
        {
            dg.Rows.Clear();
            txtID_tbl_Formol_Tld.Text = ID_tbl_Formol_Tld.ToString();
            // Id 0 clears the header fields and recalculates, which leaves every total and the
            // cost per unit at 0 on the empty grid.
            if (ID_tbl_Formol_Tld == 0)
            {
                cmbFormol_Tld.Text = "";
                txtNumber_Formol_Tld.Text = "";
                txtTedad_Formol_Tld.Text = "0";
                txtMblg_Dastmozd_Tld.Text = "0";
                dg_CellEndEdit(null, null);
                return;
            }
            dtFormol_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "SelectList1", 0, GlobalVars.Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + ID_tbl_Formol_Tld.ToString(), "frmBaha_Ba_Arzesh_Monsefane");
            // No rows: the grid stays empty and the header fields keep whatever they showed
            // before.
            if (dtFormol_Tolid.Rows.Count <= 0) return;
            cmbFormol_Tld.Text = dtFormol_Tolid.Rows[0]["Name_Formol_Tld"].ToString();
            txtNumber_Formol_Tld.Text = dtFormol_Tolid.Rows[0]["Number_Formol_Tld"].ToString();
            txtTedad_Formol_Tld.Text = dtFormol_Tolid.Rows[0]["Tedad_Formol_Tld"].ToString();
            txtMblg_Dastmozd_Tld.Text = dtFormol_Tolid.Rows[0]["Mblg_Dastmozd_Tld"].ToString();
            cmbName_Kala_Product.Text = dtFormol_Tolid.Rows[0]["Name_Kala"].ToString();
            txtCode_Kala_Product.Text = dtFormol_Tolid.Rows[0]["Code_Kala"].ToString();
            txtID_tbl_Kala_Product.Text = dtFormol_Tolid.Rows[0]["ID_tbl_Kala_Product"].ToString();
            // The product quantity starts equal to the formula quantity, so the first scaling
            // ratio is 1.
            txtTedad_TK_Tld.Text = txtTedad_Formol_Tld.Text;
            for (int i = 0; i < dtFormol_Tolid.Rows.Count; i++)
            {
                DataRow r = dtFormol_Tolid.Rows[i];
                // The values must follow the grid's column order; unit and warehouse are passed as
                // null and set by the two loaders below.
                dg.Rows.Add("", r["Code_Kala_Mavad"].ToString(), r["Name_Kala_Mavad"].ToString(), null, null, r["V_Asl"].ToString(), r["V_Fare"].ToString(),
                            "0", "0", "0", "0", "", "", "", r["ID_tbl_Kala_Mavad"].ToString(), r["ID_tbl_Anbar_Mavad"].ToString(), r["ID_tblVahede_Kala"].ToString());
                // The combo lists are per cell, so they can only be filled once the row exists.
                Load_cmbVahed_DG(r["ID_tbl_Kala_Mavad"].ToString(), i, r["ID_tblVahede_Kala"].ToString());
                Load_cmbAnbar_DG(i, r["ID_tbl_Anbar_Mavad"].ToString());
            }
            dg_CellEndEdit(null, null);
        }

        // Fills the unit list of one material row (secondary units, main unit last).
        private void Load_cmbVahed_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Vahede)
        {
            // Secondary units of the material; long.Parse throws on an empty id, and nothing here
            // catches it.
            dtSearch = s1_class.select(@"select Vahede_Name from tbl_Zarayeb
                                         inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala
                                         where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
            dtSearch1 = s1_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb
                                          inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala
                                          where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
            // A material with no unit at all gets a warning and a unit cell with no list.
            if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
            {
                MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
            string[] arr_Vahed = new string[dtSearch.Rows.Count + dtSearch1.Rows.Count];
            int i = 0;
            for (i = 0; i < dtSearch.Rows.Count; i++)
                arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
            // After the loop i equals the secondary count, so the main unit goes last: secondary
            // Box and Pack plus main Piece give [Box, Pack, Piece].
            if (dtSearch1.Rows.Count > 0) arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
            ((DataGridViewComboBoxCell)dg["Vahede_Name", Row_Index]).DataSource = arr_Vahed;
            dtSearch = s1_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
            // An unknown selected unit falls back to the last entry, which is the main unit when
            // one exists.
            dg["Vahede_Name", Row_Index].Value = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Vahede_Name"].ToString() : arr_Vahed[arr_Vahed.Length - 1];
        }

        // Fills the warehouse list of one material row and shows the chosen warehouse.
        private void Load_cmbAnbar_DG(int Row_Index, string ID_Selected_Anbar)
        {
            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar");
            string[] arr_Anbar = new string[dtSearch.Rows.Count];
            for (int i = 0; i < dtSearch.Rows.Count; i++)
                arr_Anbar[i] = dtSearch.Rows[i]["Name_Anbar"].ToString();
            ((DataGridViewComboBoxCell)dg["Name_Anbar_Mavad", Row_Index]).DataSource = arr_Anbar;
            dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(ID_Selected_Anbar));
            // An unknown selected warehouse falls back to the first warehouse in the list.
            if (dtSearch.Rows.Count > 0) dg["Name_Anbar_Mavad", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
            else if (arr_Anbar.Length > 0) dg["Name_Anbar_Mavad", Row_Index].Value = arr_Anbar[0];
        }

        // Puts the material's unit price in its row, with the invoice or opening voucher it comes
        // from.
        private void Set_Fi(int i)
        {
            long ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString());
            // Clears the source columns first so a value from an earlier pass cannot stay next to
            // a new price.
            dg["N_F", i].Value = "";
            dg["Eftetahye", i].Value = "";
            dg["Datee", i].Value = "";
            if (Type_Fi == "Kharid")
            {
                // Latest purchase line dated on or before the entered date, compared as text; the
                // second sort key picks the last line when several share a date.
                dtSearch = s1_class.select(@"select top(1) N_F_Kh,Date_F_Kh,tbl_F_Aglm.Fi_Bed_Haz from tbl_F_Aglm
                                             inner join tbl_F_Kh on tbl_F_Aglm.ID_tbl_F=tbl_F_Kh.ID_tbl_F_Kh
                                             where tbl_F_Aglm.Type_tbl_F=N'tbl_F_Kh' AND tbl_F_Aglm.ID_tbl_Kala=" + ID_tbl_Kala.ToString() + @"
                                             AND Date_F_Kh<=N'" + txtDt_TK_Tld.Text.Replace("'", "''") + "' order by Date_F_Kh desc,tbl_F_Aglm.ID_tbl_F_Aglm desc");
                if (dtSearch.Rows.Count > 0)
                {
                    dg["Fi", i].Value = Num(dtSearch.Rows[0]["Fi_Bed_Haz"]).ToString();
                    dg["N_F", i].Value = dtSearch.Rows[0]["N_F_Kh"].ToString();
                    dg["Datee", i].Value = dtSearch.Rows[0]["Date_F_Kh"].ToString();
                    return;
                }
                // With no purchase, the cost from the opening voucher is used and dated at the
                // fiscal year start.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, ID_tbl_Kala, 0, "", "frmBaha_Ba_Arzesh_Monsefane");
                dg["Fi", i].Value = dtSearch.Rows.Count > 0 ? Num(dtSearch.Rows[0]["Last_Bah_Tam_Kala"]).ToString() : "0";
                if (dtSearch.Rows.Count > 0)
                {
                    dg["Eftetahye", i].Value = "سند افتتاحیه";
                    dg["Datee", i].Value = GlobalVars.Global_BeginDate_SalMaly;
                }
                return;
            }
            // Miyangin mode takes Mnd_Fi and leaves the source columns empty.
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, ID_tbl_Kala, 0, "", "frmBaha_Ba_Arzesh_Monsefane");
            dg["Fi", i].Value = dtSearch.Rows.Count > 0 ? Num(dtSearch.Rows[0]["Mnd_Fi"]).ToString() : "0";
        }

        // Each material row: its quantity in main units (the formula's, scaled to the product
        // quantity when the product quantity changes), its stock up to the date, its unit price and amount; then the totals and
        // the product's cost per unit.
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Declared outside try so the catch can name the row that failed.
            int i = 0;
            try
            {
                double Jam_Mavad = 0;
                double Tedad_Formol = Num(txtTedad_Formol_Tld.Text);
                double Tedad_Product = Num(txtTedad_TK_Tld.Text);
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Rows without a material id, such as a blank new row, are skipped and add
                    // nothing to the total.
                    if (Num(dg["ID_tbl_Kala_Mavad", i].Value) <= 0) continue;
                    if (dg["Vahede_Name", i].Value != null && dg["Vahede_Name", i].Value.ToString() != "")
                    {
                        // Units and warehouses are found by name across the whole table, and the
                        // first match wins.
                        dtSearch = s1_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + dg["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0) dg["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                    }
                    if (dg["Name_Anbar_Mavad", i].Value != null && dg["Name_Anbar_Mavad", i].Value.ToString() != "")
                    {
                        dtSearch = s1_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + dg["Name_Anbar_Mavad", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0) dg["ID_tbl_Anbar_Mavad", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                    // Scales only on the initial load (null sender) or a product quantity change,
                    // and only while the row still holds the same material as the formula row at
                    // that index; hand-edited quantities survive other edits.
                    if ((sender == null || sender == txtTedad_TK_Tld) && Tedad_Formol > 0 && i < dtFormol_Tolid.Rows.Count && dtFormol_Tolid.Rows[i]["ID_tbl_Kala_Mavad"].ToString() == dg["ID_tbl_Kala_Mavad", i].Value.ToString())
                    {
                        // Formula quantity 10, V_Asl 4, product quantity 25 gives 4 × 25 / 10 =
                        // 10.
                        dg["V_Asl", i].Value = (Num(dtFormol_Tolid.Rows[i]["V_Asl"]) * Tedad_Product / Tedad_Formol).ToString();
                        dg["V_Fare", i].Value = (Num(dtFormol_Tolid.Rows[i]["V_Fare"]) * Tedad_Product / Tedad_Formol).ToString();
                    }
                    double Tedad = Num(dg["V_Asl", i].Value);
                    dtSearch = s1_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString()).ToString());
                    // Adds V_Fare / Zarib only when the row's unit is a secondary one: V_Asl 10,
                    // V_Fare 6, Zarib 12 gives 10 + 6 / 12 = 10.5. A zero factor is skipped.
                    for (int s = 0; s < dtSearch.Rows.Count; s++)
                        if (dtSearch.Rows[s]["ID_tblVahede_Asli"].ToString() != Convert.ToString(dg["ID_tblVahede_Kala", i].Value)
                            && dtSearch.Rows[s]["ID_tblVahede_Farei"].ToString() == Convert.ToString(dg["ID_tblVahede_Kala", i].Value) && Num(dtSearch.Rows[s]["Zarib"]) != 0)
                            Tedad += Num(dg["V_Fare", i].Value) / Num(dtSearch.Rows[s]["Zarib"]);
                    dg["Tedad", i].Value = Tedad.ToString();
                    string Range = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_TK_Tld.Text.Replace("'", "''") + "'@frmBaha_Ba_Arzesh_Monsefane";
                    // int.Parse throws when the warehouse id is empty, and the catch below reports
                    // it.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Range);
                    dg["Mnd_Kala_Ta_Tarikh_Jary", i].Value = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Mnd_Kala"].ToString() : "0";
                    // The price is read per row on every pass, so changing the date or Type_Fi
                    // re-prices everything on the next recalculation.
                    Set_Fi(i);
                    // Math.Round rounds halves to even by default: 10.5 × 1,000 gives 10500, and
                    // an amount of 2.5 gives 2.
                    dg["Mablagh_Koll", i].Value = Math.Round(Tedad * Num(dg["Fi", i].Value)).ToString();
                    Jam_Mavad += Num(dg["Mablagh_Koll", i].Value);
                }
                // A failure on any row skips this and Calc_Fi, so the totals keep their values
                // from the previous pass.
                txtMablagh_Mavad.Text = Jam_Mavad.ToString("#,##0");
                Calc_Fi();
            }
            catch (Exception ex)
            {
                // The row number, counted from 1, is shown only for grid edits, where e is not
                // null.
                MsgBox.ShowMessage(0, (e != null ? " ردیف " + (i + 1) + " : " : "") + ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Totals the cost lines and refreshes the cost per unit.
        private void dgHaz_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double Jam = 0;
            // Non-numeric amounts count as 0 through Num.
            for (int i = 0; i < dgHaz.Rows.Count; i++) Jam += Num(dgHaz["Mblg_Bed", i].Value);
            txtMblg_Haz.Text = Jam.ToString("#,##0");
            Calc_Fi();
        }

        // Cost per unit: materials plus overhead (formula rate x quantity) and wage x quantity,
        // or plus the cost lines, over the product quantity.
        private void Calc_Fi()
        {
            double Tedad = Num(txtTedad_TK_Tld.Text);
            double Haz = Num(txtMblg_Haz.Text);
            // In formula mode the total of the cost lines is overwritten, so the dgHaz amounts
            // have no effect.
            if (rdoHaz1.Checked)
            {
                double Sarbar = 0;
                if (Num(txtID_tbl_Formol_Tld.Text) > 0 && cmbSarbar_Tld.SelectedIndex >= 0 && cmbSarbar_Tld.SelectedIndex <= 3)
                {
                    dtSearch1 = s1_class.select("select * from tbl_Sarbar_Tld where ID_tbl_Formol_Tld=" + long.Parse(txtID_tbl_Formol_Tld.Text).ToString());
                    // Index 0 reads Rate1, index 3 reads Rate4; with no rate row the overhead
                    // stays 0.
                    if (dtSearch1.Rows.Count > 0) Sarbar = Num(dtSearch1.Rows[0]["Rate" + (cmbSarbar_Tld.SelectedIndex + 1).ToString()]);
                }
                // Rate 200, wage 50, quantity 25 gives 200 × 25 + 50 × 25 = 6,250.
                Haz = Sarbar * Tedad + Num(txtMblg_Dastmozd_Tld.Text) * Tedad;
            }
            // Materials 100,000 plus 6,250, over 25, gives 4,250; a quantity of 0 shows 0 instead
            // of dividing.
            txtFi.Text = Tedad > 0 ? Math.Round((Num(txtMablagh_Mavad.Text) + Haz) / Tedad).ToString("#,##0") : "0";
        }

        // The materials grid with the totals, for the report.
        private void Printt(string Report_Name)
        {
            try
            {
                DataTable dt = new DataTable();
                // One text column per grid column, named as in the grid, so the report sees the
                // grid's own names.
                foreach (DataGridViewColumn c in dg.Columns) dt.Columns.Add(c.Name);
                // The header values are repeated on every row so the report can print them from
                // any row.
                foreach (string c in new[] { "Name_Formol_Tld", "Name_Kala_Product", "Tedad_TK_Tld", "Dt_TK_Tld", "Mablagh_Mavad", "Mblg_Haz", "Fi_Product" }) dt.Columns.Add(c);
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    DataRow r = dt.NewRow();
                    // Convert.ToString turns a null cell into an empty string.
                    foreach (DataGridViewColumn c in dg.Columns) r[c.Name] = Convert.ToString(dg[c.Index, i].Value);
                    r["Name_Formol_Tld"] = cmbFormol_Tld.Text;
                    r["Name_Kala_Product"] = cmbName_Kala_Product.Text;
                    r["Tedad_TK_Tld"] = txtTedad_TK_Tld.Text;
                    r["Dt_TK_Tld"] = txtDt_TK_Tld.Text;
                    r["Mablagh_Mavad"] = txtMablagh_Mavad.Text;
                    r["Mblg_Haz"] = txtMblg_Haz.Text;
                    r["Fi_Product"] = txtFi.Text;
                    dt.Rows.Add(r);
                }
                // Opens modally; with an empty grid the report gets a table with columns but no
                // rows.
                new EvlaLix.Reports.frmReport_Factor(dt, "بهای تمام شده با ارزش منصفانه", "", "", Report_Name).ShowDialog();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
