using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// The kinds of employment decree (tbl_Hkm) with their working hours and rates, edited in a grid.
    /// </summary>
    public partial class frmHokm : Form
    {
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();

        public frmHokm()
        {
            InitializeComponent();
        }

        private void frmHokm_Load(object sender, EventArgs e)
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
            dtList = dal.dataselect("select * from tbl_Hkm order by ID_tbl_Hkm");
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            dg.DataSource = dtList;
            if (dg.Columns.Contains("ID_tbl_Hkm")) dg.Columns["ID_tbl_Hkm"].ReadOnly = true;
        }

        /// <summary>
        /// Writes the grid's changes back to tbl_Hkm: only the columns shown for editing are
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
                        dal.cmd.Parameters.AddWithValue("ID_tbl_Hkm", row["ID_tbl_Hkm", DataRowVersion.Original]);
                        dal.docommand("delete from tbl_Hkm where ID_tbl_Hkm=@ID_tbl_Hkm");
                        continue;
                    }
                    dal.cmd.Parameters.AddWithValue("Nam_Hkm", row["Nam_Hkm"]);
                    dal.cmd.Parameters.AddWithValue("Cod_Hkm", row["Cod_Hkm"]);
                    dal.cmd.Parameters.AddWithValue("Sat_Kar_Yek_Rz", row["Sat_Kar_Yek_Rz"]);
                    dal.cmd.Parameters.AddWithValue("Sat_Kar_Yek_Rz1", row["Sat_Kar_Yek_Rz1"]);
                    dal.cmd.Parameters.AddWithValue("Sat_Kar_Yek_Rz_Kaml", row["Sat_Kar_Yek_Rz_Kaml"]);
                    dal.cmd.Parameters.AddWithValue("Sg_Mks", row["Sg_Mks"]);
                    dal.cmd.Parameters.AddWithValue("Sg_Mks_Mh_D", row["Sg_Mks_Mh_D"]);
                    dal.cmd.Parameters.AddWithValue("Sg_Mks_Mh_H", row["Sg_Mks_Mh_H"]);
                    dal.cmd.Parameters.AddWithValue("Sg_Mks_Mh_M", row["Sg_Mks_Mh_M"]);
                    dal.cmd.Parameters.AddWithValue("Sg_Mks_Mh_Kaml", row["Sg_Mks_Mh_Kaml"]);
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
                    dal.cmd.Parameters.AddWithValue("Td_Sgf_Eyd", row["Td_Sgf_Eyd"]);
                    dal.cmd.Parameters.AddWithValue("Td_Rz_Eyd", row["Td_Rz_Eyd"]);
                    dal.cmd.Parameters.AddWithValue("Td_Rz_PyK", row["Td_Rz_PyK"]);
                    dal.cmd.Parameters.AddWithValue("Eydi_Zar_Kar_Roz", row["Eydi_Zar_Kar_Roz"]);
                    dal.cmd.Parameters.AddWithValue("Eydi_Zar_Morkhs_Estlj", row["Eydi_Zar_Morkhs_Estlj"]);
                    if (row.RowState == DataRowState.Added)
                        dal.docommand("insert into tbl_Hkm(Nam_Hkm,Cod_Hkm,Sat_Kar_Yek_Rz,Sat_Kar_Yek_Rz1,Sat_Kar_Yek_Rz_Kaml,Sg_Mks,Sg_Mks_Mh_D,Sg_Mks_Mh_H,Sg_Mks_Mh_M,Sg_Mks_Mh_Kaml,Zar_Ezaf_Sat,Zar_Ezaf_Kar_Tatil_Sat,Zar_Kar_Tatil_Sat,Zar_Ezaf_Tld_Sat,Zar_Ksr_Kr_Sat,Zar_Morkhs_Bed_Hog,Zar_Ghibt,Zar_Ghibt_Mohas_Bim,Zar_Mamor_Roz,Zar_Mamor_Sat,Td_Sgf_Eyd,Td_Rz_Eyd,Td_Rz_PyK,Eydi_Zar_Kar_Roz,Eydi_Zar_Morkhs_Estlj) values(@Nam_Hkm,@Cod_Hkm,@Sat_Kar_Yek_Rz,@Sat_Kar_Yek_Rz1,@Sat_Kar_Yek_Rz_Kaml,@Sg_Mks,@Sg_Mks_Mh_D,@Sg_Mks_Mh_H,@Sg_Mks_Mh_M,@Sg_Mks_Mh_Kaml,@Zar_Ezaf_Sat,@Zar_Ezaf_Kar_Tatil_Sat,@Zar_Kar_Tatil_Sat,@Zar_Ezaf_Tld_Sat,@Zar_Ksr_Kr_Sat,@Zar_Morkhs_Bed_Hog,@Zar_Ghibt,@Zar_Ghibt_Mohas_Bim,@Zar_Mamor_Roz,@Zar_Mamor_Sat,@Td_Sgf_Eyd,@Td_Rz_Eyd,@Td_Rz_PyK,@Eydi_Zar_Kar_Roz,@Eydi_Zar_Morkhs_Estlj)");
                    else
                    {
                        dal.cmd.Parameters.AddWithValue("ID_tbl_Hkm", row["ID_tbl_Hkm"]);
                        dal.docommand("update tbl_Hkm set Nam_Hkm=@Nam_Hkm,Cod_Hkm=@Cod_Hkm,Sat_Kar_Yek_Rz=@Sat_Kar_Yek_Rz,Sat_Kar_Yek_Rz1=@Sat_Kar_Yek_Rz1,Sat_Kar_Yek_Rz_Kaml=@Sat_Kar_Yek_Rz_Kaml,Sg_Mks=@Sg_Mks,Sg_Mks_Mh_D=@Sg_Mks_Mh_D,Sg_Mks_Mh_H=@Sg_Mks_Mh_H,Sg_Mks_Mh_M=@Sg_Mks_Mh_M,Sg_Mks_Mh_Kaml=@Sg_Mks_Mh_Kaml,Zar_Ezaf_Sat=@Zar_Ezaf_Sat,Zar_Ezaf_Kar_Tatil_Sat=@Zar_Ezaf_Kar_Tatil_Sat,Zar_Kar_Tatil_Sat=@Zar_Kar_Tatil_Sat,Zar_Ezaf_Tld_Sat=@Zar_Ezaf_Tld_Sat,Zar_Ksr_Kr_Sat=@Zar_Ksr_Kr_Sat,Zar_Morkhs_Bed_Hog=@Zar_Morkhs_Bed_Hog,Zar_Ghibt=@Zar_Ghibt,Zar_Ghibt_Mohas_Bim=@Zar_Ghibt_Mohas_Bim,Zar_Mamor_Roz=@Zar_Mamor_Roz,Zar_Mamor_Sat=@Zar_Mamor_Sat,Td_Sgf_Eyd=@Td_Sgf_Eyd,Td_Rz_Eyd=@Td_Rz_Eyd,Td_Rz_PyK=@Td_Rz_PyK,Eydi_Zar_Kar_Roz=@Eydi_Zar_Kar_Roz,Eydi_Zar_Morkhs_Estlj=@Eydi_Zar_Morkhs_Estlj where ID_tbl_Hkm=@ID_tbl_Hkm");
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

        private void frmHokm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        private void frmHokm_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
