/*
 * Edits the decree kinds of tbl_Hkm in grid dg and, below it, the fiscal year's monthly
 * working-hours rows of the current kind in dgJadval. Load_List fills dtList and then calls
 * dg_CurrentCellChanged, which fills dtJadval for the current row, or makes twelve unsaved month
 * rows when the kind has none. btnSave_Click takes dtList's changes, lets Save_Jadval write the
 * month table, then writes tbl_Hkm and reloads everything. ID_tbl_Hkm_Jadval records which kind
 * dtJadval belongs to. All tbl_Hkm commands share dal.cmd, whose parameters are cleared before
 * each use.
 */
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
    /// The kinds of employment decree (tbl_Hkm) with their working hours and rates, edited in a grid,
    /// and the fiscal year's working-hours table of the current kind (tbl_JD_Sat_Kr_Hkm with a row
    /// a month in tbl_Aglm_JD_St_Kr_Hkm), which the attendance, bonus and end-of-service screens read.
    /// </summary>
    public partial class frmHokm : Form
    {
        /// <summary>
        /// Shared command object: every statement here clears its parameters first so earlier
        /// values never carry over.
        /// </summary>
        DataAccessLayer dal = new DataAccessLayer();
        DataTable dtList = new DataTable();
        DataTable dtJadval = new DataTable();
        tbl_JD_Sat_Kr_Hkm_Class Jadval_Class = new tbl_JD_Sat_Kr_Hkm_Class();
        tbl_Aglm_JD_St_Kr_Hkm_Class Aglm_Jadval_Class = new tbl_Aglm_JD_St_Kr_Hkm_Class();
        /// <summary>
        /// Kind whose table is in dtJadval: 0 for none or an unsaved row, and -1 after a save so
        /// the next row check always reloads.
        /// </summary>
        int ID_tbl_Hkm_Jadval = 0;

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
            // Leaves dal.cmd empty for the next statement that uses it.
            dal.cmd.Parameters.Clear();
            dal.disconnect();
            // a new kind's numbers start at 0, as the screens that parse them expect
            foreach (DataColumn column in dtList.Columns)
                if (column.ColumnName != "ID_tbl_Hkm" && column.DataType != typeof(string)) column.DefaultValue = 0;
            dg.DataSource = dtList;
            // The key is made by the database, since the insert in btnSave_Click never writes it.
            if (dg.Columns.Contains("ID_tbl_Hkm")) dg.Columns["ID_tbl_Hkm"].ReadOnly = true;
            // Rebinding replaces dtList, so the month grid is brought in line with the new current
            // row here.
            dg_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Shows the working-hours table of the decree kind in the current row for the fiscal
        /// year; a kind without one gets a row for each month with the month's days, to be filled.
        /// </summary>
        private void dg_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                int id = 0;
                // Rows added in the grid have no database key yet, so id stays 0 and no month
                // table is shown for them.
                if (dg.CurrentRow != null && dg.CurrentRow.DataBoundItem is DataRowView view && view.Row.RowState != DataRowState.Added)
                    int.TryParse(view["ID_tbl_Hkm"].ToString(), out id);
                // Moving between cells of the same kind keeps dtJadval, and any unsaved month
                // edits, as they are; moving to another kind replaces them.
                if (id == ID_tbl_Hkm_Jadval && dgJadval.DataSource != null) return;
                ID_tbl_Hkm_Jadval = id;
                // Month rows are found through their header for this fiscal year and kind, in
                // month order; id 0 matches nothing.
                dtJadval = Aglm_Jadval_Class.select(@"select tbl_Aglm_JD_St_Kr_Hkm.* from tbl_JD_Sat_Kr_Hkm
                    inner join tbl_Aglm_JD_St_Kr_Hkm on tbl_JD_Sat_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm=tbl_Aglm_JD_St_Kr_Hkm.ID_tbl_JD_Sat_Kr_Hkm
                    where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_Hkm=" + id.ToString() + " order by Mh");
                if (id > 0 && dtJadval.Rows.Count == 0)
                {
                    var calendar = new System.Globalization.PersianCalendar();
                    // The year is the first four characters of the fiscal year's start date, which
                    // PersianCalendar needs for month lengths.
                    int year = int.Parse(GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4));
                    for (int mh = 1; mh <= 12; mh++)
                        dtJadval.Rows.Add(0, 0, mh, calendar.GetDaysInMonth(year, mh), 0, 0, 0, 0);
                }
                dgJadval.DataSource = dtJadval;
                // Hidden when no saved kind is selected, so a table can't be filled for a row that
                // has no key.
                dgJadval.Visible = id > 0;
                foreach (string key in new[] { "ID_tbl_Aglm_JD_St_Kr_Hkm", "ID_tbl_JD_Sat_Kr_Hkm" })
                    if (dgJadval.Columns.Contains(key)) dgJadval.Columns[key].Visible = false;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Writes the shown working-hours table: its header for the kind and year when it has
        /// none, and each month's row.
        /// </summary>
        private void Save_Jadval()
        {
            // Commits the cell and row being edited, or GetChanges would miss the last typed
            // value.
            dgJadval.EndEdit();
            foreach (DataRow edited in dtJadval.Rows) edited.EndEdit();
            // Nothing is written for an unsaved kind or an untouched table.
            if (ID_tbl_Hkm_Jadval <= 0 || dtJadval.GetChanges() == null) return;
            // One filter finds the header both before and after a possible insert.
            string where = " from tbl_JD_Sat_Kr_Hkm where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_Hkm=" + ID_tbl_Hkm_Jadval.ToString();
            DataTable dtHeader = Jadval_Class.select("select ID_tbl_JD_Sat_Kr_Hkm" + where);
            Jadval_Class._Dt_Up = new ShamsiDate().miladi_to_shamsi(DateTime.Now);
            Jadval_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
            // With no header yet, one is inserted and read back, because its new ID is needed for
            // the month rows.
            if (dtHeader.Rows.Count == 0)
            {
                Jadval_Class._ID_tbl_Hkm = ID_tbl_Hkm_Jadval;
                Jadval_Class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                Jadval_Class._ID_tbl_Users_Up = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                Jadval_Class.Insert();
                dtHeader = Jadval_Class.select("select ID_tbl_JD_Sat_Kr_Hkm" + where);
            }
            else
            {
                Jadval_Class._ID_tbl_JD_Sat_Kr_Hkm = long.Parse(dtHeader.Rows[0]["ID_tbl_JD_Sat_Kr_Hkm"].ToString());
                // With a header in place, only its last-update date, time and ID are set before
                // the call.
                Jadval_Class.Update_LastUp();
            }
            foreach (DataRow row in dtJadval.Rows)
            {
                // Only added or modified months are written.
                if (row.RowState == DataRowState.Unchanged) continue;
                Aglm_Jadval_Class._ID_tbl_JD_Sat_Kr_Hkm = int.Parse(dtHeader.Rows[0]["ID_tbl_JD_Sat_Kr_Hkm"].ToString());
                Aglm_Jadval_Class._ID_tbl_Aglm_JD_St_Kr_Hkm = long.Parse(row["ID_tbl_Aglm_JD_St_Kr_Hkm"].ToString());
                Aglm_Jadval_Class._Mh = int.Parse(row["Mh"].ToString());
                Aglm_Jadval_Class._Rz = int.Parse(row["Rz"].ToString());
                Aglm_Jadval_Class._Jome = int.Parse(row["Jome"].ToString());
                Aglm_Jadval_Class._GJome = int.Parse(row["GJome"].ToString());
                Aglm_Jadval_Class._Td_Rz_Kar = int.Parse(row["Td_Rz_Kar"].ToString());
                Aglm_Jadval_Class._JM_Sat_Kar = int.Parse(row["JM_Sat_Kar"].ToString());
                // Rows seeded in dg_CurrentCellChanged still have ID 0 and are inserted; rows read
                // from the database are updated.
                if (Aglm_Jadval_Class._ID_tbl_Aglm_JD_St_Kr_Hkm == 0) Aglm_Jadval_Class.Insert();
                else Aglm_Jadval_Class.Update();
            }
            // The reload after a save then reads the months back with their new IDs; otherwise
            // they would stay Added with ID 0 and be inserted again on the next save.
            ID_tbl_Hkm_Jadval = -1;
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
                // Same commit as in Save_Jadval, so rows in edit still count as changed.
                foreach (DataRow edited in dtList.Rows) edited.EndEdit();
                // Changes are taken before anything is written; with none, an empty copy lets the
                // loop below skip.
                DataTable dtChanges = dtList.GetChanges() ?? dtList.Clone();
                // The month table is written before tbl_Hkm, so a failure there leaves the kinds
                // unwritten too.
                Save_Jadval();
                DataAccessLayer.connect();
                foreach (DataRow row in dtChanges.Rows)
                {
                    dal.cmd.Parameters.Clear();
                    if (row.RowState == DataRowState.Deleted)
                    {
                        // A deleted row's fields can only be read through its Original version.
                        dal.cmd.Parameters.AddWithValue("ID_tbl_Hkm", row["ID_tbl_Hkm", DataRowVersion.Original]);
                        dal.docommand("delete from tbl_Hkm where ID_tbl_Hkm=@ID_tbl_Hkm");
                        continue;
                    }
                    // Only these columns of tbl_Hkm are written; any other column in the grid is
                    // left as it is in the database.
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
                    // The insert leaves out ID_tbl_Hkm, so the database gives the key; the new row
                    // gets it when Load_List reloads.
                    if (row.RowState == DataRowState.Added)
                        dal.docommand("insert into tbl_Hkm(Nam_Hkm,Cod_Hkm,Sat_Kar_Yek_Rz,Sat_Kar_Yek_Rz1,Sat_Kar_Yek_Rz_Kaml,Sg_Mks,Sg_Mks_Mh_D,Sg_Mks_Mh_H,Sg_Mks_Mh_M,Sg_Mks_Mh_Kaml,Zar_Ezaf_Sat,Zar_Ezaf_Kar_Tatil_Sat,Zar_Kar_Tatil_Sat,Zar_Ezaf_Tld_Sat,Zar_Ksr_Kr_Sat,Zar_Morkhs_Bed_Hog,Zar_Ghibt,Zar_Ghibt_Mohas_Bim,Zar_Mamor_Roz,Zar_Mamor_Sat,Td_Sgf_Eyd,Td_Rz_Eyd,Td_Rz_PyK,Eydi_Zar_Kar_Roz,Eydi_Zar_Morkhs_Estlj) values(@Nam_Hkm,@Cod_Hkm,@Sat_Kar_Yek_Rz,@Sat_Kar_Yek_Rz1,@Sat_Kar_Yek_Rz_Kaml,@Sg_Mks,@Sg_Mks_Mh_D,@Sg_Mks_Mh_H,@Sg_Mks_Mh_M,@Sg_Mks_Mh_Kaml,@Zar_Ezaf_Sat,@Zar_Ezaf_Kar_Tatil_Sat,@Zar_Kar_Tatil_Sat,@Zar_Ezaf_Tld_Sat,@Zar_Ksr_Kr_Sat,@Zar_Morkhs_Bed_Hog,@Zar_Ghibt,@Zar_Ghibt_Mohas_Bim,@Zar_Mamor_Roz,@Zar_Mamor_Sat,@Td_Sgf_Eyd,@Td_Rz_Eyd,@Td_Rz_PyK,@Eydi_Zar_Kar_Roz,@Eydi_Zar_Morkhs_Estlj)");
                    else
                    {
                        // The key is added last, only for the update's where clause.
                        dal.cmd.Parameters.AddWithValue("ID_tbl_Hkm", row["ID_tbl_Hkm"]);
                        dal.docommand("update tbl_Hkm set Nam_Hkm=@Nam_Hkm,Cod_Hkm=@Cod_Hkm,Sat_Kar_Yek_Rz=@Sat_Kar_Yek_Rz,Sat_Kar_Yek_Rz1=@Sat_Kar_Yek_Rz1,Sat_Kar_Yek_Rz_Kaml=@Sat_Kar_Yek_Rz_Kaml,Sg_Mks=@Sg_Mks,Sg_Mks_Mh_D=@Sg_Mks_Mh_D,Sg_Mks_Mh_H=@Sg_Mks_Mh_H,Sg_Mks_Mh_M=@Sg_Mks_Mh_M,Sg_Mks_Mh_Kaml=@Sg_Mks_Mh_Kaml,Zar_Ezaf_Sat=@Zar_Ezaf_Sat,Zar_Ezaf_Kar_Tatil_Sat=@Zar_Ezaf_Kar_Tatil_Sat,Zar_Kar_Tatil_Sat=@Zar_Kar_Tatil_Sat,Zar_Ezaf_Tld_Sat=@Zar_Ezaf_Tld_Sat,Zar_Ksr_Kr_Sat=@Zar_Ksr_Kr_Sat,Zar_Morkhs_Bed_Hog=@Zar_Morkhs_Bed_Hog,Zar_Ghibt=@Zar_Ghibt,Zar_Ghibt_Mohas_Bim=@Zar_Ghibt_Mohas_Bim,Zar_Mamor_Roz=@Zar_Mamor_Roz,Zar_Mamor_Sat=@Zar_Mamor_Sat,Td_Sgf_Eyd=@Td_Sgf_Eyd,Td_Rz_Eyd=@Td_Rz_Eyd,Td_Rz_PyK=@Td_Rz_PyK,Eydi_Zar_Kar_Roz=@Eydi_Zar_Kar_Roz,Eydi_Zar_Morkhs_Estlj=@Eydi_Zar_Morkhs_Estlj where ID_tbl_Hkm=@ID_tbl_Hkm");
                    }
                }
                dal.cmd.Parameters.Clear();
                dal.disconnect();
                // Reloading resets the row states and, since ID_tbl_Hkm_Jadval is -1 after a month
                // save, the month grid too.
                Load_List();
                MsgBox.ShowMessage(0, ".اطلاعات با موفقیت ذخیره شد", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // Clears whatever a failed statement left on the shared command.
                dal.cmd.Parameters.Clear();
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Reloads from the database, dropping any unsaved edits in both grids.
        /// </summary>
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

        /// <summary>
        /// Escape closes the form and F5 reloads it through btnRefresh_Click.
        /// </summary>
        private void frmHokm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
        }

        /// <summary>
        /// Frees the list table when the form closes.
        /// </summary>
        private void frmHokm_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtList.Dispose();
        }
    }
}
