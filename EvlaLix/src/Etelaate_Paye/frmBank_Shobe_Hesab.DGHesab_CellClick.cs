/*
 * Handles clicks on the DGHesab grid of frmBank_Shobe_Hesab by either deleting the clicked bank
 * account or loading it for editing. Both paths start from the id in the current row and first
 * confirm that the id still exists in tbl_Hesab. The delete path then runs a fixed chain of
 * reference queries, most of them through sarfasl_class, and the first hit shows a message and
 * ends the handler. Only when every check passes does it delete through hesab_class, remove any
 * tbl_Hesab links, write a log entry from the grid cells and drop the grid row. The edit path
 * fills the edit controls from Proc_tbl_Hesab and locks the grid and the search box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmBank_Shobe_Hesab : Form
    {
        /// <summary>
        /// Handles every click on the bank account grid. A click on the delete column runs the
        /// permission, confirmation and usage checks before deleting; a click anywhere else loads
        /// the account into the edit controls. Any exception raised inside, whether from parsing,
        /// casting or a query, is caught at the end and its message is shown in a dialog. Nothing
        /// is rethrown.
        /// </summary>
        private void DGHesab_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Every step sits inside this one try, so an exception stops all the steps after it. A
            // failure in the link cleanup or in the log insert, for example, comes after
            // hesab_class.Delete() has run, so the account is gone while its grid row, the edit
            // boxes and Update_Action stay as they were.
            try
            {
                // Header clicks arrive with RowIndex -1, and an empty grid has no current row to
                // read. Both cases are turned away here, before CurrentRow is dereferenced below.
                if (DGHesab.Rows.Count <= 0 || e.RowIndex < 0)
                {
                    return;
                }
                // The row is looked up again in the database because the grid can be stale. If
                // another form has deleted the account since the grid was filled, no row comes
                // back and the user is told instead of editing or deleting a missing record.
                dtSearch = hesab_class.select(@"select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" +
                                              DGHesab["ID_tbl_Hesab", DGHesab.CurrentRow.Index].Value.ToString());
                // dtSearch is one shared table that every query in this handler reuses. Each
                // assignment replaces it, so each Rows.Count test sees only the query just above
                // it.
                if (dtSearch.Rows.Count <= 0)
                {
                    // The title, the button labels and the alignment are the same arguments that
                    // every error dialog in this handler passes; only the message text changes.
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                        ".حساب توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله",
                        "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    // Returning here leaves _ID_tbl_Hesab, the edit boxes and the stale grid row
                    // unchanged.
                    return;
                }
                // The row id is read from CurrentRow, not from e.RowIndex. Every later query, the
                // delete and the edit load all use this value. int.Parse throws on an empty or
                // non-numeric cell, and the catch block at the end then shows that error.
                int fkid = int.Parse(DGHesab["ID_tbl_Hesab", DGHesab.CurrentRow.Index].Value.ToString());
                // Only a selected cell in the clmDel_Hesab column counts as a delete request. A
                // click on any other column goes to the edit branch below.
                if (DGHesab["clmDel_Hesab", DGHesab.CurrentRow.Index].Selected == true)
                {
                    // A null row means the current user lacks the itmHesab_Del permission. That
                    // check comes before the confirmation dialog, so a user without the right is
                    // never asked to confirm.
                    DataRow R = GlobalVars.userr_class.GetUserPermission("itmHesab_Del");
                    // Only whether a row came back matters; no column of R is read.
                    if (R == null)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                            ".کاربر مجوز دسترسی حذف حساب را ندارد", "!خطا", "تایید", "بله", "انصراف"
                            , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign);
                        return;
                    }
                    // The dialog passes "خیر" as the first label and uses Button2 as the default.
                    // Which label the user sees for each button depends on how FarsiMessageBox
                    // maps these arguments, so review the labels together with the result test
                    // below before changing either.
                    DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0,
                        "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟",
                        "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // Deletion and all its checks run only when the dialog returns
                    // DialogResult.No. Any other result skips the block and just resets
                    // _ID_tbl_Hesab below.
                    if (result == DialogResult.No)
                    {
                        // Cheque book definitions in tbl_D_Ch are checked first, across all fiscal
                        // years. Any cheque book that uses the account blocks deletion.
                        dtSearch = hesab_class.select(@"select ID_tbl_Hesab from tbl_D_Ch where ID_tbl_Hesab=" +
                                                      fkid.ToString());
                        // This query has no TOP, so every matching cheque book row is fetched, but
                        // only the count is used and the message names none of them.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // This refusal has no number or year in it, unlike the document checks
                            // below, because its query returns nothing but the account id.
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                "مجاز به حذف این حساب بانکی نمی باشید، از این حساب در تعریف دسته چک استفاده شده است",
                                "!خطا", "تایید", "بله",
                                "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Every usage check below follows one pattern: it stops at the first match
                        // and returns after a single message. The user therefore learns only about
                        // the first blocking use, and the order of the checks decides which one is
                        // reported. Message is reset at the start of each group, and because each
                        // hit returns at once, the header line appears only once.
                        string Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // Accounting document lines (tbl_S2) that point at this account through
                        // the pair Name_tbl_Self_Hesab_S2 = 'tbl_Hesab' and ID_tbl_Self_Hesab_S2 =
                        // id are checked in every fiscal year, not just the current one. TOP(1) is
                        // enough because a single document blocks deletion, and its number and
                        // year title are shown in the message.
                        dtSearch =
                            sarfasl_class.select(@"select top(1)Number_S1,Title_SalMaly from tbl_S2 
                                                        inner join tbl_S1 on tbl_S2.ID_tbl_S1=tbl_S1.ID_tbl_S1
                                                        inner join tbl_SalMaly on tbl_S2.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2=N'tbl_Hesab'
                                                        AND ID_tbl_Self_Hesab_S2=" + fkid.ToString());
                        // This query and all later ones run through sarfasl_class rather than
                        // hesab_class. The tbl_SalMaly join gives the title of the document's own
                        // fiscal year, which need not be the year that is open.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // With Number_S1 = 15, Message becomes the header line, a line ending
                            // in 15, the year line and the closing line, each followed by
                            // Environment.NewLine, so the dialog shows four lines.
                            Message = Message + " از این حساب بانکی در سند حسابداری به شماره" +
                                      dtSearch.Rows[0]["Number_S1"].ToString() + Environment.NewLine;
                            // Reading Rows[0] is only reached after the Rows.Count test above, and
                            // TOP(1) makes that row the only one.
                            Message = Message + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() +
                                      Environment.NewLine;
                            // The closing line also ends in NewLine, so the text shown always
                            // carries one trailing line break.
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            // The dialog has only an OK button, so its result is not needed and is
                            // dropped.
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // At this point Message can only hold the header, since a tbl_S2 hit
                        // returned, so the reset just starts the receipt group from the same known
                        // text.
                        Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // Receipt slips (tbl_DA) whose counterparty type is Typ_DA_Hesab are
                        // searched only within the current fiscal year,
                        // GlobalVars.Global_ID_tbl_SalMaly. A receipt that uses this account in
                        // another year does not block deletion here.
                        dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Typ_DA=N'Typ_DA_Hesab'
                                                        AND ID_tbl_TarafHesab=" + fkid.ToString() + "AND tbl_DA.ID_tbl_SalMaly="
                                                     + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // Matches receipts whose type is Typ_DA_Hesab and whose counterparty id is
                        // fkid. Rows with the right id but another Typ_DA value are not counted
                        // here.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The number shown is the ID_tbl_DA key of the first matching receipt.
                            Message = Message + " از این حساب بانکی در برگه دریافت به شماره" +
                                      dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                            // Title_SalMaly here can only be the current year's title, because the
                            // where clause ties tbl_DA.ID_tbl_SalMaly to it.
                            Message = Message + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This check covers the "other" lines of receipts (tbl_DA_Sayer). Both the
                        // receipt header and the line must belong to the current fiscal year for a
                        // match.
                        dtSearch = sarfasl_class.select(@"select top(1)tbl_DA.ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_DA_Sayer on tbl_DA.ID_tbl_DA=tbl_DA_Sayer.ID_tbl_DA
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2_DA_Sayer=N'tbl_Hesab' and ID_tbl_Self_Hesab_S2_DA_Sayer=" +
                                                     fkid.ToString() + "AND tbl_DA.ID_tbl_SalMaly=" +
                                                     GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                     "AND tbl_DA_Sayer.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly
                                                         .ToString());
                        // Both year conditions must hold. A tbl_DA_Sayer line in the current year
                        // under a header from another year does not match, and neither does the
                        // reverse.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // tbl_DA.ID_tbl_DA carries its table prefix in the select because the
                            // join brings in a second ID_tbl_DA column from tbl_DA_Sayer. The
                            // result column is still named ID_tbl_DA, which is the name read here.
                            Message = Message + " از این حساب بانکی در برگه دریافت قسمت سایر به شماره" +
                                      dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                            Message = Message + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Receipts whose Type_Tafsir_In_Sayer marks tbl_Hesab as the counterparty
                        // table are matched on ID_tbl_TarafHesab, again only in the current fiscal
                        // year.
                        dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_DA,Title_SalMaly from tbl_DA 
                                                        inner join tbl_SalMaly on tbl_DA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Type_Tafsir_In_Sayer=N'tbl_Hesab' AND ID_tbl_TarafHesab=" +
                                                     fkid.ToString() + "AND tbl_DA.ID_tbl_SalMaly=" +
                                                     GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // A receipt can match both this check and the Typ_DA_Hesab check. That
                        // check runs first and returns, so it is the one reported.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // The text is the same as in the Typ_DA_Hesab message, so the dialog
                            // does not tell the user which of the two conditions matched.
                            Message = Message + " از این حساب بانکی در برگه دریافت به شماره" +
                                      dtSearch.Rows[0]["ID_tbl_DA"].ToString() + Environment.NewLine;
                            Message = Message + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // The three payment slip checks (tbl_PA) mirror the three receipt checks
                        // above. They use the same current-year limit and the same first-hit stop.
                        dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Typ_PA=N'Typ_PA_Hesab'
                                                        AND ID_tbl_TarafHesab=" + fkid.ToString() + "AND tbl_PA.ID_tbl_SalMaly="
                                                     + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // Matches on Typ_PA = Typ_PA_Hesab and on the counterparty id, and reports
                        // ID_tbl_PA together with the current year's title.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + " از این حساب بانکی در برگه پرداخت به شماره" +
                                      dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                            // The year title is always the current year's, because the query
                            // filters tbl_PA on it.
                            Message = Message + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Payment "other" lines require both tbl_PA and tbl_PA_Sayer to be in the
                        // current fiscal year.
                        dtSearch = sarfasl_class.select(@"select top(1)tbl_PA.ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_PA_Sayer on tbl_PA.ID_tbl_PA=tbl_PA_Sayer.ID_tbl_PA
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Name_tbl_Self_Hesab_S2_PA_Sayer=N'tbl_Hesab' and ID_tbl_Self_Hesab_S2_PA_Sayer=" +
                                                     fkid.ToString() + "AND tbl_PA.ID_tbl_SalMaly=" +
                                                     GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                     "AND tbl_PA_Sayer.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly
                                                         .ToString());
                        // tbl_PA.ID_tbl_PA carries its prefix for the same reason as in the
                        // receipt query: tbl_PA_Sayer also has an ID_tbl_PA column through the
                        // join.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + " از این حساب بانکی در برگه پرداخت قسمت سایر به شماره" +
                                      dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                            Message = Message + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Payments that name tbl_Hesab through Type_Tafsir_In_Sayer are matched by
                        // ID_tbl_TarafHesab within the current fiscal year.
                        dtSearch = sarfasl_class.select(@"select top(1)ID_tbl_PA,Title_SalMaly from tbl_PA 
                                                        inner join tbl_SalMaly on tbl_PA.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where Type_Tafsir_In_Sayer=N'tbl_Hesab' AND ID_tbl_TarafHesab=" +
                                                     fkid.ToString() + "AND tbl_PA.ID_tbl_SalMaly=" +
                                                     GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            // This text is the same as the Typ_PA_Hesab message above, so the two
                            // cases look alike to the user.
                            Message = Message + " از این حساب بانکی در برگه پرداخت به شماره" +
                                      dtSearch.Rows[0]["ID_tbl_PA"].ToString() + Environment.NewLine;
                            Message = Message + " در سال مالی" + dtSearch.Rows[0]["Title_SalMaly"].ToString() +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // From here on, the checks read tbl_Settings and have no fiscal year
                        // filter. An account referenced by any settings slot blocks deletion
                        // whatever year is open. Each slot is stored as a table-name column plus
                        // an id column, so both must match. The selected column only proves that a
                        // row exists; its value is never read.
                        Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // These three checks cover the inventory shortage, surplus and transfer
                        // accounts.
                        dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Ksr_Anb=N'tbl_Hesab' AND ID_tbl_Hesab_Ksr_Anb="
                                                     + fkid.ToString());
                        // On a hit, Message is the header line, the inventory shortage line and
                        // the closing line. No number or year is added, because nothing from the
                        // query is shown.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب کسری انبار" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Matched on the Ez_Anb pair. For fkid = 42 the condition reads
                        // Name_tbl_Hesab_Ez_Anb = N'tbl_Hesab' AND ID_tbl_Hesab_Ez_Anb = 42, so a
                        // slot that holds id 42 under another table name does not match.
                        dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Ez_Anb=N'tbl_Hesab' AND ID_tbl_Hesab_Ez_Anb="
                                                     + fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب اضافی انبار" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The E_Anb pair is the last inventory slot, so reaching the next group
                        // means none of the three inventory slots holds this account.
                        dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_E_Anb=N'tbl_Hesab' AND ID_tbl_Hesab_E_Anb="
                                                     + fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب انتقال بین انبار" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // These checks cover the service invoice accounts: income, tax, duties,
                        // discounts, executor commission, and returns.
                        Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // The first service invoice slot is the DrAmad_Khed pair. If the account
                        // fills several slots in this group, the one tested first is the one
                        // reported.
                        dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_DrAmad_Khed=N'tbl_Hesab' AND ID_tbl_Hesab_DrAmad_Khed="
                                                     + fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب درآمد فاکتور های خدمت" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The text of this query decides which settings slot is tested, so when
                        // editing it keep the name column and the id column paired exactly as
                        // intended.
                        dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Mal_Khed=N'tbl_Hesab' AND ID_tbl_Hesab_Mal_Khed="
                                                     + fkid.ToString());
                        // A hit appends the service invoice tax line. Message still holds only the
                        // header set before DrAmad_Khed, because that check would have returned on
                        // its own hit.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب مالیات فاکتور های خدمت" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the duties slot, Av_Khed. The shape of the three-line message
                        // matches the other slots, and only the middle line changes.
                        dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Av_Khed from tbl_Settings where Name_tbl_Hesab_Av_Khed=N'tbl_Hesab' AND ID_tbl_Hesab_Av_Khed="
                                                     + fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب عوارض فاکتور های خدمت" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // The discount slot, Tkhf_Khed, is matched in any tbl_Settings row. The
                        // where clause has no other condition.
                        dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Tkhf_Khed from tbl_Settings where Name_tbl_Hesab_Tkhf_Khed=N'tbl_Hesab' AND ID_tbl_Hesab_Tkhf_Khed="
                                                     + fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب تخفیفات فاکتور های خدمت" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the executor commission slot, PorsMoj_Khed. For fkid = 42 the
                        // condition is Name_tbl_Hesab_PorsMoj_Khed = N'tbl_Hesab' AND
                        // ID_tbl_Hesab_PorsMoj_Khed = 42.
                        dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_PorsMoj_Khed from tbl_Settings where Name_tbl_Hesab_PorsMoj_Khed=N'tbl_Hesab' AND ID_tbl_Hesab_PorsMoj_Khed="
                                                     + fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب پورسانت مجری فاکتور های خدمت" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Bargasht_Khed, returns of service sales, closes the service group, so
                        // passing it moves on to the purchase invoice slots.
                        dtSearch = sarfasl_class.select(@"select Cd_Tafsl_Hesab_Bargasht_Khed from tbl_Settings where Name_tbl_Hesab_Bargasht_Khed=N'tbl_Hesab' AND ID_tbl_Hesab_Bargasht_Khed="
                                                     + fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب برگشت از فروش خدمت" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // These checks cover the tax, duties and discount accounts for domestic
                        // purchase invoices (suffix _Kh_D).
                        Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // This is the tax slot for domestic purchases, Mal_Kh_D. From here on, the
                        // settings queries select the Tem column instead of a Cd_Tafsl_Hesab
                        // column.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_D=N'tbl_Hesab' AND ID_tbl_Hesab_Mal_Kh_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the duties slot for domestic purchases, AV_Kh_D. Its message
                        // differs from the tax one only in the slot line.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_D=N'tbl_Hesab' AND ID_tbl_Hesab_AV_Kh_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Tkh_Kh_D, the discount slot, is the last of the domestic purchase
                        // checks.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_D=N'tbl_Hesab' AND ID_tbl_Hesab_Tkh_Kh_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // These checks cover the same three accounts for import purchase invoices
                        // (suffix _Kh_V).
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_Kh_V=N'tbl_Hesab' AND ID_tbl_Hesab_Mal_Kh_V=" +
                                fkid.ToString());
                        // No header reset comes before the import purchase group. Message still
                        // holds only the header set before the _Kh_D checks, because any hit there
                        // returned.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان مالیات فاکتور خرید وارداتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the duties slot for import purchases, AV_Kh_V. It uses the same
                        // column stem as the domestic one, with the _V suffix in place of _D.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_AV_Kh_V=N'tbl_Hesab' AND ID_tbl_Hesab_AV_Kh_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان عوارض فاکتور خرید وارداتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Tkh_Kh_V, the import discount slot, is the last purchase check. Passing
                        // it moves on to the purchase return slots, which reuse the same header.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_Kh_V=N'tbl_Hesab' AND ID_tbl_Hesab_Tkh_Kh_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور خرید وارداتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // These checks cover the accounts for domestic purchase-return invoices
                        // (suffix _BKh_D).
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_D=N'tbl_Hesab' AND ID_tbl_Hesab_Mal_BKh_D=" +
                                fkid.ToString());
                        // This is the tax slot for domestic purchase returns, Mal_BKh_D. Like the
                        // import group, this group starts without resetting Message.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the duties slot for domestic purchase returns, AV_BKh_D. For
                        // fkid = 42 it requires ID_tbl_Hesab_AV_BKh_D = 42 together with the
                        // tbl_Hesab name.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_D=N'tbl_Hesab' AND ID_tbl_Hesab_AV_BKh_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Tkh_BKh_D, the discount slot for domestic purchase returns, ends the
                        // domestic return checks.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_D=N'tbl_Hesab' AND ID_tbl_Hesab_Tkh_BKh_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // These checks cover the accounts for import purchase-return invoices
                        // (suffix _BKh_V).
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_BKh_V=N'tbl_Hesab' AND ID_tbl_Hesab_Mal_BKh_V=" +
                                fkid.ToString());
                        // This is the tax slot for import purchase returns, Mal_BKh_V. Message is
                        // still just the header here.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان مالیات فاکتور برگشت از خرید وارداتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the duties slot for import purchase returns, AV_BKh_V. A match
                        // returns before the discount slot below is tested.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_AV_BKh_V=N'tbl_Hesab' AND ID_tbl_Hesab_AV_BKh_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان عوارض فاکتور برگشت از خرید وارداتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Tkh_BKh_V, the discount slot for import purchase returns, is the last
                        // purchase-side check before the sales slots.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_BKh_V=N'tbl_Hesab' AND ID_tbl_Hesab_Tkh_BKh_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان تخفیفات فاکتور برگشت از خرید وارداتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // These checks cover the domestic sales settings (suffix _F_D): the
                        // invoice, return, tax, duties, discount, cost of goods sold, marketer
                        // commission and in-kind prize accounts.
                        Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // F_D, the domestic sales invoice account, is the first of the eight
                        // domestic sales slots tested.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_F_D=N'tbl_Hesab' AND ID_tbl_Hesab_F_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب فاکتور فروش داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // BF_D is the domestic sales return invoice slot. Its message line names
                        // the return invoice rather than the sales invoice.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_BF_D=N'tbl_Hesab' AND ID_tbl_Hesab_BF_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the domestic sales tax slot, Mal_F_D. For fkid = 42 the
                        // condition is Name_tbl_Hesab_Mal_F_D = N'tbl_Hesab' AND
                        // ID_tbl_Hesab_Mal_F_D = 42.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_D=N'tbl_Hesab' AND ID_tbl_Hesab_Mal_F_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the domestic sales duties slot, AV_F_D.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_D=N'tbl_Hesab' AND ID_tbl_Hesab_AV_F_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the domestic sales discount slot, Tkh_F_D. It is tested after
                        // tax and duties, so if the account fills all three, only tax is reported.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_D=N'tbl_Hesab' AND ID_tbl_Hesab_Tkh_F_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Bah_F_D is the cost of goods sold slot, and its message line is longer
                        // than the others but has the same three-line shape.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_D=N'tbl_Hesab' AND ID_tbl_Hesab_Bah_F_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message +
                                      "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the marketer commission slot for domestic sales, Pors_F_D.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_D=N'tbl_Hesab' AND ID_tbl_Hesab_Pors_F_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message +
                                      "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Jayeze_F_D, the in-kind prize slot, is the last domestic sales check.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_D=N'tbl_Hesab' AND ID_tbl_Hesab_Jayeze_F_D=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش داخلی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // These checks cover the same eight settings for export sales (suffix
                        // _F_V).
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_F_V=N'tbl_Hesab' AND ID_tbl_Hesab_F_V=" +
                                fkid.ToString());
                        // No reset comes before the export group either. The header set before the
                        // domestic sales slots is still the only text in Message.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب فاکتور فروش صادراتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the export sales return slot, BF_V. Like every _F_V slot, it
                        // uses the _F_D column stem with a V suffix.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_BF_V=N'tbl_Hesab' AND ID_tbl_Hesab_BF_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب فاکتور برگشت از فروش صادراتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the export sales tax slot, Mal_F_V. For fkid = 42 it requires
                        // ID_tbl_Hesab_Mal_F_V = 42 together with the tbl_Hesab name.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Mal_F_V=N'tbl_Hesab' AND ID_tbl_Hesab_Mal_F_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب مالیات فاکتور فروش صادراتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the export sales duties slot, AV_F_V.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_AV_F_V=N'tbl_Hesab' AND ID_tbl_Hesab_AV_F_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب عوارض فاکتور فروش صادراتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the export sales discount slot, Tkh_F_V.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Tkh_F_V=N'tbl_Hesab' AND ID_tbl_Hesab_Tkh_F_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب تخفیفات فاکتور فروش صادراتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the export cost of goods sold slot, Bah_F_V.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Bah_F_V=N'tbl_Hesab' AND ID_tbl_Hesab_Bah_F_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message +
                                      "از این در جدول تنظیمات به عنوان حساب بهای تمام شده کالای فروش رفته فروش صادراتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This is the marketer commission slot for export sales, Pors_F_V.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Pors_F_V=N'tbl_Hesab' AND ID_tbl_Hesab_Pors_F_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message +
                                      "از این در جدول تنظیمات به عنوان حساب پورسانت بازاریاب فاکتور فروش صادراتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Jayeze_F_V, the in-kind prize slot, is the last of the sixteen sales
                        // slots. Passing it moves on to the trust account slots.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Tem from tbl_Settings where Name_tbl_Hesab_Jayeze_F_V=N'tbl_Hesab' AND ID_tbl_Hesab_Jayeze_F_V=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب جوایز جنسی فاکتور فروش صادراتی" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // These two checks cover the trust account slots, Am1 and Am2, one for
                        // each direction.
                        Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // This check is matched on the F_Am1 name and id pair, which is the trust
                        // slot checked first.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_F_Am1=N'tbl_Hesab' AND ID_tbl_Hesab_F_Am1=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب امانی دیگران نزد ما" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This check is matched on the F_Am2 pair. Passing it means neither trust
                        // slot holds the account.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_F_Am2=N'tbl_Hesab' AND ID_tbl_Hesab_F_Am2=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان  حساب امانی ما نزد دیگران" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // These two checks cover the production settings: work in progress and
                        // production payroll expense.
                        Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // Jaryan_Tld is the work-in-progress slot, and it comes first of the two
                        // production checks.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Cd_Tafsl_Hesab_DrAmad_Khed from tbl_Settings where Name_tbl_Hesab_Jaryan_Tld=N'tbl_Hesab' AND ID_tbl_Hesab_Jaryan_Tld=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب کالای در جریان ساخت" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Hog_Tld is the last tbl_Settings check. The reconciliation query after
                        // it filters by fiscal year again.
                        dtSearch =
                            sarfasl_class.select(
                                @"select Cd_Tafsl_Hesab_Mal_Khed from tbl_Settings where Name_tbl_Hesab_Hog_Tld=N'tbl_Hesab' AND ID_tbl_Hesab_Hog_Tld=" +
                                fkid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + "از این در جدول تنظیمات به عنوان حساب هزینه حقوق و دستمزد تولید" +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // The bank reconciliation check (tbl_Conflict) is limited to the current
                        // fiscal year. The conflict number and the year title go into the message.
                        dtSearch = sarfasl_class.select(@"select N_Conflict,Title_SalMaly from tbl_Conflict 
                                                        inner join tbl_SalMaly on tbl_Conflict.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                        where ID_tbl_Hesab=" + fkid.ToString() +
                                                     " and tbl_Conflict.ID_tbl_SalMaly="
                                                     + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // The reset comes after the query rather than before it. The query does
                        // not read Message, so the order makes no difference.
                        Message = "مجاز به حذف حساب بانکی نمی باشید" + Environment.NewLine;
                        // tbl_Conflict is queried without TOP or ORDER BY, so when several
                        // reconciliations match, Rows[0] is whichever row the database returns
                        // first.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Message = Message + " از این در مغایرت بانکی به شماره " +
                                      dtSearch.Rows[0]["N_Conflict"].ToString() + Environment.NewLine;
                            Message = Message + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() +
                                      Environment.NewLine;
                            Message = Message + ".استفاده شده است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // A reconciliation hit is the last possible refusal, so passing it
                            // leads straight to the delete.
                            return;
                        }

                        // The account is deleted only after every check above has passed. The
                        // checks and the delete are separate statements, so nothing here stops a
                        // reference from being added between them.
                        hesab_class._ID_tbl_Hesab = fkid;
                        // hesab_class._ID_tbl_Hesab is set on the line just before this call. The
                        // same object also ran the existence and cheque book queries earlier in
                        // the handler.
                        hesab_class.Delete();
                        // Links in the link table are searched only after the account row is gone.
                        // Delete_BY_ID_Type_tbl is called only when at least one link with
                        // Type_tbl 'tbl_Hesab' and this id exists.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Serch_Select_Srfsl", "Select1", 0,
                            GlobalVars.Global_ID_tbl_SalMaly,
                            "where Type_tbl=N'tbl_Hesab' and ID_tbl=" + fkid.ToString(),
                            "frmBank_Shobe_Hesab");
                        // The search passes 0 as its id argument and the where clause as text. For
                        // fkid = 42 that clause is where Type_tbl=N'tbl_Hesab' and ID_tbl=42.
                        if (dtSearch.Rows.Count > 0)
                        {
                            // _ID_tbl and _Type_tbl are assigned only inside this branch, so when
                            // no links are found the link object is not touched at all.
                            link_tabage_class._ID_tbl = fkid;
                            // The literal matches the Type_tbl value in the search above, so the
                            // delete targets the same links that were found.
                            link_tabage_class._Type_tbl = "tbl_Hesab";
                            link_tabage_class.Delete_BY_ID_Type_tbl();
                        }

                        // The log text is built from the grid cells of the current row. It must
                        // run before that row is removed below, or CurrentRow would point at a
                        // different row or at none. _Log_Description is appended to with +=, so
                        // any text already in it stays in front of this entry.
                        log_class._Log_Description += "*حذف حساب بانکی*" + Environment.NewLine;
                        // The first logged value comes from the Number_Hesab cell of the row being
                        // deleted.
                        log_class._Log_Description += "نام حساب  : " +
                                                      DGHesab["Number_Hesab", DGHesab.CurrentRow.Index].Value
                                                          .ToString() + Environment.NewLine;
                        // Each logged value ends in NewLine, so the heading and the values appear
                        // on separate lines.
                        log_class._Log_Description += "کد حساب  : " +
                                                      DGHesab["Code_Hesab_Sarfasl_Tafsil_Hesab",
                                                              DGHesab.CurrentRow.Index].Value.ToString() +
                                                      Environment.NewLine;
                        // Aval_Mnd is logged as the grid holds it, through ToString with no
                        // formatting.
                        log_class._Log_Description += "اول دوره  : " +
                                                      DGHesab["Aval_Mnd", DGHesab.CurrentRow.Index].Value.ToString() +
                                                      Environment.NewLine;
                        // This last part has no trailing NewLine, so any text added to
                        // _Log_Description later continues on the same line.
                        log_class._Log_Description += "کاربر سیستم ایجاد کننده : " +
                                                      DGHesab["Username", DGHesab.CurrentRow.Index].Value.ToString();
                        // The form title stored with the entry is fixed text, not this form's Text
                        // property.
                        log_class._Form_Name = "فرم تعریف حساب بانکی";
                        // Both _Log_Description and _Form_Name are set before insert is called.
                        log_class.insert();

                        // The grid row is removed in place instead of reloading the grid, and the
                        // edit boxes are cleared so that no values from the deleted account
                        // remain.
                        DataGridViewRow row = DGHesab.Rows[DGHesab.CurrentRow.Index];
                        DGHesab.Rows.Remove(row);
                        // This runs only on the completed delete path. A permission refusal, a
                        // usage refusal or any dialog result other than No leaves the boxes as
                        // they were.
                        Clear_Hesab_TextBoxes();
                        // Update_Action is set to "ok" only on a successful delete. Early returns
                        // leave it unchanged.
                        GlobalVars.Update_Action = "ok";
                    }

                    // This reset runs when the dialog result was not No and after a completed
                    // delete. It is skipped by every early return inside the delete branch.
                    _ID_tbl_Hesab = 0;
                }
                else
                {
                    // The clicked row index is kept in RowIndex_DGHesab, while the account loaded
                    // below comes from CurrentRow's id.
                    RowIndex_DGHesab = e.RowIndex;
                    // For fkid = 42 this gives where tbl_Hesab.ID_tbl_Hesab=42, which is passed as
                    // text along with fkid and the current fiscal year id.
                    string where = @"where tbl_Hesab.ID_tbl_Hesab=" + fkid.ToString();
                    // The full account is reloaded through Proc_tbl_Hesab for the current fiscal
                    // year rather than read from the grid. Every field below reads Rows[0], so an
                    // empty result throws, and the catch shows the error.
                    dtOld_Hesab = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", fkid
                        , GlobalVars.Global_ID_tbl_SalMaly, where, "frmBank_Shobe_Hesab");
                    // The bank is set before the branch and the account type. If the branch combo
                    // depends on the chosen bank, changing this order could leave the branch value
                    // unset.
                    cmbBank_in_TabHesab.SelectedValue =
                        int.Parse(dtOld_Hesab.Rows[0]["ID_tbl_Bank"].ToString());
                    // int.Parse needs a numeric value. A DBNull column becomes an empty string
                    // through ToString and throws a FormatException, which leaves the bank combo
                    // already set and the rest unchanged.
                    cmbBanch_Bank_in_TabHesab.SelectedValue =
                        int.Parse(dtOld_Hesab.Rows[0]["ID_tbl_BanchBank"].ToString());
                    // Assigning SelectedValue can raise the combo's own selection events before
                    // the next line runs.
                    cmbType_Hesab_in_TabHesab.SelectedValue =
                        int.Parse(dtOld_Hesab.Rows[0]["ID_tbl_TypeHesab"].ToString());
                    // The date is copied as text, in whatever form the column value's ToString
                    // gives, with no parsing.
                    TDate_Hesab.Text = dtOld_Hesab.Rows[0]["Date_Hesab"].ToString();
                    // Number_Hesab is stored as dash-separated parts, and only the fourth part
                    // (index 3) goes into the edit box. A value with fewer than three dashes, for
                    // example "12-34-5678", has only indices 0 to 2, so s[3] throws and the load
                    // is abandoned with an error message.
                    string[] s = dtOld_Hesab.Rows[0]["Number_Hesab"].ToString().Split('-');
                    // Parts after the fourth are dropped: "1-2-3-4-5" puts only "4" in the box,
                    // the same as "1-2-3-4".
                    TNumber_Hesab.Text = s[3];
                    // Unlike the Boolean casts below, ToString turns a DBNull column into an empty
                    // string, so these text boxes are simply emptied for missing values.
                    TSH_K_Hesab.Text = dtOld_Hesab.Rows[0]["SH_K_Hesab"].ToString();
                    txtShb_Hesab.Text = dtOld_Hesab.Rows[0]["Shb_Hesab"].ToString();
                    TNameSaheb_Hesab.Text = dtOld_Hesab.Rows[0]["NameSaheb_Hesab"].ToString();
                    // These direct casts to Boolean throw on a DBNull column value, and the catch
                    // then aborts the rest of the load.
                    chkAlw_To_Mnus.Checked = (Boolean)dtOld_Hesab.Rows[0]["Alw_To_Mnus"];
                    // The opening balance comes from the same Aval_Mnd column that the delete path
                    // logs from the grid.
                    txtMojodi_AvalDore_Hesab.Text = dtOld_Hesab.Rows[0]["Aval_Mnd"].ToString();
                    TDesc_Hesab.Text = dtOld_Hesab.Rows[0]["Desc_Hesab"].ToString();
                    // This is the same direct cast as for Alw_To_Mnus. If it throws, the fields
                    // above are already filled and the ones below keep their previous values.
                    chkKartkhan_Hesab.Checked = (Boolean)dtOld_Hesab.Rows[0]["is_Kartkhan_Hesab"];
                    // The serial and the port are copied as text whether or not the checkbox above
                    // is ticked.
                    TSerial_Kartkhan_Hesab.Text = dtOld_Hesab.Rows[0]["Serial_Kartkhan_Hesab"].ToString();
                    TPort_Kartkhan_Hesab.Text = dtOld_Hesab.Rows[0]["Port_Kartkhan_Hesab"].ToString();
                    TCode_Hesab_Sarfasl_Tafsil_Hesab.Text = dtOld_Hesab.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Hesab"]
                        .ToString();
                    // The State column drives the two radio buttons. True checks rdoActive, and
                    // false checks rdoPassive.
                    if ((Boolean)dtOld_Hesab.Rows[0]["State"])
                    {
                        // Both radio buttons are set explicitly, so the pair ends up consistent
                        // even if they do not share a container.
                        rdoActive.Checked = true;
                        rdoPassive.Checked = false;
                    }
                    else
                    {
                        rdoActive.Checked = false;
                        rdoPassive.Checked = true;
                    }

                    // A nonzero _ID_tbl_Hesab marks edit mode for this id. The grid and the search
                    // box are disabled so that another row cannot be loaded over the pending edit,
                    // and they stay disabled after this method returns.
                    _ID_tbl_Hesab = fkid;
                    // A disabled DataGridView raises no further CellClick events, so this handler
                    // cannot run again until something else enables the grid.
                    DGHesab.Enabled = false;
                    TSearch_Hesab.Enabled = false;
                }
            }
            catch (Exception x)
            {
                // A single catch covers the whole handler. Parse, cast, index and query errors are
                // shown with their raw exception message, and the form stays open.
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message
                    , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
