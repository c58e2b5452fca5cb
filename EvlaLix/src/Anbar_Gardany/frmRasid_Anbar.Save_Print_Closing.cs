/*
 * Saves, prints and closes the form's tbl_Rsd record. btnSave_Click uses ID_tbl_Rsd1 to choose
 * between two paths: inserting a new header with its grid rows and attachments, or updating an
 * existing one. After an insert it stores the new key in ID_tbl_Rsd1 and each new row key back in
 * the grid, so the next save takes the update path instead of inserting again. Every exit from the
 * save sets the shared string Save_Final_Factor to "Is_Saved" or "Not_Saved". Printt, the
 * attachment and Kardeks buttons, and Rewrite_Factor_And_Sanad_Function all work from the same
 * ID_tbl_Rsd1, grid and dtOld_Rasid state, and FormClosed clears the shared attachment table.
 */
using System;
using System.Data; //برای اسفاده از پروسیجور
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DorlaRex;
using FarsiMessageBox;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmRasid_Anbar : Form
    {
        /// <summary>
        /// Entry point for both the Save button and Ctrl+S. sender and e are never read, so the
        /// KeyDown handler can pass nulls.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Any parse failure, such as non-numeric text in a numeric box or a null grid cell,
            // lands in the catch below. There the save is marked "Not_Saved" and the message is
            // shown.
            try
            {
                // Validation runs before any database work, so a failed check leaves the database
                // untouched.
                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return;
                }

                //چک کردن اینکه شماره فاکتور تکراری نباشد و تغریف نشده باشد

                #region اگر رسید جدید است
                if (ID_tbl_Rsd1==0)
                {
                    // The number goes through long.Parse and back to text, so "00125" is queried
                    // as 125. A non-numeric entry throws before the query runs. The check is
                    // scoped to the current Global_ID_tbl_SalMaly, so the same N_Rsd may exist
                    // under another one.
                    dtSearch = RasidAnbar_class.select("select N_Rsd from tbl_Rsd where N_Rsd=" + long.Parse(txtN_Rsd.Text.Trim()).ToString() + " AND tbl_Rsd.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // On a duplicate nothing has been written yet, so returning here is
                        // side-effect free apart from the UI changes below.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره رسید انبار تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Create_Number_Rasid runs first; then the number box is focused with its
                        // text selected, so the user can review the result before saving again.
                        Create_Number_Rasid();
                        txtN_Rsd.Focus();
                        txtN_Rsd.SelectAll();
                        Save_Final_Factor = "Not_Saved";
                        return;
                    }

                    //ذخیره رسید جدید در بانک
                    RasidAnbar_class._N_Rsd = long.Parse(txtN_Rsd.Text.Trim());

                    // Maps the combo position to the stored type code: index 0 gives
                    // "Kharid_Dakheli" and index 4 gives "tbl_EAnb". With no selection (-1) or an
                    // index above 4, no branch matches and _Typ_Rsd keeps whatever value
                    // RasidAnbar_class already held.
                    if (cmbTyp_Rsd.SelectedIndex == 0) RasidAnbar_class._Typ_Rsd = "Kharid_Dakheli";
                    else if (cmbTyp_Rsd.SelectedIndex == 1) RasidAnbar_class._Typ_Rsd = "Kharid_Varedaty";
                    else if (cmbTyp_Rsd.SelectedIndex == 2) RasidAnbar_class._Typ_Rsd = "tbl_Daryaft_Tld";
                    else if (cmbTyp_Rsd.SelectedIndex == 3) RasidAnbar_class._Typ_Rsd = "tbl_Daryaft_Tld_Sofaresh";
                    else if (cmbTyp_Rsd.SelectedIndex == 4) RasidAnbar_class._Typ_Rsd = "tbl_EAnb";
                    // txtID_Typ_Rsd must hold a number here, unlike txtID_tbl_Khod below, which
                    // may be blank.
                    RasidAnbar_class._ID_Typ_Rsd = long.Parse(txtID_Typ_Rsd.Text.Trim());
                    // cmbAnbar must have a selected value. A null SelectedValue makes ToString
                    // throw, which is reported through the catch.
                    RasidAnbar_class._ID_tbl_Anbar =int.Parse( cmbAnbar.SelectedValue.ToString());
                    RasidAnbar_class._ID_tbl_Taraf_T_Dahande = long.Parse(txtID_tbl_TarafHesab_TahvilDahande.Text.Trim());
                    // A blank Khod box is stored as 0, which Rewrite_Factor_And_Sanad_Function
                    // later treats as "no value" and skips when checking existence.
                    if (txtID_tbl_Khod.Text.Trim() == "") RasidAnbar_class._ID_tbl_Khod_Hml_Konande = 0; else RasidAnbar_class._ID_tbl_Khod_Hml_Konande = long.Parse(txtID_tbl_Khod.Text.Trim());
                    RasidAnbar_class._Dc_Rsd = txtDc_Rsd.Text.Trim();
                    RasidAnbar_class._Dt_Rsd = txtDt_Rsd.Text.Trim();
                    // Creation date and time are set only on this insert path. The edit path
                    // stamps _Dt_Up and _Tm_Up instead, so the creation stamp survives later
                    // edits.
                    RasidAnbar_class._Dt_C_Rsd = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    RasidAnbar_class._Tm_C_Rsd = DateTime.Now.ToString("HH:mm:ss");
                    // txtTedad_Farei must parse as a double, with an empty box throwing. The value
                    // is stored as _J_Td_Rsd.
                    RasidAnbar_class._J_Td_Rsd = double.Parse(txtTedad_Farei.Text.Trim());
                    // The acting user is read from the first row of GlobalVars.dtPermissionUser,
                    // so that table must contain at least one row.
                    RasidAnbar_class._ID_tbl_Users = int.Parse( GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // The header is inserted before its key is known, which is why the key is read
                    // back by number in the next step.
                    RasidAnbar_class.Insert();

                    //گرفتن آی دی رسید جدیدی که در بانک ثبت گردیده است
                    dtSearch = RasidAnbar_class.select("select ID_tbl_Rsd from tbl_Rsd where N_Rsd=" + long.Parse(txtN_Rsd.Text.Trim()).ToString() + " AND tbl_Rsd.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // The key lookup is by N_Rsd plus Global_ID_tbl_SalMaly, which identifies a
                    // single row only because the duplicate check above refused an existing
                    // number. From here on ID_tbl_Rsd1 is non-zero.
                    ID_tbl_Rsd1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Rsd"].ToString());

                    //****************************************************************************
                    //ذخیره آیتم های فاکتور جدید در تفصیلی ها
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        // Each grid row becomes one tbl_F_Aglm_Rsd_HV row linked by _ID_tbl_F =
                        // ID_tbl_Rsd1 and _Type_tbl_F = "tbl_Rsd". Cells ID_tbl_Kala,
                        // ID_tblVahede_Kala, V_Asl and V_Fare must all hold parseable values.
                        Aglam_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                        Aglam_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                        Aglam_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglam_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                        Aglam_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                        // Tedad_Radif_Str is indexed by grid position, so it must have at least
                        // dg.Rows.Count entries in the same order as the grid rows.
                        Aglam_class._Tedad = Tedad_Radif_Str[i];
                        Aglam_class._ID_tbl_F = ID_tbl_Rsd1;
                        Aglam_class._Type_tbl_F = "tbl_Rsd";
                        Aglam_class.Insert();

                        // This runs right after each Insert, so the "Last_ID_tbl_F_Aglm_Rsd_HV"
                        // query for this ID_tbl_Rsd1 returns the row just added. Moving it after
                        // the loop would leave only one key to read.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Last_ID_tbl_F_Aglm_Rsd_HV", ID_tbl_Rsd1,GlobalVars.Global_ID_tbl_SalMaly, "", "frmRasid_Anbar");
                        // Writing the new key into the grid marks the row as saved. The edit
                        // branch below updates rows with a non-zero key and inserts rows whose key
                        // is 0.
                        dg["ID_tbl_F_Aglm_Rsd_HV", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Rsd_HV"].ToString();
                    }

                    //*********************************************************************************
                    //ذخیره کدن پیوست های فاکتور
                    var count = 0;
                    // Attachments live in the shared GlobalVars.dtPeyvast_Factors table. When it
                    // is null, the new record is saved with no attachment rows.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        // Each attachment row needs Desc_Files_F, Extention_Files_F and a byte[]
                        // in Byte_Files_F; the cast throws for any other type.
                        count = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int i = 0; i < count; i++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            // The direct cast to byte[] succeeds only when the cell holds a byte
                            // array.
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Rsd1;
                            files_F_class._Type_tbl_F = "tbl_Rsd";
                            files_F_class.insert();
                        }
                    }


                    // After the first save the number box is disabled. The update path never sets
                    // _N_Rsd, so the stored number stays fixed.
                    txtN_Rsd.Enabled = false;
                    // Save_Final_Factor is set only after the header, items and attachments have
                    // all been written.
                    LState.Text = "رسید انبار ثبت گردید."; Save_Final_Factor = "Is_Saved";
                    Load_Dt_Rasid();//صدا زدن برای نمایش شماره رسید
                    // This return is required because ID_tbl_Rsd1 is now non-zero. Without it, the
                    // edit region below would run in the same click and update everything that was
                    // just inserted.
                    return;
                }
                #endregion

                //***********************************************************

                #region اگر در حال ویرایش رسید است
                if (ID_tbl_Rsd1 != 0)
                {


                    //اگر در حال ویرایش فاکتور قبلاخرید باشد و تنظیمات در حالت می خواهیم برگشت نخورد  کالا برگشت نخورد
                    if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                    {
                        // When the chkMnd_Kala_From_Rasid_Havale setting is true,
                        // Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber must pass before anything
                        // is written. A false result ends the save with nothing changed.
                        if (Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber() == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            return; 
                        }
                    }
                    //***************
                    RasidAnbar_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                    // The header update uses the same field mapping as the insert path, minus
                    // N_Rsd and the creation stamp, and keyed by _ID_tbl_Rsd.
                    RasidAnbar_class._ID_tbl_Taraf_T_Dahande = long.Parse(txtID_tbl_TarafHesab_TahvilDahande.Text.Trim());
                    // Same index-to-code mapping as the insert path: an index outside 0..4 leaves
                    // _Typ_Rsd unchanged.
                    if (cmbTyp_Rsd.SelectedIndex == 0) RasidAnbar_class._Typ_Rsd = "Kharid_Dakheli";
                    else if (cmbTyp_Rsd.SelectedIndex == 1) RasidAnbar_class._Typ_Rsd = "Kharid_Varedaty";
                    else if (cmbTyp_Rsd.SelectedIndex == 2) RasidAnbar_class._Typ_Rsd = "tbl_Daryaft_Tld";
                    else if (cmbTyp_Rsd.SelectedIndex == 3) RasidAnbar_class._Typ_Rsd = "tbl_Daryaft_Tld_Sofaresh";
                    else if (cmbTyp_Rsd.SelectedIndex == 4) RasidAnbar_class._Typ_Rsd = "tbl_EAnb";
                    RasidAnbar_class._ID_Typ_Rsd = long.Parse(txtID_Typ_Rsd.Text.Trim());
                    // A blank box stores 0, as on the insert path.
                    if (txtID_tbl_Khod.Text.Trim() == "") RasidAnbar_class._ID_tbl_Khod_Hml_Konande =0; else RasidAnbar_class._ID_tbl_Khod_Hml_Konande = long.Parse(txtID_tbl_Khod.Text.Trim());
                    RasidAnbar_class._Dc_Rsd = txtDc_Rsd.Text.Trim();
                    RasidAnbar_class._Dt_Rsd = txtDt_Rsd.Text.Trim();
                    RasidAnbar_class._J_Td_Rsd = double.Parse(txtTedad_Farei.Text.Trim());
                    // The update records the current user from dtPermissionUser, replacing the
                    // user stored at creation.
                    RasidAnbar_class._ID_tbl_Users = int.Parse( GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    RasidAnbar_class._ID_tbl_Rsd = ID_tbl_Rsd1;
                    // Update writes the header fields; the separate Update_LastUp call below
                    // records only the edit date and time.
                    RasidAnbar_class.Update();

                    //************************    ثبت اخرین زمان ویرایش در فاکتور
                    RasidAnbar_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    // _ID_tbl_Rsd is set again before Update_LastUp so that call targets the same
                    // record regardless of the order of assignments above.
                    RasidAnbar_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    RasidAnbar_class._ID_tbl_Rsd = ID_tbl_Rsd1;
                    // Update_LastUp stores the Shamsi date from Tarikh_Shamsi.miladi_to_shamsi and
                    // the 24-hour time as "HH:mm:ss", for example "14:05:09".
                    RasidAnbar_class.Update_LastUp();
                    //*************************


                    //این ردیف ها در کوئری جدول ایتمها ثبت نشده بودند باید ثبت گردند
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        // A key of 0 in ID_tbl_F_Aglm_Rsd_HV means the row has no database row
                        // yet, so it is inserted. Any other key is updated in place, so an empty
                        // key cell throws in long.Parse.
                        if (long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", i].Value.ToString().Trim()) == 0)
                        {
                            Aglam_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                            Aglam_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                            Aglam_class._ID_tblVahede_Kala = int.Parse(dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                            Aglam_class._V_Asl = double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                            Aglam_class._V_Fare = double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                            Aglam_class._Tedad = Tedad_Radif_Str[i];
                            Aglam_class._ID_tbl_F = ID_tbl_Rsd1;
                            Aglam_class._Type_tbl_F = "tbl_Rsd";
                            Aglam_class.Insert();

                            // As on the insert path, the last key is read immediately after each
                            // Insert and written back, so saving again updates the row instead of
                            // adding it twice.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Last_ID_tbl_F_Aglm_Rsd_HV", ID_tbl_Rsd1,GlobalVars.Global_ID_tbl_SalMaly, "", "frmRasid_Anbar");
                            dg["ID_tbl_F_Aglm_Rsd_HV", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Rsd_HV"].ToString();
                        }
                        else if (long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", i].Value.ToString().Trim()) != 0)
                        {
                            // Existing rows are rewritten in full from the grid, including the
                            // selected warehouse, so changing cmbAnbar moves every item to that
                            // warehouse.
                            Aglam_class._ID_tbl_Kala = long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim());
                            Aglam_class._ID_tbl_Anbar = int.Parse(cmbAnbar.SelectedValue.ToString());
                            Aglam_class._ID_tblVahede_Kala =int.Parse( dg["ID_tblVahede_Kala", i].Value.ToString().Trim());
                            Aglam_class._V_Asl =double.Parse(dg["V_Asl", i].Value.ToString().Trim());
                            Aglam_class._V_Fare =double.Parse(dg["V_Fare", i].Value.ToString().Trim());
                            Aglam_class._Tedad = Tedad_Radif_Str[i]; 
                            Aglam_class._ID_tbl_F = ID_tbl_Rsd1;
                            Aglam_class._Type_tbl_F = "tbl_Rsd";
                            // _ID_tbl_F_Aglm_Rsd_HV selects which row Aglam_class.Update
                            // overwrites; it is set only on this branch.
                            Aglam_class._ID_tbl_F_Aglm_Rsd_HV = long.Parse(dg["ID_tbl_F_Aglm_Rsd_HV", i].Value.ToString());
                            Aglam_class.Update();
                        }
                    }

                    //*******************************************
                    //ذخیره کدن پیوست های رسید
                    var count = 0;
                    // The stored attachments are replaced only when the shared table is non-null.
                    // A null table leaves the existing attachments untouched.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        files_F_class._ID_tbl_F = ID_tbl_Rsd1;
                        files_F_class._Type_tbl_F = "tbl_Rsd";
                        // Deleting every "tbl_Rsd" attachment for this ID_tbl_Rsd1 first makes the
                        // loop below a full replacement. Without it, unchanged attachments would
                        // be duplicated on each save.
                        files_F_class.delete_By_ID_And_Type_tbl_F();

                        count = GlobalVars.dtPeyvast_Factors.Rows.Count;
                        for (int i = 0; i < count; i++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Rsd1;
                            files_F_class._Type_tbl_F = "tbl_Rsd";
                            files_F_class.insert();
                        }
                    }
                    // The status label text differs from the insert path, and both paths end by
                    // calling Load_Dt_Rasid.
                    LState.Text = "رسید انبار ویرایش گردید."; Save_Final_Factor = "Is_Saved";
                    Load_Dt_Rasid();//صدا زدن برای نمایش شماره رسید
                }
                #endregion

                
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends the save as "Not_Saved". Writes
                // completed before the exception are not reversed by this method.
                Save_Final_Factor = "Not_Saved";
                // ex.Message is passed as the text of the right-aligned message box.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        //****************************************************
        //کد نسخه چاپی رسید  انبار
        private void Printt(int indexx)
        {
            // The guard covers the whole try/catch, so a record without a key (ID_tbl_Rsd1 of 0)
            // does nothing and shows no message.
            if(ID_tbl_Rsd1>0)
            try
            {
                // The filter is passed as a raw SQL fragment, for example " AND(ID_tbl_Rsd=57)",
                // and the id argument to the procedure is 0.
                var where_sotoon_Factor = " AND(ID_tbl_Rsd=" + ID_tbl_Rsd1.ToString() + ")";
                // The "Print_Rsd" call runs for any indexx, so a value other than 1 or 2 fetches
                // the data but opens no report.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rsd_HV_Anb", "Print_Rsd", 0, GlobalVars.Global_ID_tbl_SalMaly, where_sotoon_Factor, "frmRasid_Anbar");

                // indexx 1 opens the report with the "RAnbar_A4" layout and indexx 2 with
                // "RAnbar_A5". Both windows are modal.
                if (indexx == 1)
                {
                    new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش رسید انبار", "", "", "RAnbar_A4").ShowDialog();
                }
                else if (indexx == 2)
                {
                    new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش رسید انبار", "", "", "RAnbar_A5").ShowDialog();
                }
            }
            catch (Exception EX)
            {
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Print button for the "RAnbar_A4" layout.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }

        /// <summary>
        /// Print button for the "RAnbar_A5" layout.
        /// </summary>
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        /// <summary>
        /// Opens frmKardeks_Kala modally. With an empty grid it passes 0 for both ids; otherwise it
        /// passes the current row's ID_tbl_Kala and the selected warehouse.
        /// </summary>
        private void btnKardeks_Click(object sender, EventArgs e)
        {
             
         
            // A non-empty grid requires dg.CurrentRow and cmbAnbar.SelectedValue to be set, or the
            // parse below throws; this handler has no catch.
            if (dg.Rows.Count == 0) new frmKardeks_Kala(0,0).ShowDialog();
            else new frmKardeks_Kala(long.Parse(dg["ID_tbl_Kala", dg.CurrentRow.Index].Value.ToString()),int.Parse( cmbAnbar.SelectedValue.ToString())).ShowDialog();
        }

        //*******************************************

        //برای پیوست رسید
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            // frmPeyvast_Factor receives ID_tbl_Rsd1, which is still 0 when the record has not
            // been saved yet.
            try
            {
                // The attachment form is modal, so control returns here only after it closes.
                new AmaliyatKala_Anbar.frmPeyvast_Factor(ID_tbl_Rsd1, "tbl_Rsd").ShowDialog();
            }
            catch (Exception EX)
            {
                // Errors from opening the attachment form are shown in the same right-aligned
                // message box used elsewhere.
                MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Closing the form also raises FormClosed, which clears the shared attachment table.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            // this.Close() triggers the FormClosed cleanup below.
            this.Close();
        }

        //*********************************************
        //بستن فرم با کلید مربوطه
        private void frmRasid_Anbar_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. Ctrl+N, Ctrl+S and Ctrl+K, and F8 for attachments, fire only
            // when the matching button is enabled, so shortcuts cannot bypass the button state.
            // The modifier check is an exact match, so Ctrl+Shift+S does not save.
            if (e.KeyCode == Keys.Escape) this.Close();
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.N && btnNew.Enabled) btnNew_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S && btnSave.Enabled) btnSave_Click(null, null);
            else if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.K && btnKardeks.Enabled) btnKardeks_Click(null, null);
            else if (e.KeyCode == Keys.F8 && btnPeyvast.Enabled) btnPeyvast_Click(null, null);

        }
        //*********************************************
        //با بسته شدن فرم کوئری خالی می کنیم
        private void frmRasid_Anbar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // GlobalVars.dtPeyvast_Factors is shared state. Clearing it stops this record's
            // attachments from being saved by the next form that reads it.
            GlobalVars.dtPeyvast_Factors = null;

            // dtSearch, dtSearch1 and dtAnbar must all be non-null at close, or Dispose throws.
            dtSearch.Dispose();
            dtSearch1.Dispose();
            dtAnbar.Dispose();

        }

        //***********************************

        //این فانکشن برای برگشت زدن فاکتور
        bool Rewrite_Factor_And_Sanad_Function()
        {
            // Writes the dtOld_Rasid snapshot back over the record and returns true on success. It
            // first checks that every referenced id still exists and returns false with a message
            // at the first missing one, before any write.
            try
            {
                //چک کردن اینکه آی دی های وارد شده در سیستم موجود باشند
                for (int i = 0; i < dtOld_Rasid.Rows.Count; i++)
                {
                    // Each item's ID_tbl_Kala is checked in row order. The message counts rows
                    // from 1, so the third snapshot row is reported as 3.
                    dtSearch = kala_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(dtOld_Rasid.Rows[i]["ID_tbl_Kala"].ToString()).ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای قبلی وارد شده در دریف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // The warehouse, giver and Khod checks all read row 0. An empty dtOld_Rasid skips
                // the loop above, then throws here, and the catch returns false.
                dtSearch = kala_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + long.Parse(dtOld_Rasid.Rows[0]["ID_tbl_Anbar"].ToString()).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار قبلی وارد شده در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = kala_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dtOld_Rasid.Rows[0]["ID_tbl_Taraf_T_Dahande"].ToString()).ToString());
                // A stored giver id of 0 means none, so the existence check applies only to
                // positive ids. The query still runs for 0, but its result is ignored.
                if (long.Parse(dtOld_Rasid.Rows[0]["ID_tbl_Taraf_T_Dahande"].ToString()) > 0 && !(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تحویل دهنده قبلی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = kala_class.select("select ID_tbl_Khod from tbl_Khod where ID_tbl_Khod=" + long.Parse(dtOld_Rasid.Rows[0]["ID_tbl_Khod_Hml_Konande"].ToString()).ToString());
                // The same zero-means-none rule applies to ID_tbl_Khod_Hml_Konande, matching the 0
                // stored for a blank Khod box on save.
                if (long.Parse(dtOld_Rasid.Rows[0]["ID_tbl_Khod_Hml_Konande"].ToString()) > 0 && !(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".حمل دهنده قبلی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //*********************************************************

                //اطلاعات قبلی فاکتور قبل از ویرایش
                RasidAnbar_class._Typ_Rsd = dtOld_Rasid.Rows[0]["Typ_Rsd"].ToString();
                // All header fields come from row 0 of the snapshot, while each item below uses
                // its own row's ID_tbl_Anbar.
                RasidAnbar_class._ID_Typ_Rsd = long.Parse(dtOld_Rasid.Rows[0]["ID_Typ_Rsd"].ToString());
                RasidAnbar_class._ID_tbl_Anbar =int.Parse( dtOld_Rasid.Rows[0]["ID_tbl_Anbar"].ToString());
                RasidAnbar_class._ID_tbl_Taraf_T_Dahande = long.Parse(dtOld_Rasid.Rows[0]["ID_tbl_Taraf_T_Dahande"].ToString());
                RasidAnbar_class._ID_tbl_Khod_Hml_Konande = long.Parse(dtOld_Rasid.Rows[0]["ID_tbl_Khod_Hml_Konande"].ToString());
                RasidAnbar_class._Dc_Rsd = dtOld_Rasid.Rows[0]["Dc_Rsd"].ToString();
                RasidAnbar_class._Dt_Rsd = dtOld_Rasid.Rows[0]["Dt_Rsd"].ToString();
                RasidAnbar_class._J_Td_Rsd = double.Parse(dtOld_Rasid.Rows[0]["J_Td_Rsd"].ToString());
                RasidAnbar_class._ID_tbl_Users = int.Parse(dtOld_Rasid.Rows[0]["ID_tbl_Users"].ToString());
                RasidAnbar_class._ID_tbl_Rsd = ID_tbl_Rsd1;
                // The header is restored before the items, followed by a fresh last-update stamp.
                RasidAnbar_class.Update();

                //************************    ثبت اخرین زمان ویرایش در فاکتور
                RasidAnbar_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                RasidAnbar_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                RasidAnbar_class._ID_tbl_Rsd = ID_tbl_Rsd1;
                // Update_LastUp records the current Shamsi date and "HH:mm:ss" time.
                RasidAnbar_class.Update_LastUp();
                //*************************

                //اطلاعات قبلی اقلام فاکتور قبل از ویرایش
                for (int i = 0; i < dtOld_Rasid.Rows.Count; i++)
                {
                    // A detail row that still exists is overwritten with its old values. A missing
                    // one is inserted again from the snapshot.
                    dtSearch = RasidAnbar_class.select("select Tedad from tbl_F_Aglm_Rsd_HV where ID_tbl_F_Aglm_Rsd_HV=" + long.Parse(dtOld_Rasid.Rows[i]["ID_tbl_F_Aglm_Rsd_HV"].ToString()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {

                        Aglam_class._ID_tbl_Kala = long.Parse(dtOld_Rasid.Rows[i]["ID_tbl_Kala"].ToString());
                        Aglam_class._ID_tbl_Anbar = int.Parse( dtOld_Rasid.Rows[i]["ID_tbl_Anbar"].ToString());
                        Aglam_class._ID_tblVahede_Kala = int.Parse( dtOld_Rasid.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Aglam_class._V_Asl = double.Parse(dtOld_Rasid.Rows[i]["V_Asl"].ToString());
                        Aglam_class._V_Fare =double.Parse(dtOld_Rasid.Rows[i]["V_Fare"].ToString());
                        // Tedad is restored from the snapshot as a double, not from
                        // Tedad_Radif_Str, so the grid's current quantities play no part here.
                        Aglam_class._Tedad = double.Parse(dtOld_Rasid.Rows[i]["Tedad"].ToString()); 
                        Aglam_class._ID_tbl_F = long.Parse(dtOld_Rasid.Rows[i]["ID_tbl_F"].ToString());
                        Aglam_class._Type_tbl_F = "tbl_Rsd";
                        Aglam_class._ID_tbl_F_Aglm_Rsd_HV = long.Parse(dtOld_Rasid.Rows[i]["ID_tbl_F_Aglm_Rsd_HV"].ToString());
                        // Update uses the snapshot's ID_tbl_F_Aglm_Rsd_HV, and ID_tbl_F comes from
                        // the snapshot rather than ID_tbl_Rsd1.
                        Aglam_class.Update();
                    }
                    else if (!(dtSearch.Rows.Count > 0))
                    {

                        Aglam_class._ID_tbl_Kala = long.Parse(dtOld_Rasid.Rows[i]["ID_tbl_Kala"].ToString());
                        Aglam_class._ID_tbl_Anbar = int.Parse(dtOld_Rasid.Rows[i]["ID_tbl_Anbar"].ToString());
                        Aglam_class._ID_tblVahede_Kala =int.Parse( dtOld_Rasid.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Aglam_class._V_Asl =double.Parse(dtOld_Rasid.Rows[i]["V_Asl"].ToString());
                        Aglam_class._V_Fare = double.Parse(dtOld_Rasid.Rows[i]["V_Fare"].ToString());
                        Aglam_class._Tedad = double.Parse(dtOld_Rasid.Rows[i]["Tedad"].ToString());
                        Aglam_class._ID_tbl_F = long.Parse(dtOld_Rasid.Rows[i]["ID_tbl_F"].ToString());
                        Aglam_class._Type_tbl_F = "tbl_Rsd";
                        // Insert does not set _ID_tbl_F_Aglm_Rsd_HV, and the new key is not read
                        // back into dtOld_Rasid.
                        Aglam_class.Insert();
                    }
                }

                //*******************************************
                //ذخیره کدن پیوست های رسید
                var count = 0;
                // Attachments follow the same replace-all rule as the save: delete by ID_tbl_Rsd1
                // and "tbl_Rsd", then reinsert every row of the shared table.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    files_F_class._ID_tbl_F = ID_tbl_Rsd1;
                    files_F_class._Type_tbl_F = "tbl_Rsd";
                    files_F_class.delete_By_ID_And_Type_tbl_F();

                    count = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (int i = 0; i < count; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_Rsd1;
                        files_F_class._Type_tbl_F = "tbl_Rsd";
                        files_F_class.insert();
                    }
                }

                // true is returned only after the header, every snapshot item and the attachments
                // have been written.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a parse failure on a snapshot column, is reported and
                // turned into false. Writes already made are not reversed here.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }

    }
}
