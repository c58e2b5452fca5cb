using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    /// <summary>
    /// Row handling shared by the item grids of the invoice forms of this folder: a new blank
    /// line, removing a line, and the item's figures in the information boxes under the grid
    /// (T1 name, T2 minimum, T3 maximum, T4 stock of the line's store, T5 stock of all stores,
    /// T6 last sale price, T7 last purchase price).
    /// </summary>
    static class Factor_Grid
    {
        static readonly ClassLayer.Factor.tbl_Kala_Class kala_class = new ClassLayer.Factor.tbl_Kala_Class();

        /// <summary>
        /// Adds a blank line: text and account (Cd_, Nam_) columns empty, ids and amounts "0", tick columns, the tax
        /// exemption flag (MO_Az_FO_Kala, MO_Az_KH_Kala) and the voucher's warehouse mark (Mogayese_Shode_Ast)
        /// false, so the code that reads each cell's ToString() finds a value; store and unit lists
        /// null, as in the lines the invoices load (none chosen yet).
        /// </summary>
        public static void Add_Row(DataGridView dg)
        {
            int r = dg.Rows.Add();
            foreach (DataGridViewColumn clm in dg.Columns)
            {
                if (clm is DataGridViewImageColumn) continue;
                if (clm is DataGridViewCheckBoxColumn || clm.Name == "MO_Az_FO_Kala" || clm.Name == "MO_Az_KH_Kala" || clm.Name == "Mogayese_Shode_Ast") { dg[clm.Index, r].Value = false; continue; }
                if (clm is DataGridViewComboBoxColumn) continue;
                bool IsText = clm.Name.StartsWith("Name_") || clm.Name.StartsWith("Code_") || clm.Name.StartsWith("Cde_") || clm.Name.StartsWith("Vahede_Name") || clm.Name.StartsWith("clm") || clm.Name.StartsWith("Desc") || clm.Name.StartsWith("Cd_") || clm.Name.StartsWith("Nam_");
                dg[clm.Index, r].Value = IsText ? "" : "0";
            }
        }

        /// <summary>
        /// Removes a line; the last remaining line is blanked instead, so the grid always keeps
        /// one line to type into.
        /// </summary>
        public static void Delete_Row(DataGridView dg, int Row_Index)
        {
            if (Row_Index < 0 || Row_Index >= dg.Rows.Count) return;
            if (dg.Rows.Count == 1)
            {
                dg.Rows.Clear();
                Add_Row(dg);
            }
            else
                dg.Rows.RemoveAt(Row_Index);
        }

        /// <summary>
        /// Fills the information boxes with the item's name, minimum and maximum quantity, its
        /// stock in the given store and in all stores up to the end of the fiscal year, and its
        /// last sale and purchase prices. A box that is not given (null) is skipped.
        /// </summary>
        public static void Show_Kala_Information(long ID_tbl_Kala, int ID_tbl_Anbar, string Call_Frm, params TextBox[] T)
        {
            foreach (TextBox t in T) if (t != null) t.Text = "";
            DataTable dt = kala_class.select("select Name_Kala,T_Hadg_Kala,T_Hadks_Kala,Price_Forosh_Kala,Price_Kharid_Kala from tbl_Kala where ID_tbl_Kala=" + ID_tbl_Kala);
            if (dt.Rows.Count == 0) return;
            Set(T, 0, dt.Rows[0]["Name_Kala"].ToString());
            Set(T, 1, dt.Rows[0]["T_Hadg_Kala"].ToString());
            Set(T, 2, dt.Rows[0]["T_Hadks_Kala"].ToString());
            Set(T, 5, Money(dt.Rows[0]["Price_Forosh_Kala"].ToString()));
            Set(T, 6, Money(dt.Rows[0]["Price_Kharid_Kala"].ToString()));
            string Range = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'@" + Call_Frm;
            double Mnd_All = 0;
            DataTable dtAnbar = kala_class.select("select ID_tbl_Anbar from tbl_Anbar");
            foreach (DataRow Anbar in dtAnbar.Rows)
            {
                int ID_Anbar = int.Parse(Anbar["ID_tbl_Anbar"].ToString());
                DataTable dtMnd = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", ID_tbl_Kala, ID_Anbar, GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Range);
                double Mnd = dtMnd.Rows.Count > 0 && dtMnd.Rows[0]["Mnd_Kala"].ToString() != "" ? double.Parse(dtMnd.Rows[0]["Mnd_Kala"].ToString()) : 0;
                Mnd_All += Mnd;
                if (ID_Anbar == ID_tbl_Anbar) Set(T, 3, Mnd.ToString());
            }
            Set(T, 4, Mnd_All.ToString());
        }

        /// <summary>
        /// The same boxes for a service line: name, unit, tax and levy percentages, last sale
        /// and purchase prices.
        /// </summary>
        public static void Show_Khedmat_Information(long ID_tbl_Khedmat, params TextBox[] T)
        {
            foreach (TextBox t in T) if (t != null) t.Text = "";
            DataTable dt = kala_class.select(@"select Name_Khedmat,Vahede_Name,M_Khedmat,A_Khedmat,P_F_Khedmat,P_K_Khedmat from tbl_Khedmat
                                               left join tblVahede_Kala on tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Khedmat=" + ID_tbl_Khedmat);
            if (dt.Rows.Count == 0) return;
            Set(T, 0, dt.Rows[0]["Name_Khedmat"].ToString());
            Set(T, 1, dt.Rows[0]["Vahede_Name"].ToString());
            Set(T, 2, dt.Rows[0]["M_Khedmat"].ToString() + " / " + dt.Rows[0]["A_Khedmat"].ToString());
            Set(T, 3, Money(dt.Rows[0]["P_F_Khedmat"].ToString()));
            Set(T, 4, Money(dt.Rows[0]["P_K_Khedmat"].ToString()));
        }

        /// <summary>
        /// Gives one line's store or unit list its choices (the Sql's column Name) and picks the first.
        /// </summary>
        public static void Load_Combo(DataGridView dg, string Column, int Row_Index, string Sql)
        {
            DataTable dt = kala_class.select(Sql);
            string[] Items = new string[dt.Rows.Count];
            for (int a = 0; a < Items.Length; a++) Items[a] = dt.Rows[a]["Name"].ToString();
            ((DataGridViewComboBoxCell)dg[Column, Row_Index]).DataSource = Items;
            if (Items.Length > 0) dg[Column, Row_Index].Value = Items[0];
        }

        /// <summary>
        /// Gives one line's store list the goods' stores (ID_tbl_AnbarHa, ids joined by '-') and picks the
        /// saved store, or the goods' main one (ID_tbl_A_P) for "0", as the sale's Load_cmbAnbar_DG does.
        /// </summary>
        public static void Load_cmbAnbar_DG(DataGridView dg, string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Anbar)
        {
            try
            {
                DataTable dt = kala_class.select("select ID_tbl_AnbarHa,ID_tbl_A_P from tbl_Kala where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                string[] Items = Array.ConvertAll(dt.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-'), a => Name_Anbar(a));
                ((DataGridViewComboBoxCell)dg["Name_Anbar", Row_Index]).DataSource = Items;
                dg["Name_Anbar", Row_Index].Value = Name_Anbar(ID_Selected_Anbar != "0" ? ID_Selected_Anbar : dt.Rows[0]["ID_tbl_A_P"].ToString());
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        static string Name_Anbar(string ID_tbl_Anbar) =>
            kala_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(ID_tbl_Anbar)).Rows[0]["Name_Anbar"].ToString();

        /// <summary>
        /// Puts the service on the service grid's last line (a new line when the last one is
        /// taken): its name, code, unit, sale price, tax and levy rates and exemption, quantity 1.
        /// </summary>
        public static void Add_Khedmat(DataGridView dg, long ID_tbl_Khedmat)
        {
            DataTable dt = kala_class.select(@"select Name_Khedmat,Cde_Khedmat,tbl_Khedmat.ID_tblVahede_Kala,Vahede_Name,P_F_Khedmat,M_Khedmat,A_Khedmat,IS_A_M_Khedmat from tbl_Khedmat
                                               left join tblVahede_Kala on tbl_Khedmat.ID_tblVahede_Kala=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Khedmat=" + ID_tbl_Khedmat);
            if (dt.Rows.Count == 0) return;
            if (dg.Rows.Count == 0 || Convert.ToString(dg["ID_tbl_Khedmat", dg.Rows.Count - 1].Value) != "0") Add_Row(dg);
            int r = dg.Rows.Count - 1;
            DataRow K = dt.Rows[0];
            dg["Name_Khedmat", r].Value = K["Name_Khedmat"].ToString();
            dg["Cde_Khedmat", r].Value = K["Cde_Khedmat"].ToString();
            dg["Vahede_Name", r].Value = K["Vahede_Name"].ToString();
            dg["ID_tblVahede_Kala", r].Value = K["ID_tblVahede_Kala"] == DBNull.Value ? "0" : K["ID_tblVahede_Kala"].ToString();
            dg["ID_tbl_Khedmat", r].Value = ID_tbl_Khedmat.ToString();
            dg["P_F_Khedmat", r].Value = K["P_F_Khedmat"] == DBNull.Value ? "0" : K["P_F_Khedmat"].ToString();
            dg["MA_Radf_K", r].Value = K["M_Khedmat"] == DBNull.Value ? "0" : K["M_Khedmat"].ToString();
            dg["AV_Radf_K", r].Value = K["A_Khedmat"] == DBNull.Value ? "0" : K["A_Khedmat"].ToString();
            dg["IS_A_M_Khedmat", r].Value = (K["IS_A_M_Khedmat"] != DBNull.Value && Convert.ToBoolean(K["IS_A_M_Khedmat"])).ToString();
            dg["Tedad", r].Value = "1";
            dg.CurrentCell = dg["Name_Khedmat", r];
        }

        /// <summary>
        /// Adds grid columns named (and headed) by these names: the store and unit lists
        /// (Name_Anbar, Vahede_Name) as combo columns, the others as text columns.
        /// </summary>
        public static void Add_Columns(DataGridView dg, params string[] Names)
        {
            foreach (string Name in Names)
            {
                DataGridViewColumn clm = Name == "Name_Anbar" || Name == "Vahede_Name" ? (DataGridViewColumn)new DataGridViewComboBoxColumn() : new DataGridViewTextBoxColumn();
                clm.Name = clm.HeaderText = clm.DataPropertyName = Name;
                dg.Columns.Add(clm);
            }
        }

        /// <summary>
        /// Fills the goods list beside an invoice grid with the goods whose name or code holds the text.
        /// </summary>
        public static void Search_Kala(DataGridView DGSearch, string Text)
        {
            Text = Text.Trim().Replace("'", "''");
            DGSearch.AutoGenerateColumns = false;
            DGSearch.DataSource = kala_class.select("select Name_Kala as Name_Kala_DGSearch,Code_Kala as Code_Kala_DGSearch,ID_tbl_Kala as ID_tbl_Kala_DGSearch from tbl_Kala where (Name_Kala like N'%"
                + Text + "%' or cast(Code_Kala as nvarchar(50)) like N'%" + Text + "%') order by Name_Kala");
        }

        /// <summary>
        /// Puts the goods chosen in the search list on the grid's last line (a new line when the
        /// last one is taken): its name, code, the price of tbl_Kala's column Price, its tax and
        /// levy and its exemption flag (the column MO_Az), quantity 1. Gives the line, or -1 when
        /// no goods are chosen.
        /// </summary>
        public static int Add_Kala(DataGridView dg, DataGridView DGSearch, string Price, string MO_Az)
        {
            if (DGSearch.CurrentRow == null) return -1;
            long ID_Kala = long.Parse(DGSearch["ID_tbl_Kala_DGSearch", DGSearch.CurrentRow.Index].Value.ToString());
            if (dg.Rows.Count == 0 || Convert.ToString(dg["ID_tbl_Kala", dg.Rows.Count - 1].Value) != "0") Add_Row(dg);
            int r = dg.Rows.Count - 1;
            DataRow K = kala_class.select("select Name_Kala,Code_Kala," + Price + " as Price,D_Ma_Kala,D_Av_Kala," + MO_Az + " from tbl_Kala where ID_tbl_Kala=" + ID_Kala).Rows[0];
            dg["Name_Kala", r].Value = K["Name_Kala"].ToString();
            dg["Code_Kala", r].Value = K["Code_Kala"].ToString();
            dg["ID_tbl_Kala", r].Value = ID_Kala.ToString();
            dg["Fi_Bed_Haz", r].Value = K["Price"].ToString();
            dg["MA_Radf_K", r].Value = K["D_Ma_Kala"].ToString();
            dg["AV_Radf_K", r].Value = K["D_Av_Kala"].ToString();
            dg[MO_Az, r].Value = K[MO_Az].ToString();
            dg["V_Asl", r].Value = "1";
            dg.CurrentCell = dg["Name_Kala", r];
            return r;
        }

        static void Set(TextBox[] T, int i, string Value)
        {
            if (i < T.Length && T[i] != null) T[i].Text = Value;
        }

        static string Money(string Value)
        {
            double d;
            return double.TryParse(Value, out d) ? d.ToString("N0") : Value;
        }

        /// <summary>
        /// Keeps the amount, tax percentage and tax amount of one grid row in step. With a known
        /// edited column: a changed percentage or amount sets the tax from the percentage, a
        /// changed tax sets the percentage (floored, like the other grids). With no edited column
        /// (a call with null arguments) every row's tax is set from its percentage. Blank cells
        /// count as 0.
        /// </summary>
        public static void Tax_Row(DataGridView dg, int row, int editedColumn, string clmMbg, string clmDarsad, string clmMaliyat)
        {
            foreach (string clm in new[] { clmMbg, clmDarsad, clmMaliyat })
                if (dg[clm, row].Value == null || dg[clm, row].Value.ToString().Trim() == "")
                    dg[clm, row].Value = "0";
            double Mbg = double.Parse(dg[clmMbg, row].Value.ToString().Trim().Replace(",", ""));
            double Darsad = double.Parse(dg[clmDarsad, row].Value.ToString().Trim());
            double Maliyat = double.Parse(dg[clmMaliyat, row].Value.ToString().Trim().Replace(",", ""));
            if (Mbg == 0)
            {
                Darsad = 0;
                Maliyat = 0;
            }
            else if (editedColumn >= 0 && editedColumn == dg.Columns[clmMaliyat].Index)
                Darsad = Math.Floor(Maliyat * 100 / Mbg);
            else
                Maliyat = Math.Floor(Darsad * Mbg / 100);
            dg[clmDarsad, row].Value = Darsad.ToString();
            dg[clmMaliyat, row].Value = Maliyat.ToString();
        }

        public static void Tax_Grid(DataGridView dg, DataGridViewCellEventArgs e, string clmMbg, string clmDarsad, string clmMaliyat)
        {
            try
            {
                for (int r = 0; r < dg.Rows.Count; r++)
                    Tax_Row(dg, r, (e != null && e.RowIndex == r) ? e.ColumnIndex : -1, clmMbg, clmDarsad, clmMaliyat);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// A cell read as a number; blank or unreadable counts as 0.
        /// </summary>
        public static double Cell_Double(DataGridView dg, string clm, int row)
        {
            double Value;
            return dg[clm, row].Value != null && double.TryParse(dg[clm, row].Value.ToString().Trim().Replace(",", ""), out Value) ? Value : 0;
        }

        /// <summary>
        /// One line per row of dt, as Add_Row makes it, each column holding the row's value of the
        /// same name (a tick column its flag); the columns dt lacks keep Add_Row's blank or zero.
        /// </summary>
        public static void Load_Rows(DataGridView dg, DataTable dt)
        {
            dg.Rows.Clear();
            foreach (DataRow Row in dt.Rows)
            {
                Add_Row(dg);
                foreach (DataGridViewColumn clm in dg.Columns)
                    if (dt.Columns.Contains(clm.Name) && !(clm is DataGridViewComboBoxColumn) && !(clm is DataGridViewImageColumn))
                        dg[clm.Index, dg.Rows.Count - 1].Value = clm is DataGridViewCheckBoxColumn ? (object)(Row[clm.Name] is bool Flag && Flag) : Row[clm.Name].ToString();
            }
        }

        /// <summary>
        /// The invoice's cost lines (tbl_Haz_Fact of its type and id) back in its costs grid, with
        /// the names of their ledger and detail accounts.
        /// </summary>
        public static void Load_Hazine(DataGridView dg, long ID_tbl_F, string Type_tbl_F)
        {
            kala_class.cmd.Parameters.AddWithValue("@ID_tbl_F", ID_tbl_F);
            kala_class.cmd.Parameters.AddWithValue("@Type_tbl_F", Type_tbl_F);
            Load_Rows(dg, kala_class.select(@"select tbl_Haz_Fact.*,
                (select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=Cd_Moen_Bed_Haz_Fact) as Nam_Moen_Bed_Haz_Fact,
                (select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=Cd_Moen_Bes_Haz_Fact) as Nam_Moen_Bes_Haz_Fact,
                dbo.Func_Nam_Tafsl(Name_tbl_Hesab_Bed_Haz_Fact,ID_tbl_Hesab_Bed_Haz_Fact,Cd_Tafsl_Bed_Haz_Fact) as Nam_Tafsl_Bed_Haz_Fact,
                dbo.Func_Nam_Tafsl(Name_tbl_Hesab_Bes_Haz_Fact,ID_tbl_Hesab_Bes_Haz_Fact,Cd_Tafsl_Bes_Haz_Fact) as Nam_Tafsl_Bes_Haz_Fact
                from tbl_Haz_Fact where ID_tbl_F=@ID_tbl_F and Type_tbl_F=@Type_tbl_F order by ID_tbl_Haz_Fact"));
        }

        /// <summary>
        /// A double-click on an account cell of a costs grid (DGHazine), as the sales return's
        /// handler takes it (frmBargasht_AZ_Forosh.DGHazine_CellDoubleClick.cs): a ledger cell of the debit (Bed) or credit
        /// (Bes) side opens the ledger picker, a detail cell the picker of that ledger's details; the
        /// choice is written back with its table and id, and a new ledger drops the old detail.
        /// </summary>
        public static void Pick_Hazine_Hesab(DataGridView dg)
        {
            if (dg.CurrentCell == null) return;
            int r = dg.CurrentCell.RowIndex;
            string Name = dg.Columns[dg.CurrentCell.ColumnIndex].Name;
            string Side = Name.EndsWith("_Bed_Haz_Fact") ? "_Bed_Haz_Fact" : "_Bes_Haz_Fact";
            if (!Name.EndsWith(Side) || !(Name.StartsWith("Cd_") || Name.StartsWith("Nam_"))) return;
            GlobalVars.Global_Search_Str = "";
            if (Name.Contains("_Moen_"))
            {
                GlobalVars.Global_Code_Hesab_Sarfasl = dg["Cd_Moen" + Side, r].Value.ToString().Trim();
                GlobalVars.Global_Name_Hesab_Sarfasl = dg["Nam_Moen" + Side, r].Value.ToString().Trim();
                new Search_Select.frmSearch_Select_Moein("frmFactor_Kharid_Pro", "", Name.StartsWith("Cd_") ? "Focus_On_Code" : "Focus_On_Name").ShowDialog();
                if (dg["Cd_Moen" + Side, r].Value.ToString() != GlobalVars.Global_Code_Hesab_Sarfasl)
                    dg["Cd_Tafsl" + Side, r].Value = dg["Nam_Tafsl" + Side, r].Value = "";
                dg["Cd_Moen" + Side, r].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                dg["Nam_Moen" + Side, r].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                kala_class.cmd.Parameters.AddWithValue("@Code", GlobalVars.Global_Code_Hesab_Sarfasl);
                DataTable dt = kala_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=@Code");
                dg["Name_tbl_Hesab" + Side, r].Value = dt.Rows.Count > 0 ? "tbl_Sarfasl" : "";
                dg["ID_tbl_Hesab" + Side, r].Value = dt.Rows.Count > 0 ? dt.Rows[0]["ID_tbl_Sarfasl"].ToString() : "0";
            }
            else if (dg["Cd_Moen" + Side, r].Value.ToString().Trim() != "")
            {
                GlobalVars.Global_Code_Hesab_Sarfasl = dg["Cd_Tafsl" + Side, r].Value.ToString().Trim();
                GlobalVars.Global_Name_Hesab_Sarfasl = dg["Nam_Tafsl" + Side, r].Value.ToString().Trim();
                GlobalVars.Global_Type_Hesab = dg["Name_tbl_Hesab" + Side, r].Value.ToString().Trim();
                GlobalVars.Global_ID_tbl = dg["ID_tbl_Hesab" + Side, r].Value.ToString().Trim();
                new Search_Select.frmSearch_Select_Tafsil2("frmFactor_Kharid_Pro", dg["Cd_Moen" + Side, r].Value.ToString(), "Focus_On_Name").ShowDialog();
                dg["Cd_Tafsl" + Side, r].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                dg["Nam_Tafsl" + Side, r].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                dg["Name_tbl_Hesab" + Side, r].Value = GlobalVars.Global_Type_Hesab;
                dg["ID_tbl_Hesab" + Side, r].Value = GlobalVars.Global_ID_tbl;
            }
        }

        /// <summary>
        /// The waybill tab's lists: the active carriers and vehicles, as the advanced sales invoice
        /// lists them (frmFactor_Forosh_Pro.Arz_Combo_Barname.cs, loadBarname_PayeInfo).
        /// </summary>
        public static void Load_Comp_Barbari_Khod(ComboBox cmbtbl_Comp_Barbari, ComboBox cmbtbl_Khod)
        {
            cmbtbl_Comp_Barbari.DataSource = kala_class.select("select N'شرکت: ' +Nam_Comp_Barbari+ '___' + N'تلفن: '+Tell1_Comp_Barbari as Nam_Comp_Barbari,ID_tbl_Comp_Barbari from tbl_Comp_Barbari where State_Comp_Barbari=1 order by ID_tbl_Comp_Barbari desc");
            cmbtbl_Comp_Barbari.DisplayMember = "Nam_Comp_Barbari";
            cmbtbl_Comp_Barbari.ValueMember = "ID_tbl_Comp_Barbari";
            cmbtbl_Khod.DataSource = kala_class.select("select ID_tbl_Khod,N'خودرو: ' +Nm_Khod+ '___' + N'راننده: '+Name_Ranande+ '___' + N'وزن خودرو: '+convert(nvarchar(100),Vz_Khod) as Nm_Khod from tbl_Khod where State_Khod=1 order by ID_tbl_Khod desc");
            cmbtbl_Khod.DisplayMember = "Nm_Khod";
            cmbtbl_Khod.ValueMember = "ID_tbl_Khod";
        }
    }
}
