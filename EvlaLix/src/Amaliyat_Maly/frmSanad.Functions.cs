/*
 * Gates the document-editing form and fills the account labels for the grid row the user picks.
 * Check_After_Load reads user permissions, the loaded document in dtOld_S1 and fiscal-year closing
 * documents, and calls Change_Enable_tools(false) to lock the toolbar, writing the reason into
 * LState. A cell click in DGS2 leads to Show_Detail_Datagrid_Row, which walks tbl_Sarfasl upward
 * from the row's account code to show its parent levels. dtSearch is a shared form field that each
 * query overwrites in turn.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSanad : Form
    {
        #region " متد ها و توابع "

        /// <summary>
        /// در این تابع خد از می انشوم که کاربر اینترنت می حواهد قبل از باز شدن فرم چه چینی کاربر مشجوز  است
        /// </summary>
        /// <returns></returns>
        private bool Check_After_Load()
        {
            try
            {
                // A null row means the permission is absent. The permission checks do not return
                // early, so later checks still run and a later message replaces an earlier one in
                // LState.
                DataRow drPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");

                if (drPermission == null)
                {
                    Change_Enable_tools(false);
                    LState.Text = "کاربر مجوز ثبت و ویرایش سند را ندارد.";
                }

                 drPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Del");

                if (drPermission == null)
                {
                    btnDel.Enabled = false;
                    LState.Text = "کاربر مجوز حذف سند را ندارد.";
                }

                drPermission = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSanad_Print");

                if (drPermission == null)
                    mnuPrint.Enabled = false;


                // Document-specific checks run only when an existing document is loaded. An empty
                // dtOld_S1 skips straight to the fiscal-year checks.
                if (dtOld_S1.Rows.Count > 0)
                {
                    if (dtOld_S1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        Change_Enable_tools(false);
                        LState.Text = "سند دائمی شده.";
                        return false;
                    }

                    // Rows are ordered by ID descending, so Rows[0] is the most recently inserted
                    // End_Date for the current fiscal year.
                    dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                                " order by ID_tbl_ReC_Bah desc");

                    if (dtSearch.Rows.Count > 0)
                    {
                        // The document locks when the date helper returns false for the document
                        // date compared with that End_Date. If no row exists, this check is
                        // skipped.
                        if (Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(dtOld_S1.Rows[0]["Date_S1"].ToString(), dtSearch.Rows[0]["End_Date"].ToString()) == false)
                        {
                            Change_Enable_tools(false);
                            LState.Text = "تاریخ سند قبل از محاسبه بهای تمام شده می باشد، امکان ویرایش وجود ندارد.";
                            return false;
                        }
                    }

                    // Applies only when the fiscal year ID is greater than 1. It sets no new
                    // LState text, so any earlier permission message stays visible.
                    if (ClassLayer.GlobalVars.Global_ID_tbl_SalMaly > 1 && dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Eftetahye")
                    {
                        Change_Enable_tools(false);
                        return false;
                    }

                    if (dtOld_S1.Rows[0]["Type_ES1"].ToString() == "Bastan_HesabHaye_Sod_Zyany")
                    {
                        Change_Enable_tools(false);
                        LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                        return false;
                    }
                }

                //اگر سال مالی بسته شده باشد ویرایش انجام نشود
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly
                                                               , "AND(Type_ES1=N'Ekhtetamye')", "frmSanad");
                // Any returned row locks the form, whether or not a document is loaded.
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "سال مالی بسته شده است.";
                    return false;
                }

                // Same query with a different document type. A match here also locks new documents
                // in this fiscal year.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                                                               "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSanad");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    return false;
                }


                // True only means no lock applied. Buttons disabled by the permission checks above
                // stay disabled.
                return true;
            }

            catch (Exception exp)
            {
                // Any failure in the queries or parsing is shown to the user and treated as locked
                // by returning false.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message,
            "خطا", "تایید", "بله", "انصراف"
           , MessageBoxButtons.OK,
           MessageBoxIcon.Exclamation,
           MessageBoxDefaultButton.Button1,
           MessageBoxOptions.RightAlign
            );

                return false;
            }
        }
        /// <summary>
        /// Toggles the editing buttons together and records whether closing the form should update.
        /// The value is either Close_With_Update or Close_Without_Update, depending on var.
        /// </summary>
        private void Change_Enable_tools(bool var)
        {
            btnNew.Enabled = var;
            btnSave.Enabled = var;
            btnDel.Enabled = var;
            btnAdd_Row.Enabled = var;
            btnDel_Row.Enabled = var;
            btnInsert.Enabled = var;
            btnCopy.Enabled = var;
            btnPast.Enabled = var;
            btnImport_Excel.Enabled = var;
            btnCopy_Selected_Rows.Enabled = var;
            DGS2.ReadOnly = true;

            if (var == true)
                Close_This_Page_Without_Update = "Close_With_Update";
            if (var == false)
                Close_This_Page_Without_Update = "Close_Without_Update";
        }

        private void Show_Detail_Datagrid_Row(int row)
        {
            try
            {
                // Cleared first so a row without an account does not keep the previous row's
                // names.
                LName_Hesab_Tafsil.Text = "";
                LName_Hesab_Moein.Text = "";
                LName_Hesab_Kol.Text = "";
                LName_Hesab_Group.Text = "";

                // An empty code or 0 means no account is set on the row. A null cell value throws
                // here and is reported by the catch.
                if (DGS2.Rows[row].Cells["Code_HsMt_S2"].Value.ToString() != "" && DGS2.Rows[row].Cells["Code_HsMt_S2"].Value.ToString() != "0")
                {

                    LName_Hesab_Moein.Text = DGS2.Rows[row].Cells["Name_HsMt_S2"].Value.ToString() + "-" + DGS2.Rows[row].Cells["Code_HsMt_S2"].Value.ToString();

                    // Single quotes are doubled before being placed in the SQL text. Only the
                    // parent ID is read from this first lookup.
                    dtSearch = sarfasl_class.select(@"select Code_Parent_Sarfasl from tbl_Sarfasl 
                                                              where Code_Hesab_Sarfasl=N'" + DGS2.Rows[row].Cells["Code_HsMt_S2"].Value.ToString().Replace("'", "''") + @"'");

                    // The parent value is parsed as long, so a non-numeric value throws. If any
                    // lookup returns no rows, Rows[0] throws, and labels filled up to that point
                    // stay set.
                    dtSearch = sarfasl_class.select(@"select Code_Parent_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl
                                                              from tbl_Sarfasl 
                                                              where ID_tbl_Sarfasl=" + (long.Parse(dtSearch.Rows[0]["Code_Parent_Sarfasl"].ToString()).ToString()));


                    LName_Hesab_Kol.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + "-" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();


                    // Repeats the parent step one level higher, reading the parent from the row
                    // just fetched.
                    dtSearch = sarfasl_class.select(@"select Code_Parent_Sarfasl,Name_Hesab_Sarfasl,Code_Hesab_Sarfasl
                                                              from tbl_Sarfasl 
                                                              where ID_tbl_Sarfasl=" + (long.Parse(dtSearch.Rows[0]["Code_Parent_Sarfasl"].ToString()).ToString()));
                    LName_Hesab_Group.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString() + "-" + dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                }

                // The Tafsil label is filled independently of the account levels above.
                if (DGS2.Rows[row].Cells["Name_Hst_S2"].Value.ToString().Trim() != "")
                    LName_Hesab_Tafsil.Text = DGS2.Rows[row].Cells["Name_Hst_S2"].Value.ToString() + "-" + DGS2.Rows[row].Cells["Code_Hst_S2"].Value.ToString();
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message,
             "خطا", "تایید", "بله", "انصراف"
            , MessageBoxButtons.OK,
            MessageBoxIcon.Exclamation,
            MessageBoxDefaultButton.Button1,
            MessageBoxOptions.RightAlign
             );
            }
        }

        private void DGS2_CellClick(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            try
            {
                // RowIndex below zero means a click on a header or other non-data row, which is
                // ignored.
                if (DGS2.Rows.Count <= 0 || e.RowIndex < 0) return;
                // Uses the grid's current row rather than e.RowIndex.
                Show_Detail_Datagrid_Row(DGS2.CurrentRow.Index);
            }
            catch (Exception exp)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message,
             "خطا", "تایید", "بله", "انصراف"
            , MessageBoxButtons.OK,
            MessageBoxIcon.Exclamation,
            MessageBoxDefaultButton.Button1,
            MessageBoxOptions.RightAlign
             );
            }
        }
        #endregion
    }
}
