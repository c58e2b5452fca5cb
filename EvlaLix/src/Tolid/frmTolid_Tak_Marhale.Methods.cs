/*
 * Runs a single-stage production form end to end. It loads the production number, lines,
 * warehouses and units, then copies a chosen formula's product and material rows into dg.
 * dg_CellEndEdit recomputes every material row's quantity, stock and cost into the fields
 * Tedad_Radif_Gabl_Afzayesh_Kahesh, Tedad_Radif_Nahayi and Mablagh_Bahaye_Tamam_Shode, and Calc_Fi
 * and the save read those fields. Write_TK_Tld works inside the shared DataAccessLayer
 * transaction: header, material rows through Write_Aglm, product row, cost lines, voucher lines
 * through Write_Sanad, attachments and log, then a commit, or a rollback that also restores the
 * grid's row ids. Most helpers write into the shared dtSearch and dtSearch1 fields, so each call
 * overwrites what its caller last read there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.Tolid
{
    public partial class frmTolid_Tak_Marhale : Form
    {
        // Product row of the items table (the materials are "tbl_TK_Tld_snd"), the names the
        // goods' reports, the stock counts and the ledger's double-click read.
        const string Type_Product = "tbl_TK_Tld_Dr";

        #region Load
        // The next production number is the fiscal year's highest number plus one.
        void Create_Number()
        {
            try
            {
                // An opened saved production (ID_tbl_TK_Tld1 above 0) keeps its own number; only a
                // new one gets a fresh number.
                if (ID_tbl_TK_Tld1 > 0) return;
                // The result lands in the shared dtSearch field, which any later helper call
                // overwrites.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_TK_Tld", "Last_Num", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");
                // An empty result or an empty Last_Num falls back to 1; otherwise, for example,
                // Last_Num 41 gives 42. A non-numeric Last_Num makes long.Parse throw, and the
                // catch only shows the message, so the textbox keeps its previous text.
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Num"].ToString() != "")
                    txtNumber_TK_Tld.Text = (long.Parse(dtSearch.Rows[0]["Last_Num"].ToString()) + 1).ToString();
                else
                    txtNumber_TK_Tld.Text = "1";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // The active production lines, and any line this year's productions already use.
        void Load_CmbKhat()
        {
            try
            {
                // The union merges the active lines with every line already used by this fiscal
                // year's productions, so a saved production whose line has since been deactivated
                // still finds it in the list. A line that is both active and used appears once,
                // because union removes duplicates.
                dtKhat = s1_class.select(@"SELECT ID_tbl_Khat_Tld,Name_Khat_Tld from tbl_Khat_Tld where State=N'True'
                                           union
                                           SELECT tbl_TK_Tld.ID_tbl_Khat_Tld,Name_Khat_Tld from tbl_Khat_Tld
                                           inner join tbl_TK_Tld on tbl_TK_Tld.ID_tbl_Khat_Tld=tbl_Khat_Tld.ID_tbl_Khat_Tld
                                           where tbl_TK_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // DisplayMember and ValueMember make SelectedValue return ID_tbl_Khat_Tld, which
                // Write_TK_Tld later parses as an int.
                cmbKhat_Tld.DataSource = dtKhat;
                cmbKhat_Tld.DisplayMember = "Name_Khat_Tld";
                cmbKhat_Tld.ValueMember = "ID_tbl_Khat_Tld";
                // With no rows nothing is selected; SelectedValue then stays null, and
                // Check_TextBoxs rejects the save.
                if (dtKhat.Rows.Count > 0) cmbKhat_Tld.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // The warehouses the product may be stored in.
        private void Load_Cmb_Anbar_Product()
        {
            try
            {
                // With no product (empty text or "0"), the list is cleared so warehouses of a
                // previously chosen product don't linger. SelectedValue then becomes null, which
                // Check_TextBoxs reports.
                if (txtID_tbl_Kala_Product.Text == "0" || txtID_tbl_Kala_Product.Text == string.Empty)
                {
                    cmbAnbar_Product.DataSource = null;
                    return;
                }
                // The product id goes in as a long. The rows that come back must carry Name_Anbar
                // and ID_tbl_Anbar for the binding below.
                dtAnbar_Product = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "split_string", long.Parse(txtID_tbl_Kala_Product.Text), GlobalVars.Global_ID_tbl_SalMaly, "", "frmTolid_Tak_Marhale");
                cmbAnbar_Product.DataSource = dtAnbar_Product;
                cmbAnbar_Product.DisplayMember = "Name_Anbar";
                cmbAnbar_Product.ValueMember = "ID_tbl_Anbar";
                // The first warehouse is preselected; an empty table leaves no selection.
                if (dtAnbar_Product.Rows.Count > 0) cmbAnbar_Product.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // The product's main unit and its secondary units.
        private void Load_CmbVahed()
        {
            try
            {
                // As with the warehouse list, a missing product clears the units so that
                // CmbVahed.SelectedValue is null.
                if (txtID_tbl_Kala_Product.Text == "0" || txtID_tbl_Kala_Product.Text == string.Empty)
                {
                    CmbVahed.DataSource = null;
                    return;
                }
                // The OR join with distinct collects every unit that is a main or a secondary unit
                // in any of the product's tbl_Zarayeb rows, and lists each once even when several
                // rows share the same main unit.
                dtVahed = s1_class.select(@"select distinct tblVahede_Kala.ID_tblVahede_Kala,Vahede_Name from tbl_Zarayeb
                                            inner join tblVahede_Kala on tblVahede_Kala.ID_tblVahede_Kala=tbl_Zarayeb.ID_tblVahede_Asli or tblVahede_Kala.ID_tblVahede_Kala=tbl_Zarayeb.ID_tblVahede_Farei
                                            where ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala_Product.Text).ToString());
                CmbVahed.DataSource = dtVahed;
                CmbVahed.DisplayMember = "Vahede_Name";
                CmbVahed.ValueMember = "ID_tblVahede_Kala";
                // The main unit of the product's first tbl_Zarayeb row becomes the default
                // selection. Without any row, the combo keeps whatever the binding selected.
                dtSearch = s1_class.select("select top(1) ID_tblVahede_Asli from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala_Product.Text).ToString());
                if (dtSearch.Rows.Count > 0) CmbVahed.SelectedValue = int.Parse(dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString());
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fills the unit list of one material row with its secondary units and its main unit
        // last, and shows the chosen unit ("0" picks the main unit).
        private void Load_cmbVahed_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Vahede)
        {
            try
            {
                // arr_Vahed is a field; it is cleared first so that an early return leaves it null
                // instead of holding the previous row's units.
                arr_Vahed = null;
                // This query gives the secondary unit names; the next one gives the main unit
                // name, taken once.
                dtSearch = s1_class.select(@"select Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                dtSearch1 = s1_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                // Only when both queries are empty does it warn and return, leaving the cell's
                // list and value untouched.
                if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The array size is the secondary count plus one slot for the main unit; two
                // secondary units, for example, give length 3 with the main unit at index 2.
                arr_Vahed = new string[dtSearch.Rows.Count + dtSearch1.Rows.Count];
                int i = 0;
                for (i = 0; i < dtSearch.Rows.Count; i++)
                    arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                // After the loop, i equals the secondary count, so the main unit goes into the
                // last slot and arr_Vahed[i] below selects it.
                arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
                // The combo cell is bound to plain names, so the cell value is a unit name, not an
                // id; dg_CellEndEdit maps the name back to ID_tblVahede_Kala.
                DataGridViewComboBoxCell cmb = dg["Vahede_Name", Row_Index] as DataGridViewComboBoxCell;
                cmb.DataSource = arr_Vahed;
                // "0" means no stored unit, so the main unit is shown; any other value is an id
                // looked up for its name.
                if (ID_Selected_Vahede != "0")
                {
                    // An id missing from tblVahede_Kala gives no row, so the Rows[0] access throws
                    // and the catch shows the message without changing the cell.
                    dtSearch = s1_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
                    dg["Vahede_Name", Row_Index].Value = dtSearch.Rows[0]["Vahede_Name"].ToString();
                }
                else
                    dg["Vahede_Name", Row_Index].Value = arr_Vahed[i];
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fills the warehouse list of one material row and shows the chosen warehouse.
        private void Load_cmbAnbar_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Anbar)
        {
            try
            {
                // Every row of tbl_Anbar is offered; the list is built from names only, and
                // dg_CellEndEdit maps the chosen name back to ID_tbl_Anbar_Mavad.
                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar");
                string[] arr_Anbar = new string[dtSearch.Rows.Count];
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                    arr_Anbar[i] = dtSearch.Rows[i]["Name_Anbar"].ToString();
                DataGridViewComboBoxCell cmb = dg["Name_Anbar_Mavad", Row_Index] as DataGridViewComboBoxCell;
                cmb.DataSource = arr_Anbar;
                // An id with no warehouse, such as 0, falls back to the first name in the list; an
                // empty tbl_Anbar leaves the cell value as it was.
                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(ID_Selected_Anbar));
                if (dtSearch.Rows.Count > 0)
                    dg["Name_Anbar_Mavad", Row_Index].Value = dtSearch.Rows[0]["Name_Anbar"].ToString();
                else if (arr_Anbar.Length > 0)
                    dg["Name_Anbar_Mavad", Row_Index].Value = arr_Anbar[0];
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Takes the formula the user chose: its product, quantity, wage and material rows.
        private void Load_Formol(long ID_tbl_Formol_Tld)
        {
            // Clearing first makes grid row i line up with formula row i. Load_cmbVahed_DG,
            // Load_cmbAnbar_DG and the scaling in dg_CellEndEdit all depend on that alignment.
            dg.Rows.Clear();
            txtID_tbl_Formol_Tld.Text = ID_tbl_Formol_Tld.ToString();
            // An id of 0 clears only the formula fields; the grid stays empty and the product
            // fields keep their values.
            if (ID_tbl_Formol_Tld == 0)
            {
                cmbFormol_Tld.Text = "";
                txtNumber_Formol_Tld.Text = "";
                txtTedad_Formol_Tld.Text = "";
                txtMblg_Dastmozd_Tld.Text = "0";
                return;
            }
            // dtFormol_Tolid is a field holding one row per material, each also carrying the
            // formula-level columns. Rows[0] supplies the header values here, and dg_CellEndEdit
            // and Write_Sanad read the field later.
            dtFormol_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "SelectList1", 0, GlobalVars.Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + ID_tbl_Formol_Tld.ToString(), "frmTolid_Tak_Marhale");
            // No rows: the method returns with the grid empty and the formula id set, but the
            // name, number and quantity boxes keep their old text.
            if (dtFormol_Tolid.Rows.Count <= 0) return;
            cmbFormol_Tld.Text = dtFormol_Tolid.Rows[0]["Name_Formol_Tld"].ToString();
            txtNumber_Formol_Tld.Text = dtFormol_Tolid.Rows[0]["Number_Formol_Tld"].ToString();
            txtTedad_Formol_Tld.Text = dtFormol_Tolid.Rows[0]["Tedad_Formol_Tld"].ToString();
            txtMblg_Dastmozd_Tld.Text = dtFormol_Tolid.Rows[0]["Mblg_Dastmozd_Tld"].ToString();
            cmbName_Kala_Product.Text = dtFormol_Tolid.Rows[0]["Name_Kala"].ToString();
            txtCode_Kala_Product.Text = dtFormol_Tolid.Rows[0]["Code_Kala"].ToString();
            txtID_tbl_Kala_Product.Text = dtFormol_Tolid.Rows[0]["ID_tbl_Kala_Product"].ToString();
            // The product id must already be in txtID_tbl_Kala_Product, because both loaders read
            // it from there.
            Load_Cmb_Anbar_Product();
            Load_CmbVahed();
            // The produced quantity starts equal to the formula's quantity with no secondary
            // amount. The first scaling in dg_CellEndEdit therefore uses factor 1 and keeps the
            // formula's material quantities.
            txtV_Asl_TK_Tld.Text = txtTedad_Formol_Tld.Text;
            txtV_Fare_TK_Tld.Text = "0";
            txtTedad_TK_Tld.Text = txtTedad_Formol_Tld.Text;
            for (int i = 0; i < dtFormol_Tolid.Rows.Count; i++)
            {
                DataRow r = dtFormol_Tolid.Rows[i];
                // The positional values must follow dg's column order. The two nulls are the combo
                // cells filled by the two loader calls that follow, and the quantities start from
                // the formula's V_Asl and V_Fare.
                dg.Rows.Add("", r["Code_Kala_Mavad"].ToString(), r["Name_Kala_Mavad"].ToString(), null, null, r["V_Asl"].ToString(), r["V_Fare"].ToString(),
                            "0", "0", "0", "0", "0", "0", "0", "0", "0",
                            r["ID_tbl_Kala_Mavad"].ToString(), r["ID_tbl_Anbar_Mavad"].ToString(), r["ID_tblVahede_Kala"].ToString(), "0", "False");
                // Row index i is valid here because the grid was cleared and exactly one row is
                // added per iteration.
                Load_cmbVahed_DG(r["ID_tbl_Kala_Mavad"].ToString(), i, r["ID_tblVahede_Kala"].ToString());
                Load_cmbAnbar_DG(r["ID_tbl_Kala_Mavad"].ToString(), i, r["ID_tbl_Anbar_Mavad"].ToString());
            }
            // Null arguments mark a programmatic run: every row is recomputed, percentages drive
            // the waste and extra counts, and Save_Final_Factor is not set to Not_Saved.
            dg_CellEndEdit(null, null);
        }

        // A saved production opened read-only, or in a closed year, keeps its controls locked.
        private void Change_Enable_tools(Boolean var)
        {
            cmbFormol_Tld.Enabled = var;
            cmbSarbar_Tld.Enabled = var;
            cmbKhat_Tld.Enabled = var;
            txtDt_TK_Tld.Enabled = var;
            txtDc_TK_Tld.Enabled = var;
            cmbName_Kala_Product.Enabled = var;
            cmbAnbar_Product.Enabled = var;
            CmbVahed.Enabled = var;
            txtV_Asl_TK_Tld.Enabled = var;
            txtV_Fare_TK_Tld.Enabled = var;
            chkMohasebe_Tedad_Mavad.Enabled = var;
            rdoHaz1.Enabled = var;
            rdoHaz2.Enabled = var;
            // The grids take ReadOnly, the inverse of var, so passing false locks editing in both.
            dg.ReadOnly = !var;
            dgHaz.ReadOnly = !var;
            btnAdd_Row.Enabled = var;
            btnDel_Row.Enabled = var;
            btnAdd_Haz.Enabled = var;
            btnDel_Haz.Enabled = var;
            btnSave.Enabled = var;
            // Both flags are set whatever var is. Passing true therefore also marks the form
            // saved, until a user edit in either grid sets Not_Saved again.
            Save_Final_Factor = "Is_Saved";
            Close_This_Page_Without_Update = "Close_Without_Update";
        }

        // A saved production cannot change once the year is closed, its voucher is final, or a
        // cost recalculation or stock count came after its date.
        private void Check_After_Load()
        {
            try
            {
                // The checks run from the broadest to the narrowest, and each lock returns, so at
                // most one warning shows. The two year-level checks come before the ID_tbl_TK_Tld1
                // test, so they lock a new production too.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmTolid_Tak_Marhale");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    MsgBox.ShowMessage(0, "سال مالی بسته شده است.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmTolid_Tak_Marhale");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    MsgBox.ShowMessage(0, "عملیات بستن حساب های سود و زیانی صورت گرفته است.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The remaining checks read dt_Old_S and dtOld_TK_Tolid, which describe a saved
                // production, so a new one stops here.
                if (ID_tbl_TK_Tld1 == 0) return;
                // The voucher row's Vazyat_S1 is compared with one fixed status text; any other
                // status lets the checks continue.
                if (dt_Old_S.Rows.Count > 0 && dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    Change_Enable_tools(false);
                    MsgBox.ShowMessage(0, ".سند تولید دائمی شده است، امکان ویرایش وجود ندارد", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The year's newest tbl_ReC_Bah row, by id, is compared with the saved production
                // date. The form locks when Check_Date_IS_LowerEqual_Or_No returns false for that
                // pair.
                dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0 && !tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_TK_Tolid.Rows[0]["Dt_TK_Tld"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()))
                {
                    Change_Enable_tools(false);
                    MsgBox.ShowMessage(0, "تولید قبل از محاسبه بهای تمام شده ایجاد شده، امکان ویرایش وجود ندارد.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // The newest tbl_Anb_G row with a nonzero ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi is
                // taken; this query has no fiscal-year filter. The last lock needs no return
                // because nothing follows it.
                dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0 && !tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_TK_Tolid.Rows[0]["Dt_TK_Tld"].ToString(), dtSearch.Rows[0]["Dt"].ToString()))
                {
                    Change_Enable_tools(false);
                    MsgBox.ShowMessage(0, "تولید قبل از آخرین انبار گردانی ایجاد شده، امکان ویرایش وجود ندارد.", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Calculation
        /// <summary>
        /// Parses any value after stripping thousands commas, using the current culture. Null,
        /// empty or unparsable text gives 0: for example, "1,250.5" gives 1250.5 and "abc" gives 0.
        /// Callers rely on this never throwing.
        /// </summary>
        static double Num(object Value)
        {
            double d;
            return Value != null && double.TryParse(Value.ToString().Replace(",", ""), out d) ? d : 0;
        }

        // The overhead rate of the formula for the chosen rate level (tbl_Sarbar_Tld Rate1..4).
        double Sarbar_Rate()
        {
            // With no formula id it returns 0 before any query is made.
            if (Num(txtID_tbl_Formol_Tld.Text) <= 0) return 0;
            // The rates land in dtSearch1, the same field Last_Fi and Last_Mnd overwrite.
            dtSearch1 = s1_class.select("select * from tbl_Sarbar_Tld where ID_tbl_Formol_Tld=" + long.Parse(txtID_tbl_Formol_Tld.Text).ToString());
            // Only combo indexes 0 to 3 map to a column, and index k reads Rate(k+1), so index 2
            // reads Rate3. Having no rate row, no selection or a fifth entry gives 0.
            if (dtSearch1.Rows.Count <= 0 || cmbSarbar_Tld.SelectedIndex < 0 || cmbSarbar_Tld.SelectedIndex > 3) return 0;
            return Num(dtSearch1.Rows[0]["Rate" + (cmbSarbar_Tld.SelectedIndex + 1).ToString()]);
        }

        // The materials' total, and the product's unit cost: materials plus overhead and wage (first cost option) or plus
        // the cost lines (second option), over the produced quantity.
        void Calc_Fi()
        {
            double Tedad = Num(txtTedad_TK_Tld.Text);
            // With the first option, overhead and wage both scale with the quantity. For example,
            // rate 500 and wage 200 at quantity 10 give 7000; with the second option the cost-line
            // total is used as it is.
            double Haz = rdoHaz2.Checked ? Num(txtMblg_Haz.Text) : Sarbar_Rate() * Tedad + Num(txtMblg_Dastmozd_Tld.Text) * Tedad;
            // Mablagh_Bahaye_Tamam_Shode must already have been summed by dg_CellEndEdit or
            // Write_TK_Tld; this method only formats it.
            txtMablagh_Bahaye_Tamam_Shode.Text = Math.Round(Mablagh_Bahaye_Tamam_Shode).ToString();
            // For example, materials of 93000 plus 7000 over quantity 10 give a unit cost of
            // 10000. A zero or negative quantity shows 0 instead of dividing.
            txtFi.Text = Tedad > 0 ? Math.Round((Mablagh_Bahaye_Tamam_Shode + Haz) / Tedad).ToString() : "0";
        }

        // Each material row: the base quantity (the formula's, scaled to the produced quantity
        // when asked, else as typed) in main units, less the waste and plus the extra (counts,
        // or percentages of the base), its stock up to the production date and its cost at the
        // last unit cost.
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // i is declared outside the try so that the FormatException handler can name the row
            // that failed as i+1.
            int i = 0;
            try
            {
                // A null e means a full programmatic recompute with no edited column.
                string Column = e == null ? "" : dg.Columns[e.ColumnIndex].Name;
                // Both arrays are rebuilt at the grid's size on every run; skipped rows keep 0 in
                // both, and Write_TK_Tld reads them by row index.
                Tedad_Radif_Gabl_Afzayesh_Kahesh = new double[dg.Rows.Count];
                Tedad_Radif_Nahayi = new double[dg.Rows.Count];
                // The total restarts at 0 and is rebuilt from every row below.
                Mablagh_Bahaye_Tamam_Shode = 0;
                double Tedad_Formol = Num(txtTedad_Formol_Tld.Text);
                double Tedad_Product = Num(txtTedad_TK_Tld.Text);
                // A saved production, opened with no formula picked, reads its formula's rows here.
                if (dtFormol_Tolid.Rows.Count == 0 && Num(txtID_tbl_Formol_Tld.Text) > 0)
                    dtFormol_Tolid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "SelectList1", 0, GlobalVars.Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + long.Parse(txtID_tbl_Formol_Tld.Text).ToString(), "frmTolid_Tak_Marhale");
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Rows without a positive material id, such as a freshly added empty row, are
                    // skipped entirely, so their quantity and cost cells are not refreshed.
                    if (dg["ID_tbl_Kala_Mavad", i].Value == null || Num(dg["ID_tbl_Kala_Mavad", i].Value) <= 0) continue;
                    if (dg["Vahede_Name", i].Value != null && dg["Vahede_Name", i].Value.ToString() != "")
                    {
                        // The combo holds names, so the name is mapped back to its id; quotes are
                        // doubled for the SQL literal. If two units share a name, whichever row
                        // comes back first supplies the id.
                        dtSearch = s1_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + dg["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0) dg["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                    }
                    if (dg["Name_Anbar_Mavad", i].Value != null && dg["Name_Anbar_Mavad", i].Value.ToString() != "")
                    {
                        // The same name-to-id mapping is applied to the row's warehouse.
                        dtSearch = s1_class.select("select ID_tbl_Anbar from tbl_Anbar where Name_Anbar=N'" + dg["Name_Anbar_Mavad", i].Value.ToString().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0) dg["ID_tbl_Anbar_Mavad", i].Value = dtSearch.Rows[0]["ID_tbl_Anbar"].ToString();
                    }
                    // Scaling applies only while the checkbox is ticked, the formula quantity is
                    // positive, and grid row i still holds the same material as formula row i. A
                    // row inserted or deleted above shifts that alignment, and the typed quantity
                    // is then kept.
                    if (chkMohasebe_Tedad_Mavad.Checked && Tedad_Formol > 0 && i < dtFormol_Tolid.Rows.Count && dtFormol_Tolid.Columns.Contains("ID_tbl_Kala_Mavad")
                        && dtFormol_Tolid.Rows[i]["ID_tbl_Kala_Mavad"].ToString() == dg["ID_tbl_Kala_Mavad", i].Value.ToString())
                    {
                        // For example, a formula for 100 units needing V_Asl 20, producing 250,
                        // gives 20 × 250 / 100 = 50.
                        dg["V_Asl", i].Value = (Num(dtFormol_Tolid.Rows[i]["V_Asl"]) * Tedad_Product / Tedad_Formol).ToString();
                        dg["V_Fare", i].Value = (Num(dtFormol_Tolid.Rows[i]["V_Fare"]) * Tedad_Product / Tedad_Formol).ToString();
                    }
                    // Gabl starts as the main-unit quantity; the loop below may add the secondary
                    // amount converted to main units.
                    double Gabl = Num(dg["V_Asl", i].Value);
                    dtSearch = s1_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString()).ToString());
                    // V_Fare is locked unless the chosen unit is a secondary unit of some
                    // conversion row.
                    dg["V_Fare", i].ReadOnly = true;
                    for (int s = 0; s < dtSearch.Rows.Count; s++)
                        if (dtSearch.Rows[s]["ID_tblVahede_Asli"].ToString() != Convert.ToString(dg["ID_tblVahede_Kala", i].Value)
                            && dtSearch.Rows[s]["ID_tblVahede_Farei"].ToString() == Convert.ToString(dg["ID_tblVahede_Kala", i].Value))
                        {
                            dg["V_Fare", i].ReadOnly = false;
                            // A match unlocks V_Fare and adds V_Fare / Zarib; for example, V_Asl 3
                            // plus V_Fare 24 with Zarib 12 gives Gabl 5. A zero Zarib adds
                            // nothing, and every matching row adds its share.
                            if (Num(dtSearch.Rows[s]["Zarib"]) != 0) Gabl += Num(dg["V_Fare", i].Value) / Num(dtSearch.Rows[s]["Zarib"]);
                        }
                    // When the chosen unit is not a secondary unit, any typed secondary amount is
                    // reset to 0.
                    if (dg["V_Fare", i].ReadOnly) dg["V_Fare", i].Value = "0";
                    // Editing a percentage column, or a programmatic run, derives the counts from
                    // the percentages; editing any other column derives the percentages from the
                    // counts.
                    if (Column == "D_K_M" || Column == "D_A_M" || e == null)
                    {
                        // In a programmatic run only a positive percentage overwrites the count,
                        // so a typed count with 0% survives. For example, Gabl 50 and D_K_M 4 give
                        // TD_K_M 2.
                        if (Column == "D_K_M" || Num(dg["D_K_M", i].Value) > 0) dg["TD_K_M", i].Value = (Gabl * Num(dg["D_K_M", i].Value) / 100).ToString();
                        if (Column == "D_A_M" || Num(dg["D_A_M", i].Value) > 0) dg["TD_A_M", i].Value = (Gabl * Num(dg["D_A_M", i].Value) / 100).ToString();
                    }
                    else
                    {
                        // The percentage is back-calculated from the count; for example, TD_A_M 5
                        // on Gabl 50 gives D_A_M 10. A zero base gives 0%.
                        dg["D_K_M", i].Value = Gabl > 0 ? (Num(dg["TD_K_M", i].Value) * 100 / Gabl).ToString() : "0";
                        dg["D_A_M", i].Value = Gabl > 0 ? (Num(dg["TD_A_M", i].Value) * 100 / Gabl).ToString() : "0";
                    }
                    Tedad_Radif_Gabl_Afzayesh_Kahesh[i] = Gabl;
                    // Final quantity is the base minus waste plus extra; for example, 50 − 2 + 5 =
                    // 53. Check_TextBoxs rejects a row whose final quantity is not positive.
                    Tedad_Radif_Nahayi[i] = Gabl - Num(dg["TD_K_M", i].Value) + Num(dg["TD_A_M", i].Value);
                    dg["Tedad_Gabl_Afzayesh_Kahesh", i].Value = Gabl.ToString();
                    dg["Tedad", i].Value = Tedad_Radif_Nahayi[i].ToString();
                    // xxx is a field holding the quoted date range from the year's start to the
                    // production date; the form name is appended after "@" when passed to
                    // Mnd_Kala.
                    xxx = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_TK_Tld.Text.Replace("'", "''") + "'";
                    // A settings flag chooses the stock procedure. Convert.ToBoolean throws on
                    // text other than True or False, and the general catch shows that.
                    string Proc = Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) ? "Proc_Mnd_Kala1" : "Proc_Mnd_Kala";
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala(Proc, long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmTolid_Tak_Marhale");
                    // No result shows 0 stock.
                    dg["Mnd_Kala_Ta_Tarikh_Jary", i].Value = dtSearch.Rows.Count > 0 ? dtSearch.Rows[0]["Mnd_Kala"].ToString() : "0";
                    // A saved row passes its own id, so its cost is read as it stood before that
                    // row; a new row passes 0.
                    double Fi = Last_Fi(long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString()), (long)Num(dg["ID_tbl_F_Aglm", i].Value));
                    dg["Fi", i].Value = Fi.ToString();
                    // Each row is rounded before it is added, so the total equals the sum of the
                    // shown Mablagh_Koll cells; for example, Fi 1750.4 × 53 = 92771.2 becomes
                    // 92771.
                    dg["Mablagh_Koll", i].Value = Math.Round(Fi * Tedad_Radif_Nahayi[i]).ToString();
                    Mablagh_Bahaye_Tamam_Shode += Math.Round(Fi * Tedad_Radif_Nahayi[i]);
                }
                // Calc_Fi runs only after the whole grid, so it sees the complete materials total.
                Calc_Fi();
                // Only a real edit marks the form unsaved; programmatic runs, including the one in
                // Write_TK_Tld, leave the flag alone.
                if (e != null) Save_Final_Factor = "Not_Saved";
            }
            catch (FormatException)
            {
                // Any FormatException in the loop, from a quantity or an id parse, is reported
                // with the row number i+1.
                MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // The item's last unit cost (for a saved row, the last one before the row itself), or its
        // opening cost when it has none yet.
        double Last_Fi(long ID_tbl_Kala, long ID_tbl_F_Aglm)
        {
            // A saved row uses the row-relative query, passing its id; a new row uses the plain
            // latest figure. Either way the first row's Mnd_Fi is returned. This runs on the
            // non-transaction executor, unlike Last_Mnd.
            dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Kala", ID_tbl_F_Aglm > 0 ? "Select_Last_Bah_Kala11" : "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, ID_tbl_Kala, ID_tbl_F_Aglm, "", "frmTolid_Tak_Marhale");
            if (dtSearch1.Rows.Count > 0) return Num(dtSearch1.Rows[0]["Mnd_Fi"]);
            // When no running figure exists, the year's opening cost is used; with neither, the
            // material is costed at 0.
            dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, ID_tbl_Kala, 0, "", "frmTolid_Tak_Marhale");
            return dtSearch1.Rows.Count > 0 ? Num(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"]) : 0;
        }

        // Totals the cost lines and refreshes the unit cost.
        private void dgHaz_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                double Jam = 0;
                for (int i = 0; i < dgHaz.Rows.Count; i++)
                {
                    // Each amount is written back as a plain number, so typed commas disappear and
                    // unreadable text becomes 0.
                    double Mblg = Num(dgHaz["Mblg_Bed", i].Value);
                    dgHaz["Mblg_Bed", i].Value = Mblg.ToString();
                    Jam += Mblg;
                }
                // The total is shown with thousands separators (1500 and 2750 show as 4,250); Num
                // strips them again when Calc_Fi and Write_TK_Tld read the box.
                txtMblg_Haz.Text = Jam.ToString("#,##0");
                Calc_Fi();
                // As in dg_CellEndEdit, only a real cell edit marks the form unsaved.
                if (e != null) Save_Final_Factor = "Not_Saved";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Checks
        private bool Check_TextBoxs()
        {
            try
            {
                // An edit must first pass Check_TextBoxs1; a false result ends the check without
                // any further message from here.
                if (ID_tbl_TK_Tld1 > 0 && !Check_TextBoxs1()) return false;
                // st keeps the first failing rule, and the else-if chain stops there, so exactly
                // one message shows.
                string st = "";
                if (txtNumber_TK_Tld.Text.Trim() == "" || Num(txtNumber_TK_Tld.Text) <= 0) st = ".شماره تولید وارد نشده است";
                else if (Num(txtID_tbl_Formol_Tld.Text) <= 0) st = ".فرمول تولید انتخاب نشده است";
                else if (cmbKhat_Tld.SelectedValue == null) st = ".خط تولید انتخاب نشده است";
                else if (!tarikh_shamsi.Check_Date(txtDt_TK_Tld.Text)) st = ".تاریخ تولید نامعتبر می باشد";
                else if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt_TK_Tld.Text)) st = "!تاریخ تولید در محدوده تاریخ سال مالی سیستم نمی باشد";
                else if (Num(txtID_tbl_Kala_Product.Text) <= 0) st = ".محصول انتخاب نشده است";
                else if (cmbAnbar_Product.SelectedValue == null) st = ".انبار محصول انتخاب نشده است";
                else if (CmbVahed.SelectedValue == null) st = ".واحد سنجش محصول انتخاب نشده است";
                else if (Num(txtTedad_TK_Tld.Text) <= 0) st = ".تعداد تولید نامعتبر می باشد";
                else if (dg.Rows.Count <= 0) st = ".مواد اولیه وارد نشده است";
                else if (!rdoHaz1.Checked && !rdoHaz2.Checked) st = ".نوع محاسبه هزینه انتخاب نشده است";
                // Row checks run only when the header passed, and the st test in the loop
                // condition stops at the first bad row.
                for (int i = 0; st == "" && i < dg.Rows.Count; i++)
                {
                    // Tedad is the final quantity left by dg_CellEndEdit, so a row whose waste
                    // exceeds its base plus extra fails here.
                    if (Num(dg["ID_tbl_Kala_Mavad", i].Value) <= 0) st = ".کالا در ردیف " + (i + 1) + " انتخاب نشده است ";
                    else if (Num(dg["ID_tbl_Anbar_Mavad", i].Value) <= 0) st = ".انبار در ردیف " + (i + 1) + " انتخاب نشده است ";
                    else if (Num(dg["Tedad", i].Value) <= 0) st = ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1) + " نامعتبر می باشد ";
                }
                // Only a new production is checked for a duplicate number in the year. On a
                // collision a fresh number is generated at once, so the next save attempt can go
                // through.
                if (st == "" && ID_tbl_TK_Tld1 == 0)
                {
                    dtSearch = s1_class.select("select ID_tbl_TK_Tld from tbl_TK_Tld where Number_TK_Tld=" + long.Parse(txtNumber_TK_Tld.Text.Trim()).ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0) { st = ".شماره تولید تکراری می باشد"; Create_Number(); }
                }
                if (st == "") return true;
                MsgBox.ShowMessage(0, st, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        // With cost lines chosen, every line needs its accounts and a positive amount.
        private bool Check_Haz()
        {
            // Only the cost-line option needs account checks; otherwise the lines are neither
            // saved nor posted.
            if (!rdoHaz2.Checked) return true;
            try
            {
                for (int i = 0; i < dgHaz.Rows.Count; i++)
                {
                    string Radif = " در ردیف " + (i + 1).ToString() + " ";
                    // Both sides of every line are checked: Bed for the debit account and Bes for
                    // the credit account.
                    foreach (string Side in new[] { "Bed", "Bes" })
                    {
                        dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + Convert.ToString(dgHaz["Code_HsMt_S2_" + Side, i].Value).Trim().Replace("'", "''") + "'");
                        // A code missing from tbl_Sarfasl fails. A found account whose
                        // Tafsir_Pazir is true also needs a non-blank detail code on that side.
                        if (dtSearch.Rows.Count <= 0 || (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) && Convert.ToString(dgHaz["Code_Hst_S2_" + Side, i].Value).Trim() == ""))
                        {
                            MsgBox.ShowMessage(0, ".حساب هزینه" + Radif + "نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    // Only Mblg_Bed is checked, and Write_Sanad posts that same amount on the
                    // credit side.
                    if (Num(dgHaz["Mblg_Bed", i].Value) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".مبلغ هزینه" + Radif + "نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion

        #region Save
        private void Savee()
        {
            // true inserts a new production; Updatee passes false to rewrite the one in
            // ID_tbl_TK_Tld1.
            Write_TK_Tld(true);
        }

        private void Updatee()
        {
            Write_TK_Tld(false);
        }

        // Writes the production in the shared transaction: the header, the material rows (out of
        // their warehouses at their running unit cost) with their waste and extra, the product row
        // (into its warehouse at the unit cost), the cost lines and the voucher (product
        // warehouse debited; material warehouses, overhead and wage or the cost lines'
        // accounts credited). An edit rewrites the saved item rows in place on the stock before
        // them, drops the material rows taken out of the grid, and rewrites the voucher lines.
        private void Write_TK_Tld(bool New)
        {
            // Row ids are copied before anything runs, because Write_Aglm replaces them during the
            // save and a rollback must restore them.
            string[] ID_Aglm_Gabl = new string[dg.Rows.Count];
            for (int i = 0; i < dg.Rows.Count; i++) ID_Aglm_Gabl[i] = Convert.ToString(dg["ID_tbl_F_Aglm", i].Value);
            try
            {
                // Recompute from the current grid first; the arrays filled here are read below by
                // row index.
                dg_CellEndEdit(null, null);
                double Tedad = Num(txtTedad_TK_Tld.Text);
                // Overhead and wage count only under the first option, so the second option saves
                // a zero overhead rate.
                double Sarbar = rdoHaz1.Checked ? Sarbar_Rate() : 0;
                double Dastmozd = rdoHaz1.Checked ? Num(txtMblg_Dastmozd_Tld.Text) : 0;
                // Each part is rounded separately, matching the voucher lines. For example, 500.4
                // × 10 = 5004 and 200.6 × 10 = 2006 give 7010.
                double Haz = rdoHaz2.Checked ? Num(txtMblg_Haz.Text) : Math.Round(Sarbar * Tedad) + Math.Round(Dastmozd * Tedad);
                // It stays 0 for a new production, so the product row is inserted; an edit picks
                // up its saved product row in the loop below.
                long ID_Product_Aglm = 0;
                // Desc is reused as the voucher description and on every voucher line.
                string Desc = " تولید تک مرحله ای به شماره " + txtNumber_TK_Tld.Text + " - فرمول " + cmbFormol_Tld.Text + " - محصول " + cmbName_Kala_Product.Text + " - خط تولید " + cmbKhat_Tld.Text;

                Tolid_Tak_Marhale_class._Number_TK_Tld = long.Parse(txtNumber_TK_Tld.Text.Trim());
                Tolid_Tak_Marhale_class._ID_tbl_Formol_Tld = int.Parse(txtID_tbl_Formol_Tld.Text);
                Tolid_Tak_Marhale_class._Mablag_Sarbar = Sarbar;
                Tolid_Tak_Marhale_class._Mblg_Dastmozd_Tld = Num(txtMblg_Dastmozd_Tld.Text);
                Tolid_Tak_Marhale_class._rdoHaz1 = rdoHaz1.Checked;
                Tolid_Tak_Marhale_class._rdoHaz2 = rdoHaz2.Checked;
                Tolid_Tak_Marhale_class._ID_tbl_Khat_Tld = int.Parse(cmbKhat_Tld.SelectedValue.ToString());
                Tolid_Tak_Marhale_class._ID_tbl_Kala_Product = long.Parse(txtID_tbl_Kala_Product.Text);
                Tolid_Tak_Marhale_class._ID_tbl_Anbar_Product = long.Parse(cmbAnbar_Product.SelectedValue.ToString());
                Tolid_Tak_Marhale_class._ID_tblVahede_Kala_Product = int.Parse(CmbVahed.SelectedValue.ToString());
                // The long casts truncate V_Asl and V_Fare to whole numbers in the header.
                Tolid_Tak_Marhale_class._V_Asl_TK_Tld = (long)Num(txtV_Asl_TK_Tld.Text);
                Tolid_Tak_Marhale_class._V_Fare_TK_Tld = (long)Num(txtV_Fare_TK_Tld.Text);
                Tolid_Tak_Marhale_class._Tedad_TK_Tld = Tedad;
                Tolid_Tak_Marhale_class._Tedad1_TK_Tld = Num(txtTedad1_TK_Tld.Text);
                Tolid_Tak_Marhale_class._chkMohasebe_Tedad_Mavad = chkMohasebe_Tedad_Mavad.Checked;
                Tolid_Tak_Marhale_class._Dt_TK_Tld = txtDt_TK_Tld.Text.Trim();
                Tolid_Tak_Marhale_class._Dc_TK_Tld = txtDc_TK_Tld.Text.Trim();
                Tolid_Tak_Marhale_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (New)
                {
                    Tolid_Tak_Marhale_class._ID_tbl_S1 = 0;
                    Tolid_Tak_Marhale_class._Dt_C_TK_Tld = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Tolid_Tak_Marhale_class._Tm_C_TK_Tld = DateTime.Now.ToString("HH:mm:ss");
                    // Every false result is turned into an exception, so the single catch rolls
                    // back the whole transaction.
                    if (!Tolid_Tak_Marhale_class.Insert_Taransaction()) throw new Exception();
                    // The new id is read back by number and year inside the transaction; for a new
                    // production, Check_TextBoxs already checked that number for the year.
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_TK_Tld from tbl_TK_Tld where Number_TK_Tld=" + long.Parse(txtNumber_TK_Tld.Text.Trim()).ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // ID_tbl_TK_Tld1 must be set before Write_Aglm, Insert_S2 and the attachments
                    // run, because all of them store it.
                    ID_tbl_TK_Tld1 = long.Parse(dtSearch.Rows[0]["ID_tbl_TK_Tld"].ToString());
                }
                else
                {
                    Tolid_Tak_Marhale_class._ID_tbl_TK_Tld = ID_tbl_TK_Tld1;
                    Tolid_Tak_Marhale_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!Tolid_Tak_Marhale_class.Update_Taransaction()) throw new Exception();
                    // The last-update fields are staged after Update_Taransaction and stored by
                    // the separate Update_LastUp_Taransaction call.
                    Tolid_Tak_Marhale_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Tolid_Tak_Marhale_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Tolid_Tak_Marhale_class._ID_tbl_Users_Up = Tolid_Tak_Marhale_class._ID_tbl_Users;
                    if (!Tolid_Tak_Marhale_class.Update_LastUp_Taransaction()) throw new Exception();
                    // The production rows and cost lines are deleted here and reinserted below
                    // from the grids.
                    Aglm_TK_Tld_class._ID_tbl_TK_Tld = ID_tbl_TK_Tld1;
                    if (!Aglm_TK_Tld_class.Delete_By_ID_tbl_TK_Tld_Taransaction()) throw new Exception();
                    Aglm_Haz_Tolid_class._ID_tbl_TK_Tld = ID_tbl_TK_Tld1;
                    if (!Aglm_Haz_Tolid_class.Delete_By_ID_tbl_TK_Tld_Taransaction()) throw new Exception();
                    // For each old item row, the product row's id is kept for rewriting, material
                    // rows still in the grid are rewritten in place later, and rows no longer in
                    // the grid are deleted.
                    for (int i = 0; i < dtOld_TK_Tolid.Rows.Count; i++)
                    {
                        long ID_Old = long.Parse(dtOld_TK_Tolid.Rows[i]["ID_tbl_F_Aglm"].ToString());
                        if (dtOld_TK_Tolid.Rows[i]["Type_tbl_F"].ToString() == Type_Product) { ID_Product_Aglm = ID_Old; continue; }
                        bool In_Grid = false;
                        for (int j = 0; j < dg.Rows.Count; j++)
                            if (Num(dg["ID_tbl_F_Aglm", j].Value) == ID_Old) In_Grid = true;
                        if (In_Grid) continue;
                        Aglam_Factor_class._ID_tbl_F_Aglm = ID_Old;
                        if (!Aglam_Factor_class.Delete_Taransaction()) throw new Exception();
                    }
                    // All lines of the existing voucher are deleted; Write_Sanad inserts them
                    // again, while the header keeps its id and number.
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S2 from tbl_S2 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                        if (!s2_class.Delete_Taransaction()) throw new Exception();
                    }
                }

                // The total is rebuilt from the costs Write_Aglm uses inside the transaction,
                // which can differ from the preview figures computed in dg_CellEndEdit.
                Mablagh_Bahaye_Tamam_Shode = 0;
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    double Fi_Radif;
                    // Write_Aglm returns the row's id, new or unchanged, plus its unit cost.
                    // Storing the id in the grid makes a later save update this row instead of
                    // inserting a new one.
                    dg["ID_tbl_F_Aglm", i].Value = Write_Aglm((long)Num(dg["ID_tbl_F_Aglm", i].Value), long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString()), int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()),
                        int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString()), Num(dg["V_Asl", i].Value), Num(dg["V_Fare", i].Value), Tedad_Radif_Nahayi[i], 0, "tbl_TK_Tld_snd", out Fi_Radif).ToString();
                    dg["Fi", i].Value = Fi_Radif.ToString();
                    dg["Mablagh_Koll", i].Value = Math.Round(Fi_Radif * Tedad_Radif_Nahayi[i]).ToString();
                    Mablagh_Bahaye_Tamam_Shode += Math.Round(Fi_Radif * Tedad_Radif_Nahayi[i]);
                    Aglm_TK_Tld_class._ID_tbl_TK_Tld = ID_tbl_TK_Tld1;
                    Aglm_TK_Tld_class._ID_tbl_F_Aglm = long.Parse(dg["ID_tbl_F_Aglm", i].Value.ToString());
                    Aglm_TK_Tld_class._Tedad_Gabl_Afzayesh_Kahesh = Tedad_Radif_Gabl_Afzayesh_Kahesh[i];
                    Aglm_TK_Tld_class._TD_K_M = Num(dg["TD_K_M", i].Value);
                    Aglm_TK_Tld_class._D_K_M = Num(dg["D_K_M", i].Value);
                    Aglm_TK_Tld_class._TD_A_M = Num(dg["TD_A_M", i].Value);
                    Aglm_TK_Tld_class._D_A_M = Num(dg["D_A_M", i].Value);
                    // Each production row links its item row to the base quantity and to the waste
                    // and extra counts and percentages.
                    if (!Aglm_TK_Tld_class.Insert_Taransaction()) throw new Exception();
                }
                // Voucher total is materials plus costs; for example, 92771 + 7010 = 99781.
                double Mablagh_Koll = Mablagh_Bahaye_Tamam_Shode + Haz;
                if (New)
                {
                    // The voucher is created only after the materials are costed, and its id is
                    // then stored on the header.
                    Variable_ID_tbl_S1 = New_Sanad(Mablagh_Koll, Desc);
                    Tolid_Tak_Marhale_class._ID_tbl_TK_Tld = ID_tbl_TK_Tld1;
                    Tolid_Tak_Marhale_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    if (!Tolid_Tak_Marhale_class.Update_ID_tbl_S1_Taransaction()) throw new Exception();
                }
                else
                {
                    // An edit keeps the voucher's number and status, and refreshes its date, time,
                    // description and total.
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Date_S1 = txtDt_TK_Tld.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = Desc;
                    s1_class._J_S1 = Mablagh_Koll;
                    if (!s1_class.Update_Taransaction()) throw new Exception();
                }
                double Fi_Product;
                // The product row goes in last among the item rows, so its amount is the full
                // Mablagh_Koll. Over 10 units that is a unit cost of round(9978.1) = 9978.
                Write_Aglm(ID_Product_Aglm, long.Parse(txtID_tbl_Kala_Product.Text), int.Parse(cmbAnbar_Product.SelectedValue.ToString()), int.Parse(CmbVahed.SelectedValue.ToString()),
                    Num(txtV_Asl_TK_Tld.Text), Num(txtV_Fare_TK_Tld.Text), Tedad, Mablagh_Koll, Type_Product, out Fi_Product);

                // Cost lines are saved only under the second option; under the first, the deletion
                // above leaves none.
                if (rdoHaz2.Checked)
                    for (int i = 0; i < dgHaz.Rows.Count; i++)
                    {
                        Aglm_Haz_Tolid_class._Code_HsMt_S2_Bed = Convert.ToString(dgHaz["Code_HsMt_S2_Bed", i].Value);
                        Aglm_Haz_Tolid_class._Code_Hst_S2_Bed = Convert.ToString(dgHaz["Code_Hst_S2_Bed", i].Value);
                        Aglm_Haz_Tolid_class._Name_tbl_Self_Hesab_S2_Bed = Convert.ToString(dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value);
                        Aglm_Haz_Tolid_class._ID_tbl_Self_Hesab_S2_Bed = (long)Num(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value);
                        Aglm_Haz_Tolid_class._Dc_S2_Bed = Convert.ToString(dgHaz["Dc_S2_Bed", i].Value);
                        Aglm_Haz_Tolid_class._Mblg_Bed = Num(dgHaz["Mblg_Bed", i].Value);
                        Aglm_Haz_Tolid_class._Code_HsMt_S2_Bes = Convert.ToString(dgHaz["Code_HsMt_S2_Bes", i].Value);
                        Aglm_Haz_Tolid_class._Code_Hst_S2_Bes = Convert.ToString(dgHaz["Code_Hst_S2_Bes", i].Value);
                        Aglm_Haz_Tolid_class._Name_tbl_Self_Hesab_S2_Bes = Convert.ToString(dgHaz["Name_tbl_Self_Hesab_S2_Bes", i].Value);
                        Aglm_Haz_Tolid_class._ID_tbl_Self_Hesab_S2_Bes = (long)Num(dgHaz["ID_tbl_Self_Hesab_S2_Bes", i].Value);
                        Aglm_Haz_Tolid_class._ID_tbl_TK_Tld = ID_tbl_TK_Tld1;
                        if (!Aglm_Haz_Tolid_class.Insert_Taransaction()) throw new Exception();
                    }

                // The voucher balances: for example, a product debit of 99781 equals material
                // credits of 92771 plus overhead of 5004 and wage of 2006.
                Write_Sanad(Desc, Mablagh_Koll, Sarbar * Tedad, Dastmozd * Tedad);

                // When GlobalVars.dtPeyvast_Factors is null, attachments are skipped, and an edit
                // also keeps its stored ones. Otherwise an edit deletes the stored attachments and
                // every row is inserted again.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    files_F_class._ID_tbl_F = ID_tbl_TK_Tld1;
                    files_F_class._Type_tbl_F = "tbl_TK_Tld";
                    if (!New && !files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) throw new Exception();
                    for (int i = 0; i < GlobalVars.dtPeyvast_Factors.Rows.Count; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_TK_Tld1;
                        files_F_class._Type_tbl_F = "tbl_TK_Tld";
                        if (!files_F_class.insert_Taransaction()) throw new Exception();
                    }
                }

                // The log text starts with an insert or edit label, then lists number, line,
                // product and quantity on separate lines.
                log_class._Log_Description = "*" + (New ? "ثبت" : "ویرایش") + " تولید تک مرحله ای*" + Environment.NewLine;
                log_class._Log_Description += "شماره تولید : " + txtNumber_TK_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "نام خط تولید : " + cmbKhat_Tld.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "محصول : " + cmbName_Kala_Product.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "تعداد تولید : " + txtTedad_TK_Tld.Text + Environment.NewLine;
                log_class._Form_Name = "فرم تولید تک مرحله ای";
                if (!log_class.insert1()) throw new Exception();

                // The commit ends the shared transaction. objTrans is nulled so that the catch and
                // later saves find no open transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // Load_Dt runs only after the commit, outside the transaction.
                Load_Dt();
                Save_Final_Factor = "Is_Saved";
                MsgBox.ShowMessage(0, New ? ".تولید تک مرحله ای ثبت گردید" : ".تولید تک مرحله ای ویرایش گردید", "پیام", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception ex)
            {
                // A failed new save forgets the id it got inside the transaction, so the next
                // attempt inserts again.
                if (New) ID_tbl_TK_Tld1 = 0;
                // The rows written in the rolled-back transaction keep the ids they had before it.
                for (int i = 0; i < dg.Rows.Count && i < ID_Aglm_Gabl.Length; i++) dg["ID_tbl_F_Aglm", i].Value = ID_Aglm_Gabl[i];
                // The form stays unsaved after any failure.
                Save_Final_Factor = "Not_Saved";
                // objTrans is already null when the failure came after the commit, for example in
                // Load_Dt; then nothing is rolled back.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            finally
            {
                // The connection is closed on every path, whether the save succeeded or failed.
                DataAccessLayer.con1.Close();
            }
        }

        // The goods' stock before a row as the multi-stage send and receipt read it: the newest
        // running figures (for a saved row, those older than the row itself), else the year's
        // opening; false when the goods have neither.
        bool Last_Mnd(long ID_tbl_Kala, long ID_tbl_F_Aglm, out double Megdar, out double Fi, out double Mablagh)
        {
            // The outputs are zeroed first, so a false return leaves all three at 0.
            Megdar = 0; Fi = 0; Mablagh = 0;
            // Same query choice as Last_Fi, but run through the transaction executor and returning
            // quantity, unit cost and amount.
            dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", ID_tbl_F_Aglm > 0 ? "Select_Last_Bah_Kala11" : "Select_Last_Bah_Kala", GlobalVars.Global_ID_tbl_SalMaly, ID_tbl_Kala, ID_tbl_F_Aglm, "", "frmTolid_Tak_Marhale");
            if (dtSearch1.Rows.Count > 0)
            {
                Megdar = Num(dtSearch1.Rows[0]["Mnd_Megdar"]);
                Fi = Num(dtSearch1.Rows[0]["Mnd_Fi"]);
                Mablagh = Num(dtSearch1.Rows[0]["Mnd_Mablagh"]);
                return true;
            }
            dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Kala("Proc_Kala", "Select_Last_Bah_Kala_From_Eftetahye", GlobalVars.Global_ID_tbl_SalMaly, ID_tbl_Kala, 0, "", "frmTolid_Tak_Marhale");
            if (dtSearch1.Rows.Count <= 0) return false;
            // The opening figures come from Avl_Td_Kala and Last_Bah_Tam_Kala instead of the
            // running columns.
            Megdar = Num(dtSearch1.Rows[0]["Avl_Td_Kala"]);
            Fi = Num(dtSearch1.Rows[0]["Last_Bah_Tam_Kala"]);
            Mablagh = Num(dtSearch1.Rows[0]["Mnd_Mablagh"]);
            return true;
        }

        // One row of the items table in the transaction with the goods' running stock after it
        // (Mnd_Megdar, Mnd_Fi, Mnd_Mablagh): a material row goes out at the running unit cost as
        // the multi-stage send's rows do, the product row comes in at Mablagh (its unit cost in
        // Fi_Ba_Haz) and averages in as the multi-stage receipt's row does. A saved row
        // (ID_tbl_F_Aglm > 0) is rewritten in place; returns the row's id and its unit cost.
        long Write_Aglm(long ID_tbl_F_Aglm, long ID_tbl_Kala, int ID_tbl_Anbar, int ID_tblVahede_Kala, double V_Asl, double V_Fare, double Tedad, double Mablagh, string Type_tbl_F, out double Fi)
        {
            double Mnd_Megdar, Mnd_Fi, Mnd_Mablagh;
            // The stock is read before this row, so a saved row is costed against the figures that
            // preceded it.
            bool Has_Mnd = Last_Mnd(ID_tbl_Kala, ID_tbl_F_Aglm, out Mnd_Megdar, out Mnd_Fi, out Mnd_Mablagh);
            if (Type_tbl_F == Type_Product)
            {
                // The product's unit cost is Mablagh over Tedad, rounded; a zero quantity gives 0.
                Fi = Tedad > 0 ? Math.Round(Mablagh / Tedad) : 0;
                Aglam_Factor_class._Mnd_Megdar = Mnd_Megdar + Tedad;
                Aglam_Factor_class._Mnd_Mablagh = Mnd_Mablagh + Mablagh;
                // Receipt is averaged in. For example, stock of 40 worth 380000 plus 10 worth
                // 99781 leaves 50 worth 479781, so Mnd_Fi becomes 9595.62; with no history, Mnd_Fi
                // is simply Fi.
                Aglam_Factor_class._Mnd_Fi = Has_Mnd ? (Mnd_Mablagh + Mablagh) / (Mnd_Megdar + Tedad) : Fi;
            }
            else
            {
                // A material goes out at the running unit cost, or at 0 without history; the
                // Mablagh argument is replaced by that cost times the quantity.
                Fi = Has_Mnd ? Mnd_Fi : 0;
                Mablagh = Math.Round(Fi * Tedad);
                // For example, 120 at Fi 1750.4 (worth 210048) issuing 53 costs 92771, leaving 67
                // worth 117277 with Mnd_Fi unchanged.
                Aglam_Factor_class._Mnd_Megdar = Mnd_Megdar - Tedad;
                Aglam_Factor_class._Mnd_Mablagh = Mnd_Mablagh - Mablagh;
                Aglam_Factor_class._Mnd_Fi = Fi;
            }
            Aglam_Factor_class._ID_tbl_Kala = ID_tbl_Kala;
            Aglam_Factor_class._ID_tbl_Anbar = ID_tbl_Anbar;
            Aglam_Factor_class._ID_tblVahede_Kala = ID_tblVahede_Kala;
            Aglam_Factor_class._Tedad = Tedad;
            Aglam_Factor_class._V_Asl = V_Asl;
            Aglam_Factor_class._V_Fare = V_Fare;
            // Only the product row carries its unit cost in Fi_Bed_Haz, Fi_Ba_Takh and Fi_Ba_Haz;
            // material rows store 0 there.
            Aglam_Factor_class._Fi_Bed_Haz = Type_tbl_F == Type_Product ? Fi : 0;
            Aglam_Factor_class._Fi_Ba_Takh = Aglam_Factor_class._Fi_Bed_Haz;
            Aglam_Factor_class._Fi_Ba_Haz = Aglam_Factor_class._Fi_Bed_Haz;
            // The Sadere fields repeat the quantity, unit cost and amount just computed.
            Aglam_Factor_class._Tedad_Sadere = Tedad;
            Aglam_Factor_class._Fi_Sadere = Fi;
            Aglam_Factor_class._Mablagh_Sadere = Mablagh;
            // This needs ID_tbl_TK_Tld1 to be set, so the production header must be written before
            // any item row.
            Aglam_Factor_class._ID_tbl_F = ID_tbl_TK_Tld1;
            Aglam_Factor_class._Type_tbl_F = Type_tbl_F;
            Aglam_Factor_class._Spnd_tbl_F = false;
            // A saved row is updated in place and keeps its id, so later rows' references to it
            // stay valid.
            if (ID_tbl_F_Aglm > 0)
            {
                Aglam_Factor_class._ID_tbl_F_Aglm = ID_tbl_F_Aglm;
                if (!Aglam_Factor_class.Update_Taransaction()) throw new Exception();
                return ID_tbl_F_Aglm;
            }
            if (!Aglam_Factor_class.Insert_Taransaction()) throw new Exception();
            // The new id is taken as the highest one for this production and type, which relies on
            // the row just inserted having the highest id.
            dtSearch = s1_class.select_Taransaction("select ID_tbl_F_Aglm from tbl_F_Aglm where ID_tbl_F=" + ID_tbl_TK_Tld1.ToString() + " AND Type_tbl_F=N'" + Type_tbl_F + "' order by ID_tbl_F_Aglm desc");
            return long.Parse(dtSearch.Rows[0]["ID_tbl_F_Aglm"].ToString());
        }

        // A new voucher header with the next free number and id of the fiscal year.
        long New_Sanad(double J_S1, string Desc)
        {
            dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
            // The number is the year's maximum plus one (for example, 57 gives 58); a year with no
            // voucher falls back to 2.
            long Number_S1 = dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "" ? long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1 : 2;
            long ID_tbl_S1 = 0;
            // Ids come from the year's own sequence. A value already present in tbl_S1 for the
            // year is skipped by drawing again, so the loop ends at the first unused value.
            while (ID_tbl_S1 == 0)
            {
                dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AS Last_ID_tbl_S1");
                ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0) ID_tbl_S1 = 0;
            }
            s1_class._ID_tbl_S1 = ID_tbl_S1;
            s1_class._Number_S1 = Number_S1;
            s1_class._Date_S1 = txtDt_TK_Tld.Text;
            s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
            s1_class._Desc_S1 = Desc;
            s1_class._Type_ES1 = "Sayer";
            s1_class._Type_S1 = "سایر سیستم ها";
            // A new voucher starts with a status other than the one Check_After_Load locks on, so
            // the production stays editable.
            s1_class._Vazyat_S1 = "موقت";
            s1_class._J_S1 = J_S1;
            s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
            s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
            s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            if (!s1_class.Insert_Taransaction()) throw new Exception();
            return ID_tbl_S1;
        }

        // One voucher line of the production's voucher.
        void Insert_S2(string Code_Moein, string Name_Moein, string Code_Tafsil, string Name_Tafsil, string Name_tbl, long ID_tbl, string Desc, double Bed, double Bes)
        {
            // A line with both sides zero, such as a zero wage, is not written.
            if (Bed == 0 && Bes == 0) return;
            s2_class._Name_Hst_S2 = Name_Tafsil;
            s2_class._Code_Hst_S2 = Code_Tafsil;
            s2_class._Name_HsMt_S2 = Name_Moein;
            s2_class._Code_HsMt_S2 = Code_Moein;
            // The higher-level codes are prefixes of the ledger code: the first four and first two
            // characters, so 110203 gives 1102 and 11. A shorter code is used whole.
            s2_class._Code_HsKt_S2 = Code_Moein.Length >= 4 ? Code_Moein.Substring(0, 4) : Code_Moein;
            s2_class._Code_HsGt_S2 = Code_Moein.Length >= 2 ? Code_Moein.Substring(0, 2) : Code_Moein;
            s2_class._Name_tbl_Self_Hesab_S2 = Name_tbl;
            s2_class._ID_tbl_Self_Hesab_S2 = ID_tbl;
            s2_class._Desc_S2 = Desc;
            s2_class._Bedehkar_S2 = Bed;
            s2_class._Bestankar_S2 = Bes;
            // Lines attach to Variable_ID_tbl_S1, so the voucher header must exist before any line
            // is written.
            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
            s2_class._Create_By_Frm_P_s2 = "فرم تولید تک مرحله ای";
            // Every line is tagged with Type_Product and the production id, whatever account it
            // posts to.
            s2_class._Created_By_Tb_N_S2 = Type_Product;
            s2_class._Created_By_Tb_I_S2 = ID_tbl_TK_Tld1;
            if (!s2_class.Insert_Taransaction()) throw new Exception();
        }

        // The warehouse's account line (its ledger account, the warehouse as detail).
        void Insert_S2_Anbar(int ID_tbl_Anbar, string Desc, double Bed, double Bes)
        {
            // The warehouse's ledger code is joined with tbl_Sarfasl to get its name; without a
            // matching account Rows[0] throws and the save rolls back.
            dtSearch = s1_class.select_Taransaction(@"select tbl_Anbar.*,Name_Hesab_Sarfasl from tbl_Anbar
                                          inner join tbl_Sarfasl on tbl_Anbar.Code_Hesab_Sarfasl_Moein_Anbar=tbl_Sarfasl.Code_Hesab_Sarfasl
                                          where ID_tbl_Anbar=" + ID_tbl_Anbar.ToString());
            // The warehouse's own code and name are used as the line's detail account.
            Insert_S2(dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein_Anbar"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Code_Anbar"].ToString(),
                      dtSearch.Rows[0]["Name_Anbar"].ToString(), "tbl_Anbar", ID_tbl_Anbar, Desc, Bed, Bes);
        }

        void Write_Sanad(string Desc, double Mablagh_Koll, double Mablagh_Sarbar, double Mablagh_Dastmozd)
        {
            // The product warehouse is debited the whole production cost.
            Insert_S2_Anbar(int.Parse(cmbAnbar_Product.SelectedValue.ToString()), Desc, Mablagh_Koll, 0);
            // Every Mogayese_Shode_Ast cell is reset so that an earlier run's marks don't skip any
            // rows.
            for (int i = 0; i < dg.Rows.Count; i++) dg["Mogayese_Shode_Ast", i].Value = "False";
            for (int i = 0; i < dg.Rows.Count; i++)
            {
                if (dg["Mogayese_Shode_Ast", i].Value.ToString() == "True") continue;
                double Mablagh_Anbar = 0;
                // Materials are grouped by warehouse so that each warehouse gets a single credit
                // line. For example, rows in A, B and A worth 30000, 20000 and 42771 give A 72771
                // and B 20000.
                for (int j = i; j < dg.Rows.Count; j++)
                    if (dg["ID_tbl_Anbar_Mavad", j].Value.ToString() == dg["ID_tbl_Anbar_Mavad", i].Value.ToString())
                    {
                        dg["Mogayese_Shode_Ast", j].Value = "True";
                        Mablagh_Anbar += Num(dg["Mablagh_Koll", j].Value);
                    }
                Insert_S2_Anbar(int.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), Desc, 0, Mablagh_Anbar);
            }
            if (rdoHaz2.Checked)
            {
                // With cost lines, each line credits its Bes account with its amount, and the
                // return skips the overhead and wage lines.
                for (int i = 0; i < dgHaz.Rows.Count; i++)
                    Insert_S2(Convert.ToString(dgHaz["Code_HsMt_S2_Bes", i].Value), Convert.ToString(dgHaz["Name_Hesab_Sarfasl_Moein_Bes", i].Value), Convert.ToString(dgHaz["Code_Hst_S2_Bes", i].Value),
                              Convert.ToString(dgHaz["Name_Hesab_Sarfasl_Bes", i].Value), Convert.ToString(dgHaz["Name_tbl_Self_Hesab_S2_Bes", i].Value), (long)Num(dgHaz["ID_tbl_Self_Hesab_S2_Bes", i].Value),
                              Desc + " - " + Convert.ToString(dgHaz["Dc_S2_Bed", i].Value), 0, Num(dgHaz["Mblg_Bed", i].Value));
                return;
            }
            if (Mablagh_Sarbar > 0)
            {
                // The overhead account is read from the formula's first row; if it is missing, the
                // save aborts through the catch with that message.
                DataRow f = dtFormol_Tolid.Rows.Count > 0 && dtFormol_Tolid.Columns.Contains("Cd_Moen_Sarbar") ? dtFormol_Tolid.Rows[0] : null;
                if (f == null) throw new Exception(".حساب سربار فرمول تولید تعریف نشده است");
                Insert_S2(f["Cd_Moen_Sarbar"].ToString(), f["Nam_Moen_Sarbar"].ToString(), f["Cd_Tafsl_Sarbar"].ToString(), f["Nam_Tafsl_Sarbar"].ToString(),
                          f["Name_tbl_Hesab_Sarbar"].ToString(), (long)Num(f["ID_tbl_Hesab_Sarbar"]), Desc, 0, Math.Round(Mablagh_Sarbar));
            }
            // The wage account comes from the first row of dtSetting_Hesab; with a zero wage,
            // Insert_S2 writes nothing.
            DataRow h = dtSetting_Hesab.Rows[0];
            Insert_S2(h["Cd_Moen_Hog_Tld"].ToString(), h["Nam_Moen_Hog_Tld"].ToString(), h["Cd_Tafsl_Hog_Tld"].ToString(), h["Nam_Tafsl_Hog_Tld"].ToString(),
                      h["Name_tbl_Hesab_Hog_Tld"].ToString(), long.Parse(h["ID_tbl_Hesab_Hog_Tld"].ToString()), Desc, 0, Math.Round(Mablagh_Dastmozd));
        }
        #endregion
    }
}
