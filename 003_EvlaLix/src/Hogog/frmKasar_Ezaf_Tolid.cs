using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Production shortfall and surplus per employee (tbl_Aglm_Ksr_Ezf_Tld) of one document of
    /// tbl_Ksr_Ezf_Tld; the caller passes the document ID, 0 for the rows not yet tied to one.
    /// </summary>
    public partial class frmKasar_Ezaf_Tolid : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();
        long ID_tbl_Ksr_Ezf_Tld;

        public frmKasar_Ezaf_Tolid(long ID_tbl_Ksr_Ezf_Tld1)
        {
            ID_tbl_Ksr_Ezf_Tld = ID_tbl_Ksr_Ezf_Tld1;
            InitializeComponent();
        }

        private void frmKasar_Ezaf_Tolid_Load(object sender, EventArgs e)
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
            dtList = dal.dataselect("select * from tbl_Aglm_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=" + ID_tbl_Ksr_Ezf_Tld);
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_tbl_Aglm_Ksr_Ezf_Tld")) dg.Columns["ID_tbl_Aglm_Ksr_Ezf_Tld"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_Aglm_Ksr_Ezf_Tld: only the columns shown for editing are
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
                        dal.cmd.Parameters.AddWithValue("ID_tbl_Aglm_Ksr_Ezf_Tld", row["ID_tbl_Aglm_Ksr_Ezf_Tld", DataRowVersion.Original]);
                        dal.docommand("delete from tbl_Aglm_Ksr_Ezf_Tld where ID_tbl_Aglm_Ksr_Ezf_Tld=@ID_tbl_Aglm_Ksr_Ezf_Tld");
                        continue;
                    }
                    dal.cmd.Parameters.AddWithValue("ID_tbl_TarafHesab", row["ID_tbl_TarafHesab"]);
                    dal.cmd.Parameters.AddWithValue("ID_tbl_Ksr_Ezf_Tld", row["ID_tbl_Ksr_Ezf_Tld"]);
                    dal.cmd.Parameters.AddWithValue("Ksr_Tld", row["Ksr_Tld"]);
                    dal.cmd.Parameters.AddWithValue("Ezf_Tld", row["Ezf_Tld"]);
                    if (row.RowState == DataRowState.Added)
                        dal.docommand("insert into tbl_Aglm_Ksr_Ezf_Tld(ID_tbl_TarafHesab,ID_tbl_Ksr_Ezf_Tld,Ksr_Tld,Ezf_Tld) values(@ID_tbl_TarafHesab,@ID_tbl_Ksr_Ezf_Tld,@Ksr_Tld,@Ezf_Tld)");
                    else
                    {
                        dal.cmd.Parameters.AddWithValue("ID_tbl_Aglm_Ksr_Ezf_Tld", row["ID_tbl_Aglm_Ksr_Ezf_Tld"]);
                        dal.docommand("update tbl_Aglm_Ksr_Ezf_Tld set ID_tbl_TarafHesab=@ID_tbl_TarafHesab,ID_tbl_Ksr_Ezf_Tld=@ID_tbl_Ksr_Ezf_Tld,Ksr_Tld=@Ksr_Tld,Ezf_Tld=@Ezf_Tld where ID_tbl_Aglm_Ksr_Ezf_Tld=@ID_tbl_Aglm_Ksr_Ezf_Tld");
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

        private void frmKasar_Ezaf_Tolid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmKasar_Ezaf_Tolid_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
