/*
 * Event handlers for two grids on a partial WinForms form. The first grid and btnSave_DasteChek
 * define and delete ranges of serial numbers stored one row per serial in tbl_D_Ch. The second
 * grid, DGDaryaft_Chek, lists tbl_Daryaft_Chek rows for the current
 * ClassLayer.GlobalVars.Global_ID_tbl_SalMaly and opens dialogs to add, edit or trace them.
 * Handlers share the form field dtSearch as scratch space for each query result, so its content is
 * only valid right after the query that filled it. Each handler wraps its work in try/catch and
 * shows any exception message in a FarsiMessageBox warning instead of letting it escape.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmChek : Form
    {
        /// <summary>
        /// Validates the start serial, end serial and selected cmbHesab account, then, when Action
        /// is "New", inserts one tbl_D_Ch row per serial in the range and writes a log entry.
        /// Checks run in a fixed order and each failure shows a warning, focuses the offending
        /// control and returns before anything is written. For any Action other than "New", input
        /// that passes every check is neither saved nor logged.
        /// </summary>
        private void btnSave_DasteChek_Click(object sender, EventArgs e)
        {
            // Parse errors and OverflowException from int.Parse (for example a serial longer than
            // int.MaxValue) land in the catch below and only show the exception message.
            try
            {
                //---------شرط وارد نمودن مقادیر در فیلدهای مربوطه
                if (TSerial_Shoro.Text.Trim() == "" || TSerial_Payan.Text.Trim() == "" || cmbHesab.SelectedValue == null)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                    ".قسمت های ستاره دار را تکمیل نمایید",
                                                    "هشدار ", "تایید", "بله", "انصراف",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button1,
                                                    MessageBoxOptions.RightAlign);
                    TSerial_Shoro.Focus();
                    TSerial_Shoro.SelectAll();
                    return;
                }
                //---------شرط وجود حساب در سیستم
                dtSearch = Daste_chek_class.select(("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(cmbHesab.SelectedValue.ToString()).ToString()));
                // An empty result means the account was removed after the combo box was filled.
                if (dtSearch.Rows.Count == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                    ".حساب انتخاب شده در سیستم موجود نمی باشد",
                                                    "خطا", "تایید", "بله", "انصراف",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button1,
                                                    MessageBoxOptions.RightAlign);
                    cmbHesab.Focus();
                    return;
                }
                //---------شرط معتبر بودن شماره سریال شروع
                for (int i = 0; i < TSerial_Shoro.Text.Length; i++)
                {
                    if (!char.IsDigit(TSerial_Shoro.Text[i]))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                                        ".محتوی شماره سریال شروع وارد شده نامعتبر می باشد (فقط عدد وارد نمایید)",
                                                        "!خطا", "تایید", "بله", "انصراف",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button1,
                                                        MessageBoxOptions.RightAlign);
                        TSerial_Shoro.Focus();
                        TSerial_Shoro.SelectAll();
                        return;
                    }
                }
                // A start serial of zero passes the digit loop ("0" or "000"), so it is rejected
                // here: the range must start at 1 or more.
                if (int.Parse(TSerial_Shoro.Text.Trim()) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                     ".محتوی شماره سریال شروع وارد شده نامعتبر می باشد",
                                                    "!خطا", "تایید", "بله", "انصراف",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button1,
                                                    MessageBoxOptions.RightAlign);
                    TSerial_Shoro.Focus();
                    TSerial_Shoro.SelectAll();
                    return;
                }
                //---------شرط معتبر بودن شماره سریال پایان
                for (int i = 0; i < TSerial_Payan.Text.Length; i++)
                {
                    if (!char.IsDigit(TSerial_Payan.Text[i]))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                                        ".محتوی شماره سریال پایان وارد شده نامعتبر می باشد (فقط عدد وارد نمایید)",
                                                        "!خطا", "تایید", "بله", "انصراف",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button1,
                                                        MessageBoxOptions.RightAlign);
                        TSerial_Payan.Focus();
                        TSerial_Payan.SelectAll();
                        return;
                    }
                }
                // The end serial must be positive and not below the start serial; start 100 with
                // end 100 is allowed and defines a single serial.
                if ((int.Parse(TSerial_Payan.Text.Trim()) <= 0) || (int.Parse(TSerial_Payan.Text.Trim()) < int.Parse(TSerial_Shoro.Text.Trim())))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                     ".محتوی شماره سریال پایان وارد شده نامعتبر می باشد",
                                                    "!خطا", "تایید", "بله", "انصراف",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button1,
                                                    MessageBoxOptions.RightAlign);
                    TSerial_Payan.Focus();
                    TSerial_Payan.SelectAll();
                    return;
                }
                //---------شرط های مرحله جدید
                if (Action == "New")
                {
                    //---------شرط تکرار سریال ها در چندین دسته چک
                    dtSearch = Daste_chek_class.select("select S_Shoro,S_Payan from tbl_D_Ch group by S_Shoro,S_Payan");
                    // Walks every distinct stored start/end pair and rejects the new range if any
                    // serial inside a stored range equals any serial in the new range. For
                    // example, with 100–110 stored, a new range 105–120 fails at i = 105,
                    // newSerial = 105, while 111–120 passes.
                    for (int j = 0; j < dtSearch.Rows.Count; j++)
                    {
                        // The loop bounds come from the stored row and are reparsed on each
                        // iteration, as are the new-range bounds in the inner loop.
                        for (int i = int.Parse(dtSearch.Rows[j]["S_Shoro"].ToString()); i <= int.Parse(dtSearch.Rows[j]["S_Payan"].ToString()); i++)
                        {
                            // The first equal pair stops the whole handler, so at most one warning
                            // is shown however many serials overlap.
                            for (int newSerial = int.Parse(TSerial_Shoro.Text.Trim()); newSerial <= int.Parse(TSerial_Payan.Text.Trim()); newSerial++)
                            {
                                if (i == newSerial)
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                                     "شماره سریال وارد شده برای دسته چک قبلا به ثبت رسیده است",
                                                                    "خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Warning,
                                                                    MessageBoxDefaultButton.Button1,
                                                                    MessageBoxOptions.RightAlign);
                                    // Focus returns to the start serial box because the range as a
                                    // whole conflicts, not a single field.
                                    TSerial_Shoro.Focus();
                                    TSerial_Shoro.SelectAll();
                                    return;
                                }
                            }
                        }
                    }
                    //---------ذخیر سازی دسته چک
                    for (int i = int.Parse(TSerial_Shoro.Text.Trim()); i <= int.Parse(TSerial_Payan.Text.Trim()); i++)
                    {
                        // Every row receives the same account, start, end and print format; only
                        // _N_Ch changes. A range 100–102 inserts three rows, with N_Ch 100, 101
                        // and 102, each carrying S_Shoro 100 and S_Payan 102.
                        Daste_chek_class._ID_tbl_Hesab = int.Parse(cmbHesab.SelectedValue.ToString());
                        Daste_chek_class._S_Shoro = int.Parse(TSerial_Shoro.Text.Trim());
                        Daste_chek_class._S_Payan = int.Parse(TSerial_Payan.Text.Trim());
                        Daste_chek_class._N_Ch = i;
                        Daste_chek_class._P_Format = cmbPrint_Format.Text.Trim();
                        // New serials start out unused; the delete check in dgChek_CellClick
                        // relies on tbl_P_Ch and tbl_P_Ch1 rather than on this flag.
                        Daste_chek_class._Used_N_Ch = false;
                        // Insert reads the fields set just above, so they must all be assigned
                        // before each call.
                        Daste_chek_class.Insert();
                    }
                    //---------ثبت لاگ کاربران
                    log_class._Log_Description = "";
                    // The log text was reset on the line above, so this entry holds only the
                    // account text, both serials and the print format of this save.
                    log_class._Log_Description += "*تعریف چک*" + Environment.NewLine;
                    log_class._Log_Description += "حساب بانکی  : " + cmbHesab.Text + Environment.NewLine;
                    log_class._Log_Description += "شماره سریال شروع  : " + TSerial_Shoro.Text.Trim() + Environment.NewLine;
                    log_class._Log_Description += "شماره سریال پایان  : " + TSerial_Payan.Text + Environment.NewLine;
                    log_class._Log_Description += "فرمت چاپ  : " + cmbPrint_Format.Text;
                    //---------
                    log_class._Form_Name = "فرم تعریف دسته چک";
                    // The log row is written once per range, after all serial rows, not once per
                    // serial.
                    log_class.insert();
                    //---------
                    Clear_TextBoxes_DasteChek();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                ex.Message,
                                                "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Handles clicks on dgChek. When the delete column cell is selected, it checks the user's
        /// permission, asks for confirmation and verifies that no serial in the range is referenced
        /// by tbl_P_Ch or tbl_P_Ch1. Only then does it delete every tbl_D_Ch row of the range and
        /// log the deletion. Clicks on header rows (RowIndex below 0) and on an empty grid are
        /// ignored.
        /// </summary>
        private void dgChek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgChek.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // The row id is read from CurrentRow rather than e.RowIndex, and is checked
                    // against the database first so a range removed in another form is reported
                    // instead of acted on.
                    dtSearch = Daste_chek_class.select("select ID_tbl_D_Ch from tbl_D_Ch where ID_tbl_D_Ch=" + long.Parse(dgChek["ID_tbl_D_Ch", dgChek.CurrentRow.Index].Value.ToString()).ToString());
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                                        ".دسته چک توسط فرم دیگری حذف شده است",
                                                        "خطا", "تایید", "بله", "انصراف",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button1,
                                                        MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Only a click whose selected cell is in the clmDel column starts the delete
                    // flow; clicks in other columns stop after the existence check.
                    if (dgChek["clmDel", dgChek.CurrentRow.Index].Selected)
                    {
                        // GetUserPermission returning null for "itmDaste_Chek_Del" means the user
                        // lacks the right, and the flow stops before any prompt.
                        DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmDaste_Chek_Del");
                        if (dr == null)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0,
                                                            ".کاربر مجوز دسترسی حذف دسته چک را ندارد",
                                                            "!خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK,
                                                            MessageBoxIcon.Warning,
                                                            MessageBoxDefaultButton.Button1,
                                                            MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Single serials cannot be deleted, so the prompt shows the whole
                        // S_Shoro–S_Payan range of the clicked row and asks about deleting all of
                        // it.
                        string str = ".امکان حذف تک برگ از دسته چک امکان پذیر نمی باشد" + Environment.NewLine;
                        str += " سریال این دسته چک بین" + dgChek["S_Shoro", dgChek.CurrentRow.Index].Value.ToString() + " __ " + dgChek["S_Payan", dgChek.CurrentRow.Index].Value.ToString() + " می باشد " + Environment.NewLine;
                        str += "آیا مایل به حذف این دسته چک به صورت کامل می باشید؟" + Environment.NewLine;
                        DialogResult dr1 = FarsiMessageBox.MsgBox.ShowMessage(0,
                                                                            str,
                                                                            "پرســـش", "خیر", "بله", "انصراف",
                                                                            MessageBoxButtons.YesNo,
                                                                            MessageBoxIcon.Question,
                                                                            MessageBoxDefaultButton.Button1,
                                                                            MessageBoxOptions.RightAlign);
                        // The delete path runs only when the dialog returns DialogResult.No; any
                        // other result leaves the data untouched.
                        if (dr1 == DialogResult.No)
                        {
                            //---------شرط مصرف نبودن چک در چاپ پرداخت چک
                            DataTable dt1 = new DataTable();
                            // Selects every row whose range lies within the clicked range: its own
                            // serials and those of any range nested inside it. With a clicked
                            // range of 100–110, a stored range 102–105 is included and 95–105 is
                            // not.
                            dtSearch = Daste_chek_class.select("select ID_tbl_D_Ch,N_Ch from tbl_D_Ch where S_Shoro>=" + int.Parse(dgChek["S_Shoro", dgChek.CurrentRow.Index].Value.ToString()).ToString() + " AND S_Payan<=" + int.Parse(dgChek["S_Payan", dgChek.CurrentRow.Index].Value.ToString()).ToString());
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                // Each serial row is looked up in tbl_P_Ch, joined to tbl_SalMaly
                                // so the message can name Title_SalMaly together with the
                                // referencing ID_tbl_PA.
                                dt1 = Daste_chek_class.select(@"select ID_tbl_PA,Title_SalMaly from tbl_P_Ch
                                                                inner join tbl_SalMaly on tbl_P_Ch.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_D_Ch=" + int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString()).ToString());
                                // The first reference found stops the handler, so a range with any
                                // used serial is never partly deleted.
                                if (dt1.Rows.Count != 0)
                                {
                                    str = ".امکان حذف دسته چک انتخاب شده وجود ندارد" + Environment.NewLine;
                                    str += " شماره چک " + dtSearch.Rows[i]["N_Ch"].ToString() + Environment.NewLine;
                                    str += " در سال مالی " + dt1.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                    str += " در رسید پرداخت به شماره " + dt1.Rows[0]["ID_tbl_PA"].ToString() + " استفاده شده است" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                                    str,
                                                                    "!خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Warning,
                                                                    MessageBoxDefaultButton.Button1,
                                                                    MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // The same check against tbl_P_Ch1, whose message reports
                                // ID_tbl_PA1 instead; both tables must be free before deletion.
                                dt1 = Daste_chek_class.select(@"select ID_tbl_PA1,Title_SalMaly from tbl_P_Ch1
                                                                inner join tbl_SalMaly on tbl_P_Ch1.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                                where ID_tbl_D_Ch=" + int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString()).ToString());
                                if (dt1.Rows.Count != 0)
                                {
                                    str = ".امکان حذف دسته چک انتخاب شده وجود ندارد" + Environment.NewLine;
                                    str += " شماره چک " + dtSearch.Rows[i]["N_Ch"].ToString() + Environment.NewLine;
                                    str += " در سال مالی " + dt1.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                    str += " در رسید پرداخت گروهی به شماره " + dt1.Rows[0]["ID_tbl_PA1"].ToString() + " استفاده شده است" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                                                    str,
                                                                    "!خطا", "تایید", "بله", "انصراف",
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Warning,
                                                                    MessageBoxDefaultButton.Button1,
                                                                    MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }
                            //---------حذف دسته چک به همراه تک چک های ان
                            Daste_chek_class._S_Shoro = int.Parse(dgChek["S_Shoro", dgChek.CurrentRow.Index].Value.ToString());
                            Daste_chek_class._S_Payan = int.Parse(dgChek["S_Payan", dgChek.CurrentRow.Index].Value.ToString());
                            Daste_chek_class.Delete_BY_Serial_Shoro_Payan();
                            //---------ثبت لاگ کاربران
                            log_class._Log_Description += "*حذف چک*" + Environment.NewLine;
                            log_class._Log_Description += "حساب بانکی : " + dgChek["Number_Hesab", dgChek.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "شماره سریال شروع دسته چک : " + dgChek["S_Shoro", dgChek.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "شماره سریال پایان دسته چک : " + dgChek["S_Payan", dgChek.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            // The deleting user's name comes from row 0 of
                            // ClassLayer.GlobalVars.dtPermissionUser, which must hold at least one
                            // row here.
                            log_class._Log_Description += "کاربر حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            log_class._Form_Name = "فرم تعریف دسته چک";
                            log_class.insert();
                            //---------پاکسازی فیلدهای این صفحه
                            Clear_TextBoxes_DasteChek();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                ex.Message,
                                                "خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Writes a 1-based row number into column 0 each time a cell of the row is formatted, so
        /// row index 0 shows 1 and row index 4 shows 5.
        /// </summary>
        private void dgChek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dgChek.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
        }
        /// <summary>
        /// Shows a tooltip naming the Ctrl+E shortcut while the pointer rests on the export button.
        /// </summary>
        private void btnExport_Excel_DasteChek_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست چک Ctrl+E", btnExport_Excel_DasteChek);
        }
        /// <summary>
        /// Shows a tooltip naming the Ctrl+P shortcut while the pointer rests on the print-list
        /// button.
        /// </summary>
        private void btnPrint_List_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("چاپ لیست چک Ctrl+P", btnPrint_List);
        }
        /// <summary>
        /// Reloads DGDaryaft_Chek for the current Global_ID_tbl_SalMaly and resets the search
        /// controls. Other handlers call it after a dialog closes so the grid reflects any changes
        /// made there.
        /// </summary>
        private void Clear_TextBox_Daryaft_Chek()
        {
            try
            {
                // The procedure "Proc_tbl_Daryaft_Chek" is called with mode
                // "Search_Daryaft_Check", an id of 0L and an empty string, and its table becomes
                // the grid's data source as-is.
                dtDaryaft_Chek = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Daryaft_Chek", "Search_Daryaft_Check", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmChek");
                DGDaryaft_Chek.DataSource = dtDaryaft_Chek;
                // The total is read from J_F on the first row only, so the procedure result must
                // carry it there. An empty result shows "0" and disables edit, trace and export,
                // because those handlers use the current row.
                if (DGDaryaft_Chek.Rows.Count > 0)
                {
                    txtJam_Mablagh_Chek_D.Text = dtDaryaft_Chek.Rows[0]["J_F"].ToString();
                    btnEdit_Daryaft_Chek.Enabled = true;
                    btnG_Daryaft_Chek.Enabled = true;
                    btnExport_Excel_Daryaft_Chek.Enabled = true;
                }
                else
                {
                    txtJam_Mablagh_Chek_D.Text = "0";
                    btnEdit_Daryaft_Chek.Enabled = false;
                    btnG_Daryaft_Chek.Enabled = false;
                    btnExport_Excel_Daryaft_Chek.Enabled = false;
                }
                // The search boxes are cleared and the second box and its label hidden, matching
                // the single-box layout of cmbSearch_Daryaft_Chek indexes 0–3 and 7.
                TSearch1_Daryaft_Chek.Text = "";
                TSearch2_Daryaft_Chek.Text = "";
                TSearch2_Daryaft_Chek.Visible = false;
                LSearch_Daryaft_Chek.Visible = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                ex.Message,
                                                "!خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Opens frmDaryaft modally with zero ids and empty strings. Because ShowDialog blocks, the
        /// grid is reloaded only after that form closes.
        /// </summary>
        private void btnAdd_Daryaft_Chek_Click(object sender, EventArgs e)
        {
            new Amaliyat_Maly.frmDaryaft(0L, 0L, "", "").ShowDialog();
            Clear_TextBox_Daryaft_Chek();
        }
        /// <summary>
        /// Opens frmDaryaft_Chek_New for the current grid row after reading its ID_tbl_DA record,
        /// then reloads the grid when the dialog closes. Nothing happens on an empty grid.
        /// </summary>
        private void btnEdit_Daryaft_Chek_Click(object sender, EventArgs e)
        {
            try
            {
                if (DGDaryaft_Chek.Rows.Count > 0)
                {
                    //---------اطلاعات طرف حساب مربوط به چک دریافتی
                    dtSearch = Daste_chek_class.select("select ID_tbl_TarafHesab,Use_AvalD,Typ_DA,Type_Tafsir_In_Sayer from tbl_DA where ID_tbl_DA=" + long.Parse(DGDaryaft_Chek["ID_tbl_DA", DGDaryaft_Chek.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                                        ".چک دریافتی توسط فرم دیگری حذف شده است",
                                                        "!خطا", "تایید", "بله", "انصراف",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button1,
                                                        MessageBoxOptions.RightAlign);
                        Clear_TextBox_Daryaft_Chek();
                        return;
                    }
                    //---------اصلاح اطلاعات چک دریافتی
                    string Type_Tafsir_In_Sayer = dtSearch.Rows[0]["Typ_DA"].ToString();
                    if (dtSearch.Rows[0]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                    {
                        if (dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString() == "") Type_Tafsir_In_Sayer = "tbl_Sarfasl";
                        else Type_Tafsir_In_Sayer = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();
                    }
                    // The user id comes from row 0 of dtPermissionUser. Use_AvalD goes through its
                    // string form into Convert.ToBoolean, so it must read "True" or "False", and a
                    // DBNull value throws into the catch.
                    new frmDaryaft_Chek_New(long.Parse(DGDaryaft_Chek["ID_tbl_Daryaft_Chek", DGDaryaft_Chek.CurrentRow.Index].Value.ToString()),
                                            long.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString()),
                                            DGDaryaft_Chek["Typ_DA", DGDaryaft_Chek.CurrentRow.Index].Value.ToString(),
                                            Type_Tafsir_In_Sayer,
                                            DGDaryaft_Chek["Dt_D_Chek", DGDaryaft_Chek.CurrentRow.Index].Value.ToString(),
                                            int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()),
                                            long.Parse(DGDaryaft_Chek["ID_tbl_DA", DGDaryaft_Chek.CurrentRow.Index].Value.ToString()),
                                            Convert.ToBoolean(dtSearch.Rows[0]["Use_AvalD"].ToString()), "frmChek").ShowDialog();
                    // Runs after the modal dialog returns, so the grid and total include any edit
                    // saved there.
                    Clear_TextBox_Daryaft_Chek();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                ex.Message,
                                                "!خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Asks "Proc_Darayft_Ch" in mode "G_D_Ch" for the history of the selected row within the
        /// current Global_ID_tbl_SalMaly and opens it in frmReport_Factor. An empty result opens no
        /// report and shows no message.
        /// </summary>
        private void btnG_Daryaft_Chek_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns early on an empty grid because CurrentRow would be null below.
                if (DGDaryaft_Chek.Rows.Count <= 0) return;
                //---------ارسال اطلاعات به فرم گردش چک دریافتی
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Darayft_Ch", "G_D_Ch", long.Parse(DGDaryaft_Chek["ID_tbl_Daryaft_Chek", DGDaryaft_Chek.CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmChek");
                if (dtSearch.Rows.Count > 0)
                {
                    new Reports.frmReport_Factor(dtSearch, "چاپ گردش چک دریافتنی", "", "", "G_D_Ch").ShowDialog();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                ex.Message,
                                                "!خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Double-clicking a data row does the same as btnEdit_Daryaft_Chek. It refreshes
        /// afterwards through btnSearch_Daryaft_Check_Click with null arguments, so that handler
        /// has to work without sender or event args.
        /// </summary>
        private void DGDaryaft_Chek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DGDaryaft_Chek.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    //---------اطلاعات طرف حساب مربوط به چک دریافتی
                    dtSearch = Daste_chek_class.select("select ID_tbl_TarafHesab,Use_AvalD,Typ_DA,Type_Tafsir_In_Sayer from tbl_DA where ID_tbl_DA=" + long.Parse(DGDaryaft_Chek["ID_tbl_DA", DGDaryaft_Chek.CurrentRow.Index].Value.ToString()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0,
                                                        ".چک دریافتی توسط فرم دیگری حذف شده است",
                                                        "!خطا", "تایید", "بله", "انصراف",
                                                        MessageBoxButtons.OK,
                                                        MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button1,
                                                        MessageBoxOptions.RightAlign);
                        // Refreshes through the search handler rather than
                        // Clear_TextBox_Daryaft_Chek, so the search boxes are not reset here.
                        btnSearch_Daryaft_Check_Click(null, null);
                        return;
                    }
                    //---------اصلاح اطلاعات چک دریافتی
                    string Type_Tafsir_In_Sayer = dtSearch.Rows[0]["Typ_DA"].ToString();
                    if (dtSearch.Rows[0]["Typ_DA"].ToString() == "Typ_DA_Sarfasl")
                    {
                        if (dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString() == "") Type_Tafsir_In_Sayer = "tbl_Sarfasl";
                        else Type_Tafsir_In_Sayer = dtSearch.Rows[0]["Type_Tafsir_In_Sayer"].ToString();
                    }
                    // Arguments match the edit button's call one for one, including the "frmChek"
                    // caller name.
                    new frmDaryaft_Chek_New(long.Parse(DGDaryaft_Chek["ID_tbl_Daryaft_Chek", DGDaryaft_Chek.CurrentRow.Index].Value.ToString()),
                                            long.Parse(dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString()),
                                            DGDaryaft_Chek["Typ_DA", DGDaryaft_Chek.CurrentRow.Index].Value.ToString(),
                                            Type_Tafsir_In_Sayer,
                                            DGDaryaft_Chek["Dt_D_Chek", DGDaryaft_Chek.CurrentRow.Index].Value.ToString(),
                                            int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()),
                                            long.Parse(DGDaryaft_Chek["ID_tbl_DA", DGDaryaft_Chek.CurrentRow.Index].Value.ToString()),
                                            Convert.ToBoolean(dtSearch.Rows[0]["Use_AvalD"].ToString()), "frmChek").ShowDialog();
                    // Runs after the modal dialog closes so the list reflects any change saved
                    // there.
                    btnSearch_Daryaft_Check_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                ex.Message,
                                                "!خطا", "تایید", "بله", "انصراف",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1,
                                                MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Numbers rows from 1 in column 0 and shows Mablagh_Chek with group separators: 1234567
        /// becomes "1,234,567" and 1234.6 rounds to "1,235" under a culture using comma grouping.
        /// </summary>
        private void DGDaryaft_Chek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DGDaryaft_Chek.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
            // The Mablagh_Chek column index is found through the current row's cell, so formatting
            // follows that column wherever it sits in the grid.
            if (e.ColumnIndex == DGDaryaft_Chek["Mablagh_Chek", e.RowIndex].ColumnIndex)
            {
                // Null or empty values are left as they are; any other text must parse as a
                // double, and a parse failure is not caught in this handler.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
            }
        }
        /// <summary>
        /// Each search mode clears both search boxes. Indexes 4, 5 and 6 show the second box and
        /// its label; 0–3 and 7 hide them. Any other index, including -1 when nothing is selected,
        /// leaves the controls unchanged.
        /// </summary>
        private void cmbSearch_Daryaft_Chek_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbSearch_Daryaft_Chek.SelectedIndex)
            {
                // Single-box mode: the second box and its label stay hidden.
                case 0:
                    {
                        TSearch1_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Visible = false;
                        LSearch_Daryaft_Chek.Visible = false;
                        break;
                    }
                // Single-box mode, same layout as index 0.
                case 1:
                    {
                        TSearch1_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Visible = false;
                        LSearch_Daryaft_Chek.Visible = false;
                        break;
                    }
                // Single-box mode, same layout as index 0.
                case 2:
                    {
                        TSearch1_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Visible = false;
                        LSearch_Daryaft_Chek.Visible = false;
                        break;
                    }
                // Single-box mode, same layout as index 0.
                case 3:
                    {
                        TSearch1_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Visible = false;
                        LSearch_Daryaft_Chek.Visible = false;
                        break;
                    }
                // Two-box mode: the second box and its label become visible so two values can be
                // entered.
                case 4:
                    {
                        TSearch1_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Visible = true;
                        LSearch_Daryaft_Chek.Visible = true;
                        break;
                    }
                // Two-box mode, same layout as index 4.
                case 5:
                    {
                        TSearch1_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Visible = true;
                        LSearch_Daryaft_Chek.Visible = true;
                        break;
                    }
                // Two-box mode, same layout as index 4.
                case 6:
                    {
                        TSearch1_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Visible = true;
                        LSearch_Daryaft_Chek.Visible = true;
                        break;
                    }
                // Back to single-box mode, same layout as indexes 0–3.
                case 7:
                    {
                        TSearch1_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Text = "";
                        TSearch2_Daryaft_Chek.Visible = false;
                        LSearch_Daryaft_Chek.Visible = false;
                        break;
                    }
            }
        }
    }
}
