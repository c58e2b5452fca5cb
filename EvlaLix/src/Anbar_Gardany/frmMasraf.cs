/*
 * Holds two handlers of frmMasraf: Dell_Rows removes one line from dg and, for a line already
 * stored, deletes it in the database, while dg1_CellDoubleClick fills the account cells of the
 * current dg1 row. Dell_Rows runs a chain of guards that each show a message and return early. It
 * then does its database work through the shared DataLayer.DataAccessLayer.objTrans, committing
 * before it touches dg and rolling back in catch. dg1_CellDoubleClick passes values to and from
 * modal search forms through ClassLayer.GlobalVars fields, seeding them before ShowDialog and
 * copying them back afterwards. dtSearch is shared scratch storage that lookup queries in both
 * methods overwrite.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;
using System.Data.SqlClient;
using DevComponents.DotNetBar.Controls;
using Exception = System.Exception;
using Task = System.Threading.Tasks.Task;
using DataTable = System.Data.DataTable;
using DataGridView = System.Windows.Forms.DataGridView;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmMasraf : System.Windows.Forms.Form
    {
        /// <summary>
        /// Deletes row Index of dg after the guards below, so Index must be a valid row of dg. A
        /// row whose ID_tbl_F_Aglm is 0 skips all database work and is only removed from dg. A
        /// nonzero ID is deleted in the database, and the header's last-update stamp is rewritten
        /// before the row leaves dg.
        /// </summary>
        private void Dell_Rows(int Index)
        {
            try
            {
                // Asks Proc_Asnad for vouchers of the current fiscal year that match the Type_ES1
                // filter; any returned row means the year is closed, so deletion stops with that
                // message.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",0,
                    ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                    "AND(Type_ES1=N'Ekhtetamye')","frmList_Masraf");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                       ".سال مالی بسته شده است",
                        "!خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                DataRow dtrowInfo = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmMasraf_Del");
                // A null permission row means the user lacks itmMasraf_Del, and nothing is
                // deleted.
                if (dtrowInfo == null)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                       ".کاربر مجوز دسترسی حذف برگه مصرف را ندارد",
                        "!خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                System.Windows.Forms.DialogResult Result22 = FarsiMessageBox.MsgBox.ShowMessage(0,
                "ردیف مورد نظر حذف می شود آیا مطمئن هستید",
                    "پرســـش",
                    "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // Deletion proceeds only when the dialog returns DialogResult.No; any other result
                // falls through and leaves dg unchanged.
                if (Result22 == DialogResult.No)
                {
                    // Rows with ID 0 skip every check and delete in this block; a non-numeric or
                    // null cell throws and reaches the catch block.
                    if (long.Parse(dg["ID_tbl_F_Aglm", Index].Value.ToString().Trim()) != 0)
                    {
                        // Compares the dt_Old_Update snapshot with the stored stamp for
                        // ID_tbl_Masraf1. On a mismatch the form closes with
                        // Close_This_Page_Without_Update set, instead of deleting against changed
                        // data.
                        if (!masraf_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Masraf1))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return;
                        }
                        //دسترسی به تاریخ آخرین تصفیه انبار گردانی جهت محاسبه نبودن برگه مصرف قبل از آن
                        dtSearch =
                        masraf_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                        // The query takes the newest tbl_Anb_G row (highest ID) with a nonzero
                        // ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi; with no such row this date check is
                        // skipped.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Dt_Masraf comes from dtOld_Masraf.Rows[0], so dtOld_Masraf must
                            // already hold the loaded header. Deletion stops whenever
                            // Check_Date_IS_LowerEqual_Or_No returns false for it against that
                            // newest Dt.
                            if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_Masraf.Rows[0]["Dt_Masraf"].ToString(), dtSearch.Rows[0]["Dt"].ToString()) == false)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    ".تاریخ برگه مصرف قبل از آخرین انبار گردانی می باشد، امکان حذف وجود ندارد",
                                    "خطا",
                                    "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        // Same test against the End_Date of the newest tbl_ReC_Bah row of the
                        // current fiscal year; with no rows the check is skipped.
                        dtSearch =
                        masraf_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_Masraf.Rows[0]["Dt_Masraf"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()) == false)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                    ".تاریخ برگه مصرف قبل از تولید بهای تمام شده می باشد، امکان حذف وجود ندارد",
                                    "خطا",
                                    "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        //بررسی قطعی بودن سند
                        dtSearch =
                        s1_class.select(@"select Vazyat_S1,Created_By_Tb_N_S2 from tbl_S1 
                                                           inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                           where tbl_S1.ID_tbl_S1=" + Variable_ID_tbl_S1.ToString() + " AND tbl_S1.ID_tbl_SalMaly=" +
                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " AND tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // Rows[0] is read without a count check, so a voucher with no tbl_S2 rows
                        // in this year throws and ends in the catch block. A Vazyat_S1 of "دائم"
                        // blocks deletion.
                        if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                               ".سند برگه مصرف انتخاب شده قطعی شده است، امکان حذف وجود ندارد",
                                "!خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Loads the row's ID into Aglam_Factor_class and deletes through
                        // Delete_Taransaction; a false result is turned into an exception so that
                        // the catch block rolls back.
                        Aglam_Factor_class._ID_tbl_F_Aglm = long.Parse(dg["ID_tbl_F_Aglm", Index].Value.ToString().Trim());
                        if (!Aglam_Factor_class.Delete_Taransaction())
                            throw new Exception();                        
                        //آپدیت آخرین تغییرات جدول مصرف
                        masraf_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                        masraf_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                        masraf_class._ID_tbl_Masraf = ID_tbl_Masraf1;
                        if (!masraf_class.Update_LastUp_Taransaction())
                            throw new Exception();
                        // Reloads dt_Old_Update after this form's own stamp, so the next
                        // Chek_AllReady_Updated call compares against the values just written and
                        // does not report them as a foreign change.
                        dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Masraf1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "tbl_Masraf", "frmMasraf");
                    }
                    //کامیت کردن تغییرات
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    // After the commit above, the transaction is disposed and nulled, so the catch
                    // block's null test cannot roll back committed work.
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    // dg changes only after the commit, so a failed delete leaves the row visible.
                    DataGridViewRow sq = dg.Rows[Index];
                    dg.Rows.Remove(sq);
                    if (dg.Rows.Count < 0)
                    {
                        txtTedad_Asli.Text = "0";
                        txtTedad_Farei.Text = "0";
                    }
                    else
                    {
                        // Reruns dg_CellEndEdit with a null sender and null event args after the
                        // removal, so that handler must accept nulls when called from here.
                        dg_CellEndEdit(null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from any step, including the bare exceptions thrown above, are shown
                // with ex.Message; then any open objTrans is rolled back, disposed and cleared.
                FarsiMessageBox.MsgBox.ShowMessage(0,
          ex.Message,
             "خطا",
              "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
              MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns after each guard message, so
                // con1 is closed however the method ends.
                DataLayer.DataAccessLayer.con1.Close();
            }

        }

        /// <summary>
        /// Fills the account cells of the current dg1 row from modal search forms, chosen by which
        /// cell is selected. A selected Cd/Nam_Moen_Masraf cell picks the Moen code, and a selected
        /// Cd/Nam_Tafsl_Masraf cell picks the Tafsl entry under it. Both paths exchange values with
        /// the search forms through ClassLayer.GlobalVars.
        /// </summary>
        private void dg1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg1.Rows.Count > 0)
                {
                    if (dg1["Nam_Moen_Masraf", dg1.CurrentRow.Index].Selected ==true ||
                        dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Selected == true)
                    {
                        // Seeds the globals with the row's current code and name, so if the dialog
                        // leaves them untouched the row keeps its values.
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Moen_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                        if (dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            // Focus_On_Code or Focus_On_Name is passed according to which of the
                            // two cells is selected.
                            Search_Select.frmSearch_Select_Moein FSS_Moein =
                               new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Code");
                            FSS_Moein.StartPosition = FormStartPosition.CenterParent;
                            FSS_Moein.ShowDialog();
                        }
                        else
                            if (dg1["Nam_Moen_Masraf", dg1.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            Search_Select.frmSearch_Select_Moein FSS_Moein =
                                new Search_Select.frmSearch_Select_Moein("frm_Hesab_Sarfasl_Vahed_Sazemany", "", "Focus_On_Name");
                            FSS_Moein.StartPosition = FormStartPosition.CenterParent;
                            FSS_Moein.ShowDialog();
                        }
                        // A code that differs from the one in the cell means a new pick, so the
                        // Tafsl cells chosen under the previous code are cleared.
                        if (dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Value.ToString() != ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl)
                        {
                            dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                        }
                        // An empty code clears every account cell of the row and resets
                        // ID_tbl_Hesab_Masraf to "0".
                        if (ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl == "")
                        {
                            dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Moen_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Name_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["ID_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = "0";
                        }
                        else
                        {
                            dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                            dg1["Nam_Moen_Masraf", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                            // Looks up the picked code in tbl_Sarfasl, doubling single quotes
                            // inside the N'...' literal. A found row sets Name_tbl_Hesab_Masraf to
                            // tbl_Sarfasl and stores its ID; no row only shows the message,
                            // leaving the new code and name in the row with the earlier ID.
                            dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl.Replace("'", "''") + "'");
                            if (dtSearch.Rows.Count > 0)
                            {
                                dg1["Name_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                                dg1["ID_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                            }
                            else
                                FarsiMessageBox.MsgBox.ShowMessage(0,
                                   ".حساب معین انتخاب شده برای حساب تحویل گیرنده برگه مصرف از سیستم حذف شده است",
                                    "خطا",
                                    "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        }
                    }
                    // Runs after the Moen block in the same call, so it sees any code that block
                    // just wrote.
                    if (dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Selected == true ||
                    dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Selected == true)
                    {
                        // Without a Moen code there is nothing to pick under, so the Tafsl cells
                        // are cleared and the account falls back to tbl_Sarfasl with ID 0.
                        if (dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim() == "")
                        {
                            dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Name_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Reads Tafsir_Pazir for the row's Moen code; with no matching row in
                        // tbl_Sarfasl, both pairs are cleared before the message.
                        dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Moen_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Name_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = "0";
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                ".حساب معین برای حساب تحویل گیرنده برگه مصرف از سیستم حذف شده است",
                                "خطا",
                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Tafsir_Pazir is parsed from its string form, so a value other than True
                        // or False throws into the catch block. False clears the Tafsl pair and
                        // stops here without opening a search form.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false)
                        {
                            dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Value = "";
                            dg1["Name_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dg1["ID_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = "0";
                            return;
                        }
                        // Both branches seed the four globals with the row's Tafsl code, name,
                        // table name and ID, then open frmSearch_Select_Tafsil2 scoped by the Moen
                        // code; both pass Focus_On_Name.
                        if (dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 FSS2_Tafsil =
                               new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            FSS2_Tafsil.StartPosition = FormStartPosition.CenterParent;
                            FSS2_Tafsil.ShowDialog();
                        }
                        else
                            if (dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Selected == true)
                        {
                            ClassLayer.GlobalVars.Global_Search_Str = "";
                            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_Type_Hesab = dg1["Name_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                            ClassLayer.GlobalVars.Global_ID_tbl = dg1["ID_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value.ToString().Trim();
                            Search_Select.frmSearch_Select_Tafsil2 FSS2_Tafsil =
                                new Search_Select.frmSearch_Select_Tafsil2("frm_Hesab_Sarfasl_Vahed_Sazemany", dg1["Cd_Moen_Masraf", dg1.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                            FSS2_Tafsil.StartPosition = FormStartPosition.CenterParent;
                            FSS2_Tafsil.ShowDialog();
                        }
                        // Copies the four globals back into the row, so whatever the dialog leaves
                        // in them becomes the row's account, including the seeded values when
                        // nothing changes.
                        dg1["Cd_Tafsl_Masraf", dg1.CurrentRow.Index].Value =ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        dg1["Nam_Tafsl_Masraf", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        dg1["Name_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_Type_Hesab;
                        dg1["ID_tbl_Hesab_Masraf", dg1.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null cell Value or a missing CurrentRow, is reported with
                // ex.Message, and the row keeps whatever cells were already written.
                FarsiMessageBox.MsgBox.ShowMessage(0,
          ex.Message,
             "خطا",
              "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
              MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return;
            }
        }
    }
}
