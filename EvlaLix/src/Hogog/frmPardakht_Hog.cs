/*
 * Edits one salary payment and its per-employee amounts through a bound grid, then saves them
 * together under one shared data-layer transaction. Load_Pardakht_Hog fills dtKarmand and reads
 * ID_tbl_PA1; every button's enabled state, and whether the grid can be edited, comes from those
 * two values. btnSave_Click writes the header and replaces all detail rows, then commits, then
 * calls Load_Pardakht_Hog again so the form holds the new ID. btnPardakht_Click and btnDel_Click
 * work only on a payment that already has an ID, and the pay dialog's result is read back by
 * reloading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Hogog;

namespace EvlaLix.Hogog
{
    /// <summary>
    /// Adds (ID 0) or edits one salary payment to the staff (tbl_Pardakht_Hog): its number, month,
    /// date and description, and the amount paid to each active employee (tbl_Aglm_Pardakht_Hog,
    /// with the organisational unit of the employee's latest ruling). Rows left at 0 are not
    /// stored; the rows are written in one transaction. Once saved, Pay opens the group payment
    /// form (frmPardakht1 with "P_Pardakht_Hog"), which pays it and links it through ID_tbl_PA1;
    /// a paid payment is no longer changed here.
    /// </summary>
    public partial class frmPardakht_Hog : Form
    {
        #region Variables
        /// <summary>
        /// Zero means a new payment. After the first save it holds the ID of the inserted row, so
        /// later saves become updates.
        /// </summary>
        long ID_tbl_Pardakht_Hog1 = 0;
        /// <summary>
        /// Greater than zero means the payment is paid. Load_Pardakht_Hog sets it from the stored
        /// row, and it locks Save, Delete and the amount column.
        /// </summary>
        long ID_tbl_PA1 = 0;
        tbl_Pardakht_Hog_Class Pardakht_Hog_Class = new tbl_Pardakht_Hog_Class();
        tbl_Aglm_Pardakht_Hog_Class Aglm_Pardakht_Hog_Class = new tbl_Aglm_Pardakht_Hog_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Bound to dg, so amounts typed in the grid land in this table, and btnSave_Click reads
        /// them from here.
        /// </summary>
        DataTable dtKarmand = new DataTable();
        /// <summary>
        /// Scratch table reused by each single lookup query.
        /// </summary>
        DataTable dtSearch = new DataTable();
        #endregion

        public frmPardakht_Hog(long ID_tbl_Pardakht_Hog2)
        {
            ID_tbl_Pardakht_Hog1 = ID_tbl_Pardakht_Hog2;
            InitializeComponent();
        }

        private void frmPardakht_Hog_Load(object sender, EventArgs e)
        {
            try
            {
                for (int month = 1; month <= 12; month++)
                    cmbMh.Items.Add(month.ToString());
                txtN_Pardakht_Hog.ReadOnly = true;
                // These are set before loading, and Load_Pardakht_Hog then sets the Mbg column's
                // ReadOnly from the paid state.
                dg.ReadOnly = false;
                dg.Columns["Mbg"].ReadOnly = false;
                Load_Pardakht_Hog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills the header and one row per active employee with the amount stored for this payment
        /// (0 for a new one).
        /// </summary>
        private void Load_Pardakht_Hog()
        {
            // New numbers count only payments in the current fiscal year.
            string SalMaly = GlobalVars.Global_ID_tbl_SalMaly.ToString();
            if (ID_tbl_Pardakht_Hog1 == 0)
            {
                dtSearch = Pardakht_Hog_Class.select("select MAX(N_Pardakht_Hog) as N_Pardakht_Hog from tbl_Pardakht_Hog where ID_tbl_SalMaly=" + SalMaly);
                // Example: if the year's largest number is 7, the field shows "8". If no payment
                // exists yet, MAX returns NULL, which gives an empty string, and the field shows
                // "1".
                txtN_Pardakht_Hog.Text = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["N_Pardakht_Hog"].ToString() != "" ? (long.Parse(dtSearch.Rows[0]["N_Pardakht_Hog"].ToString()) + 1).ToString() : "1";
                // The converted date is shown with "/" in place of "-".
                txtDt.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now).Replace("-", "/");
                // Index 0 is the item "1", the first month added in the Load handler.
                cmbMh.SelectedIndex = 0;
                ID_tbl_PA1 = 0;
            }
            else
            {
                dtSearch = Pardakht_Hog_Class.select("select N_Pardakht_Hog,Mh,Dt,DC,ID_tbl_PA1 from tbl_Pardakht_Hog where ID_tbl_Pardakht_Hog=" + ID_tbl_Pardakht_Hog1.ToString());
                // The row can vanish between the list opening this form and this query. Close is
                // followed by return, so none of the grid setup runs.
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرداخت حقوق توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close();
                    return;
                }
                txtN_Pardakht_Hog.Text = dtSearch.Rows[0]["N_Pardakht_Hog"].ToString();
                // Items are the strings "1" to "12", so the stored month is matched as text.
                cmbMh.SelectedItem = dtSearch.Rows[0]["Mh"].ToString();
                txtDt.Text = dtSearch.Rows[0]["Dt"].ToString();
                txtDC.Text = dtSearch.Rows[0]["DC"].ToString();
                // A NULL link becomes 0, which marks the payment as unpaid.
                ID_tbl_PA1 = dtSearch.Rows[0]["ID_tbl_PA1"] == DBNull.Value ? 0 : long.Parse(dtSearch.Rows[0]["ID_tbl_PA1"].ToString());
            }
            // The left join keeps every active employee and sets their amount to 0 when they have
            // no row. An employee who is no longer active still appears if a row is stored for
            // them. The unit is the stored one if a row exists; otherwise it is the unit of the
            // ruling with the highest ID_tbl_Sdr_Hkm.
            dtKarmand = Pardakht_Hog_Class.select(@"select tbl_TarafHesab.ID_tbl_TarafHesab,Code_TarafHesab,Name_TarafHesab,
                                          iif(tbl_Aglm_Pardakht_Hog.ID_tbl_VSzman is null,
                                              (select top 1 ID_tbl_VSzman from tbl_Sdr_Hkm where tbl_Sdr_Hkm.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab order by ID_tbl_Sdr_Hkm desc),
                                              tbl_Aglm_Pardakht_Hog.ID_tbl_VSzman) as ID_tbl_VSzman,
                                          iif(tbl_Aglm_Pardakht_Hog.Mbg is null,0,tbl_Aglm_Pardakht_Hog.Mbg) as Mbg
                                          from tbl_TarafHesab
                                          left join tbl_Aglm_Pardakht_Hog on tbl_Aglm_Pardakht_Hog.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab and tbl_Aglm_Pardakht_Hog.ID_tbl_Pardakht_Hog=" + ID_tbl_Pardakht_Hog1.ToString() + @"
                                          where (Karmand_TarafHesab=1 and State=1) or tbl_Aglm_Pardakht_Hog.ID_tbl_Aglm_Pardakht_Hog is not null
                                          order by Name_TarafHesab");
            dg.DataSource = dtKarmand;
            // A paid payment is shown as it is.
            bool Paid = ID_tbl_PA1 > 0;
            btnSave.Enabled = !Paid;
            // Delete needs a saved, unpaid payment. Pay only needs a saved one, so a paid payment
            // can still be opened in the pay form.
            btnDel.Enabled = ID_tbl_Pardakht_Hog1 != 0 && !Paid;
            btnPardakht.Enabled = ID_tbl_Pardakht_Hog1 != 0;
            dg.Columns["Mbg"].ReadOnly = Paid;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits a cell still being edited into dtKarmand, so the checks below see the
                // last value typed.
                dg.EndEdit();
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt.Text.Trim()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    return;
                }
                int Count_Rows = 0;
                foreach (DataRow row in dtKarmand.Rows)
                {
                    double Mbg;
                    // Every row is checked before anything is written. For example, "abc" or -5
                    // stops the save with that employee's name in the message.
                    if (!double.TryParse(row["Mbg"].ToString(), out Mbg) || Mbg < 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مبلغ پرداخت حقوق " + row["Name_TarafHesab"] + " صحیح نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // At least one amount above 0 is required, because rows at 0 are never stored.
                    if (Mbg > 0) Count_Rows++;
                }
                if (Count_Rows == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مبلغ پرداخت حقوق برای هیچ پرسنلی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The user comes from the first row of the permission table. It is stamped as the
                // updating user, and on insert also as the creator.
                int ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = ID_tbl_Pardakht_Hog1;
                Pardakht_Hog_Class._N_Pardakht_Hog = long.Parse(txtN_Pardakht_Hog.Text);
                Pardakht_Hog_Class._rdo1 = true;
                Pardakht_Hog_Class._rdo2 = false;
                Pardakht_Hog_Class._Mh = int.Parse(cmbMh.Text);
                Pardakht_Hog_Class._Dt = txtDt.Text.Trim();
                Pardakht_Hog_Class._DC = txtDC.Text.Trim();
                Pardakht_Hog_Class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                // Unlike the displayed date, this stamp is stored as miladi_to_shamsi returns it,
                // with "-" not replaced.
                Pardakht_Hog_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                Pardakht_Hog_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                Pardakht_Hog_Class._ID_tbl_Users_Up = ID_tbl_Users;
                if (ID_tbl_Pardakht_Hog1 == 0)
                {
                    // The creation stamp, creator and unpaid link are set only on insert, so an
                    // update keeps them as they are.
                    Pardakht_Hog_Class._Dt_C = Pardakht_Hog_Class._Dt_Up;
                    Pardakht_Hog_Class._Tm_C = Pardakht_Hog_Class._Tm_Up;
                    Pardakht_Hog_Class._ID_tbl_PA1 = 0;
                    Pardakht_Hog_Class._ID_tbl_Users = ID_tbl_Users;
                    if (!Pardakht_Hog_Class.Insert_Taransaction()) throw new Exception(".ذخیره پرداخت حقوق انجام نشد");
                    // The new ID is read back as this user's newest payment, inside the same
                    // transaction as the insert.
                    dtSearch = Pardakht_Hog_Class.select_Taransaction("select ID_tbl_Pardakht_Hog from tbl_Pardakht_Hog where ID_tbl_Users=" + ID_tbl_Users.ToString() + " order by ID_tbl_Pardakht_Hog desc");
                    Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = long.Parse(dtSearch.Rows[0]["ID_tbl_Pardakht_Hog"].ToString());
                }
                else
                {
                    if (!Pardakht_Hog_Class.Update_Taransaction()) throw new Exception(".ذخیره پرداخت حقوق انجام نشد");
                    if (!Pardakht_Hog_Class.Update_LastUp_Taransaction()) throw new Exception(".ذخیره پرداخت حقوق انجام نشد");
                }
                Aglm_Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = Pardakht_Hog_Class._ID_tbl_Pardakht_Hog;
                // All detail rows of the payment are deleted and then rewritten. An amount changed
                // to 0 therefore disappears from the table instead of being kept.
                if (!Aglm_Pardakht_Hog_Class.Delete_BY_ID_tbl_Pardakht_Hog_Taransaction()) throw new Exception(".ذخیره پرداخت حقوق انجام نشد");
                foreach (DataRow row in dtKarmand.Rows)
                {
                    double Mbg = double.Parse(row["Mbg"].ToString());
                    if (Mbg <= 0) continue;
                    Aglm_Pardakht_Hog_Class._ID_tbl_TarafHesab = long.Parse(row["ID_tbl_TarafHesab"].ToString());
                    // A NULL unit, when the employee has no ruling, is stored as 0.
                    Aglm_Pardakht_Hog_Class._ID_tbl_VSzman = row["ID_tbl_VSzman"] == DBNull.Value ? 0 : int.Parse(row["ID_tbl_VSzman"].ToString());
                    Aglm_Pardakht_Hog_Class._Mbg = Mbg;
                    if (!Aglm_Pardakht_Hog_Class.Insert_Taransaction()) throw new Exception(".ذخیره پرداخت حقوق انجام نشد");
                }
                // The commit happens only after every header and detail write has succeeded. Any
                // failure throws and goes to the rollback in the catch block.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                DataLayer.DataAccessLayer.con1.Close();
                // The form moves into edit mode for the saved ID. Reloading then enables Delete
                // and Pay, and later saves update this row.
                ID_tbl_Pardakht_Hog1 = Pardakht_Hog_Class._ID_tbl_Pardakht_Hog;
                Load_Pardakht_Hog();
                FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات پرداخت حقوق ذخیره شد", "پیغام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // Throws from the writes, and the false results turned into exceptions, reach
                // here. Whatever objTrans holds is rolled back before the connection closes.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                DataLayer.DataAccessLayer.con1.Close();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // Repeats the button rules, so a new or paid payment is never deleted even if this
                // handler is called directly.
                if (ID_tbl_Pardakht_Hog1 == 0 || ID_tbl_PA1 > 0)
                    return;
                DialogResult dlgRslt = FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // As on the neighbouring screens, the button captioned "بله" answers DialogResult.No.
                if (dlgRslt != DialogResult.No)
                    return;
                // Detail rows are deleted before their header.
                Aglm_Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = ID_tbl_Pardakht_Hog1;
                Aglm_Pardakht_Hog_Class.Delete_BY_ID_tbl_Pardakht_Hog();
                Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = ID_tbl_Pardakht_Hog1;
                Pardakht_Hog_Class.Delete();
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
                if (ID_tbl_Pardakht_Hog1 == 0)
                    return;
                // The pay form gets the current link, 0 while unpaid, together with the payment ID
                // and the "P_Pardakht_Hog" tag.
                new Amaliyat_Maly.frmPardakht1(ID_tbl_PA1, ID_tbl_Pardakht_Hog1, "P_Pardakht_Hog").ShowDialog();
                // Reloading reads the link the pay form may have set and locks the form if the
                // payment is now paid.
                Load_Pardakht_Hog();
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

        private void frmPardakht_Hog_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 saves only while Save is enabled, so the key cannot change a paid payment. Escape
            // closes the form.
            if (e.KeyCode == Keys.F2 && btnSave.Enabled)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
