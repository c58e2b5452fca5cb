/*
 * Runs the delete command of the account tree's context menu, working on the form's shared state
 * instead of taking arguments. The selected node of treeSarfasl picks the branch by its depth, and
 * dtSelected_Sarfasl.Rows[0] supplies the account's ID, code and delete flag. Every lookup writes
 * into the shared dtSearch field, which TreeSarfasl_Load also reuses; the detail branch also
 * overwrites the shared arr field. Only after a branch's last check passes does it call
 * sarfasl_class.Delete with _ID_tbl_Sarfasl set, remove the node, and call btnCancel_Click to
 * clear the editing fields.
 */
using System;
using System.Windows.Forms;
using DorlaRex;

namespace EvlaLix.SarFasl
{
    public partial class frmTreeView_Sarfasl : Form
    {
        //**********************************_itmDel_Hesab_://
        private void itmDel_Hesab_Click(object sender, EventArgs e)
        {
            // Deletes the account on the selected tree node after a set of checks that depends on
            // the node's depth. Level 0 is a group account, 1 a general account, 2 a subsidiary
            // account and 3 a detail account. Each check that fails shows a right-aligned Farsi
            // message and returns, so nothing is deleted unless every check for that level passes.
            // Any exception thrown on the way reaches the catch block at the end. That includes a
            // failed query, a flag or ID that cannot be parsed, and a failed delete.
            try
            {
                // With no node selected there is nothing to delete. Returning here also keeps the
                // Level tests below from reading a null node.
                if (treeSarfasl.SelectedNode == null) return;

                // The level comes from the node's depth in the tree, not from a column of the
                // account row. The tree must therefore keep group, general, subsidiary and detail
                // accounts at depths 0 to 3. A node deeper than 3 matches no branch, and the click
                // does nothing.
                if (treeSarfasl.SelectedNode.Level == 0)//***حساب گروه***//
                {
                    // Every branch reads the account from dtSelected_Sarfasl.Rows[0], not from the
                    // node itself. That table must already hold the row for the node that is
                    // selected now, or the checks and the delete will apply to a different
                    // account. Convert.ToBoolean on the string accepts only "True" or "False", in
                    // any letter case. An empty string, which is what a DBNull gives, throws a
                    // FormatException, and the catch block shows it.
                    if (!Convert.ToBoolean(dtSelected_Sarfasl.Rows[0]["User_Allow_ToDelete"].ToString()))
                    {
                        // When the flag reads false, this message names the group level and the
                        // method returns before any query runs, so a built-in group account never
                        // reaches the database lookups below.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".امکان حذف حساب گروه از پیش تعریف شده وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The row is read again by its ID to confirm it still exists. Another open
                    // form may have deleted it since the tree was loaded. This check runs before
                    // the child lookup, so the user sees "deleted elsewhere" rather than a
                    // misleading "has children".
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl " +
                                        "where ID_tbl_Sarfasl=" + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // The ID is written into the SQL as a bare number, not a quoted literal. A
                    // stored ID that is not numeric therefore makes the query itself fail, and the
                    // catch block shows the server's message instead of this one. Zero rows means
                    // the account is gone.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // This branch does not take the stale node out of the tree. It stays
                        // visible until the trees are rebuilt, as the form's Load handler does by
                        // clearing both trees and loading them again.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Children are found by Code_Parent_Sarfasl, which holds the parent's ID as
                    // text. That is why the ID is quoted as an N'' literal here, while it is
                    // compared as a bare number in the existence check above. If any child row
                    // exists, even one, the group cannot be deleted. The user must delete the
                    // general accounts first.
                    dtSearch = sarfasl_class.select("select * from tbl_Sarfasl " +
                                      "where Code_Parent_Sarfasl=N'" + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString() + "'");
                    // Worked example: a group with ID 3 and one general account whose
                    // Code_Parent_Sarfasl is '3' gives a count of 1, so the group is refused. The
                    // query selects whole rows, but only the row count is used.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The message tells the user to delete the general accounts of this group
                        // first, which matches the one-level-at-a-time order the child checks
                        // impose on the whole tree.
                        FarsiMessageBox.MsgBox.ShowMessage(0, "حساب گروه انتخاب شده، دارای حساب کل می باشد. ابتدا حساب های کل این گروه را حذف نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Group accounts are checked only for the delete flag, for existence and for
                    // children. No voucher, settings or warehouse lookup is made at this level.
                    // long.Parse throws if the stored ID is not a whole number in the long range.
                    sarfasl_class._ID_tbl_Sarfasl = long.Parse(dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // The database row is deleted before the tree node is removed. If Delete
                    // throws, the node stays in the tree and the error is shown, so the tree does
                    // not drop an account that still exists.
                    sarfasl_class.Delete();
                    // TreeNode.Remove also drops any child nodes. TreeSarfasl_Load gives root
                    // nodes only tbl_Sarfasl children, so once the child query has found none, a
                    // tree built from the same data has no child nodes here to lose.
                    treeSarfasl.SelectedNode.Remove();
                    // The cancel handler is called with a null sender and null event args to reset
                    // the form after the delete. That handler must not read either argument.
                    btnCancel_Click(null, null);
                }
                else if (treeSarfasl.SelectedNode.Level == 1)//***حساب کل***//
                {
                    // The same built-in rule applies as for group accounts. If User_Allow_ToDelete
                    // is false, the general account cannot be removed here at all.
                    if (!Convert.ToBoolean(dtSelected_Sarfasl.Rows[0]["User_Allow_ToDelete"].ToString()))
                    {
                        // The message names the general level. As at group level, the return comes
                        // before any query, so built-in general accounts cost no lookup.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".امکان حذف حساب کل از پیش تعریف شده وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The existence check runs again by ID for the same reason as at group level.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl " +
                                        "where ID_tbl_Sarfasl=" + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // Zero rows from the lookup by ID means another form has already removed the
                    // account. The same bare-number rule for the ID applies as at group level.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // The message text and captions are the same as in the group branch, so
                        // the user cannot tell from the message which level the vanished account
                        // belonged to.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // A general account's children are subsidiary accounts, found by the same
                    // parent-ID-as-text rule.
                    dtSearch = sarfasl_class.select("select * from tbl_Sarfasl " +
                                      "where Code_Parent_Sarfasl=N'" + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString() + "'");
                    // A general account that still holds subsidiary accounts, including fixed ones
                    // such as 110103, is refused here. The subsidiary-level checks below therefore
                    // never need to run on its behalf.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The message asks the user to delete the subsidiary accounts of this
                        // general account first.
                        FarsiMessageBox.MsgBox.ShowMessage(0, "حساب کل انتخاب شده، دارای حساب معین می باشد. ابتدا حساب های معین این گروه را حذف نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Like group accounts, general accounts have no usage checks beyond their
                    // children.
                    sarfasl_class._ID_tbl_Sarfasl = long.Parse(dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // Delete works from the _ID_tbl_Sarfasl value set on the line above, so that
                    // assignment has to stay directly before this call.
                    sarfasl_class.Delete();
                    // The node is removed only after Delete has returned without throwing, so a
                    // failed delete leaves the node in place.
                    treeSarfasl.SelectedNode.Remove();
                    // Called after the node is gone, so the editing fields are cleared and do not
                    // keep showing the deleted account.
                    btnCancel_Click(null, null);
                }
                else if (treeSarfasl.SelectedNode.Level == 2)//***حساب معین***//
                {
                    // A subsidiary account gets the longest set of checks. First come the flag,
                    // existence and children, then a fixed list of codes, then usage in vouchers,
                    // settings, warehouses, production overhead and order cost sheets. Vouchers
                    // and settings match it by its code, not by its ID.
                    if (!Convert.ToBoolean(dtSelected_Sarfasl.Rows[0]["User_Allow_ToDelete"].ToString()))
                    {
                        // The message names the subsidiary level. This flag test comes before the
                        // fixed-code list below, so a built-in account with one of those codes
                        // gets this message rather than the generic one.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".امکان حذف حساب معین از پیش تعریف شده وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This existence check must come before the children query, just as at the
                    // higher levels.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl " +
                                        "where ID_tbl_Sarfasl=" + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // Zero rows means the account was deleted elsewhere. As above, the ID is
                    // written as a bare number.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // Returning here skips the fixed-code list and all usage checks, because
                        // an account that no longer exists cannot be in use through this form.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب سرفصل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The children of a subsidiary account are detail accounts. Every one of them
                    // must be deleted first.
                    dtSearch = sarfasl_class.select("select * from tbl_Sarfasl " +
                                      "where Code_Parent_Sarfasl=N'" + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString() + "'");
                    // Any tbl_Sarfasl row naming this account as parent refuses the delete. Detail
                    // nodes that TreeSarfasl_Load builds from other tables are not rows of
                    // tbl_Sarfasl, so this count does not see them.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The message asks for the detail accounts to be deleted first.
                        FarsiMessageBox.MsgBox.ShowMessage(0, "حساب معین انتخاب شده، دارای حساب تفصیل می باشد. ابتدا حساب های تفصیل این گروه را حذف نمایید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    
                    // These codes are blocked even when User_Allow_ToDelete is true. Matching is
                    // exact on the code string, so a code stored with padding or extra characters
                    // would not match. Adding a code here protects it from deletion at this level
                    // only. The detail-account branch has no such list.
                    if (dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110103" ||
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110104" ||
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110101" ||
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110102" ||
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110105" ||
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110106" ||
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "310101" ||
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "110301" ||
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "210101"||
                        dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString() == "210209"
                        )
                    {

                        // Worked example: code "110101" matches and the generic message is shown,
                        // with no reason given. The list holds all seven codes that
                        // TreeSarfasl_Load fills with nodes from the cash-box, bank, petty-cash,
                        // shareholder and counterparty tables, plus 110104, 110102 and 110106. The
                        // four warehouse codes are not in it, and their warehouse nodes are
                        // covered by the warehouse check further down.
                        FarsiMessageBox.MsgBox.ShowMessage(0, "حذف حساب امکانپذیر نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }



                    // Single quotes are doubled so the code can sit inside the N'' literals of the
                    // queries below. For example, a code ab'c becomes ab''c. Every query in this
                    // branch that compares a code uses this escaped value.
                    string codeHesab = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString().Replace("'", "''");
                    // This is the heading of the refusal message. A check that fails appends its
                    // own reason and returns, so the message shown always carries exactly one
                    // reason after the heading.
                    string st = "مجاز به حذف حساب معین نمی باشید" + Environment.NewLine;
                    // The voucher lines in tbl_S2 refer to the subsidiary account by its code in
                    // Code_HsMt_S2. A code change that leaves old voucher lines behind would not
                    // be caught. The joins add the voucher number and fiscal year title for the
                    // message. Because these are inner joins, a line whose voucher header or
                    // fiscal year row is missing is not counted.
                    dtSearch = sarfasl_class.select("select top(1)Number_S1,Title_SalMaly from tbl_S2 " +

                                                    @"inner join tbl_S1 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                        inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Code_HsMt_S2=N'" + codeHesab + "'");
                    // top(1) is enough, because the check only needs to know that some voucher
                    // line uses the code. It reports the first match the server returns, and that
                    // choice is arbitrary.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Worked example: voucher number 12 in a fiscal year titled "1400" gives
                        // the heading followed by three lines: the voucher number, the fiscal year
                        // title and the closing "has been used" line.
                        st = st + " از این حساب در سند حسابداری به شماره" + dtSearch.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                        st = st + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        // Only the first row of dtSearch is read, which is the single row that
                        // top(1) allows.
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }


                    dtSearch = sarfasl_class.select("select top(1)Number_S1,Title_SalMaly from tbl_S2 " +
                                                    @"inner join tbl_S1 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                        inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Code_HsMt_S2=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + " از این حساب در سند حسابداری به شماره" + dtSearch.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                        st = st + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // From here on, each query tests one column of tbl_Settings against the code.
                    // Only the row count matters. The column in the select list is never read, so
                    // it can differ from the column in the where clause without changing the
                    // result.
                    dtSearch = sarfasl_class.select("select Cd_Moen_Ksr_Anb " +
                                                      "from tbl_Settings where Cd_Moen_Ksr_Anb=N'" + codeHesab + "'");
                    // tbl_Settings may hold any number of rows. A single row whose Cd_Moen_Ksr_Anb
                    // equals the code is enough to refuse; this column is for warehouse shortage.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The reason is appended to the heading built before the voucher check. No
                        // check before this one has appended anything, because any earlier failure
                        // has already returned.
                        st = st + "از این در جدول تنظیمات به عنوان  حساب کسری انبار" + Environment.NewLine;
                        // Every settings message in this branch ends the same way: the heading,
                        // one reason line, then this closing line.
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the warehouse-surplus column of the settings with the same code
                    // match and the same one-row rule.
                    dtSearch = sarfasl_class.select("select Cd_Moen_Ez_Anb " +
                                                      "from tbl_Settings where Cd_Moen_Ez_Anb=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان  حساب اضافی انبار" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the column for transfers between warehouses. Its message uses the
                    // same wording pattern as the two warehouse checks above it.
                    dtSearch = sarfasl_class.select("select Cd_Moen_E_Anb " +
                                                     "from tbl_Settings where Cd_Moen_E_Anb=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان  حساب انتقال بین انبار" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // These six columns hold the subsidiary accounts used by service invoices.
                    // Because each is matched by code, an account that is set as any one of them
                    // blocks the delete.
                    dtSearch = sarfasl_class.select("select Cd_Moen_Hesab_DrAmad_Khed " +
                                                    "from tbl_Settings where Cd_Moen_Hesab_DrAmad_Khed=N'" + codeHesab + "'");
                    // This is the first of the six service-invoice checks, for the income account.
                    // Each tests its own Cd_Moen_..._Khed column against the escaped code.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب درآمد فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the tax account of service invoices.
                    dtSearch = sarfasl_class.select("select Cd_Moen_Hesab_Mal_Khed " +
                                                       "from tbl_Settings where Cd_Moen_Hesab_Mal_Khed=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب مالیات فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the duty account of service invoices.
                    dtSearch = sarfasl_class.select("select Cd_Moen_Hesab_Av_Khed " +
                                                        "from tbl_Settings where Cd_Moen_Hesab_Av_Khed=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب عوارض فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the discount account of service invoices.
                    dtSearch = sarfasl_class.select("select Cd_Moen_Hesab_Tkhf_Khed " +
                                                    "from tbl_Settings where Cd_Moen_Hesab_Tkhf_Khed=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب تخفیفات فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the executor commission account of service invoices.
                    dtSearch = sarfasl_class.select("select Cd_Moen_Hesab_PorsMoj_Khed " +
                                                    "from tbl_Settings where Cd_Moen_Hesab_PorsMoj_Khed=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب پورسانت مجری فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This is the last service-side check: the account for returns from service
                    // sales.
                    dtSearch = sarfasl_class.select("select Cd_Moen_Hesab_Bargasht_Khed " +
                                                    "from tbl_Settings where Cd_Moen_Hesab_Bargasht_Khed=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب برگشت از فروش خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // These queries select Tem, but only whether a settings row matches counts.
                    // The blocks from here to the sales section cover the tax, duty and discount
                    // accounts of purchase invoices and purchase returns. "_D" and "_V" pair the
                    // domestic and import variants, as the messages show.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Mal_Kh_D=N'" + codeHesab + "'");
                    // This is the first purchase-side check, on the tax account of domestic
                    // purchase invoices. Kh marks purchase in these column names, as the paired
                    // messages show.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the duty account of domestic purchase invoices.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_AV_Kh_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the discount account of domestic purchase invoices.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Tkh_Kh_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The _V columns start here. This one is the tax account of import purchase
                    // invoices.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Mal_Kh_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the duty account of import purchase invoices.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                 "from tbl_Settings where Cd_Moen_AV_Kh_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the discount account of import purchase invoices.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Tkh_Kh_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // BKh columns belong to purchase returns. This one is the tax account of
                    // domestic purchase returns.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Mal_BKh_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the duty account of domestic purchase returns.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_AV_BKh_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the discount account of domestic purchase returns.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Tkh_BKh_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the tax account of import purchase returns.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Mal_BKh_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the duty account of import purchase returns.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_AV_BKh_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This is the last purchase-side check: the discount account of import
                    // purchase returns.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Tkh_BKh_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This is the same pattern for sales. It covers the account of domestic sales
                    // invoices and returns, and their tax, duty, discount, cost of goods sold,
                    // marketer commission and prize accounts. The export variants follow from
                    // Cd_Moen_F_V.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_F_D=N'" + codeHesab + "'");
                    // This is the first sales-side check, on the main account of domestic sales
                    // invoices. Cd_Moen_F_D holds that account's code.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // BF columns belong to sales returns. This one is the account of domestic
                    // sales returns.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_BF_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the tax account of domestic sales invoices.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Mal_F_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the duty account of domestic sales invoices.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_AV_F_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the discount account of domestic sales invoices.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Tkh_F_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the cost-of-goods-sold account for domestic sales.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Cd_Moen_Bah_F_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the marketer commission account for domestic sales.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_Pors_F_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the account for prizes given in goods on domestic sales.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_Jayeze_F_D=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The export variants begin here with the main account of export sales
                    // invoices. They follow the same order as the domestic block above.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_F_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the account of export sales returns.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_BF_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the tax account of export sales invoices.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_Mal_F_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the duty account of export sales invoices.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_AV_F_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the discount account of export sales invoices.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_Tkh_F_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the cost-of-goods-sold account for export sales.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_Bah_F_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the marketer commission account for export sales.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_Pors_F_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This is the last sales-side check: the account for prizes given in goods on
                    // export sales.
                    dtSearch = sarfasl_class.select("select Tem from tbl_Settings "+
                                                    "where Cd_Moen_Jayeze_F_V=N'" + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The select list names an unrelated service-invoice column. The test is still
                    // Cd_Moen_F_Am1 against the code, and only the row count is read.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed " +
                                                    "from tbl_Settings where Cd_Moen_F_Am1=N'" + codeHesab + "'");
                    // This checks the trust account for others' funds held by us. The
                    // Cd_Moen_F_Am1 column is matched by code, as in every other settings check in
                    // this branch.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان  حساب امانی دیگران نزد ما" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings "+
                                                    "where Cd_Moen_F_Am2=N'" + codeHesab + "'");
                    // This checks the trust account for our funds held by others, in
                    // Cd_Moen_F_Am2.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان  حساب امانی ما نزد دیگران" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // These two check the subsidiary accounts set for work in process and
                    // production payroll, again by code.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed" +
                                                    " from tbl_Settings where Cd_Moen_Jaryan_Tld=N'" + codeHesab + "'");
                    // This checks the work-in-process account of production settings.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب کالای در جریان ساخت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed " +
                                                    "from tbl_Settings where Cd_Moen_Hog_Tld=N'" + codeHesab + "'");
                    // This checks the production payroll expense account. It is the last
                    // tbl_Settings check in this branch.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب هزینه حقوق و دستمزد تولید" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // A warehouse that uses this code as its subsidiary account blocks the delete.
                    // The message names only the first warehouse found, even if several use the
                    // code.
                    dtSearch = sarfasl_class.select("select Name_Anbar from tbl_Anbar where Code_Hesab_Sarfasl_Moein_Anbar=N'"
                                                    + codeHesab + "'");
                    // Worked example: a warehouse whose Code_Hesab_Sarfasl_Moein_Anbar is '110501'
                    // refuses the delete of account 110501, and the message names that warehouse.
                    // These are the same rows TreeSarfasl_Load hangs under the four warehouse
                    // codes, so an account that shows warehouse nodes is refused here.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The warehouse name comes from dtSearch, so it must be read before
                        // dtSearch is overwritten by the next query.
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انتخاب شده برای حساب معین انبار " + dtSearch.Rows[0]["Name_Anbar"].ToString() +
                            " انتخاب شده امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The Name_tbl_Hesab_Sarbar filter restricts the match to overhead rows whose
                    // account comes from tbl_Sarfasl. The join supplies the formula number shown
                    // to the user. An overhead row without a matching formula is not counted.
                    dtSearch = sarfasl_class.select("select Number_Formol_Tld from tbl_Sarbar_Tld " +
                                                      @"inner join tbl_Formol_Tld on tbl_Sarbar_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                      where Name_tbl_Hesab_Sarbar=N'tbl_Sarfasl' AND Cd_Moen_Sarbar=N'"
                                                     + codeHesab + "'");
                    // The first formula number in the result goes into the message. Unlike the
                    // voucher query, this query has no top(1), so every matching row is fetched,
                    // but only the count and the first row are read.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرفصل تفصیل انتخاب شده در سربار تولید " + dtSearch.Rows[0]["Number_Formol_Tld"].ToString() +
                            " استفاده شده است، امکان حذف وجود ندارد ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // This check alone matches by ID rather than by code, because the order cost
                    // sheet table stores the account's ID. Renaming or recoding the account would
                    // not get past it.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl_MA from tbl_Haz_STld_Sofaresh where ID_tbl_Sarfasl_MA=" +
                                                    dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // The ID is written as a bare number, just as in the existence check. Any row
                    // in tbl_Haz_STld_Sofaresh carrying it refuses the delete.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انتخاب شده برای حساب مالیات/عوارض برگه هزینه ارسال به تولید سفارشی استفاده شده است امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // The delete is reached only after every check above has passed. As at the
                    // other levels, the database row goes first, then the tree node, and then the
                    // form is reset.
                    sarfasl_class._ID_tbl_Sarfasl = long.Parse(dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This point is reached only when every return above was skipped, so Delete
                    // runs at most once per click.
                    sarfasl_class.Delete();
                    // The node goes only after a successful Delete, in the same order as at the
                    // group and general levels.
                    treeSarfasl.SelectedNode.Remove();
                    // Clears the editing fields once the subsidiary account is gone.
                    btnCancel_Click(null, null);
                }
                else if (treeSarfasl.SelectedNode.Level == 3)///حساب تفضیل///
                {

                    // A detail node's Name has the form "table/…". The first segment names the
                    // table the detail account was created from. If Name has no '/', arr[0] is the
                    // whole name and the switch falls to its default case.
                    arr = treeSarfasl.SelectedNode.Name.Split('/');

                    // This starts true, so any source table not named in the switch lets the
                    // checks go on.
                    Boolean canDelete = true;

                    // Detail accounts that mirror a cash box, warehouse, bank account, petty-cash
                    // fund, owner's equity record or counterparty are deleted only from their own
                    // definition forms. Deleting them here would leave the source record without
                    // its account. Matching is exact and case-sensitive on the table name.
                    switch (arr[0])
                    {
                        // Worked example: under subsidiary account 110103, TreeSarfasl_Load adds
                        // cash-box nodes named like "tbl_Sandog/5". Split gives ["tbl_Sandog",
                        // "5"], so this case refuses the delete.
                        case "tbl_Sandog":// صندوق
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت حذف صندوق به صفحه تعریف صندوق مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            canDelete = false;
                            break;
                        // Warehouse nodes, named "tbl_Anbar/ID", come from the four warehouse
                        // codes in TreeSarfasl_Load and are refused here.
                        case "tbl_Anbar":// انبار
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت حذف انبار  به صفحه تعریف انبار  مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            canDelete = false;
                            break;
                        // Bank-account nodes, built under 110101 and named "tbl_Hesab/ID", are
                        // refused here.
                        case "tbl_Hesab":// بانک
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت حذف حساب بانکی به صفحه تعریف حساب بانکی مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            canDelete = false;
                            break;
                        // Petty-cash nodes, built under 110105 from the join with tbl_TarafHesab,
                        // are refused here.
                        case "tbl_Tankhah":// تنخواه گردان
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت حذف تنخواه گردان به صفحه تعریف تنخواه گردان مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            canDelete = false;
                            break;
                        // Shareholder nodes, built under 310101, are refused here.
                        case "tbl_SA":// صاحبان سرمایه
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت حذف صاحبان سرمایه به صفحه تعریف صاحبان سرمایه مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            canDelete = false;
                            break;
                        // Counterparty nodes appear under 110301, 210101 and 210209 according to
                        // their role flags, and all of them carry this table name, so each copy of
                        // a party is refused the same way.
                        case "tbl_TarafHesab"://طرف حساب
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".جهت حذف طرفحساب به صفحه تعریف طرفحساب مراجعه نمایید", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            canDelete = false;
                            break;
                        // Any other source table, including tbl_Sarfasl itself, goes on to the
                        // checks below.
                        default:
                            // Nodes that TreeSarfasl_Load builds from tbl_Sarfasl rows are named
                            // "tbl_Sarfasl/ID" and land here, as do names with no '/'.
                            break;
                    }

                    // The source-table refusal is shown before the built-in flag is tested. A
                    // built-in detail account that comes from one of these tables therefore gets
                    // the "use the other form" message, not the built-in message.
                    if (!canDelete)
                        return;


                    // This is the built-in rule again, now applied to detail accounts from the
                    // remaining tables.
                    if (!Convert.ToBoolean(dtSelected_Sarfasl.Rows[0]["User_Allow_ToDelete"].ToString()))
                    {
                        // The message names the detail level. It is reached only for detail
                        // accounts that came through the default case of the switch.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".امکان حذف حساب تفصیل از پیش تعریف شده وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The existence check by ID runs here as well, but its message names a detail
                    // account. Detail accounts have no children in this tree, so no child lookup
                    // follows.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl from tbl_Sarfasl where " +
                                                    "ID_tbl_Sarfasl=" + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // Zero rows means the detail account was deleted elsewhere. As at the other
                    // levels, the ID is written into the SQL as a bare number.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        // This wording differs from the other levels in naming a detail account
                        // rather than a general heading account.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب تفصیل توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The code is escaped the same way as in the subsidiary branch. This variable
                    // is local to this branch, so the two branches do not share it.
                    string codeHesab = dtSelected_Sarfasl.Rows[0]["Code_Hesab_Sarfasl"].ToString().Replace("'", "''");
                    // This heading is reset before each group of checks below. As in the
                    // subsidiary branch, a failed check returns at once, so only one reason is
                    // ever appended.
                    string st = "مجاز به حذف حساب تفصیل نمی باشید" + Environment.NewLine;
                    // For a voucher line, the detail code alone is not enough.
                    // Name_tbl_Self_Hesab_S2 must also be tbl_Sarfasl, so that a line with the
                    // same detail code but a different source table does not block this account.
                    // top(1) and the joins serve the message, as at the subsidiary level.
                    dtSearch = sarfasl_class.select("select top(1)Number_S1,Title_SalMaly from tbl_S2 " +
                                                    "inner join tbl_S1 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1 " +
                                                    "inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly " +
                                                    "where Name_tbl_Self_Hesab_S2=N'tbl_Sarfasl' " +
                                                    "AND Code_Hst_S2=N'" + codeHesab + "'");
                    // Worked example: a voucher line with the same Code_Hst_S2 but
                    // Name_tbl_Self_Hesab_S2 set to 'tbl_TarafHesab' does not block this account.
                    // A line marked 'tbl_Sarfasl' with that code does.
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The message is built the same way as in the subsidiary branch: voucher
                        // number, fiscal year title, then the closing line.
                        st = st + " از این حساب در سند حسابداری به شماره" + dtSearch.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                        st = st + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Each reset returns st to the bare heading before the next group of checks.
                    // The voucher check above always returns when it matches, so nothing carries
                    // over.
                    st = "مجاز به حذف حساب تفصیل نمی باشید" + Environment.NewLine;
                    // From here on, a settings reference to a detail account is a pair of columns:
                    // a source table name and an ID. Both must match, the name as tbl_Sarfasl and
                    // the ID as this account's ID. A detail account with the same ID in another
                    // table does not block this one.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed" +
                                                      " from tbl_Settings where Name_tbl_Hesab_Ksr_Anb=N'tbl_Sarfasl' AND ID_tbl_Hesab_Ksr_Anb="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // Worked example: for detail ID 57, a settings row with Name_tbl_Hesab_Ksr_Anb
                    // = 'tbl_Sarfasl' and ID_tbl_Hesab_Ksr_Anb = 57 refuses the delete. A row with
                    // ID 57 but the name 'tbl_Anbar' does not.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان  حساب کسری انبار" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Ez_Anb=N'tbl_Sarfasl' AND ID_tbl_Hesab_Ez_Anb="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the warehouse-surplus pair of name and ID columns.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان  حساب اضافی انبار" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Av_Khed "+
                                                      "from tbl_Settings where Name_tbl_Hesab_E_Anb=N'tbl_Sarfasl' AND ID_tbl_Hesab_E_Anb="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the pair for transfers between warehouses, the last of the three
                    // warehouse checks.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان  حساب انتقال بین انبار" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Resets the heading for the service-invoice group. The warehouse group above
                    // always returned on a match, so the heading still held no reason at this
                    // point.
                    st = "مجاز به حذف حساب تفصیل نمی باشید" + Environment.NewLine;
                    // The six service-invoice columns are the exception. They are matched by code,
                    // with the name filter on Name_tbl_Hesab_DrAmad_Khed. Changing how the code is
                    // stored would affect only these six checks.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed " +
                                                    "from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_DrAmad_Khed=N'"
                                                     + codeHesab + "'");
                    // This one and the next five compare the escaped code, quoted as an N''
                    // literal, not the numeric ID. An edit to the account's code therefore changes
                    // which settings rows these six find.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب درآمد فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the tax account of service invoices by code.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed " +
                                                    "from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_Mal_Khed=N'"
                                                     + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب مالیات فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the duty account of service invoices by code.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Av_Khed " +
                                                    "from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_Av_Khed=N'"
                                                     + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب عوارض فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the discount account of service invoices by code.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Tkhf_Khed " +
                                                  "from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_Tkhf_Khed=N'"
                                                     + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب تخفیفات فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the executor commission account of service invoices by code.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_PorsMoj_Khed " +
                                                 "from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_PorsMoj_Khed=N'"
                                                     + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب پورسانت مجری فاکتور های خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the account for returns from service sales, the last code-matched
                    // settings check.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Bargasht_Khed " +
                                                 "from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Sarfasl' AND Cd_Tafsl_Hesab_Bargasht_Khed=N'"
                                                      + codeHesab + "'");
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این حساب در جدول تنظیمات به عنوان  حساب برگشت از فروش خدمت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Resets the heading before the purchase-side checks.
                    st = "مجاز به حذف حساب تفصیل نمی باشید" + Environment.NewLine;
                    // These are the purchase-side settings again, domestic and import, this time
                    // matched by the table-name and ID pair. The selected Tem column is never
                    // read.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                      "from tbl_Settings where Name_tbl_Hesab_Mal_Kh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_Kh_D="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This is the first purchase check, on the domestic tax pair. Each check from
                    // here to the sales block compares the ID as a bare number.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem "+
                                                      "from tbl_Settings where Name_tbl_Hesab_AV_Kh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_Kh_D="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the domestic purchase duty pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem "+
                                                    "from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_Kh_D="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the domestic purchase discount pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Mal_Kh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_Kh_V="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the import purchase tax pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                "from tbl_Settings where Name_tbl_Hesab_AV_Kh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_Kh_V="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the import purchase duty pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_Kh_V="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the import purchase discount pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Mal_BKh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_BKh_D="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // Purchase returns start here with the domestic tax pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_AV_BKh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_BKh_D="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the domestic purchase-return duty pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_BKh_D="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the domestic purchase-return discount pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Mal_BKh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_BKh_V="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the import purchase-return tax pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_AV_BKh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_BKh_V="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the import purchase-return duty pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_BKh_V="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the import purchase-return discount pair, the last purchase-side
                    // check.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید وارداتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // These are the sales-side settings, domestic and then export, matched by the
                    // table-name and ID pair. They cover the same invoice, return, tax, duty,
                    // discount, cost, commission and prize accounts as the subsidiary branch.
                    st = "مجاز به حذف حساب تفصیل نمی باشید" + Environment.NewLine;
                    // This is the first sales check, on the main account of domestic sales
                    // invoices, matched by name and ID.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_F_D="
                                                    + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                     "from tbl_Settings where Name_tbl_Hesab_BF_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_BF_D="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the domestic sales-return pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem "+
                                                    "from tbl_Settings where Name_tbl_Hesab_Mal_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_F_D="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the domestic sales tax pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_AV_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_F_D="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the domestic sales duty pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Tkh_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_F_D="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the domestic sales discount pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Bah_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Bah_F_D="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the cost-of-goods-sold pair for domestic sales.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Pors_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Pors_F_D="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the marketer commission pair for domestic sales.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Jayeze_F_D=N'tbl_Sarfasl' AND ID_tbl_Hesab_Jayeze_F_D="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the pair for prizes in goods on domestic sales.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش داخلی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The export block starts here, in the same order as the domestic one.
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_F_V="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_BF_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_BF_V="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the export sales-return pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Mal_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Mal_F_V="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the export sales tax pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                    "from tbl_Settings where Name_tbl_Hesab_AV_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_AV_F_V="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the export sales duty pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                 "from tbl_Settings where Name_tbl_Hesab_Tkh_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Tkh_F_V="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the export sales discount pair.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem "+
                                                    "from tbl_Settings where Name_tbl_Hesab_Bah_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Bah_F_V="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the cost-of-goods-sold pair for export sales.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem " +
                                                   "from tbl_Settings where Name_tbl_Hesab_Pors_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Pors_F_V="
                                                       + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the marketer commission pair for export sales.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = sarfasl_class.select("select Tem "+
                                                    "from tbl_Settings where Name_tbl_Hesab_Jayeze_F_V=N'tbl_Sarfasl' AND ID_tbl_Hesab_Jayeze_F_V="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // This tests the pair for prizes in goods on export sales, the last sales-side
                    // check.
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش صادراتی" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // These are the two trust accounts, ours held by others and others' held by
                    // us, matched by table name and ID. The select list names unrelated columns,
                    // and only the count is read.
                    st = "مجاز به حذف حساب تفصیل نمی باشید" + Environment.NewLine;
                    // This tests the pair for the trust account of others' funds held by us.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed"+
                                                    " from tbl_Settings where Name_tbl_Hesab_F_Am1=N'tbl_Sarfasl' AND ID_tbl_Hesab_F_Am1="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان  حساب امانی دیگران نزد ما" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the pair for the trust account of our funds held by others.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed " +
                                                    "from tbl_Settings where Name_tbl_Hesab_F_Am2=N'tbl_Sarfasl' AND ID_tbl_Hesab_F_Am2="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان  حساب امانی ما نزد دیگران" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // These are the production settings for work in process and payroll, matched
                    // by table name and ID.
                    st = "مجاز به حذف حساب تفصیل نمی باشید" + Environment.NewLine;
                    // This tests the work-in-process pair of the production settings.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_DrAmad_Khed " +
                                                   "from tbl_Settings where Name_tbl_Hesab_Jaryan_Tld=N'tbl_Sarfasl' AND ID_tbl_Hesab_Jaryan_Tld="
                                                     + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب کالای در جریان ساخت" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // This tests the production payroll pair, the last tbl_Settings check in this
                    // branch.
                    dtSearch = sarfasl_class.select("select Cd_Tafsl_Hesab_Mal_Khed " +
                                                    "from tbl_Settings where Name_tbl_Hesab_Hog_Tld=N'tbl_Sarfasl' AND ID_tbl_Hesab_Hog_Tld="
                                                      + dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        st = st + "از این در جدول تنظیمات به عنوان حساب هزینه حقوق و دستمزد تولید" + Environment.NewLine;
                        st = st + ".استفاده شده است" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, st, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // For a detail account, overhead rows are matched on Cd_Tafsl_Sarbar by code.
                    // The subsidiary branch uses Cd_Moen_Sarbar. The tbl_Sarfasl filter keeps
                    // detail codes from other source tables out of the match.
                    dtSearch = sarfasl_class.select("select Number_Formol_Tld from tbl_Sarbar_Tld " +
                                                      @"inner join tbl_Formol_Tld on tbl_Sarbar_Tld.ID_tbl_Formol_Tld=tbl_Formol_Tld.ID_tbl_Formol_Tld
                                                      where  Name_tbl_Hesab_Sarbar=N'tbl_Sarfasl' AND Cd_Tafsl_Sarbar=N'"
                                                     + codeHesab + "'");
                    // Worked example: an overhead row with Name_tbl_Hesab_Sarbar = 'tbl_Sarfasl'
                    // and Cd_Tafsl_Sarbar equal to this code refuses the delete, and the message
                    // shows the formula number from the inner join.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب سرفصل تفصیل انتخاب شده در سربار تولید " + dtSearch.Rows[0]["Number_Formol_Tld"].ToString() +
                            " استفاده شده است، امکان حذف وجود ندارد ", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // This is the same order cost sheet check as in the subsidiary branch. The
                    // single column ID_tbl_Sarfasl_MA is compared with the ID, whatever the level
                    // of the account.
                    dtSearch = sarfasl_class.select("select ID_tbl_Sarfasl_MA from tbl_Haz_STld_Sofaresh where ID_tbl_Sarfasl_MA=" +
                                                    dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // A match shows a fixed message with no row data, because the query returns
                    // only the ID column.
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " حساب انتخاب شده برای حساب مالیات/عوارض برگه هزینه ارسال به تولید سفارشی استفاده شده است امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // This is reached only when the source table is not one of those handled by
                    // other forms and no check above has refused. The delete order is the same as
                    // at every other level.
                    sarfasl_class._ID_tbl_Sarfasl = long.Parse(dtSelected_Sarfasl.Rows[0]["ID_tbl_Sarfasl"].ToString());
                    // Reached only after the source-table switch and every lookup above have
                    // passed.
                    sarfasl_class.Delete();
                    // As at every level, the node is removed only after Delete has returned
                    // normally.
                    treeSarfasl.SelectedNode.Remove();
                    // Clears the editing fields so they no longer show the deleted detail account.
                    btnCancel_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the method here with its message. Checks that ran before it
                // made no changes. Only Delete writes, and it runs last, so an exception before
                // Delete leaves the account and the tree as they were.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
