/*
 * Drives the production-formula form. Load fills the warehouse list and resets the entry part. The
 * goods picker sets the product and adds material rows to dgFormol_Tld, and Load_Information fills
 * the entry part from a stored formula. Saving writes the header, all material rows and a log row,
 * then commits through DataAccessLayer.objTrans. Handlers share state only through form fields:
 * ID_tbl_Formol_Tld1 picks insert or update, and dtSearch serves as scratch space for every query.
 * Each handler catches exceptions and shows their message rather than letting them escape.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.Tolid
{
    public partial class frmFormol_Tolid : Form
    {
        private void frmFormol_Tolid_Load(object sender, EventArgs e)
        {
            try
            {
                // If this query throws, Clear_TextBoxes is skipped and both grids stay empty until
                // another reset.
                cmbAnbar_Product.DataSource = Formol_Tolid_class.select("select ID_tbl_Anbar,Name_Anbar from tbl_Anbar");
                cmbAnbar_Product.DisplayMember = "Name_Anbar";
                cmbAnbar_Product.ValueMember = "ID_tbl_Anbar";
                Clear_TextBoxes();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Reloads the list of formulas and empties the entry part for a new formula.
        private void Clear_TextBoxes()
        {
            // The list of saved formulas is re-queried on every reset, filtered by
            // GlobalVars.Global_ID_tbl_SalMaly, so a formula just saved shows up here.
            dg.DataSource = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "Select", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmFormol_Tolid");
            Save_Final_Factor = "Not_Saved";
            // With the id back at 0, the next save inserts a new formula instead of updating the
            // last one.
            ID_tbl_Formol_Tld1 = 0;
            txtName_Formol_Tld.Text = "";
            // Defaults to today's date as produced by miladi_to_shamsi, to match the ####/##/##
            // mask.
            txtDt_Formol_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            txtTedad_Formol_Tld.Text = "0";
            cmbName_Kala.Text = "";
            txtCode_Kala.Text = "";
            txtID_tbl_Kala_Product.Text = "0";
            txtDc_Formol_Tld.Text = "";
            // The guard covers an empty item list; otherwise the first mode, the replacement good,
            // becomes the default.
            if (cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.Items.Count > 0) cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.SelectedIndex = 0;
            rdoActive.Checked = true;
            rdoPassive.Checked = false;
            // The material rows are cleared, and then every entry control is re-enabled and
            // unlocked, so after a reset the form is always editable whatever state it was in.
            dgFormol_Tld.Rows.Clear();
            dg.Enabled = true;
            txtSearch.ReadOnly = false;
            txtDt_Formol_Tld.ReadOnly = false;
            txtTedad_Formol_Tld.ReadOnly = false;
            cmbName_Kala.Enabled = true;
            txtCode_Kala.ReadOnly = false;
            cmbAnbar_Product.Enabled = true;
            cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.Enabled = true;
            btnAdd_Row.Enabled = true;
            rdoActive.Enabled = true;
            rdoPassive.Enabled = true;
            dgFormol_Tld.Enabled = true;
        }

        // The goods picker (frmSearch_Select_Kala), opened on the good given; the good picked, 0 for none.
        private long Pick_Kala(long ID_tbl_Kala)
        {
            // The two forms exchange values only through these globals. The starting good goes
            // into Global_ID_tbl_Kala before the modal dialog opens, and the choice is read back
            // from the same global after ShowDialog returns.
            GlobalVars.Global_Search_Str = "";
            GlobalVars.Global_ID_tbl_Kala = ID_tbl_Kala;
            Search_Select.frmSearch_Select_Kala frm = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            return GlobalVars.Global_ID_tbl_Kala;
        }

        // The product of the formula, picked in the goods picker.
        private void cmbName_Kala_DropDown(object sender, EventArgs e)
        {
            try
            {
                // A blank or non-numeric hidden id parses to 0.
                long.TryParse(txtID_tbl_Kala_Product.Text, out long ID_tbl_Kala);
                ID_tbl_Kala = Pick_Kala(ID_tbl_Kala);
                dtSearch = Formol_Tolid_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + ID_tbl_Kala.ToString());
                // When the returned id matches no tbl_Kala row, the id, name and code are all
                // cleared, so the product never points at a missing good.
                txtID_tbl_Kala_Product.Text = dtSearch.Rows.Count > 0 ? ID_tbl_Kala.ToString() : "0";
                cmbName_Kala.Text = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Name_Kala"].ToString() : "";
                txtCode_Kala.Text = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Code_Kala"].ToString() : "";
                Save_Final_Factor = "Not_Saved";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // A material row for the good picked: its first warehouse, its main unit, itself as the
        // replacement and one main unit per product, to be changed in the grid.
        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            try
            {
                long ID_tbl_Kala = Pick_Kala(0);
                // The unit is the largest ID_tblVahede_Asli among the good's tbl_Zarayeb rows.
                // With no such rows the subquery is NULL, and the cell gets an empty string.
                dtSearch = Formol_Tolid_class.select("select Name_Kala,ID_tbl_AnbarHa,(select max(ID_tblVahede_Asli) from tbl_Zarayeb where tbl_Zarayeb.ID_tbl_Kala=tbl_Kala.ID_tbl_Kala) as ID_tblVahede_Kala from tbl_Kala where ID_tbl_Kala=" + ID_tbl_Kala.ToString());
                // No matching row, for instance when the picker returns 0, adds nothing to the
                // grid.
                if (dtSearch.Rows.Count <= 0) return;
                int i = dgFormol_Tld.Rows.Add();
                dgFormol_Tld["ID_tbl_Kala_Mavad", i].Value = ID_tbl_Kala.ToString();
                dgFormol_Tld["Name_Kala_Mavad", i].Value = dtSearch.Rows[0]["Name_Kala"].ToString();
                // ID_tbl_AnbarHa holds warehouse ids joined by '-', and only the first is kept;
                // for example "3-7-9" gives "3".
                dgFormol_Tld["ID_tbl_Anbar_Mavad", i].Value = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-')[0];
                dgFormol_Tld["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                dgFormol_Tld["ID_tbl_Kala_Replace", i].Value = ID_tbl_Kala.ToString();
                dgFormol_Tld["V_Asl", i].Value = "1";
                dgFormol_Tld["V_Fare", i].Value = "0";
                dgFormol_Tld["Tedad", i].Value = "1";
                dgFormol_Tld["Drsd_Afzayesh", i].Value = "0";
                dgFormol_Tld["Drsd_Kahesh", i].Value = "0";
                Save_Final_Factor = "Not_Saved";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Loads the formula ID_tbl_Formol_Tld1 with its material rows.
        private void Load_Information()
        {
            try
            {
                // Taken with the formula so that btnSave_Click can later check it against the
                // stored row before overwriting.
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Formol_Tld1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Formol_Tld", "frmFormol_Tolid");
                // Header fields come from row 0 and material columns from every row, so the table
                // has one row per material of the formula.
                dtOld_Formol_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "SelectList1", 0, GlobalVars.Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + ID_tbl_Formol_Tld1.ToString(), "frmFormol");
                // An unknown id leaves every field as it was.
                if (dtOld_Formol_Tolid.Rows.Count <= 0) return;
                txtName_Formol_Tld.Text = dtOld_Formol_Tolid.Rows[0]["Name_Formol_Tld"].ToString();
                txtDt_Formol_Tld.Text = dtOld_Formol_Tolid.Rows[0]["Dt_Formol_Tld"].ToString();
                txtDc_Formol_Tld.Text = dtOld_Formol_Tolid.Rows[0]["Dc_Formol_Tld"].ToString();
                txtTedad_Formol_Tld.Text = dtOld_Formol_Tolid.Rows[0]["Tedad_Formol_Tld"].ToString();
                txtID_tbl_Kala_Product.Text = dtOld_Formol_Tolid.Rows[0]["ID_tbl_Kala_Product"].ToString();
                cmbName_Kala.Text = dtOld_Formol_Tolid.Rows[0]["Name_Kala"].ToString();
                txtCode_Kala.Text = dtOld_Formol_Tolid.Rows[0]["Code_Kala"].ToString();
                // int.Parse throws on an empty warehouse id. The catch then shows the error, and
                // the material grid keeps its old rows because it has not been cleared yet.
                cmbAnbar_Product.SelectedValue = int.Parse(dtOld_Formol_Tolid.Rows[0]["ID_tbl_Anbar"].ToString());
                // An unknown code gives IndexOf -1, which is clamped to 0. For example,
                // "Alarm_IS_Less_Mavad" selects item 1, and an empty value selects item 0.
                cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.SelectedIndex = Math.Max(0, Array.IndexOf(Codes_IS_Less_Mavad, dtOld_Formol_Tolid.Rows[0]["UseReplace_Alarm_Prevent_IS_Less_Mavad"].ToString()));
                // The stored text must read "True" or "False"; Convert.ToBoolean throws on
                // anything else.
                rdoActive.Checked = Convert.ToBoolean(dtOld_Formol_Tolid.Rows[0]["St_Formol_Tld"].ToString());
                rdoPassive.Checked = !rdoActive.Checked;
                dgFormol_Tld.Rows.Clear();
                for (int i = 0; i < dtOld_Formol_Tolid.Rows.Count; i++)
                {
                    // The grid was cleared just before this, so each added row lands at index i.
                    dgFormol_Tld.Rows.Add();
                    dgFormol_Tld["ID_tbl_Kala_Mavad", i].Value = dtOld_Formol_Tolid.Rows[i]["ID_tbl_Kala_Mavad"].ToString();
                    dgFormol_Tld["Name_Kala_Mavad", i].Value = dtOld_Formol_Tolid.Rows[i]["Name_Kala_Mavad"].ToString();
                    dgFormol_Tld["ID_tbl_Anbar_Mavad", i].Value = dtOld_Formol_Tolid.Rows[i]["ID_tbl_Anbar_Mavad"].ToString();
                    dgFormol_Tld["ID_tblVahede_Kala", i].Value = dtOld_Formol_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString();
                    dgFormol_Tld["ID_tbl_Kala_Replace", i].Value = dtOld_Formol_Tolid.Rows[i]["ID_tbl_Kala_Replace"].ToString();
                    dgFormol_Tld["V_Asl", i].Value = dtOld_Formol_Tolid.Rows[i]["V_Asl"].ToString();
                    dgFormol_Tld["V_Fare", i].Value = dtOld_Formol_Tolid.Rows[i]["V_Fare"].ToString();
                    dgFormol_Tld["Tedad", i].Value = dtOld_Formol_Tolid.Rows[i]["Tedad"].ToString();
                    dgFormol_Tld["Drsd_Afzayesh", i].Value = dtOld_Formol_Tolid.Rows[i]["Drsd_Afzayesh"].ToString();
                    dgFormol_Tld["Drsd_Kahesh", i].Value = dtOld_Formol_Tolid.Rows[i]["Drsd_Kahesh"].ToString();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Saves a new formula or the loaded one with all of its material rows (the old rows are
        // replaced), in one transaction with its log row.
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // An existing formula that fails the check against the snapshot closes the form
                // without writing anything.
                if (ID_tbl_Formol_Tld1 > 0 && !Formol_Tolid_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Formol_Tld1))
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return;
                }
                // Non-numeric product id or quantity text makes Parse throw here, before any
                // write, so the catch finds no open transaction. The quantity must be above 0; "0"
                // and "-2" are rejected, and the negated comparison also rejects NaN.
                if (txtName_Formol_Tld.Text.Trim() == "" || !tarikh_shamsi.Check_Date(txtDt_Formol_Tld.Text) || long.Parse(txtID_tbl_Kala_Product.Text.Trim()) <= 0
                    || !(double.Parse(txtTedad_Formol_Tld.Text.Trim()) > 0) || dgFormol_Tld.Rows.Count <= 0 || cmbAnbar_Product.SelectedValue == null)
                {
                    MsgBox.ShowMessage(0, ".نام، تاریخ، محصول، انبار، تعداد و مواد فرمول تولید باید وارد شوند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Save_Final_Factor = "Not_Saved";
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                Formol_Tolid_class._ID_tbl_Formol_Tld = ID_tbl_Formol_Tld1;
                Formol_Tolid_class._Name_Formol_Tld = txtName_Formol_Tld.Text.Trim();
                Formol_Tolid_class._Dt_Formol_Tld = txtDt_Formol_Tld.Text.Trim();
                Formol_Tolid_class._Dc_Formol_Tld = txtDc_Formol_Tld.Text.Trim();
                Formol_Tolid_class._Tedad_Formol_Tld = double.Parse(txtTedad_Formol_Tld.Text.Trim());
                Formol_Tolid_class._ID_tbl_Kala_Product = long.Parse(txtID_tbl_Kala_Product.Text.Trim());
                Formol_Tolid_class._ID_tbl_Anbar = int.Parse(cmbAnbar_Product.SelectedValue.ToString());
                // Index -1, when nothing is selected, falls back to the first code,
                // Replace_IS_Less_Mavad.
                Formol_Tolid_class._UseReplace_Alarm_Prevent_IS_Less_Mavad = Codes_IS_Less_Mavad[Math.Max(0, cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.SelectedIndex)];
                Formol_Tolid_class._St_Formol_Tld = rdoActive.Checked;
                Formol_Tolid_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                // Creator and updater are both taken from the first row of
                // GlobalVars.dtPermissionUser.
                Formol_Tolid_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                Formol_Tolid_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                Formol_Tolid_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                Formol_Tolid_class._ID_tbl_Users_Up = Formol_Tolid_class._ID_tbl_Users;
                if (ID_tbl_Formol_Tld1 == 0)
                {
                    // A new formula's number is the highest stored number plus one, so 41 gives
                    // 42. On an empty table MAX returns NULL, which reads as "", so numbering
                    // starts at 1.
                    dtSearch = Formol_Tolid_class.select("select MAX(Number_Formol_Tld) AS Last_Num from tbl_Formol_Tld");
                    Formol_Tolid_class._Number_Formol_Tld = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Num"].ToString() != "" ? int.Parse(dtSearch.Rows[0]["Last_Num"].ToString()) + 1 : 1;
                    Formol_Tolid_class._Dt_C_Formol_Tld = Formol_Tolid_class._Dt_Up;
                    Formol_Tolid_class._Tm_C_Formol_Tld = Formol_Tolid_class._Tm_Up;
                    // Every false return is turned into an exception so that the catch rolls the
                    // whole save back.
                    if (Formol_Tolid_class.Insert_Taransaction() == false) throw new Exception();
                    // The new id is read as the highest ID_tbl_Formol_Tld inside the same
                    // transaction. The material rows below are attached to it.
                    dtSearch = Formol_Tolid_class.select_Taransaction("select MAX(ID_tbl_Formol_Tld) AS ID_tbl_Formol_Tld from tbl_Formol_Tld");
                    ID_tbl_Formol_Tld1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Formol_Tld"].ToString());
                }
                else
                {
                    // An update keeps the number and creation stamp read at load time and changes
                    // only the update stamp.
                    Formol_Tolid_class._Number_Formol_Tld = int.Parse(dtOld_Formol_Tolid.Rows[0]["Number_Formol_Tld"].ToString());
                    Formol_Tolid_class._Dt_C_Formol_Tld = dtOld_Formol_Tolid.Rows[0]["Dt_C_Formol_Tld"].ToString();
                    Formol_Tolid_class._Tm_C_Formol_Tld = dtOld_Formol_Tolid.Rows[0]["Tm_C_Formol_Tld"].ToString();
                    if (Formol_Tolid_class.Update_Taransaction() == false) throw new Exception();
                    Aglam_Tolid_class._ID_tbl_Formol_Tld = ID_tbl_Formol_Tld1;
                    // The old material rows are deleted and every grid row is reinserted below, so
                    // rows removed from the grid disappear and edited rows are rewritten.
                    if (Aglam_Tolid_class.Delete_By_ID_Formol_Tld_Taransaction() == false) throw new Exception();
                }
                // Empty replacement and percentage cells default to 0. Any other empty cell makes
                // Parse throw, and the save is rolled back.
                for (int i = 0; i < dgFormol_Tld.Rows.Count; i++)
                {
                    Aglam_Tolid_class._ID_tbl_Formol_Tld = ID_tbl_Formol_Tld1;
                    Aglam_Tolid_class._ID_tbl_Kala_Mavad = long.Parse(dgFormol_Tld["ID_tbl_Kala_Mavad", i].Value.ToString());
                    Aglam_Tolid_class._ID_tbl_Anbar_Mavad = long.Parse(dgFormol_Tld["ID_tbl_Anbar_Mavad", i].Value.ToString());
                    Aglam_Tolid_class._ID_tblVahede_Kala = int.Parse(dgFormol_Tld["ID_tblVahede_Kala", i].Value.ToString());
                    Aglam_Tolid_class._ID_tbl_Kala_Replace = long.Parse(Convert.ToString(dgFormol_Tld["ID_tbl_Kala_Replace", i].Value) == "" ? "0" : dgFormol_Tld["ID_tbl_Kala_Replace", i].Value.ToString());
                    Aglam_Tolid_class._V_Asl = double.Parse(dgFormol_Tld["V_Asl", i].Value.ToString());
                    Aglam_Tolid_class._V_Fare = double.Parse(dgFormol_Tld["V_Fare", i].Value.ToString());
                    Aglam_Tolid_class._Tedad = double.Parse(dgFormol_Tld["Tedad", i].Value.ToString());
                    Aglam_Tolid_class._Drsd_Afzayesh = int.Parse(Convert.ToString(dgFormol_Tld["Drsd_Afzayesh", i].Value) == "" ? "0" : dgFormol_Tld["Drsd_Afzayesh", i].Value.ToString());
                    Aglam_Tolid_class._Drsd_Kahesh = int.Parse(Convert.ToString(dgFormol_Tld["Drsd_Kahesh", i].Value) == "" ? "0" : dgFormol_Tld["Drsd_Kahesh", i].Value.ToString());
                    Aglam_Tolid_class._ID_tbl_SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                    if (Aglam_Tolid_class.Insert_Taransaction() == false) throw new Exception();
                }
                // The log row records only the header fields, in the same transaction as the
                // formula.
                log_class._Log_Description = "*ثبت فرمول تولید*" + Environment.NewLine;
                log_class._Log_Description += "نام : " + txtName_Formol_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "محصول : " + cmbName_Kala.Text + Environment.NewLine;
                log_class._Log_Description += "انبار : " + cmbAnbar_Product.Text + Environment.NewLine;
                log_class._Log_Description += "تعداد : " + txtTedad_Formol_Tld.Text.Trim();
                log_class._Form_Name = "فرم فرمول تولید";
                if (log_class.insert1() == false) throw new Exception();
                // The commit happens only after the header, every material row and the log row
                // have succeeded. The shared transaction is then disposed and set to null, which
                // the catch checks.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                Save_Final_Factor = "Is_Saved";
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ".فرمول تولید ثبت گردید", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Resets to a new formula. This also sets Save_Final_Factor back to Not_Saved
                // right after it was set to Is_Saved.
                Clear_TextBoxes();
            }
            catch (Exception ex)
            {
                // objTrans is null when the error came before any transactional call or after the
                // commit, for example inside Clear_TextBoxes. In the second case the commit stands
                // even though the flag below says Not_Saved.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                Save_Final_Factor = "Not_Saved";
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
