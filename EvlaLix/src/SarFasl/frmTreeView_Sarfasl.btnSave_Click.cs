/*
 * Saves an edited account name from the tree editor back to the database, choosing what to update
 * by the depth of the selected tree node. Each of the four handled depths checks three things
 * before it writes: that the record still exists, that no other record under the same parent
 * already has the new name, and that the user holds the permission for that depth. Depths 0 and 1
 * rename only the tbl_Sarfasl row, and depth 2 also renames the s2 record. Depth 3 renames up to
 * four related records inside the shared transaction in DataLayer.DataAccessLayer, committing only
 * when every step reports success. The form fields ID_tbl_Sarfasl1, dtSearch and
 * dtSelected_Sarfasl are shared with the rest of the form, and ID_tbl_Sarfasl1 and
 * dtSelected_Sarfasl must be filled by earlier selection code.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.SarFasl
{
    public partial class frmTreeView_Sarfasl : Form
    {
        /// <summary>
        /// Every exit from this handler, including the early returns, passes through the finally
        /// block that closes DataLayer.DataAccessLayer.con1.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Any exception thrown below ends in the catch block, including the bare ones raised
            // when a transactional update returns false; that block shows the message and rolls
            // back an open transaction.
            try
            {
                #region saveButton----------------------------------------------
                // Nothing is saved and no message is shown when no node is selected, when the code
                // box is blank after trimming, or when ID_tbl_Sarfasl1 is the string "0".
                if (treeSarfasl.SelectedNode == null || TCode_Hesab.Text.Trim() == "" || ID_tbl_Sarfasl1 == "0")
                    return;
                else
                {
                    // Level counts from the tree roots, so 0 is a top node, 1 its child, and so
                    // on; a node deeper than 3 matches no branch below.
                    if (treeSarfasl.SelectedNode.Level == 0)
                    {
                        // Re-reads the row by ID so that an entry deleted by another form since it
                        // was selected is caught before anything is written.
                        dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);
                        // When the row is gone, the form is reloaded through its Load handler so
                        // the tree drops the stale node, and the save stops.
                        if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); frmTreeView_Sarfasl_Load(null, null); return; }

                        // The parent code is read from the table loaded before this call. That is
                        // why dtSelected_Sarfasl must still hold the selected entry's row with a
                        // Code_Parent_Sarfasl column when this query runs. The query result goes
                        // into its own table, so dtSelected_Sarfasl keeps that row for later calls.
                        System.Data.DataTable dtName_Check = sarfasl_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl
                                                   where Name_Hesab_Sarfasl=N'" + TName_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=N'" + dtSelected_Sarfasl.Rows[0]["Code_Parent_Sarfasl"].ToString().Replace("'", "''") + "'");

                        // The name counts as a duplicate if two or more rows under this parent
                        // carry it, or if the single matching row has another ID. A single match
                        // with the same ID is the entry itself, so saving an unchanged name
                        // passes: for ID 15 named "X", the query returns only row 15 and the check
                        // lets it through.
                        if (dtName_Check.Rows.Count > 0)
                        { if (dtName_Check.Rows.Count > 1) { dtName_Check.Dispose(); FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وارد شده برای حساب قبلا در لیست سرفصل های حسابداری به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; } if (dtName_Check.Rows[0]["ID_tbl_Sarfasl"].ToString() != ID_tbl_Sarfasl1) { dtName_Check.Dispose(); FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وارد شده برای حساب قبلا در لیست سرفصل های حسابداری به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; } }

                        // GetUserPermission returns null when the user lacks the named permission.
                        // Each depth asks for its own permission key, so a user may be able to
                        // edit one level and not another.
                        System.Data.DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Group_Manage");
                        if (dr == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش سرفصل های حسابداری سطح گروه را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                        // Both properties must be set before Update_Name_Hesab_Sarfasl runs,
                        // because that update reads them from sarfasl_class. long.Parse throws a
                        // FormatException for a non-numeric ID, which the catch block reports.
                        sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                        sarfasl_class._ID_tbl_Sarfasl = long.Parse(ID_tbl_Sarfasl1);
                        sarfasl_class.Update_Name_Hesab_Sarfasl();
                        // The node caption is rebuilt as code, underscore, then name, so the
                        // change appears in the tree without a reload.
                        treeSarfasl.SelectedNode.Text = TCode_Hesab.Text.Trim() + "_" + TName_Hesab.Text.Trim();
                    }
                    else if (treeSarfasl.SelectedNode.Level == 1)
                    {
                        // Depth 1 runs the same existence, duplicate-name and permission sequence
                        // as depth 0; only the permission key differs.
                        dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);
                        if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); frmTreeView_Sarfasl_Load(null, null); return; }

                        System.Data.DataTable dtName_Check = sarfasl_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl
                                                   where Name_Hesab_Sarfasl=N'" + TName_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=N'" + dtSelected_Sarfasl.Rows[0]["Code_Parent_Sarfasl"].ToString().Replace("'", "''") + "'");

                        if (dtName_Check.Rows.Count > 0)
                        { if (dtName_Check.Rows.Count > 1) { dtName_Check.Dispose(); FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وارد شده برای حساب قبلا در لیست سرفصل های حسابداری به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; } if (dtName_Check.Rows[0]["ID_tbl_Sarfasl"].ToString() != ID_tbl_Sarfasl1) { dtName_Check.Dispose(); FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وارد شده برای حساب قبلا در لیست سرفصل های حسابداری به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; } }

                        System.Data.DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Kol_Manage");
                        if (dr == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش سرفصل های حسابداری سطح کل را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                        sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                        sarfasl_class._ID_tbl_Sarfasl = long.Parse(ID_tbl_Sarfasl1);
                        sarfasl_class.Update_Name_Hesab_Sarfasl();
                        treeSarfasl.SelectedNode.Text = TCode_Hesab.Text.Trim() + "_" + TName_Hesab.Text.Trim();
                    }
                    else if (treeSarfasl.SelectedNode.Level == 2)
                    {
                        // Depth 2 runs the same three checks, then writes to two tables instead of
                        // one.
                        dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);
                        if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); frmTreeView_Sarfasl_Load(null, null); return; }

                        System.Data.DataTable dtName_Check = sarfasl_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl
                                                   where Name_Hesab_Sarfasl=N'" + TName_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=N'" + dtSelected_Sarfasl.Rows[0]["Code_Parent_Sarfasl"].ToString().Replace("'", "''") + "'");

                        if (dtName_Check.Rows.Count > 0)
                        { if (dtName_Check.Rows.Count > 1) { dtName_Check.Dispose(); FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وارد شده برای حساب قبلا در لیست سرفصل های حسابداری به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; } if (dtName_Check.Rows[0]["ID_tbl_Sarfasl"].ToString() != ID_tbl_Sarfasl1) { dtName_Check.Dispose(); FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وارد شده برای حساب قبلا در لیست سرفصل های حسابداری به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; } }

                        System.Data.DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Moein_Manage");
                        if (dr == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش سرفصل های حسابداری سطح معین را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                        // Only a name and the code from TCode_Hesab are set on s2_class before its
                        // update, so that code is the only key this step passes along.
                        s2_class._Name_HsMt_S2 = TName_Hesab.Text.Trim();
                        s2_class._Code_HsMt_S2 = TCode_Hesab.Text.Trim();
                        s2_class.Update_Name_HsMt_S2();
                        sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                        sarfasl_class._ID_tbl_Sarfasl = long.Parse(ID_tbl_Sarfasl1);
                        sarfasl_class.Update_Name_Hesab_Sarfasl();
                        treeSarfasl.SelectedNode.Text = TCode_Hesab.Text.Trim() + "_" + TName_Hesab.Text.Trim();
                    }
                    else if (treeSarfasl.SelectedNode.Level == 3)
                    {
                        // At depth 3 the node Name holds a table name and an ID separated by '/';
                        // for example, "tbl_X/42" gives arr[0] "tbl_X" and arr[1] "42". A Name
                        // without '/' makes arr[1] throw IndexOutOfRangeException, which the catch
                        // block reports.
                        arr = treeSarfasl.SelectedNode.Name.Split('/');
                        // This overwrites the form field ID_tbl_Sarfasl1 with the ID taken from
                        // the node name, so the existence check, duplicate comparison and update
                        // below all use that ID.
                        ID_tbl_Sarfasl1 = arr[1];
                        bool dataEntered = true;

                        // Nodes tagged with one of the six listed tables are turned away with a
                        // message pointing to another form. Any other prefix falls through with
                        // dataEntered still true, and the save continues.
                        switch (arr[0])
                        {
                            case "tbl_Sandog": { FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت ویرایش صندوق به صفحه تعریف صندوق مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); dataEntered = false; break; }
                            case "tbl_Anbar": { FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت ویرایش انبار به صفحه تعریف انبار مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); dataEntered = false; break; }
                            case "tbl_Hesab": { FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت ویرایش حساب بانکی به صفحه تعریف حساب بانکی مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); dataEntered = false; break; }
                            case "tbl_Tankhah": { FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت ویرایش تنخواه گردان به صفحه تعریف تنخواه گردان مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); dataEntered = false; break; }
                            case "tbl_SA": { FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت ویرایش صاحبان سرمایه به صفحه تعریف صاحبان سرمایه مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); dataEntered = false; break; }
                            case "tbl_TarafHesab": { FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت ویرایش طرفحساب به صفحه تعریف طرفحساب مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); dataEntered = false; break; }
                        }
                        // The reload discards the typed name and redraws the tree before stopping.
                        if (!dataEntered) { frmTreeView_Sarfasl_Load(null, null); return; }
                        dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where ID_tbl_Sarfasl=" + ID_tbl_Sarfasl1);
                        if (!(dtSearch.Rows.Count > 0)) { FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); frmTreeView_Sarfasl_Load(null, null); return; }

                        // The duplicate check here compares against the ID just read from the node
                        // name, not the one held before this branch.
                        System.Data.DataTable dtName_Check = sarfasl_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl
                                                   where Name_Hesab_Sarfasl=N'" + TName_Hesab.Text.Trim().Replace("'", "''") + "' and Code_Parent_Sarfasl=N'" + dtSelected_Sarfasl.Rows[0]["Code_Parent_Sarfasl"].ToString().Replace("'", "''") + "'");

                        if (dtName_Check.Rows.Count > 0)
                        { if (dtName_Check.Rows.Count > 1) { dtName_Check.Dispose(); FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وارد شده برای حساب قبلا در لیست سرفصل های حسابداری به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; } if (dtName_Check.Rows[0]["ID_tbl_Sarfasl"].ToString() != ID_tbl_Sarfasl1) { dtName_Check.Dispose(); FarsiMessageBox.MsgBox.ShowMessage(0, ".نام وارد شده برای حساب قبلا در لیست سرفصل های حسابداری به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; } }

                        System.Data.DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmSarfasl_Hesab_Tafsil_Manage");
                        if (dr == null) { FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش سرفصل های حسابداری سطح تفصیل را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return; }

                        // Only these three codes also rename the record held by v_ch_class; for
                        // any other code that step is skipped.
                        if (TCode_Hesab.Text.Trim() == "110701001" || TCode_Hesab.Text.Trim() == "110302001" || TCode_Hesab.Text.Trim() == "710101001")
                        {
                            v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = TName_Hesab.Text.Trim();
                            v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = TCode_Hesab.Text.Trim();
                            // Each _Taransaction method reports failure by returning false.
                            // Throwing turns that into a jump to the catch block, where the open
                            // transaction is rolled back so none of the earlier writes remain.
                            if (!v_ch_class.Update_Name_Hesab_Sarfasl_KH_By_Code_Hesab_Sarfasl_Taransaction()) throw new Exception();
                        }

                        // The updates run in a fixed order (v_ch when it applies, then hazine, s2
                        // and sarfasl) and all share DataLayer.DataAccessLayer.objTrans, so a
                        // failure at any step undoes the ones before it.
                        hazine_class._N_Hst_Haz_F = TName_Hesab.Text.Trim();
                        hazine_class._C_Hst_Haz_F = TCode_Hesab.Text.Trim();
                        if (!hazine_class.Update_Name_Hesab_Sarfasl_Taransaction()) throw new Exception();

                        s2_class._Name_Hst_S2 = TName_Hesab.Text.Trim();
                        s2_class._Code_Hst_S2 = TCode_Hesab.Text.Trim();
                        // The first six characters of the code are passed as the parent code; for
                        // example, "123456789" gives "123456". A code shorter than six characters
                        // makes Substring throw ArgumentOutOfRangeException, which leads to a
                        // rollback.
                        s2_class._Code_HsMt_S2 = TCode_Hesab.Text.Trim().Substring(0, 6);
                        if (!s2_class.Update_Name_Hst_S2_Taransaction()) throw new Exception();

                        sarfasl_class._Name_Hesab_Sarfasl = TName_Hesab.Text.Trim();
                        sarfasl_class._ID_tbl_Sarfasl = long.Parse(ID_tbl_Sarfasl1);
                        if (!sarfasl_class.Update_Name_Hesab_Sarfasl_Taransaction()) throw new Exception();

                        // The commit is reached only after every transactional update in this
                        // branch returned true.
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        // Clearing the field matters because the catch block tests it for null to
                        // decide whether to roll back; a committed transaction left there would be
                        // rolled back again on a later failure.
                        DataLayer.DataAccessLayer.objTrans = null;
                        treeSarfasl.SelectedNode.Text = TCode_Hesab.Text.Trim() + "_" + TName_Hesab.Text.Trim();
                    }
                    // The success message follows any branch that finished without returning
                    // early.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات حساب با موفقیت ثبت گردید", "ثبت اطلاعات", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // btnCancel_Click is called with null arguments once the save has succeeded
                    // and the message has been shown.
                    btnCancel_Click(null, null);
                }
                #endregion
            }
            catch (Exception abc)
            {
                // The text shown comes from the exception itself, so the bare exceptions thrown
                // for a false update result carry only the default .NET message.
                FarsiMessageBox.MsgBox.ShowMessage(0, abc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // objTrans is null when no transaction was opened, or when it was already
                // committed and cleared, so this block only rolls back a pending one.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Closing the connection here covers every path, including the early returns and
                // errors, so it is not left open between clicks.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
