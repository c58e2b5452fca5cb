/*
 * Adds or edits one advance record and the amount for each employee, through an editable grid
 * bound to dtKarmand. On load the month list is filled and Load_Ms runs: it reads the header, or
 * prepares a new number and date, then loads the employee rows and decides which buttons and cells
 * can be used from ID_tbl_Ms1 and ID_tbl_PA1. Save checks every row first, writes the header
 * through Ms_Class, replaces all detail rows through Aglm_Ms_Class and reloads. Delete removes the
 * details before the header. Pay opens frmPardakht1 and reloads when it closes, so a payment made
 * there locks this form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Hogog;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Adds (ID 0) or edits one advance payment to the staff (tbl_Ms): its number, month and date,
    /// and an amount for each active employee (tbl_Aglm_Ms, with the employee's latest ruling).
    /// Rows left at 0 are not stored. Once saved, Pay opens the group payment form (frmPardakht1
    /// with "P_Ms"), which pays the advance and links it through ID_tbl_PA1; a paid advance is no
    /// longer changed here.
    /// </summary>
    public partial class frmMosaede : Form
    {
        #region Variables
        /// <summary>
        /// ID of the advance being edited, where 0 means a new one; Save sets it to the inserted
        /// row's ID, so a later save updates that row instead of inserting again.
        /// </summary>
        long ID_tbl_Ms1 = 0;
        /// <summary>
        /// Payment link read from tbl_Ms; any value above 0 counts as paid and disables Save and
        /// Delete and locks the Mbg column.
        /// </summary>
        long ID_tbl_PA1 = 0;
        tbl_Ms_Class Ms_Class = new tbl_Ms_Class();
        tbl_Aglm_Ms_Class Aglm_Ms_Class = new tbl_Aglm_Ms_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Grid data source; amounts typed into the grid are written into this table, which Save
        /// reads back row by row.
        /// </summary>
        DataTable dtKarmand = new DataTable();
        /// <summary>
        /// Scratch table reused by each lookup query; it holds only the result of the last one.
        /// </summary>
        DataTable dtSearch = new DataTable();
        #endregion

        public frmMosaede(long ID_tbl_Ms2)
        {
            // Stored before InitializeComponent so that Load, which runs later, sees the ID.
            ID_tbl_Ms1 = ID_tbl_Ms2;
            InitializeComponent();
        }

        private void frmMosaede_Load(object sender, EventArgs e)
        {
            try
            {
                // Items are the strings "1" to "12", so Load_Ms selects a stored month by its text
                // and Save parses cmbMh.Text back to an int.
                for (int month = 1; month <= 12; month++)
                    cmbMh.Items.Add(month.ToString());
                txtN_Ms.ReadOnly = true;
                // The designer makes the whole grid read-only, and that flag must be off before
                // the Mbg column can be edited; the other columns keep their own ReadOnly set to
                // true.
                dg.ReadOnly = false;
                dg.Columns["Mbg"].ReadOnly = false;
                Load_Ms();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills the header and one row per active employee with the amount stored for this advance
        /// (0 for a new one).
        /// </summary>
        private void Load_Ms()
        {
            string SalMaly = GlobalVars.Global_ID_tbl_SalMaly.ToString();
            if (ID_tbl_Ms1 == 0)
            {
                // The new number follows the highest one in the current fiscal year, e.g. a
                // highest of 41 gives 42; with no rows MAX returns null, which reads as "" and
                // gives "1".
                dtSearch = Ms_Class.select("select MAX(N_Ms) as N_Ms from tbl_Ms where ID_tbl_SalMaly=" + SalMaly);
                txtN_Ms.Text = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_Ms"].ToString() != "" ? (long.Parse(dtSearch.Rows[0]["N_Ms"].ToString()) + 1).ToString() : "1";
                // Today's date is converted and its dashes are replaced with slashes to give the
                // date format this field uses.
                txtDt.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now).Replace("-", "/");
                cmbMh.SelectedIndex = 0;
                ID_tbl_PA1 = 0;
            }
            else
            {
                dtSearch = Ms_Class.select("select N_Ms,Mh,Dt,ID_tbl_PA1 from tbl_Ms where ID_tbl_Ms=" + ID_tbl_Ms1.ToString());
                // The record was removed after this form was opened, so the form shows a message
                // and closes.
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                    return;
                }
                txtN_Ms.Text = dtSearch.Rows[0]["N_Ms"].ToString();
                cmbMh.SelectedItem = dtSearch.Rows[0]["Mh"].ToString();
                txtDt.Text = dtSearch.Rows[0]["Dt"].ToString();
                // A null payment link is read as 0, meaning unpaid.
                ID_tbl_PA1 = dtSearch.Rows[0]["ID_tbl_PA1"] == DBNull.Value ? 0 : long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());
            }
            // Lists active employees plus anyone who already has an amount on this advance, even
            // if no longer active, so stored amounts stay visible. ID_tbl_Sdr_Hkm is each person's
            // highest ruling ID and is null when there is none. A missing amount shows as 0, and
            // for a new advance ID 0 matches no row, so every row starts at 0.
            dtKarmand = Ms_Class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,
                                          (select max(ID_tbl_Sdr_Hkm) from tbl_Sdr_Hkm where tbl_Sdr_Hkm.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab) as ID_tbl_Sdr_Hkm,
                                          iif(tbl_Aglm_Ms.Mbg is null,0,tbl_Aglm_Ms.Mbg) as Mbg
                                          from tbl_TarafHesab
                                          left join tbl_Aglm_Ms on tbl_Aglm_Ms.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Aglm_Ms.ID_tbl_Ms=" + ID_tbl_Ms1.ToString() + @"
                                          where (Karmand_TarafHesab=1 and State=1) or tbl_Aglm_Ms.ID_tbl_Aglm_Ms is not null
                                          order by Name_TarafHesab");
            dg.DataSource = dtKarmand;
            // A paid advance is shown as it is.
            bool Paid = ID_tbl_PA1 > 0;
            btnSave.Enabled = !Paid;
            btnDel.Enabled = ID_tbl_Ms1 != 0 && !Paid;
            // Pay needs a saved record but stays enabled after payment, so the existing payment
            // can be opened again.
            btnPardakht.Enabled = ID_tbl_Ms1 != 0;
            dg.Columns["Mbg"].ReadOnly = Paid;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits the cell still being edited, so its value reaches dtKarmand before the
                // checks below.
                dg.EndEdit();
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt.Text.Trim()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    return;
                }
                int Count_Rows = 0;
                // The first pass checks every row before anything is written: text such as "abc"
                // or a negative amount stops the save with nothing stored, while 0 is accepted but
                // not saved.
                foreach (DataRow row in dtKarmand.Rows)
                {
                    double Mbg;
                    if (!double.TryParse(row["Mbg"].ToString(), out Mbg) || Mbg < 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مبلغ مساعده " + row["Name_TarafHesab"] + " صحیح نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    if (Mbg > 0) Count_Rows++;
                }
                if (Count_Rows == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ مساعده برای هیچ پرسنلی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The user ID comes from the first row of the permission table.
                int ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                Ms_Class._ID_tbl_Ms = ID_tbl_Ms1;
                Ms_Class._N_Ms = long.Parse(txtN_Ms.Text);
                Ms_Class._Mh = int.Parse(cmbMh.Text);
                Ms_Class._Dt = txtDt.Text.Trim();
                Ms_Class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                // Unlike txtDt, this date is stored without replacing its dashes.
                Ms_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                Ms_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                Ms_Class._ID_tbl_Users_Up = ID_tbl_Users;
                if (ID_tbl_Ms1 == 0)
                {
                    // On a new record the creation stamps copy the update stamps, so the two
                    // match.
                    Ms_Class._Dt_C = Ms_Class._Dt_Up;
                    Ms_Class._Tm_C = Ms_Class._Tm_Up;
                    Ms_Class._ID_tbl_PA1 = 0;
                    Ms_Class._ID_tbl_Users = ID_tbl_Users;
                    Ms_Class.Insert();
                    // The new ID is read back as this user's latest tbl_Ms row by descending ID,
                    // and is then used for the detail rows and for later saves.
                    dtSearch = Ms_Class.select("select ID_tbl_Ms from tbl_Ms where ID_tbl_Users=" + ID_tbl_Users.ToString() + " order by ID_tbl_Ms desc");
                    ID_tbl_Ms1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Ms"].ToString());
                }
                else
                {
                    Ms_Class.Update();
                    Ms_Class.Update_LastUp();
                }
                Aglm_Ms_Class._ID_tbl_Ms = ID_tbl_Ms1;
                // All stored amounts for this advance are deleted and then inserted again from the
                // grid, so rows set to 0 are removed; the first pass already checked every value,
                // so double.Parse below cannot fail.
                Aglm_Ms_Class.Delete_BY_ID_tbl_Ms();
                foreach (DataRow row in dtKarmand.Rows)
                {
                    double Mbg = double.Parse(row["Mbg"].ToString());
                    if (Mbg <= 0) continue;
                    Aglm_Ms_Class._ID_tbl_TarafHesab = long.Parse(row["ID_tbl_TarafHesab"].ToString());
                    // An employee with no ruling is stored with 0.
                    Aglm_Ms_Class._ID_tbl_Sdr_Hkm = row["ID_tbl_Sdr_Hkm"] == DBNull.Value ? 0 : long.Parse(row["ID_tbl_Sdr_Hkm"].ToString());
                    Aglm_Ms_Class._Mbg = Mbg;
                    // Every line is inserted with _Is_Tasviye set to false.
                    Aglm_Ms_Class._Is_Tasviye = false;
                    Aglm_Ms_Class.Insert();
                }
                // Reloading refreshes the buttons: after a first save, Delete and Pay become
                // enabled.
                Load_Ms();
                FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات مساعده ذخیره شد", "پیغام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // The same check that sets the button's Enabled state is repeated here, so an
                // unsaved or paid advance is never deleted.
                if (ID_tbl_Ms1 == 0 || ID_tbl_PA1 > 0)
                    return;
                DialogResult dlgRslt = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // As on the neighbouring screens, the button captioned "بله" answers DialogResult.No.
                if (dlgRslt != DialogResult.No)
                    return;
                // Detail rows are deleted before the header row.
                Aglm_Ms_Class._ID_tbl_Ms = ID_tbl_Ms1;
                Aglm_Ms_Class.Delete_BY_ID_tbl_Ms();
                Ms_Class._ID_tbl_Ms = ID_tbl_Ms1;
                Ms_Class.Delete();
                Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnPardakht_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_Ms1 == 0)
                    return;
                // Passes the current payment link (0 when unpaid), the advance ID and "P_Ms" to a
                // modal dialog; Load_Ms afterwards reads ID_tbl_PA1 again to pick up any payment
                // made there.
                new Amaliyat_Maly.frmPardakht1(ID_tbl_PA1, ID_tbl_Ms1, "P_Ms").ShowDialog();
                Load_Ms();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMosaede_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 only saves while Save is enabled, so a paid advance cannot be saved from the
            // keyboard; KeyPreview lets the form receive these keys before the focused control
            // does.
            if (e.KeyCode == Keys.F2 && btnSave.Enabled)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
