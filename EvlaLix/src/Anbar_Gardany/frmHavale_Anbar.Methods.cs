/*
 * Loads the stock issue form and keeps its item grid's quantities in step with the chosen units.
 * frmHavale_Anbar_Load binds the warehouses and issue types, then either numbers a new issue or
 * calls Load_Dt_Rasid for a saved one. Load_Dt_Rasid adds each item row, has Load_cmbVahed_DG fill
 * that row's unit list, and finally calls dg_CellEndEdit directly to compute the per-row
 * quantities and the totals. Grid cells are addressed by column name, and the shared dtSearch
 * table is overwritten at each step. Every method catches its own exceptions and shows them in a
 * message box instead of passing them to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmHavale_Anbar : Form
    {
        // Set to false while the form fills the receiver box itself, so that filling it does not
        // open the search page.
        bool Call_Search_TarafHesab_Khodro_Page = true;

        // The next issue number is the fiscal year's highest number plus one, or 1 when the year
        // has none yet.
        private void Create_Number_Rasid()
        {
            try
            {
                // The query is scoped to the current fiscal year. A last number of 41 gives 42. A
                // non-numeric value throws in long.Parse and ends in the message box, leaving the
                // number box unchanged.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Last_N_HV", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmHavale_Anbar");
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["LastNumber_HV"].ToString() == "")
                    txtN_HV.Text = "1";
                else
                    txtN_HV.Text = (long.Parse(dtSearch.Rows[0]["LastNumber_HV"].ToString()) + 1).ToString();
                txtN_HV.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Loads the issue ID_tbl_HV1 into the form: the change snapshot, the header and the item
        // rows, then the totals.
        private void Load_Dt_Rasid()
        {
            try
            {
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_HV1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_HV", "frmHavale_Anbar");
                dtOld_Havale = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Load_Dt_HV", ID_tbl_HV1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmHavale_Anbar");
                // With no rows this returns before anything is filled. The form then keeps the
                // defaults set by the Load handler, and the number box stays empty because
                // Create_Number_Rasid was not called.
                if (dtOld_Havale.Rows.Count <= 0) return;
                // The flag is restored both after the rows are loaded and in the catch, so a
                // failed load never leaves the search page switched off.
                Call_Search_TarafHesab_Khodro_Page = false;
                txtN_HV.Text = dtOld_Havale.Rows[0]["N_HV"].ToString();
                txtDt_HV.Text = dtOld_Havale.Rows[0]["Dt_HV"].ToString();
                txtDc_HV.Text = dtOld_Havale.Rows[0]["Dc_HV"].ToString();
                // This needs cmbAnbar already bound with ID_tbl_Anbar as its ValueMember, which
                // the Load handler does before calling here.
                cmbAnbar.SelectedValue = int.Parse(dtOld_Havale.Rows[0]["ID_tbl_Anbar"].ToString());
                // The indexes must follow the order of the items added in the Load handler. An
                // unknown Typ_HV keeps index 0 from the Load handler.
                switch (dtOld_Havale.Rows[0]["Typ_HV"].ToString())
                {
                    case "Forosh_Dakheli": cmbTyp_HV.SelectedIndex = 0; break;
                    case "Forosh_Khareji": cmbTyp_HV.SelectedIndex = 1; break;
                    case "tbl_Send_Tld": cmbTyp_HV.SelectedIndex = 2; break;
                    case "tbl_Send_Tld_Sofaresh": cmbTyp_HV.SelectedIndex = 3; break;
                    case "tbl_EAnb": cmbTyp_HV.SelectedIndex = 4; break;
                }
                txtID_Typ_HV.Text = dtOld_Havale.Rows[0]["ID_Typ_HV"].ToString();
                txtID_tbl_TarafHesab_TahvilGirande.Text = dtOld_Havale.Rows[0]["ID_tbl_Taraf_T_Girande"].ToString();
                cmbTarafHesab_TahvilGirande.Text = dtOld_Havale.Rows[0]["Name_TarafHesab"].ToString();
                lblCode_TarafHesab_TahvilGirande.Text = dtOld_Havale.Rows[0]["Code_TarafHesab"].ToString();

                // Clearing the grid and resizing the array keeps one grid row per loaded row, so
                // index i means the same row in both.
                dg.Rows.Clear();
                Tedad_Radif_Str = new double[dtOld_Havale.Rows.Count];
                for (int i = 0; i < dtOld_Havale.Rows.Count; i++)
                {
                    Tedad_Radif_Str[i] = double.Parse(dtOld_Havale.Rows[i]["Tedad"].ToString());
                    // The values are positional, so they must follow the grid's column order. The
                    // unit cell is left null here and filled by Load_cmbVahed_DG for the row just
                    // added.
                    dg.Rows.Add("", dtOld_Havale.Rows[i]["Name_Kala"].ToString(), dtOld_Havale.Rows[i]["Code_Kala"].ToString(), null,
                                  dtOld_Havale.Rows[i]["V_Asl"].ToString(), dtOld_Havale.Rows[i]["V_Fare"].ToString(), dtOld_Havale.Rows[i]["Tedad"].ToString(), pictureDel.Image,
                                  dtOld_Havale.Rows[i]["ID_tbl_Kala"].ToString(), dtOld_Havale.Rows[i]["ID_tblVahede_Kala"].ToString(), dtOld_Havale.Rows[i]["ID_tbl_F_Aglm_Rsd_HV"].ToString());
                    Load_cmbVahed_DG(dg["ID_tbl_Kala", i].Value.ToString(), i, dtOld_Havale.Rows[i]["ID_tblVahede_Kala"].ToString());
                }
                // The handler ignores sender and e, so it is called with nulls here to recompute
                // every row's Tedad and both totals from the loaded values.
                dg_CellEndEdit(null, null);
                Call_Search_TarafHesab_Khodro_Page = true;
            }
            catch (Exception ex)
            {
                Call_Search_TarafHesab_Khodro_Page = true;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fills the unit list of one row with the item's secondary units and its main unit last,
        // and shows the chosen unit ("0" picks the main unit).
        private void Load_cmbVahed_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Vahede)
        {
            try
            {
                // dtSearch gets the item's secondary unit names and dtSearch1 at most one main
                // unit name. A non-numeric item id throws in long.Parse and ends in the message
                // box.
                dtSearch = kala_class.select(@"select Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                dtSearch1 = kala_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                // With no units at all the row's unit cell gets no list or value, and the method
                // returns.
                if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                string[] arr_Vahed = new string[dtSearch.Rows.Count + dtSearch1.Rows.Count];
                int i = 0;
                for (i = 0; i < dtSearch.Rows.Count; i++)
                    arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
                DataGridViewComboBoxCell cmb = dg["Vahede_Name", Row_Index] as DataGridViewComboBoxCell;
                cmb.DataSource = arr_Vahed;
                if (ID_Selected_Vahede != "0")
                {
                    dtSearch = kala_class.select("select Vahede_Name from tblVahede_Kala where ID_tblVahede_Kala=" + long.Parse(ID_Selected_Vahede));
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

        // Rebuilds every row's quantity in main units from the chosen unit: the main unit takes
        // V_Asl alone, a secondary unit gives V_Fare x factor + V_Asl. The totals follow.
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // i is declared outside the try so the FormatException handler can name and reset the
            // row being processed when the parse failed.
            int i = 0;
            try
            {
                // Rows skipped by continue keep 0 in the new array.
                Tedad_Radif_Str = new double[dg.Rows.Count];
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // Blank cells become "0" so the double.Parse calls below see a number instead
                    // of an empty string.
                    if (dg["V_Asl", i].Value == null || dg["V_Asl", i].Value.ToString().Trim() == "") dg["V_Asl", i].Value = "0";
                    if (dg["V_Fare", i].Value == null || dg["V_Fare", i].Value.ToString().Trim() == "") dg["V_Fare", i].Value = "0";
                    if (dg["Vahede_Name", i].Value == null || dg["Vahede_Name", i].Value.ToString() == "0") continue;
                    // The unit id is found by its display name, and the first match is taken.
                    // Quotes are doubled so a name containing ' stays inside the N'...' literal.
                    dtSearch = kala_class.select("select ID_tblVahede_Kala from tblVahede_Kala where Vahede_Name=N'" + dg["Vahede_Name", i].Value.ToString().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0) continue;
                    dg["ID_tblVahede_Kala", i].Value = dtSearch.Rows[0]["ID_tblVahede_Kala"].ToString();
                    // Each tbl_Zarayeb row links one secondary unit to the main unit with a
                    // factor. The main unit id is read from the first row.
                    dtSearch = kala_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()).ToString());
                    if (dtSearch.Rows.Count <= 0) continue;
                    // Main unit: for example V_Asl 12 gives Tedad "12". V_Fare is zeroed and
                    // locked so it cannot add to the quantity.
                    if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == dg["ID_tblVahede_Kala", i].Value.ToString())
                    {
                        dg["Tedad", i].Value = dg["V_Asl", i].Value.ToString().Trim();
                        dg["V_Fare", i].Value = "0";
                        dg["V_Fare", i].ReadOnly = true;
                    }
                    else
                    {
                        dg["V_Fare", i].ReadOnly = false;
                        // Secondary unit: V_Fare 3 with Zarib 12 and V_Asl 5 gives 3 x 12 + 5 =
                        // 41. If no factor row matches the unit, Tedad keeps its previous value.
                        for (int s = 0; s < dtSearch.Rows.Count; s++)
                            if (dtSearch.Rows[s]["ID_tblVahede_Farei"].ToString() == dg["ID_tblVahede_Kala", i].Value.ToString())
                                dg["Tedad", i].Value = double.Parse(dg["V_Fare", i].Value.ToString().Trim()) * double.Parse(dtSearch.Rows[s]["Zarib"].ToString()) + double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                    }
                    Tedad_Radif_Str[i] = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                }
                // txtTedad_Asli sums V_Asl, and txtTedad_Farei sums Tedad, the quantity in main
                // units. Rows (V_Asl 5, Tedad 41) and (V_Asl 12, Tedad 12) give 17 and 53.
                txtTedad_Asli.Text = "0";
                txtTedad_Farei.Text = "0";
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    txtTedad_Asli.Text = (double.Parse(txtTedad_Asli.Text.Trim()) + double.Parse(dg["V_Asl", i].Value.ToString())).ToString();
                    txtTedad_Farei.Text = (double.Parse(txtTedad_Farei.Text.Trim()) + double.Parse(dg["Tedad", i].Value.ToString())).ToString();
                }
            }
            catch (FormatException)
            {
                // Parsing stops at row i. That row is reset to zeros, the rows after it are not
                // recomputed, and the totals keep the values they had before this call.
                MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                dg["V_Asl", i].Value = "0";
                dg["V_Fare", i].Value = "0";
                dg["Tedad", i].Value = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fills the warehouse list and the issue types; a new issue gets today's date and the
        // next number, a saved one is loaded.
        private void frmHavale_Anbar_Load(object sender, EventArgs e)
        {
            try
            {
                // The warehouses are bound before Load_Dt_Rasid runs, because it selects one by
                // ID_tbl_Anbar.
                dtAnbar = HavaleAnbar_class.select("select ID_tbl_Anbar,Name_Anbar from tbl_Anbar");
                cmbAnbar.DataSource = dtAnbar;
                cmbAnbar.DisplayMember = "Name_Anbar";
                cmbAnbar.ValueMember = "ID_tbl_Anbar";
                // The guard adds the type items only once, so loading again does not duplicate
                // them.
                if (cmbTyp_HV.Items.Count == 0)
                    cmbTyp_HV.Items.AddRange(new object[] { "فروش داخلی", "فروش خارجی", "ارسال به تولید", "ارسال به تولید سفارشی", "انتقال بین انبار" });
                cmbTyp_HV.SelectedIndex = 0;
                // "0" means that no type record and no receiver are chosen yet.
                txtID_Typ_HV.Text = "0";
                txtID_tbl_TarafHesab_TahvilGirande.Text = "0";
                // Today's date in the Shamsi calendar. Load_Dt_Rasid overwrites it with the saved
                // date when it finds the issue.
                txtDt_HV.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                if (ID_tbl_HV1 > 0) Load_Dt_Rasid();
                else Create_Number_Rasid();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
