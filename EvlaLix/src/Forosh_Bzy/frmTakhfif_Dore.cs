/*
 * Edits one discount header and then rebuilds the rows that apply it to goods and services. Load
 * fills the type list and the goods group list, where a "-" row has ID 0, sets defaults, and for
 * an existing ID loads the stored row over those defaults. Save first runs Check_Fields, which
 * also returns the parsed amount. It then inserts or updates the header and deletes and re-inserts
 * the item rows. ID_tbl_Tkhfif_Dor1 is the state these steps share, and it changes from 0 to the
 * new ID once the header is inserted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Forosh_Bzy
{
    /// <summary>
    /// Adds (ID 0) or edits one period discount (tbl_Tkhfif_Dor). On save its rows in
    /// tbl_Aglm_Tkhfif_Dor are written again: one for every goods item of the chosen goods group
    /// (Type_Kala_Khedmat "tbl_Kala") and, with chkKhadamat, one for every service
    /// ("tbl_Khedmat"), each carrying the discount's type ("تخفیف مبلغی" or "تخفیف درصدی") and
    /// amount. The sales invoices read those rows for an invoice date inside the period.
    /// </summary>
    public partial class frmTakhfif_Dore : Form
    {
        #region Variables
        /// <summary>
        /// 0 means a new discount. btnSave_Click replaces it with the inserted row's ID.
        /// </summary>
        long ID_tbl_Tkhfif_Dor1 = 0;
        tbl_Tkhfif_Dor_Class takhfif_class = new tbl_Tkhfif_Dor_Class();
        tbl_Aglm_Tkhfif_Dor_Class aglm_takhfif_class = new tbl_Aglm_Tkhfif_Dor_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Scratch table reused by Load and btnSave_Click for unrelated queries.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtG_Tee = new DataTable();
        #endregion

        public frmTakhfif_Dore(long ID_tbl_Tkhfif_Dor2)
        {
            ID_tbl_Tkhfif_Dor1 = ID_tbl_Tkhfif_Dor2;
            InitializeComponent();
        }

        private void frmTakhfif_Dore_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters: index 1 is the percent type. Check_Fields caps only index 1
                // at 100, Load maps the stored percent text to 1, and the item text itself is what
                // gets saved.
                cmbTyp_Tkhfif_Dor.Items.AddRange(new object[] { "تخفیف مبلغی", "تخفیف درصدی" });
                cmbTyp_Tkhfif_Dor.SelectedIndex = 0;
                // Row 0 stands for "no goods group": the discount then covers services only.
                dtG_Tee = takhfif_class.select("select ID_tbl_G_Tee,Ful_Bach_Nam from tbl_G_Tee order by Ful_Bach_Nam");
                DataRow none = dtG_Tee.NewRow();
                none["ID_tbl_G_Tee"] = 0;
                none["Ful_Bach_Nam"] = "-";
                dtG_Tee.Rows.InsertAt(none, 0);
                cmbG_Tee.DataSource = dtG_Tee;
                cmbG_Tee.DisplayMember = "Ful_Bach_Nam";
                cmbG_Tee.ValueMember = "ID_tbl_G_Tee";
                // The Shamsi date from miladi_to_shamsi is shown with "/" in place of "-". Start
                // and end both default to today.
                txtFrm_Dt_Tkhfif_Dor.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now).Replace("-", "/");
                txtEnd_Dt_Tkhfif_Dor.Text = txtFrm_Dt_Tkhfif_Dor.Text;
                txtMgdar_Tkhfif_Dor.Text = "0";
                chkSt_Tkhfif_Dor.Checked = true;

                // A new discount keeps the defaults set above.
                if (ID_tbl_Tkhfif_Dor1 == 0)
                    return;
                dtSearch = takhfif_class.select("select * from tbl_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=" + ID_tbl_Tkhfif_Dor1.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تخفیف انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // The form closes from inside Load when the row is no longer found.
                    Close();
                    return;
                }
                DataRow row = dtSearch.Rows[0];
                txtTitle_Tkhfif_Dor.Text = row["Title_Tkhfif_Dor"].ToString();
                txtFrm_Dt_Tkhfif_Dor.Text = row["Frm_Dt_Tkhfif_Dor"].ToString();
                txtEnd_Dt_Tkhfif_Dor.Text = row["End_Dt_Tkhfif_Dor"].ToString();
                // Any stored type other than the percent text shows as the amount type.
                cmbTyp_Tkhfif_Dor.SelectedIndex = row["Typ_Tkhfif_Dor"].ToString() == "تخفیف درصدی" ? 1 : 0;
                txtMgdar_Tkhfif_Dor.Text = row["Mgdar_Tkhfif_Dor"] == DBNull.Value ? "0" : Convert.ToDouble(row["Mgdar_Tkhfif_Dor"]).ToString();
                // A null group selects the "-" row, whose value is 0.
                cmbG_Tee.SelectedValue = row["ID_tbl_G_Tee"] == DBNull.Value ? 0 : Convert.ToInt32(row["ID_tbl_G_Tee"]);
                chkKhadamat.Checked = row["chkKhadamat"] != DBNull.Value && Convert.ToBoolean(row["chkKhadamat"]);
                chkSt_Tkhfif_Dor.Checked = row["St_Tkhfif_Dor"] != DBNull.Value && Convert.ToBoolean(row["St_Tkhfif_Dor"]);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Checks run in order, and only the first failure is reported, with focus moved to its
        /// control. Mgdar is meaningful only when the result is true. Commas are removed before
        /// parsing, so "1,500" gives 1500. The amount must be above 0, and a percent discount of
        /// 150 fails. A group of 0 with services unticked is rejected because it would cover
        /// nothing.
        /// </summary>
        private bool Check_Fields(out double Mgdar)
        {
            Mgdar = 0;
            string message = "";
            Control focus = null;
            if (txtTitle_Tkhfif_Dor.Text.Trim() == "")
            { message = ".عنوان تخفیف وارد نشده است"; focus = txtTitle_Tkhfif_Dor; }
            else if (!tarikh_shamsi.Check_Date(txtFrm_Dt_Tkhfif_Dor.Text.Trim()))
            { message = ".تاریخ شروع تخفیف صحیح نمی باشد"; focus = txtFrm_Dt_Tkhfif_Dor; }
            else if (!tarikh_shamsi.Check_Date(txtEnd_Dt_Tkhfif_Dor.Text.Trim()))
            { message = ".تاریخ پایان تخفیف صحیح نمی باشد"; focus = txtEnd_Dt_Tkhfif_Dor; }
            else if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtEnd_Dt_Tkhfif_Dor.Text.Trim(), txtFrm_Dt_Tkhfif_Dor.Text.Trim()))
            { message = ".تاریخ پایان تخفیف قبل از تاریخ شروع آن است"; focus = txtEnd_Dt_Tkhfif_Dor; }
            else if (!double.TryParse(txtMgdar_Tkhfif_Dor.Text.Trim().Replace(",", ""), out Mgdar) || Mgdar <= 0 || (cmbTyp_Tkhfif_Dor.SelectedIndex == 1 && Mgdar > 100))
            { message = ".مقدار تخفیف صحیح نمی باشد"; focus = txtMgdar_Tkhfif_Dor; }
            else if (Convert.ToInt32(cmbG_Tee.SelectedValue) == 0 && !chkKhadamat.Checked)
            { message = ".گروه کالا یا خدمات انتخاب نشده است"; focus = cmbG_Tee; }
            if (message == "")
                return true;
            FarsiMessageBox.MsgBox.ShowMessage(0, message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            focus.Focus();
            return false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                double Mgdar;
                if (!Check_Fields(out Mgdar))
                    return;
                // The user ID comes from the first row of GlobalVars.dtPermissionUser and is used
                // for both the creation and the update stamps.
                int ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                takhfif_class._ID_tbl_Tkhfif_Dor = ID_tbl_Tkhfif_Dor1;
                takhfif_class._ID_tbl_G_Tee = Convert.ToInt32(cmbG_Tee.SelectedValue);
                takhfif_class._chkKhadamat = chkKhadamat.Checked;
                takhfif_class._Title_Tkhfif_Dor = txtTitle_Tkhfif_Dor.Text.Trim();
                takhfif_class._Frm_Dt_Tkhfif_Dor = txtFrm_Dt_Tkhfif_Dor.Text.Trim();
                takhfif_class._End_Dt_Tkhfif_Dor = txtEnd_Dt_Tkhfif_Dor.Text.Trim();
                takhfif_class._Typ_Tkhfif_Dor = cmbTyp_Tkhfif_Dor.Text;
                takhfif_class._Mgdar_Tkhfif_Dor = Mgdar;
                takhfif_class._St_Tkhfif_Dor = chkSt_Tkhfif_Dor.Checked;
                // The stored date keeps miladi_to_shamsi's own format, without the "/" replacement
                // used on screen. The time is 24-hour.
                takhfif_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                takhfif_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                takhfif_class._ID_tbl_Users_Up = ID_tbl_Users;
                if (ID_tbl_Tkhfif_Dor1 == 0)
                {
                    // On insert, the creation stamp is the same as the update stamp.
                    takhfif_class._Dt_C_Tkhfif_Dor = takhfif_class._Dt_Up;
                    takhfif_class._Tm_C_Tkhfif_Dor = takhfif_class._Tm_Up;
                    takhfif_class._ID_tbl_Users = ID_tbl_Users;
                    takhfif_class.Insert();
                    // Finds the row just inserted as the one with the largest ID among this user's
                    // discounts.
                    dtSearch = takhfif_class.select("select ID_tbl_Tkhfif_Dor from tbl_Tkhfif_Dor where ID_tbl_Users=" + ID_tbl_Users.ToString() + " order by ID_tbl_Tkhfif_Dor desc");
                    // From here the field is non-zero. If a later step throws and the user saves
                    // again, the header is updated instead of inserted a second time.
                    ID_tbl_Tkhfif_Dor1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Tkhfif_Dor"].ToString());
                }
                else
                {
                    takhfif_class.Update();
                    takhfif_class.Update_LastUp();
                }

                // The goods and services the discount covers are written again from the group.
                aglm_takhfif_class._ID_tbl_Tkhfif_Dor = ID_tbl_Tkhfif_Dor1;
                // Relies on the _ID_tbl_Tkhfif_Dor value set just above. Deleting first means a
                // change from group A to group B, or unticking services, leaves only the new set
                // of rows.
                aglm_takhfif_class.Delete_By_ID_tbl_Tkhfif_Dor();
                // One instance is reused for every row. Type and amount are set once, and only the
                // item ID and Type_Kala_Khedmat change inside the loops.
                aglm_takhfif_class._Typ_Aglm_Tkhfif_Dor = takhfif_class._Typ_Tkhfif_Dor;
                aglm_takhfif_class._Mgdar_Aglm_Tkhfif_Dor = Mgdar;
                if (takhfif_class._ID_tbl_G_Tee != 0)
                {
                    // A group with no goods inserts no rows here.
                    dtSearch = takhfif_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_G_Tee=" + takhfif_class._ID_tbl_G_Tee.ToString());
                    foreach (DataRow row in dtSearch.Rows)
                    {
                        aglm_takhfif_class._ID_tbl_Kala_Khedmat = long.Parse(row["ID_tbl_Kala"].ToString());
                        aglm_takhfif_class._Type_Kala_Khedmat = "tbl_Kala";
                        aglm_takhfif_class.Insert();
                    }
                }
                if (chkKhadamat.Checked)
                {
                    // Every service is included, with no filter by group.
                    dtSearch = takhfif_class.select("select ID_tbl_Khedmat from tbl_Khedmat");
                    foreach (DataRow row in dtSearch.Rows)
                    {
                        aglm_takhfif_class._ID_tbl_Kala_Khedmat = long.Parse(row["ID_tbl_Khedmat"].ToString());
                        aglm_takhfif_class._Type_Kala_Khedmat = "tbl_Khedmat";
                        aglm_takhfif_class.Insert();
                    }
                }
                // The form closes only after every insert succeeds. On an exception it stays open
                // with the message shown.
                Close();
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

        private void frmTakhfif_Dore_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 saves, and Escape closes without saving.
            if (e.KeyCode == Keys.F2)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
