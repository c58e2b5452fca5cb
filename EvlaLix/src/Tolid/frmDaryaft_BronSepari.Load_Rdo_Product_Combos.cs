/*
 * Loads an existing record into the form, builds a global attachments table, and then locks the
 * form when any closing or date rule applies. Most data comes from
 * ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors, which is called with a procedure name,
 * an operation name, an ID, the current fiscal year and a SQL filter fragment. Two radio buttons
 * switch the form between two entry modes, and each mode enables its own set of inputs. The
 * product and source-document combos are filled only through modal search dialogs, with the
 * selected ID passed in and out through GlobalVars fields. Many handlers end by calling
 * dg_CellEndEdit(null, null) to recompute the grid, and the dtSearch field is reused as scratch
 * storage by nearly every query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        //========================================================================
        //==============================================================Load_Dt
        private void Load_Dt()
        {
            // Any exception in the steps below is shown as a message and stops the load, so
            // Check_After_Load at the end runs only when every earlier query and parse succeeds.
            try
            {
                // Stores the last-update snapshot of this record before anything else is loaded.
                dt_Old_Update_DS = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_DS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_DS_Tld", "frmDaryaft_BronSepari");

                // The first query only reads the rdo1 flag from row 0, and that flag decides which
                // of the two load variants fills dtOld_DS_Tolid. If no row comes back, Rows[0]
                // throws and the load is abandoned.
                dtOld_DS_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Dt_rdo1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_DS_Tld.ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1.ToString(), "frmDaryaft_BronSepari");
                // Convert.ToBoolean accepts "True" or "False" in any letter case; any other text,
                // including an empty string from a null column, throws and ends up in the catch.
                if (Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()) == true)
                {
                    dtOld_DS_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Dt_rdo1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_DS_Tld.ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1.ToString(), "frmDaryaft_BronSepari");
                }
                else
                {
                    dtOld_DS_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Dt_rdo2", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_DS_Tld.ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1.ToString(), "frmDaryaft_BronSepari");
                }

                //------------------------------------
                dt_Old_Update_BS = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", long.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_BS_Tld"].ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_BS_Tld", "frmSend_BronSepari");

                //------------------------------------
                Variable_ID_tbl_S1 = long.Parse(dtOld_DS_Tolid.Rows[0]["ID_tbl_S1"].ToString());
                // Loads the related row by Variable_ID_tbl_S1. Check_After_Load later reads
                // Vazyat_S1 from row 0 of this table.
                dt_Old_S = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_BronSepari");

                //------------------------------------
                ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                // The global attachments table is rebuilt from scratch on every load, so
                // attachments from a previously opened record do not carry over.
                ClassLayer.GlobalVars.dtPeyvast_Factors = new System.Data.DataTable();
                // The loop below writes cells by index 0 to 5, so these six columns must stay in
                // this order.
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Desc_Files_F", typeof(System.String));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Extention_Files_F", typeof(System.String));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Byte_Files_F", typeof(Byte[]));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ID_tbl_Files_F", typeof(System.String));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("ExistFile", typeof(System.String));
                ClassLayer.GlobalVars.dtPeyvast_Factors.Columns.Add("Path_Files_F", typeof(System.String));

                // Fetches the attachment rows stored for this record, including their file bytes.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Files", ID_tbl_DS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft_BronSepari");
                DataRow dr1;
                int i = 0;
                for (i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // The table is empty when the loop starts, so the new row lands at index i,
                    // and the positional writes below address that row.
                    dr1 = ClassLayer.GlobalVars.dtPeyvast_Factors.NewRow();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Add(dr1);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][0] = dtSearch.Rows[i]["Desc_Files_F"].ToString();
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][1] = dtSearch.Rows[i]["Extention_Files_F"].ToString();
                    // The cast needs an actual byte array. A DBNull in Byte_Files_F throws
                    // InvalidCastException, and the rest of the load, including the lock checks,
                    // is skipped.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][2] = (Byte[])(dtSearch.Rows[i]["Byte_Files_F"]);
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][3] = dtSearch.Rows[i]["ID_tbl_Files_F"].ToString();
                    // Every loaded attachment is marked "Yes" in ExistFile and gets an empty
                    // Path_Files_F, which tells these rows apart from files added later from disk.
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][4] = "Yes";
                    ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[i][5] = "";
                }

                // Runs the lock checks only after the record, its related tables and its
                // attachments are all in place, because the checks read dtOld_DS_Tolid and
                // dt_Old_S.
                Check_After_Load();
            }
            catch (Exception r)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, r.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //========================================================================
        private void Change_Enable_tools( Boolean var)
        {
            // Turns the main input controls and the Save/Delete buttons on or off together.
            try
            {
                cmbName_TarafHesab.Enabled = var;
                rdo1.Enabled = var;
                rdo2.Enabled = var;
                txtTedad_DS_Tld.Enabled = var;
                cmbName_Kala_Product.Enabled = var;
                // dg is switched here and again below; both assignments use the same value.
                dg.Enabled = var;

                btnSave.Enabled = var;
                btnDel.Enabled = var;
                dg.Enabled = var;

                // Both flag strings are set on every call, whatever the value of var, so any call
                // marks the form as saved and as closing without an update.
                Save_Final_Factor = "Is_Saved";
                Close_This_Page_Without_Update = "Close_Without_Update";

            }
            catch (Exception r)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, r.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //========================================================================
        private void Check_After_Load()
        {
            // Runs the lock checks in a fixed order. The first check that matches disables the
            // tools, shows its warning and returns, so at most one warning appears.
            try
            {
                // Looks for a document of type Ekhtetamye in the current fiscal year. Any match
                // locks the whole form, new records included.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft_BronSepari");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, "سال مالی بسته شده است." , "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //=========
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft_BronSepari");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                //=============
                if (ID_tbl_DS_Tld1 != 0)
                {
                    // A saved record locks when row 0 of dt_Old_S has Vazyat_S1 equal to the
                    // status text in this condition.
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        Change_Enable_tools(false);
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سند دریافت برون سپاری دائمی شده است، امکان ویرایش وجود ندارد", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    //===============

                    dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                    // When the year has no tbl_ReC_Bah rows, this date check is skipped and no
                    // lock applies from it.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The form locks when the date helper returns false for the pair (record
                        // date Dt_DS_Tld, End_Date).
                        if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_DS_Tolid.Rows[0]["Dt_DS_Tld"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()) == false)
                        {
                            Change_Enable_tools(false);
                            FarsiMessageBox.MsgBox.ShowMessage(0, "دریافت برون سپاری قبل از محاسبه بهای تمام شده ایجاد شده، امکان ویرایش وجود ندارد.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                    // This query is not filtered by fiscal year. It takes the Dt of the newest
                    // tbl_Anb_G row that has either ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi set.
                    dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Makes the same date comparison as above against that Dt, and a false
                        // result locks the form.
                        if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_DS_Tolid.Rows[0]["Dt_DS_Tld"].ToString(), dtSearch.Rows[0]["Dt"].ToString()) == false)
                        {
                            Change_Enable_tools(false);
                            FarsiMessageBox.MsgBox.ShowMessage(0, "دریافت برون سپاری قبل از آخرین انبار گردانی ایجاد شده، امکان ویرایش وجود ندارد.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                }
                //=============
            }
            catch (Exception r)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, r.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //========================================================================
        //========================================================================
        //========================================================================

        #region rdo1_CheckedChanged
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            // Checking rdo1 clears rdo2 and enables the rdo1-only inputs. Unchecking rdo1 disables
            // them again. Unlike rdo2's handler, this one does not recompute the grid.
            if (rdo1.Checked == true)
            {
                rdo2.Checked = false;
                txtMbg_Dstm1.Enabled = true;

                chkHaz_Shekan.Enabled = true;

                dgBed_Haz_Dstm.Enabled = true;
            }
            else
            {
                txtMbg_Dstm1.Enabled = false;
                chkHaz_Shekan.Enabled = false;
                dgBed_Haz_Dstm.Enabled = false;
            }
        }
        #endregion

        #region rdo2_CheckedChanged
        /// <summary>
        /// Checking rdo2 clears rdo1 and enables the product, warehouse, count and rdo2 amount
        /// inputs. Either branch then recomputes the grid.
        /// </summary>
        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo2.Checked == true)
            {
                rdo1.Checked = false;
                cmbName_Kala_Product.Enabled = true;
                cmbAnbar_Product.Enabled = true;
                txtTedad_DS_Tld.Enabled = true;
                txtMbg_Dstm2.Enabled = true;
                // i here is the class field, not a local. Load_tbl_BS_Tld uses the same field as
                // its loop counter.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Resets each row's Fi cell from Fi1. Fi1 holds the value loaded from
                    // Fi_Sadere, so switching to rdo2 discards edits made to Fi.
                    dg["Fi", i].Value = dg["Fi1", i].Value.ToString();
                }
            }
            else
            {
                cmbName_Kala_Product.Enabled = false;
                cmbAnbar_Product.Enabled = false;
                txtTedad_DS_Tld.Enabled = false;
                txtMbg_Dstm2.Enabled = false;

            }
            dg_CellEndEdit(null, null);
        }
        #endregion

        /// <summary>
        /// Leaving the total box triggers a grid recomputation.
        /// </summary>
        private void txtMbg_Dstm_Leave(object sender, EventArgs e)
        {
            dg_CellEndEdit(null, null);
        }
        //========================================================================
        private void txtMbg_Dstm1_Leave(object sender, EventArgs e)
        {
            // In rdo1 mode the entered amount becomes the total directly, and the grid is then
            // recomputed.
            txtMbg_Dstm.Text = txtMbg_Dstm1.Text;
            dg_CellEndEdit(null, null);
        }
        //========================================================================
        private void txtMbg_Dstm2_Leave(object sender, EventArgs e)
        {
            // In rdo2 mode the total is the unit amount times the count; for example "1,500" and
            // "3" give 4500. Commas are stripped only from the amount, and an empty count makes
            // double.Parse throw. No recomputation happens here.
            txtMbg_Dstm.Text = (double.Parse(txtMbg_Dstm2.Text.Trim().Replace(",", "")) * double.Parse(txtTedad_DS_Tld.Text.Trim())).ToString();
        }
        //========================================================================
        private void txtTedad_DS_Tld_Leave(object sender, EventArgs e)
        {
            // Gives the same product as the txtMbg_Dstm2 handler, so editing either factor
            // refreshes the total.
            txtMbg_Dstm.Text = (double.Parse(txtMbg_Dstm2.Text.Trim().Replace(",", "")) * double.Parse(txtTedad_DS_Tld.Text.Trim())).ToString();
        }
        //========================================================================
        private void chkHaz_Shekan_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox changes the grid totals, so they are recomputed.
            dg_CellEndEdit(null, null);
        }
        //========================================================================
        #region cmbName_Kala_Mavad
        #region Kala_Product
        private void cmbName_Kala_Product_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens the product search dialog. The current ID goes in through
                // Global_ID_tbl_Kala, and the dialog leaves its choice in that same field.
                if (e.KeyCode == Keys.Space)
                {
                    // An empty ID box is treated as 0 so that long.Parse does not throw.
                    if (txtID_tbl_Kala_Product.Text.Trim() == "") txtID_tbl_Kala_Product.Text = "0";
                    ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Kala_Product.Text);
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    // Places the dialog just below the combo, shifted 432 pixels left of the
                    // combo's right edge, and converts the point to screen coordinates for the
                    // dialog's Location.
                    Point point = new Point(cmbName_Kala_Product.Right - 432, cmbName_Kala_Product.Bottom + 32);
                    Point client = this.PointToScreen(point);
                    EvlaLix.Search_Select.frmSearch_Select_Kala frm = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                    frm.Location = client;
                    frm.ShowDialog();
                    // A result of 0 means nothing was chosen, so the name and code boxes are
                    // cleared. Any other ID is looked up in tbl_Kala for its name and code.
                    txtID_tbl_Kala_Product.Text = ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString();
                    if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        cmbName_Kala_Product.Text = "";
                        txtCode_Kala_Product.Text = "";
                    }
                    else
                    {
                        dtSearch = s1_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                        cmbName_Kala_Product.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                        txtCode_Kala_Product.Text = dtSearch.Rows[0]["Code_Kala"].ToString();
                    }

                    // The warehouse list depends on the product ID that was just written, so it is
                    // reloaded before focus moves to the warehouse combo.
                    Load_Cmb_Anbar_Product();
                    cmbAnbar_Product.SelectAll();
                    cmbAnbar_Product.Focus();
                }
                // Return skips the dialog and moves straight on to the warehouse combo.
                if (e.KeyCode == Keys.Return)
                {
                    cmbAnbar_Product.SelectAll();
                    cmbAnbar_Product.Focus();
                }
                // Backspace, Delete, Ctrl+V and Ctrl+X are blocked, so the product text can only
                // change through the dialog and always stays in step with the stored ID.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
            }
            catch (Exception err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //===================================
        private void cmbName_Kala_Product_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Opening the drop-down runs the same select-and-refresh sequence as the Space key
                // path.
                if (txtID_tbl_Kala_Product.Text.Trim() == "") txtID_tbl_Kala_Product.Text = "0";
                ClassLayer.GlobalVars.Global_ID_tbl_Kala = long.Parse(txtID_tbl_Kala_Product.Text);
                ClassLayer.GlobalVars.Global_Search_Str = "";
                Point point = new Point(cmbName_Kala_Product.Right - 432, cmbName_Kala_Product.Bottom + 32);
                Point client = this.PointToScreen(point);
                EvlaLix.Search_Select.frmSearch_Select_Kala frm = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                frm.Location = client;
                frm.ShowDialog();
                txtID_tbl_Kala_Product.Text = ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString();
                if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    cmbName_Kala_Product.Text = "";
                    txtCode_Kala_Product.Text = "";
                }
                else
                {
                    dtSearch = s1_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                    cmbName_Kala_Product.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                    txtCode_Kala_Product.Text = dtSearch.Rows[0]["Code_Kala"].ToString();
                }

                Load_Cmb_Anbar_Product();
                cmbAnbar_Product.SelectAll();
                cmbAnbar_Product.Focus();
            }
            catch (Exception err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region cmbName_Kala_KeyPress
        /// <summary>
        /// Swallows every typed character in the listed categories. Characters outside all of them,
        /// such as combining marks, still reach the combo. Together with the KeyDown filter, this
        /// keeps the text read-only for typing.
        /// </summary>
        private void cmbName_Kala_Product_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) == true) e.Handled = true;
            else if (char.IsControl(e.KeyChar) == true) e.Handled = true;
            else if (char.IsLetter(e.KeyChar) == true) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar) == true) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar) == true) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar) == true) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar) == true) e.Handled = true;
            else e.Handled = false;
        }
        #endregion
        #endregion
        //========================================================================
        #region Load_Cmb_Anbar_Product
        private void Load_Cmb_Anbar_Product()
        {
            try
            {
                // With no product selected, the warehouse binding is removed, but only when the
                // old table still has rows. An existing empty table stays bound.
                if (txtID_tbl_Kala_Product.Text == "0" || txtID_tbl_Kala_Product.Text == string.Empty)
                {
                    if (dtAnbar_Product != null)
                        if (dtAnbar_Product.Rows.Count > 0)
                        {
                            dtAnbar_Product.Clear(); dtAnbar_Product = null;
                            cmbAnbar_Product.DataSource = null;
                        }
                }
                else
                {
                    // Fetches the warehouses for the product ID through the "split_string"
                    // operation, keyed by that ID and the current fiscal year.
                    dtAnbar_Product = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "split_string", long.Parse(txtID_tbl_Kala_Product.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmFormol_Tolid");

                    // The table is bound first, and then DisplayMember and ValueMember tell the
                    // combo to show Name_Anbar while returning ID_tbl_Anbar.
                    cmbAnbar_Product.DataSource = dtAnbar_Product;
                    cmbAnbar_Product.DisplayMember = "Name_Anbar";
                    cmbAnbar_Product.ValueMember = "ID_tbl_Anbar";
                    // Selects the first warehouse by default when there is at least one, so a
                    // product always starts with a warehouse chosen if any exists.
                    if (dtAnbar_Product.Rows.Count > 0) cmbAnbar_Product.SelectedIndex = 0;
                }
            }
            catch (Exception err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        //========================================================================
        #region Load_tbl_BS_Tld
        private void Load_tbl_BS_Tld(long ID_tbl_BS_Tld1)
        {
            try
            {
                // The grid is emptied first so that each row added below has index i, matching the
                // row index in dtOld_BS_Tolid used by the per-row combo loaders.
                dg.DataSource = null;
                dg.Rows.Clear();
                //------------------------------------
                dt_Old_Update_BS = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_BS_Tld1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_BS_Tld", "frmDaryaft_BronSepari");

                //------------------------------------
                dtOld_BS_Tolid = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BS_Tld", "Load_Dt", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_BS_Tld.ID_tbl_BS_Tld=" + ID_tbl_BS_Tld1.ToString(), "frmDaryaft_BronSepari");
                // The header fields come from row 0. An empty result throws here and ends the load
                // with the grid already cleared.
                cmbtbl_BS_Tld.Text = dtOld_BS_Tolid.Rows[0]["Number_BS_Tld"].ToString();
                txtID_tbl_BS_Tld.Text = dtOld_BS_Tolid.Rows[0]["ID_tbl_BS_Tld"].ToString();
                cmbName_TarafHesab.Text = dtOld_BS_Tolid.Rows[0]["Name_TarafHesab"].ToString();
                txtID_tbl_TarafHesab.Text = dtOld_BS_Tolid.Rows[0]["ID_tbl_TarafHesab"].ToString();
                txtCode_TarafHesab.Text = dtOld_BS_Tolid.Rows[0]["Code_TarafHesab"].ToString();
                // Keeps one Tedad value for each loaded row, in row order, alongside the grid.
                Tedad_Radif_Nahayi = new double[dtOld_BS_Tolid.Rows.Count];
                for (i = 0; i < dtOld_BS_Tolid.Rows.Count; i++)
                {
                    Tedad_Radif_Nahayi[i] = double.Parse(dtOld_BS_Tolid.Rows[i]["Tedad"].ToString());
                    // The values are positional and must follow the grid's column order. Two cells
                    // are left null for the unit and warehouse combo cells, which the loaders
                    // below fill, and Fi_Sadere is supplied twice.
                    dg.Rows.Add("",
                        dtOld_BS_Tolid.Rows[i]["Code_Kala"].ToString(),
                        dtOld_BS_Tolid.Rows[i]["Name_Kala"].ToString(),
                        null, null,
                        dtOld_BS_Tolid.Rows[i]["V_Asl"].ToString(),
                        dtOld_BS_Tolid.Rows[i]["V_Fare"].ToString(),
                        dtOld_BS_Tolid.Rows[i]["Tedad"].ToString(),
                        "0",
                        dtOld_BS_Tolid.Rows[i]["Fi_Sadere"].ToString(),
                        dtOld_BS_Tolid.Rows[i]["Fi_Sadere"].ToString(),
                        dtOld_BS_Tolid.Rows[i]["Mablagh_Sadere"].ToString(),
                        dtOld_BS_Tolid.Rows[i]["ID_tbl_Kala"].ToString(),
                        dtOld_BS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString(),
                        dtOld_BS_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString(),
                        dtOld_BS_Tolid.Rows[i]["ID_tbl_F_Aglm"].ToString(), "False");

                    // Fills this row's unit and warehouse combo cells for its product,
                    // preselecting the stored unit ID and warehouse ID.
                    Load_cmbVahed_DG(dg["ID_tbl_Kala_Mavad", i].Value.ToString(), i, dtOld_BS_Tolid.Rows[i]["ID_tblVahede_Kala"].ToString());

                    Load_cmbAnbar_DG(dg["ID_tbl_Kala_Mavad", i].Value.ToString(), i, dtOld_BS_Tolid.Rows[i]["ID_tbl_Anbar"].ToString());
                    //=====================
                }
                // Recomputes totals once all rows are in.
                dg_CellEndEdit(null, null);
            }
            catch (Exception err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
        //========================================================================
        private void cmbtbl_BS_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens the linked-record search. The current ID text goes in through
                // Global_ID_tbl as a string, and the dialog's choice comes back the same way.
                if (e.KeyCode == Keys.Space)
                {
                    ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_BS_Tld.Text;
                    //----
                    Point point = new Point(cmbtbl_BS_Tld.Right - 64, cmbtbl_BS_Tld.Bottom + 33);
                    Point client = this.PointToScreen(point);
                    EvlaLix.Search_Select.frmSearch_Select_DP frm = new Search_Select.frmSearch_Select_DP("tbl_BS_Tld");
                    frm.Location = client;
                    frm.ShowDialog();
                    txtID_tbl_BS_Tld.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    // The string "0" means no selection. The grid and every linked field are reset
                    // to their empty defaults: the ID boxes get "0", and the name, code and count
                    // boxes get "".
                    if (ClassLayer.GlobalVars.Global_ID_tbl == "0")
                    {
                        dtOld_DS_Tolid.Dispose();
                        dg.DataSource = null;
                        dg.Rows.Clear();

                        cmbtbl_BS_Tld.Text = "";
                        txtID_tbl_BS_Tld.Text = "0";
                        txtID_tbl_Kala_Product.Text = "0";
                        cmbName_Kala_Product.Text = "";
                        txtCode_Kala_Product.Text = "";
                        txtTedad_DS_Tld.Text = "";
                        txtMbg_Dstm2.Text = "0";
                        txtID_tbl_TarafHesab.Text = "0";
                        cmbName_TarafHesab.Text = "";
                        txtCode_TarafHesab.Text = "";
                    }
                    else Load_tbl_BS_Tld(long.Parse(ClassLayer.GlobalVars.Global_ID_tbl));
                }
                // As with the product combo, deleting and pasting are blocked so the text is
                // changed only by the dialog.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
            }
            catch (Exception err)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //========================================================================
        //========================================================================
        private void cmbtbl_BS_Tld_DropDown(object sender, EventArgs e)
        {
            // Opening the drop-down runs the same search-and-load sequence as the Space key.
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_BS_Tld.Text;
            //----
            Point point = new Point(cmbtbl_BS_Tld.Right - 64, cmbtbl_BS_Tld.Bottom + 33);
            Point client = this.PointToScreen(point);
            EvlaLix.Search_Select.frmSearch_Select_DP frm = new Search_Select.frmSearch_Select_DP("tbl_BS_Tld");
            frm.Location = client;
            frm.ShowDialog();
            txtID_tbl_BS_Tld.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            if (ClassLayer.GlobalVars.Global_ID_tbl == "0")
            {
                dtOld_DS_Tolid.Dispose();
                dg.DataSource = null;
                dg.Rows.Clear();

                cmbtbl_BS_Tld.Text = "";
                txtID_tbl_BS_Tld.Text = "0";
                txtID_tbl_Kala_Product.Text = "0";
                cmbName_Kala_Product.Text = "";
                txtCode_Kala_Product.Text = "";
                txtTedad_DS_Tld.Text = "";
                txtMbg_Dstm2.Text = "0";
                txtID_tbl_TarafHesab.Text = "0";
                cmbName_TarafHesab.Text = "";
                txtCode_TarafHesab.Text = "";
            }
            else Load_tbl_BS_Tld(long.Parse(ClassLayer.GlobalVars.Global_ID_tbl));
        }
        //========================================================================
        //========================================================================
        #region cmbName_KeyPress
        private void cmbtbl_BS_Tld_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocks typed characters in these categories in the same way as the product combo's
            // KeyPress handler.
            if (char.IsDigit(e.KeyChar) == true) e.Handled = true;
            else if (char.IsControl(e.KeyChar) == true) e.Handled = true;
            else if (char.IsLetter(e.KeyChar) == true) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar) == true) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar) == true) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar) == true) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar) == true) e.Handled = true;
            else e.Handled = false;
        }
        #endregion
        //========================================================================
    }
}
