/*
 * Event handlers for a form that edits one payment cheque and its status history. The status radio
 * buttons record the chosen status as a pair: an English key, which is the control's name, and a
 * Persian label. Two of them also fill the account code and name. The blank-cheque grid lists
 * unused cheque numbers for the account chosen in cmbHesab, and picking a row copies its number
 * into TN_Chek. Deleting a status from DGSabege_Chek runs a series of guards and then removes the
 * row from dtOld_V_P_ch. It then restores the radio buttons from the new last status. For rows
 * past the first, it deletes the voucher and status records, rewrites the remaining statuses,
 * commits DataAccessLayer.objTrans and closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using FarsiMessageBox;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmPardakht_Chek : Form
    {
        private void rdoPas_Shode_CheckedChanged(object sender, EventArgs e)
        {
            // Every status handler keeps the same pair of fields. The English key must match a
            // case label in the switch in DGSabege_Chek_CellClick so the radio state can be
            // rebuilt from a stored status.
            rdoEnglish_Chek_Text = "rdoPas_Shode";
            rdoPersian_Chek_Text = "پاس شده";
        }

        private void rdoPas_Nashode_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoPas_Nashode";
            rdoPersian_Chek_Text = "پاس نشده";

            // This handler runs on both check and uncheck, so the account lookup is limited to the
            // checked case. Unchecking leaves the code box as it was.
            if (rdoPas_Nashode.Checked)
            {
                // The fixed code is written to the box first, because the lookup query reads it
                // back from the box. Rows[0] needs tbl_Sarfasl to hold that code; an empty result
                // throws here, and no try block catches it.
                TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = "210102001";
                
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where " + 
                    "Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim() + "'");
                
                cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text =
                    dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
            }
        }

        private void rdoBargashti_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoBargashti";
            rdoPersian_Chek_Text = "برگشتی";
        }

        private void rdoNagdi_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoNagdi";
            rdoPersian_Chek_Text = "نقدی";
        }

        private void rdoBatel_Shode_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoBatel_Shode";
            rdoPersian_Chek_Text = "باطل شده";
        }

        private void rdoTazmini_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoTazmini";
            rdoPersian_Chek_Text = "تضمینی";

            // Unlike rdoPas_Nashode, this handler also acts on uncheck. Checking it sets
            // 710102001, and unchecking it puts back 210102001, the same code rdoPas_Nashode uses.
            if (rdoTazmini.Checked)
            {
                TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = "710102001";                

                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where " +
                   "Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim() + "'");

                cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text =
                    dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
            }
            else
            {
                TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = "210102001";                

                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where " +
                    "Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim() + "'");
                
                cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text =
                    dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DGBlank_Chek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DGBlank_Chek.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // The number is read from CurrentRow, not e.RowIndex, through the column named
                    // N_Ch_DGBlank_Chek. That name is the alias given in the query in
                    // TN_Chek_Search_TextChanged.
                    TN_Chek.Text = DGBlank_Chek["N_Ch_DGBlank_Chek",
                        DGBlank_Chek.CurrentRow.Index].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید");
            }
        }

        private void DGBlank_Chek_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Same copy as the click handler, but it also runs when the current cell moves by
                // keyboard. A failure is reported through the message box.
                if (e.RowIndex >= 0)
                {
                    TN_Chek.Text = DGBlank_Chek["N_Ch_DGBlank_Chek",
                        DGBlank_Chek.CurrentRow.Index].Value.ToString();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید");
            }
        }

        private void DGBlank_Chek_CellFormatting(object sender,
            DataGridViewCellFormattingEventArgs e)
        {
            // Writes a 1-based row number into the first column each time a cell of the row is
            // formatted. For example, row index 4 shows 5, so the numbering follows the displayed
            // order.
            DGBlank_Chek.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        private void btnAdd_Daste_Chek_Click(object sender, EventArgs e)
        {
            try
            {
                // frmChek is opened modally with the "Daste_Chek" mode string. Load_cmbHesab runs
                // only after the dialog closes, so the account list is read again once that form
                // is done.
                frmChek frmChek1_class = new frmChek("Daste_Chek");

                frmChek1_class.ShowDialog();

                Load_cmbHesab();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید");
            }
        }

        private void TN_Chek_Search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips filtering while First_Page_Load is true, so filling the controls during
                // the initial load does not run these queries.
                if (First_Page_Load == true)
                    return;

                if (TN_Chek_Search.Text.Trim() == "")
                {
                    // A query runs only when cmbHesab has a ValueMember and visible text. Its
                    // SelectedValue is parsed as the account ID, and a non-numeric value throws
                    // into the catch below.
                    if (cmbHesab.ValueMember != null && cmbHesab.ValueMember != ""
                        && cmbHesab.Text.Trim() != "")
                    {
                        // With an empty search box, every cheque number of the chosen account with
                        // Used_N_Ch = 'False' is listed. The aliases match the grid's column
                        // names.
                        dtBlank_Check = chek_class.select(@"select Number_Hesab AS Number_Hesab_DGBlank_Chek,Used_N_Ch,
                                                    N_Ch AS N_Ch_DGBlank_Chek,tbl_D_Ch.ID_tbl_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch AS ID_tbl_D_Ch_DGBlank_Chek,
                                                    tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                    from tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
													where Used_N_Ch='False' AND tbl_Hesab.ID_tbl_Hesab=" +
                            int.Parse(cmbHesab.SelectedValue.ToString()));

                        DGBlank_Chek.DataSource = dtBlank_Check;

                        // TN_Chek is cleared after each reload because the previously chosen
                        // number may no longer be in the list.
                        TN_Chek.Text = "";
                    }
                }
                else if (TN_Chek_Search.Text.Trim() != "")
                {
                    if (cmbHesab.ValueMember != null && cmbHesab.ValueMember != ""
                        && cmbHesab.Text.Trim() != "")
                    {
                        // Same query plus a substring match on N_Ch. For example, searching 12
                        // matches 1120 and 3312. Single quotes in the search text are doubled so
                        // they stay inside the N'...' literal.
                        dtBlank_Check = chek_class.select(@"select Number_Hesab AS Number_Hesab_DGBlank_Chek,Used_N_Ch,
                                                    N_Ch AS N_Ch_DGBlank_Chek,tbl_D_Ch.ID_tbl_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch AS ID_tbl_D_Ch_DGBlank_Chek,
                                                    tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                    from tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
													where Used_N_Ch='False' AND tbl_Hesab.ID_tbl_Hesab=" +
                            int.Parse(cmbHesab.SelectedValue.ToString()) + 
                            " and N_Ch LIKE N'%" + TN_Chek_Search.Text.Trim().Replace("'", "''") + "%'");

                        DGBlank_Chek.DataSource = dtBlank_Check;

                        TN_Chek.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید");
            }
        }

        private void DGSabege_Chek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ignores clicks on an empty grid or on the header row (index -1).
                if (DGSabege_Chek.Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // Deletion is considered only when the clicked cell is in the clmDel column of the
                // current row.
                if (DGSabege_Chek["clmDel", DGSabege_Chek.CurrentRow.Index].Selected == true)
                {
                    DialogResult Result_Of_Message_box = MsgBox.ShowMessage(
                        0,
                        "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟",
                        "خیر", "بله", "انصراف",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question
                        );

                    // The deletion path runs only when ShowMessage returns DialogResult.No; any
                    // other result leaves everything unchanged.
                    if (Result_Of_Message_box == System.Windows.Forms.DialogResult.No)
                    {
                        // With two or more rows, only the last row may be deleted. With a single
                        // row, index 0 is already the last row, so together these rules allow
                        // deleting only the newest status.
                        if (DGSabege_Chek.Rows.Count >= 2)
                        {
                            if (DGSabege_Chek.CurrentRow.Index !=
                                (DGSabege_Chek.Rows.Count - 1))
                            {
                                MsgBox.ShowMessage(0,
                                    ".مجاز به حذف آخرین ردیف از سوابق چک می باشید",
                                    "خطا", "تایید");
                                return;
                            }
                        }

                        // The Trans_Frm_Old cell text is parsed with Convert.ToBoolean, so it must
                        // read True or False. A true value blocks deletion.
                        if (Convert.ToBoolean(DGSabege_Chek["Trans_Frm_Old", 
                            DGSabege_Chek.CurrentRow.Index].Value.ToString()))
                        {
                            MsgBox.ShowMessage(0,
                                "امکان حذف سابقه(وضعیت) انتخاب شده وجود ندارد، این سابقه از سال مالی گذشته انتقال یافته است",
                                "خطا", "تایید");
                            return;
                        }

                        // For a status flagged Use_AvalD_V_P_Ch, deletion is refused as soon as
                        // any voucher of type Eftetahye exists for the fiscal year in
                        // GlobalVars.Global_ID_tbl_SalMaly.
                        if (Convert.ToBoolean(DGSabege_Chek["Use_AvalD_V_P_Ch", 
                            DGSabege_Chek.CurrentRow.Index].Value.ToString()))
                        {
                            dtSearch=
                                GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L,
                                GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')",
                                "frmPardakht_Chek");

                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0,
                                    "امکان حذف سابقه(وضعیت) انتخاب شده وجود ندارد، این سابقه در سند افتتاحیه به ثبت رسیده است",
                                    "خطا", "تایید");
                                return;
                            }
                        }

                        // This check applies to every row: if a voucher of type Ekhtetamye exists
                        // for the fiscal year, nothing can be deleted.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, 
                            GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')",
                            "frmPardakht_Chek");

                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0,
                                ".سال مالی بسته شده است",
                                "!خطا", "تایید");
                            return;
                        }

                        // Likewise, any Bastan_HesabHaye_Sod_Zyany voucher in the fiscal year
                        // blocks all deletions.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, 
                            GlobalVars.Global_ID_tbl_SalMaly, 
                            "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                            "frmPardakht_Chek");

                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0,
                                ".عملیات بستن حساب های سود و زیانی صورت گرفته است",
                                "!خطا", "تایید");
                            return;
                        }

                        //چون ردیف آخر همیشه قابل حذف است پس نیازی به گروه بندی دوباره چک هابر حسب وضعیت
                        // و یافتن ردیف آخر و سایر مسائل که در صفحه چک انجام شده  مربوط به آن وجود ندارد
                        if (Frm_Call_This_Page == "frmChek")
                        {
                            // When the form was opened from frmChek, the first status (index 0) is
                            // protected.
                            if (DGSabege_Chek.CurrentRow.Index == 0)
                            {
                                MsgBox.ShowMessage(0,
                                    "چک پرداختنی از صفحه چک فراخوانی شده است. امکان حذف اولین وضعیت چک امکان پذیر نمی باشد",
                                    "!خطا", "تایید");
                                return;
                            }
                        }

                        // With ID_tbl_PA1 above zero, Chek_Values_To_Save must return true before
                        // anything is removed.
                        if (ID_tbl_PA1 > 0)
                        {
                            if (Chek_Values_To_Save() == false)
                                return;
                        }

                        // The voucher of the selected status is checked before anything is
                        // removed from the screen.
                        if (DGSabege_Chek.CurrentRow.Index > 0)
                        {
                            // Only rows past the first carry a voucher ID (ID_tbl_S1) that is
                            // looked up here. Select_S11 returns that voucher's rows for the
                            // current fiscal year.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11",
                                long.Parse(DGSabege_Chek["ID_tbl_S1",
                                DGSabege_Chek.CurrentRow.Index].Value.ToString()),
                                GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht_Chek");

                            if (dtSearch.Rows.Count > 0)
                            {
                                // Only Rows[0] is tested. A voucher whose Vazyat_S1 holds this
                                // fixed value blocks the deletion.
                                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    MsgBox.ShowMessage(0,
                                        ".سند وضعیت چک انتخاب شده قطعی شده است، امکان حذف وجود ندارد",
                                        "!خطا", "تایید");
                                    return;
                                }

                                // وگرنه چون ممکن است سند مرتبط با چک ردیف دستی داشته باشد باید حذف نشود
                                for (int i = 0; i < dtSearch.Rows.Count; i++)
                                {
                                    // Every returned row must have Created_By_Tb_N_S2 equal to
                                    // "tbl_V_P_Ch". A single row from any other source stops the
                                    // deletion, so a voucher is deleted only when all of its rows
                                    // come from cheque statuses.
                                    if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() !=
                                        "tbl_V_P_Ch")
                                    {
                                        MsgBox.ShowMessage(0,
                                            "امکان حذف سند وضعیت چک وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است",
                                            "!خطا", "تایید");
                                        return;
                                    }
                                }
                            }
                        }

                        // The row is taken out of dtOld_V_P_ch at the grid's current index, which
                        // assumes grid rows and table rows line up one to one. This happens before
                        // any database call, so a later failure that rolls back the transaction
                        // leaves the row removed in memory.
                        dtOld_V_P_ch.Rows.RemoveAt(DGSabege_Chek.CurrentRow.Index);

                        // An empty table falls back to rdoPas_Shode only to pick a switch case.
                        // The else branch further down then resets the form to not-passed.
                        if (dtOld_V_P_ch.Rows.Count <= 0)
                            rdoEnglish_Chek_Text = "rdoPas_Shode";
                        else
                            rdoEnglish_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString();

                        // Each case checks the radio for the last remaining status and enables
                        // only the statuses allowed to follow it. For example, after
                        // rdoPas_Nashode, the enabled statuses are rdoPas_Shode, rdoPas_Nashode,
                        // rdoNagdi and rdoTazmini.
                        switch (rdoEnglish_Chek_Text)
                        {
                            case "rdoPas_Shode":
                                rdoPas_Shode.Checked = true;
                                rdoPas_Shode.Enabled = true;
                                rdoPas_Nashode.Enabled = false;
                                rdoBargashti.Enabled = false;
                                rdoNagdi.Enabled = false;
                                rdoBatel_Shode.Enabled = false;
                                rdoTazmini.Enabled = false;
                                break;
                            case "rdoPas_Nashode":
                                rdoPas_Nashode.Checked = true;
                                rdoPas_Shode.Enabled = true;
                                rdoPas_Nashode.Enabled = true;
                                rdoBargashti.Enabled = false;
                                rdoNagdi.Enabled = true;
                                rdoBatel_Shode.Enabled = false;
                                rdoTazmini.Enabled = true;
                                break;
                            case "rdoBargashti":
                                rdoBargashti.Checked = true;
                                rdoPas_Shode.Enabled = true;
                                rdoPas_Nashode.Enabled = true;
                                rdoBargashti.Enabled = true;
                                rdoNagdi.Enabled = false;
                                rdoBatel_Shode.Enabled = false;
                                rdoTazmini.Enabled = true;
                                break;
                            case "rdoNagdi":
                                rdoNagdi.Checked = true;
                                rdoPas_Shode.Enabled = false;
                                rdoPas_Nashode.Enabled = false;
                                rdoBargashti.Enabled = false;
                                rdoNagdi.Enabled = true;
                                rdoBatel_Shode.Enabled = false;
                                rdoTazmini.Enabled = false;
                                break;
                            case "rdoBatel_Shode":
                                rdoBatel_Shode.Checked = true;
                                rdoPas_Shode.Enabled = false;
                                rdoPas_Nashode.Enabled = false;
                                rdoBargashti.Enabled = false;
                                rdoNagdi.Enabled = false;
                                rdoBatel_Shode.Enabled = true;
                                rdoTazmini.Enabled = false;
                                break;
                            case "rdoTazmini":
                                rdoTazmini.Checked = true;
                                rdoPas_Shode.Enabled = false;
                                rdoPas_Nashode.Enabled = false;
                                rdoBargashti.Enabled = true;
                                rdoNagdi.Enabled = false;
                                rdoBatel_Shode.Enabled = true;
                                rdoTazmini.Enabled = true;
                                break;
                        }

                        // Setting Checked in the switch raises CheckedChanged on both the radio
                        // being checked and the one being unchecked, and those handlers overwrite
                        // the status pair and possibly the account code and name. So all four
                        // values are read again here from the last remaining row.
                        if (dtOld_V_P_ch.Rows.Count > 0)
                        {
                            rdoEnglish_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]
                                ["rdoEnglish_V_P_Ch"].ToString();

                            rdoPersian_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]
                                ["rdoPersian_V_P_Ch"].ToString();

                            cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]
                                ["Name_Hesab_Sarfasl"].ToString();

                            TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]
                                ["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                        }
                        else
                        {
                            // With no statuses left, the form goes back to not-passed, and only
                            // rdoTazmini stays selectable.
                            rdoEnglish_Chek_Text = "rdoPas_Nashode";
                            rdoPersian_Chek_Text = "پاس نشده";
                            // Called directly so the status pair is set even if Checked does not
                            // change. Its account lookup runs only if rdoPas_Nashode is already
                            // checked, and setting Checked on the next line can raise it again.
                            rdoPas_Nashode_CheckedChanged(null, null);
                            rdoPas_Nashode.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = false;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = true;
                        }

                        // The database work is done only for rows past the first. Deleting index 0
                        // changes just the in-memory table and radio buttons, with no commit and
                        // no close.
                        if (DGSabege_Chek.CurrentRow.Index > 0)
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11",
                                long.Parse(DGSabege_Chek["ID_tbl_S1",
                                DGSabege_Chek.CurrentRow.Index].Value.ToString()),
                                GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht_Chek");

                            if (dtSearch.Rows.Count > 0)
                            {
                                // The voucher is removed in three steps: attached files (ID with
                                // type "tbl_S1"), then detail rows by ID_tbl_S1, then the header.
                                // Any step that returns false throws, and the catch below rolls
                                // back.
                                files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                files_S1_class._Typ_Tbl = "tbl_S1";
                                if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false)
                                    throw new System.Exception();

                                s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false)
                                    throw new System.Exception();

                                s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                if (s1_class.Delete_Taransaction() == false)
                                    throw new System.Exception();
                            }

                            // Deletes the status record itself, using the ID_tbl_V_P_Ch of the
                            // grid row.
                            V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(DGSabege_Chek["ID_tbl_V_P_Ch",
                                DGSabege_Chek.CurrentRow.Index].Value.ToString());
                            if (V_P_Ch_class.Delete_Taransaction() == false)
                                throw new System.Exception();

                            if (ID_tbl_PA1 > 0)
                            {                            
                                // Commas are stripped before parsing, so "1,250,000" is stored as
                                // 1250000. The Persian label written is the one just read from the
                                // last remaining status.
                                P_Ch_class._M_P_Ch = double.Parse(TMablagh_Chek.Text.Trim().Replace(",", ""));
                                P_Ch_class._Dt_P_P_Ch = TDate_Pardakht_Chek.Text.Trim();
                                P_Ch_class._Dt_S_P_Ch = TDate_Saresid_Chek.Text.Trim();
                                P_Ch_class._Desc_P_Ch = TDesc_Chek.Text.Trim();
                                P_Ch_class._L_rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                                P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                                if (P_Ch_class.Update_Taransaction() == false)
                                    throw new System.Exception();

                                // A separate call stamps the last-update date, as a Shamsi date
                                // from tarikh_shamsi, and the time in HH:mm:ss.
                                P_Ch_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                P_Ch_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                                if (P_Ch_class.Update_LastUp_Taransaction() == false)
                                    throw new System.Exception();

                                // Every remaining status is written back from dtOld_V_P_ch by its
                                // own ID_tbl_V_P_Ch.
                                for (int i = 0; i < dtOld_V_P_ch.Rows.Count; i++)
                                {
                                    V_P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                                    V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch = dtOld_V_P_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                                    // The Moein code is the first six characters of the Tafsil
                                    // code, so 210102001 gives 210102. A code shorter than six
                                    // characters throws, and the transaction is rolled back.
                                    V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch = dtOld_V_P_ch.Rows[i]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString().Substring(0, 6);
                                    V_P_Ch_class._Dat_V_P_Ch = dtOld_V_P_ch.Rows[i]["Dat_V_P_Ch"].ToString();
                                    V_P_Ch_class._Tim_V_P_Ch = dtOld_V_P_ch.Rows[i]["Tim_V_P_Ch"].ToString();
                                    V_P_Ch_class._rdoEnglish_V_P_Ch = dtOld_V_P_ch.Rows[i]["rdoEnglish_V_P_Ch"].ToString();
                                    V_P_Ch_class._rdoPersian_V_P_Ch = dtOld_V_P_ch.Rows[i]["rdoPersian_V_P_Ch"].ToString();
                                    V_P_Ch_class._ID_tbl_Users = int.Parse(dtOld_V_P_ch.Rows[i]["ID_tbl_Users"].ToString());
                                    V_P_Ch_class._ID_tbl_V_P_Ch = long.Parse(dtOld_V_P_ch.Rows[i]["ID_tbl_V_P_Ch"].ToString());
                                    if (V_P_Ch_class.Update_Taransaction() == false)
                                        throw new System.Exception();
                                }

                                if (dtOld_V_P_ch.Rows.Count > 0)
                                {
                                    // rdoEnglish_Chek_Text was read from this same last row above.
                                    // When they match, that row is rewritten again with the code
                                    // in the box, the current Shamsi date and time, and
                                    // ID_tbl_Users1.
                                    if (dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]
                                        ["rdoEnglish_V_P_Ch"].ToString() == rdoEnglish_Chek_Text)
                                    {
                                        V_P_Ch_class._ID_tbl_P_Ch = ID_tbl_P_Ch1;
                                        V_P_Ch_class._Code_Hesab_Sarfasl_Tafsil_V_P_Ch =
                                            TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim();
                                        V_P_Ch_class._Code_Hesab_Sarfasl_Moein_V_P_Ch =
                                            TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text.Trim().Substring(0, 6);
                                        V_P_Ch_class._Dat_V_P_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                        V_P_Ch_class._Tim_V_P_Ch = DateTime.Now.ToString("HH:mm:ss");
                                        V_P_Ch_class._rdoEnglish_V_P_Ch = rdoEnglish_Chek_Text;
                                        V_P_Ch_class._rdoPersian_V_P_Ch = rdoPersian_Chek_Text;
                                        V_P_Ch_class._ID_tbl_Users = ID_tbl_Users1;
                                        V_P_Ch_class._ID_tbl_V_P_Ch =
                                            long.Parse(dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]
                                            ["ID_tbl_V_P_Ch"].ToString());
                                        if (V_P_Ch_class.Update_Taransaction() == false)
                                            throw new System.Exception();
                                    }
                                }

                                // Commits, disposes and then nulls DataAccessLayer.objTrans so the
                                // catch and later calls see no open transaction. Close then runs
                                // the FormClosing check.
                                DataAccessLayer.objTrans.Commit();
                                DataAccessLayer.objTrans.Dispose();
                                DataAccessLayer.objTrans = null;

                                Close();
                            }
                            else
                            {
                                // Without ID_tbl_PA1, the cheque row is not updated; only the
                                // deletions are committed before closing.
                                DataAccessLayer.objTrans.Commit();
                                DataAccessLayer.objTrans.Dispose();
                                DataAccessLayer.objTrans = null;

                                Close();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the bare exceptions thrown after a false return, is shown
                // to the user. Any open transaction is then rolled back and cleared.
                MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید");

                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so DataAccessLayer.con1 is
                // closed after each click.
                DataAccessLayer.con1.Close();
            }
        }

        private void frmPardakht_Chek_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The "Close_Without_Update" value in Close_This_Page_Without_Update skips the check
            // below.
            if (Close_This_Page_Without_Update == "Close_Without_Update")
                return;

            // A cheque that has an ID (ID_tbl_P_Ch1 non-zero) cannot be closed with an empty
            // status list; the close is cancelled and a message is shown.
            if (ID_tbl_P_Ch1 != 0)
            {
                if (!(dtOld_V_P_ch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".وضعیتی باید برای چک انتخاب شود",
                        "خطا", "تایید");
                    e.Cancel = true;
                }
            }            
        }

        private void frmPardakht_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Control exactly, so Ctrl+S saves but Ctrl+Shift+S does not.
            // Escape closes the form, which still goes through FormClosing.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void frmPardakht_Chek_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the four tables held by the form once it has closed.
            dtPardakht_Chek.Dispose();
            dtOld_V_P_ch.Dispose();
            dtBlank_Check.Dispose();
            dtSearch.Dispose();
        }

        private void TN_Chek_Search_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus from the search box to the amount box.
            if (e.KeyCode == Keys.Return)
            {
                TMablagh_Chek.Focus();
            }
        }

        private void TMablagh_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V and Ctrl+X are suppressed, so text cannot be pasted past the digit filter in
            // TMablagh_Chek_KeyPress or cut out of the formatted amount.
            if (e.Control &&
                (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;

            if (e.KeyCode == Keys.Return)
            {
                TDesc_Chek.Focus();
            }
        }

        private void TMablagh_Chek_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the characters '0' to '9' (codes 48 to 57) and backspace (8) get through.
            // Commas, minus signs and decimal points are rejected, so the amount stays a whole
            // number.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
                e.Handled = true;
            else
                e.Handled = false;
        }

        private void TMablagh_Chek_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (TMablagh_Chek.Text != string.Empty)
                {
                    // The text is reformatted with thousands separators, so typing 1234567 shows
                    // 1,234,567. Setting Text raises this handler once more, and that pass yields
                    // the same string, so the repeat stops there.
                    TMablagh_Chek.Text = double.Parse(TMablagh_Chek.Text.
                        Trim().Replace(",", "")).ToString("#,0");

                    // Assigning Text moves the caret, so it is put back at the end for the next
                    // digit typed.
                    TMablagh_Chek.Select(TMablagh_Chek.TextLength, 0);
                }
                else
                    TMablagh_Chek.Text = "0";

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message,
                    "خطا", "تایید");
            }
        }

        private void TDate_Pardakht_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus from the payment date box to the due date box.
            if (e.KeyCode == Keys.Return)
            {
                TDate_Saresid_Chek.Focus();
            }
        }
    }
}
