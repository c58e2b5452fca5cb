/*
 * Loads an existing installment record from tbl_G1 for editing, suggests the next installment
 * number for a new one, and switches the form between six installment types.
 * cmbType_SelectedIndexChanged turns the chosen index into a table-name string in
 * Created_By_Tb_N_G1. Load_Tagsit_DT later reads that string to pick which Proc_tbl_G1 action
 * fills dtOld_Gest, so the type must be set before the record is loaded. All queries share the
 * dtSearch field, so each call overwrites the previous result. Create_Number_Gest numbers
 * installments within the fiscal year held in GlobalVars.Global_ID_tbl_SalMaly.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using System.Linq;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        #region Functions
        /// <summary>
        /// Fills dtOld_Gest with the stored installment and dt_Old_Update with its last update
        /// information for the record ID_tbl_G11. It first checks that the row still exists; if
        /// not, it closes the form with a flag instead of loading.
        /// </summary>
        void Load_Tagsit_DT()
        {
            try
            {
                // Only the ID column is selected, because this query just tests that the row
                // exists, for example after another open form deleted it.
                dtSearch = gest1_class.select("select ID_tbl_G1 from tbl_G1 where ID_tbl_G1=" + ID_tbl_G11.ToString());
                // Zero rows means the record is gone, so there is nothing to load or edit.
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".قسط مورد نظر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Set before Close() so the closing code can see that no update should be
                    // saved for this record.
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    // The return keeps the loads below from running on a form that is already
                    // closing.
                    return;
                }
                // Each branch calls the same procedure with the same arguments except the action
                // name matched to the type. If Created_By_Tb_N_G1 holds none of the six strings,
                // no branch runs and both tables keep their previous contents.
                if (Created_By_Tb_N_G1 == "tbl_TarafHesab")
                {
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_Karmand", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                    // Select_Last_Up is called identically in every branch, with "tbl_G1" as the
                    // table argument, so only the dtOld_Gest action depends on the type.
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                }
                else if (Created_By_Tb_N_G1 == "tbl_F_Kh")
                {
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_F_KH", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                }
                else if (Created_By_Tb_N_G1 == "tbl_BB")
                {
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_BB", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                }
                else if (Created_By_Tb_N_G1 == "tbl_FF")
                {
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_FF", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                }
                else if (Created_By_Tb_N_G1 == "tbl_FBB")
                {
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_FBB", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                }
                else if (Created_By_Tb_N_G1 == "tbl_Vam_TarafHesab")
                {
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_Vam_TarafHesab", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                }
            }
            catch (Exception exc)
            {
                // Any failure while querying is reported with the exception text, and the form
                // stays open with whatever was loaded before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, exc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Proposes the next installment number as the highest N_G in the current fiscal year plus
        /// one, and writes it into txtN_G.
        /// </summary>
        void Create_Number_Gest()
        {
            try
            {
                // MAX returns exactly one row even when the fiscal year has no installments; in
                // that case its value is DBNull, whose ToString() is an empty string.
                dtSearch = gest1_class.select("select MAX(N_G) AS Last_N_G from tbl_G1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // Example: if the highest N_G is 57, the text becomes "58". If the year is empty,
                // the value is "", so the else branch starts the numbering at "1". The Rows.Count
                // test only guards against a result with no rows.
                if ((dtSearch.Rows.Count > 0) && (dtSearch.Rows[0]["Last_N_G"].ToString() != ""))
                    txtN_G.Text = (long.Parse(dtSearch.Rows[0]["Last_N_G"].ToString()) + 1).ToString();
                else
                    txtN_G.Text = "1";
                // Moves focus to the party combo so the user can continue entering data after the
                // number is filled in.
                cmbTaraf_Hesab.Focus();
            }
            catch (Exception exc)
            {
                // A failed query or a value that long.Parse cannot read lands here; txtN_G keeps
                // its previous text.
                FarsiMessageBox.MsgBox.ShowMessage(0, exc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Maps cmbType indices 0 to 5 to a table-name string, adjusts labels and enabled controls,
        /// and puts default account rows into dg1 and dg2 when they have none. Query failures in
        /// this handler are not caught here.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The party fields are cleared only when the index differs from
            // Old_cmbType_SelectedIndex, a value that is kept outside this handler. Choosing the
            // same type again keeps the entered party and guarantor.
            if (cmbType.SelectedIndex != Old_cmbType_SelectedIndex)
            {
                cmbTaraf_Hesab.Text = "";
                txtCode_TarafHesab.Text = "";
                // The ID boxes are reset to "0" rather than left empty, matching the "0" used when
                // an ID is unknown elsewhere in this handler.
                txtID_TarafHesab.Text = "0";
                cmbTaraf_Hesab_Zamen.Text = "";
                txtCode_TarafHesab_Zamen.Text = "";
                txtID_TarafHesab_Zamen.Text = "0";
            }
            // Indices 0 and 5 select a party directly through cmbTaraf_Hesab. Indices 1 to 4
            // disable that combo and enable cmbMored.
            if (cmbType.SelectedIndex == 0)
            {
                Created_By_Tb_N_G1 = "tbl_TarafHesab";
                lblTaraf_Hesab_Vam_Girande.Text = "وام گیرنده :";
                btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                cmbTaraf_Hesab.Enabled = true;
                cmbMored.Enabled = false;
                // When the type does not use cmbMored, its text and txtID_Mored are forced to "0"
                // so no earlier selection remains.
                cmbMored.Text = "0";
                txtID_Mored.Text = "0";
                // A default is added only if dg1 has no rows or the Cd_Moen_DirKard cell of row 0
                // is null or blank. A row the user has already filled is never replaced.
                if (dg1.Rows.Count <= 0 || dg1["Cd_Moen_DirKard", 0].Value == null || dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim() == "")
                {
                    // Looks up the account with code '410207'. The same code is used for dg1 in
                    // every type.
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410207'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Each new row has six cells in this order: code, name, two empty cells,
                        // the source table name, and the account ID. If the lookup finds nothing,
                        // a blank row with ID "0" is added instead. When dg1 already has a blank
                        // row 0, this appends a second row rather than filling row 0.
                        dg1.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(),"","", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg1.Rows.Add(new object[] { "","","","", "","0" });
                }
                // Same rule as for dg1, checked on the Cd_Moen_Bahre cell of dg2's first row.
                if (dg2.Rows.Count <= 0 || dg2["Cd_Moen_Bahre", 0].Value == null || dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim() == "")
                {
                    // Code '410206' is used for dg2 in types 0, 2, 3, 4 and 5.
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410206'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg2.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(),"","", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg2.Rows.Add(new object[] { "","","","", "","0" });
                }
            }
            else if (cmbType.SelectedIndex == 1)
            {
                // Index 1 is the case where dg2's default account differs from the other types.
                Created_By_Tb_N_G1 = "tbl_F_Kh";
                lblTaraf_Hesab_Vam_Girande.Text = "طرفحساب فاکتور :";
                // Indices 1 and 4 give btnDaryaft_Gest a different caption from indices 0, 2, 3
                // and 5.
                btnDaryaft_Gest.Text = "پرداخت قسط (Ctrl+D)";
                cmbTaraf_Hesab.Enabled = false;
                cmbMored.Enabled = true;
                // The dg1 default uses the same '410207' lookup as index 0.
                if (dg1.Rows.Count <= 0 || dg1["Cd_Moen_DirKard", 0].Value == null || dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim() == "")
                {
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410207'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg1.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "","", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg1.Rows.Add(new object[] { "","","","", "","0" });
                }
                if (dg2.Rows.Count <= 0 || dg2["Cd_Moen_Bahre", 0].Value == null || dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim() == "")
                {
                    // For index 1 only, dg2 defaults to the account with code '510202' instead of
                    // '410206'.
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'510202'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg2.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "","","tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg2.Rows.Add(new object[] { "","","","", "","0" });
                }
            }
            else if (cmbType.SelectedIndex == 2)
            {
                // Indices 2, 3 and 4 differ from one another only in the stored table string and,
                // for index 4, the button caption; the label, control states and grid defaults are
                // the same.
                Created_By_Tb_N_G1 = "tbl_BB";
                lblTaraf_Hesab_Vam_Girande.Text = "طرفحساب فاکتور :";
                btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                cmbTaraf_Hesab.Enabled = false;
                cmbMored.Enabled = true;
                if (dg1.Rows.Count <= 0 || dg1["Cd_Moen_DirKard", 0].Value == null || dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim() == "")
                {
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410207'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg1.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "","","tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg1.Rows.Add(new object[] { "","","","","", "0" });
                }
                if (dg2.Rows.Count <= 0 || dg2["Cd_Moen_Bahre", 0].Value == null || dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim() == "")
                {
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410206'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg2.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "","","tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg2.Rows.Add(new object[] { "","","","","", "0" });
                }
            }
            else if (cmbType.SelectedIndex == 3)
            {
                // Stored as "tbl_FF", which makes Load_Tagsit_DT use the Load_G_FF action.
                Created_By_Tb_N_G1 = "tbl_FF";
                lblTaraf_Hesab_Vam_Girande.Text = "طرفحساب فاکتور :";
                btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                cmbTaraf_Hesab.Enabled = false;
                cmbMored.Enabled = true;
                if (dg1.Rows.Count <= 0 || dg1["Cd_Moen_DirKard", 0].Value == null || dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim() == "")
                {
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410207'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg1.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "", "", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg1.Rows.Add(new object[] { "","","","", "", "0" });
                }
                if (dg2.Rows.Count <= 0 || dg2["Cd_Moen_Bahre", 0].Value == null || dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim() == "")
                {
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410206'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg2.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "","", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg2.Rows.Add(new object[] { "","","","", "","0" });
                }
            }
            else if (cmbType.SelectedIndex == 4)
            {
                // Stored as "tbl_FBB", which selects the Load_G_FBB action, and it uses the same
                // button caption as index 1.
                Created_By_Tb_N_G1 = "tbl_FBB";
                lblTaraf_Hesab_Vam_Girande.Text = "طرفحساب فاکتور :";
                btnDaryaft_Gest.Text = "پرداخت قسط (Ctrl+D)";
                cmbTaraf_Hesab.Enabled = false;
                cmbMored.Enabled = true;
                if (dg1.Rows.Count <= 0 || dg1["Cd_Moen_DirKard", 0].Value == null || dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim() == "")
                {
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410207'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg1.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(),"","", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg1.Rows.Add(new object[] { "","","","", "","0" });
                }
                if (dg2.Rows.Count <= 0 || dg2["Cd_Moen_Bahre", 0].Value == null || dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim() == "")
                {
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410206'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg2.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "","", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg2.Rows.Add(new object[] { "","","","", "","0" });
                }
            }
            // This test stands alone rather than inside the else-if chain, but the indices are
            // exclusive, so at most one block runs per change.
            if (cmbType.SelectedIndex == 5)
            {
                // Index 5 behaves like index 0 in the form, but its string selects the
                // Load_G_Vam_TarafHesab action when the record is loaded.
                Created_By_Tb_N_G1 = "tbl_Vam_TarafHesab";
                lblTaraf_Hesab_Vam_Girande.Text = "وام گیرنده :";
                btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                cmbTaraf_Hesab.Enabled = true;
                cmbMored.Enabled = false;
                // As with index 0, cmbMored is disabled and reset to "0" because this type picks
                // the party directly.
                cmbMored.Text = "0";
                txtID_Mored.Text = "0";
                // The grid defaults for index 5 use the same two account codes as index 0:
                // '410207' for dg1 and '410206' for dg2.
                if (dg1.Rows.Count <= 0 || dg1["Cd_Moen_DirKard", 0].Value == null || dg1["Cd_Moen_DirKard", 0].Value.ToString().Trim() == "")
                {
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410207'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg1.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "","", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg1.Rows.Add(new object[] { "","","","", "","0" });
                }
                // If '410206' is not found, dg2 gets the blank row with ID "0", the same fallback
                // as every other branch.
                if (dg2.Rows.Count <= 0 || dg2["Cd_Moen_Bahre", 0].Value == null || dg2["Cd_Moen_Bahre", 0].Value.ToString().Trim() == "")
                {
                    dtSearch = gest1_class.select("select ID_tbl_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'410206'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        dg2.Rows.Add(new object[] { dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "","", "tbl_Sarfasl", dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString() });
                    }
                    else
                        dg2.Rows.Add(new object[] { "","","","", "","0" });
                }
            }
        }
        #endregion
    }
}
