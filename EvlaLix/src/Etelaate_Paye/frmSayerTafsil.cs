/*
 * Shows the rows of tbl_SayerTafsil in a grid, lets the user edit, add and delete them, and writes
 * the changes back on save. Load_List replaces dtList with a fresh copy from the database,
 * btnSave_Click sends one parameterised delete, insert or update per changed row over one
 * connection, then reloads. Refresh and F5 also reload, so unsaved edits are dropped. Every
 * failure ends up in a message box rather than propagating.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Etelaate_Paye
{
    /// <summary>
    /// The other detail accounts (tbl_SayerTafsil), edited in a grid.
    /// </summary>
    public partial class frmSayerTafsil : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        /// <summary>
        /// Holds the grid's data and its change tracking, which the save reads; each Load_List
        /// replaces it with a new table.
        /// </summary>
        DataTable dtList = new DataTable();

        public frmSayerTafsil()
        {
            InitializeComponent();
        }

        private void frmSayerTafsil_Load(object sender, EventArgs e)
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
            dtList = dal.dataselect("select * from tbl_SayerTafsil order by ID_tbl_SayerTafsil");
            // The shared command object keeps its parameters between calls, so they are cleared
            // before the next command uses it.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            // The key picks the row in the update and delete, and no statement writes it, so it is
            // kept from being edited.
            if (dg.Columns.Contains("ID_tbl_SayerTafsil")) dg.Columns["ID_tbl_SayerTafsil"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_SayerTafsil: only the columns shown for editing are
        /// written, new rows are inserted and removed rows deleted.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell and row still being edited, so the last typed value reaches the
                // DataTable before GetChanges reads it.
                dg.EndEdit();
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                DataTable dtChanges = dtList.GetChanges();
                // GetChanges returns null when nothing changed, so the save ends without
                // connecting or showing a message.
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    dal.cmd.Parameters.Clear();
                    if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row's current values can't be read, so its key comes from the
                        // Original version.
                        dal.cmd.Parameters.AddWithValue("ID_tbl_SayerTafsil", row["ID_tbl_SayerTafsil", DataRowVersion.Original]);
                        dal.docommand("delete from tbl_SayerTafsil where ID_tbl_SayerTafsil=@ID_tbl_SayerTafsil");
                        continue;
                    }
                    dal.cmd.Parameters.AddWithValue("Name_SayerTafsil", row["Name_SayerTafsil"]);
                    dal.cmd.Parameters.AddWithValue("Code_SayerTafsil", row["Code_SayerTafsil"]);
                    dal.cmd.Parameters.AddWithValue("State", row["State"]);
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Users", row["ID_tbl_Users"]);
                    // Added rows are inserted without a key and all other rows are updated by key;
                    // a row added and then deleted before saving is not in the changes at all.
                    if (row.RowState == DataRowState.Added)
                        dal.docommand("insert into tbl_SayerTafsil(Name_SayerTafsil,Code_SayerTafsil,State,ID_tbl_Users) values(@Name_SayerTafsil,@Code_SayerTafsil,@State,@ID_tbl_Users)");
                    else
                    {
                        dal.cmd.Parameters.AddWithValue("ID_tbl_SayerTafsil", row["ID_tbl_SayerTafsil"]);
                        dal.docommand("update tbl_SayerTafsil set Name_SayerTafsil=@Name_SayerTafsil,Code_SayerTafsil=@Code_SayerTafsil,State=@State,ID_tbl_Users=@ID_tbl_Users where ID_tbl_SayerTafsil=@ID_tbl_SayerTafsil");
                    }
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reloading clears the pending row states; without it the next save would send the
                // same changes again.
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // dtList is not reloaded here, so the user's edits stay pending and can be saved
                // again.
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

        private void frmSayerTafsil_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see these keys before the focused grid does; the refresh
            // handler ignores its arguments, so null is passed.
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmSayerTafsil_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
