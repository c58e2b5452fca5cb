/*
 * Loads an existing installment plan into the form for viewing and collecting, with its editing
 * fields locked. The plan's source is chosen by the string in Created_By_Tb_N_G1: a party, a
 * purchase invoice, one of three other document tables, or a party loan. Each source uses its own
 * stored-procedure action. Every branch fills the same party, guarantor, amount, term and account
 * controls, then adds one dgGest row per installment. Afterwards the installment rows are
 * totalled, and the party and case combos are locked when any installment already has a linked
 * ID_tbl_D_P_A. Any exception is caught and shown in a right-aligned message box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;
using System.Data.SqlClient;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmGest : Form
    {
        /// <summary>
        /// Reads the plan identified by the form fields ID_tbl_G11 and Created_By_Tb_N_G1 (plus
        /// Created_By_Tb_I_G1 for document sources) within GlobalVars.Global_ID_tbl_SalMaly. It
        /// writes the controls and the fields dtOld_Gest, dt_Old_Update, dtOld_Factor, Date_Factor,
        /// the two Mablagh_*_Factor amounts and Old_cmbType_SelectedIndex. Cells are addressed by
        /// the loop counter, so dg1, dg2 and dgGest are expected to be empty on entry.
        /// </summary>
        private void Load_Tagsit_Information()
        {
            try
            {
                // The plan is shown read-only: the party, amount, term, count, penalty, interest
                // type, interest percent and start date cannot be edited. The guarantor combo,
                // cmbMored and txtDesc are not touched here, so they keep their previous Enabled
                // state.
                cmbTaraf_Hesab.Enabled = false;
                txtMablagh.Enabled = false;
                txtModat_Gest.Enabled = false;
                txtTedad_Gest.Enabled = false;
                txtJarime_Gest.Enabled = false;
                cmbType_Bahre_Gest.Enabled = false;
                txtDarsad_Bahre_Gest.Enabled = false;
                txtDate_Start_Gest.Enabled = false;
                // Creating a new plan is blocked, while paying or receiving an installment and
                // deleting the plan stay available for a loaded plan.
                btnijad_Gest.Enabled = false;
                btnDaryaft_Gest.Enabled = true;
                btnDel.Enabled = true;
                // This check stands alone, and the if/else-if chain starting at tbl_F_Kh is tested
                // after it. Created_By_Tb_N_G1 can equal only one of these literals, so at most
                // one branch fills the form.
                if (Created_By_Tb_N_G1 == "tbl_TarafHesab")
                {
                    // The label reads "receive installment" with its Ctrl+D hint; the
                    // purchase-invoice branch is the only one that uses the "pay installment"
                    // wording.
                    btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                    // For a party-created plan, the action is Load_G_Karmand and no
                    // source-document row is read, so dtOld_Factor keeps whatever it held before.
                    // The result has one row per installment, with header columns repeated on each
                    // row: header values come from Rows[0] and installment values from every row.
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_Karmand", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                    // Fetches the last-update record of the tbl_G1 row itself under the same ID,
                    // kept in dt_Old_Update. Every branch makes this same call.
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                    // An empty result set makes Rows[0] throw here, before any control is filled;
                    // the catch at the end then shows the message and the form stays blank.
                    cmbTaraf_Hesab.Text = dtOld_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Gest.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();

                    // Guarantor name, code and ID come from their own columns of the same first
                    // row. ToString on a DBNull value gives an empty string, so a plan without a
                    // guarantor leaves these boxes empty rather than failing.
                    cmbTaraf_Hesab_Zamen.Text = dtOld_Gest.Rows[0]["Name_TarafHesab_Zamen"].ToString();
                    txtCode_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["Code_TarafHesab_Zamen"].ToString();
                    txtID_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab_Zamen"].ToString();

                    // A party plan has no originating document, so the case combo and its ID box
                    // are set to "0". The loan branch does the same.
                    cmbMored.Text = "0";
                    txtID_Mored.Text = "0";


                    // These header values are copied as text exactly as the database returns them;
                    // nothing is parsed, so no format error can arise here.
                    txtMablagh.Text = dtOld_Gest.Rows[0]["J_G1"].ToString();
                    txtDesc.Text = dtOld_Gest.Rows[0]["Dsc_G1"].ToString();
                    txtModat_Gest.Text = dtOld_Gest.Rows[0]["Mdat_G1"].ToString();
                    txtTedad_Gest.Text = dtOld_Gest.Rows[0]["Td_G1"].ToString();
                    cmbType_Bahre_Gest.Text = dtOld_Gest.Rows[0]["T_Bh_G1"].ToString();
                    txtDarsad_Bahre_Gest.Text = dtOld_Gest.Rows[0]["D_Bh_G1"].ToString();
                    txtJarime_Gest.Text = dtOld_Gest.Rows[0]["Jar_D_G"].ToString();
                    txtDate_Start_Gest.Text = dtOld_Gest.Rows[0]["Date_S_G1"].ToString();                   
                    // dg1 gets a single row holding the account the payment posts against: Moen
                    // code and name, Tafsl code and name, then account name and ID, in that column
                    // order.
                    dg1.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_DirKard"].ToString()
                    });
                    // dg2 gets one row with the same six-column layout, filled from the *_Bahre
                    // columns, which name the account for the interest part.
                    dg2.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_Bahre"].ToString()

                    });
                    // Adds one grid row per result row, so dgGest ends with exactly
                    // dtOld_Gest.Rows.Count rows; the totals loop further down depends on this
                    // count.
                    for (int i = 0; i < dtOld_Gest.Rows.Count; i++)
                    {
                        // Thirteen blank values create the row; twelve of its columns are then
                        // filled by name. Addressing cells by i matches the new row only because
                        // the grid started empty.
                        dgGest.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "");
                        // Each installment's start date, amount, interest, penalty, payable total,
                        // status text, status code, settlement date, posting, description and both
                        // IDs are copied as strings; the totals loop later parses M_G2, M_B_G2 and
                        // M_GT_G2 back to numbers.
                        dgGest["Date_S_G2", i].Value = dtOld_Gest.Rows[i]["Date_S_G2"].ToString();
                        dgGest["M_G2", i].Value = dtOld_Gest.Rows[i]["M_G2"].ToString();
                        dgGest["M_B_G2", i].Value = dtOld_Gest.Rows[i]["M_B_G2"].ToString();
                        dgGest["M_J_G2", i].Value = dtOld_Gest.Rows[i]["M_J_G2"].ToString();
                        dgGest["M_GT_G2", i].Value = dtOld_Gest.Rows[i]["M_GT_G2"].ToString();
                        dgGest["State_Farsi_T_G2", i].Value = dtOld_Gest.Rows[i]["State_Farsi_T_G2"].ToString();
                        dgGest["State_T_G2", i].Value = dtOld_Gest.Rows[i]["State_T_G2"].ToString();
                        dgGest["Date_T_G2", i].Value = dtOld_Gest.Rows[i]["Date_T_G2"].ToString();
                        dgGest["Dirkard_G2", i].Value = dtOld_Gest.Rows[i]["Dirkard_G2"].ToString();
                        dgGest["Desc_G2", i].Value = dtOld_Gest.Rows[i]["Desc_G2"].ToString();
                        dgGest["ID_tbl_G2", i].Value = dtOld_Gest.Rows[i]["ID_tbl_G2"].ToString();
                        dgGest["ID_tbl_D_P_A", i].Value = dtOld_Gest.Rows[i]["ID_tbl_D_P_A"].ToString();
                    }
                    // Index 0 is the party source; the other branches use 1 purchase invoice, 2
                    // tbl_BB, 3 tbl_FF, 4 tbl_FBB and 5 loan. Old_cmbType_SelectedIndex is set
                    // first, so it already holds the new index when the SelectedIndex assignment
                    // raises the combo's change event.
                    Old_cmbType_SelectedIndex = 0;
                    cmbType.SelectedIndex = 0;
                }
                // Start of the chain for plans created from a document. The chain ends at
                // tbl_Vam_TarafHesab, and any other value leaves the form unfilled by a branch.
                if (Created_By_Tb_N_G1 == "tbl_F_Kh")
                {
                    // Only this purchase-invoice branch relabels the action button as paying an
                    // installment.
                    btnDaryaft_Gest.Text = "پرداخت قسط (Ctrl+D)";
                    // Stores the invoice's last update date, time and user in dtOld_Factor. The
                    // invoice ID is appended to the query text, so Created_By_Tb_I_G1 must hold
                    // the numeric ID of an existing tbl_F_Kh row.
                    dtOld_Factor = factor_Kharid_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_F_Kh where ID_tbl_F_Kh=" + Created_By_Tb_I_G1.ToString() + "");
                    // Load_G_F_KH returns the same plan columns as the other actions plus invoice
                    // columns such as N_F_Kh, Date_F_Kh, BAG_F_Kh and J_F_Kh, which are read
                    // further down.
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_F_KH", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                    cmbTaraf_Hesab.Text = dtOld_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Gest.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();

                    cmbTaraf_Hesab_Zamen.Text = dtOld_Gest.Rows[0]["Name_TarafHesab_Zamen"].ToString();
                    txtCode_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["Code_TarafHesab_Zamen"].ToString();
                    txtID_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab_Zamen"].ToString();

                    // For a document source, the case combo shows the document number column of
                    // that source (N_F_Kh here), and txtID_Mored keeps the document's own ID.
                    cmbMored.Text = dtOld_Gest.Rows[0]["N_F_Kh"].ToString();
                    txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                    txtMablagh.Text = dtOld_Gest.Rows[0]["J_G1"].ToString();
                    txtDesc.Text = dtOld_Gest.Rows[0]["Dsc_G1"].ToString();
                    txtModat_Gest.Text = dtOld_Gest.Rows[0]["Mdat_G1"].ToString();
                    txtTedad_Gest.Text = dtOld_Gest.Rows[0]["Td_G1"].ToString();
                    cmbType_Bahre_Gest.Text = dtOld_Gest.Rows[0]["T_Bh_G1"].ToString();
                    txtDarsad_Bahre_Gest.Text = dtOld_Gest.Rows[0]["D_Bh_G1"].ToString();
                    txtJarime_Gest.Text = dtOld_Gest.Rows[0]["Jar_D_G"].ToString();
                    txtDate_Start_Gest.Text = dtOld_Gest.Rows[0]["Date_S_G1"].ToString();
                    // Date_Factor, Mablagh_Bagimande_Factor and Mablagh_Jam_Factor are set only in
                    // the four document branches. For the party and loan sources they keep their
                    // previous values.
                    Date_Factor = dtOld_Gest.Rows[0]["Date_F_Kh"].ToString();
                    // double.Parse uses the current culture. A DBNull or empty value gives "" and
                    // throws FormatException, which the catch reports; in that case the dg grids
                    // and installment rows of this branch are not filled.
                    Mablagh_Bagimande_Factor = double.Parse(dtOld_Gest.Rows[0]["BAG_F_Kh"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtOld_Gest.Rows[0]["J_F_Kh"].ToString());
                    // Same single-row layout as dg1 in the party branch; only the source of the
                    // plan differs, not the account columns.
                    dg1.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_DirKard"].ToString()
                    });
                    dg2.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_Bahre"].ToString()
                    });
                    // The row-filling loop is repeated in each branch with identical column
                    // mapping. Changing a column name must be done in all six copies.
                    for (int i = 0; i < dtOld_Gest.Rows.Count; i++)
                    {
                        dgGest.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "");

                        dgGest["Date_S_G2", i].Value = dtOld_Gest.Rows[i]["Date_S_G2"].ToString();
                        dgGest["M_G2", i].Value = dtOld_Gest.Rows[i]["M_G2"].ToString();
                        dgGest["M_B_G2", i].Value = dtOld_Gest.Rows[i]["M_B_G2"].ToString();
                        dgGest["M_J_G2", i].Value = dtOld_Gest.Rows[i]["M_J_G2"].ToString();
                        dgGest["M_GT_G2", i].Value = dtOld_Gest.Rows[i]["M_GT_G2"].ToString();
                        dgGest["State_Farsi_T_G2", i].Value = dtOld_Gest.Rows[i]["State_Farsi_T_G2"].ToString();
                        dgGest["State_T_G2", i].Value = dtOld_Gest.Rows[i]["State_T_G2"].ToString();
                        dgGest["Date_T_G2", i].Value = dtOld_Gest.Rows[i]["Date_T_G2"].ToString();
                        dgGest["Dirkard_G2", i].Value = dtOld_Gest.Rows[i]["Dirkard_G2"].ToString();
                        dgGest["Desc_G2", i].Value = dtOld_Gest.Rows[i]["Desc_G2"].ToString();
                        dgGest["ID_tbl_G2", i].Value = dtOld_Gest.Rows[i]["ID_tbl_G2"].ToString();
                        dgGest["ID_tbl_D_P_A", i].Value = dtOld_Gest.Rows[i]["ID_tbl_D_P_A"].ToString();
                    }
                    // Purchase invoices map to index 1 of cmbType.
                    Old_cmbType_SelectedIndex = 1;
                    cmbType.SelectedIndex = 1;
                }
                else if (Created_By_Tb_N_G1 == "tbl_BB")
                {
                    // tbl_BB plans use the receive wording on the button.
                    btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                    // Reads last-update data from tbl_BB for the document whose ID is in
                    // Created_By_Tb_I_G1, using the same three columns as the purchase branch.
                    dtOld_Factor = factor_Kharid_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_BB where ID_tbl_BB=" + Created_By_Tb_I_G1.ToString() + "");
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_BB", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");

                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                    cmbTaraf_Hesab.Text = dtOld_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Gest.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();

                    cmbTaraf_Hesab_Zamen.Text = dtOld_Gest.Rows[0]["Name_TarafHesab_Zamen"].ToString();
                    txtCode_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["Code_TarafHesab_Zamen"].ToString();
                    txtID_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab_Zamen"].ToString();

                    // The number shown in the case combo comes from N_BB.
                    cmbMored.Text = dtOld_Gest.Rows[0]["N_BB"].ToString();
                    txtID_Mored.Text = Created_By_Tb_I_G1.ToString();

                    txtMablagh.Text = dtOld_Gest.Rows[0]["J_G1"].ToString();
                    txtDesc.Text = dtOld_Gest.Rows[0]["Dsc_G1"].ToString();
                    txtModat_Gest.Text = dtOld_Gest.Rows[0]["Mdat_G1"].ToString();
                    txtTedad_Gest.Text = dtOld_Gest.Rows[0]["Td_G1"].ToString();
                    cmbType_Bahre_Gest.Text = dtOld_Gest.Rows[0]["T_Bh_G1"].ToString();
                    txtDarsad_Bahre_Gest.Text = dtOld_Gest.Rows[0]["D_Bh_G1"].ToString();
                    txtJarime_Gest.Text = dtOld_Gest.Rows[0]["Jar_D_G"].ToString();
                    txtDate_Start_Gest.Text = dtOld_Gest.Rows[0]["Date_S_G1"].ToString();
                    // Date, remaining and total amounts come from Dte_BB, BAG_BB and J_F_BB. A
                    // null or non-numeric amount makes double.Parse throw, as in the purchase
                    // branch.
                    Date_Factor = dtOld_Gest.Rows[0]["Dte_BB"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtOld_Gest.Rows[0]["BAG_BB"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtOld_Gest.Rows[0]["J_F_BB"].ToString());
                    dg1.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_DirKard"].ToString()
                    });
                    dg2.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_Bahre"].ToString()
                    });
                    // One dgGest row per installment returned by Load_G_BB.
                    for (int i = 0; i < dtOld_Gest.Rows.Count; i++)
                    {
                        dgGest.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "");

                        dgGest["Date_S_G2", i].Value = dtOld_Gest.Rows[i]["Date_S_G2"].ToString();
                        dgGest["M_G2", i].Value = dtOld_Gest.Rows[i]["M_G2"].ToString();
                        dgGest["M_B_G2", i].Value = dtOld_Gest.Rows[i]["M_B_G2"].ToString();
                        dgGest["M_J_G2", i].Value = dtOld_Gest.Rows[i]["M_J_G2"].ToString();
                        dgGest["M_GT_G2", i].Value = dtOld_Gest.Rows[i]["M_GT_G2"].ToString();
                        dgGest["State_Farsi_T_G2", i].Value = dtOld_Gest.Rows[i]["State_Farsi_T_G2"].ToString();
                        dgGest["State_T_G2", i].Value = dtOld_Gest.Rows[i]["State_T_G2"].ToString();
                        dgGest["Date_T_G2", i].Value = dtOld_Gest.Rows[i]["Date_T_G2"].ToString();
                        dgGest["Dirkard_G2", i].Value = dtOld_Gest.Rows[i]["Dirkard_G2"].ToString();
                        dgGest["Desc_G2", i].Value = dtOld_Gest.Rows[i]["Desc_G2"].ToString();
                        dgGest["ID_tbl_G2", i].Value = dtOld_Gest.Rows[i]["ID_tbl_G2"].ToString();
                        dgGest["ID_tbl_D_P_A", i].Value = dtOld_Gest.Rows[i]["ID_tbl_D_P_A"].ToString();
                    }
                    // tbl_BB maps to index 2 of cmbType.
                    Old_cmbType_SelectedIndex = 2;
                    cmbType.SelectedIndex = 2;
                }
                else if (Created_By_Tb_N_G1 == "tbl_FF")
                {
                    // tbl_FF plans use the receive wording on the button.
                    btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                    // Last-update data of the tbl_FF document is read by its ID into dtOld_Factor.
                    dtOld_Factor = factor_Kharid_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_FF where ID_tbl_FF=" + Created_By_Tb_I_G1.ToString() + "");
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_FF", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");

                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                    cmbTaraf_Hesab.Text = dtOld_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Gest.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();

                    cmbTaraf_Hesab_Zamen.Text = dtOld_Gest.Rows[0]["Name_TarafHesab_Zamen"].ToString();
                    txtCode_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["Code_TarafHesab_Zamen"].ToString();
                    txtID_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab_Zamen"].ToString();

                    // The number shown in the case combo comes from N_F.
                    cmbMored.Text = dtOld_Gest.Rows[0]["N_F"].ToString();
                    txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                    txtMablagh.Text = dtOld_Gest.Rows[0]["J_G1"].ToString();
                    txtDesc.Text = dtOld_Gest.Rows[0]["Dsc_G1"].ToString();
                    txtModat_Gest.Text = dtOld_Gest.Rows[0]["Mdat_G1"].ToString();
                    txtTedad_Gest.Text = dtOld_Gest.Rows[0]["Td_G1"].ToString();
                    cmbType_Bahre_Gest.Text = dtOld_Gest.Rows[0]["T_Bh_G1"].ToString();
                    txtDarsad_Bahre_Gest.Text = dtOld_Gest.Rows[0]["D_Bh_G1"].ToString();
                    txtJarime_Gest.Text = dtOld_Gest.Rows[0]["Jar_D_G"].ToString();
                    txtDate_Start_Gest.Text = dtOld_Gest.Rows[0]["Date_S_G1"].ToString();
                    // For tbl_FF, the date and amounts come from Dt_F, BG_F and J_F. Different
                    // column names per source are the only difference from the other document
                    // branches.
                    Date_Factor = dtOld_Gest.Rows[0]["Dt_F"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtOld_Gest.Rows[0]["BG_F"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtOld_Gest.Rows[0]["J_F"].ToString());
                    dg1.Rows.Add(new string[]
                    {
                       dtOld_Gest.Rows[0]["Cd_Moen_DirKard"].ToString(),
                       dtOld_Gest.Rows[0]["Nam_Moen_DirKard"].ToString(),
                       dtOld_Gest.Rows[0]["Cd_Tafsl_DirKard"].ToString(),
                       dtOld_Gest.Rows[0]["Nam_Tafsl_DirKard"].ToString(),
                       dtOld_Gest.Rows[0]["Name_tbl_Hesab_DirKard"].ToString(),
                       dtOld_Gest.Rows[0]["ID_tbl_Hesab_DirKard"].ToString()
                    });
                    dg2.Rows.Add(new string[]
                    {
                       dtOld_Gest.Rows[0]["Cd_Moen_Bahre"].ToString(),
                       dtOld_Gest.Rows[0]["Nam_Moen_Bahre"].ToString(),
                       dtOld_Gest.Rows[0]["Cd_Tafsl_Bahre"].ToString(),
                       dtOld_Gest.Rows[0]["Nam_Tafsl_Bahre"].ToString(),
                       dtOld_Gest.Rows[0]["Name_tbl_Hesab_Bahre"].ToString(),
                       dtOld_Gest.Rows[0]["ID_tbl_Hesab_Bahre"].ToString()
                    });
                    // One dgGest row per installment returned by Load_G_FF.
                    for (int i = 0; i < dtOld_Gest.Rows.Count; i++)
                    {
                        dgGest.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "");

                        dgGest["Date_S_G2", i].Value = dtOld_Gest.Rows[i]["Date_S_G2"].ToString();
                        dgGest["M_G2", i].Value = dtOld_Gest.Rows[i]["M_G2"].ToString();
                        dgGest["M_B_G2", i].Value = dtOld_Gest.Rows[i]["M_B_G2"].ToString();
                        dgGest["M_J_G2", i].Value = dtOld_Gest.Rows[i]["M_J_G2"].ToString();
                        dgGest["M_GT_G2", i].Value = dtOld_Gest.Rows[i]["M_GT_G2"].ToString();
                        dgGest["State_Farsi_T_G2", i].Value = dtOld_Gest.Rows[i]["State_Farsi_T_G2"].ToString();
                        dgGest["State_T_G2", i].Value = dtOld_Gest.Rows[i]["State_T_G2"].ToString();
                        dgGest["Date_T_G2", i].Value = dtOld_Gest.Rows[i]["Date_T_G2"].ToString();
                        dgGest["Dirkard_G2", i].Value = dtOld_Gest.Rows[i]["Dirkard_G2"].ToString();
                        dgGest["Desc_G2", i].Value = dtOld_Gest.Rows[i]["Desc_G2"].ToString();
                        dgGest["ID_tbl_G2", i].Value = dtOld_Gest.Rows[i]["ID_tbl_G2"].ToString();
                        dgGest["ID_tbl_D_P_A", i].Value = dtOld_Gest.Rows[i]["ID_tbl_D_P_A"].ToString();
                    }
                    // tbl_FF maps to index 3 of cmbType.
                    Old_cmbType_SelectedIndex = 3;
                    cmbType.SelectedIndex = 3;
                }
                else if (Created_By_Tb_N_G1 == "tbl_FBB")
                {
                    // tbl_FBB plans use the receive wording on the button.
                    btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                    // Last-update data of the tbl_FBB document is read by its ID into
                    // dtOld_Factor.
                    dtOld_Factor = factor_Kharid_class.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_FBB where ID_tbl_FBB=" + Created_By_Tb_I_G1.ToString() + "");
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_FBB", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");

                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                    cmbTaraf_Hesab.Text = dtOld_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Gest.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();

                    cmbTaraf_Hesab_Zamen.Text = dtOld_Gest.Rows[0]["Name_TarafHesab_Zamen"].ToString();
                    txtCode_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["Code_TarafHesab_Zamen"].ToString();
                    txtID_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab_Zamen"].ToString();

                    // The number shown in the case combo comes from N_FBB.
                    cmbMored.Text = dtOld_Gest.Rows[0]["N_FBB"].ToString();
                    txtID_Mored.Text = Created_By_Tb_I_G1.ToString();
                    txtMablagh.Text = dtOld_Gest.Rows[0]["J_G1"].ToString();
                    txtDesc.Text = dtOld_Gest.Rows[0]["Dsc_G1"].ToString();
                    txtModat_Gest.Text = dtOld_Gest.Rows[0]["Mdat_G1"].ToString();
                    txtTedad_Gest.Text = dtOld_Gest.Rows[0]["Td_G1"].ToString();
                    cmbType_Bahre_Gest.Text = dtOld_Gest.Rows[0]["T_Bh_G1"].ToString();
                    txtDarsad_Bahre_Gest.Text = dtOld_Gest.Rows[0]["D_Bh_G1"].ToString();
                    txtJarime_Gest.Text = dtOld_Gest.Rows[0]["Jar_D_G"].ToString();
                    txtDate_Start_Gest.Text = dtOld_Gest.Rows[0]["Date_S_G1"].ToString();
                    // For tbl_FBB, the date and amounts come from Dt_FBB, BG_FBB and J_F_FBB.
                    Date_Factor = dtOld_Gest.Rows[0]["Dt_FBB"].ToString();
                    Mablagh_Bagimande_Factor = double.Parse(dtOld_Gest.Rows[0]["BG_FBB"].ToString());
                    Mablagh_Jam_Factor = double.Parse(dtOld_Gest.Rows[0]["J_F_FBB"].ToString());
                    dg1.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_DirKard"].ToString()
                    });
                    dg2.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_Bahre"].ToString()
                    });
                    // One dgGest row per installment returned by Load_G_FBB.
                    for (int i = 0; i < dtOld_Gest.Rows.Count; i++)
                    {
                        dgGest.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "");

                        dgGest["Date_S_G2", i].Value = dtOld_Gest.Rows[i]["Date_S_G2"].ToString();
                        dgGest["M_G2", i].Value = dtOld_Gest.Rows[i]["M_G2"].ToString();
                        dgGest["M_B_G2", i].Value = dtOld_Gest.Rows[i]["M_B_G2"].ToString();
                        dgGest["M_J_G2", i].Value = dtOld_Gest.Rows[i]["M_J_G2"].ToString();
                        dgGest["M_GT_G2", i].Value = dtOld_Gest.Rows[i]["M_GT_G2"].ToString();
                        dgGest["State_Farsi_T_G2", i].Value = dtOld_Gest.Rows[i]["State_Farsi_T_G2"].ToString();
                        dgGest["State_T_G2", i].Value = dtOld_Gest.Rows[i]["State_T_G2"].ToString();
                        dgGest["Date_T_G2", i].Value = dtOld_Gest.Rows[i]["Date_T_G2"].ToString();
                        dgGest["Dirkard_G2", i].Value = dtOld_Gest.Rows[i]["Dirkard_G2"].ToString();
                        dgGest["Desc_G2", i].Value = dtOld_Gest.Rows[i]["Desc_G2"].ToString();
                        dgGest["ID_tbl_G2", i].Value = dtOld_Gest.Rows[i]["ID_tbl_G2"].ToString();
                        dgGest["ID_tbl_D_P_A", i].Value = dtOld_Gest.Rows[i]["ID_tbl_D_P_A"].ToString();
                    }
                    // tbl_FBB maps to index 4 of cmbType.
                    Old_cmbType_SelectedIndex = 4;
                    cmbType.SelectedIndex = 4;
                }
                else if (Created_By_Tb_N_G1 == "tbl_Vam_TarafHesab")
                {
                    // A party loan behaves like the party branch: receive wording, no document row
                    // and no document date or amounts.
                    btnDaryaft_Gest.Text = "دریافت قسط (Ctrl+D)";
                    // Load_G_Vam_TarafHesab supplies the rows; dtOld_Factor is not read for this
                    // source.
                    dtOld_Gest = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_G1", "Load_G_Vam_TarafHesab", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "", "frmGest");
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_G11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_G1", "frmGest");
                    cmbTaraf_Hesab.Text = dtOld_Gest.Rows[0]["Name_TarafHesab"].ToString();
                    txtCode_TarafHesab.Text = dtOld_Gest.Rows[0]["Code_TarafHesab"].ToString();
                    txtID_TarafHesab.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab"].ToString();

                    cmbTaraf_Hesab_Zamen.Text = dtOld_Gest.Rows[0]["Name_TarafHesab_Zamen"].ToString();
                    txtCode_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["Code_TarafHesab_Zamen"].ToString();
                    txtID_TarafHesab_Zamen.Text = dtOld_Gest.Rows[0]["ID_tbl_TarafHesab_Zamen"].ToString();

                    // No originating document, so the case combo and its ID are "0", as in the
                    // party branch.
                    cmbMored.Text = "0";
                    txtID_Mored.Text = "0";
                    txtMablagh.Text = dtOld_Gest.Rows[0]["J_G1"].ToString();
                    txtDesc.Text = dtOld_Gest.Rows[0]["Dsc_G1"].ToString();
                    txtModat_Gest.Text = dtOld_Gest.Rows[0]["Mdat_G1"].ToString();
                    txtTedad_Gest.Text = dtOld_Gest.Rows[0]["Td_G1"].ToString();
                    cmbType_Bahre_Gest.Text = dtOld_Gest.Rows[0]["T_Bh_G1"].ToString();
                    txtDarsad_Bahre_Gest.Text = dtOld_Gest.Rows[0]["D_Bh_G1"].ToString();
                    txtJarime_Gest.Text = dtOld_Gest.Rows[0]["Jar_D_G"].ToString();
                    txtDate_Start_Gest.Text = dtOld_Gest.Rows[0]["Date_S_G1"].ToString();
                    dg1.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_DirKard"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_DirKard"].ToString()
                    });
                    dg2.Rows.Add(new string[]
                    {
                      dtOld_Gest.Rows[0]["Cd_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Moen_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Cd_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Nam_Tafsl_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["Name_tbl_Hesab_Bahre"].ToString(),
                      dtOld_Gest.Rows[0]["ID_tbl_Hesab_Bahre"].ToString()

                    });
                    // One dgGest row per installment returned for the loan.
                    for (int i = 0; i < dtOld_Gest.Rows.Count; i++)
                    {
                        dgGest.Rows.Add("", "", "", "", "", "", "", "", "", "", "", "", "");
                        dgGest["Date_S_G2", i].Value = dtOld_Gest.Rows[i]["Date_S_G2"].ToString();
                        dgGest["M_G2", i].Value = dtOld_Gest.Rows[i]["M_G2"].ToString();
                        dgGest["M_B_G2", i].Value = dtOld_Gest.Rows[i]["M_B_G2"].ToString();
                        dgGest["M_J_G2", i].Value = dtOld_Gest.Rows[i]["M_J_G2"].ToString();
                        dgGest["M_GT_G2", i].Value = dtOld_Gest.Rows[i]["M_GT_G2"].ToString();
                        dgGest["State_Farsi_T_G2", i].Value = dtOld_Gest.Rows[i]["State_Farsi_T_G2"].ToString();
                        dgGest["State_T_G2", i].Value = dtOld_Gest.Rows[i]["State_T_G2"].ToString();
                        dgGest["Date_T_G2", i].Value = dtOld_Gest.Rows[i]["Date_T_G2"].ToString();
                        dgGest["Dirkard_G2", i].Value = dtOld_Gest.Rows[i]["Dirkard_G2"].ToString();
                        dgGest["Desc_G2", i].Value = dtOld_Gest.Rows[i]["Desc_G2"].ToString();
                        dgGest["ID_tbl_G2", i].Value = dtOld_Gest.Rows[i]["ID_tbl_G2"].ToString();
                        dgGest["ID_tbl_D_P_A", i].Value = dtOld_Gest.Rows[i]["ID_tbl_D_P_A"].ToString();
                    }
                    // Loans map to index 5, the last index this method uses.
                    Old_cmbType_SelectedIndex = 5;
                    cmbType.SelectedIndex = 5;
                }
                // Reads the plan number from the first row of whichever result set the matching
                // branch loaded.
                txtN_G.Text = dtOld_Gest.Rows[0]["N_G"].ToString();
                // The three totals are built from the grid text rather than from dtOld_Gest, so
                // they reflect the values as displayed.
                double Jam_Mablagh = 0;
                double Bahre = 0;
                double Tasviye = 0;
                // The loop bound is the plan's Td_G1 value, not the grid row count. If Td_G1
                // exceeds the number of rows added to dgGest, indexing throws and the catch
                // reports it; if it is smaller, the later rows are left out of the totals.
                for (int i = 0; i < int.Parse(txtTedad_Gest.Text); i++)
                {
                    // Commas are stripped before parsing, so "1,250,000" becomes 1250000. For
                    // example, three rows with M_G2 "1,000", M_B_G2 "100" and M_GT_G2 "1,100" give
                    // 3000, 300 and 3300.
                    Jam_Mablagh = Jam_Mablagh + double.Parse(dgGest["M_G2", i].Value.ToString().Replace(",", ""));
                    Bahre = Bahre + double.Parse(dgGest["M_B_G2", i].Value.ToString().Replace(",", ""));
                    Tasviye = Tasviye + double.Parse(dgGest["M_GT_G2", i].Value.ToString().Replace(",", ""));
                }
                // The totals are written with double.ToString, so they appear without thousands
                // separators, e.g. 3300, not 3,300.
                txtJam_Malagh_Gest.Text = Jam_Mablagh.ToString();
                txtJam_Malagh_Bahre.Text = Bahre.ToString();
                txtJam_Malagh_Gabel_Tasviye.Text = Tasviye.ToString();

                // Looks for installments of this plan that already have a nonzero ID_tbl_D_P_A.
                // The plan ID is appended into the query text.
                dtSearch = gest1_class.select("select ID_tbl_D_P_A from tbl_G2 where ID_tbl_D_P_A!=0 and ID_tbl_G1=" + ID_tbl_G11.ToString() + "");
                // Any one such installment is enough to lock the controls below. With none,
                // cmbMored keeps its earlier Enabled state.
                if (dtSearch.Rows.Count > 0)
                {
                    // cmbTaraf_Hesab is already disabled at the top; the added effect is that
                    // cmbMored is locked too, so the case cannot be changed once an installment is
                    // linked.
                    cmbTaraf_Hesab.Enabled = false;
                    cmbMored.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                // Any failure above, such as an empty result, a bad number or a missing column, is
                // shown with its message and the method returns normally. Controls filled before
                // the error keep their values.
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign);
            }
        }
    }
}
