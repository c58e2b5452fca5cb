/*
 * Saves a Zkh_Morkhs record together with its Aglm_Zkh_Class rows, an S1_Class header and its
 * s2_class rows, all inside the shared DataAccessLayer.objTrans. btnSave_Click takes one of two
 * paths, chosen by ID_tbl_Zkh_Morkhs1. When it is 0, it inserts the parent record and one Aglm row
 * per selected grid row. It then adds a header with a free Number_S1 and sequence ID, one s2 row
 * carrying the summed Mbg as _Bedehkar_S2, and one s2 row per selected grid row carrying its Mbg
 * as _Bestankar_S2. Otherwise it updates the parent and detail rows, deletes the s2 rows this
 * record created, and rebuilds them from two stored-procedure queries. A failed insert or update
 * is turned into an exception so the catch rolls back, and btnNew_Click clears the IDs so the next
 * save inserts.
 */
using FarsiMessageBox;
using DevComponents.DotNetBar;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using DataLayer;
using ClassLayer;

namespace EvlaLix.Hogog
{
    public partial class frmZakhire_Morakhasi : Form
    {
        /// <summary>
        /// Builds the whole save inside one transaction; the order of steps matters because later
        /// rows need IDs read back from earlier inserts (parent ID, then S1 ID) within the same
        /// transaction.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Captured before anything runs, because the insert path overwrites ID_tbl_Zkh_Morkhs1
            // with the new row's ID; the catch needs the original path to know whether to reset
            // it.
            bool is_Insert_Path = ID_tbl_Zkh_Morkhs1 == 0;
            // The outer try/finally closes DataAccessLayer.con1 on every exit, including the early
            // returns after failed validation and after a failed sequence read.
            try
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The grid's cell-end-edit handler is called directly with null sender and
                    // arguments before validation and before any cell is read.
                    dg_CellEndEdit(null, null);
                    // On invalid input only the cursor is restored; nothing has been written yet,
                    // and the finally still closes the connection.
                    if (!Check_Valid_Values())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // A zero ID means the record has never been stored, so the full insert path
                    // runs; any other value means an update of an existing record.
                    if (ID_tbl_Zkh_Morkhs1 == 0)
                    {
                        int Continue_While = 1;
                        while (Continue_While == 1)
                        {
                            // Repeats until the number in txtN_Zkh_Morkhs is not yet used in the
                            // current ID_tbl_SalMaly; each pass rewrites the text box, so the
                            // final number is what gets saved and shown.
                            dtSearch = Zkh_Morkhs_Class.select("select N_Zkh_Morkhs from tbl_Zkh_Morkhs where N_Zkh_Morkhs=" + int.Parse(txtN_Zkh_Morkhs.Text).ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                Continue_While = 1;
                                dtSearch = S1_Class.select("select max(N_Zkh_Morkhs) as Last_N_Zkh_Morkhs from tbl_Zkh_Morkhs where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // When the year already has numbers, the typed number is raised by
                                // one and checked again, e.g. 5 taken gives 6, then 7 if 6 is also
                                // taken; an empty max (no rows in the year) resets it to 1.
                                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_Zkh_Morkhs"].ToString() != "")
                                    txtN_Zkh_Morkhs.Text = (int.Parse(txtN_Zkh_Morkhs.Text) + 1).ToString();
                                else
                                    txtN_Zkh_Morkhs.Text = "1";
                            }
                            else
                                Continue_While = 0;
                        }

                        // Creation stamps use Tarikh_Shamsi.miladi_to_shamsi for the date and a
                        // 24-hour HH:mm:ss time, e.g. 14:05:09.
                        Zkh_Morkhs_Class._N_Zkh_Morkhs = int.Parse(txtN_Zkh_Morkhs.Text);
                        Zkh_Morkhs_Class._Mh = Current_Index_Mah;
                        Zkh_Morkhs_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        Zkh_Morkhs_Class._Tm_C = DateTime.Now.ToString("HH:mm:ss");

                        //---------------   

                        if (Zkh_Morkhs_Class.Insert_Taransaction() == false)
                            throw new Exception();

                        // The new parent ID is read back as the highest ID for this year and user,
                        // through the transactional select so the uncommitted insert is visible.
                        dtSearch = S1_Class.select_Taransaction("select top(1) ID_tbl_Zkh_Morkhs from tbl_Zkh_Morkhs where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                             + " and ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Zkh_Morkhs desc");

                        // This ID is the link for everything that follows: ID_tbl_F of each Aglm
                        // row, Created_By_Tb_I_S2 of each s2 row, and the parent's ID_tbl_S1
                        // update.
                        ID_tbl_Zkh_Morkhs1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Zkh_Morkhs"].ToString());

                        // Tempp sums the rounded Mbg of selected rows; it becomes _J_S1 and the
                        // single _Bedehkar_S2 value, while each _Bestankar_S2 row uses the same
                        // rounded value, so both sides match.
                        Tempp = 0;
                        for (i = 0; i < dg.Rows.Count; i++)
                        {
                            //--------------------------save tafsili its self
                            if (dg["selectt", i].Value != null && dg["selectt", i].Value.ToString() != "" && Convert.ToBoolean(dg["selectt", i].Value.ToString()))
                            {
                                // Every one of these cells must hold parseable text for a selected
                                // row; a null or non-numeric cell throws and the whole save is
                                // rolled back.
                                Aglm_Zkh_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                                Aglm_Zkh_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                                Aglm_Zkh_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                                Aglm_Zkh_Class._Ted_Mande_Morks_Str = dg["Ted_Mande_Morks_Str", i].Value.ToString();
                                Aglm_Zkh_Class._Ted_Morks_Str = dg["Ted_Morks_Str", i].Value.ToString();
                                Aglm_Zkh_Class._Ted_Morks_Rz = double.Parse(dg["Ted_Morks_Rz", i].Value.ToString());
                                Aglm_Zkh_Class._Ted_Morks_Sat = double.Parse(dg["Ted_Morks_Sat", i].Value.ToString());
                                // Math.Round defaults to banker's rounding, e.g. 2.5 becomes 2 and
                                // 3.5 becomes 4, so rows 1234.4 and 2.5 add 1234 + 2 = 1236 to
                                // Tempp.
                                Aglm_Zkh_Class._Mbg = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                                Tempp += Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                                Aglm_Zkh_Class._Type_tbl_F = "tbl_Zkh_Morkhs";
                                Aglm_Zkh_Class._ID_tbl_F = ID_tbl_Zkh_Morkhs1;

                                // Insert methods report failure as false; throwing here sends
                                // control to the catch, which rolls the transaction back.
                                if (Aglm_Zkh_Class.Insert_Taransaction() == false)
                                    throw new Exception();

                                // The new detail ID is read back as the highest one for this
                                // parent and ID_tbl_TarafHesab and written into the grid, so a
                                // later save of the same form sees a positive ID and takes the
                                // update branch.
                                dtSearch = Zkh_Morkhs_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Zkh_BazKh_Morkhs) as ID_tbl_Aglm_Zkh_BazKh_Morkhs from tbl_Aglm_Zkh_BazKh_Morkhs 
                                                                    where Type_tbl_F=N'tbl_Zkh_Morkhs' AND ID_tbl_F=" + ID_tbl_Zkh_Morkhs1 + " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                                // If no row comes back, the grid cell keeps its previous value.
                                if (dtSearch.Rows.Count > 0)
                                    dg["ID_tbl_Aglm_Zkh_BazKh_Morkhs", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Zkh_BazKh_Morkhs"].ToString();
                            }
                        }

                        //---------------   

                        long Number_S1 = 0;
                        // Loops until a Number_S1 not already present in the current year is
                        // found, re-reading the maximum on each pass.
                        int Ii = 1;
                        while (Ii == 1)   //در صورت وجود شماره سند تکراری شماره سند محاسبه میود
                        {
                            dtSearch = S1_Class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            // MAX over no rows returns NULL, which reads as an empty string, so a
                            // year without rows starts numbering at 2.
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                                Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                            else
                                Number_S1 = 2;

                            // A hit means the computed number is taken, and the loop runs again.
                            dtSearch = S1_Class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                                Ii = 1;
                            else
                                Ii = 0;
                        }

                        Ii = 1;
                        while (Ii == 1)
                        {
                            // Draws from a SQL Server sequence whose name includes the year ID, so
                            // each ID_tbl_SalMaly has its own sequence object that must already
                            // exist.
                            string seqName = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                            dtSearch = S1_Class.select_Taransaction("SELECT NEXT VALUE FOR " + seqName + " AS Last_ID_tbl_S1");

                            if (dtSearch.Rows.Count > 0)
                            {
                                Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());

                                dtSearch = S1_Class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString()
                                                                   + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                // A drawn value already used as ID_tbl_S1 in this year is
                                // discarded and the next one drawn, e.g. 57 taken leads to 58
                                // being tried.
                                if (dtSearch.Rows.Count > 0)
                                {
                                    Ii = 1;
                                    Variable_ID_tbl_S1 = 0;
                                }
                                else { Ii = 0; }
                            }
                            else
                            {
                                // Shows an error and returns without throwing, so the catch is not
                                // reached; the finally still closes the connection.
                                MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }


                        // The header takes the sequence ID and the free number found above; both
                        // must be set before Insert_Taransaction reads them.
                        S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        S1_Class._Number_S1 = Number_S1;
                        S1_Class._Date_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        S1_Class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                        S1_Class._Desc_S1 = " از بابت دخیره مرخصی به شماره " + txtN_Zkh_Morkhs.Text.Trim();
                        S1_Class._Type_S1 = "سایر سیستم ها";
                        S1_Class._Type_ES1 = "Sayer";
                        S1_Class._Vazyat_S1 = "موقت";
                        // The header's _J_S1 equals the sum of selected rounded Mbg values
                        // computed in the detail loop.
                        S1_Class._J_S1 = Tempp;
                        S1_Class._Date_C_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);//تاريخ ايجاد توسط کاربر
                        S1_Class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");//زمان ايجاد توسط کاربر
                        // The user ID is read from the first row of GlobalVars.dtPermissionUser,
                        // so that table must have at least one row.
                        S1_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());


                        //---------------   

                        if (S1_Class.Insert_Taransaction() == false)
                            throw new Exception();

                        Zkh_Morkhs_Class._ID_tbl_Zkh_Morkhs = ID_tbl_Zkh_Morkhs1;
                        Zkh_Morkhs_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        // The parent row is linked to the header only after the header insert has
                        // succeeded, so the ID it stores already exists in the transaction.
                        if (Zkh_Morkhs_Class.Update_ID_tbl_S1_Taransaction() == false)
                            throw new Exception();

                        //------

                        //------------------------save sanad moeen

                        s2_class._Name_Hst_S2 = dgBed_Zkh_Morkhs["Name_Tafsil_Bed_Zkh_Morkhs", 0].Value.ToString().Trim();
                        // All _Bedehkar_S2 fields come from row 0 of dgBed_Zkh_Morkhs, which must
                        // exist and hold non-null cells.
                        s2_class._Code_Hst_S2 = dgBed_Zkh_Morkhs["Code_Tafsil_Bed_Zkh_Morkhs", 0].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = dgBed_Zkh_Morkhs["Name_Moein_Bed_Zkh_Morkhs", 0].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", 0].Value.ToString().Trim();
                        // Prefixes are cut from the code, e.g. 110203 gives 1102 and 11; a code
                        // shorter than four characters throws and rolls the save back.
                        s2_class._Code_HsKt_S2 = dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", 0].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", 0].Value.ToString().Trim().Substring(0, 2);

                        // Single quotes in the code are doubled before being placed in the SQL
                        // literal; Rows[0] below throws if no tbl_Sarfasl row matches.
                        dtSearch = S1_Class.select_Taransaction(@"select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgBed_Zkh_Morkhs["Code_Moein_Bed_Zkh_Morkhs", 0].Value.ToString().Trim().Replace("'", "''") + "'");

                        // When Tafsir_Pazir is false, the detail code and name are blanked and the
                        // row points at the tbl_Sarfasl row itself.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            // Otherwise the self table name and ID come from the same row 0 of
                            // dgBed_Zkh_Morkhs.
                            s2_class._Name_tbl_Self_Hesab_S2 = dgBed_Zkh_Morkhs["Name_tbl_Self_Bed_Zkh_Morkhs", 0].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgBed_Zkh_Morkhs["ID_tbl_Self_Bed_Zkh_Morkhs", 0].Value.ToString());
                        }

                        s2_class._Desc_S2 = " از بابت دخیره مرخصی به شماره " + txtN_Zkh_Morkhs.Text.Trim();
                        // This single row holds the whole total on the _Bedehkar_S2 side, with
                        // _Bestankar_S2 set to 0.
                        s2_class._Bedehkar_S2 = Tempp;
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم دخیره مرخصی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Zkh_Morkhs";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Zkh_Morkhs1;


                        //---------------   

                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();


                        //-------------------------

                        for (i = 0; i < dg.Rows.Count; i++)
                        {
                            //--------------------------save tafsili its self
                            if (dg["selectt", i].Value != null && dg["selectt", i].Value.ToString() != "" && Convert.ToBoolean(dg["selectt", i].Value.ToString()))
                            {
                                //------------------------save sanad bes
                                s2_class._Name_Hst_S2 = dg["Name_TarafHesab", i].Value.ToString().Trim();
                                // One row per selected grid row, using that row's detail name and
                                // code with the code fields from row 0 of dgBes_Zkh_Morkhs.
                                s2_class._Code_Hst_S2 = dg["Code_TarafHesab", i].Value.ToString().Trim();
                                s2_class._Name_HsMt_S2 = dgBes_Zkh_Morkhs["Name_Moein_Zkh_Morkhs", 0].Value.ToString().Trim();
                                s2_class._Code_HsMt_S2 = dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", 0].Value.ToString().Trim();
                                s2_class._Code_HsKt_S2 = dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", 0].Value.ToString().Trim().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dgBes_Zkh_Morkhs["Code_Moein_Zkh_Morkhs", 0].Value.ToString().Trim().Substring(0, 2);
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                // The self account is always the row's tbl_TarafHesab record.
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString().Trim());
                                s2_class._Desc_S2 = " از بابت دخیره مرخصی به شماره " + txtN_Zkh_Morkhs.Text.Trim();
                                s2_class._Bedehkar_S2 = 0;
                                // Rounded the same way as in Tempp, so the sum of these
                                // _Bestankar_S2 values equals the _Bedehkar_S2 total.
                                s2_class._Bestankar_S2 = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم دخیره مرخصی";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Zkh_Morkhs";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_Zkh_Morkhs1;


                                //---------------   

                                if (s2_class.Insert_Taransaction() == false)
                                    throw new Exception();
                                //-------------------------
                            }
                        }

                        //------------------------save log
                        log_class._Log_Description = "*ثبت دخیره مرخصی*" + Environment.NewLine;
                        // The log text holds the saved number after the uniqueness loop may have
                        // changed it.
                        log_class._Log_Description += " شماره: " + txtN_Zkh_Morkhs.Text;
                        log_class._Form_Name = "فرم ثبت ثبت دخیره مرخصی";

                        // insert1 is not one of the _Taransaction methods, yet its false result
                        // still throws and rolls back the rest.
                        if (log_class.insert1() == false)
                            throw new Exception();

                        //-------------------------
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        // The shared transaction is disposed and set to null so the catch and
                        // later saves do not find a finished transaction.
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        MsgBox.ShowMessage(0, "دخیره مرخصی پرسنل با موفقیت ثبت شد", "ثبت دخیره مرخصی", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // After a first save the form is locked against a second insert; only
                        // delete and viewing the S1 row stay available.
                        is_Save_Final = true;
                        Group_Mah.Enabled = false;
                        btnRefresh.Enabled = false;
                        btnSave.Enabled = false;
                        btnDel.Enabled = true;
                        btnView_Sanad.Enabled = true;
                        // Reloads the form from the database so the grid shows the stored IDs and
                        // values.
                        Load_dt();//بارگیری مجدد صفحه
                    }
                    else if (ID_tbl_Zkh_Morkhs1 != 0)
                    {
                        //--------------------------save zkh

                        Zkh_Morkhs_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        // Only the last-update stamp of the parent is written here; its number and
                        // other fields are not changed.
                        Zkh_Morkhs_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");

                        if (Zkh_Morkhs_Class.Update_LastUp_Taransaction() == false)
                            throw new Exception();

                        //-------------------------

                        for (i = 0; i < dg.Rows.Count; i++)
                        {
                            // Unselected rows are skipped entirely, so their stored detail rows,
                            // if any, are neither updated nor deleted.
                            if (!(dg["selectt", i].Value != null && dg["selectt", i].Value.ToString() != "" && Convert.ToBoolean(dg["selectt", i].Value.ToString()))) continue;
                            Aglm_Zkh_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                            Aglm_Zkh_Class._ID_tbl_Sdr_Hkm = long.Parse(dg["ID_tbl_Sdr_Hkm", i].Value.ToString());
                            Aglm_Zkh_Class._ID_tbl_VSzman = int.Parse(dg["ID_tbl_VSzman", i].Value.ToString());
                            Aglm_Zkh_Class._Ted_Morks_Str = dg["Ted_Morks_Str", i].Value.ToString();
                            Aglm_Zkh_Class._Ted_Morks_Rz = double.Parse(dg["Ted_Morks_Rz", i].Value.ToString());
                            Aglm_Zkh_Class._Ted_Morks_Sat = double.Parse(dg["Ted_Morks_Sat", i].Value.ToString());
                            Aglm_Zkh_Class._Mbg = Math.Round(double.Parse(dg["Mbg", i].Value.ToString()));
                            Aglm_Zkh_Class._Type_tbl_F = "tbl_Zkh_Morkhs";
                            Aglm_Zkh_Class._ID_tbl_F = ID_tbl_Zkh_Morkhs1;

                            //----------save aglam itSelf

                            if (long.Parse(dg["ID_tbl_Aglm_Zkh_BazKh_Morkhs", i].Value.ToString()) <= 0) //insert
                            {
                                if (Aglm_Zkh_Class.Insert_Taransaction() == false)
                                    throw new Exception();

                                // As in the insert path, the new ID is written back to the grid so
                                // a repeated save updates instead of inserting again.
                                dtSearch = Zkh_Morkhs_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Zkh_BazKh_Morkhs) as ID_tbl_Aglm_Zkh_BazKh_Morkhs from tbl_Aglm_Zkh_BazKh_Morkhs 
                                                                    where Type_tbl_F=N'tbl_Zkh_Morkhs' AND ID_tbl_F=" + ID_tbl_Zkh_Morkhs1 + " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                                if (dtSearch.Rows.Count > 0)
                                    dg["ID_tbl_Aglm_Zkh_BazKh_Morkhs", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Zkh_BazKh_Morkhs"].ToString();
                            }
                            else  //update
                            {
                                // The existing ID from the grid selects which Aglm row
                                // Update_Taransaction changes.
                                Aglm_Zkh_Class._ID_tbl_Aglm_Zkh_BazKh_Morkhs = long.Parse(dg["ID_tbl_Aglm_Zkh_BazKh_Morkhs", i].Value.ToString());
                                if (Aglm_Zkh_Class.Update_Taransaction() == false)
                                    throw new Exception();
                            }

                        }
                        //------------------------

                        S1_Class._Date_S1 = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        // The header keeps its ID and number; date, time, description, _J_S1 and
                        // user are rewritten from this save.
                        S1_Class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                        S1_Class._Desc_S1 = " از بابت دخیره مرخصی به شماره " + txtN_Zkh_Morkhs.Text.Trim();
                        S1_Class._J_S1 = 0;
                        S1_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        //---------------   

                        if (S1_Class.Update_Taransaction() == false)
                            throw new Exception();

                        //--------------------------

                        S1_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        S1_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        S1_Class._ID_tbl_S1 = Variable_ID_tbl_S1;

                        // A separate call writes the header's last-update stamp, using the same
                        // Variable_ID_tbl_S1.
                        if (S1_Class.Update_LastUp_Taransaction() == false)
                            throw new Exception();

                        // ابتدا سند های فایل حذف می شوند
                        for (i = 0; i < dt_Old_S.Rows.Count; i++)
                        {
                            // Only rows of dt_Old_S whose Created_By_Tb_N_S2 is tbl_Zkh_Morkhs are
                            // deleted; rows from any other source keep their place under the
                            // header.
                            if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_Zkh_Morkhs")
                            {
                                s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                                if (s2_class.Delete_Taransaction() == false)
                                    throw new Exception();
                            }
                        }


                        // The _Bedehkar_S2 rows are rebuilt from what the stored procedure returns
                        // for this record and year, not from the grid, so they reflect the detail
                        // rows just written in this transaction.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Zkh_Morkhs", "Load_Hsb_Sazm", ID_tbl_Zkh_Morkhs1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmZakhire_Morakhasi");

                        for (i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            //firs row is bedehkar
                            //not check tafsil its self 
                            s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Nam_Tafsl_Haz_PayanKar"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Cd_Tafsl_Haz_PayanKar"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Haz_PayanKar"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Haz_PayanKar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dtSearch.Rows[i]["Name_tbl_Hesab_Haz_PayanKar"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_Haz_PayanKar"].ToString());
                            s2_class._Desc_S2 = " از بابت دخیره مرخصی به شماره " + txtN_Zkh_Morkhs.Text.Trim();
                            // The Mbg value is taken as returned and not rounded here, unlike the
                            // insert path.
                            s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم دخیره مرخصی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Zkh_Morkhs";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Zkh_Morkhs1;

                            //---------------   

                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }

                        //--------------------

                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_Zkh_Morkhs", "Load_Hsb_Sazm1", ID_tbl_Zkh_Morkhs1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmZakhire_Morakhasi");

                        // The second query supplies one _Bestankar_S2 row per returned row, each
                        // pointing at its tbl_TarafHesab record.
                        for (i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            //second row is bestankar
                            //not check tafsil its self 
                            s2_class._Name_Hst_S2 = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[i]["Nam_Moen_Zakhire_PayanKar"].ToString();
                            s2_class._Code_HsMt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString();
                            s2_class._Code_HsKt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dtSearch.Rows[i]["Cd_Moen_Zakhire_PayanKar"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            s2_class._Desc_S2 = " از بابت دخیره مرخصی به شماره " + txtN_Zkh_Morkhs.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // These values come from the procedure, so the balance between both
                            // sides depends on what the two queries return.
                            s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Mbg"].ToString());
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم دخیره مرخصی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Zkh_Morkhs";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Zkh_Morkhs1;

                            //---------------   

                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }

                        //------------------------save log
                        log_class._Log_Description = "*ویرایش دخیره مرخصی*" + Environment.NewLine;
                        // Same log format as the insert path but marked as an edit.
                        log_class._Log_Description += " شماره: " + txtN_Zkh_Morkhs.Text;
                        log_class._Form_Name = "فرم ثبت ثبت دخیره مرخصی";

                        if (log_class.insert1() == false)
                            throw new Exception();
                        //-------------------------
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        // Same cleanup as the insert path: the committed transaction is disposed
                        // and cleared.
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        MsgBox.ShowMessage(0, ".دخیره مرخصی پرسنل با موفقیت ویرایش شد", "ثبت دخیره مرخصی", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Unlike the insert path, the buttons are left as they are, so further
                        // edits can be saved.
                        is_Save_Final = true;
                        Load_dt();//بارگیری مجدد صفحه
                    }

                    // Restores the cursor only on the paths that finish without an exception or
                    // early return.
                    this.Cursor = Cursors.Default;
                }
                catch (Exception ex)
                {
                    // Any exception in either path arrives here, including the generic ones thrown
                    // after a false result, whose message is the default exception text.
                    this.Cursor = Cursors.Default;
                    // Delete is disabled after any failure, since the stored state may not match
                    // the form.
                    btnDel.Enabled = false;
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // On the insert path the ID read back before the failure belongs to a
                    // rolled-back row, so it is cleared; otherwise the next click would take the
                    // update path for a missing record.
                    if (is_Insert_Path) ID_tbl_Zkh_Morkhs1 = 0;
                    // The transaction is rolled back only if one is still open; a failure before
                    // any transactional call leaves it null.
                    if (DataLayer.DataAccessLayer.objTrans != null)
                    {
                        DataLayer.DataAccessLayer.objTrans.Rollback();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;
                    }
                }
            }
            finally
            {
                // Runs after success, failure and early return alike.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

       

        /// <summary>
        /// Resets the form for a new record; the zeroed IDs are what make btnSave_Click take the
        /// insert path.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {            
            create_Number();
            // Rows are cleared before the data source is detached, leaving an empty grid with no
            // bound table.
            dg.Rows.Clear();
            dg.DataSource = null;
            Change_Enable_Tools(true);
            // Both the S1 ID and the parent ID are zeroed so no later save reuses the previous
            // record's header.
            Variable_ID_tbl_S1 = 0;
            ID_tbl_Zkh_Morkhs1 = 0;
            btnSave.Enabled = true;
            btnDel.Enabled = false;
            // is_Save_Final is cleared together with re-enabling save and disabling delete.
            is_Save_Final = false;            
        }
    }
}
