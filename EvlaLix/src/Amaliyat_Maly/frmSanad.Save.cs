/*
 * Saves an accounting voucher from this form. It writes one header row to tbl_S1, one row per grid
 * line to tbl_S2, any pending attachments and a log entry. When _ID_tbl_S1 is zero or less, the
 * save is treated as new: the number is checked for duplicates, a fresh ID is drawn from a
 * per-fiscal-year sequence, and everything is inserted. Otherwise the existing voucher and its
 * rows are updated in place, or deleted and reinserted. All writes go through s1_class, s2_class,
 * files_S1_class and log_class. Success commits DataLayer.DataAccessLayer.objTrans; any thrown
 * exception rolls it back, and con1 is always closed on exit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RestSharp;
using System.Data.SqlClient;


using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        #region Events
        /// <summary>
        /// Handles the Save button. A false return from any of the *_Taransaction calls is turned
        /// into a thrown Exception, so every failure ends in the single catch block that rolls
        /// back.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {

                #region Check Values_If_Error_Return

                // Validation failure leaves without touching the database. Update_Action is set to
                // "cancel" so that code reading this global can tell the save was abandoned.
                if (!Check_Values_To_Save())
                {
                    ClassLayer.GlobalVars.Update_Action = "cancel";
                    this.Cursor = Cursors.Default;
                    return;
                }

                #endregion

                #region Insert_tbl_S1

                // Zero or a negative value means the voucher has no stored header yet, so this
                // branch inserts; the else branch edits an existing voucher.
                if (_ID_tbl_S1 <= 0)
                {
                    // Looks for another voucher with the same number in the current fiscal year.
                    // The number is parsed as a long before it is put into the query, so " 0012"
                    // is searched as 12.
                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where Number_S1="
                                                + long.Parse(cmbNumber_S1.Text.Trim()).ToString()
                                                + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره سند تکراری می باشد", "خطا", "تایید", "بله", "انصراف",
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        // After a duplicate is found, Create_Number_S1 is called and the save
                        // stops, so the user has to press Save again.
                        Create_Number_S1();
                        return;
                    }


                    this.Cursor = Cursors.WaitCursor;

                    // Runs the extra checks for new vouchers; if they fail, the wait cursor is
                    // reset and nothing is written.
                    if (!Check_Mnd_And_Type_Mnd_Bank_Sandog_When_Sabt())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }


                    #region Find_New_ID_tbl_S1

                    // Draws the next value from the sequence named after the fiscal year ID. If
                    // that ID is already in tbl_S1 for the year, the loop draws again. For
                    // example, if the sequence returns 57 and 57 already exists, _ID_tbl_S1 is
                    // reset to 0 and the next pass tries 58.
                    string Name_Seq_tbl_S1 = "";

                    int i = 1;

                    while (i == 1)
                    {
                        Name_Seq_tbl_S1 = "Seq_ID_tbl_S1_" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString();

                        // The sequence name depends on Global_ID_tbl_SalMaly, so each fiscal year
                        // numbers its headers independently.
                        dtSearch = s1_class.select("SELECT NEXT VALUE FOR " + Name_Seq_tbl_S1 + " AS Last_ID_tbl_S1");
                        if (dtSearch.Rows.Count > 0)
                        {
                            _ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                            dtSearch = s1_class.select("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + _ID_tbl_S1.ToString()
                                       + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            // The drawn ID is taken: reset it and keep looping.
                            if (dtSearch.Rows.Count > 0)
                            {
                                i = 1;
                                _ID_tbl_S1 = 0;
                            }
                            else
                                i = 0;
                        }
                        else
                        {
                            #region Error
                            // An empty result from the sequence query stops the save before any
                            // insert, with an error message.
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف",
                                     MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                            return;
                            #endregion
                        }
                    }


                    // Shows the newly drawn ID on the form before the insert.
                    this.TNumber_AtS1.Text = _ID_tbl_S1.ToString();
                    #endregion

                    #region tbl_ID_tbl_S1_Insert

                    s1_class._ID_tbl_S1 = _ID_tbl_S1;
                    s1_class._Number_S1 = long.Parse(cmbNumber_S1.Text.Trim());
                    s1_class._Date_S1 = TDate_S1.Text;
                    // A new voucher gets the current clock time as its Time_S1; the edit path
                    // keeps the stored one instead.
                    s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._Desc_S1 = txtDesc_S1.Text.Trim();
                    s1_class._Type_S1 = LType_S1.Text.Trim();
                    s1_class._Type_ES1 = "Omomy";
                    s1_class._Vazyat_S1 = LVazyat_S1.Text.Trim();
                    // Thousands separators are removed before conversion, so "1,250,000" becomes
                    // 1250000.
                    s1_class._J_S1 = Convert.ToDouble(TJ_Bestankar_S1.Text.Replace(",", "").Trim());
                    // TDate_Create holds two parts joined by an underscore. The part before it
                    // becomes _Date_C_S1 and the part after it _Time_C_S1, so text without an
                    // underscore makes Str[1] throw.
                    string[] Str = TDate_Create.Text.Split('_');
                    s1_class._Date_C_S1 = Str[0];
                    s1_class._Time_C_S1 = Str[1];
                    // The creating user is read from the first row of dtPermissionUser.
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                    // A failed header insert aborts everything; the catch block rolls back and
                    // resets _ID_tbl_S1, because dtOld_S1 is empty for a new voucher.
                    if (!s1_class.Insert_Taransaction())
                        throw new Exception();

                    #endregion

                    #region Insert_tbl_S2

                    // Inserts every grid line as a tbl_S2 row linked to the new header ID.
                    for (int i1 = 0; i1 < DGS2.Rows.Count; i1++)
                    {
                        s2_class._Code_Hst_S2 = DGS2.Rows[i1].Cells["Code_Hst_S2"].Value.ToString();
                        s2_class._Name_Hst_S2 = DGS2.Rows[i1].Cells["Name_Hst_S2"].Value.ToString();
                        s2_class._Code_HsMt_S2 = DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString();
                        s2_class._Name_HsMt_S2 = DGS2.Rows[i1].Cells["Name_HsMt_S2"].Value.ToString();

                        // _Code_HsKt_S2 and _Code_HsGt_S2 are the first four and first two
                        // characters of Code_HsMt_S2, so a code shorter than four characters
                        // throws here.
                        s2_class._Code_HsKt_S2 = DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString().Substring(0, 2);

                        // Looks up the account by its code. Quotes are doubled so that a code
                        // containing an apostrophe still forms a valid literal.
                        dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                                          + DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString().Trim().Replace("'", "''") + "'");

                        // When Tafsir_Pazir is false, the line's own detail code and name are
                        // blanked. The line then points at the tbl_Sarfasl row itself. Otherwise
                        // the grid's Name_tbl_Self_Hesab_S2 and ID_tbl_Self_Hesab_S2 are used.
                        // Rows[0] assumes the code exists in tbl_Sarfasl.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            s2_class._Code_Hst_S2 = "";
                            s2_class._Name_Hst_S2 = "";
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        }
                        else
                        {
                            s2_class._Name_tbl_Self_Hesab_S2 = DGS2.Rows[i1].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGS2.Rows[i1].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString());
                        }

                        // Desc_S2 defaults to an empty string because the grid cell may hold null.
                        s2_class._Desc_S2 = "";
                        if (DGS2.Rows[i1].Cells["Desc_S2"].Value != null)
                            s2_class._Desc_S2 = DGS2.Rows[i1].Cells["Desc_S2"].Value.ToString();
                        // Amounts are stripped of commas and rounded to whole numbers. Math.Round
                        // uses banker's rounding by default, so 1234.6 becomes 1235, and 2.5
                        // becomes 2 while 3.5 becomes 4.
                        s2_class._Bedehkar_S2 = Math.Round(Convert.ToDouble(DGS2.Rows[i1].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()));
                        s2_class._Bestankar_S2 = Math.Round(Convert.ToDouble(DGS2.Rows[i1].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()));
                        s2_class._ID_tbl_Arz1 = int.Parse(DGS2.Rows[i1].Cells["ID_tbl_Arz1"].Value.ToString());
                        s2_class._Mbg_Arz1 = Convert.ToDouble(DGS2.Rows[i1].Cells["Mbg_Arz1"].Value.ToString().Replace(",", "").Trim());
                        s2_class._Tmbg = Convert.ToDouble(DGS2.Rows[i1].Cells["Tmbg"].Value.ToString().Replace(",", "").Trim());
                        s2_class._ID_tbl_Arz_Mabna = int.Parse(DGS2.Rows[i1].Cells["ID_tbl_Arz_Mabna"].Value.ToString());
                        s2_class._Mbg_Arz_Mabna = Convert.ToDouble(DGS2.Rows[i1].Cells["Mbg_Arz_Mabna"].Value.ToString().Replace(",", "").Trim());
                        s2_class._Mbg_Arz_Riyal = Convert.ToDouble(DGS2.Rows[i1].Cells["Mbg_Arz_Riyal"].Value.ToString().Replace(",", "").Trim());

                        s2_class._ID_tbl_S1 = _ID_tbl_S1;
                        // New lines are stamped with the form's own creator marker. The edit path
                        // compares against this same literal to decide which lines may be fully
                        // updated.
                        s2_class._Create_By_Frm_P_s2 = "فرم سند";
                        s2_class._Created_By_Tb_N_S2 = DGS2.Rows[i1].Cells["Created_By_Tb_N_S2"].Value.ToString();
                        // Created_By_Tb_I_S2 is set to the header ID for lines made on this form.
                        s2_class._Created_By_Tb_I_S2 = _ID_tbl_S1;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();

                        #region Update DGS2.ID_tbl_S2

                        // Reads back the highest ID_tbl_S2 for this voucher and year and writes it
                        // into the grid row. This relies on the row just inserted having the
                        // largest ID. Later edits use a positive grid ID to tell stored lines from
                        // new ones.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S2 from tbl_S2 " +
                        "where  ID_tbl_S1=" + _ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_S2 desc");

                        DGS2.Rows[i1].Cells["ID_tbl_S2"].Value = dtSearch.Rows[0]["ID_tbl_S2"].ToString();

                        #endregion
                    }
                    #endregion

                    #region Insert_Attachment

                    // Attachments waiting in GlobalVars.dtPeyvast are stored against the header
                    // with type "tbl_S1".
                    int cnt = 0;
                    if (ClassLayer.GlobalVars.dtPeyvast != null)
                    {
                        cnt = ClassLayer.GlobalVars.dtPeyvast.Rows.Count;

                        for (int i2 = 0; i2 < cnt; i2++)
                        {
                            files_S1_class._Desc_Files_S1 = ClassLayer.GlobalVars.dtPeyvast.Rows[i2]["Desc_Files_S1"].ToString();
                            files_S1_class._Extention_Files_S1 = ClassLayer.GlobalVars.dtPeyvast.Rows[i2]["Extention_Files_S1"].ToString();
                            // Byte_Files_S1 is cast straight to byte[], so each pending attachment
                            // row must carry file bytes.
                            files_S1_class._Byte_Files_S1 = (byte[])ClassLayer.GlobalVars.dtPeyvast.Rows[i2]["Byte_Files_S1"];
                            files_S1_class._ID_tbl = _ID_tbl_S1;
                            files_S1_class._Typ_Tbl = "tbl_S1";

                            if (!files_S1_class.insert_Taransaction())
                                throw new Exception();

                        }
                        // Clears the pending attachments so they are not inserted again with the
                        // next voucher.
                        ClassLayer.GlobalVars.dtPeyvast = null;
                    }
                    #endregion

                    #region Insert_Log


                    // Builds a multi-line log text holding the number, the ID, the date, the
                    // description and the total.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ثبت سند*" + System.Environment.NewLine;
                    log_class._Log_Description += "شماره سند  : " + cmbNumber_S1.Text.Trim() + System.Environment.NewLine;
                    log_class._Log_Description += "شماره عطف سند  : " + _ID_tbl_S1.ToString() + System.Environment.NewLine;
                    log_class._Log_Description += "تاریخ  : " + TDate_S1.Text.Trim() + System.Environment.NewLine;
                    log_class._Log_Description += "شرح سند  : " + txtDesc_S1.Text.Trim() + System.Environment.NewLine;
                    log_class._Log_Description += "جمع سند  : " + TJ_Bestankar_S1.Text.Replace(",", "").Trim() + System.Environment.NewLine;
                    log_class._Form_Name = "فرم ثبت سند";

                    if (!log_class.insert1())
                        throw new Exception();

                    #endregion

                    #region Transaction_Commit

                    // Commits every insert above as one unit. The transaction object is then
                    // disposed and nulled, so the catch block's null check does not roll back a
                    // committed transaction.
                    DataLayer.DataAccessLayer.objTrans.Commit();

                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    #endregion


                    // Tells code reading Update_Action that the save succeeded.
                    ClassLayer.GlobalVars.Update_Action = "ok";

                    // Once stored, the voucher number can no longer be edited; delete and
                    // related-voucher actions are enabled.
                    cmbNumber_S1.Enabled = false;
                    btnDel.Enabled = true;
                    btnMortabet_Sanad.Enabled = true;
                    // Increments the voucher counter label, which must hold a whole number.
                    LCount_S1.Text = (long.Parse(LCount_S1.Text.Trim()) + 1).ToString();
                    LState.Text = "سند ثبت گردید.";

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند ثبت گردید", "خطا", "تایید", "بله", "انصراف",
                         MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // Load_Dt runs after the commit, so it sees the saved data.
                    Load_Dt();

                    // A null setting cell gives an empty string from ToString. The empty-string
                    // check therefore avoids casting a DBNull to bool, which would throw.
                    if (ClassLayer.GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "")
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkSmsBoss"])
                            SmsBoss_Click(null, null);

                    if (ClassLayer.GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "")
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkEmailBoss"])
                            EmailBoss_Click(null, null);

                    #endregion

                }

                #region Update_tbl_S1_And_tbl_S2

                else if (_ID_tbl_S1 > 0)
                {
                    // Edit path for a voucher that already has a header ID.
                    this.Cursor = Cursors.WaitCursor;

                    if (!Check_Mnd_And_Type_Mnd_Bank_Sandog_When_Editing())
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    #region Update_tbl_S1

                    s1_class._Date_S1 = TDate_S1.Text;
                    // Keeps the voucher's original Time_S1 from dtOld_S1 instead of the current
                    // time.
                    s1_class._Time_S1 = dtOld_S1.Rows[0]["Time_S1"].ToString();
                    s1_class._Desc_S1 = txtDesc_S1.Text.Trim();
                    s1_class._J_S1 = Convert.ToDouble(TJ_Bestankar_S1.Text.Replace(",", "").Trim());
                    s1_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    s1_class._ID_tbl_S1 = _ID_tbl_S1;

                    if (!s1_class.Update_Taransaction())
                        throw new Exception();

                    #region Update_Last_Up

                    // Records when the voucher was last changed, with the date converted by
                    // Tarikh_Shamsi.miladi_to_shamsi.
                    s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    s1_class._ID_tbl_S1 = _ID_tbl_S1;
                    if (!s1_class.Update_LastUp_Taransaction())
                        throw new Exception();

                    #endregion

                    #endregion

                    #region Update_tbl_S2

                    // When Insert_Between_Row1 is set, all stored lines of the voucher are
                    // deleted. Every grid ID is then reset to "0" so the loop below reinserts each
                    // line in grid order. The flag is cleared only after a successful commit.
                    if (Insert_Between_Row1)
                    {
                        #region Delete_By_ID_tbl_S1

                        for (int i1 = 0; i1 < DGS2.Rows.Count; i1++)
                            DGS2.Rows[i1].Cells["ID_tbl_S2"].Value = "0";

                        s2_class._ID_tbl_S1 = _ID_tbl_S1;
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                            throw new Exception();
                        #endregion
                    }

                    #region Insert_tbl_S2
                    // Each grid line with ID zero or less is inserted as new. A positive ID means
                    // the line is stored and gets updated instead.
                    for (int i1 = 0; i1 < DGS2.Rows.Count; i1++)
                    {

                        if (long.Parse(DGS2.Rows[i1].Cells["ID_tbl_S2"].Value.ToString().Trim()) <= 0)
                        {
                            s2_class._Code_Hst_S2 = DGS2.Rows[i1].Cells["Code_Hst_S2"].Value.ToString();
                            s2_class._Name_Hst_S2 = DGS2.Rows[i1].Cells["Name_Hst_S2"].Value.ToString();
                            s2_class._Code_HsMt_S2 = DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString();
                            s2_class._Name_HsMt_S2 = DGS2.Rows[i1].Cells["Name_HsMt_S2"].Value.ToString();

                            s2_class._Code_HsKt_S2 = DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString().Substring(0, 2);

                            dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                      + DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString().Trim().Replace("'", "''") + "'");

                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                            {
                                s2_class._Code_Hst_S2 = "";
                                s2_class._Name_Hst_S2 = "";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                            }
                            else
                            {
                                s2_class._Name_tbl_Self_Hesab_S2 = DGS2.Rows[i1].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString();
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGS2.Rows[i1].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString());
                            }

                            s2_class._Desc_S2 = "";
                            if (DGS2.Rows[i1].Cells["Desc_S2"].Value != null)
                                s2_class._Desc_S2 = DGS2.Rows[i1].Cells["Desc_S2"].Value.ToString();

                            s2_class._Bedehkar_S2 = Math.Round(Convert.ToDouble(DGS2.Rows[i1].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()));
                            s2_class._Bestankar_S2 = Math.Round(Convert.ToDouble(DGS2.Rows[i1].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()));
                            s2_class._ID_tbl_Arz1 = int.Parse(DGS2.Rows[i1].Cells["ID_tbl_Arz1"].Value.ToString());
                            s2_class._Mbg_Arz1 = Convert.ToDouble(DGS2.Rows[i1].Cells["Mbg_Arz1"].Value.ToString().Replace(",", "").Trim());
                            s2_class._Tmbg = Convert.ToDouble(DGS2.Rows[i1].Cells["Tmbg"].Value.ToString().Replace(",", "").Trim());
                            s2_class._ID_tbl_Arz_Mabna = int.Parse(DGS2.Rows[i1].Cells["ID_tbl_Arz_Mabna"].Value.ToString());
                            s2_class._Mbg_Arz_Mabna = Convert.ToDouble(DGS2.Rows[i1].Cells["Mbg_Arz_Mabna"].Value.ToString().Replace(",", "").Trim());
                            s2_class._Mbg_Arz_Riyal = Convert.ToDouble(DGS2.Rows[i1].Cells["Mbg_Arz_Riyal"].Value.ToString().Replace(",", "").Trim());

                            s2_class._ID_tbl_S1 = _ID_tbl_S1;
                            // Unlike the insert path, new lines here take their creator marker
                            // from the grid cell.
                            s2_class._Create_By_Frm_P_s2 = DGS2.Rows[i1].Cells["Create_By_Frm_P_s2"].Value.ToString();
                            s2_class._Created_By_Tb_N_S2 = DGS2.Rows[i1].Cells["Created_By_Tb_N_S2"].Value.ToString();

                            // When the original voucher's Created_By_Tb_N_S2 is "Eftetahye", every
                            // inserted or updated line gets that value, whatever the grid holds.
                            if (dtOld_S1.Rows[0]["Created_By_Tb_N_S2"].ToString() == "Eftetahye")
                                s2_class._Created_By_Tb_N_S2 = "Eftetahye";

                            s2_class._ID_tbl_S1 = _ID_tbl_S1;
                            s2_class._Created_By_Tb_I_S2 = _ID_tbl_S1;

                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();

                            #region Update DGS2.ID_tbl_S2

                            // Same read-back of the newest ID_tbl_S2 as in the insert path, so the
                            // grid row gets its stored ID.
                            dtSearch = s1_class.select_Taransaction("select ID_tbl_S2 from tbl_S2 " +
                            "where  ID_tbl_S1=" + _ID_tbl_S1.ToString() + " AND ID_tbl_SalMaly=" +
                            ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + "order by ID_tbl_S2 desc");

                            DGS2.Rows[i1].Cells["ID_tbl_S2"].Value = dtSearch.Rows[0]["ID_tbl_S2"].ToString();

                            #endregion

                        }
                        else if (long.Parse(DGS2.Rows[i1].Cells["ID_tbl_S2"].Value.ToString().Trim()) > 0)
                        {
                            // Lines made elsewhere (their marker differs from this form's literal)
                            // get only their description updated. Lines made on this form get all
                            // of their fields rewritten.
                            if (DGS2.Rows[i1].Cells["Create_By_Frm_P_s2"].Value.ToString() != "فرم سند")
                            {
                                s2_class._Desc_S2 = DGS2.Rows[i1].Cells["Desc_S2"].Value.ToString();
                                s2_class._ID_tbl_S2 = long.Parse(DGS2.Rows[i1].Cells["ID_tbl_S2"].Value.ToString().Trim());

                                if (!s2_class.Update_Desc_S2_Taransaction())
                                    throw new Exception();
                            }
                            else
                            {
                                s2_class._Code_Hst_S2 = DGS2.Rows[i1].Cells["Code_Hst_S2"].Value.ToString();
                                s2_class._Name_Hst_S2 = DGS2.Rows[i1].Cells["Name_Hst_S2"].Value.ToString();
                                s2_class._Code_HsMt_S2 = DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString();
                                s2_class._Name_HsMt_S2 = DGS2.Rows[i1].Cells["Name_HsMt_S2"].Value.ToString();

                                s2_class._Code_HsKt_S2 = DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString().Substring(0, 4);
                                s2_class._Code_HsGt_S2 = DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString().Substring(0, 2);

                                // Same account lookup and Tafsir_Pazir rule as for new lines,
                                // applied before Update1_Taransaction.
                                dtSearch = s1_class.select_Taransaction("select Tafsir_Pazir,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'"
                                          + DGS2.Rows[i1].Cells["Code_HsMt_S2"].Value.ToString().Trim().Replace("'", "''") + "'");

                                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                                {
                                    s2_class._Code_Hst_S2 = "";
                                    s2_class._Name_Hst_S2 = "";
                                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                                }
                                else
                                {
                                    s2_class._Name_tbl_Self_Hesab_S2 = DGS2.Rows[i1].Cells["Name_tbl_Self_Hesab_S2"].Value.ToString();
                                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DGS2.Rows[i1].Cells["ID_tbl_Self_Hesab_S2"].Value.ToString());
                                }

                                s2_class._Desc_S2 = DGS2.Rows[i1].Cells["Desc_S2"].Value.ToString();
                                s2_class._Bedehkar_S2 = Math.Round(Convert.ToDouble(DGS2.Rows[i1].Cells["Bedehkar_S2"].Value.ToString().Replace(",", "").Trim()));
                                s2_class._Bestankar_S2 = Math.Round(Convert.ToDouble(DGS2.Rows[i1].Cells["Bestankar_S2"].Value.ToString().Replace(",", "").Trim()));
                                s2_class._ID_tbl_Arz1 = int.Parse(DGS2.Rows[i1].Cells["ID_tbl_Arz1"].Value.ToString());
                                s2_class._Mbg_Arz1 = Convert.ToDouble(DGS2.Rows[i1].Cells["Mbg_Arz1"].Value.ToString().Replace(",", "").Trim());
                                s2_class._Tmbg = Convert.ToDouble(DGS2.Rows[i1].Cells["Tmbg"].Value.ToString().Replace(",", "").Trim());
                                s2_class._ID_tbl_Arz_Mabna = int.Parse(DGS2.Rows[i1].Cells["ID_tbl_Arz_Mabna"].Value.ToString());
                                s2_class._Mbg_Arz_Mabna = Convert.ToDouble(DGS2.Rows[i1].Cells["Mbg_Arz_Mabna"].Value.ToString().Replace(",", "").Trim());
                                s2_class._Mbg_Arz_Riyal = Convert.ToDouble(DGS2.Rows[i1].Cells["Mbg_Arz_Riyal"].Value.ToString().Replace(",", "").Trim());

                                s2_class._Created_By_Tb_N_S2 = DGS2.Rows[i1].Cells["Created_By_Tb_N_S2"].Value.ToString();
                                if (dtOld_S1.Rows[0]["Created_By_Tb_N_S2"].ToString() == "Eftetahye")
                                    s2_class._Created_By_Tb_N_S2 = "Eftetahye";

                                s2_class._ID_tbl_S1 = _ID_tbl_S1;
                                // The update targets the stored line by the ID held in the grid.
                                s2_class._ID_tbl_S2 = long.Parse(DGS2.Rows[i1].Cells["ID_tbl_S2"].Value.ToString().Trim());

                                if (!s2_class.Update1_Taransaction())
                                    throw new Exception();
                            }
                        }
                    }
                    #endregion
                    #endregion

                    #region Update_Attachment

                    // A non-null dtPeyvast replaces attachments completely: every stored
                    // attachment of this voucher is deleted, then each pending row is inserted.
                    // When dtPeyvast is null, attachments are left alone.
                    int cnt = 0;

                    if (ClassLayer.GlobalVars.dtPeyvast != null)
                    {
                        files_S1_class._ID_tbl = _ID_tbl_S1;
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                            throw new Exception();

                        cnt = ClassLayer.GlobalVars.dtPeyvast.Rows.Count;

                        for (int i2 = 0; i2 < cnt; i2++)
                        {
                            files_S1_class._Desc_Files_S1 = ClassLayer.GlobalVars.dtPeyvast.Rows[i2]["Desc_Files_S1"].ToString();
                            files_S1_class._Extention_Files_S1 = ClassLayer.GlobalVars.dtPeyvast.Rows[i2]["Extention_Files_S1"].ToString();
                            files_S1_class._Byte_Files_S1 = (byte[])ClassLayer.GlobalVars.dtPeyvast.Rows[i2]["Byte_Files_S1"];
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            files_S1_class._ID_tbl = _ID_tbl_S1;

                            if (!files_S1_class.insert_Taransaction())
                                throw new Exception();
                        }
                    }
                    #endregion

                    #region Insert_Log

                    // Edit log entry; unlike the insert log, it also records the username of the
                    // voucher's original creator from dtOld_S1.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*ویرایش سند*" + System.Environment.NewLine;
                    log_class._Log_Description += "شماره سند  : " + cmbNumber_S1.Text.Trim() + System.Environment.NewLine;
                    log_class._Log_Description += "شماره عطف سند  : " + _ID_tbl_S1.ToString() + System.Environment.NewLine;
                    log_class._Log_Description += "تاریخ  : " + TDate_S1.Text.Trim() + System.Environment.NewLine;
                    log_class._Log_Description += "شرح سند  : " + txtDesc_S1.Text.Trim() + System.Environment.NewLine;
                    log_class._Log_Description += "جمع سند  : " + TJ_Bestankar_S1.Text + System.Environment.NewLine;
                    log_class._Log_Description += "کاربر سیستم ایجاد کننده  : " + dtOld_S1.Rows[0]["Username"].ToString() + System.Environment.NewLine;
                    log_class._Form_Name = "فرم ثبت سند";

                    if (!log_class.insert1())
                        throw new Exception();

                    #endregion

                    #region Transaction_Commit

                    // Commits all edits together, then disposes and nulls the transaction so the
                    // catch block cannot roll it back.
                    DataLayer.DataAccessLayer.objTrans.Commit();

                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    #endregion

                    ClassLayer.GlobalVars.Update_Action = "ok";

                    // Resets the delete-and-reinsert flag so the next edit updates lines in place
                    // unless it is set again.
                    Insert_Between_Row1 = false;

                    cmbNumber_S1.Enabled = false;
                    LState.Text = "سند ویرایش گردید.";

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند ویرایش گردید", "خطا", "تایید", "بله", "انصراف",
                              MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    Load_Dt();

                    if (ClassLayer.GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "")
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkSmsBoss"])
                            SmsBoss_Click(null, null);

                    if (ClassLayer.GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "")
                        if ((bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkEmailBoss"])
                            EmailBoss_Click(null, null);

                }
                #endregion

                // Restores the cursor after either path finishes normally.
                this.Cursor = Cursors.Default;

            }


            catch (Exception EX)
            {
                // Catches every failure, including the plain Exception thrown after a false
                // return, whose message is the default text.
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ثبت اطلاعات سند.";

                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا", "تایید", "بله", "انصراف",
                          MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // For a voucher that was never stored (no rows in dtOld_S1), the ID is reset to 0.
                // A retry then takes the insert path again and draws a new sequence value instead
                // of trying to update a header that was rolled back.
                if (dtOld_S1 == null || dtOld_S1.Rows.Count <= 0)
                    _ID_tbl_S1 = 0;

                #region Transaction_Rollback

                // Rolls back only if a transaction is still open; after a commit it has already
                // been nulled.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                #endregion
            }

            finally
            {

                // Runs on every exit, including the early returns inside try, so con1 is closed
                // even when the save stops after validation or a duplicate check.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
        #endregion
    }
}
