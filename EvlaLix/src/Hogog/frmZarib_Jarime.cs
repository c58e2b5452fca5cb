/*
 * Fills a grid from tbl_Hkm with one row per decree, in ID order, showing its ten factor columns
 * for editing in place. Load_List is the only reader; it runs on load, on Refresh or F5, and after
 * every save. Saving takes the changed rows of the bound DataTable and updates each one by its ID.
 * Every command goes through the data layer's single cmd, so its parameters are cleared between
 * uses.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// The penalty and overtime factors of each kind of decree (the Zar_ columns of tbl_Hkm).
    /// </summary>
    public partial class frmZarib_Jarime : Form
    {
        /// <summary>
        /// Every command here uses dal.cmd, so its Parameters collection is cleared before or after
        /// each use to keep values from leaking into the next query.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// Bound to the grid as its DataSource, replaced by each Load_List and disposed when the
        /// form closes.
        /// </summary>
        DataTable dtList = new DataTable();

        public frmZarib_Jarime()
        {
            InitializeComponent();
        }

        private void frmZarib_Jarime_Load(object sender, EventArgs e)
        {
            try
            {
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reads the rows again from the database and shows them in the grid.
        /// </summary>
        private void Load_List()
        {
            DataAccessLayer.connect();
            dtList = dal.dataselect("select ID_tbl_Hkm,Nam_Hkm,Zar_Ezaf_Sat,Zar_Ezaf_Kar_Tatil_Sat,Zar_Kar_Tatil_Sat,Zar_Ezaf_Tld_Sat,Zar_Ksr_Kr_Sat,Zar_Morkhs_Bed_Hog,Zar_Ghibt,Zar_Ghibt_Mohas_Bim,Zar_Mamor_Roz,Zar_Mamor_Sat from tbl_Hkm order by ID_tbl_Hkm");
            // The select takes no parameters, but the collection is cleared anyway so the next
            // command starts empty.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // Checked by name first because indexing a missing column would throw; the ID is the
            // update key in btnSave_Click and must not be edited.
            if (dg.Columns.Contains("ID_tbl_Hkm")) dg.Columns["ID_tbl_Hkm"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_Hkm: only the columns shown for editing are
        /// written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell still being edited into its DataRow; without this the last
                // typed value would be left out of GetChanges.
                dg.EndEdit();
                // Ends any pending row edit so proposed values become current and the row counts
                // as Modified.
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                DataTable dtChanges = dtList.GetChanges();
                // GetChanges returns null when nothing changed, so the save stops here without
                // connecting or showing a message.
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    dal.cmd.Parameters.Clear();
                    // A deleted row's current values can't be read, so it is skipped after the
                    // clear above.
                    if (row.RowState == DataRowState.Deleted) continue;
                    dal.cmd.Parameters.AddWithValue("Zar_Ezaf_Sat", row["Zar_Ezaf_Sat"]);
                    dal.cmd.Parameters.AddWithValue("Zar_Ezaf_Kar_Tatil_Sat", row["Zar_Ezaf_Kar_Tatil_Sat"]);
                    dal.cmd.Parameters.AddWithValue("Zar_Kar_Tatil_Sat", row["Zar_Kar_Tatil_Sat"]);
                    dal.cmd.Parameters.AddWithValue("Zar_Ezaf_Tld_Sat", row["Zar_Ezaf_Tld_Sat"]);
                    dal.cmd.Parameters.AddWithValue("Zar_Ksr_Kr_Sat", row["Zar_Ksr_Kr_Sat"]);
                    dal.cmd.Parameters.AddWithValue("Zar_Morkhs_Bed_Hog", row["Zar_Morkhs_Bed_Hog"]);
                    dal.cmd.Parameters.AddWithValue("Zar_Ghibt", row["Zar_Ghibt"]);
                    dal.cmd.Parameters.AddWithValue("Zar_Ghibt_Mohas_Bim", row["Zar_Ghibt_Mohas_Bim"]);
                    dal.cmd.Parameters.AddWithValue("Zar_Mamor_Roz", row["Zar_Mamor_Roz"]);
                    dal.cmd.Parameters.AddWithValue("Zar_Mamor_Sat", row["Zar_Mamor_Sat"]);
                    if (row.RowState == DataRowState.Added) continue;
                    // The decree's ID picks the single row to update; Nam_Hkm is never written
                    // back.
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Hkm", row["ID_tbl_Hkm"]);
                    dal.docommand("update tbl_Hkm set Zar_Ezaf_Sat=@Zar_Ezaf_Sat,Zar_Ezaf_Kar_Tatil_Sat=@Zar_Ezaf_Kar_Tatil_Sat,Zar_Kar_Tatil_Sat=@Zar_Kar_Tatil_Sat,Zar_Ezaf_Tld_Sat=@Zar_Ezaf_Tld_Sat,Zar_Ksr_Kr_Sat=@Zar_Ksr_Kr_Sat,Zar_Morkhs_Bed_Hog=@Zar_Morkhs_Bed_Hog,Zar_Ghibt=@Zar_Ghibt,Zar_Ghibt_Mohas_Bim=@Zar_Ghibt_Mohas_Bim,Zar_Mamor_Roz=@Zar_Mamor_Roz,Zar_Mamor_Sat=@Zar_Mamor_Sat where ID_tbl_Hkm=@ID_tbl_Hkm");
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reloading replaces dtList with fresh rows, so no row stays marked as changed and
                // the next save sends only new edits.
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // Drops a half-built parameter set so the next command doesn't inherit it.
                dal.cmd.Parameters.Clear();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                Load_List();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void frmZarib_Jarime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmZarib_Jarime_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
