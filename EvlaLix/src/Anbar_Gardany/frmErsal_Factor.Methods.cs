/*
 * Takes the dispatch form from loading to filling its grids. On load it fills the vehicle, party
 * and invoice-type lists, then either loads a saved dispatch or proposes a new number and selects
 * the first invoice type. Choosing a type lists that fiscal year's invoices of the type that carry
 * no dispatch id. Choosing one of them appends its goods rows to dg through Add_Row_Ersal and its
 * summary row to dgFactor. The Fill_Combos flag is raised around every change made to a list by
 * code, so the selection handlers skip those changes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmErsal_Factor : Form
    {
        // The invoice types a dispatch carries, in the order of cmbType_Factor: table, Persian name,
        // number and date columns.
        static readonly string[] Type_Factor_EN_Arr = { "tbl_FF", "tbl_Z", "tbl_BB" };
        static readonly string[] Type_Factor_PA_Arr = { "فاکتور فروش", "فاکتور ضایعات", "فاکتور برگشت از خرید" };
        static readonly string[] N_Factor_Arr = { "N_F", "N_Z", "N_BB" };
        /// <summary>
        /// Index i in all four arrays describes the same invoice type; for example, index 2 is
        /// table tbl_BB with number column N_BB and date column Dte_BB. The date column names do
        /// not follow one pattern, so the SQL takes them from this array.
        /// </summary>
        static readonly string[] Dt_Factor_Arr = { "Dt_F", "Dt_Z", "Dte_BB" };
        // True while the lists are filled by code, so their selection events do nothing.
        bool Fill_Combos = false;

        // Fills the vehicle, party and invoice-type lists; a new dispatch gets the next number and
        // today's date, a saved one (ID_tbl_Ers1 from the list) is loaded.
        private void frmErsal_Factor_Load(object sender, EventArgs e)
        {
            try
            {
                // Raised before any DataSource is set, because binding a list fires its
                // SelectedIndexChanged, and the vehicle handler would otherwise query on a
                // half-bound value.
                Fill_Combos = true;
                dg.AutoGenerateColumns = false;
                cmbKhodro.DataSource = kala_class.select("select ID_tbl_Khod,Nm_Khod from tbl_Khod where State_Khod=1 order by ID_tbl_Khod");
                cmbKhodro.DisplayMember = "Nm_Khod";
                cmbKhodro.ValueMember = "ID_tbl_Khod";
                cmbTarafHesab_TahvilDahande.DataSource = kala_class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab order by ID_tbl_TarafHesab");
                cmbTarafHesab_TahvilDahande.DisplayMember = "Name_TarafHesab";
                cmbTarafHesab_TahvilDahande.ValueMember = "ID_tbl_TarafHesab";
                // The receiving-party list gets its own copy of the table. Two lists bound to one
                // DataTable share one binding position, so picking a party in one would move the
                // other.
                cmbTarafHesab_TahvilGirande.DataSource = ((DataTable)cmbTarafHesab_TahvilDahande.DataSource).Copy();
                cmbTarafHesab_TahvilGirande.DisplayMember = "Name_TarafHesab";
                cmbTarafHesab_TahvilGirande.ValueMember = "ID_tbl_TarafHesab";
                cmbType_Factor.Items.AddRange(Type_Factor_PA_Arr);
                // Binding selects the first item, so all three lists are cleared to show that
                // nothing is chosen.
                cmbKhodro.SelectedIndex = cmbTarafHesab_TahvilDahande.SelectedIndex = cmbTarafHesab_TahvilGirande.SelectedIndex = -1;
                // The id boxes start at "0". Save parses this value, and the invoice handler reads
                // it as "no receiving party chosen yet".
                txtID_tbl_Khod.Text = txtID_tbl_TarafHesab_TahvilDahande.Text = txtID_tbl_TarafHesab_TahvilGirande.Text = txtID_tbl_Factor.Text = "0";
                txtTedad_Ers.Text = txtJ_Vz_Ers.Text = txtJ_Haj_Ers.Text = "0";
                txtDate_Ersal.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                txtTime_Ersal.Text = DateTime.Now.ToString("HH:mm");
                // Lowered before Load_Ersal and the type selection, so that their list changes do
                // run the handlers that fill the vehicle details and the invoice list.
                Fill_Combos = false;
                if (ID_tbl_Ers1 > 0) Load_Ersal();
                else
                {
                    Create_Number_Ers();
                    // Selecting the first type fires cmbType_Factor_SelectedIndexChanged, which
                    // lists the sales invoices.
                    cmbType_Factor.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Lowered here as well; otherwise a failure during binding would leave every
                // selection handler silenced for the life of the form.
                Fill_Combos = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Loads the saved dispatch: its header, vehicle, parties and the rows of its invoices.
        private void Load_Ersal()
        {
            // The same Load_Dt query that save, delete and print use. The header is read from the
            // first row because every row repeats it.
            dtOld_Ersal_Factor = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ers", "Load_Dt", 0, GlobalVars.Global_ID_tbl_SalMaly, "@AND tbl_Ers.ID_tbl_Ers=" + ID_tbl_Ers1.ToString(), "frmErsal_Factor");
            dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Ers1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Ers", "frmErsal_Factor");
            // An id that finds no rows leaves the values set by the Load handler untouched.
            if (dtOld_Ersal_Factor.Rows.Count <= 0) return;
            DataRow r = dtOld_Ersal_Factor.Rows[0];
            txtNumber_Ers.Text = r["Number_Ers"].ToString();
            txtDate_Ersal.Text = r["Dt_Ers"].ToString();
            txtTime_Ersal.Text = r["Tm_Ers"].ToString();
            txtDate_Daryaft.Text = r["Dt_Dryft"].ToString();
            txtTime_Daryaft.Text = r["Tm_Dryft"].ToString();
            txtJ_Vz_Ers.Text = r["J_Vz_Ers"].ToString();
            txtJ_Haj_Ers.Text = r["J_Haj_Ers"].ToString();
            txtDc_Ers.Text = r["Dc_Ers"].ToString();
            // Setting SelectedValue fires cmbKhodro_SelectedIndexChanged, which fills the driver
            // and limits from tbl_Khod.
            cmbKhodro.SelectedValue = int.Parse(r["ID_tbl_Khod"].ToString());
            // A sending-party id of 0 means none, so the list stays cleared and its id box stays
            // "0".
            if (long.Parse(r["ID_tbl_Taraf_Fers"].ToString()) > 0) cmbTarafHesab_TahvilDahande.SelectedValue = long.Parse(r["ID_tbl_Taraf_Fers"].ToString());
            // This fires the party handler, which copies the id into
            // txtID_tbl_TarafHesab_TahvilGirande for save to read.
            cmbTarafHesab_TahvilGirande.SelectedValue = long.Parse(r["ID_tbl_Taraf_Gir"].ToString());
            // Rows with an empty ID_tbl_Ers_Aglm carry no line and are skipped. The rest become
            // grid rows that keep their line id, so save updates them instead of inserting them.
            foreach (DataRow line in dtOld_Ersal_Factor.Rows)
                if (line["ID_tbl_Ers_Aglm"].ToString() != "")
                    Add_Row_Ersal(line, line["ID_tbl_Ers_Aglm"].ToString());
            // The invoice lists are disabled once the dispatch is saved, so no invoice can be
            // added through them.
            cmbType_Factor.Enabled = false;
            cmbNumber_Factor.Enabled = false;
            Save_Final_Ersal = "Is_Saved";
        }

        // One dispatch row for an invoice row; the whole quantity is sent and nothing returned
        // until the user changes it.
        private void Add_Row_Ersal(DataRow r, string ID_tbl_Ers_Aglm)
        {
            // Rows.Add returns the index of the new row, and every cell below is addressed by it.
            int i = dg.Rows.Add();
            // The source row must have all twelve of these columns; a missing one throws from the
            // DataRow indexer.
            foreach (string c in new[] { "ID_tbl_F", "Type_Factor_EN", "Type_Factor_PA", "ID_tbl_Kala", "Name_Kala", "ID_tbl_Anbar", "Name_Anbar", "ID_tblVahede_Kala", "V_Asl", "V_Fare", "Tedad", "ID_tbl_F_Aglm" })
                dg[c, i].Value = r[c].ToString();
            // Rows from Load_Dt carry the saved Tedad_Ers and Tedad_Bar. Rows from the invoice
            // query do not, so the column check picks Tedad and "0" for them.
            dg["Tedad_Ers", i].Value = r.Table.Columns.Contains("Tedad_Ers") ? r["Tedad_Ers"].ToString() : r["Tedad"].ToString();
            dg["Tedad_Bar", i].Value = r.Table.Columns.Contains("Tedad_Bar") ? r["Tedad_Bar"].ToString() : "0";
            // "0" marks a line not yet in tbl_Ers_Aglm. The save handler inserts rows whose id is
            // 0 or less and updates the others.
            dg["ID_tbl_Ers_Aglm", i].Value = ID_tbl_Ers_Aglm;
            // The total is rebuilt over every row; for example, rows with Tedad_Ers 3 and 2.5 give
            // 5.5. A value that is not a number makes double.Parse throw.
            txtTedad_Ers.Text = dg.Rows.Cast<DataGridViewRow>().Sum(x => double.Parse(x.Cells["Tedad_Ers"].Value.ToString())).ToString();
        }

        // The vehicle brings its driver and limits.
        private void cmbKhodro_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Fill_Combos || cmbKhodro.SelectedIndex < 0) return;
            // The parameter is added to kala_class.cmd before the select that names @ID_tbl_Khod.
            kala_class.cmd.Parameters.AddWithValue("@ID_tbl_Khod", cmbKhodro.SelectedValue);
            // Rows[0] relies on the chosen id being present in tbl_Khod, which holds because the
            // list was read from that table.
            DataRow r = kala_class.select("select * from tbl_Khod where ID_tbl_Khod=@ID_tbl_Khod").Rows[0];
            txtID_tbl_Khod.Text = r["ID_tbl_Khod"].ToString();
            txtName_Ranande.Text = r["Name_Ranande"].ToString();
            txtCode_Kodro.Text = r["Cod_Khod"].ToString();
            txtShomare_Pelak_Kodro.Text = r["SH_P_Khod"].ToString();
            txtVazn_Kodro.Text = r["Vz_Khod"].ToString();
            txtHadaksar_Vazn_Ersal_Kodro.Text = r["Had_Vz_Er_Khod"].ToString();
            txtHadaksar_Hajm_Ersal_Kodro.Text = r["Had_Haj_Er_Khod"].ToString();
            txtDesc_Kodro.Text = r["DC_Khod"].ToString();
        }

        /// <summary>
        /// Copies the chosen sending-party id into the box that save parses. During binding, or
        /// with nothing selected, the box keeps its value.
        /// </summary>
        private void cmbTarafHesab_TahvilDahande_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Fill_Combos && cmbTarafHesab_TahvilDahande.SelectedIndex >= 0) txtID_tbl_TarafHesab_TahvilDahande.Text = cmbTarafHesab_TahvilDahande.SelectedValue.ToString();
        }

        /// <summary>
        /// The same for the receiving party. The invoice handler also reaches this handler when it
        /// sets SelectedValue.
        /// </summary>
        private void cmbTarafHesab_TahvilGirande_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Fill_Combos && cmbTarafHesab_TahvilGirande.SelectedIndex >= 0) txtID_tbl_TarafHesab_TahvilGirande.Text = cmbTarafHesab_TahvilGirande.SelectedValue.ToString();
        }

        // The invoices of the chosen type that no dispatch carries yet.
        private void cmbType_Factor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // t indexes the four type arrays.
            if (Fill_Combos || cmbType_Factor.SelectedIndex < 0) return;
            int t = cmbType_Factor.SelectedIndex;
            // Raised so that replacing cmbNumber_Factor's data source does not add its first
            // invoice to the dispatch.
            Fill_Combos = true;
            kala_class.cmd.Parameters.AddWithValue("@ID_tbl_SalMaly", GlobalVars.Global_ID_tbl_SalMaly);
            // Lists only invoices of the current fiscal year whose ID_tbl_Ers is null or 0, so an
            // invoice already on a dispatch is not offered. The aliases ID_tbl_F and N_F let one
            // binding serve all three types. Table and column names come from the fixed arrays,
            // and the year is passed as a parameter.
            cmbNumber_Factor.DataSource = kala_class.select("select ID_" + Type_Factor_EN_Arr[t] + " as ID_tbl_F," + N_Factor_Arr[t] + " as N_F from " + Type_Factor_EN_Arr[t]
                + " where ID_tbl_SalMaly=@ID_tbl_SalMaly and isnull(ID_tbl_Ers,0)=0 order by " + N_Factor_Arr[t]);
            cmbNumber_Factor.DisplayMember = "N_F";
            cmbNumber_Factor.ValueMember = "ID_tbl_F";
            // Cleared so that the user has to pick an invoice.
            cmbNumber_Factor.SelectedIndex = -1;
            Fill_Combos = false;
        }

        // The chosen invoice joins the dispatch with its goods rows and is listed in dgFactor.
        private void cmbNumber_Factor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Fill_Combos || cmbNumber_Factor.SelectedIndex < 0) return;
            int t = cmbType_Factor.SelectedIndex;
            txtID_tbl_Factor.Text = cmbNumber_Factor.SelectedValue.ToString();
            // An invoice already in the grid, with the same id and type, is skipped, so choosing
            // it again adds no duplicate rows.
            if (dg.Rows.Cast<DataGridViewRow>().Any(x => x.Cells["ID_tbl_F"].Value.ToString() == txtID_tbl_Factor.Text && x.Cells["Type_Factor_EN"].Value.ToString() == Type_Factor_EN_Arr[t])) return;
            kala_class.cmd.Parameters.AddWithValue("@ID_tbl_F", long.Parse(txtID_tbl_Factor.Text));
            kala_class.cmd.Parameters.AddWithValue("@Type_Factor_PA", Type_Factor_PA_Arr[t]);
            // Reads the invoice's goods rows from tbl_F_Aglm by type and id. They are joined to
            // the invoice header for number, date and party, and to the goods, store and party
            // names. The Persian type name comes back as a column from the parameter.
            DataTable dt = kala_class.select(@"select a.ID_tbl_F,a.Type_tbl_F as Type_Factor_EN,@Type_Factor_PA as Type_Factor_PA,a.ID_tbl_Kala,Name_Kala,a.ID_tbl_Anbar,Name_Anbar,
                a.ID_tblVahede_Kala,a.V_Asl,a.V_Fare,a.Tedad,a.ID_tbl_F_Aglm,f." + N_Factor_Arr[t] + " as N_F,f." + Dt_Factor_Arr[t] + @" as Dt_F,f.ID_tbl_TarafHesab,Name_TarafHesab
                from tbl_F_Aglm a inner join " + Type_Factor_EN_Arr[t] + " f on f.ID_" + Type_Factor_EN_Arr[t] + @"=a.ID_tbl_F
                left join tbl_Kala on tbl_Kala.ID_tbl_Kala=a.ID_tbl_Kala left join tbl_Anbar on tbl_Anbar.ID_tbl_Anbar=a.ID_tbl_Anbar
                left join tbl_TarafHesab on tbl_TarafHesab.ID_tbl_TarafHesab=f.ID_tbl_TarafHesab
                where a.Type_tbl_F=N'" + Type_Factor_EN_Arr[t] + "' and a.ID_tbl_F=@ID_tbl_F order by a.ID_tbl_F_Aglm");
            // Every goods row enters with line id "0", to be inserted on save.
            foreach (DataRow r in dt.Rows) Add_Row_Ersal(r, "0");
            if (dt.Rows.Count <= 0) return;
            // The first invoice's rows give dgFactor its columns through Clone. Later invoices are
            // appended to the same bound table.
            DataTable dtFactor = dgFactor.DataSource as DataTable ?? dt.Clone();
            // Only the first row is imported, which gives one summary row per invoice.
            dtFactor.ImportRow(dt.Rows[0]);
            dgFactor.DataSource = dtFactor;
            // The invoice's party fills the receiving party only while none is chosen, so the
            // first invoice that has a party decides it.
            if (txtID_tbl_TarafHesab_TahvilGirande.Text == "0" && dt.Rows[0]["ID_tbl_TarafHesab"] != DBNull.Value)
                cmbTarafHesab_TahvilGirande.SelectedValue = Convert.ToInt64(dt.Rows[0]["ID_tbl_TarafHesab"]);
        }
    }
}
