/*
 * Builds a goods item's stock card from tbl_F_Aglm for the current fiscal year. The constructor
 * stores the item and warehouse ids. Load fills the warehouse combo, preselects the given
 * warehouse and calls Load_Kala. Load_Kala shows the item name and runs btnRefresh_Click, which
 * queries and binds the grid. ID_tbl_Kala1 is the shared state that every path reads. The search
 * dialog replaces it through GlobalVars.Global_ID_tbl_Kala, and a new combo choice reruns the
 * query with the same item.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Factor;
using EvlaLix.Search_Select;

namespace EvlaLix.Anbar_Gardany
{
    /// <summary>
    /// The stock card of one goods item in the current fiscal year: every line of tbl_F_Aglm for
    /// it, in entry order, with the quantity in, the quantity and amount out and the remaining
    /// quantity and amount after each line, for one warehouse or all of them. Opened with a
    /// goods item and warehouse (0 and 0 for none), it shows their card at once.
    /// </summary>
    public partial class frmKardeks_Kala : Form
    {
        #region Variables
        /// <summary>
        /// Current goods item; 0 means none, and both Load_Kala and btnRefresh_Click stop early on
        /// it so no query runs.
        /// </summary>
        long ID_tbl_Kala1 = 0;
        /// <summary>
        /// Used only once, to preselect the combo in Load; every later query reads
        /// cmbAnbar.SelectedValue instead.
        /// </summary>
        int ID_tbl_Anbar1 = 0;
        /// <summary>
        /// Shared data-access object whose select call runs every query on this form.
        /// </summary>
        tbl_F_Aglm_Class aglam_class = new tbl_F_Aglm_Class();
        DataTable dtKardeks = new DataTable();
        DataTable dtAnbar = new DataTable();
        DataTable dtSearch = new DataTable();
        #endregion

        public frmKardeks_Kala(long ID_tbl_Kala2, int ID_tbl_Anbar2)
        {
            // Stored before InitializeComponent so the Load handler, which runs later, can read
            // both ids.
            ID_tbl_Kala1 = ID_tbl_Kala2;
            ID_tbl_Anbar1 = ID_tbl_Anbar2;
            InitializeComponent();
        }

        private void frmKardeks_Kala_Load(object sender, EventArgs e)
        {
            try
            {
                txtName_Kala.ReadOnly = true;
                // Row 0 stands for every warehouse.
                dtAnbar = aglam_class.select("select ID_tbl_Anbar,Name_Anbar from tbl_Anbar order by Name_Anbar");
                DataRow all = dtAnbar.NewRow();
                all["ID_tbl_Anbar"] = 0;
                all["Name_Anbar"] = "همه انبارها";
                // The extra row is inserted before the table becomes the DataSource, so the combo
                // binds with it already at index 0.
                dtAnbar.Rows.InsertAt(all, 0);
                cmbAnbar.DataSource = dtAnbar;
                cmbAnbar.DisplayMember = "Name_Anbar";
                cmbAnbar.ValueMember = "ID_tbl_Anbar";
                // Set after ValueMember so the id is matched against ID_tbl_Anbar values; a 0
                // picks the all-warehouses row.
                cmbAnbar.SelectedValue = ID_tbl_Anbar1;
                // Runs last so the combo already holds a selection when the refresh reads it.
                Load_Kala();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Shows the name of the chosen goods item and its card; with none chosen the card is empty.
        /// </summary>
        private void Load_Kala()
        {
            // Both are cleared first, so neither a zero item nor an unknown one leaves the
            // previous item's name or rows on screen.
            txtName_Kala.Text = "";
            dg.DataSource = null;
            if (ID_tbl_Kala1 == 0)
                return;
            dtSearch = aglam_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + ID_tbl_Kala1.ToString());
            // With no matching item the name stays empty, but the card query still runs for the
            // id.
            if (dtSearch.Rows.Count > 0)
                txtName_Kala.Text = dtSearch.Rows[0]["Name_Kala"].ToString() + " - " + dtSearch.Rows[0]["Code_Kala"].ToString();
            btnRefresh_Click(null, null);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_Kala1 == 0)
                    return;
                // A null selection is treated like the all-warehouses row, so no warehouse filter
                // is added.
                int ID_tbl_Anbar = cmbAnbar.SelectedValue == null ? 0 : Convert.ToInt32(cmbAnbar.SelectedValue);
                // The left join keeps lines whose warehouse has no tbl_Anbar row (Name_Anbar comes
                // back null). The warehouse column is qualified because both tables have one.
                // Example: item 15, year 3, warehouse 2 adds "and tbl_F_Aglm.ID_tbl_Anbar=2";
                // warehouse 0 adds nothing.
                dtKardeks = aglam_class.select(@"select ID_tbl_F_Aglm,Type_tbl_F,ID_tbl_F,Name_Anbar,Tedad,Fi_Ba_Haz,Tedad_Sadere,Mablagh_Sadere,Mnd_Megdar,Mnd_Mablagh
                                                 from tbl_F_Aglm
                                                 left join tbl_Anbar on tbl_F_Aglm.ID_tbl_Anbar=tbl_Anbar.ID_tbl_Anbar
                                                 where ID_tbl_Kala=" + ID_tbl_Kala1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                 (ID_tbl_Anbar != 0 ? " and tbl_F_Aglm.ID_tbl_Anbar=" + ID_tbl_Anbar.ToString() : "") +
                                                 " order by ID_tbl_F_Aglm");
                dg.DataSource = dtKardeks;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnSelect_Kala_Click(object sender, EventArgs e)
        {
            // The search dialog takes its input through globals: an empty search text and the
            // current item id.
            GlobalVars.Global_Search_Str = "";
            GlobalVars.Global_ID_tbl_Kala = ID_tbl_Kala1;
            frmSearch_Select_Kala frm = new frmSearch_Select_Kala("tbl_Kala");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            // Whatever id the dialog leaves in the global becomes the current item and is reloaded
            // at once.
            ID_tbl_Kala1 = GlobalVars.Global_ID_tbl_Kala;
            Load_Kala();
        }

        /// <summary>
        /// WinForms raises this event only for a user's choice, so setting SelectedValue in Load
        /// does not run an extra query.
        /// </summary>
        private void cmbAnbar_SelectionChangeCommitted(object sender, EventArgs e)
        {
            btnRefresh_Click(null, null);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmKardeks_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
