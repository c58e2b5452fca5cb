/*
 * Saves, prints and closes a tbl_HV record for this form. btnSave_Click inserts a new header with
 * its item rows and attached files when ID_tbl_HV1 is 0, and updates them once it is set; the
 * outcome is reported through the Save_Final_Factor string. Printt opens the saved record in one
 * of two report layouts. Rewrite_Factor_And_Sanad_Function writes the rows held in dtOld_Havale
 * back to the database, after running the stock check in
 * Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber_When_Exit. The members share ID_tbl_HV1, dtSearch
 * and the global GlobalVars.dtPeyvast_Factors, which FormClosed sets back to null.
 */
using FarsiMessageBox;
using Microsoft.Win32;
using System;
using System.Runtime;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmHavale_Anbar : Form
    {
        // =================================Save_in_Database
        void btnSave_Click(object sender, EventArgs e)
        {
            // Every parse, cast and database call in both branches runs inside this try. Any
            // exception ends in the catch below, which sets Save_Final_Factor to "Not_Saved" and
            // shows the message, so no partial-save state is reported as saved.
            try 
            {
                //================
                if (Check_TextBoxs() == false) { Save_Final_Factor = "Not_Saved"; return; }
                // The setting is stored as text in the first row of dtSettings and parsed with
                // Convert.ToBoolean. "True" or "False" parse, any other text throws into the
                // catch. When true, stock in the selected store must be confirmed before anything
                // is written.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == true)
                { if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false) { Save_Final_Factor = "Not_Saved"; return; } }
               //=====
                if (ID_tbl_HV1 == 0)
                {

                    // The duplicate check is scoped to the current fiscal year
                    // (Global_ID_tbl_SalMaly), so the same N_HV may exist in other years.
                    // long.Parse normalises the text, so "0012" is searched as 12, and non-numeric
                    // text throws.
                    dtSearch = HavaleAnbar_class.select("select N_HV from tbl_HV where N_HV=" + long.Parse(txtN_HV.Text.Trim()).ToString()
                           + " AND tbl_HV.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());


                    // A clash shows a warning, calls Create_Number_Rasid to put a fresh number in
                    // place, and aborts without inserting, so the user can save again.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره حواله انبار تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        //=============
                        Create_Number_Rasid();
                        // This exit and the one below it stop the insert branch. Without the
                        // return, control would fall into the update test that follows.
                        Save_Final_Factor = "Not_Saved";
                        return;
                    }

                    
                    // Header values are copied from the controls into HavaleAnbar_class before
                    // Insert reads them. Any empty numeric box makes its Parse call throw.
                    HavaleAnbar_class._N_HV = long.Parse(txtN_HV.Text.Trim());
                    // SelectedIndex 0 to 4 maps to the stored Typ_HV strings. For any other index
                    // (for example -1 with nothing selected) this code assigns nothing to _Typ_HV.
                    if (cmbTyp_HV.SelectedIndex == 0) HavaleAnbar_class._Typ_HV = "Forosh_Dakheli";
                    else if (cmbTyp_HV.SelectedIndex == 1) HavaleAnbar_class._Typ_HV = "Forosh_Khareji";
                    else if (cmbTyp_HV.SelectedIndex == 2) HavaleAnbar_class._Typ_HV = "tbl_Send_Tld";
                    else if (cmbTyp_HV.SelectedIndex == 3) HavaleAnbar_class._Typ_HV = "tbl_Send_Tld_Sofaresh";
                    else if (cmbTyp_HV.SelectedIndex == 4) HavaleAnbar_class._Typ_HV = "tbl_EAnb";
                    // txtID_Typ_HV holds the id of the source record for the chosen type, and it
                    // must parse as a long.
                    HavaleAnbar_class._ID_Typ_HV = long.Parse(txtID_Typ_HV.Text.Trim());
                    // SelectedValue is converted through text, so a null SelectedValue (no store
                    // chosen) throws here.
                    HavaleAnbar_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                    HavaleAnbar_class._ID_tbl_Taraf_T_Girande = long.Parse(txtID_tbl_TarafHesab_TahvilGirande.Text.Trim());
                    HavaleAnbar_class._Dc_HV = txtDc_HV.Text.Trim();
                    HavaleAnbar_class._Dt_HV = txtDt_HV.Text.Trim();

                    // The creation date is stored in the Shamsi calendar using
                    // Tarikh_Shamsi.miladi_to_shamsi. The time uses 24-hour HH:mm:ss, for example
                    // 14:05:09. These stamps and the user id are set only on insert.
                    HavaleAnbar_class._Dt_C_HV = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    HavaleAnbar_class._Tm_C_HV = DateTime.Now.ToString("HH:mm:ss");
                    HavaleAnbar_class._J_Td_HV = double.Parse(txtTedad_Farei.Text.Trim());
                    // The creating user is taken from the first row of dtPermissionUser.
                    HavaleAnbar_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                   
                    // The new key is not read from Insert. It is fetched by re-querying on N_HV
                    // plus fiscal year, which the duplicate check above made unique.
                    HavaleAnbar_class.Insert();
                    dtSearch = HavaleAnbar_class.select("select ID_tbl_HV from tbl_HV where N_HV="
                    + long.Parse(txtN_HV.Text.Trim()).ToString() + " AND tbl_HV.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // From here ID_tbl_HV1 is non-zero, so a second click on Save takes the update
                    // branch instead of inserting again.
                    ID_tbl_HV1 = long.Parse(dtSearch.Rows[0]["ID_tbl_HV"].ToString());

                    //============== Insert Eghlam
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {

                        // Each row of dg becomes one item record. Its quantity comes from
                        // Tedad_Radif_Str[i], an array kept parallel to dg's rows, so that array
                        // needs at least dg.Rows.Count entries.
                        Aglam_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                        Aglam_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                        Aglam_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());

                        Aglam_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                        Aglam_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                        Aglam_class._Tedad = Tedad_Radif_Str[i];
                        // Items are tied to their header by the pair ID_tbl_F and Type_tbl_F
                        // "tbl_HV". The file attachments below use the same pair.
                        Aglam_class._ID_tbl_F = ID_tbl_HV1;
                        Aglam_class._Type_tbl_F = "tbl_HV";
                        Aglam_class.Insert();

                        //================= Show ID_Aglam_Rasid_Ent(Eghlam Khoroj Anbar)
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Last_ID_tbl_F_Aglm_Rsd_HV1", ID_tbl_HV1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmHavale_Anbar");
                        // The new item id returned by the procedure is written back into the row.
                        // On a later save, the update branch then sees a non-zero id and updates
                        // this row instead of inserting a duplicate.
                        dg["ID_tbl_F_Aglm_Rsd_HV", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Rsd_HV"].ToString();
                    }
                    //=================== Update ID_Aglam_Rasid_hv For Files Khoroj Anbar

                    int numrows = 0;
                    // Attachments are written only when the shared global table exists. A null
                    // table means there is nothing to store.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {

                        numrows = GlobalVars.dtPeyvast_Factors.Rows.Count;

                        for (int i = 0; i < numrows; i++)
                        {

                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            // The cast requires a byte array in the column; a DBNull value throws
                            // into the catch.
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_HV1;
                            files_F_class._Type_tbl_F = "tbl_HV";
                            files_F_class.insert();
                        }

                    }
                    //===================
                    txtN_HV.Enabled = false;
                    // The status label shows the save result, and the number box is locked (line
                    // above) because the header now exists.
                    LState.Text = "حواله انبار ثبت گردید.";
                    Save_Final_Factor = "Is_Saved";
                    // Load_Dt_Rasid reloads the form's data after a successful insert.
                    Load_Dt_Rasid();
                    return;

                }
                //================ Update
                if (ID_tbl_HV1 != 0)
                {
                    // The update branch rewrites the same header fields as the insert, keyed by
                    // _ID_tbl_HV. The creation date, time and user stay untouched.
                    HavaleAnbar_class._N_HV = long.Parse(txtN_HV.Text.Trim());
                    if (cmbTyp_HV.SelectedIndex == 0) HavaleAnbar_class._Typ_HV = "Forosh_Dakheli";
                    else if (cmbTyp_HV.SelectedIndex == 1) HavaleAnbar_class._Typ_HV = "Forosh_Khareji";
                    else if (cmbTyp_HV.SelectedIndex == 2) HavaleAnbar_class._Typ_HV = "tbl_Send_Tld";
                    else if (cmbTyp_HV.SelectedIndex == 3) HavaleAnbar_class._Typ_HV = "tbl_Send_Tld_Sofaresh";
                    else if (cmbTyp_HV.SelectedIndex == 4) HavaleAnbar_class._Typ_HV = "tbl_EAnb";
                    HavaleAnbar_class._ID_Typ_HV = long.Parse(txtID_Typ_HV.Text.Trim());
                    HavaleAnbar_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                    HavaleAnbar_class._ID_tbl_Taraf_T_Girande = long.Parse(txtID_tbl_TarafHesab_TahvilGirande.Text.Trim());
                    HavaleAnbar_class._Dc_HV = txtDc_HV.Text.Trim();
                    HavaleAnbar_class._Dt_HV = txtDt_HV.Text.Trim();
                    HavaleAnbar_class._J_Td_HV = double.Parse(txtTedad_Farei.Text.Trim());
                    HavaleAnbar_class._ID_tbl_HV = ID_tbl_HV1;
                    // Update runs before _Dt_Up and _Tm_Up are assigned. Those two stamps are used
                    // only by Update_LastUp below.
                    HavaleAnbar_class.Update();

                    HavaleAnbar_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    HavaleAnbar_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");

                    // UPP ID USER IN FIRST ROW TABLE FACTOR ------------
                    HavaleAnbar_class._ID_tbl_HV = ID_tbl_HV1;

                    // Update_LastUp records the modification date and time for ID_tbl_HV1.
                    HavaleAnbar_class.Update_LastUp();
                    // UPP ID USER IN FIRST ROW TABLE FACTOR ------------

                    //======================
                    for (int z = 0; z < dg.Rows.Count; z++)
                    {
                        // An item id of 0 marks a row added since the last save, and it is
                        // inserted. Any other value identifies an existing item, which is updated
                        // in place.
                        if (long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", z].Value.ToString().Trim()) == 0)
                        {

                            Aglam_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", z].Value.ToString().Trim());
                            Aglam_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                            Aglam_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", z].Value.ToString().Trim());

                            Aglam_class._V_Asl = double.Parse(dg["V_Asl", z].Value.ToString().Trim());
                            Aglam_class._V_Fare = double.Parse(dg["V_Fare", z].Value.ToString().Trim());
                            Aglam_class._Tedad = Tedad_Radif_Str[z];
                            Aglam_class._ID_tbl_F = ID_tbl_HV1;
                            Aglam_class._Type_tbl_F = "tbl_HV";
                            Aglam_class.Insert();

                            //================= Show ID_Aglam_Rasid_Ent(Eghlam Khoroj Anbar)
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Last_ID_tbl_F_Aglm_Rsd_HV1", ID_tbl_HV1
                                , GlobalVars.Global_ID_tbl_SalMaly, "", "frmHavale_Anbar");
                            // The inserted row receives its new id, just as in the insert branch,
                            // so a repeated save updates it.
                            dg["ID_tbl_F_Aglm_Rsd_HV", z].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Rsd_HV"].ToString();

                        }
                        else if (long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", z].Value.ToString().Trim()) != 0)
                        {
                            Aglam_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", z].Value.ToString().Trim());
                            Aglam_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                            Aglam_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", z].Value.ToString().Trim());
                           
                            Aglam_class._V_Asl = double.Parse(dg["V_Asl", z].Value.ToString().Trim());
                            Aglam_class._V_Fare = double.Parse(dg["V_Fare", z].Value.ToString().Trim());
                            Aglam_class._Tedad = Tedad_Radif_Str[z];
                            Aglam_class._ID_tbl_F = ID_tbl_HV1;
                            Aglam_class._Type_tbl_F = "tbl_HV";
                            // The stored item id from the row selects which record
                            // Aglam_class.Update changes.
                            Aglam_class._ID_tbl_F_Aglm_Rsd_HV = long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", z].Value.ToString());
                            Aglam_class.Update();

                        }


                    }
                    //================= Select UPadte [Files Factor]
                    int num_rows = 0;
                    // Attachments are replaced wholesale. Every file stored for this ID_tbl_F and
                    // "tbl_HV" is deleted, then each row of the global table is inserted. When the
                    // table is null, the stored files are left as they are.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        //------ Delete If Exist ID_Aglam_Rasid_Ent
                        files_F_class._ID_tbl_F = ID_tbl_HV1;
                        files_F_class._Type_tbl_F = "tbl_HV";
                        files_F_class.delete_By_ID_And_Type_tbl_F();
                        //-----
                        num_rows = GlobalVars.dtPeyvast_Factors.Rows.Count;

                        for (int i = 0; i < num_rows; i++)
                        {

                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_HV1;
                            files_F_class._Type_tbl_F = "tbl_HV";
                            files_F_class.insert();

                        }

                    }
                    //===================
                    LState.Text = "حواله انبار ویرایش گردید.";
                    // As after an insert, the flag is set and the data reloaded before returning.
                    Save_Final_Factor = "Is_Saved";
                    Load_Dt_Rasid();
                    return;

                }
                //===============
            }
            catch (Exception ER)
            {
                // Errors from either branch land here. The flag is reset so callers do not treat
                // the record as saved.
                Save_Final_Factor = "Not_Saved";
                FarsiMessageBox.MsgBox.ShowMessage(0, ER.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        //==============================Evenets Print Report
        void Printt(int indexx)
        {

            // Printing needs a saved record; with ID_tbl_HV1 at 0 or below nothing happens.
            if (ID_tbl_HV1 <= 0) return;
            try
            {
                // The filter text is passed to the procedure as an extra condition, for example "
                // AND(ID_tbl_HV=57)" for record 57.
                string Query = " AND(ID_tbl_HV=" + ID_tbl_HV1.ToString() + ")";
                // The same procedure as the save path is used with the "Print_HV" action, passing
                // 0 as the id because the filter carries it.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Print_HV", 0, GlobalVars.Global_ID_tbl_SalMaly, Query, "frmRasid_Anbar");

                // An indexx of 1 opens the HAnbar_A4 layout and 2 opens HAnbar_A5. Any other value
                // fetches the data but shows nothing.
                if (indexx == 1)
                {
                    Reports.frmReport_Factor frmReport_Factor1 = new Reports.frmReport_Factor(dtSearch, "گزارش حواله خروج انبار", "", "", "HAnbar_A4");
                    frmReport_Factor1.ShowDialog();
                }
                else if (indexx == 2)
                {
                    Reports.frmReport_Factor frmReport_Factor1 = new Reports.frmReport_Factor(dtSearch, "گزارش حواله خروج انبار", "", "", "HAnbar_A5");
                    frmReport_Factor1.ShowDialog();
                }

            }
            catch (Exception ER)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ER.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        //===================
        void p1_Click(object sender, EventArgs e)
        {
            // This handler prints with layout 1 (HAnbar_A4).
            Printt(1);
        }
        
        void p2_Click(object sender, EventArgs e)
        {
            // This handler prints with layout 2 (HAnbar_A5).
            Printt(2);
        }
        //=============================Events KArdeks
        void btnKardeks_Click(object sender, EventArgs e)
        {

            // With no rows, frmKardeks_Kala opens with zero for both item and store. Otherwise it
            // opens for the current row's ID_tbl_Kala and the selected store.
            if (dg.Rows.Count <= 0)
            {
                frmKardeks_Kala frmKardeks_Kala1 = new frmKardeks_Kala(0, 0);
                frmKardeks_Kala1.ShowDialog();
            }
            else
            {
                // dg.CurrentRow must be set and the store chosen, or the parse throws. This
                // handler has no catch.
                frmKardeks_Kala frmKardeks_Kala1 = new frmKardeks_Kala(long.Parse(dg["ID_tbl_Kala", dg.CurrentRow.Index].Value.ToString()), int.Parse(cmbAnbar.SelectedValue.ToString()));
                frmKardeks_Kala1.ShowDialog();

            }
        }

        //==========Show_Peyvast
        void btnPeyvast_Click(object sender, EventArgs e)
        {
            try
            {
                // ID_tbl_HV1 is passed as is, so for an unsaved record the attachment form
                // receives 0 with "tbl_HV".
                EvlaLix.AmaliyatKala_Anbar.frmPeyvast_Factor frmPeyvast_Factor1 =
                    new EvlaLix.AmaliyatKala_Anbar.frmPeyvast_Factor(ID_tbl_HV1, "tbl_HV");

                frmPeyvast_Factor1.ShowDialog();
            }
            catch (Exception ER)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ER.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        void btnBack_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which releases the shared attachment table.
            this.Close();
        }

        //=========== Check Mojodi Kala IS Exist In Selected Anaber 
        bool Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber_When_Exit()
        {

            // Any exception in the check is shown and returns false, which blocks the caller.
            try
            {
                double TedadAglam = 0;
                string query_date = "";
                // For each row i, the loop sums the Tedad of all rows with the same item and store
                // whose item record no longer exists in tbl_F_Aglm_Rsd_HV. That sum is the
                // quantity a rewrite would re-insert.
                for (int i = 0; i < dtOld_Havale.Rows.Count; i++)
                {
                    
                    // The total restarts for every row i. A group of rows with the same item and
                    // store is therefore checked once per member row.
                    TedadAglam = 0;

                    for (int j = 0; j < dtOld_Havale.Rows.Count; j++)
                    {
                        if (long.Parse(dtOld_Havale.Rows[j]["ID_tbl_Kala"].ToString()) == long.Parse(dtOld_Havale.Rows[i]["ID_tbl_Kala"].ToString())
                            && int.Parse(dtOld_Havale.Rows[j]["ID_tbl_Anbar"].ToString())
                            == int.Parse(dtOld_Havale.Rows[i]["ID_tbl_Anbar"].ToString())


                            )
                        {

                            // One query runs per matching pair, so n rows can cost up to n²
                            // lookups.
                            dtSearch = Aglam_class.select("select Tedad from tbl_F_Aglm_Rsd_HV where ID_tbl_F_Aglm_Rsd_HV="
                           + long.Parse(dtOld_Havale.Rows[j]["ID_tbl_F_Aglm_Rsd_HV"].ToString().Trim()).ToString());

                            // Only rows whose stored item is gone count. Example: rows with the
                            // same item and store, Tedad 3 (deleted) and 2 (still present), give
                            // TedadAglam 3.
                            if (dtSearch.Rows.Count <= 0)
                            {
                                TedadAglam = TedadAglam + double.Parse(dtOld_Havale.Rows[j]["Tedad"].ToString());
                            }

                        }


                    }




                    // The range runs from the fiscal-year start to the Dt_HV of the first row,
                    // with single quotes doubled. It is joined to the form name with "@" and
                    // passed as one argument.
                    query_date = "'" + GlobalVars.Global_BeginDate_SalMaly.ToString().Replace("'", "''") + "' AND '" + dtOld_Havale.Rows[0]["Dt_HV"].ToString().Replace("'", "''") + "'";
                    // The "One_To_Date" call returns Mnd_Kala, the stock of this item in this
                    // store over that range, and Alw_To_Mnus, whether negative stock is allowed.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_Havale.Rows[i]["ID_tbl_Kala"].ToString())
                       , int.Parse(dtOld_Havale.Rows[i]["ID_tbl_Anbar"].ToString())
                       , GlobalVars.Global_ID_tbl_SalMaly
                       , "One_To_Date"
                       , query_date + "@" + "frmHavale_Anbar");


                    // The check fails when the quantity to restore exceeds stock and the item may
                    // not go negative. Example: TedadAglam 3 and Mnd_Kala 2 with Alw_To_Mnus false
                    // shows the message and returns false, which stops the loop at the first
                    // failing row.
                    if (TedadAglam > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString())
                        && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                        {
                            // The message names the item and explains that its removed row cannot
                            // be restored without negative stock, which this item does not allow.
                            string Matn_For_No_Master = " موجودی کالا با نام " + dtOld_Havale.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Matn_For_No_Master = Matn_For_No_Master + " قبلا در ردیف حواله بود، و شما آن را حذف نموده اید " + Environment.NewLine;
                            Matn_For_No_Master = Matn_For_No_Master + " الآن بدلیل منفی شدن موجودی تا تاریخ حواله انبار جاری نمی تواند دوباره ثبت گردد" + Environment.NewLine;
                            Matn_For_No_Master = Matn_For_No_Master + " کالا مجوز موجودی منفی ندارد " + Environment.NewLine;

                            FarsiMessageBox.MsgBox.ShowMessage(0, Matn_For_No_Master, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            string Matn = " موجودی کالا با نام " + dtOld_Havale.Rows[i]["Name_Kala"].ToString() + Environment.NewLine;
                            Matn = Matn + " قبلا در ردیف حواله بود، و شما آن را حذف نموده اید " + Environment.NewLine;
                            Matn = Matn + " الآن بدلیل منفی شدن موجودی تا تاریخ حواله انبار جاری نمی تواند دوباره ثبت گردد" + Environment.NewLine;
                            Matn = Matn + " کالا مجوز موجودی منفی دارد " + Environment.NewLine;
                            Matn = Matn + "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;

                            System.Windows.Forms.DialogResult msgResult = FarsiMessageBox.MsgBox.ShowMessage(0, Matn, "پرســـش", "خیر", "بله", "انصراف",
                          System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                          System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            
                            if (msgResult == System.Windows.Forms.DialogResult.Yes)
                            {
                                
                                return false;
                            }


                        }


                    }

                }
                // This point is reached only when no row fails, including when dtOld_Havale is
                // empty.
                return true;
            }
            catch (Exception ER)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ER.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK
                            , System.Windows.Forms.MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Returning false on error makes Rewrite_Factor_And_Sanad_Function stop before
                // writing anything.
                return false;
            }
        }


        //================ Rewrite In Database
        bool Rewrite_Factor_And_Sanad_Function()
        {


            try
            {
                // The stock check uses the same setting as btnSave_Click. When the check fails,
                // the flag is set to "Not_Saved" and nothing is written.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == true)
                {
                    if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber_When_Exit() == false)
                    {
                        Save_Final_Factor = "Not_Saved";
                        return false;

                    }
                }
                //---------------------
                //====== Chek Exist KALA 
                
                for (int i = 0; i < dtOld_Havale.Rows.Count; i++)
                {
                    // Every item in dtOld_Havale must still exist in tbl_Kala. The message uses i
                    // + 1, so the first row is reported as row 1.
                    dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala="
                   + dtOld_Havale.Rows[i]["ID_tbl_Kala"].ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای قبلی وارد شده در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }
                // The store is taken from the first row only, since the header holds a single
                // store.
                dtSearch = kala_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar="
                   + dtOld_Havale.Rows[0]["ID_tbl_Anbar"].ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار قبلی وارد شده در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                dtSearch = kala_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab="
                    + dtOld_Havale.Rows[0]["ID_tbl_Taraf_T_Girande"].ToString());

                // A recipient id of 0 or less counts as "none" and is not checked. Only a positive
                // id missing from tbl_TarafHesab stops the rewrite.
                if (long.Parse(dtOld_Havale.Rows[0]["ID_tbl_Taraf_T_Girande"].ToString()) > 0 && dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تحویل گیرنده قبلی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //--------------------
                //=============== UPdate Helpe_Anbar In Oldrow
                HavaleAnbar_class._N_HV = long.Parse(dtOld_Havale.Rows[0]["N_HV"].ToString());
                // The header fields are restored from the first row of dtOld_Havale, and its
                // ID_tbl_HV selects the record to update.
                HavaleAnbar_class._Typ_HV = dtOld_Havale.Rows[0]["Typ_HV"].ToString();
                HavaleAnbar_class._ID_Typ_HV = long.Parse(dtOld_Havale.Rows[0]["ID_Typ_HV"].ToString());
                HavaleAnbar_class._ID_tbl_Anbar = int.Parse(dtOld_Havale.Rows[0]["ID_tbl_Anbar"].ToString());
                HavaleAnbar_class._ID_tbl_Taraf_T_Girande = long.Parse(dtOld_Havale.Rows[0]["ID_tbl_Taraf_T_Girande"].ToString());
                HavaleAnbar_class._Dc_HV = dtOld_Havale.Rows[0]["Dc_HV"].ToString();
                HavaleAnbar_class._Dt_HV = dtOld_Havale.Rows[0]["Dt_HV"].ToString();
                HavaleAnbar_class._J_Td_HV = double.Parse(dtOld_Havale.Rows[0]["J_Td_HV"].ToString());
                HavaleAnbar_class._ID_tbl_HV = long.Parse(dtOld_Havale.Rows[0]["ID_tbl_HV"].ToString());
                HavaleAnbar_class.Update();
               
                // As in btnSave_Click, these stamps are set after Update and are consumed by
                // Update_LastUp.
                HavaleAnbar_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                HavaleAnbar_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");

                // UPP ID USER IN FIRST ROW TABLE FACTOR ------------
                HavaleAnbar_class._ID_tbl_HV = ID_tbl_HV1;
                // The last-update stamp uses ID_tbl_HV1, the form's current id, not the id read
                // from dtOld_Havale.
                HavaleAnbar_class.Update_LastUp();
                //================ UPdate Eghlam In Oldrow
                for (int i = 0; i < dtOld_Havale.Rows.Count; i++)
                {
                    // For each row, an item record that still exists is updated with the row's
                    // values. A missing one is inserted again and receives a new id rather than
                    // its old one.
                    dtSearch = HavaleAnbar_class.select("select Tedad from tbl_F_Aglm_Rsd_HV where ID_tbl_F_Aglm_Rsd_HV=" + dtOld_Havale.Rows[i]["ID_tbl_F_Aglm_Rsd_HV"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Aglam_class._ID_tbl_Kala = long.Parse(dtOld_Havale.Rows[i]["ID_tbl_Kala"].ToString());
                        Aglam_class._ID_tbl_Anbar = int.Parse(dtOld_Havale.Rows[i]["ID_tbl_Anbar"].ToString());
                        Aglam_class._ID_tblVahede_Kala = int.Parse(dtOld_Havale.Rows[i]["ID_tblVahede_Kala"].ToString());

                        Aglam_class._V_Asl = double.Parse(dtOld_Havale.Rows[i]["V_Asl"].ToString());
                        Aglam_class._V_Fare = double.Parse(dtOld_Havale.Rows[i]["V_Fare"].ToString());
                        Aglam_class._Tedad = double.Parse(dtOld_Havale.Rows[i]["Tedad"].ToString());
                        // The header link is read from each row's own ID_tbl_F.
                        Aglam_class._ID_tbl_F = long.Parse(dtOld_Havale.Rows[i]["ID_tbl_F"].ToString());
                        Aglam_class._Type_tbl_F = "tbl_HV";
                        Aglam_class._ID_tbl_F_Aglm_Rsd_HV = long.Parse(dtOld_Havale.Rows[i]["ID_tbl_F_Aglm_Rsd_HV"].ToString());
                        Aglam_class.Update();

                    }
                    else if (dtSearch.Rows.Count <= 0)
                    {

                        Aglam_class._ID_tbl_Kala = long.Parse(dtOld_Havale.Rows[i]["ID_tbl_Kala"].ToString());
                        Aglam_class._ID_tbl_Anbar = int.Parse(dtOld_Havale.Rows[i]["ID_tbl_Anbar"].ToString());
                        Aglam_class._ID_tblVahede_Kala = int.Parse(dtOld_Havale.Rows[i]["ID_tblVahede_Kala"].ToString());

                        Aglam_class._V_Asl = double.Parse(dtOld_Havale.Rows[i]["V_Asl"].ToString());
                        Aglam_class._V_Fare = double.Parse(dtOld_Havale.Rows[i]["V_Fare"].ToString());
                        Aglam_class._Tedad = double.Parse(dtOld_Havale.Rows[i]["Tedad"].ToString());
                        Aglam_class._ID_tbl_F = long.Parse(dtOld_Havale.Rows[i]["ID_tbl_F"].ToString());
                        Aglam_class._Type_tbl_F = "tbl_HV";
                        // The inserted copy gets its id from the database; the id in dtOld_Havale
                        // is not reused.
                        Aglam_class.Insert();

                    }

                }
                //================= Select UPadte [Files Factor]

                int num_rows = 0;
                // The attachments are replaced from the global table in the same
                // delete-then-insert way as in btnSave_Click.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    //------ Delete If Exist ID_Aglam_Rasid_Ent
                    files_F_class._ID_tbl_F = ID_tbl_HV1;
                    files_F_class._Type_tbl_F = "tbl_HV";
                    files_F_class.delete_By_ID_And_Type_tbl_F();
                    //-----
                    num_rows = GlobalVars.dtPeyvast_Factors.Rows.Count;

                    for (int i = 0; i < num_rows; i++)
                    {

                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_HV1;
                        files_F_class._Type_tbl_F = "tbl_HV";
                        files_F_class.insert();

                    }

                }
                //===================

                return true;

            }
            catch (Exception ER)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ER.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Any failure is shown and returns false, though the writes done before it remain.
                return false;
            }
        }
        //=============== Foran Parametrs
        void frmHavale_Anbar_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. Ctrl+N, Ctrl+S and Ctrl+K, and F8 alone, call the matching
            // handler only when its button is enabled. ModifierKeys must equal Control exactly, so
            // Ctrl+Shift+S does not match. The handlers receive null sender and args, which they
            // do not read.
            if (e.KeyCode == Keys.Escape) this.Close();
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled == true) btnNew_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled == true) btnSave_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.K && btnKardeks.Enabled == true) btnKardeks_Click(null, null);
            else if (e.KeyCode == Keys.F8 && btnPeyvast.Enabled == true) btnPeyvast_Click(null, null);
        }
        //---------------
        void frmHavale_Anbar_FormClosed(object sender, FormClosedEventArgs e)
        {
            

            // The shared attachment table is static, so it is set to null here to stop a later
            // form from writing this form's files.
            ClassLayer.GlobalVars.dtPeyvast_Factors = null;
            // dtSearch, dtSearch1 and dtAnbar are disposed when the form closes.
            dtSearch.Dispose();
            dtSearch1.Dispose();
            dtAnbar.Dispose();

        }
    }
}
