using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Forosh_Bzy
{
    /// <summary>
    /// The sales targets of the marketers (tbl_TargetForosh), edited in a grid.
    /// </summary>
    public partial class frmDefineTargetForosh : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public frmDefineTargetForosh()
        {
            InitializeComponent();
        }

        private void frmDefineTargetForosh_Load(object sender, EventArgs e)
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
            dtList = dal.dataselect("select * from tbl_TargetForosh order by ID_tbl_TargetForosh");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_tbl_TargetForosh")) dg.Columns["ID_tbl_TargetForosh"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_TargetForosh: only the columns shown for editing are
        /// written, new rows are inserted and removed rows deleted.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                dg.EndEdit();
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                DataTable dtChanges = dtList.GetChanges();
                if (dtChanges == null) return;
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    dal.cmd.Parameters.Clear();
                    if (row.RowState == DataRowState.Deleted)
                    {
                        dal.cmd.Parameters.AddWithValue("ID_tbl_TargetForosh", row["ID_tbl_TargetForosh", DataRowVersion.Original]);
                        dal.docommand("delete from tbl_TargetForosh where ID_tbl_TargetForosh=@ID_tbl_TargetForosh");
                        continue;
                    }
                    dal.cmd.Parameters.AddWithValue("NuTargetForosh", row["NuTargetForosh"]);
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Bzy", row["ID_tbl_Bzy"]);
                    dal.cmd.Parameters.AddWithValue("Dt1TargetForosh", row["Dt1TargetForosh"]);
                    dal.cmd.Parameters.AddWithValue("Dt2TargetForosh", row["Dt2TargetForosh"]);
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Users", row["ID_tbl_Users"]);
                    if (row.RowState == DataRowState.Added)
                        dal.docommand("insert into tbl_TargetForosh(NuTargetForosh,ID_tbl_Bzy,Dt1TargetForosh,Dt2TargetForosh,ID_tbl_Users) values(@NuTargetForosh,@ID_tbl_Bzy,@Dt1TargetForosh,@Dt2TargetForosh,@ID_tbl_Users)");
                    else
                    {
                        dal.cmd.Parameters.AddWithValue("ID_tbl_TargetForosh", row["ID_tbl_TargetForosh"]);
                        dal.docommand("update tbl_TargetForosh set NuTargetForosh=@NuTargetForosh,ID_tbl_Bzy=@ID_tbl_Bzy,Dt1TargetForosh=@Dt1TargetForosh,Dt2TargetForosh=@Dt2TargetForosh,ID_tbl_Users=@ID_tbl_Users where ID_tbl_TargetForosh=@ID_tbl_TargetForosh");
                    }
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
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

        private void frmDefineTargetForosh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmDefineTargetForosh_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
