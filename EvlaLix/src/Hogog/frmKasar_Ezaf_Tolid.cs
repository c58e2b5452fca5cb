using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Hogog;
using DataLayer;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Production shortfall and surplus per employee (tbl_Aglm_Ksr_Ezf_Tld) of one document of
    /// tbl_Ksr_Ezf_Tld (number, month of the pay run, date); the caller passes the document ID, 0
    /// for a new document, which the first save creates.
    /// </summary>
    public partial class frmKasar_Ezaf_Tolid : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();
        long ID_tbl_Ksr_Ezf_Tld;
        tbl_Ksr_Ezf_Tld_Class Ksr_Ezf_Tld_Class = new tbl_Ksr_Ezf_Tld_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();

        public frmKasar_Ezaf_Tolid(long ID_tbl_Ksr_Ezf_Tld1)
        {
            ID_tbl_Ksr_Ezf_Tld = ID_tbl_Ksr_Ezf_Tld1;
            InitializeComponent();
        }

        private void frmKasar_Ezaf_Tolid_Load(object sender, EventArgs e)
        {
            try
            {
                // each line's employee, chosen by name from the active employees
                clmID_tbl_TarafHesab.DataSource = Ksr_Ezf_Tld_Class.select("select ID_tbl_TarafHesab,Name_TarafHesab from tbl_TarafHesab where State=1 and Karmand_TarafHesab=1 order by ID_tbl_TarafHesab");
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
            DataTable dtHeader = Ksr_Ezf_Tld_Class.select("select N_Ksr_Ezf_Tld,Mh,Dt from tbl_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=" + ID_tbl_Ksr_Ezf_Tld);
            if (dtHeader.Rows.Count > 0)
            {
                txtN_Ksr_Ezf_Tld.Text = dtHeader.Rows[0]["N_Ksr_Ezf_Tld"].ToString();
                cmbMh.SelectedIndex = int.Parse(dtHeader.Rows[0]["Mh"].ToString()) - 1;
                txtDt.Text = dtHeader.Rows[0]["Dt"].ToString();
            }
            else
            {
                dtHeader = Ksr_Ezf_Tld_Class.select("select max(N_Ksr_Ezf_Tld) as N from tbl_Ksr_Ezf_Tld where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                txtN_Ksr_Ezf_Tld.Text = (dtHeader.Rows[0]["N"].ToString() == "" ? 1 : long.Parse(dtHeader.Rows[0]["N"].ToString()) + 1).ToString();
                txtDt.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                cmbMh.SelectedIndex = int.Parse(txtDt.Text.Substring(5, 2)) - 1;
            }
            cmbMh.Enabled = ID_tbl_Ksr_Ezf_Tld == 0;
            DataAccessLayer.connect();
            dtList = dal.dataselect("select * from tbl_Aglm_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=" + ID_tbl_Ksr_Ezf_Tld);
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            // a new line's shortfall and surplus start at 0, as the payroll run parses both
            dtList.Columns["Ksr_Tld"].DefaultValue = 0;
            dtList.Columns["Ezf_Tld"].DefaultValue = 0;
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_tbl_Aglm_Ksr_Ezf_Tld")) dg.Columns["ID_tbl_Aglm_Ksr_Ezf_Tld"].ReadOnly = true;
            if (dg.Columns.Contains("ID_tbl_Ksr_Ezf_Tld")) dg.Columns["ID_tbl_Ksr_Ezf_Tld"].Visible = false;
        }

        /// <summary>
        /// Writes the document's header: a new one (number, month, date, creation stamp) the first
        /// time, else its date and last-change stamp; the lines are then tied to it.
        /// </summary>
        private void Save_Header()
        {
            Ksr_Ezf_Tld_Class._Dt = txtDt.Text.Trim();
            Ksr_Ezf_Tld_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            Ksr_Ezf_Tld_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
            if (ID_tbl_Ksr_Ezf_Tld == 0)
            {
                Ksr_Ezf_Tld_Class._N_Ksr_Ezf_Tld = long.Parse(txtN_Ksr_Ezf_Tld.Text);
                Ksr_Ezf_Tld_Class._Mh = cmbMh.SelectedIndex + 1;
                Ksr_Ezf_Tld_Class._Dt_C = Ksr_Ezf_Tld_Class._Dt_Up;
                Ksr_Ezf_Tld_Class._Tm_C = Ksr_Ezf_Tld_Class._Tm_Up;
                Ksr_Ezf_Tld_Class._ID_tbl_Users_Up = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                Ksr_Ezf_Tld_Class.Insert();
                ID_tbl_Ksr_Ezf_Tld = long.Parse(Ksr_Ezf_Tld_Class.select("select max(ID_tbl_Ksr_Ezf_Tld) from tbl_Ksr_Ezf_Tld").Rows[0][0].ToString());
            }
            else
            {
                Ksr_Ezf_Tld_Class._ID_tbl_Ksr_Ezf_Tld = ID_tbl_Ksr_Ezf_Tld;
                Ksr_Ezf_Tld_Class.Update();
                Ksr_Ezf_Tld_Class.Update_LastUp();
            }
            foreach (DataRow row in dtList.Rows)
                if (row.RowState != DataRowState.Deleted && row["ID_tbl_Ksr_Ezf_Tld"].ToString() != ID_tbl_Ksr_Ezf_Tld.ToString()) row["ID_tbl_Ksr_Ezf_Tld"] = ID_tbl_Ksr_Ezf_Tld;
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
                if (dtList.GetChanges() == null && ID_tbl_Ksr_Ezf_Tld == 0) return;
                Save_Header();
                DataTable dtChanges = dtList.GetChanges() ?? dtList.Clone();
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
