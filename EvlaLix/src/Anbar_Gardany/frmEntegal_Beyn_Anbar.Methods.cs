/*
 * Drives loading and restoring of one transfer between warehouses. The load handler binds both
 * warehouse lists and sets today's dates, then either proposes the next transfer number or loads a
 * saved transfer. Loading fills one grid row per item, fills each row's unit list, and then
 * recalculates through the grid's end-edit handler. Leaving without saving writes the loaded
 * header back inside the shared DataLayer transaction, which must be committed or rolled back and
 * then cleared. Errors are shown in a message box instead of being thrown, so callers go on after
 * a failure.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmEntegal_Beyn_Anbar : Form
    {
        // The next transfer number is the fiscal year's highest number plus one, or 1 when the
        // year has none yet.
        private void Create_Number_Rasid()
        {
            try
            {
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_EAnb", "Last_N", 0, GlobalVars.Global_ID_tbl_SalMaly, "", "frmEntegal_Beyn_Anbar");
                // No row or an empty value gives "1"; a value of "41" gives "42". A non-numeric
                // value throws, the catch shows the message and the number box keeps its old text.
                if (dtSearch.Rows.Count <= 0 || dtSearch.Rows[0]["LastNumber_EAnb"].ToString() == "")
                    txtN_EAnb.Text = "1";
                else
                    txtN_EAnb.Text = (long.Parse(dtSearch.Rows[0]["LastNumber_EAnb"].ToString()) + 1).ToString();
                txtN_EAnb.Focus();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // A row whose quantity was raised from outside the grid is recalculated at once.
        private void Up_DG()
        {
            // Passes null sender and arguments, so the whole grid is recalculated rather than one
            // edited cell.
            dg_CellEndEdit(null, null);
        }

        // A new blank row for the goods picker; the values follow the grid's column order and the
        // trailing "0" marks the row as not yet stored.
        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            // The ten values follow the grid's column order. The unit cell stays null until
            // Load_cmbVahed_DG fills its list, and an ID_tblVahede_Kala of "0" makes that method
            // pick the main unit. The grid forbids user-added rows, so this button is how the user
            // gets a blank row.
            dg.Rows.Add("", "", "", null, "0", "0", "0", "0", "0", "0");
        }

        // Loads the transfer ID_tbl_EAnb1 (header and item rows, one row per item), its change
        // stamp and its voucher's lines.
        private void Load_Dt_Entagal()
        {
            try
            {
                // The change stamp is read first, so it belongs to the state that is about to be
                // loaded.
                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_EAnb1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_EAnb", "frmEntegal_Beyn_Anbar");
                dtOld_EAnb = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_EAnb", "Load_Dt", ID_tbl_EAnb1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmEntegal_Beyn_Anbar");
                // An unknown id leaves today's dates and an empty number.
                // Rewrite_Factor_And_Sanad_Function then has nothing to restore.
                if (dtOld_EAnb.Rows.Count <= 0) return;
                txtN_EAnb.Text = dtOld_EAnb.Rows[0]["N_EAnb"].ToString();
                txtDt_EAnb.Text = dtOld_EAnb.Rows[0]["Dt_EAnb"].ToString();
                txtDc_EAnb.Text = dtOld_EAnb.Rows[0]["Dc_EAnb"].ToString();
                // Creation date and time are joined with "_", the same form the load handler uses
                // for a new transfer.
                txtDt_Cr_EAnb.Text = dtOld_EAnb.Rows[0]["Dt_C_EAnb"].ToString() + "_" + dtOld_EAnb.Rows[0]["Tm_C_EAnb"].ToString();
                // The ids match the lists' ValueMember ID_tbl_Anbar. A non-numeric id throws, and
                // the fields after this line stay unfilled.
                cmbAnbar_Mabda.SelectedValue = int.Parse(dtOld_EAnb.Rows[0]["ID_tbl_Anbar_Mbda"].ToString());
                cmbAnbar_Magsad.SelectedValue = int.Parse(dtOld_EAnb.Rows[0]["ID_tbl_Anbar_Mgsd"].ToString());
                Variable_ID_tbl_S1 = dtOld_EAnb.Rows[0]["ID_tbl_S1"].ToString() == "" ? 0 : long.Parse(dtOld_EAnb.Rows[0]["ID_tbl_S1"].ToString());
                dt_Old_S = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", Variable_ID_tbl_S1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmEntegal_Beyn_Anbar");
                // Clearing first keeps grid row i aligned with dtOld_EAnb row i, which the indexer
                // below depends on.
                dg.Rows.Clear();
                for (int i = 0; i < dtOld_EAnb.Rows.Count; i++)
                {
                    dg.Rows.Add();
                    dg["ID_tbl_F_Aglm", i].Value = dtOld_EAnb.Rows[i]["ID_tbl_F_Aglm"].ToString();
                    dg["ID_tbl_Kala", i].Value = dtOld_EAnb.Rows[i]["ID_tbl_Kala"].ToString();
                    dg["Name_Kala", i].Value = dtOld_EAnb.Rows[i]["Name_Kala"].ToString();
                    dg["Code_Kala", i].Value = dtOld_EAnb.Rows[i]["Code_Kala"].ToString();
                    dg["V_Asl", i].Value = dtOld_EAnb.Rows[i]["V_Asl"].ToString();
                    dg["V_Fare", i].Value = dtOld_EAnb.Rows[i]["V_Fare"].ToString();
                    dg["Tedad", i].Value = dtOld_EAnb.Rows[i]["Tedad"].ToString();
                    dg["ID_tblVahede_Kala", i].Value = dtOld_EAnb.Rows[i]["ID_tblVahede_Kala"].ToString();
                    // The unit list is filled only after the row's values are set. It reuses
                    // dtSearch and dtSearch1, so no earlier lookup result survives this loop.
                    Load_cmbVahed_DG(dtOld_EAnb.Rows[i]["ID_tbl_Kala"].ToString(), i, dtOld_EAnb.Rows[i]["ID_tblVahede_Kala"].ToString());
                }
                // Totals are recalculated once, after every row is in place.
                dg_CellEndEdit(null, null);
                Save_Final_Factor = "Is_Saved";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        // Fills the unit list of one row with the item's secondary units and its main unit last,
        // and shows the chosen unit ("0" picks the main unit).
        private void Load_cmbVahed_DG(string ID_tbl_Kala_Str, int Row_Index, string ID_Selected_Vahede)
        {
            try
            {
                // Secondary units join on ID_tblVahede_Farei. The next query takes a single main
                // unit through ID_tblVahede_Asli. A non-numeric item id throws and ends in the
                // catch.
                dtSearch = kala_class.select(@"select Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Farei=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                dtSearch1 = kala_class.select(@"select top(1) Vahede_Name from tbl_Zarayeb
                                               inner join tblVahede_Kala on tbl_Zarayeb.ID_tblVahede_Asli=tblVahede_Kala.ID_tblVahede_Kala
                                               where ID_tbl_Kala=" + long.Parse(ID_tbl_Kala_Str));
                // The warning and early return happen only when the item has neither kind of unit.
                if (dtSearch.Rows.Count <= 0 && dtSearch1.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".واحد سنجش برای کالای انتخاب شده، تعریف نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                string[] arr_Vahed = new string[dtSearch.Rows.Count + dtSearch1.Rows.Count];
                int i = 0;
                for (i = 0; i < dtSearch.Rows.Count; i++)
                    arr_Vahed[i] = dtSearch.Rows[i]["Vahede_Name"].ToString();
                // After the loop i equals the number of secondary units, so the main unit takes
                // the last slot. With 2 secondary units and 1 main unit the array has length 3 and
                // the main unit is at index 2.
                arr_Vahed[i] = dtSearch1.Rows[0]["Vahede_Name"].ToString();
                DataGridViewComboBoxCell cmb = dg["Vahede_Name", Row_Index] as DataGridViewComboBoxCell;
                // The cell's allowed values are these names, so any value set next must be one of
                // them.
                cmb.DataSource = arr_Vahed;
                if (ID_Selected_Vahede != "0")
                {
                    // The stored unit id is turned back into its name, which has to be among the
                    // names just bound.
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

        // Leaving without saving the edits writes the transfer header back as it was loaded
        // (dtOld_EAnb) with a new change stamp; the item rows are written only by a save, so they
        // still hold the loaded values.
        bool Rewrite_Factor_And_Sanad_Function()
        {
            try
            {
                // A new transfer has nothing loaded, so nothing is written and the call counts as
                // successful.
                if (dtOld_EAnb == null || dtOld_EAnb.Rows.Count <= 0) return true;
                EntegalAnbar_class._ID_tbl_EAnb = ID_tbl_EAnb1;
                EntegalAnbar_class._N_EAnb = long.Parse(dtOld_EAnb.Rows[0]["N_EAnb"].ToString());
                EntegalAnbar_class._ID_tbl_Anbar_Mbda = int.Parse(dtOld_EAnb.Rows[0]["ID_tbl_Anbar_Mbda"].ToString());
                EntegalAnbar_class._ID_tbl_Anbar_Mgsd = int.Parse(dtOld_EAnb.Rows[0]["ID_tbl_Anbar_Mgsd"].ToString());
                EntegalAnbar_class._Dc_EAnb = dtOld_EAnb.Rows[0]["Dc_EAnb"].ToString();
                EntegalAnbar_class._Dt_EAnb = dtOld_EAnb.Rows[0]["Dt_EAnb"].ToString();
                EntegalAnbar_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                // The current user comes from the first permission row and is recorded as the
                // updater too.
                EntegalAnbar_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The stamp uses the current Shamsi date and a 24-hour time.
                EntegalAnbar_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                EntegalAnbar_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                EntegalAnbar_class._ID_tbl_Users_Up = (int)EntegalAnbar_class._ID_tbl_Users;
                // A false result is turned into an exception so that it reaches the rollback in
                // the catch.
                if (!EntegalAnbar_class.Update_Taransaction()) throw new Exception();
                if (!EntegalAnbar_class.Update_LastUp_Taransaction()) throw new Exception();
                // The shared transaction is committed, disposed and set to null, so the next
                // operation does not find a finished transaction.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                return true;
            }
            catch (Exception ex)
            {
                // The null check covers a failure that happens before any transaction exists.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // False tells the caller that the loaded header was not restored.
                return false;
            }
        }

        // Fills both warehouse lists; a new transfer gets today's date and the next number, a
        // saved one is loaded.
        private void frmEntegal_Beyn_Anbar_Load(object sender, EventArgs e)
        {
            try
            {
                dtAnbar = anbar_class.select("select ID_tbl_Anbar,Name_Anbar from tbl_Anbar");
                cmbAnbar_Mabda.DataSource = dtAnbar;
                cmbAnbar_Mabda.DisplayMember = "Name_Anbar";
                cmbAnbar_Mabda.ValueMember = "ID_tbl_Anbar";
                // Each list gets its own copy of the table. Two controls bound to the same
                // DataSource share one CurrencyManager, and picking a warehouse in one list would
                // move the other.
                cmbAnbar_Magsad.DataSource = dtAnbar.Copy();
                cmbAnbar_Magsad.DisplayMember = "Name_Anbar";
                cmbAnbar_Magsad.ValueMember = "ID_tbl_Anbar";
                txtDt_EAnb.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // These defaults stay for a new transfer; loading a saved one overwrites them.
                txtDt_Cr_EAnb.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                if (ID_tbl_EAnb1 > 0) Load_Dt_Entagal();
                else Create_Number_Rasid();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
