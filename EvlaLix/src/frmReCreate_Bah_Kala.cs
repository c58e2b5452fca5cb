/*
 * Lists the tbl_ReC_Bah records of the current fiscal year in a grid, proposes the start date for
 * the next record, lets the user pick a product through a search dialog and deletes a chosen
 * record. Load fills the date boxes and calls Clear_TextBoxes, which reloads the grid, derives the
 * next start date and sets buttons from row count and user permission. Values pass to and from
 * frmSearch_Select_Kala through the shared GlobalVars fields Global_ID_tbl_Kala and
 * Global_Search_Str, and the Call_Search_Page flag stops text that the code writes itself from
 * reopening that dialog. Check_TextBoxs runs an ordered chain of date, stock, year-closing and
 * document checks and returns true only when every one passes. Load, deletion and Check_TextBoxs
 * each look for closing documents of the fiscal year before anything can be changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FarsiMessageBox;
using ClassLayer.Anbar_Gardany;

using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using DevComponents.DotNetBar;

using ClassLayer;
using ClassLayer.Factor;
using EvlaLix.Search_Select;
using static ClassLayer.GlobalVars;

namespace EvlaLix
{
    namespace Anbar_Gardany
    {
        public partial class frmReCreate_Bah_Kala : Form
        {
            private LabelX labelX2;
            private Button btnBack;
            private DevComponents.DotNetBar.Controls.DataGridViewX dg;
            private Button btnExport_Excel;
            private Button btnSave;
            private Button btnCancel;
            private ToolTip toolTip1;
            private Button btnPrint_List;
            private TextBox txtID_tbl_Kala;
            private ComboBox cmbKala;
            private Label label11;
            private Label label17;
            private TextBox txtCode_Kala;
            private Label label4;
            private CheckBox chkAll_Kala;
            private DataGridViewTextBoxColumn clmRadif;
            private DataGridViewTextBoxColumn Type_ReC_Bah;
            private DataGridViewTextBoxColumn Begin_Date;
            private DataGridViewTextBoxColumn End_Date;
            private DataGridViewTextBoxColumn Username;
            private DataGridViewTextBoxColumn Dt_C;
            private DataGridViewTextBoxColumn Tm_C;
            private DataGridViewImageColumn clmDel;
            private DataGridViewTextBoxColumn ID_tbl_ReC_Bah;
            private ComboBox cmbSort;
            private Label label5;
            private Label label2;
            private MaskedTextBox txtEnd_Date;
            private Label label3;
            private Label label1;
            private MaskedTextBox txtBegin_Date;
            private Label label48;

            /// <summary>
            /// Data-access helpers and the log writer are created once per form and reused by every
            /// handler below.
            /// </summary>
            tbl_ReC_Bah_Class ReCreate_Bah_class = new tbl_ReC_Bah_Class();
            tbl_S2_Class s2_class = new tbl_S2_Class();
            tbl_F_Aglm_Class Aglam_Factor_class = new tbl_F_Aglm_Class();
            tbl_Log_Class log_class = new tbl_Log_Class();
            ShamsiDate tarikh_shamsi = new ShamsiDate();
            PersianCalendar Persia = new PersianCalendar();
            /// <summary>
            /// Holds the rows bound to dg. Clear_TextBoxes replaces it on each call, and its first
            /// row drives the proposed start date.
            /// </summary>
            DataTable dtListBahaye_Tamam_Shode = new DataTable();
            /// <summary>
            /// Scratch table that almost every query below overwrites, so its contents are only
            /// meaningful right after the call that filled it.
            /// </summary>
            DataTable dtSearch = new DataTable();
            DataTable dtSearch1 = new DataTable();
            /// <summary>
            /// When false, cmbKala_TextChanged returns at once. The handlers set it to false around
            /// their own writes to cmbKala.Text so those writes do not open the search dialog
            /// again.
            /// </summary>
            bool Call_Search_Page = true;
            private IContainer components = null;
            public frmReCreate_Bah_Kala()
            {
                InitializeComponent();
            }
            private void frmReCreate_Bah_Kala_Load(object sender, EventArgs e)
            {
                try
                {
                    // The begin date set here is replaced by Clear_TextBoxes a few lines later.
                    // The end date keeps the fiscal year end.
                    txtBegin_Date.Text = Global_BeginDate_SalMaly;
                    txtEnd_Date.Text = Global_EndDate_SalMaly;

                    // Turning off automatic columns keeps the grid to its designer columns, which
                    // are looked up by name (ID_tbl_ReC_Bah, clmDel, Type_ReC_Bah and so on) in
                    // dg_CellClick.
                    dg.AutoGenerateColumns = false;

                    // Loads the grid and sets the start date before the closing checks run, so the
                    // list is shown even when saving is later disabled.
                    Clear_TextBoxes();

                    cmbSort.SelectedIndex = 0;


                    //چک کردن اینکه سال مالی بسته شده و ایراد باز شود
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSandog");
                    // Any returned row means a closing document already exists for this fiscal
                    // year, so btnSave is turned off. Nothing in Load ever turns it back on.
                    if (dtSearch.Rows.Count > 0)
                    {
                        btnSave.Enabled = false;
                        return;
                    }

                    //چک کردن اینکه عملیات بستن حسابهای سود و زیانی صورت گرفته باشد
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                                                            "Call_Sanad_By_Type1",
                                                                             0,
                                                                             Global_ID_tbl_SalMaly,
                                 "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                                                "frmSandog");
                    // Same rule for the profit-and-loss closing document. If either check finds a
                    // row, the user can still browse, print and delete-check but cannot save.
                    if (dtSearch.Rows.Count > 0)
                    {
                        btnSave.Enabled = false;
                        return;
                    }


                }
                catch (Exception ex)
                {
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }

            }

            void Clear_TextBoxes()
            {
                try
                {
                    // Only records of the current fiscal year are listed. The inner join drops any
                    // record whose user no longer exists in tbl_Users.
                    dtListBahaye_Tamam_Shode = ReCreate_Bah_class.select(@"select tbl_ReC_Bah.*,tbl_Users.Username from tbl_ReC_Bah 
                                                                       inner join tbl_Users on tbl_ReC_Bah.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                       where tbl_ReC_Bah.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " order by tbl_ReC_Bah.End_Date desc");
                    if (dtListBahaye_Tamam_Shode.Rows.Count > 0)
                    {
                        PersianCalendar Persia = new PersianCalendar();
                        // The next start date is the day after End_Date of the first returned row.
                        // The query orders by End_Date descending, so the first row is the latest
                        // calculation. The date is split as year/month/day and read as a Persian
                        // calendar date.
                        string[] Begin_Date_arr111 = dtListBahaye_Tamam_Shode.Rows[0]["End_Date"].ToString().Split('/');
                        // Assumes End_Date text has exactly three numeric parts. A value that does
                        // not fit throws and is reported by the catch below.
                        DateTime Begin_Date_mtod111 = Persia.ToDateTime(Convert.ToInt32(Begin_Date_arr111[0]), Convert.ToInt32(Begin_Date_arr111[1]), Convert.ToInt32(Begin_Date_arr111[2]), 0, 0, 0, 0);

                        // Moving one day forward makes ranges meet without overlap. For example, a
                        // last End_Date of 1402/06/31 becomes 1402/07/01, because the Persian
                        // calendar rolls the month.
                        DateTime Begin_Date_mtod2 = Begin_Date_mtod111.AddDays(1);

                        string Date_For_Print222 = Persia.GetYear(Begin_Date_mtod2).ToString();
                        // Month and day are padded to two digits, so month 7 day 1 gives
                        // "1402/07/01" rather than "1402/7/1". This keeps the text in the same
                        // shape as the stored dates.
                        if (Persia.GetMonth(Begin_Date_mtod2).ToString().Length == 1)
                            Date_For_Print222 = Date_For_Print222 + "/0" + Persia.GetMonth(Begin_Date_mtod2).ToString(); //سال + ماه
                        else
                            Date_For_Print222 = Date_For_Print222 + "/" + Persia.GetMonth(Begin_Date_mtod2).ToString(); //سال + ماه
                        if (Persia.GetDayOfMonth(Begin_Date_mtod2).ToString().Length == 1)
                            Date_For_Print222 = Date_For_Print222 + "/0" + Persia.GetDayOfMonth(Begin_Date_mtod2).ToString();
                        else
                            Date_For_Print222 = Date_For_Print222 + "/" + Persia.GetDayOfMonth(Begin_Date_mtod2).ToString();

                        txtBegin_Date.Text = Date_For_Print222;
                    }
                    else
                        txtBegin_Date.Text = Global_BeginDate_SalMaly;


                    // The grid is rebound on every call, so any row removed by hand in
                    // dg_CellClick is replaced by a fresh read.
                    dg.DataSource = dtListBahaye_Tamam_Shode;
                    if (dtListBahaye_Tamam_Shode.Rows.Count > 0)
                    {
                        btnPrint_List.Enabled = true;
                        btnExport_Excel.Enabled = true;
                    }
                    else
                    {
                        btnPrint_List.Enabled = false;
                        btnExport_Excel.Enabled = false;
                    }

                    // This runs after the row-count switch above, so a missing permission row
                    // always disables print and export even when records exist. It also disables
                    // save, and no code here re-enables it.
                    DataRow dr = userr_class.GetUserPermission("itmReCreate_Bah_Kala");
                    if (dr == null)
                    {
                        btnSave.Enabled = false;
                        btnExport_Excel.Enabled = false;
                        btnPrint_List.Enabled = false;
                    }


                    // Resets the sort choice and selects all products on each reload. Setting
                    // chkAll_Kala.Checked raises CheckedChanged, and the next line also disables
                    // cmbKala directly.
                    cmbSort.SelectedIndex = 0;

                    chkAll_Kala.Checked = true;
                    cmbKala.Enabled = false;

                }
                catch (Exception ex)
                {
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }



            #region چک ردن اینکه متن خارج لیست تعریف نشده باشد
            private void cmbKala_KeyDown(object sender, KeyEventArgs e)
            {
                try
                {
                    // Space opens the product search instead of typing. Global_Search_Str is
                    // emptied so the dialog starts without a filter.
                    if (e.KeyCode == Keys.Space)
                    {
                        #region عبور شماره حساب به جستجو
                        // Turned off first so the cmbKala.Text assignments below do not trigger
                        // cmbKala_TextChanged and a second dialog.
                        Call_Search_Page = false;

                        Global_Search_Str = "";
                        // Passes the current product ID to the dialog through the shared global.
                        // This expects txtID_tbl_Kala to hold a whole number, and a blank box
                        // throws here.
                        Global_ID_tbl_Kala = long.Parse(txtID_tbl_Kala.Text);

                        frmSearch_Select_Kala ser = new frmSearch_Select_Kala("tbl_Kala");
                        // Places the dialog 400 pixels left of the combo box and directly above
                        // it, converted from form to screen coordinates.
                        Point p = new Point(cmbKala.Left - 400, cmbKala.Top - ser.Height);
                        Point pFormStoreShVrd = PointToScreen(p);
                        ser.Location = pFormStoreShVrd;
                        ser.ShowDialog();

                        // The dialog reports its choice back through Global_ID_tbl_Kala, and 0
                        // means no product. In that case the ID box gets "0" and the combo text is
                        // cleared.
                        if (Global_ID_tbl_Kala == 0)
                        {
                            txtID_tbl_Kala.Text = Global_ID_tbl_Kala.ToString();
                            cmbKala.Text = "";
                        }
                        else
                        {
                            // Reads the product name for the chosen ID. An ID with no tbl_Kala row
                            // makes Rows[0] throw, which the catch reports.
                            dtSearch = ReCreate_Bah_class.select("select Name_Kala from tbl_Kala" + " where ID_tbl_Kala" + "=" + Global_ID_tbl_Kala.ToString());
                            txtID_tbl_Kala.Text = Global_ID_tbl_Kala.ToString();
                            cmbKala.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                        }
                        Call_Search_Page = true;
                        #endregion
                    }


                    // Blocks Backspace, Delete, Ctrl+X and Ctrl+V, so the combo text can change
                    // only through typing or the search dialog.
                    if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                        e.SuppressKeyPress = true;
                    if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                        e.SuppressKeyPress = true;

                }
                catch (Exception ex)
                {
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            private void cmbKala_DropDown(object sender, EventArgs e)
            {
                #region عبور شماره حساب به جستجو
                // Same dialog flow as the Space key in cmbKala_KeyDown, but with no try/catch. A
                // parse or lookup failure here is not caught in this method.
                Call_Search_Page = false;

                Global_Search_Str = "";
                Global_ID_tbl_Kala = long.Parse(txtID_tbl_Kala.Text);

                frmSearch_Select_Kala ser = new frmSearch_Select_Kala("tbl_Kala");
                Point p = new Point(cmbKala.Left - 400, cmbKala.Top - ser.Height);
                Point pFormStoreShVrd = PointToScreen(p);
                ser.Location = pFormStoreShVrd;
                ser.ShowDialog();

                if (Global_ID_tbl_Kala == 0)
                {
                    txtID_tbl_Kala.Text = Global_ID_tbl_Kala.ToString();
                    cmbKala.Text = "";
                }
                else
                {
                    dtSearch = ReCreate_Bah_class.select("select Name_Kala from tbl_Kala" + " where ID_tbl_Kala" + "=" + Global_ID_tbl_Kala.ToString());
                    txtID_tbl_Kala.Text = Global_ID_tbl_Kala.ToString();
                    cmbKala.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                }
                Call_Search_Page = true;
                #endregion
            }
            private void cmbKala_TextChanged(object sender, EventArgs e)
            {
                #region عبور شماره حساب به جستجو
                // Skips the dialog while a handler is writing cmbKala.Text itself. Otherwise each
                // such write would reopen the search.
                if (Call_Search_Page == false)
                    return;

                Global_ID_tbl_Kala = long.Parse(txtID_tbl_Kala.Text);
                // Unlike the Space and drop-down paths, the typed text is passed as the search
                // filter. For example, typing "ab" opens the dialog pre-filtered on "ab".
                Global_Search_Str = cmbKala.Text.Trim();

                frmSearch_Select_Kala ser = new frmSearch_Select_Kala("tbl_Kala");
                Point p = new Point(cmbKala.Left - 400, cmbKala.Top - ser.Height);
                Point pFormStoreShVrd = PointToScreen(p);
                ser.Location = pFormStoreShVrd;
                ser.ShowDialog();

                // Set to false before the text is written back, because that write raises
                // TextChanged again. It is restored to true once the write is done.
                Call_Search_Page = false;
                if (Global_ID_tbl_Kala == 0)
                {
                    txtID_tbl_Kala.Text = Global_ID_tbl_Kala.ToString();
                    cmbKala.Text = "";
                }
                else
                {
                    dtSearch = ReCreate_Bah_class.select("select Name_Kala from tbl_Kala" + " where ID_tbl_Kala" + "=" + Global_ID_tbl_Kala.ToString());
                    txtID_tbl_Kala.Text = Global_ID_tbl_Kala.ToString();
                    cmbKala.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                }
                Call_Search_Page = true;
                #endregion
            }
            #endregion

            private void chkAll_Kala_CheckedChanged(object sender, EventArgs e)
            {
                // Unchecked means a single product is wanted, so the product combo is enabled only
                // then.
                if (chkAll_Kala.Checked == true)
                    cmbKala.Enabled = false;
                else
                    cmbKala.Enabled = true;
            }
            private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
            {
                // Writes the 1-based row number into column 0 each time a cell is formatted, so
                // row index 0 shows 1. The numbers follow the current display order after sorting
                // or deletion.
                dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            }
            private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                try
                {
                    // Header clicks (RowIndex -1) and an empty grid are ignored.
                    if (dg.Rows.Count <= 0 || e.RowIndex < 0)
                        return;

                    // Re-reads the record by ID so a row already deleted from another form is
                    // reported instead of acted on.
                    dtSearch = ReCreate_Bah_class.select("select ID_tbl_ReC_Bah from tbl_ReC_Bah where ID_tbl_ReC_Bah=" + dg["ID_tbl_ReC_Bah", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".ردیف انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    #region چک کردن اینکه سال مالی بسته شده و ایراد باز شود
                    // These year-closing checks run on any cell click, not only on the delete
                    // column. A click therefore shows the closing message whenever such a document
                    // exists.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSandog");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion

                    #region چک کردن اینکه عملیات بستن حسابهای سود و زیانی صورت گرفته باشد
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                                                            "Call_Sanad_By_Type1",
                                                                             0,
                                                                             Global_ID_tbl_SalMaly,
                                     "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                                                "frmSandog");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".عملیات بستن حسابهای سود و زیانی صورت گرفته است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    #endregion

                    // Only a click on the clmDel image cell leads to deletion. The permission is
                    // checked again here because the grid stays usable without it.
                    if (dg["clmDel", dg.CurrentRow.Index].Selected)
                    {
                        DataRow dr = userr_class.GetUserPermission("itmReCreate_Bah_Kala");
                        if (dr == null)
                        {
                            MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف محاسبه بهای تمام شده را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }


                        DialogResult result = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (result == DialogResult.No)
                        {
                            // Second existence check, now also limited to the current fiscal year,
                            // made after the confirmation dialog since the record may have gone
                            // while it was open.
                            dtSearch = ReCreate_Bah_class.select("select ID_tbl_ReC_Bah from tbl_ReC_Bah where ID_tbl_ReC_Bah=" + dg["ID_tbl_ReC_Bah", dg.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, ".بهای تمام شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }


                            // Numbers every tbl_ReC_Bah row, across all fiscal years, in ID order.
                            dtSearch = ReCreate_Bah_class.select(@"select ID_tbl_ReC_Bah,
                                                               ROW_NUMBER() over(order by ID_tbl_ReC_Bah) as roww
                                                               from tbl_ReC_Bah");
                            for (int i = 0; i < dtSearch.Rows.Count; i++)
                            {
                                // Only the record with the highest ID may be deleted. With IDs 3,
                                // 7 and 9 numbered 1, 2 and 3, choosing 7 (row 2, not the last row
                                // 3) is refused, while choosing 9 passes.
                                if (int.Parse(dtSearch.Rows[i]["roww"].ToString()) != int.Parse(dtSearch.Rows[dtSearch.Rows.Count - 1]["roww"].ToString()) && dtSearch.Rows[i]["ID_tbl_ReC_Bah"].ToString() == dg["ID_tbl_ReC_Bah", dg.CurrentRow.Index].Value.ToString().Trim())
                                {
                                    MsgBox.ShowMessage(0, ".بهای تمام شده بعد از این تعریف شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                            }

                            // Deletion is keyed only by the grid's ID value, set on the class
                            // field before Delete is called.
                            ReCreate_Bah_class._ID_tbl_ReC_Bah = int.Parse(dg["ID_tbl_ReC_Bah", dg.CurrentRow.Index].Value.ToString());
                            ReCreate_Bah_class.Delete();

                            //.......................ذخیره عمیلات در الگ
                            log_class._Log_Description += "*حذف محاسبه بهای تمام شده کالا*" + Environment.NewLine;
                            // The log text is built from the grid cells before the row is removed,
                            // because the lines after it take the row away.
                            log_class._Log_Description += "نوع : " + dg["Type_ReC_Bah", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ شروع : " + dg["Begin_Date", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "تاریخ پایان : " + dg["End_Date", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            // The creating-user line reads the first row of dtPermissionUser,
                            // which this form does not fill itself.
                            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dtPermissionUser.Rows[0]["Username"].ToString();
                            log_class._Form_Name = "فرم محاسبه بهای تمام شده";
                            log_class.insert();
                            DataGridViewRow dgr = dg.Rows[dg.CurrentRow.Index];
                            // Removes the row at once, and the Clear_TextBoxes call below reloads
                            // the list. That reload also moves the proposed start date back to the
                            // day after the new latest End_Date.
                            dg.Rows.Remove(dgr);

                            Clear_TextBoxes();
                        }
                    }
                }
                catch (Exception ex)
                {
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            bool Check_TextBoxs()
            {
                try
                {
                    // Checks run in this order, and the first failure shows a message, focuses the
                    // offending box where it applies and returns false. Later checks assume the
                    // dates already passed the earlier ones.
                    if (tarikh_shamsi.Check_Date(txtBegin_Date.Text) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ شروع نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtBegin_Date.Focus();
                        txtBegin_Date.SelectAll();
                        return false;
                    }

                    // Both dates must lie inside the current fiscal year, not just be valid
                    // calendar dates.
                    if (tarikh_shamsi.Check_Date_With_SalMaly(txtBegin_Date.Text) == false)
                    {
                        MsgBox.ShowMessage(0, "!تاریخ شروع در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtBegin_Date.Focus();
                        txtBegin_Date.SelectAll();
                        return false;
                    }

                    if (tarikh_shamsi.Check_Date(txtEnd_Date.Text) == false)
                    {
                        MsgBox.ShowMessage(0, ".تاریخ پایان نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtEnd_Date.Focus();
                        txtEnd_Date.SelectAll();
                        return false;
                    }

                    if (tarikh_shamsi.Check_Date_With_SalMaly(txtEnd_Date.Text) == false)
                    {
                        MsgBox.ShowMessage(0, "!تاریخ پایان در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtEnd_Date.SelectAll();
                        return false;
                    }

                    // The arguments are end first, then begin. A false result means the end date
                    // falls before the start date.
                    if (tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtEnd_Date.Text, txtBegin_Date.Text) == false)
                    {
                        MsgBox.ShowMessage(0, "!تاریخ پایان از تاریخ شروع کوچکتر وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtEnd_Date.Focus();
                        return false;
                    }


                    #region چک کردن اینکه موجودی کالا بعد از حواله گردانی و یا حواله خروج منفی نشده باشد
                    // The chkMnd_Kala_From_Rasid_Havale setting picks the stock procedure:
                    // Proc_Mnd_Kala when false, Proc_Mnd_Kala1 when true. Both calls take the same
                    // arguments.
                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()) == false)
                    {
                        // Builds the date range as quoted text, for example '1402/07/01' AND
                        // '1402/07/30', followed by "@frmReCreate_Bah_Kala". Sql_Text doubles any
                        // quote in the dates.
                        string StrBegin_Date_event = "'" + Sql_Text(txtBegin_Date.Text) + "' AND '" + Sql_Text(txtEnd_Date.Text) + "'";
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", 0, 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "Check_Mnd_Befor_End", StrBegin_Date_event + "@frmReCreate_Bah_Kala");
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            // Stops at the first product whose stock figure is below zero and
                            // names it. A zero stock passes.
                            if (double.Parse(dtSearch.Rows[i]["Mnd_Kala"].ToString()) < 0)
                            {
                                MsgBox.ShowMessage(0, " ادامه عملیات امکان پذیر نمی باشد موجودی کالای " + dtSearch.Rows[i]["Name_Kala"].ToString() + " منفی می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        string StrBegin_Date_event = "'" + Sql_Text(txtBegin_Date.Text) + "' AND '" + Sql_Text(txtEnd_Date.Text) + "'";
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", 0, 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "Check_Mnd_Befor_End", StrBegin_Date_event + "@frmReCreate_Bah_Kala");
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            if (double.Parse(dtSearch.Rows[i]["Mnd_Kala"].ToString()) < 0)
                            {
                                MsgBox.ShowMessage(0, " ادامه عملیات امکان پذیر نمی باشد موجودی کالای " + dtSearch.Rows[i]["Name_Kala"].ToString() + " منفی می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                    #endregion

                    #region چک کردن اینکه سال مالی بسته شده و ایراد باز شود
                    // The same two year-closing checks as Load and dg_CellClick, repeated here so
                    // a closing made while the form was open is still caught.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmEntegal_Beyn_Anbar");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    #endregion

                    #region چک کردن اینکه عملیات بستن حسابهای سود و زیانی صورت گرفته باشد
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                                                                            "Call_Sanad_By_Type1",
                                                                             0,
                                                                             Global_ID_tbl_SalMaly,
                                     "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                                                "frmEntegal_Beyn_Anbar");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    #endregion

                    #region چک کردن وجود سند دائمی
                    // Refuses the range when any tbl_S1 document of this fiscal year with
                    // Vazyat_S1 equal to the permanent status is dated between the two dates, ends
                    // included.
                    dtSearch = s2_class.select(@"select * from tbl_S1
                                           where Vazyat_S1=N'دائم' and
                                           ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " and (Date_S1 between'" + Sql_Text(txtBegin_Date.Text) + "' AND '" + Sql_Text(txtEnd_Date.Text) + "')");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".در محدوده تعیین شده سند دائمی به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    #endregion

                    // Reached only when every check above has passed.
                    return true;
                }
                catch (Exception ex)
                {
                    // Any exception during the checks is shown and counted as a failed check.
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
            }

            private static string Sql_Text(string value)
            {
                // Doubles each single quote so the value can sit inside a quoted SQL literal: a'b
                // becomes a''b, and null becomes an empty string.
                return (value ?? "").Replace("'", "''");
            }

        }
    }
}
