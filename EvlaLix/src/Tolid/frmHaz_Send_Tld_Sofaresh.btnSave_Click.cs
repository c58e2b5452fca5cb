/*
 * Saves one expense sheet tied to a send record (tbl_Send_Tld_Sofaresh), either inserting it or
 * rewriting an already loaded one, and posts matching S1 and S2 rows. The component objects
 * Hazine_Class, aglam_Hazine_Class, Send_sofaresh_class, s1_class, s2_class and files_F_class act
 * as parameter holders: properties are set, then an *_Taransaction method is called, and any
 * property not reassigned keeps its value from the previous step. Every write that returns false
 * is turned into an exception, so control jumps to the catch block, which rolls back
 * DataAccessLayer.objTrans; the commit runs only after all writes and attachments succeed.
 * Inserting builds the sheet's own S1 row with its debit and credit S2 lines, then either opens an
 * S1 row for the send record or adjusts the one already linked, and finally raises amounts on S2
 * lines of receipt records joined to the same send. Updating first decides whether the sheet moved
 * to another send record and then deletes and rebuilds its lines.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Tolid
{
    public partial class frmHaz_Send_Tld_Sofaresh : Form
    {
        #region Function

        #region Save
        /// <summary>
        /// Handles the save button. Everything runs inside one try so that any parse error, missing
        /// row (Rows[0] on an empty table) or false result from a write lands in the same catch,
        /// and the finally block closes DataAccessLayer.con1 on every exit, including the early
        /// returns. The form fields ID_tbl_Haz_STld_Sofaresh1, Variable_ID_tbl_S1, dtOld_Haz and
        /// dt_Old_S carry state from earlier loading and are read and written here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is set before validation, so each early return below resets it
                // to Default by hand before leaving.
                Cursor = Cursors.WaitCursor;
                // Check_TextBoxs, Check_TarafHesab_Haz and Check_Haz run in this order and the
                // first one that returns false ends the save before any database write is made.
                if (!Check_TextBoxs())
                {
                    Cursor = Cursors.Default;
                    return;
                }
                if (!Check_TarafHesab_Haz())
                {
                    Cursor = Cursors.Default;
                    return;
                }
                if (!Check_Haz())
                {
                    Cursor = Cursors.Default;
                    return;
                }

                // The sheet ID chooses the path: zero or negative means no saved sheet is loaded,
                // so a new one is inserted; a positive value means an existing sheet is edited.
                // After a failed insert the catch block sets it back to 0, so the next click takes
                // the insert path again.
                if (ID_tbl_Haz_STld_Sofaresh1 <= 0)
                {
                    #region "Insert_Haz"
                    // _ID_tbl_S1 is left at 0 because the S1 row does not exist yet; it is filled
                    // in further down by Update_ID_tbl_S1_Taransaction once the S1 ID has been
                    // allocated.
                    Hazine_Class._Dc = txtDc.Text;
                    Hazine_Class._Dt = txtDt.Text;
                    Hazine_Class._ID_tbl_S1 = 0;
                    // The current user's ID comes from the first row of
                    // GlobalVars.dtPermissionUser; the same value is used to read back the new
                    // sheet ID and to stamp the S1 row.
                    Hazine_Class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // long.Parse throws on an empty or non-numeric send ID, which sends control to
                    // the catch block before anything else is written for this sheet.
                    Hazine_Class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                    Hazine_Class._chkMA = chkMA.Checked;
                    // Thousands separators are stripped before conversion, for example "1,250,000"
                    // becomes 1250000; the same Trim and Replace pattern is used for every amount
                    // read from a textbox or grid cell below.
                    Hazine_Class._Mblg_MA = Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                    Hazine_Class._ID_tbl_Sarfasl_MA = long.Parse(txtID_tbl_Sarfasl_MA.Text);
                    // A false return is turned into a plain Exception, so the catch shows its
                    // default message and rolls the transaction back; this pattern repeats after
                    // every write in the method.
                    if (!Hazine_Class.Insert_Taransaction())
                        throw new Exception();

                    // The insert does not hand back the new key, so the highest sheet ID belonging
                    // to this user is read instead; with keys that grow, that is the row just
                    // inserted.
                    dtSearch = s1_class.select_Taransaction("select max(ID_tbl_Haz_STld_Sofaresh) as ID_tbl_Haz_STld_Sofaresh from tbl_Haz_STld_Sofaresh where ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // From here on the field holds the new sheet ID, which tags every S2 line,
                    // aglam row and attachment created below.
                    ID_tbl_Haz_STld_Sofaresh1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Haz_STld_Sofaresh"].ToString());
                    // Stamps the send record's update date and time; the date string comes from
                    // tarikh_shamsi.miladi_to_shamsi applied to the current clock.
                    Send_sofaresh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Send_sofaresh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                    if (!Send_sofaresh_class.Update_LastUp_Taransaction())
                        throw new Exception();

                    #region "S1_Insert"
                    // S1_Number is the running number for the new S1 row within the current
                    // GlobalVars.Global_ID_tbl_SalMaly; the loop keeps proposing numbers until one
                    // is not yet used.
                    long S1_Number = 0;
                    int ok2 = 1;
                    while (ok2 == 1)
                    {
                        // Proposes one more than the highest existing number. Example: highest 41
                        // gives 42. When there are no rows the MAX comes back as DBNull, whose
                        // ToString is empty, so numbering starts at 2.
                        dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                            S1_Number = (long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString())) + 1;
                        else
                            S1_Number = 2;

                        // Confirms the proposed number is free for this SalMaly; if a row with it
                        // exists the loop runs again and re-reads MAX.
                        dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + S1_Number.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                            ok2 = 1;
                        else
                            ok2 = 0;
                    }

                    // The S1 row ID comes from a SQL Server sequence named per SalMaly; for
                    // example SalMaly 3 uses Seq_ID_tbl_S1_3.
                    int ok3 = 1;
                    while (ok3 == 1)
                    {
                        string Query_s = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                        // NEXT VALUE FOR returns a new value on every call, so repeating the loop
                        // skips any value that is already taken in tbl_S1 rather than returning
                        // the same one again.
                        dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Query_s + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            // A clash resets Variable_ID_tbl_S1 to 0 and draws the next sequence
                            // value; the loop ends only on an ID with no matching row for this
                            // SalMaly.
                            if (dtSearch.Rows.Count > 0)
                            {
                                ok3 = 1;
                                Variable_ID_tbl_S1 = 0;
                                continue;
                            }
                            else
                                ok3 = 0;
                        }
                        else
                        {
                            // When the sequence query yields no row the handler shows an error and
                            // returns; the finally block still closes the connection.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // Variable_ID_tbl_S1 is a form field, so the allocated ID stays available to
                    // the S2 inserts below and to a later edit of this sheet.
                    txtID_tbl_S1.Text = Variable_ID_tbl_S1.ToString();
                    s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s1_class._Number_S1 = S1_Number;
                    s1_class._Date_S1 = txtDt.Text;
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    // The description defaults to a fixed Persian text built from the send number;
                    // a non-empty txtDc replaces it, and the same override rule is applied to S2
                    // lines below.
                    s1_class._Desc_S1 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                    if (txtDc.Text.Trim() != "")
                        s1_class._Desc_S1 = txtDc.Text.Trim();
                    // The S1 type and status fields take fixed values here and in the other S1
                    // inserts of this method.
                    s1_class._Type_ES1 = "Sayer";
                    s1_class._Type_S1 = "سایر سیستم ها";
                    s1_class._Vazyat_S1 = "موقت";
                    // The S1 total is the expense amount plus the MA amount. Example: 1,200,000
                    // plus 108,000 gives 1,308,000; the MA amount is added even when chkMA is
                    // unchecked.
                    s1_class._J_S1 = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", "")) + Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                    s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    if (!s1_class.Insert_Taransaction())
                        throw new Exception();

                    // Links the sheet to its new S1 row. This must follow the S1 insert because
                    // the ID is only known after allocation above.
                    Hazine_Class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                    if (!Hazine_Class.Update_ID_tbl_S1_Taransaction())
                        throw new Exception();
                    #endregion "S1_Insert"

                    // For each grid row an aglam row is stored first and then a debit S2 line in
                    // the sheet's S1 row; an empty grid gives neither, but the credit line below
                    // is still written.
                    for (int i = 0; i < dgHaz.Rows.Count; i++)
                    {
                        #region "aglam_Haz"
                        // Debit-side codes come from the grid row; the detail code may be cleared
                        // just below when the account takes no detail.
                        aglam_Hazine_Class._Code_Hst_S2_Bed = dgHaz["Code_Hst_S2_Bed", i].Value.ToString().Trim();
                        aglam_Hazine_Class._Code_HsMt_S2_Bed = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim();
                        // Looks up the account by its code; single quotes are doubled so the code
                        // fits inside the N'' literal. Rows[0] requires that the code exists,
                        // otherwise an exception ends the save.
                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        // When Tafsir_Pazir is false the line is attached to the account row
                        // itself (tbl_Sarfasl and its ID); when true, the table name and ID chosen
                        // in the grid row are used instead.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            aglam_Hazine_Class._Code_Hst_S2_Bed = "";
                            aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bed = "tbl_Sarfasl";
                            aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bed = dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value.ToString().Trim();
                            aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bed = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value.ToString().Trim());
                        }
                        aglam_Hazine_Class._Mblg_Bed = double.Parse(dgHaz["Mblg_Bed", i].Value.ToString().Trim().Replace(",", ""));
                        aglam_Hazine_Class._Dc_S2_Bed = dgHaz["Dc_S2_Bed", i].Value.ToString().Trim();

                        // The credit side always comes from row 0 of dgTarafHesab_Hazine, so every
                        // aglam row of this sheet shares one counter-account.
                        aglam_Hazine_Class._Code_Hst_S2_Bes = dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value.ToString().Trim();
                        aglam_Hazine_Class._Code_HsMt_S2_Bes = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim();
                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";
                            aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bes = "tbl_Sarfasl";
                            aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bes = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bes = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", 0].Value.ToString().Trim();
                            aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bes = long.Parse(dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", 0].Value.ToString().Trim());
                        }
                        // _Mblg_Bes receives the whole sheet amount from txtMblg_Haz on every row,
                        // not the row's share. Example: two rows of 700,000 and 500,000 each store
                        // 1,200,000 as Mblg_Bes; the update path later reads this value back from
                        // dtOld_Haz.
                        aglam_Hazine_Class._Mblg_Bes = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", ""));

                        // Each aglam row is tied to both the sheet and the send record; the
                        // send-level totals below sum these rows by ID_tbl_Send_Tld_Sofaresh.
                        aglam_Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                        aglam_Hazine_Class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                        if (!aglam_Hazine_Class.Insert_Taransaction())
                            throw new Exception();

                        // Reads back the highest aglam ID for this sheet, which is the row just
                        // inserted, and writes it into the grid so the grid rows carry their
                        // stored keys.
                        dtSearch = s1_class.select_Taransaction("select max(ID_tbl_Aglm_Haz_STld) as ID_tbl_Aglm_Haz_STld from tbl_Aglm_Haz_STld where ID_tbl_Haz_STld_Sofaresh=" + ID_tbl_Haz_STld_Sofaresh1.ToString());
                        dgHaz["ID_tbl_Aglm_Haz_STld", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Haz_STld"].ToString();
                        #endregion "aglam_Haz"

                        #region "S2_Debit"
                        // The debit S2 line copies names and codes from the grid row; the group
                        // codes below are prefixes of the six-character account code.
                        s2_class._Name_Hst_S2 = dgHaz["Name_Hesab_Sarfasl", i].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = dgHaz["Code_Hst_S2_Bed", i].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = dgHaz["Name_Hesab_Sarfasl_Moein", i].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim();
                        // Two prefixes are derived from the account code. Example: "110801" gives
                        // "1108" and "11". A code shorter than four characters makes Substring
                        // throw, which ends the save through the catch block.
                        s2_class._Code_HsKt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 2);
                        // Same Tafsir_Pazir rule as for the aglam row; when false the detail code
                        // and name set two lines up are cleared again.
                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value.ToString());
                        }
                        // Description precedence: the row's own text, or a fixed text with the
                        // send number when the row text is empty; then a non-empty txtDc overrides
                        // both.
                        if (dgHaz["Dc_S2_Bed", i].Value.ToString().Trim() == "")
                            s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت ردیف هزینه ";
                        else
                            s2_class._Desc_S2 = dgHaz["Dc_S2_Bed", i].Value.ToString().Trim();

                        if (txtDc.Text.Trim() != "")
                            s2_class._Desc_S2 = txtDc.Text.Trim();
                        // The row amount goes to _Bedehkar_S2 and _Bestankar_S2 is zeroed, because
                        // s2_class may still hold a value from a previous line.
                        s2_class._Bedehkar_S2 = double.Parse(dgHaz["Mblg_Bed", i].Value.ToString().Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        // The Created_By fields tag the line with the sheet table and the sheet
                        // ID; the update path finds and deletes the sheet's lines by exactly this
                        // table name, so it must stay the same.
                        s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                        #endregion "S2_debit"
                    }

                    #region "S2_MA_Debit"
                    // MA lines are written only when the amount is above zero and chkMA is
                    // checked. Example: a checked box with txtMA "0" adds nothing, and 108,000
                    // with the box unchecked adds nothing either.
                    if (Convert.ToDouble(txtMA.Text.Trim().Replace(",", "")) > 0 && chkMA.Checked)
                    {
                        // A code of six characters or fewer is treated as an account with no
                        // detail: its name is read by ID and the detail fields are cleared.
                        if (LblCode_Hesab_MA.Text.Length <= 6)
                        {
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + txtID_tbl_Sarfasl_MA.Text);
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Code_Hst_S2 = "";
                        }
                        else
                        {
                            // A longer code is resolved through the stored procedure Proc_tbl_S1,
                            // which returns both the detail name and its parent account name.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, LblCode_Hesab_MA.Text, "frmFactor_Kharid");
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_Hst_S2 = LblCode_Hesab_MA.Text;
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        }
                        // The first six, four and two characters give the three account codes. The
                        // label needs at least six characters here; a shorter one makes Substring
                        // throw and the save rolls back.
                        s2_class._Code_HsMt_S2 = LblCode_Hesab_MA.Text.Trim().Substring(0, 6);
                        s2_class._Code_HsKt_S2 = LblCode_Hesab_MA.Text.Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = LblCode_Hesab_MA.Text.Trim().Substring(0, 2);

                        // The MA line always points to the tbl_Sarfasl row given in
                        // txtID_tbl_Sarfasl_MA, whatever the code length.
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_Sarfasl_MA.Text);

                        s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت مالیات/عوارض برای برگه هزینه ";

                        // The MA amount is posted on _Bedehkar_S2 in the sheet's own S1 row, next
                        // to the expense debits written in the loop.
                        s2_class._Bedehkar_S2 = Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    #endregion "S2_MA_Debit"

                    #region "S2_Credit"
                    // A single credit line is written from row 0 of dgTarafHesab_Hazine, carrying
                    // the whole txtMblg_Haz amount, after all debit lines.
                    s2_class._Name_Hst_S2 = dgTarafHesab_Hazine["Name_Tafsil_Bes", 0].Value.ToString().Trim();
                    s2_class._Code_Hst_S2 = dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value.ToString().Trim();
                    s2_class._Name_HsMt_S2 = dgTarafHesab_Hazine["Name_Moein_Bes", 0].Value.ToString().Trim();
                    s2_class._Code_HsMt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim();
                    s2_class._Code_HsKt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 2);

                    // Same Tafsir_Pazir rule for the counter-account: when false the line attaches
                    // to the account row itself and the detail fields are emptied.
                    dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        s2_class._Code_Hst_S2 = "";
                        s2_class._Name_Hst_S2 = "";
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    }
                    else
                    {
                        s2_class._Name_tbl_Self_Hesab_S2 = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", 0].Value.ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", 0].Value.ToString());
                    }

                    s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                    if (txtDc.Text.Trim() != "")
                        s2_class._Desc_S2 = txtDc.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit line carries txtMblg_Haz only; the MA part gets its own credit
                    // line below.
                    s2_class._Bestankar_S2 = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                    s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                    #endregion "S2_Credit"

                    #region "S2_MA_Credit"
                    // The MA credit mirrors the MA debit: same amount and same condition, but on
                    // the counter-account from row 0 of dgTarafHesab_Hazine.
                    if (Convert.ToDouble(txtMA.Text.Trim().Replace(",", "")) > 0 && chkMA.Checked)
                    {
                        s2_class._Name_Hst_S2 = dgTarafHesab_Hazine["Name_Tafsil_Bes", 0].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = dgTarafHesab_Hazine["Name_Moein_Bes", 0].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 2);

                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", 0].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", 0].Value.ToString());
                        }
                        s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت مالیات/عوارض برای برگه هزینه ";
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    #endregion "S2_MA_Credit"
                    // Recomputes the send record's total expense: Old_Mablag_Hazine sums Mblg_Bed
                    // of other sheets on this send and Jary_Mablag_Hazine sums this sheet, both
                    // only where Trns_F_Old is 0. OUTER APPLY keeps one result row even when a sum
                    // is null.
                    dtSearch = s2_class.select_Taransaction(@"select * from
                                            (
	                                            select sum(Mblg_Bed) as Old_Mablag_Hazine from tbl_Aglm_Haz_STld where Trns_F_Old=0 AND ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text + " and ID_tbl_Haz_STld_Sofaresh!=" + ID_tbl_Haz_STld_Sofaresh1.ToString() + @")as t
                                            outer apply
                                            (
	                                            select sum(Mblg_Bed) as Jary_Mablag_Hazine from tbl_Aglm_Haz_STld where Trns_F_Old=0 AND ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text + " and ID_tbl_Haz_STld_Sofaresh=" + ID_tbl_Haz_STld_Sofaresh1.ToString() + @")as tt");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // With no other sheets the first sum is null and comes back empty, so the
                        // textbox amount is used. Example: other sheets 500,000 plus this sheet
                        // 300,000 gives 800,000.
                        if (dtSearch.Rows[0]["Old_Mablag_Hazine"].ToString().Trim() != "")
                            Send_sofaresh_class._Mblg_Haz = double.Parse(dtSearch.Rows[0]["Old_Mablag_Hazine"].ToString()) + double.Parse(dtSearch.Rows[0]["Jary_Mablag_Hazine"].ToString());
                        else
                            Send_sofaresh_class._Mblg_Haz = double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                    }
                    else
                        Send_sofaresh_class._Mblg_Haz = double.Parse(txtMblg_Haz.Text.Replace(",", ""));

                    Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                    // The recomputed total is written to the send record before its S1 row is
                    // checked and adjusted below.
                    if (!Send_sofaresh_class.Update_Mblg_Haz_Taransaction())
                        throw new Exception();

                    #region "S2_Debit_From_Send_Tld"
                    // Checks whether the send record already points to an S1 row; zero or less
                    // means none exists yet and one is created here.
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                    if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()) <= 0)
                    {
                        #region "S1"
                        // The same number-allocation loop as above runs again, reusing ok3 and
                        // S1_Number, since the sheet's S1 row has already taken the previous
                        // number.
                        ok3 = 1;
                        while (ok3 == 1)
                        {
                            dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                                S1_Number = (long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString())) + 1;
                            else
                                S1_Number = 2;

                            dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + S1_Number.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                                ok3 = 1;
                            else
                                ok3 = 0;
                        }

                        // A fresh sequence value is drawn for the send record's S1 row;
                        // Variable_ID_tbl_S1 is overwritten, so the sheet's own S1 ID stays only
                        // in the database and in txtID_tbl_S1 until this point.
                        int ok4 = 1;
                        while (ok4 == 1)
                        {
                            string Query_s = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                            dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Query_s + " AS Last_ID_tbl_S1");
                            if (dtSearch.Rows.Count > 0)
                            {
                                Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                                dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                if (dtSearch.Rows.Count > 0)
                                {
                                    ok4 = 1;
                                    Variable_ID_tbl_S1 = 0;
                                    continue;
                                }
                                else
                                    ok4 = 0;
                            }
                            else
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        // txtID_tbl_S1 now shows the send record's S1 ID rather than the sheet's
                        // own.
                        txtID_tbl_S1.Text = Variable_ID_tbl_S1.ToString();
                        s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s1_class._Number_S1 = S1_Number;
                        s1_class._Date_S1 = txtDt.Text;
                        s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._Desc_S1 = " ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text;
                        if (txtDc.Text.Trim() != "")
                            s1_class._Desc_S1 = txtDc.Text.Trim();
                        s1_class._Type_ES1 = "Sayer";
                        s1_class._Type_S1 = "سایر سیستم ها";
                        s1_class._Vazyat_S1 = "موقت";
                        // This S1 row is created with a total of 0; its lines are added just
                        // below.
                        s1_class._J_S1 = 0;
                        s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        if (!s1_class.Insert_Taransaction())
                            throw new Exception();

                        // Links the send record to the new S1 row, so later saves on the same send
                        // take the adjust branch instead of creating another one.
                        Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                        Send_sofaresh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (!Send_sofaresh_class.Update_ID_tbl_S1_Taransaction())
                            throw new Exception();
                        #endregion "S1"

                        #region "S2_Debit_Project_From_Send_Tld"
                        // Inner joins mean the send record must have both a project and a
                        // production line; if either is missing the result is empty and Rows[0]
                        // throws.
                        dtSearch = s1_class.select_Taransaction(@"select tbl_Tld_Prj.ID_tbl_Tld_Prj,Code_Tld_Prj,Name_Tld_Prj,Name_Khat_Tld from tbl_Send_Tld_Sofaresh 
                                                    inner join tbl_Tld_Prj on tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj=tbl_Tld_Prj.ID_tbl_Tld_Prj
                                                    inner join tbl_Khat_Tld on tbl_Send_Tld_Sofaresh.ID_tbl_Khat_Tld=tbl_Khat_Tld.ID_tbl_Khat_Tld
                                                    where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Tld_Prj"].ToString();

                        // The project debit uses the fixed account code 110801, with 1108 and 11
                        // as its fixed prefixes; only the name is read from tbl_Sarfasl.
                        dtSearch1 = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110801'");
                        s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = "110801";
                        s2_class._Code_HsKt_S2 = "1108";
                        s2_class._Code_HsGt_S2 = "11";

                        // This line is tagged with the send table and send ID, not with the sheet,
                        // so deleting the sheet's lines by its own tag leaves it in place; the
                        // adjust branches find it by the tbl_Tld_Prj self-account.
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tld_Prj";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Tld_Prj"].ToString());
                        s2_class._Desc_S2 = " حساب پروژه بنام " + dtSearch.Rows[0]["Name_Tld_Prj"].ToString() + " در ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - به خط تولید " + dtSearch.Rows[0]["Name_Khat_Tld"].ToString();
                        // The project line is debited with the sheet amount, balancing the per-row
                        // credits added next.
                        s2_class._Bedehkar_S2 = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                        #endregion "S2_Debit_Project_From_Send_Tld"

                        #region "S2-S2_MA" 
                        // Each grid row adds a credit line in the send record's S1 row with the
                        // row amount, tagged with this sheet so the update path can remove them.
                        for (int j = 0; j < dgHaz.Rows.Count; j++)
                        {
                            s2_class._Name_Hst_S2 = dgHaz["Name_Hesab_Sarfasl", j].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = dgHaz["Code_Hst_S2_Bed", j].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = dgHaz["Name_Hesab_Sarfasl_Moein", j].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = dgHaz["Code_HsMt_S2_Bed", j].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = dgHaz["Code_HsMt_S2_Bed", j].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgHaz["Code_HsMt_S2_Bed", j].Value.ToString().Trim().Substring(0, 2);

                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", j].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgHaz["Name_tbl_Self_Hesab_S2_Bed", j].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", j].Value.ToString());
                            }
                            if (dgHaz["Dc_S2_Bed", j].Value.ToString().Trim() == "")
                                s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                            else
                                s2_class._Desc_S2 = dgHaz["Dc_S2_Bed", j].Value.ToString().Trim();

                            if (txtDc.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDc.Text.Trim();
                            if (txtDc.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDc.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // The row amount goes on _Bestankar_S2 here, the opposite side from
                            // the debit posted for the same row in the sheet's S1 row.
                            s2_class._Bestankar_S2 = double.Parse(dgHaz["Mblg_Bed", j].Value.ToString().Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                        #endregion "S2-S2_MA"
                    }
                    else
                    {
                        #region "S2-S2_MA"
                        #region "S2_Debit_From_Send_Tld"
                        // Finds the project debit line in the send record's S1 row: it must belong
                        // to that S1 row, be tagged with the send ID, and point to the send's
                        // project through tbl_Tld_Prj.
                        dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,ID_tbl_S2 from tbl_Send_Tld_Sofaresh
                                                inner join tbl_S2 on tbl_Send_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1 
                                                                  and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                where tbl_S2.Created_By_Tb_I_S2=tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                and tbl_S2.Name_tbl_Self_Hesab_S2=N'tbl_Tld_Prj'
                                                and tbl_S2.ID_tbl_Self_Hesab_S2=tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj
                                                and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                        // The existing project debit grows by this sheet's amount. Example:
                        // 5,000,000 plus 1,200,000 gives 6,200,000.
                        s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[0]["Bedehkar_S2"].ToString()) + double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S2"].ToString());
                        if (!s2_class.Update_Bedehkar_S2_Taransaction())
                            throw new Exception();
                        #endregion "S2_Debit_From_Send_Tld"

                        // The send record's S1 ID is read again so the credit lines go into that
                        // S1 row rather than into the sheet's own.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                        long ID_tbl_S1_GirandeSend = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                        for (int i = 0; i < dgHaz.Rows.Count; i++)
                        {
                            s2_class._Name_Hst_S2 = dgHaz["Name_Hesab_Sarfasl", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = dgHaz["Code_Hst_S2_Bed", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = dgHaz["Name_Hesab_Sarfasl_Moein", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 2);

                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value.ToString());
                            }
                            if (dgHaz["Dc_S2_Bed", i].Value.ToString().Trim() == "")
                                s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                            else
                                s2_class._Desc_S2 = dgHaz["Dc_S2_Bed", i].Value.ToString().Trim();
                            if (txtDc.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDc.Text.Trim();
                            if (txtDc.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDc.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dgHaz["Mblg_Bed", i].Value.ToString().Trim().Replace(",", ""));
                            // ID_tbl_S1_GirandeSend, not Variable_ID_tbl_S1, is the target here,
                            // so these credits sit in the send record's S1 row.
                            s2_class._ID_tbl_S1 = ID_tbl_S1_GirandeSend;
                            s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                        #endregion "S2-S2_MA"
                    }
                    #endregion "S2_Debit_From_Send_Tld"

                    #region "S2_Debieted_From_Daryaft_Debit_and_Credit"
                    // Collects S2 lines that belong to receipt records (tbl_Daryaft_Tld_Sofaresh)
                    // of the same send, matched by their S1 row and their Created_By ID.
                    dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,Bestankar_S2,ID_tbl_S2,ID_tbl_Daryaft_Tld_Sofaresh
                                                from tbl_Send_Tld_Sofaresh
                                                inner join tbl_Daryaft_Tld_Sofaresh on tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh 
                                                inner join tbl_S2 on tbl_Daryaft_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1 
                                                                  and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                where tbl_S2.Created_By_Tb_I_S2=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh
                                                and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                    // Each receipt line with a nonzero side is raised by the sheet amount; a line
                    // with both sides above zero gets both updates.
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        if (double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) > 0)
                        {
                            // Example: a receipt line with Bedehkar_S2 3,000,000 and a sheet
                            // amount of 1,200,000 becomes 4,200,000.
                            s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) + double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                            if (!s2_class.Update_Bedehkar_S2_Taransaction())
                                throw new Exception();
                        }
                        if (double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) > 0)
                        {
                            s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) + double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                            if (!s2_class.Update_Bestankar_S2_Taransaction())
                                throw new Exception();
                        }
                    }
                    #endregion "S2_Debieted_From_Daryaft_Debit_and_Credit"

                    // Attachments are copied from GlobalVars.dtPeyvast_Factors when it is not
                    // null; a null table skips this step and the save still commits.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        #region "Insert_Peyvast_Factors"
                        for (int i = 0; i < GlobalVars.dtPeyvast_Factors.Rows.Count; i++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            // Byte_Files_F is cast straight to byte[]; a DBNull cell makes the
                            // cast throw and the whole save rolls back.
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            // Each file is keyed by the sheet ID and the table name, the same pair
                            // the update path uses to delete files before re-inserting them.
                            files_F_class._ID_tbl_F = ID_tbl_Haz_STld_Sofaresh1;
                            files_F_class._Type_tbl_F = "tbl_Haz_STld_Sofaresh";
                            if (!files_F_class.insert_Taransaction())
                                throw new Exception();
                        }
                        #endregion "Insert_Peyvast_Factors"
                    }

                    // Commit happens only after every write above succeeded; the transaction is
                    // then disposed and set to null so the catch block does not roll it back
                    // again.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    // The form reloads from the database, the project choice is locked, delete and
                    // voucher buttons are enabled, and Save_Final_Factor records that the sheet is
                    // saved.
                    Load_Dt();
                    cmbName_Project.Enabled = false;
                    btnDel.Enabled = true;
                    btnSanad.Enabled = true;
                    Save_Final_Factor = "Is_Saved";
                    LState.Text = "هزینه ارسال به تولید ثبت گردید.";
                    #endregion "Insert_Haz"
                }
                else if (ID_tbl_Haz_STld_Sofaresh1 != 0)
                {
                    #region Update_Haz

                    #region "UpdateSend"
                    // The send ID in the textbox is compared with the one loaded into dtOld_Haz; a
                    // difference means the sheet now belongs to another send record and takes the
                    // full move path.
                    if (txtID_tbl_Send_Tld_Sofaresh.Text != dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"].ToString())
                    {
                        #region Change_Haz
                        // Clear_Old_Hazine_Send_Tolid_Sofaresh runs first; when it returns false
                        // the save stops without the writes below.
                        if (!Clear_Old_Hazine_Send_Tolid_Sofaresh())
                        {
                            Cursor = Cursors.Default;
                            return;
                        }
                        // The sheet row is rewritten with the new send ID, text, date and MA
                        // fields, then its update stamp is set.
                        Hazine_Class._Dc = txtDc.Text;
                        Hazine_Class._Dt = txtDt.Text;
                        Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                        Hazine_Class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                        Hazine_Class._chkMA = chkMA.Checked;
                        Hazine_Class._Mblg_MA = Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                        Hazine_Class._ID_tbl_Sarfasl_MA = long.Parse(txtID_tbl_Sarfasl_MA.Text);
                        if (!Hazine_Class.Update_Taransaction())
                            throw new Exception();

                        Hazine_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Hazine_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                        if (!Hazine_Class.Update_LastUp_Taransaction())
                            throw new Exception();

                        // The new send record gets an update stamp as well.
                        Send_sofaresh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Send_sofaresh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                        if (!Send_sofaresh_class.Update_LastUp_Taransaction())
                            throw new Exception();

                        #region "S1_Update"
                        // The sheet's S1 row is updated in place: Time_S1 is taken from dt_Old_S
                        // so the original time is kept, and Variable_ID_tbl_S1 still holds the ID
                        // loaded with the sheet.
                        s1_class._Date_S1 = txtDt.Text;
                        s1_class._Time_S1 = dt_Old_S.Rows[0]["Time_S1"].ToString();
                        s1_class._Desc_S1 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                        if (txtDc.Text.Trim() != "") s1_class._Desc_S1 = txtDc.Text.Trim();
                        // The total is recomputed as expense plus MA amount, the same rule as on
                        // insert.
                        s1_class._J_S1 = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", "")) + Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                        s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (!s1_class.Update_Taransaction())
                            throw new Exception();

                        s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (!s1_class.Update_LastUp_Taransaction())
                            throw new Exception();
                        #endregion "S1_Update"

                        #region "S2_Delete_Old" 
                        // Only old S2 lines tagged with this sheet table are deleted; lines in
                        // dt_Old_S created by other tables stay.
                        for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                        {
                            if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_Haz_STld_Sofaresh")
                            {
                                s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                                if (!s2_class.Delete_Taransaction())
                                    throw new Exception();
                            }
                        }
                        #endregion "S2_Delete_Old" 

                        #region "DeleteAglam_Haz" 
                        // All aglam rows of this sheet are deleted so the loop below can rebuild
                        // them from the current grid.
                        aglam_Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                        if (!aglam_Hazine_Class.Delete_By_ID_tbl_Haz_STld_Sofaresh_Taransaction())
                            throw new Exception();
                        #endregion "DeleteAglam_Haz" 

                        // Rebuilds each grid row exactly as on insert: an aglam row, its key
                        // written back to the grid, and a debit S2 line in the sheet's S1 row.
                        for (int i = 0; i < dgHaz.Rows.Count; i++)
                        {
                            #region "InsertAglam_Haz"
                            aglam_Hazine_Class._Code_Hst_S2_Bed = dgHaz["Code_Hst_S2_Bed", i].Value.ToString().Trim();
                            aglam_Hazine_Class._Code_HsMt_S2_Bed = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim();
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bed = "tbl_Sarfasl";
                                aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bed = dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value.ToString().Trim();
                                aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bed = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value.ToString().Trim());
                            }
                            aglam_Hazine_Class._Dc_S2_Bed = dgHaz["Dc_S2_Bed", i].Value.ToString().Trim();
                            aglam_Hazine_Class._Mblg_Bed = double.Parse(dgHaz["Mblg_Bed", i].Value.ToString().Trim().Replace(",", ""));

                            aglam_Hazine_Class._Code_Hst_S2_Bes = dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value.ToString().Trim();
                            aglam_Hazine_Class._Code_HsMt_S2_Bes = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim();
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bes = "tbl_Sarfasl";
                                aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bes = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bes = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", 0].Value.ToString().Trim();
                                aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bes = long.Parse(dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", 0].Value.ToString().Trim());
                            }
                            aglam_Hazine_Class._Mblg_Bes = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", ""));
                            aglam_Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                            aglam_Hazine_Class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                            if (!aglam_Hazine_Class.Insert_Taransaction())
                                throw new Exception();

                            dtSearch = s1_class.select_Taransaction("select max(ID_tbl_Aglm_Haz_STld) as ID_tbl_Aglm_Haz_STld from tbl_Aglm_Haz_STld where ID_tbl_Haz_STld_Sofaresh=" + ID_tbl_Haz_STld_Sofaresh1.ToString());
                            dgHaz["ID_tbl_Aglm_Haz_STld", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Haz_STld"].ToString();
                            #endregion "InsertAglam_Haz"

                            #region "S2S2_Ma"
                            #region "S2_Debit"
                            s2_class._Name_Hst_S2 = dgHaz["Name_Hesab_Sarfasl", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = dgHaz["Code_Hst_S2_Bed", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = dgHaz["Name_Hesab_Sarfasl_Moein", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 2);
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value.ToString());
                            }
                            if (dgHaz["Dc_S2_Bed", i].Value.ToString().Trim() == "")
                                s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت ردیف برگه هزینه ";
                            else
                                s2_class._Desc_S2 = dgHaz["Dc_S2_Bed", i].Value.ToString().Trim();

                            if (txtDc.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDc.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dgHaz["Mblg_Bed", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                            #endregion "S2_Debit"
                        }

                        #region "S2_MA_Debit"
                        // MA lines are rebuilt under the same condition as on insert: a positive
                        // amount with chkMA checked.
                        if (Convert.ToDouble(txtMA.Text.Trim().Replace(",", "")) > 0 && chkMA.Checked)
                        {
                            if (LblCode_Hesab_MA.Text.Length <= 6)
                            {
                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + txtID_tbl_Sarfasl_MA.Text);
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                            }
                            else
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, LblCode_Hesab_MA.Text, "frmFactor_Kharid");
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_Hst_S2 = LblCode_Hesab_MA.Text;
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            }
                            s2_class._Code_HsMt_S2 = LblCode_Hesab_MA.Text.Trim().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = LblCode_Hesab_MA.Text.Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = LblCode_Hesab_MA.Text.Trim().Substring(0, 2);

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_Sarfasl_MA.Text);

                            s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت مالیات/عوارض برای برگه هزینه ";

                            s2_class._Bedehkar_S2 = Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                        #endregion "S2_MA_Debit"

                        #region "S2_Credit"
                        // The credit line for the whole sheet amount is rebuilt from row 0 of
                        // dgTarafHesab_Hazine.
                        s2_class._Name_Hst_S2 = dgTarafHesab_Hazine["Name_Tafsil_Bes", 0].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = dgTarafHesab_Hazine["Name_Moein_Bes", 0].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 2);

                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", 0].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", 0].Value.ToString());
                        }

                        s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                        if (txtDc.Text.Trim() != "")
                            s2_class._Desc_S2 = txtDc.Text.Trim();
                        if (txtDc.Text.Trim() != "")
                            s2_class._Desc_S2 = txtDc.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                        #endregion "S2_Credit"

                        #region "S2_MA_Credit"
                        if (Convert.ToDouble(txtMA.Text.Trim().Replace(",", "")) > 0 && chkMA.Checked)
                        {
                            s2_class._Name_Hst_S2 = dgTarafHesab_Hazine["Name_Tafsil_Bes", 0].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = dgTarafHesab_Hazine["Name_Moein_Bes", 0].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 2);

                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", 0].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", 0].Value.ToString());

                            }
                            s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت مالیات/عوارض برای برگه هزینه ";
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                        #endregion "S2_MA_Credit"
                        #endregion "S2S2_Ma"

                        // In this branch the send total is the sum of Mblg_Bed over all aglam rows
                        // of the new send, with no Trns_F_Old filter, unlike the insert path.
                        dtSearch = s2_class.select_Taransaction("select sum(Mblg_Bed) as Mablag_Hazine from tbl_Aglm_Haz_STld where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                        Send_sofaresh_class._Mblg_Haz = double.Parse(dtSearch.Rows[0]["Mablag_Hazine"].ToString());
                        Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                        if (!Send_sofaresh_class.Update_Mblg_Haz_Taransaction())
                            throw new Exception();

                        // The new send record is checked for an S1 row; the two branches below
                        // match those of the insert path.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                        if (long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString()) <= 0)
                        {
                            #region "S1"
                            // Locals S1_Number, ok3 and ok4 are declared here because this block
                            // is outside the scope of the insert branch's variables.
                            long S1_Number = 0;
                            int ok3 = 1;
                            while (ok3 == 1)
                            {
                                dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                                    S1_Number = (long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString())) + 1;
                                else
                                    S1_Number = 2;

                                dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + S1_Number.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                if (dtSearch.Rows.Count > 0)
                                    ok3 = 1;
                                else
                                    ok3 = 0;
                            }

                            int ok4 = 1;
                            while (ok4 == 1)
                            {
                                string Query_s = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly.ToString();
                                dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Query_s + " AS Last_ID_tbl_S1");
                                if (dtSearch.Rows.Count > 0)
                                {
                                    // Variable_ID_tbl_S1 is overwritten with the send record's new
                                    // S1 ID, replacing the sheet's S1 ID that was loaded with the
                                    // sheet.
                                    Variable_ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                                    if (dtSearch.Rows.Count > 0)
                                    {
                                        ok4 = 1;
                                        Variable_ID_tbl_S1 = 0;
                                        continue;
                                    }
                                    else
                                        ok4 = 0;
                                }
                                else
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            txtID_tbl_S1.Text = Variable_ID_tbl_S1.ToString();
                            s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s1_class._Number_S1 = S1_Number;
                            s1_class._Date_S1 = txtDt.Text;
                            s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                            s1_class._Desc_S1 = " ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text;
                            if (txtDc.Text.Trim() != "")
                                s1_class._Desc_S1 = txtDc.Text.Trim();
                            s1_class._Type_ES1 = "Sayer";
                            s1_class._Type_S1 = "سایر سیستم ها";
                            s1_class._Vazyat_S1 = "موقت";
                            s1_class._J_S1 = 0;
                            s1_class._Date_C_S1 = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            s1_class._Time_C_S1 = DateTime.Now.ToString("HH:mm:ss");
                            s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                            if (!s1_class.Insert_Taransaction())
                                throw new Exception();

                            Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                            Send_sofaresh_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            if (!Send_sofaresh_class.Update_ID_tbl_S1_Taransaction())
                                throw new Exception();
                            #endregion "S1"

                            #region "S2_Debit_Project_From_Send_Tld"
                            // Same project and line lookup as on insert; the send record must have
                            // both for Rows[0] to exist.
                            dtSearch = s1_class.select_Taransaction(@"select tbl_Tld_Prj.ID_tbl_Tld_Prj,Code_Tld_Prj,Name_Tld_Prj,Name_Khat_Tld from tbl_Send_Tld_Sofaresh 
                                                        inner join tbl_Tld_Prj on tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj=tbl_Tld_Prj.ID_tbl_Tld_Prj
                                                        inner join tbl_Khat_Tld on tbl_Send_Tld_Sofaresh.ID_tbl_Khat_Tld=tbl_Khat_Tld.ID_tbl_Khat_Tld
                                                        where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                            s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                            s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Tld_Prj"].ToString();

                            dtSearch1 = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110801'");
                            s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Code_HsMt_S2 = "110801";
                            s2_class._Code_HsKt_S2 = "1108";
                            s2_class._Code_HsGt_S2 = "11";

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Tld_Prj";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Tld_Prj"].ToString());
                            s2_class._Desc_S2 = " حساب پروژه بنام " + dtSearch.Rows[0]["Name_Tld_Prj"].ToString() + " در ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - به خط تولید " + dtSearch.Rows[0]["Name_Khat_Tld"].ToString();
                            s2_class._Bedehkar_S2 = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Send_Tld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                            #endregion "S2_Debit_Project_From_Send_Tld"

                            #region "S2-S2_MA" 
                            // The new send record's S1 row gets one credit line per grid row,
                            // tagged with this sheet.
                            for (int j = 0; j < dgHaz.Rows.Count; j++)
                            {
                                s2_class._Name_Hst_S2 = dgHaz["Name_Hesab_Sarfasl", j].Value.ToString().Trim();
                                s2_class._Code_Hst_S2 = dgHaz["Code_Hst_S2_Bed", j].Value.ToString().Trim();
                                s2_class._Name_HsMt_S2 = dgHaz["Name_Hesab_Sarfasl_Moein", j].Value.ToString().Trim();
                                s2_class._Code_HsMt_S2 = dgHaz["Code_HsMt_S2_Bed", j].Value.ToString().Trim();
                                s2_class._Code_HsKt_S2 = dgHaz["Code_HsMt_S2_Bed", j].Value.ToString().Trim().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dgHaz["Code_HsMt_S2_Bed", j].Value.ToString().Trim().Substring(0, 2);

                                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", j].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    s2_class._Code_Hst_S2 = "";
                                    s2_class._Name_Hst_S2 = "";
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                }
                                else
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaz["Name_tbl_Self_Hesab_S2_Bed", j].Value.ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", j].Value.ToString());
                                }
                                if (dgHaz["Dc_S2_Bed", j].Value.ToString().Trim() == "")
                                    s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                                else
                                    s2_class._Desc_S2 = dgHaz["Dc_S2_Bed", j].Value.ToString().Trim();

                                if (txtDc.Text.Trim() != "")
                                    s2_class._Desc_S2 = txtDc.Text.Trim();
                                if (txtDc.Text.Trim() != "")
                                    s2_class._Desc_S2 = txtDc.Text.Trim();
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dgHaz["Mblg_Bed", j].Value.ToString().Trim().Replace(",", ""));
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            #endregion "S2-S2_MA"
                        }
                        else
                        {
                            #region "S2_Debit_From_Send_Tld"
                            // The new send record already has an S1 row, so its project debit line
                            // is located and raised by the sheet amount, as on insert.
                            dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,ID_tbl_S2 from tbl_Send_Tld_Sofaresh
                                                    inner join tbl_S2 on tbl_Send_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1 
                                                                      and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                    where tbl_S2.Created_By_Tb_I_S2=tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                    and tbl_S2.Name_tbl_Self_Hesab_S2=N'tbl_Tld_Prj'
                                                    and tbl_S2.ID_tbl_Self_Hesab_S2=tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj
                                                    and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                            s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[0]["Bedehkar_S2"].ToString()) + double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                            s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S2"].ToString());
                            if (!s2_class.Update_Bedehkar_S2_Taransaction())
                                throw new Exception();
                            #endregion "S2_Debit_From_Send_Tld" 

                            #region "Insert_S2_Credit_From_Send_Tld"
                            // Credit lines go into the send record's S1 row, read here by its ID.
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                            long ID_tbl_S1_GirandeSend = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                            for (int i = 0; i < dgHaz.Rows.Count; i++)
                            {
                                s2_class._Name_Hst_S2 = dgHaz["Name_Hesab_Sarfasl", i].Value.ToString().Trim();
                                s2_class._Code_Hst_S2 = dgHaz["Code_Hst_S2_Bed", i].Value.ToString().Trim();
                                s2_class._Name_HsMt_S2 = dgHaz["Name_Hesab_Sarfasl_Moein", i].Value.ToString().Trim();
                                s2_class._Code_HsMt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim();
                                s2_class._Code_HsKt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 2);

                                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    s2_class._Code_Hst_S2 = "";
                                    s2_class._Name_Hst_S2 = "";
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                }
                                else
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value.ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value.ToString());
                                }
                                if (dgHaz["Dc_S2_Bed", i].Value.ToString().Trim() == "")
                                    s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                                else
                                    s2_class._Desc_S2 = dgHaz["Dc_S2_Bed", i].Value.ToString().Trim();

                                if (txtDc.Text.Trim() != "")
                                    s2_class._Desc_S2 = txtDc.Text.Trim();
                                if (txtDc.Text.Trim() != "")
                                    s2_class._Desc_S2 = txtDc.Text.Trim();
                                s2_class._Bedehkar_S2 = 0;
                                s2_class._Bestankar_S2 = double.Parse(dgHaz["Mblg_Bed", i].Value.ToString().Trim().Replace(",", ""));
                                s2_class._ID_tbl_S1 = ID_tbl_S1_GirandeSend;
                                s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                                s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                            #endregion "Insert_S2_Credit_From_Send_Tld"
                        }

                        #region "S2_Debieted_From_Daryaft_Debit_and_Credit"
                        // Receipt lines of the new send are raised by the full sheet amount, using
                        // the same rule as the insert path.
                        dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,Bestankar_S2,ID_tbl_S2,ID_tbl_Daryaft_Tld_Sofaresh
                                                from tbl_Send_Tld_Sofaresh
                                                inner join tbl_Daryaft_Tld_Sofaresh on tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh 
                                                inner join tbl_S2 on tbl_Daryaft_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1 
                                                                  and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                where tbl_S2.Created_By_Tb_I_S2=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh
                                                and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            if (double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) > 0)
                            {
                                s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) + double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                                if (!s2_class.Update_Bedehkar_S2_Taransaction())
                                    throw new Exception();
                            }
                            if (double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) > 0)
                            {
                                s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) + double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                                if (!s2_class.Update_Bestankar_S2_Taransaction())
                                    throw new Exception();
                            }
                        }
                        #endregion "S2_Debieted_From_Daryaft_Debit_and_Credit"
                        #endregion Change_Haz
                    }
                    #endregion "UpdateSend"

                    #region "Update_WithoutSend"
                    else
                    {
                        #region "UpdateHaz"
                        // The send record did not change, so the sheet, its S1 row and its lines
                        // are edited in place.
                        Hazine_Class._Dc = txtDc.Text;
                        Hazine_Class._Dt = txtDt.Text;
                        Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                        Hazine_Class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                        Hazine_Class._chkMA = chkMA.Checked;
                        Hazine_Class._Mblg_MA = Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                        Hazine_Class._ID_tbl_Sarfasl_MA = long.Parse(txtID_tbl_Sarfasl_MA.Text);
                        if (!Hazine_Class.Update_Taransaction())
                            throw new Exception();

                        Hazine_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Hazine_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                        if (!Hazine_Class.Update_LastUp_Taransaction())
                            throw new Exception();

                        // The unchanged send record still gets a fresh update stamp.
                        Send_sofaresh_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        Send_sofaresh_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                        if (!Send_sofaresh_class.Update_LastUp_Taransaction())
                            throw new Exception();
                        #endregion "UpdateHaz"

                        #region "Update_S1"
                        // The S1 row keeps its original Time_S1 from dt_Old_S; only date,
                        // description, total and user are rewritten.
                        s1_class._Date_S1 = txtDt.Text;
                        s1_class._Time_S1 = dt_Old_S.Rows[0]["Time_S1"].ToString();
                        s1_class._Desc_S1 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                        if (txtDc.Text.Trim() != "") s1_class._Desc_S1 = txtDc.Text.Trim();
                        s1_class._J_S1 = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", "")) + Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                        s1_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                        s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (!s1_class.Update_Taransaction())
                            throw new Exception();

                        s1_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (!s1_class.Update_LastUp_Taransaction())
                            throw new Exception();
                        #endregion "Update_S1"

                        #region "DeleteOldS2"
                        // Old lines tagged with this sheet table are removed before the rebuild so
                        // lines are not duplicated.
                        for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                        {
                            if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_Haz_STld_Sofaresh")
                            {
                                s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                                if (!s2_class.Delete_Taransaction())
                                    throw new Exception();
                            }
                        }
                        #endregion "DeleteOldS2"

                        #region "DeleteAglmHaz"
                        // All aglam rows of the sheet are dropped and re-inserted from the grid,
                        // which also refreshes their keys in the grid.
                        aglam_Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                        if (!aglam_Hazine_Class.Delete_By_ID_tbl_Haz_STld_Sofaresh_Taransaction())
                            throw new Exception();
                        #endregion "DeleteAglmHaz"

                        // Per grid row: aglam row first, then the debit line, as in the other two
                        // paths.
                        for (int i = 0; i < dgHaz.Rows.Count; i++)
                        {
                            #region "InsertAglmHaz"
                            aglam_Hazine_Class._Code_Hst_S2_Bed = dgHaz["Code_Hst_S2_Bed", i].Value.ToString().Trim();
                            aglam_Hazine_Class._Code_HsMt_S2_Bed = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim();
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bed = "tbl_Sarfasl";
                                aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bed = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bed = dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value.ToString().Trim();
                                aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bed = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value.ToString().Trim());
                            }
                            aglam_Hazine_Class._Dc_S2_Bed = dgHaz["Dc_S2_Bed", i].Value.ToString().Trim();
                            aglam_Hazine_Class._Mblg_Bed = double.Parse(dgHaz["Mblg_Bed", i].Value.ToString().Trim().Replace(",", ""));

                            aglam_Hazine_Class._Code_Hst_S2_Bes = dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value.ToString().Trim();
                            aglam_Hazine_Class._Code_HsMt_S2_Bes = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim();
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bes = "tbl_Sarfasl";
                                aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bes = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                aglam_Hazine_Class._Name_tbl_Self_Hesab_S2_Bes = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", 0].Value.ToString().Trim();
                                aglam_Hazine_Class._ID_tbl_Self_Hesab_S2_Bes = long.Parse(dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", 0].Value.ToString().Trim());
                            }
                            aglam_Hazine_Class._Mblg_Bes = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", ""));

                            aglam_Hazine_Class._ID_tbl_Haz_STld_Sofaresh = ID_tbl_Haz_STld_Sofaresh1;
                            aglam_Hazine_Class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                            if (!aglam_Hazine_Class.Insert_Taransaction())
                                throw new Exception();

                            dtSearch = s1_class.select_Taransaction("select max(ID_tbl_Aglm_Haz_STld) as ID_tbl_Aglm_Haz_STld from tbl_Aglm_Haz_STld where ID_tbl_Haz_STld_Sofaresh=" + ID_tbl_Haz_STld_Sofaresh1.ToString());
                            dgHaz["ID_tbl_Aglm_Haz_STld", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Haz_STld"].ToString();
                            #endregion "InsertAglmHaz"

                            #region "S2_Debit"
                            s2_class._Name_Hst_S2 = dgHaz["Name_Hesab_Sarfasl", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = dgHaz["Code_Hst_S2_Bed", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = dgHaz["Name_Hesab_Sarfasl_Moein", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 2);
                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value.ToString());
                            }
                            if (dgHaz["Dc_S2_Bed", i].Value.ToString().Trim() == "")
                                s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت ردیف برگه هزینه ";
                            else
                                s2_class._Desc_S2 = dgHaz["Dc_S2_Bed", i].Value.ToString().Trim();

                            if (txtDc.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDc.Text.Trim();
                            s2_class._Bedehkar_S2 = double.Parse(dgHaz["Mblg_Bed", i].Value.ToString().Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                            #endregion "S2_Debit"
                        }

                        #region "S2_MA_Debit"
                        // MA debit and credit lines are recreated only when the amount is positive
                        // and the box is checked, so clearing either removes them.
                        if (Convert.ToDouble(txtMA.Text.Trim().Replace(",", "")) > 0 && chkMA.Checked)
                        {
                            if (LblCode_Hesab_MA.Text.Length <= 6)
                            {
                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + txtID_tbl_Sarfasl_MA.Text);
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Code_Hst_S2 = "";
                            }
                            else
                            {
                                dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, LblCode_Hesab_MA.Text, "frmFactor_Kharid");
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_Hst_S2 = LblCode_Hesab_MA.Text;
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                            }
                            s2_class._Code_HsMt_S2 = LblCode_Hesab_MA.Text.Trim().Substring(0, 6);
                            s2_class._Code_HsKt_S2 = LblCode_Hesab_MA.Text.Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = LblCode_Hesab_MA.Text.Trim().Substring(0, 2);

                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_Sarfasl_MA.Text);

                            s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت مالیات/عوارض برای برگه هزینه ";

                            s2_class._Bedehkar_S2 = Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                        #endregion "S2_MA_Debit"

                        #region "S2_Credit"
                        // The single credit line for the whole sheet amount is rebuilt from row 0
                        // of dgTarafHesab_Hazine.
                        s2_class._Name_Hst_S2 = dgTarafHesab_Hazine["Name_Tafsil_Bes", 0].Value.ToString().Trim();
                        s2_class._Code_Hst_S2 = dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value.ToString().Trim();
                        s2_class._Name_HsMt_S2 = dgTarafHesab_Hazine["Name_Moein_Bes", 0].Value.ToString().Trim();
                        s2_class._Code_HsMt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim();
                        s2_class._Code_HsKt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 2);

                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", 0].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", 0].Value.ToString());
                        }

                        s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت برگه هزینه ";
                        if (txtDc.Text.Trim() != "")
                            s2_class._Desc_S2 = txtDc.Text.Trim();
                        if (txtDc.Text.Trim() != "")
                            s2_class._Desc_S2 = txtDc.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = Convert.ToDouble(txtMblg_Haz.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                        s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                        #endregion "S2_Credit"

                        #region "S2_MA_Credit"
                        if (Convert.ToDouble(txtMA.Text.Trim().Replace(",", "")) > 0 && chkMA.Checked)
                        {
                            s2_class._Name_Hst_S2 = dgTarafHesab_Hazine["Name_Tafsil_Bes", 0].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = dgTarafHesab_Hazine["Code_Hst_S2_Bes", 0].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = dgTarafHesab_Hazine["Name_Moein_Bes", 0].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Substring(0, 2);

                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", 0].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", 0].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", 0].Value.ToString());

                            }
                            s2_class._Desc_S2 = " از بابت ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - ثبت مالیات/عوارض برای برگه هزینه ";
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = Convert.ToDouble(txtMA.Text.Trim().Replace(",", ""));
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                        #endregion "S2_MA_Credit"

                        #region "S2_Debit_From_Send_Tld"
                        // Locates the project debit line in the send record's S1 row; the next
                        // step shifts it by the change in the sheet amount instead of adding the
                        // full amount.
                        dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,ID_tbl_S2 from tbl_Send_Tld_Sofaresh
                                                inner join tbl_S2 on tbl_Send_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1 
                                                                  and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                where tbl_S2.Created_By_Tb_I_S2=tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh
                                                and tbl_S2.Name_tbl_Self_Hesab_S2=N'tbl_Tld_Prj'
                                                and tbl_S2.ID_tbl_Self_Hesab_S2=tbl_Send_Tld_Sofaresh.ID_tbl_Tld_Prj
                                                and tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                        // The old amount is Mblg_Bes from the first old aglam row, which holds the
                        // whole previous sheet amount. Example: old 1,000,000, new 700,000 gives
                        // Temp 300,000, so a 5,000,000 debit becomes 4,700,000; a new amount of
                        // 1,300,000 makes it 5,300,000.
                        if (double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) == double.Parse(txtMblg_Haz.Text.Replace(",", "")))
                        {
                            s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[0]["Bedehkar_S2"].ToString());
                        }
                        else if (double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) > double.Parse(txtMblg_Haz.Text.Replace(",", "")))
                        {
                            Temp = double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) - double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                            s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[0]["Bedehkar_S2"].ToString()) - (Temp);
                        }
                        else if (double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) < double.Parse(txtMblg_Haz.Text.Replace(",", "")))
                        {
                            Temp = double.Parse(txtMblg_Haz.Text.Replace(",", "")) - double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString());
                            s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[0]["Bedehkar_S2"].ToString()) + (Temp);
                        }

                        // When both amounts are equal the debit is written back unchanged; the
                        // update still runs.
                        s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_S2"].ToString());
                        if (!s2_class.Update_Bedehkar_S2_Taransaction())
                            throw new Exception();
                        #endregion "S2_Debit_From_Send_Tld" 

                        #region "DeleteAndInsert_S2_Credit_From_Send_Tld"
                        // Recomputes the send total as other sheets plus this sheet, both summed
                        // from the rebuilt aglam rows; here there is no Trns_F_Old filter.
                        dtSearch = s2_class.select_Taransaction(@"select * from
                                            (
	                                            select sum(Mblg_Bed) as Old_Mablag_Hazine from tbl_Aglm_Haz_STld where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text + " and ID_tbl_Haz_STld_Sofaresh!=" + ID_tbl_Haz_STld_Sofaresh1.ToString() + @")as t
                                            outer apply
                                            (
	                                            select sum(Mblg_Bed) as Jary_Mablag_Hazine from tbl_Aglm_Haz_STld where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text + " and ID_tbl_Haz_STld_Sofaresh=" + ID_tbl_Haz_STld_Sofaresh1.ToString() + @")as tt");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // With no other sheets the first sum is empty and the textbox amount
                            // is used. Example: others 400,000 and this sheet 700,000 gives
                            // 1,100,000.
                            if (dtSearch.Rows[0]["Old_Mablag_Hazine"].ToString().Trim() != "")
                                Send_sofaresh_class._Mblg_Haz = double.Parse(dtSearch.Rows[0]["Old_Mablag_Hazine"].ToString()) + double.Parse(dtSearch.Rows[0]["Jary_Mablag_Hazine"].ToString());
                            else
                                Send_sofaresh_class._Mblg_Haz = double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                        }
                        else
                            Send_sofaresh_class._Mblg_Haz = double.Parse(txtMblg_Haz.Text.Replace(",", ""));

                        Send_sofaresh_class._ID_tbl_Send_Tld_Sofaresh = long.Parse(txtID_tbl_Send_Tld_Sofaresh.Text);
                        if (!Send_sofaresh_class.Update_Mblg_Haz_Taransaction())
                            throw new Exception();

                        // Credit lines of this sheet in the send record's S1 row are deleted by S1
                        // ID and the sheet tag, then written again from the current grid.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1,Mblg_Haz from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                        long ID_tbl_S1_GirandeSend = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                        s2_class._ID_tbl_S1 = ID_tbl_S1_GirandeSend;
                        s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                        if (!s2_class.Delete_By_Created_By_Tb_N_I_S21_Taransaction())
                            throw new Exception();

                        for (int i = 0; i < dgHaz.Rows.Count; i++)
                        {
                            s2_class._Name_Hst_S2 = dgHaz["Name_Hesab_Sarfasl", i].Value.ToString().Trim();
                            s2_class._Code_Hst_S2 = dgHaz["Code_Hst_S2_Bed", i].Value.ToString().Trim();
                            s2_class._Name_HsMt_S2 = dgHaz["Name_Hesab_Sarfasl_Moein", i].Value.ToString().Trim();
                            s2_class._Code_HsMt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim();
                            s2_class._Code_HsKt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Substring(0, 2);

                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgHaz["Code_HsMt_S2_Bed", i].Value.ToString().Trim().Replace("'", "''") + "'");
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = dgHaz["Name_tbl_Self_Hesab_S2_Bed", i].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dgHaz["ID_tbl_Self_Hesab_S2_Bed", i].Value.ToString());
                            }
                            // When the row has no text the default description here also names the
                            // project from cmbName_Project; a non-empty txtDc still overrides it.
                            if (dgHaz["Dc_S2_Bed", i].Value.ToString().Trim() == "")
                                s2_class._Desc_S2 = " ثبت ردیف هزینه به ارسال به تولید سفارشی به شماره " + txtNumber_Send_Tld_Sofaresh.Text + " - به نام " + cmbName_Project.Text;
                            else
                                s2_class._Desc_S2 = dgHaz["Dc_S2_Bed", i].Value.ToString().Trim();

                            if (txtDc.Text.Trim() != "")
                                s2_class._Desc_S2 = txtDc.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            s2_class._Bestankar_S2 = double.Parse(dgHaz["Mblg_Bed", i].Value.ToString().Trim().Replace(",", ""));
                            // ID_tbl_S1_GirandeSend puts these credits into the send record's S1
                            // row, not the sheet's own.
                            s2_class._ID_tbl_S1 = ID_tbl_S1_GirandeSend;
                            s2_class._Create_By_Frm_P_s2 = "فرم ثبت هزینه ارسال به تولید سفارشی";
                            s2_class._Created_By_Tb_N_S2 = "tbl_Haz_STld_Sofaresh";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_Haz_STld_Sofaresh1;
                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                        #endregion "DeleteAndInsert_S2_Credit_From_Send_Tld"

                        #region "S2_Debieted_From_Daryaft_Debit_and_Credit"
                        // Receipt lines of the same send are shifted by the change in the sheet
                        // amount, using the same three-way comparison as the project debit.
                        dtSearch = s1_class.select_Taransaction(@"select Bedehkar_S2,Bestankar_S2,ID_tbl_S2,ID_tbl_Daryaft_Tld_Sofaresh
                                                from tbl_Send_Tld_Sofaresh
                                                inner join tbl_Daryaft_Tld_Sofaresh on tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh 
                                                inner join tbl_S2 on tbl_Daryaft_Tld_Sofaresh.ID_tbl_S1=tbl_S2.ID_tbl_S1 
                                                                  and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh=tbl_S2.Created_By_Tb_I_S2
                                                where tbl_S2.Created_By_Tb_I_S2=tbl_Daryaft_Tld_Sofaresh.ID_tbl_Daryaft_Tld_Sofaresh
                                                and tbl_Daryaft_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + txtID_tbl_Send_Tld_Sofaresh.Text);
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // A debit side above zero is adjusted by the difference. Example: old
                            // 1,000,000, new 1,200,000 adds 200,000 to that line.
                            if (double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) > 0)
                            {
                                if (double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) == double.Parse(txtMblg_Haz.Text.Replace(",", "")))
                                {
                                    s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString());
                                }
                                else if (double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) > double.Parse(txtMblg_Haz.Text.Replace(",", "")))
                                {
                                    Temp = double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) - double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                                    s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) - (Temp);
                                }
                                else if (double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) < double.Parse(txtMblg_Haz.Text.Replace(",", "")))
                                {
                                    Temp = double.Parse(txtMblg_Haz.Text.Replace(",", "")) - double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString());
                                    s2_class._Bedehkar_S2 = double.Parse(dtSearch.Rows[i]["Bedehkar_S2"].ToString()) + (Temp);
                                }

                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                                if (!s2_class.Update_Bedehkar_S2_Taransaction())
                                    throw new Exception();
                            }
                            // A credit side above zero gets the same shift; a line with both sides
                            // nonzero is updated twice, once per side.
                            if (double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) > 0)
                            {
                                if (double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) == double.Parse(txtMblg_Haz.Text.Replace(",", "")))
                                {
                                    s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString());
                                }
                                else if (double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) > double.Parse(txtMblg_Haz.Text.Replace(",", "")))
                                {
                                    Temp = double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) - double.Parse(txtMblg_Haz.Text.Replace(",", ""));
                                    s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) - (Temp);
                                }
                                else if (double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString()) < double.Parse(txtMblg_Haz.Text.Replace(",", "")))
                                {
                                    Temp = double.Parse(txtMblg_Haz.Text.Replace(",", "")) - double.Parse(dtOld_Haz.Rows[0]["Mblg_Bes"].ToString());
                                    s2_class._Bestankar_S2 = double.Parse(dtSearch.Rows[i]["Bestankar_S2"].ToString()) + (Temp);
                                }
                                s2_class._ID_tbl_S2 = long.Parse(dtSearch.Rows[i]["ID_tbl_S2"].ToString());
                                if (!s2_class.Update_Bestankar_S2_Taransaction())
                                    throw new Exception();
                            }
                        }
                        #endregion "S2_Debieted_From_Daryaft_Debit_and_Credit" 
                    }
                    #endregion "Update_WithoutSend"

                    // When attachments are present, all files stored for this sheet and type are
                    // deleted and the current list is inserted again; a null table leaves the
                    // stored files untouched.
                    if (GlobalVars.dtPeyvast_Factors != null)
                    {
                        #region "DeleteAndInsert_Peyvast_Factors"
                        files_F_class._ID_tbl_F = ID_tbl_Haz_STld_Sofaresh1;
                        files_F_class._Type_tbl_F = "tbl_Haz_STld_Sofaresh";
                        if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                            throw new Exception();

                        for (int i = 0; i < GlobalVars.dtPeyvast_Factors.Rows.Count; i++)
                        {
                            files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                            files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                            files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                            files_F_class._ID_tbl_F = ID_tbl_Haz_STld_Sofaresh1;
                            files_F_class._Type_tbl_F = "tbl_Haz_STld_Sofaresh";
                            if (!files_F_class.insert_Taransaction())
                                throw new Exception();
                        }
                        #endregion "DeleteAndInsert_Peyvast_Factors"
                    }

                    // The edit is committed only after every step above succeeded; the transaction
                    // is then cleared so the catch block does not touch it.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                    // Reloads the form and marks the sheet saved, as on insert.
                    Load_Dt();
                    Save_Final_Factor = "Is_Saved";
                    LState.Text = "هزینه ارسال به تولید ویرایش گردید.";
                    #endregion Update_Haz
                }
                // The cursor is reset only on the normal path; the catch block resets it on
                // failure.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any exception lands here, including those thrown for a false write result, whose
                // message is the default text of System.Exception.
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // With no loaded sheet, the IDs set during a failed insert are cleared so the next
                // click takes the insert path again instead of updating a row that was rolled
                // back.
                if (dtOld_Haz == null || !(dtOld_Haz.Rows.Count > 0))
                {
                    ID_tbl_Haz_STld_Sofaresh1 = 0;
                    Variable_ID_tbl_S1 = 0;
                }
                // Rolls back only when a transaction is still open; after a successful commit the
                // field is already null.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The connection is closed whether the save committed, rolled back or returned
                // early.
                DataAccessLayer.con1.Close();
            }
        }
        #endregion Save
        #endregion Function
    }
}
