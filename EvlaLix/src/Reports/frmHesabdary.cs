/*
 * Collects filter criteria for one accounting report, chosen by the key passed to the constructor,
 * and turns them into a query whose rows feed a report window. Load shows one of three filter
 * lists and removes the items that report does not use. Each list handler saves the boxes into
 * JugArr under the previously selected item, then loads the newly selected item's row;
 * Old_Item_Selected is the one field all three lists share for this. The report button flushes the
 * screen once more, calls one Create_* builder that reads only JugArr and writes Where, Where1,
 * the date fields or arr, and then hands dtSearch to frmReport_Factor or frmReport. Builders
 * either run a select through S1_class or call a procedure wrapper on
 * GlobalVars.Exec_Proc_Func_Sql_class with the fiscal-year ID, while small handlers limit the
 * number boxes to digits, fill or clear date boxes and start the report designer for the current
 * key.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmHesabdary : Form
    {
        /// <summary>
        /// Runs the plain select statements built in this form: the user list, the
        /// chart-of-accounts rows in tbl_Sarfasl and the fiscal-year rows in tbl_SalMaly. The book,
        /// voucher and statement reports go through GlobalVars.Exec_Proc_Func_Sql_class instead.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class S1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Used only by the three date buttons, which write the text its miladi_to_shamsi method
        /// returns for DateTime.Now into a date box.
        /// </summary>
        ShamsiDate Shamsi_Date = new ShamsiDate();
        Number_To_Harf_Class Number_To_Horof = new Number_To_Harf_Class();
        /// <summary>
        /// Data source of cmbUser. Its ID_tbl_Users column is the combo's value, and that value,
        /// turned to text, is what the issuer row JugArr[8][1] stores.
        /// </summary>
        System.Data.DataTable dtUsers = new System.Data.DataTable();
        /// <summary>
        /// The table every report case hands to its report window. Each builder replaces it when
        /// its query returns. When a builder throws before that assignment, its catch shows the
        /// message and the earlier table stays, so the click handler then counts the rows of that
        /// earlier table. The comparative builders also use it for the fiscal-year list before
        /// their final call overwrites it.
        /// </summary>
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        /// <summary>
        /// Each row holds the criterion values of one filter item, and each row has four slots.
        /// Which item owns which row depends on the list in use. In ListHesab_List, rows 0 to 7 are
        /// the name and code of tafsil, moein, koll and group, in that order. In
        /// ListDafater_Hesabdary, rows 0 to 6 are name, code, description, voucher number, debit,
        /// credit and date. In ListSanad, rows 0 to 8 follow the item order of that list. The
        /// Create_* methods read only this array, never the text boxes.
        /// </summary>
        string[][] JugArr = new string[26][];

        /// <summary>
        /// Fragment text appended after a fixed condition. It is built as a run of pieces such as
        /// AND(Number_S1&gt;=10) with no separators, so an empty string means no extra condition.
        /// The comparative and balance-sheet builders reuse it for '@'-separated date fields, the
        /// three-year builder for its two filters joined by '@', and the voucher builder adds an
        /// order clause to its end.
        /// </summary>
        string Where = "";
        /// <summary>
        /// Second fragment string, used where a report filters on two levels. The list builders put
        /// parent-level criteria here for the CTE anchor, and the three-year builder puts koll
        /// criteria here. The click handler reads it after the three-year builder to decide whether
        /// a koll criterion was given.
        /// </summary>
        string Where1 = "";

        /// <summary>
        /// Text of the item whose values the boxes show right now. The save step of each list
        /// handler uses it to pick the row to write back, and it takes the new item's text only
        /// after the load step. It starts empty, so the first save after the form opens copies
        /// nothing.
        /// </summary>
        string Old_Item_Selected = "";
        /// <summary>
        /// Also names the report file the edit button looks for: a key such as Daftar_Koll becomes
        /// the search text Daftar_Koll.rpt.
        /// </summary>
        string Type_Call_This_Page;
        string Type_Call_This_Page_Persian;
        /// <summary>
        /// Extra texts handed to frmReport. Of its 35 slots, the builders and click cases set only
        /// slots 0 to 2. The array lives as long as the form, so a slot written by one run keeps
        /// its value in later runs that do not write it. For example, after a comparative run, a
        /// balance-sheet run still carries the previous-year title in slot 2.
        /// </summary>
        string[] arr = new string[35];

        /// <summary>
        /// Loop counter shared by Load and every Create_* item loop. Each use sets it at the start
        /// of its own loop, and no loop body calls a method that loops on it. The two comparative
        /// builders declare their own loop variable instead.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Together with Date2, holds the range for the profit and loss report, and a bound that is
        /// not set stays empty. The comparative builders also use both fields as scratch space for
        /// the current and previous year bounds.
        /// </summary>
        string Date1 = "";
        string Date2 = "";
        /// <summary>
        /// Type_Call_This_Page picks the report and the filter list in Load and in the report
        /// button. The Persian text only goes into the window title.
        /// </summary>
        public frmHesabdary(string Type_Call_This_Page1,string Type_Call_This_Page_Persian1)
        {
            Type_Call_This_Page = Type_Call_This_Page1;
            Type_Call_This_Page_Persian = Type_Call_This_Page_Persian1;
            // Creates the controls, including the three filter lists. Load, which runs when the
            // form is shown, removes items from those lists for each report.
            InitializeComponent();
        }
        /// <summary>
        /// Prepares the form for the report named by Type_Call_This_Page. It fills the user combo,
        /// sets every JugArr slot and brings forward the one filter list and panel that report
        /// uses. All of these steps sit in one try block, so an exception at any step skips every
        /// later step and only shows its text.
        /// </summary>
        private void frmHesabdary_Load(object sender, EventArgs e)
        {
            try
            {
                // The edit button is disabled in the designer and becomes available only when this
                // setting reads "True". Any text Convert.ToBoolean cannot parse throws here, and
                // the catch then skips the rest of Load.
                if(Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkEdit_Prints"].ToString())) tolBtn_Edit.Enabled = true;
                // The designer title keeps its text and gets " _ " plus the Persian report name
                // added to the end, so each report opens with its own caption.
                this.Text = this.Text + " _ " + Type_Call_This_Page_Persian;

                // All rows of tbl_Users are read with no condition, so every user appears in the
                // issuer combo. The combo shows Username and returns ID_tbl_Users as its value.
                dtUsers = S1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // Setting SelectedIndex to 0 needs at least one row in tbl_Users; with no rows it
                // throws, and the catch below skips the rest of the setup.
                cmbUser.SelectedIndex = 0;

                // All 26 rows get a four-slot array, though the lists here use only rows 0 to 8.
                // Any builder index below 26 therefore never meets a null row.
                for (i = 0; i < JugArr.Length; i++)
                {
                    JugArr[i] = new string[4];
                }

                // new string[4] holds nulls. Every slot is set to an empty string so the .Trim()
                // calls in the query builders and the text-box assignments never meet a null.
                for (i = 0; i < JugArr.Length; i++)
                {
                    // The inner bound of 4 must match the slot count created just above. A larger
                    // bound would throw IndexOutOfRangeException, and a smaller one would leave
                    // nulls for the Trim calls to meet.
                    for (int j = 0; j < 4; j++)
                    {
                        JugArr[i][j] = "";
                    }
                }
              

                // Each report shows only the filter items that apply to it by removing the rest
                // from the shared list. The remaining item order sets the order in which the
                // builders add their conditions.
                switch (Type_Call_This_Page)
                {
                    // The group list keeps only the group name and code items, so its builder
                    // reads only rows 6 and 7.
                    case "Group_List":
                        // BringToFront puts this list and the string panel at the top of the
                        // z-order, over the other lists and panels.
                        ListHesab_List.BringToFront();
                        Pnl_Str.BringToFront();

                        // Remove matches by item text, so each literal must equal a list item
                        // exactly. ObjectCollection.Remove ignores a text that is not in the list,
                        // so a mismatch leaves the item visible without any error.
                        ListHesab_List.Items.Remove("کد حساب کل");
                        ListHesab_List.Items.Remove("نام حساب کل");
                        ListHesab_List.Items.Remove("کد حساب معین");
                        ListHesab_List.Items.Remove("نام حساب معین");
                        ListHesab_List.Items.Remove("کد حساب تفصیل");
                        ListHesab_List.Items.Remove("نام حساب تفصیل");
                        // Setting SelectedIndex already raises SelectedIndexChanged. The direct
                        // call after it runs the handler a second time: it saves the boxes into
                        // the same row and loads them again, so the state stays the same.
                        ListHesab_List.SelectedIndex = 0;
                        ListHesab_List_SelectedIndexChanged(null,null);
                        break;

                    // The koll list keeps the koll items, rows 4 and 5, and the group items, rows
                    // 6 and 7. The group pair becomes the parent filter in Where1.
                    case "Koll_List":
                        ListHesab_List.BringToFront();
                        Pnl_Str.BringToFront();

                        ListHesab_List.Items.Remove("کد حساب معین");
                        ListHesab_List.Items.Remove("نام حساب معین");
                        ListHesab_List.Items.Remove("کد حساب تفصیل");
                        ListHesab_List.Items.Remove("نام حساب تفصیل");
                        ListHesab_List.SelectedIndex = 0;
                        ListHesab_List_SelectedIndexChanged(null, null);
                        break;

                    // The moein list keeps the moein items, rows 2 and 3, and the koll items, rows
                    // 4 and 5, which become the parent filter.
                    case "Moein_List":
                        ListHesab_List.BringToFront();
                        Pnl_Str.BringToFront();

                        ListHesab_List.Items.Remove("کد حساب گروه");
                        ListHesab_List.Items.Remove("نام حساب گروه");
                        ListHesab_List.Items.Remove("کد حساب تفصیل");
                        ListHesab_List.Items.Remove("نام حساب تفصیل");
                        ListHesab_List.SelectedIndex = 0;
                        ListHesab_List_SelectedIndexChanged(null, null);
                        break;

                    // The tafsil list keeps the tafsil items, rows 0 and 1, and the moein items,
                    // rows 2 and 3, which become the parent filter.
                    case "Tafsil_List":
                        ListHesab_List.BringToFront();
                        Pnl_Str.BringToFront();

                        ListHesab_List.Items.Remove("کد حساب گروه");
                        ListHesab_List.Items.Remove("نام حساب گروه");
                        ListHesab_List.Items.Remove("کد حساب کل");
                        ListHesab_List.Items.Remove("نام حساب کل");
                        ListHesab_List.SelectedIndex = 0;
                        ListHesab_List_SelectedIndexChanged(null, null);
                        break;

                    // The three-year report keeps the tafsil, moein and koll items, rows 0 to 5,
                    // and drops only the group pair. At report time the koll pair must hold a
                    // value, or the click handler refuses to run.
                    case "Koll_Moein_Tafsil_For_3Years":
                        ListHesab_List.BringToFront();
                        Pnl_Str.BringToFront();

                        ListHesab_List.Items.Remove("کد حساب گروه");
                        ListHesab_List.Items.Remove("نام حساب گروه");
                        ListHesab_List.SelectedIndex = 0;
                        ListHesab_List_SelectedIndexChanged(null, null);
                        break;

                    // The book reports keep the whole list, so the name, code, description,
                    // number, debit, credit and date items can all be filled. Each builder maps
                    // these items onto its own columns.
                    case "Daftar_Rozname":
                    case "Daftar_Rozname1":
                    case "Daftar_Rozname_Koll":
                    case "Daftar_Koll":
                    case "Daftar_Koll1":
                    case "Daftar_Moein":
                    case "Moein_Tafsil_Tjm":
                    case "Daftar_Moein_Tafsil":
                    case "Daftar_Tafsil":
                        ListDafater_Hesabdary.BringToFront();
                        Pnl_Str.BringToFront();
                        
                        ListDafater_Hesabdary.SelectedIndex = 0;
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        break;


                    // The four voucher reports share ListSanad and open on the radio panel,
                    // because status, the first item of that list, uses radios.
                    case "Sanad1":
                    case "Sanad2":
                    case "Sanad3":
                    case "Sanad4":
                        ListSanad.BringToFront();
                        Pnl_Rdo.BringToFront();

                        // The status radios start with rdo3 ("همه", all) checked, the same as the
                        // designer default. The stored values are "True"/"False" strings because
                        // the ListSanad handler reads them back with Convert.ToBoolean.
                        JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True";
                        // There are only three status choices, so the fourth radio is hidden. The
                        // ListSanad handlers hide it again each time the status item is shown or
                        // saved.
                        rdo4.Visible = false;

                        // The issuer row starts unchecked with a user ID of "1". The ListSanad
                        // handler runs int.Parse on this slot, and int.Parse would throw on the
                        // empty string that every other slot holds.
                        JugArr[8][0] = "False"; JugArr[8][1] = "1";
                        
                        ListSanad.SelectedIndex = 0;
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        break;
                    // Profit and loss keeps only the date item and shows the date panel. Its
                    // builder turns that row into two plain date strings, not a fragment.
                    case "Sod_Ziyan":

                        ListDafater_Hesabdary.BringToFront();
                        Pnl_Date.BringToFront();

                        // Six of the seven book items are removed here and the date item stays.
                        // The same literals must match the list texts exactly, as for the account
                        // list.
                        ListDafater_Hesabdary.Items.Remove("بستانکار");
                        ListDafater_Hesabdary.Items.Remove("بدهکار");
                        ListDafater_Hesabdary.Items.Remove("شماره سند");
                        ListDafater_Hesabdary.Items.Remove("شرح سند");
                        ListDafater_Hesabdary.Items.Remove("کد حساب");
                        ListDafater_Hesabdary.Items.Remove("نام حساب");
                        // After the removals only "تاریخ" (date) is left in the list, so index 0
                        // is the date item.
                        ListDafater_Hesabdary.SelectedIndex = 0;
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        // These defaults must come after the handler call. The handler fills the
                        // date boxes from the still-empty row 6, which would erase them. Set here,
                        // they are copied into row 6 by the save step of the next item change or
                        // report click.
                        txtDate_Bozorgtar.Text = GlobalVars.Global_BeginDate_SalMaly;
                        txtDate_Kochektar.Text = GlobalVars.Global_EndDate_SalMaly;
                        break;


                    // The balance sheet uses the same date-only setup and fiscal-year defaults as
                    // profit and loss. Its builder, though, keeps the dates in locals and writes
                    // them into the '@' layout.
                    case "Tarazname":

                        ListDafater_Hesabdary.BringToFront();
                        Pnl_Date.BringToFront();

                        ListDafater_Hesabdary.Items.Remove("بستانکار");
                        ListDafater_Hesabdary.Items.Remove("بدهکار");
                        ListDafater_Hesabdary.Items.Remove("شماره سند");
                        ListDafater_Hesabdary.Items.Remove("شرح سند");
                        ListDafater_Hesabdary.Items.Remove("کد حساب");
                        ListDafater_Hesabdary.Items.Remove("نام حساب");
                        ListDafater_Hesabdary.SelectedIndex = 0;
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        txtDate_Bozorgtar.Text = GlobalVars.Global_BeginDate_SalMaly;
                        txtDate_Kochektar.Text = GlobalVars.Global_EndDate_SalMaly;
                        break;


                    // Every filter item is removed and every panel is hidden. These reports take
                    // their dates only from the current and previous fiscal years, not from user
                    // input.
                    case "Sod_Ziyan_Mogayesei":
                    case "SoldalinName_Mogayesei":

                        // The list is brought forward but emptied below, so the window shows no
                        // filter. The report button then runs with the fiscal-year dates only.
                        ListDafater_Hesabdary.BringToFront();
                        
                        // The date item goes too; the profit and loss and balance-sheet setups
                        // keep it.
                        ListDafater_Hesabdary.Items.Remove("تاریخ");
                        ListDafater_Hesabdary.Items.Remove("بستانکار");
                        ListDafater_Hesabdary.Items.Remove("بدهکار");
                        ListDafater_Hesabdary.Items.Remove("شماره سند");
                        ListDafater_Hesabdary.Items.Remove("شرح سند");
                        ListDafater_Hesabdary.Items.Remove("کد حساب");
                        ListDafater_Hesabdary.Items.Remove("نام حساب");

                        // With the list emptied, SelectedItem is null, so the list handlers return
                        // at once for these reports.
                        Pnl_Date.Visible = false;
                        Pnl_Rdo.Visible = false;
                        Pnl_Str.Visible = false;
                        Pnl_Number.Visible = false;
                        Pnl_User.Visible = false;

                        break;


                    // Any other key leaves the lists and panels as the designer arranged them. The
                    // report button's switch has no default either, so for such a key it does
                    // nothing.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with the exception text in a right-aligned box. The form stays
                // open and keeps whatever state was set before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// The user combo is enabled only while the check box is ticked, the same state that
        /// decides whether the issuer condition is applied.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
        }

        /// <summary>
        /// Each case first flushes the visible boxes into JugArr, then builds dtSearch, then opens
        /// the report. The empty-result warning is shown instead of an empty report.
        /// </summary>
        private void tolBtn_Report_Click(object sender, EventArgs e)
        {
            try
            {
                // Each case label must equal one of the keys Load prepares. Each case runs the
                // handler of the list that key uses, so the save step writes the values on screen
                // into the matching rows before the builder reads them.
                switch (Type_Call_This_Page)
                {
                    case "Group_List":
                        // The query builders read JugArr, not the boxes. Running the handler first
                        // copies whatever is typed in the visible panel into its row. Without this
                        // call, edits to the item currently on screen would be ignored.
                        ListHesab_List_SelectedIndexChanged(null,null);
                        Create_Group_List_Query();
                        // The report opens only when the builder returned at least one row. The
                        // last argument is the report key, here the same as the case label.
                        // ShowDialog keeps this form waiting until the report window closes.
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "چاپ لیست حسابهای گروه","لیست حسابهای گروه", "", "Group_List").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                        
                    // Koll list: the flush covers both the koll items and the group items, since
                    // both live in ListHesab_List for this key.
                    case "Koll_List":
                        ListHesab_List_SelectedIndexChanged(null, null);
                        Create_Koll_List_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "چاپ لیست حسابهای کل","لیست حسابهای کل", "", "Koll_List").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // Moein list: the builder filters the level-3 rows by moein criteria and their
                    // level-2 parents by koll criteria.
                    case "Moein_List":
                        ListHesab_List_SelectedIndexChanged(null, null);
                        Create_Moein_List_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "چاپ لیست حسابهای معین","لیست حسابهای معین", "", "Moein_List").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Tafsil list: the builder filters the level-4 rows by tafsil criteria and
                    // their level-3 parents by moein criteria.
                    case "Tafsil_List":
                        ListHesab_List_SelectedIndexChanged(null, null);
                        Create_Tafsil_List_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "چاپ لیست حسابهای تفصیل","لیست حسابهای تفصیل", "", "Tafsil_List").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Journal book: the name and code criteria are matched on Name_Hst_S2 and
                    // Code_Hst_S2, and the procedure gets the key Daftar_Rozname.
                    case "Daftar_Rozname":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Daftar_Rozname_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارش دفتر روزنامه", "", "", "Daftar_Rozname").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Second journal layout: the same filter as Daftar_Rozname, with
                    // Daftar_Rozname1 as the key for both the procedure and the report window.
                    case "Daftar_Rozname1":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Daftar_Rozname1_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارش دفتر روزنامه", "", "", "Daftar_Rozname1").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Journal at koll level: the name and code criteria are tested against the
                    // chart columns Name_Hesab_Sarfasl and Code_Hesab_Sarfasl.
                    case "Daftar_Rozname_Koll":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Daftar_Rozname_Koll_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارش دفتر روزنامه چهار ستونی در سطح کل", "", "", "Daftar_Rozname_Koll").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // General ledger: the builder matches the name on Name_HsMt_S2 and the code on
                    // Code_HsKt_S2, and always sends the key Daftar_Koll to the procedure.
                    case "Daftar_Koll":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Daftar_Koll_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارش دفتر کل", "", "", "Daftar_Koll").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // This case uses the same query as Daftar_Koll; only the title and the report
                    // key passed on are different.
                    case "Daftar_Koll1":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Daftar_Koll_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارش دفتر کل خلاصه", "", "", "Daftar_Koll1").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Moein ledger: the name and code criteria go to Name_HsMt_S2 and
                    // Code_HsMt_S2.
                    case "Daftar_Moein":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Daftar_Moein_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارش دفتر معین", "", "", "Daftar_Moein").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Moein-tafsil ledger: the same filter as the moein ledger, with the key
                    // Daftar_Moein_Tafsil given to the procedure.
                    case "Daftar_Moein_Tafsil":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Daftar_Moein_Tafsil_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارش دفتر معین-تفصیل", "", "", "Daftar_Moein_Tafsil").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Cumulative moein-tafsil report: its builder calls Gardesh with Proc_Gardesh,
                    // not Dafater_Hesabdary.
                    case "Moein_Tafsil_Tjm":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Daftar_Moein_Tafsil_Tjm_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارش دفتر معین-تفصیل بصورت تجمیعی", "", "", "Moein_Tafsil_Tjm").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Tafsil ledger: the name and code criteria go to Name_Hst_S2 and Code_Hst_S2,
                    // with the key Daftar_Tafsil.
                    case "Daftar_Tafsil":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Daftar_Tafsil_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارش دفتر تفصیل", "", "", "Daftar_Tafsil").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    // Voucher print: this case and the next three run the same builder and the
                    // same procedure key. Only the title and the report key, Sanad1_Group to
                    // Sanad4_Group, differ.
                    case "Sanad1":
                        // Flushes the voucher item on screen into its row. For the status item
                        // this saves the radio states; for the issuer item it saves the check and
                        // the chosen user.
                        ListSanad_SelectedIndexChanged(null, null);
                        Create_Sanad_Query();

                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "چاپ سند", "", "", "Sanad1_Group").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        break;
                    case "Sanad2":
                        ListSanad_SelectedIndexChanged(null, null);
                        Create_Sanad_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "چاپ سند به ترتیب معین-تفصیل", "", "", "Sanad2_Group").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case "Sanad3":
                        ListSanad_SelectedIndexChanged(null, null);
                        Create_Sanad_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "چاپ سند به ترتیب کل-معین-تفصیل", "", "", "Sanad3_Group").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case "Sanad4":
                        ListSanad_SelectedIndexChanged(null, null);
                        Create_Sanad_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "چاپ سند به ترتیب گروه-کل-معین-تفصیل", "", "", "Sanad4_Group").ShowDialog(); else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Profit and loss opens frmReport, not frmReport_Factor, and passes its texts
                    // through arr.
                    case "Sod_Ziyan":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Sod_Ziyan_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            arr[0] = "گزارش صورتحساب سود و زیان";
                            // Date2 is the field the builder set. It holds the exact date, or else
                            // the upper bound, or an empty string when only a lower bound was
                            // given.
                            arr[1] = Date2;
                            new frmReport(dtSearch, arr,"Sod_Ziyan").ShowDialog();
                        } else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // Comparative profit and loss: its builder ignores the filter boxes and takes
                    // both years from the fiscal-year table.
                    case "Sod_Ziyan_Mogayesei":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        CreateSod_Ziyan_Mogayesei_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Only slot 0 is set here. Slots 1 and 2, the two year titles, were
                            // written by the builder just before.
                            arr[0] = "صورت سود و زیان مقایسه با سال قبل";
                            new frmReport(dtSearch, arr, "Sod_Ziyan_Mogayesei").ShowDialog();
                        } else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;

                    case "Tarazname":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        // The builder fills dtSearch, and fills arr[1] from its own local end
                        // date, before the title goes into slot 0.
                        Create_Tarazname_Query();
                        arr[0] = "گزارش ترازنامه";
                        // Unlike most cases, this report opens without first checking whether any
                        // rows came back.
                        new frmReport(dtSearch,arr, "Tarazname").ShowDialog();
                        break;
                    // Comparative balance sheet: it shares the title text of the balance sheet
                    // and, like it, opens without a row-count check. Slots 1 and 2 hold the two
                    // year titles from the builder.
                    case "SoldalinName_Mogayesei":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_SoldalinName_Mogayesei_Query();
                        arr[0] = "گزارش ترازنامه";
                        new frmReport(dtSearch, arr, "SoldalinName_Mogayesei").ShowDialog();
                        break;

                    case "Koll_Moein_Tafsil_For_3Years":
                        ListHesab_List_SelectedIndexChanged(null, null);
                        // This builder only assembles Where and Where1 and runs no query. The
                        // dtSearch handed on below is therefore the table left by an earlier run
                        // in this form, or the empty table created with the form.
                        Create_Koll_Moein_Tafsil_For_3Years_Query();

                        // This report refuses to run without a koll criterion. Where1 is empty
                        // exactly when no koll name or code box had text.
                        if (Where1 == "")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب کل مشخص نشده است", "هشدار",
                                                "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Where, which holds both filter parts joined by "@", is passed as the
                        // third argument in place of a title.
                        new frmReport_Factor(dtSearch, "مانده حساب کل-معین-تفصیل با مقایسه سالهای قبلی",
                            Where, "", "Koll_Moein_Tafsil_For_3Years").ShowDialog();
                        break;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void tolBtn_Nemodar_Click(object sender, EventArgs e)
        {

        }

        private void tolBtn_info_Click(object sender, EventArgs e)
        {

        }

        private void tolBtn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape closes the form even while a text box has
        /// focus. With ControlBox off, this and the exit button are the ways to close.
        /// </summary>
        private void frmHesabdary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Restores the selected item's stored criteria into the string panel. It must run only
        /// after the previous item has been saved.
        /// </summary>
        private void ListHesab_List_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListHesab_List.SelectedItem == null)
                    return;
                // Save before load. The boxes still show the item that was selected before, so
                // they must be copied back into that item's row before the new item's row is
                // written into them. With the two steps swapped, the new item's values would
                // overwrite the old item's row and the old edits would be lost.
                Load_Hesab_List_Old_Item_Selected(Old_Item_Selected);

                // Only the eight account item texts are recognised. Any other text leaves the
                // panel and boxes as they were, yet it still becomes Old_Item_Selected below.
                switch (ListHesab_List.SelectedItem.ToString())
                {
                    // Each case fills the four string boxes from the four slots of its row, in the
                    // order the builders read them: equal, starts with, contains, pattern.
                    case "نام حساب تفصیل":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[0][0];
                        txtStr_Entebag_Aval.Text = JugArr[0][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[0][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[0][3];
                        break;
                    // Row 1 holds the tafsil code criteria. Together with row 0, it is read only
                    // by the tafsil list builder and the three-year builder.
                    case "کد حساب تفصیل":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;
                    // Rows 2 and 3, the moein pair, become Where in the moein list and the
                    // three-year report, and become the parent filter Where1 in the tafsil list.
                    case "نام حساب معین":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                        break;
                    case "کد حساب معین":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[3][0];
                        txtStr_Entebag_Aval.Text = JugArr[3][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[3][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[3][3];
                        break;
                    // Rows 4 and 5, the koll pair, become Where in the koll list, and Where1 in
                    // both the moein list and the three-year report.
                    case "نام حساب کل":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[4][0];
                        txtStr_Entebag_Aval.Text = JugArr[4][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[4][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[4][3];
                        break;
                    case "کد حساب کل":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[5][0];
                        txtStr_Entebag_Aval.Text = JugArr[5][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[5][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[5][3];
                        break;
                    // Rows 6 and 7, the group pair, become Where in the group list and Where1 in
                    // the koll list.
                    case "نام حساب گروه":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[6][0];
                        txtStr_Entebag_Aval.Text = JugArr[6][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[6][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[6][3];
                        break;
                    case "کد حساب گروه":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[7][0];
                        txtStr_Entebag_Aval.Text = JugArr[7][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[7][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[7][3];
                        break;
                }
                // One field serves all three lists. This works because only one list is in use for
                // each value of Type_Call_This_Page, even though some item texts appear in more
                // than one list.
                Old_Item_Selected = ListHesab_List.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Copies the visible boxes into the row of the item named by Old_Item_Selected1. An
        /// unknown or empty name copies nothing, which is the case on the very first selection.
        /// </summary>
        private void Load_Hesab_List_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                // Each case writes the same row its load case reads. So when item A is saved and
                // later loaded again, the boxes show exactly what was typed for A.
                switch (Old_Item_Selected1)
                {
                    case "نام حساب تفصیل":
                        // Bringing the string panel forward here changes nothing visible, because
                        // the load step that follows brings forward the panel for the new item.
                        Pnl_Str.BringToFront();
                        JugArr[0][0] = txtStr_Mosavi.Text;
                        JugArr[0][1] = txtStr_Entebag_Aval.Text;
                        JugArr[0][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[0][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد حساب تفصیل":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "نام حساب معین":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد حساب معین":
                        Pnl_Str.BringToFront();
                        JugArr[3][0] = txtStr_Mosavi.Text;
                        JugArr[3][1] = txtStr_Entebag_Aval.Text;
                        JugArr[3][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[3][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "نام حساب کل":
                        Pnl_Str.BringToFront();
                        JugArr[4][0] = txtStr_Mosavi.Text;
                        JugArr[4][1] = txtStr_Entebag_Aval.Text;
                        JugArr[4][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[4][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد حساب کل":
                        Pnl_Str.BringToFront();
                        JugArr[5][0] = txtStr_Mosavi.Text;
                        JugArr[5][1] = txtStr_Entebag_Aval.Text;
                        JugArr[5][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[5][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "نام حساب گروه":
                        Pnl_Str.BringToFront();
                        JugArr[6][0] = txtStr_Mosavi.Text;
                        JugArr[6][1] = txtStr_Entebag_Aval.Text;
                        JugArr[6][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[6][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد حساب گروه":
                        Pnl_Str.BringToFront();
                        JugArr[7][0] = txtStr_Mosavi.Text;
                        JugArr[7][1] = txtStr_Entebag_Aval.Text;
                        JugArr[7][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[7][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Rows here follow ListDafater_Hesabdary: 0 name, 1 code, 2 description, 3 voucher number,
        /// 4 debit, 5 credit, 6 date. Numeric rows use only three of their four slots.
        /// </summary>
        private void ListDafater_Hesabdary_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListDafater_Hesabdary.SelectedItem == null)
                    return;
                Load_Dafater_Hesabdary_Old_Item_Selected(Old_Item_Selected);

                // A text not listed here leaves the boxes unchanged. Old_Item_Selected still takes
                // that text, so the next save finds no matching case and copies nothing.
                switch (ListDafater_Hesabdary.SelectedItem.ToString())
                {
                    // Both labels share row 0, so a value typed under one of them shows up under
                    // the other.
                    case "نام حساب":
                    case "نام حساب کل":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[0][0];
                        txtStr_Entebag_Aval.Text = JugArr[0][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[0][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[0][3];
                        break;
                    // Both labels share row 1, in the same way as the name pair above.
                    case "کد حساب":
                    case "کد حساب کل":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;
                    // Row 2 holds the description criteria, which every book builder matches
                    // against Desc_S1.
                    case "شرح سند":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                        break;

                    // The number panel has equal, at-least and at-most boxes, and they map to
                    // slots 0, 1 and 2.
                    case "شماره سند":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[3][0];
                        txtNumber_Bozorgtar.Text = JugArr[3][1];
                        txtNumber_Kochektar.Text = JugArr[3][2];

                        break;

                    // Rows 4 and 5 hold the debit and credit criteria, which the builders compare
                    // with Bedehkar_S2 and Bestankar_S2.
                    case "بدهکار":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[4][0];
                        txtNumber_Bozorgtar.Text = JugArr[4][1];
                        txtNumber_Kochektar.Text = JugArr[4][2];

                        break;

                    case "بستانکار":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[5][0];
                        txtNumber_Bozorgtar.Text = JugArr[5][1];
                        txtNumber_Kochektar.Text = JugArr[5][2];

                        break;

                    // The date panel uses the same three-slot layout as the number panel.
                    case "تاریخ":
                        // Row 6 is read back into the three date boxes. The book builders compare
                        // it with Date_S1, and the statement builders turn it into plain date
                        // strings.
                        Pnl_Date.BringToFront();
                        txtDate_Mosavi.Text = JugArr[6][0];
                        txtDate_Bozorgtar.Text = JugArr[6][1];
                        txtDate_Kochektar.Text = JugArr[6][2];
                        break;
                }
                Old_Item_Selected = ListDafater_Hesabdary.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// The counterpart of the load switch above. Each case must write to the same row its load
        /// case reads from, or values move between items.
        /// </summary>
        private void Load_Dafater_Hesabdary_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                // The numeric and date cases write only slots 0 to 2, so slot 3 of rows 3 to 6
                // keeps the empty string set in Load.
                switch (Old_Item_Selected1)
                {
                    case "نام حساب":
                    case "نام حساب کل":
                        Pnl_Str.BringToFront();
                        JugArr[0][0] = txtStr_Mosavi.Text;
                        JugArr[0][1] = txtStr_Entebag_Aval.Text;
                        JugArr[0][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[0][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد حساب":
                    case "کد حساب کل":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "شرح سند":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    case "شماره سند":
                        Pnl_Number.BringToFront();
                        JugArr[3][0] = txtNumber_Mosavi.Text;
                        JugArr[3][1] = txtNumber_Bozorgtar.Text;
                        JugArr[3][2] = txtNumber_Kochektar.Text;

                        break;
                    case "بدهکار":
                        Pnl_Number.BringToFront();
                        JugArr[4][0] = txtNumber_Mosavi.Text;
                        JugArr[4][1] = txtNumber_Bozorgtar.Text;
                        JugArr[4][2] = txtNumber_Kochektar.Text;

                        break;
                    case "بستانکار":
                        Pnl_Number.BringToFront();
                        JugArr[5][0] = txtNumber_Mosavi.Text;
                        JugArr[5][1] = txtNumber_Bozorgtar.Text;
                        JugArr[5][2] = txtNumber_Kochektar.Text;

                        break;
                    // The date text is stored untrimmed, exactly as the box returns it. The
                    // builders trim it when they read it.
                    case "تاریخ":
                        Pnl_Date.BringToFront();
                        JugArr[6][0] = txtDate_Mosavi.Text;
                        JugArr[6][1] = txtDate_Bozorgtar.Text;
                        JugArr[6][2] = txtDate_Kochektar.Text;
                        break;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Rows here follow ListSanad: 0 status radios, 1 type, 2 description, 3 number, 4
        /// reference number, 5 amount, 6 voucher date, 7 creation date, 8 issuer.
        /// </summary>
        private void ListSanad_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListSanad.SelectedItem == null)
                    return;
                Load_Sanad_Old_Item_Selected(Old_Item_Selected);
                // The voucher list has its own load and save pair because rows 0 and 8 hold check
                // states and a combo value, not box text.
                switch (ListSanad.SelectedItem.ToString())
                {
                    // The three captions and the hidden fourth radio are set on every visit, both
                    // in this load step and in the save step. The radio panel therefore always
                    // carries the status texts while this item is shown.
                    case "وضعیت سند":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "موقت"; rdo2.Text = "دائمی";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        // The stored radio states are restored one by one. Only the stored "True"
                        // decides which radio ends up checked.
                        rdo1.Checked = Convert.ToBoolean(JugArr[0][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[0][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[0][2]);

                        break;
                    // Row 1 is the voucher type. The voucher builder matches it against Type_S1
                    // with the four-way string choice.
                    case "نوع سند":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;
                    case "شرح سند":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[2][0];
                        txtStr_Entebag_Aval.Text = JugArr[2][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[2][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[2][3];
                        break;

                    // Row 3 is the voucher number, which the voucher builder compares with
                    // Number_S1.
                    case "شماره سند":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[3][0];
                        txtNumber_Bozorgtar.Text = JugArr[3][1];
                        txtNumber_Kochektar.Text = JugArr[3][2];

                        break;
                    // Row 4 is the reference number. Its builder compares it with
                    // tbl_S1.ID_tbl_S1, not with Number_S1.
                    case "شماره عطف سند":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[4][0];
                        txtNumber_Bozorgtar.Text = JugArr[4][1];
                        txtNumber_Kochektar.Text = JugArr[4][2];

                        break;
                    // Row 5 is the amount, which the voucher builder compares with J_S1.
                    case "مبلغ":
                        Pnl_Number.BringToFront();
                        txtNumber_Mosavi.Text = JugArr[5][0];
                        txtNumber_Bozorgtar.Text = JugArr[5][1];
                        txtNumber_Kochektar.Text = JugArr[5][2];

                        break;

                    // Row 6 holds the voucher-date criteria, which are compared with Date_S1.
                    case "تاریخ سند":
                        Pnl_Date.BringToFront();
                        txtDate_Mosavi.Text = JugArr[6][0];
                        txtDate_Bozorgtar.Text = JugArr[6][1];
                        txtDate_Kochektar.Text = JugArr[6][2];
                        break;
                    // Row 7 holds the creation-date criteria, compared with Date_C_S1, and is kept
                    // apart from the voucher date in row 6.
                    case "تاریخ ایجاد سند":
                        Pnl_Date.BringToFront();
                        txtDate_Mosavi.Text = JugArr[7][0];
                        txtDate_Bozorgtar.Text = JugArr[7][1];
                        txtDate_Kochektar.Text = JugArr[7][2];
                        break;
                    case "صادر کننده":
                        // The issuer panel holds a check box and the user combo instead of text
                        // boxes.
                        Pnl_User.BringToFront();
                        // Restores the check state from its "True" or "False" text.
                        // Convert.ToBoolean throws on any other text, such as the empty string of
                        // a row that was never set, and the catch then shows the message.
                        chkUser.Checked = Convert.ToBoolean(JugArr[8][0]);
                        // The ID is parsed from text and given to SelectedValue, so it selects the
                        // cmbUser entry with that ID_tbl_Users.
                        cmbUser.SelectedValue = int.Parse(JugArr[8][1]);

                        break;
                }
                Old_Item_Selected = ListSanad.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Radio and check states are stored as "True"/"False" text so they fit the same string
        /// rows as the text criteria.
        /// </summary>
        private void Load_Sanad_Old_Item_Selected(string Old_Item_Selected1)
        {
            try
            {
                switch (Old_Item_Selected1)
                {
                    case "وضعیت سند":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "موقت"; rdo2.Text = "دائمی";
                        rdo3.Text = "همه";
                        rdo4.Visible = false;
                        JugArr[0][0] = rdo1.Checked.ToString();
                        JugArr[0][1] = rdo2.Checked.ToString();
                        JugArr[0][2] = rdo3.Checked.ToString();

                        break;
                    case "نوع سند":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "شرح سند":
                        Pnl_Str.BringToFront();
                        JugArr[2][0] = txtStr_Mosavi.Text;
                        JugArr[2][1] = txtStr_Entebag_Aval.Text;
                        JugArr[2][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[2][3] = txtStr_Entebag_Tarkibi.Text;
                        break;

                    case "شماره سند":
                        Pnl_Number.BringToFront();
                        JugArr[3][0] = txtNumber_Mosavi.Text;
                        JugArr[3][1] = txtNumber_Bozorgtar.Text;
                        JugArr[3][2] = txtNumber_Kochektar.Text;

                        break;
                    case "شماره عطف سند":
                        Pnl_Number.BringToFront();
                        JugArr[4][0] = txtNumber_Mosavi.Text;
                        JugArr[4][1] = txtNumber_Bozorgtar.Text;
                        JugArr[4][2] = txtNumber_Kochektar.Text;

                        break;
                    case "مبلغ":
                        Pnl_Number.BringToFront();
                        JugArr[5][0] = txtNumber_Mosavi.Text;
                        JugArr[5][1] = txtNumber_Bozorgtar.Text;
                        JugArr[5][2] = txtNumber_Kochektar.Text;

                        break;
                    case "تاریخ سند":
                        Pnl_Date.BringToFront();
                        JugArr[6][0] = txtDate_Mosavi.Text;
                        JugArr[6][1] = txtDate_Bozorgtar.Text;
                        JugArr[6][2] = txtDate_Kochektar.Text;
                        break;
                    case "تاریخ ایجاد سند":
                        Pnl_Date.BringToFront();
                        JugArr[7][0] = txtDate_Mosavi.Text;
                        JugArr[7][1] = txtDate_Bozorgtar.Text;
                        JugArr[7][2] = txtDate_Kochektar.Text;
                        break;
                    // The issuer row stores two values: the check state in slot 0 and the user ID
                    // in slot 1. Slots 2 and 3 stay empty.
                    case "صادر کننده":
                        Pnl_User.BringToFront();
                        JugArr[8][0] = chkUser.Checked.ToString();
                        // The combo value, an ID_tbl_Users, is kept as text. When SelectedValue is
                        // null, ToString throws, the catch shows the message, and slot 1 keeps its
                        // previous ID.
                        JugArr[8][1] = cmbUser.SelectedValue.ToString();

                        break;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Trims the value and doubles every single quote so the text stays inside one N'...'
        /// literal. For example, O'Neil becomes O''Neil. A null value becomes an empty string. LIKE
        /// wildcards such as % and _ are left as typed.
        /// </summary>
        private string Safe_Sql(string Value)
        {
            return (Value ?? "").Trim().Replace("'", "''");
        }

        /// <summary>
        /// Only plain ASCII digit strings pass through unchanged. Anything else, including a minus
        /// sign, a decimal point or a thousands separator, becomes the SQL word NULL. For example,
        /// "12000" stays "12000", but "12,000" and "-5" both become NULL. Under the default
        /// ANSI_NULLS setting a comparison with NULL is never true, so such a criterion matches no
        /// rows instead of breaking the statement.
        /// </summary>
        private string Safe_Number(string Value)
        {
            string Text = (Value ?? "").Trim();
            // The empty check is needed because All is true for an empty sequence. Without it, an
            // empty text would be returned as it is and leave an operator with nothing after it,
            // such as AND(Number_S1=). With the check, empty input becomes NULL as well.
            if (Text != "" && Text.All(c => c >= '0' && c <= '9'))
                return Text;
            return "NULL";
        }

        /// <summary>
        /// Group accounts are the level-1 rows of tbl_Sarfasl. Each fragment starts with AND, so it
        /// can follow the fixed level condition directly.
        /// </summary>
        private void Create_Group_List_Query()
        {
            try
            {
                // Cleared first because every case appends to it. Otherwise a second click would
                // send the first click's fragments twice.
                Where = "";
                // Items are walked in list order and each item adds at most one fragment, so the
                // conditions from different items are all combined with AND.
                for (i = 0; i < ListHesab_List.Items.Count; i++)
                {
                    string JustForSwitch = ListHesab_List.Items[i].ToString();

                    switch (JustForSwitch)
                    {

                        case "نام حساب گروه":
                            // Only the first non-empty box of the four is used, in this order:
                            // equal, starts with (text%), contains (%text%), then pattern as
                            // typed. The last one lets the user write their own % and _ wildcards.
                            if (JugArr[6][0].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[6][0]) + "')";
                            else if (JugArr[6][1].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[6][1]) + "%')";
                            else if (JugArr[6][2].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[6][2]) + "%')";
                            else if (JugArr[6][3].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[6][3]) + "')";
                            break;
                        case "کد حساب گروه":
                            // The exact code is compared as an N'' text literal, so "010" and "10"
                            // count as different codes.
                            if (JugArr[7][0].Trim() != "")
                                Where = Where + "AND(Code_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[7][0])+ "')";
                            else
                            {
                                // This block is reached only when the exact box is empty. It then
                                // takes the first filled box of the remaining three.
                                if (JugArr[7][1].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[7][1]) + "%')";
                                else if (JugArr[7][2].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[7][2]) + "%')";
                                else if (JugArr[7][3].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[7][3]) + "')";
                            }
                            break;
                    }
                }
                          
                // Codes are ordered as strings, so, for example, "10" sorts before "9".
                dtSearch = S1_class.
                    select("select * from tbl_Sarfasl where (Code_Level_Sarfasl=1) " + Where +
                    " order by Code_Hesab_Sarfasl");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds the koll list. Koll criteria go into Where and apply to level 2; group criteria
        /// go into Where1 and limit which level-1 parents are used.
        /// </summary>
        private void Create_Koll_List_Query()
        {
            try
            {
                Where = "";
                Where1 = "";
                // Koll items add to Where, group items add to Where1, and any other item text adds
                // nothing.
                for (i = 0; i < ListHesab_List.Items.Count; i++)
                {
                    string JustForSwitch = ListHesab_List.Items[i].ToString();

                    switch (JustForSwitch)
                    {

                        case "نام حساب کل":
                            // Example: "Cash" in the starts-with box gives AND(Name_Hesab_Sarfasl
                            // LIKE N'Cash%'), which is appended to Where. Only koll rows whose
                            // names begin with Cash are then listed.
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[4][0]) + "')";
                            else if (JugArr[4][1].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[4][1]) + "%')";
                            else if (JugArr[4][2].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[4][2]) + "%')";
                            else if (JugArr[4][3].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[4][3]) + "')";
                            break;
                        // Koll code criteria also go into Where. For example, an exact 11 gives
                        // AND(Code_Hesab_Sarfasl=N'11').
                        case "کد حساب کل":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(Code_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[5][0]) + "')";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[5][1]) + "%')";
                                else if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[5][2]) + "%')";
                                else if (JugArr[5][3].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[5][3]) + "')";
                            }
                            break;
                            
                        // Group criteria go into Where1 because they restrict the anchor rows of
                        // the CTE below, which are the parent groups, not the listed koll rows.
                        case "نام حساب گروه":
                            if (JugArr[6][0].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[6][0]) + "')";
                            else if (JugArr[6][1].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[6][1]) + "%')";
                            else if (JugArr[6][2].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[6][2]) + "%')";
                            else if (JugArr[6][3].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[6][3]) + "')";
                            break;
                        case "کد حساب گروه":
                            // Example: an exact group code of 1 gives Where1 =
                            // AND(Code_Hesab_Sarfasl=N'1'), so only the koll children of that
                            // group reach the outer select.
                            if (JugArr[7][0].Trim() != "")
                                Where1 = Where1 + "AND(Code_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[7][0]) + "')";
                            else
                            {
                                if (JugArr[7][1].Trim() != "")
                                    Where1= Where1 + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[7][1]) + "%')";
                                else if (JugArr[7][2].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[7][2]) + "%')";
                                else if (JugArr[7][3].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[7][3]) + "')";
                            }
                            break;
                    }
                }

                // The CTE anchor takes the level-1 rows filtered by the group criteria in Where1.
                // The recursive part adds their level-2 children, matched by converting
                // Code_Parent_Sarfasl to bigint and comparing it with the parent ID. The outer
                // select keeps only level 2, filtered by Where. Because the recursive member also
                // requires level 2, the recursion stops after one step. Where1 is placed right
                // before "union all"; each fragment ends in ")", so the two still parse as
                // separate tokens.
                dtSearch = S1_class.
                    select(
                    "with cte2 as\r\n(\r\n\tselect  ID_tbl_Sarfasl,\r\n\t\tName_Hesab_Sarfasl, \r\n\t\tCode_Hesab_Sarfasl,\r\n\t\tCode_Level_Sarfasl\r\n" +
                    "\tfrom tbl_Sarfasl \r\n\twhere Code_Level_Sarfasl=1 " + Where1 +
                    "union all\r\n\r\n\tselect  s.ID_tbl_Sarfasl,\r\n\t\t\ts.Name_Hesab_Sarfasl, \r\n\t\t\ts.Code_Hesab_Sarfasl,\r\n" +
                    "\t\t\ts.Code_Level_Sarfasl\r\n\tfrom tbl_Sarfasl as s\r\n" +
                    "\tinner join cte2 on CONVERT(bigint,s.Code_Parent_Sarfasl)=cte2.ID_tbl_Sarfasl\t\r\n" +
                    "\twhere s.Code_Level_Sarfasl=2\r\n)\r\nselect * from cte2 \r\n" +
                    "where Code_Level_Sarfasl=2 " + Where + " order by Code_Hesab_Sarfasl");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds the moein list. Moein criteria go into Where; koll criteria go into Where1 and
        /// pick the parent koll rows.
        /// </summary>
        private void Create_Moein_List_Query()
        {
            try
            {
                Where = "";
                Where1 = "";
                // The loop walks the moein and koll items that Load left in the list for this key.
                for (i = 0; i < ListHesab_List.Items.Count; i++)
                {
                    string JustForSwitch = ListHesab_List.Items[i].ToString();

                    switch (JustForSwitch)
                    {

                        // Moein criteria go into Where and filter the level-3 rows that the outer
                        // select returns.
                        case "نام حساب معین":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;
                        case "کد حساب معین":
                            // Example: starts-with 1101 gives AND(Code_Hesab_Sarfasl LIKE
                            // N'1101%'), which keeps moein codes that begin with those digits.
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Code_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[3][0]) + "')";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[3][1]) + "%')";
                                else if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[3][2]) + "%')";
                                else if (JugArr[3][3].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[3][3]) + "')";
                            }
                            break;

                        // Koll criteria go into Where1. For example, an exact koll name puts a
                        // single level-2 row into the anchor, and the list then shows only that
                        // row's moein children.
                        case "نام حساب کل":
                            if (JugArr[4][0].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[4][0]) + "')";
                            else if (JugArr[4][1].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[4][1]) + "%')";
                            else if (JugArr[4][2].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[4][2]) + "%')";
                            else if (JugArr[4][3].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[4][3]) + "')";
                            break;
                        // Koll code criteria also go into Where1. When both a name and a code are
                        // given, the anchor row must satisfy both.
                        case "کد حساب کل":
                            if (JugArr[5][0].Trim() != "")
                                Where1 = Where1 + "AND(Code_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[5][0]) + "')";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[5][1]) + "%')";
                                else if (JugArr[5][2].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[5][2]) + "%')";
                                else if (JugArr[5][3].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[5][3]) + "')";
                            }
                            break;
                    }
                }

                // Same pattern one level down. The anchor takes level-2 rows filtered by the koll
                // criteria in Where1, the children come from level 3, and Where filters those
                // level-3 rows.
                dtSearch = S1_class.
                    select(
                    "with cte2 as\r\n(\r\n\tselect  ID_tbl_Sarfasl,\r\n\t\tName_Hesab_Sarfasl, \r\n\t\tCode_Hesab_Sarfasl,\r\n\t\tCode_Level_Sarfasl\r\n" +
                    "\tfrom tbl_Sarfasl \r\n\twhere Code_Level_Sarfasl=2 " + Where1 +
                    "union all\r\n\r\n\tselect  s.ID_tbl_Sarfasl,\r\n\t\t\ts.Name_Hesab_Sarfasl, \r\n\t\t\ts.Code_Hesab_Sarfasl,\r\n" +
                    "\t\t\ts.Code_Level_Sarfasl\r\n\tfrom tbl_Sarfasl as s\r\n" +
                    "\tinner join cte2 on CONVERT(bigint,s.Code_Parent_Sarfasl)=cte2.ID_tbl_Sarfasl\t\r\n" +
                    "\twhere s.Code_Level_Sarfasl=3\r\n)\r\nselect * from cte2 \r\n" +
                    "where Code_Level_Sarfasl=3 " + Where + " order by Code_Hesab_Sarfasl");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Builds the tafsil list. Tafsil criteria go into Where; moein criteria go into Where1 and
        /// pick the parent moein rows.
        /// </summary>
        private void Create_Tafsil_List_Query()
        {
            
            try
            {
                Where = "";
                Where1 = "";
                // The loop walks the tafsil and moein items that Load left in the list for this
                // key.
                for (i = 0; i < ListHesab_List.Items.Count; i++)
                {
                    string JustForSwitch = ListHesab_List.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // Tafsil criteria, rows 0 and 1, go into Where and filter the level-4 rows
                        // that are listed.
                        case "نام حساب تفصیل":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب تفصیل":
                            // Example: contains 05 gives AND(Code_Hesab_Sarfasl LIKE N'%05%'),
                            // which matches a tafsil code with 05 anywhere in it.
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;

                        // Moein criteria go into Where1 and limit which level-3 parents have their
                        // tafsil children listed.
                        case "نام حساب معین":
                            if (JugArr[2][0].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;
                        case "کد حساب معین":
                            // Moein code criteria join the moein name in Where1, so a parent must
                            // match both when both are given.
                            if (JugArr[3][0].Trim() != "")
                                Where1 = Where1 + "AND(Code_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[3][0]) + "')";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[3][1]) + "%')";
                                else if (JugArr[3][2].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[3][2]) + "%')";
                                else if (JugArr[3][3].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[3][3]) + "')";
                            }
                            break;
                    }
                }

                // Same pattern again. The anchor takes level-3 rows filtered by the moein criteria
                // in Where1, and Where filters their level-4 children.
                dtSearch = S1_class.
                    select(
                    "with cte2 as\r\n(\r\n\tselect  ID_tbl_Sarfasl,\r\n\t\tName_Hesab_Sarfasl, \r\n\t\tCode_Hesab_Sarfasl,\r\n\t\tCode_Level_Sarfasl\r\n" +
                    "\tfrom tbl_Sarfasl \r\n\twhere Code_Level_Sarfasl=3 " + Where1 +
                    "union all\r\n\r\n\tselect  s.ID_tbl_Sarfasl,\r\n\t\t\ts.Name_Hesab_Sarfasl, \r\n\t\t\ts.Code_Hesab_Sarfasl,\r\n" +
                    "\t\t\ts.Code_Level_Sarfasl\r\n\tfrom tbl_Sarfasl as s\r\n" +
                    "\tinner join cte2 on CONVERT(bigint,s.Code_Parent_Sarfasl)=cte2.ID_tbl_Sarfasl\t\r\n" +
                    "\twhere s.Code_Level_Sarfasl=4\r\n)\r\nselect * from cte2 \r\n" +
                    "where Code_Level_Sarfasl=4 " + Where + " order by Code_Hesab_Sarfasl");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Builds the AND-joined filter for the journal book. The name and code conditions use the
        /// Name_Hst_S2 and Code_Hst_S2 columns.
        /// </summary>
        private void Create_Daftar_Rozname_Query()
        {
            try
            {
                // Cleared so each click starts with no conditions. When no box holds text, the
                // procedure receives an empty filter.
                Where = "";
                // Fragments appear in list order. The order does not change the result, because
                // every fragment is combined with AND.
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    string JustForSwitch = ListDafater_Hesabdary.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // Example: an exact name x and a contains code y give Where =
                        // AND(Name_Hst_S2=N'x')AND(Code_Hst_S2 LIKE N'%y%'), with the fragments
                        // joined with no space.
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب":
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_Hst_S2=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;
                        // The description is matched on Desc_S1 with the same four-way string
                        // choice.
                        case "شرح سند":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Desc_S1=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;

                        case "شماره سند":
                            // Example: an exact 25 gives AND(Number_S1=25) and both bound boxes
                            // are skipped. With the exact box empty, a from of 10 and a to of 20
                            // give AND(Number_S1>=10)AND(Number_S1<=20).
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Number_S1=" + Safe_Number(JugArr[3][0]) + ")";
                            else
                            {
                                // When an exact value is given it wins and both bounds are
                                // ignored. Otherwise the lower and upper bounds are independent,
                                // so either one alone gives an open-ended range and both together
                                // give a closed one.
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Number_S1>=" + Safe_Number(JugArr[3][1]) + ")";

                                if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Number_S1<=" + Safe_Number(JugArr[3][2]) + ")";
                            }
                            break;

                        // Numbers are inserted without quotes, so Bedehkar_S2 is compared as a
                        // number. A lower bound of 500 keeps debit amounts of 500 and above.
                        case "بدهکار":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(Bedehkar_S2=" + Safe_Number(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2>=" + Safe_Number(JugArr[4][1]) + ")";

                                if (JugArr[4][2].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2<=" + Safe_Number(JugArr[4][2]) + ")";
                            }
                            break;
                        case "بستانکار":
                            // Credit uses the same exact-or-range rule as debit, on Bestankar_S2.
                            // For example, an exact 0 keeps only rows whose credit is 0.
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(Bestankar_S2=" + Safe_Number(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2>=" + Safe_Number(JugArr[5][1]) + ")";

                                if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2<=" + Safe_Number(JugArr[5][2]) + ")";
                            }
                            break;

                        case "تاریخ":
                            // An empty "####/##/##" masked box returns its literals with blanks in
                            // the digit positions, and Trim turns that into "/  /". This check
                            // treats such a value like an empty string, so an untouched date box
                            // adds no condition.
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                Where = Where + "AND(Date_S1=N'" + JugArr[6][0].Trim() + "')";
                            else
                            {
                                // Dates are compared as strings. This gives date order only
                                // because the mask fixes a zero-padded year/month/day layout of
                                // equal width. A date typed with a shorter part would compare
                                // wrongly.
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1>='" + JugArr[6][1].Trim() + "')";

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1<='" + JugArr[6][2].Trim() + "')";
                            }
                            break;
                    }
                }
                // The fiscal year is passed separately, so Where carries only the user's criteria.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Dafater_Hesabdary("Dafater_Hesabdary", "Daftar_Rozname", 0, GlobalVars.Global_ID_tbl_SalMaly, 0, 0, Where,
                    "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same criteria and columns as Daftar_Rozname. Only the report key given to the procedure
        /// is different.
        /// </summary>
        private void Create_Daftar_Rozname1_Query()
        {
            try
            {
                // Reset as in the other builders, because the cases below append to it.
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    string JustForSwitch = ListDafater_Hesabdary.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب":
                            // Example: with the exact box empty, starts-with 11 gives
                            // AND(Code_Hst_S2 LIKE N'11%'). This matches codes such as 110 and
                            // 1105 but not 211.
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_Hst_S2=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;
                        case "شرح سند":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Desc_S1=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;

                        // Example: only an upper bound of 50 gives AND(Number_S1<=50), an open
                        // range with no lower end.
                        case "شماره سند":
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Number_S1=" + Safe_Number(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Number_S1>=" + Safe_Number(JugArr[3][1]) + ")";

                                if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Number_S1<=" + Safe_Number(JugArr[3][2]) + ")";
                            }
                            break;

                        case "بدهکار":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(Bedehkar_S2=" + Safe_Number(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2>=" + Safe_Number(JugArr[4][1]) + ")";

                                if (JugArr[4][2].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2<=" + Safe_Number(JugArr[4][2]) + ")";
                            }
                            break;
                        case "بستانکار":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(Bestankar_S2=" + Safe_Number(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2>=" + Safe_Number(JugArr[5][1]) + ")";

                                if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2<=" + Safe_Number(JugArr[5][2]) + ")";
                            }
                            break;

                        // Example: only a from-date D gives AND(Date_S1>='D'), and every voucher
                        // dated on or after D in string order passes.
                        case "تاریخ":
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                Where = Where + "AND(Date_S1=N'" + JugArr[6][0].Trim() + "')";
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1>='" + JugArr[6][1].Trim() + "')";

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1<='" + JugArr[6][2].Trim() + "')";
                            }
                            break;
                    }
                }
                // Same argument layout as Daftar_Rozname, with the key Daftar_Rozname1.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Dafater_Hesabdary("Dafater_Hesabdary", "Daftar_Rozname1", 0, GlobalVars.Global_ID_tbl_SalMaly, 0,
                    0, Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The journal at koll level filters name and code on Name_Hesab_Sarfasl and
        /// Code_Hesab_Sarfasl instead of the S2 columns.
        /// </summary>
        private void Create_Daftar_Rozname_Koll_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    string JustForSwitch = ListDafater_Hesabdary.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // The same row 0 text is tested against Name_Hesab_Sarfasl here, while the
                        // Daftar_Rozname builder tests it against Name_Hst_S2.
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب":
                            // An exact code here must equal Code_Hesab_Sarfasl as text. For
                            // example, 11 matches only the row whose chart code is exactly 11.
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;
                        case "شرح سند":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Desc_S1=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;

                        case "شماره سند":
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Number_S1=" + Safe_Number(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Number_S1>=" + Safe_Number(JugArr[3][1]) + ")";

                                if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Number_S1<=" + Safe_Number(JugArr[3][2]) + ")";
                            }
                            break;

                        // The debit and credit criteria still use the S2 amount columns here,
                        // though the name and code use chart columns.
                        case "بدهکار":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(Bedehkar_S2=" + Safe_Number(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2>=" + Safe_Number(JugArr[4][1]) + ")";

                                if (JugArr[4][2].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2<=" + Safe_Number(JugArr[4][2]) + ")";
                            }
                            break;
                        case "بستانکار":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(Bestankar_S2=" + Safe_Number(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2>=" + Safe_Number(JugArr[5][1]) + ")";

                                if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2<=" + Safe_Number(JugArr[5][2]) + ")";
                            }
                            break;

                        case "تاریخ":
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                Where = Where + "AND(Date_S1=N'" + JugArr[6][0].Trim() + "')";
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1>='" + JugArr[6][1].Trim() + "')";

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1<='" + JugArr[6][2].Trim() + "')";
                            }
                            break;
                    }
                }

                // Key Daftar_Rozname_Koll, with the argument layout the book builders share.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Dafater_Hesabdary("Dafater_Hesabdary", "Daftar_Rozname_Koll", 0, GlobalVars.Global_ID_tbl_SalMaly,
                    0, 0, Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Used for both Daftar_Koll and Daftar_Koll1. The name is matched on Name_HsMt_S2 and the
        /// code on Code_HsKt_S2.
        /// </summary>
        private void Create_Daftar_Koll_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    string JustForSwitch = ListDafater_Hesabdary.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // Row 0 goes to Name_HsMt_S2 while row 1 below goes to Code_HsKt_S2. In
                        // this report, name and code are tested on different column families.
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب":
                            // Example: starts-with 11 gives AND(Code_HsKt_S2 LIKE N'11%').
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_HsKt_S2=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_HsKt_S2 LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_HsKt_S2 LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_HsKt_S2 LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;
                        case "شرح سند":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Desc_S1=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;

                        case "شماره سند":
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Number_S1=" + Safe_Number(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Number_S1>=" + Safe_Number(JugArr[3][1]) + ")";

                                if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Number_S1<=" + Safe_Number(JugArr[3][2]) + ")";
                            }
                            break;

                        case "بدهکار":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(Bedehkar_S2=" + Safe_Number(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2>=" + Safe_Number(JugArr[4][1]) + ")";

                                if (JugArr[4][2].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2<=" + Safe_Number(JugArr[4][2]) + ")";
                            }
                            break;
                        case "بستانکار":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(Bestankar_S2=" + Safe_Number(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2>=" + Safe_Number(JugArr[5][1]) + ")";

                                if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2<=" + Safe_Number(JugArr[5][2]) + ")";
                            }
                            break;

                        // Example: an exact date D gives AND(Date_S1=N'D'), and both date bounds
                        // are then skipped.
                        case "تاریخ":
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                Where = Where + "AND(Date_S1=N'" + JugArr[6][0].Trim() + "')";
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1>='" + JugArr[6][1].Trim() + "')";

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1<='" + JugArr[6][2].Trim() + "')";
                            }
                            break;
                    }
                }

                // Called for both Daftar_Koll and Daftar_Koll1, and in both cases the procedure
                // gets the key Daftar_Koll.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Dafater_Hesabdary("Dafater_Hesabdary", "Daftar_Koll", 0, GlobalVars.Global_ID_tbl_SalMaly, 0, 0,
                    Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The moein book matches name and code on Name_HsMt_S2 and Code_HsMt_S2.
        /// </summary>
        private void Create_Daftar_Moein_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    string JustForSwitch = ListDafater_Hesabdary.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // Row 0 is tested against Name_HsMt_S2, the same column the general ledger
                        // builder uses.
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب":
                            // The code goes to Code_HsMt_S2 here, whereas the general ledger uses
                            // Code_HsKt_S2 for the same row.
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_HsMt_S2=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;
                        case "شرح سند":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Desc_S1=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;

                        case "شماره سند":
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Number_S1=" + Safe_Number(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Number_S1>=" + Safe_Number(JugArr[3][1]) + ")";

                                if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Number_S1<=" + Safe_Number(JugArr[3][2]) + ")";
                            }
                            break;

                        case "بدهکار":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(Bedehkar_S2=" + Safe_Number(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2>=" + Safe_Number(JugArr[4][1]) + ")";

                                if (JugArr[4][2].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2<=" + Safe_Number(JugArr[4][2]) + ")";
                            }
                            break;
                        case "بستانکار":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(Bestankar_S2=" + Safe_Number(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2>=" + Safe_Number(JugArr[5][1]) + ")";

                                if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2<=" + Safe_Number(JugArr[5][2]) + ")";
                            }
                            break;

                        case "تاریخ":
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                Where = Where + "AND(Date_S1=N'" + JugArr[6][0].Trim() + "')";
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1>='" + JugArr[6][1].Trim() + "')";

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1<='" + JugArr[6][2].Trim() + "')";
                            }
                            break;
                    }
                }

                // Key Daftar_Moein, with the shared argument layout.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Dafater_Hesabdary("Dafater_Hesabdary", "Daftar_Moein", 0, GlobalVars.Global_ID_tbl_SalMaly, 0, 0,
                    Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same columns as the moein book; the procedure is given a different report key.
        /// </summary>
        private void Create_Daftar_Moein_Tafsil_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    string JustForSwitch = ListDafater_Hesabdary.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // The fragments this builder makes are the same as the moein ledger's;
                        // only the key sent below differs.
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب":
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_HsMt_S2=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;
                        case "شرح سند":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Desc_S1=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;

                        case "شماره سند":
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Number_S1=" + Safe_Number(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Number_S1>=" + Safe_Number(JugArr[3][1]) + ")";

                                if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Number_S1<=" + Safe_Number(JugArr[3][2]) + ")";
                            }
                            break;

                        case "بدهکار":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(Bedehkar_S2=" + Safe_Number(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2>=" + Safe_Number(JugArr[4][1]) + ")";

                                if (JugArr[4][2].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2<=" + Safe_Number(JugArr[4][2]) + ")";
                            }
                            break;
                        case "بستانکار":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(Bestankar_S2=" + Safe_Number(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2>=" + Safe_Number(JugArr[5][1]) + ")";

                                if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2<=" + Safe_Number(JugArr[5][2]) + ")";
                            }
                            break;

                        case "تاریخ":
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                Where = Where + "AND(Date_S1=N'" + JugArr[6][0].Trim() + "')";
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1>='" + JugArr[6][1].Trim() + "')";

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1<='" + JugArr[6][2].Trim() + "')";
                            }
                            break;
                    }
                }

                // Key Daftar_Moein_Tafsil, with the shared argument layout.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Dafater_Hesabdary("Dafater_Hesabdary", "Daftar_Moein_Tafsil", 0, GlobalVars.Global_ID_tbl_SalMaly,
                    0, 0, Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same filter as the moein book, but the rows come from Proc_Gardesh, not from
        /// Dafater_Hesabdary.
        /// </summary>
        private void Create_Daftar_Moein_Tafsil_Tjm_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    string JustForSwitch = ListDafater_Hesabdary.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // The fragments are the moein ledger's; the difference is the procedure
                        // wrapper called below.
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب":
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_HsMt_S2=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;
                        case "شرح سند":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Desc_S1=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;

                        case "شماره سند":
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Number_S1=" + Safe_Number(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Number_S1>=" + Safe_Number(JugArr[3][1]) + ")";

                                if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Number_S1<=" + Safe_Number(JugArr[3][2]) + ")";
                            }
                            break;

                        // Example: a debit from 1000 to 5000 gives
                        // AND(Bedehkar_S2>=1000)AND(Bedehkar_S2<=5000), a closed range.
                        case "بدهکار":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(Bedehkar_S2=" + Safe_Number(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2>=" + Safe_Number(JugArr[4][1]) + ")";

                                if (JugArr[4][2].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2<=" + Safe_Number(JugArr[4][2]) + ")";
                            }
                            break;
                        case "بستانکار":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(Bestankar_S2=" + Safe_Number(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2>=" + Safe_Number(JugArr[5][1]) + ")";

                                if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2<=" + Safe_Number(JugArr[5][2]) + ")";
                            }
                            break;

                        case "تاریخ":
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                Where = Where + "AND(Date_S1=N'" + JugArr[6][0].Trim() + "')";
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1>='" + JugArr[6][1].Trim() + "')";

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1<='" + JugArr[6][2].Trim() + "')";
                            }
                            break;
                    }
                }

                // Gardesh takes the procedure name, the key, the filter, four empty strings, the
                // fiscal-year ID and the form name. Here the filter comes before the year, unlike
                // the Dafater_Hesabdary calls.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Gardesh("Proc_Gardesh", "Moein_Tafsil_Tjm", Where,"","","","",GlobalVars.Global_ID_tbl_SalMaly,
                    "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The tafsil book matches name and code on Name_Hst_S2 and Code_Hst_S2.
        /// </summary>
        private void Create_Daftar_Tafsil_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    string JustForSwitch = ListDafater_Hesabdary.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // Row 0 is tested against Name_Hst_S2, the same column the journal builder
                        // uses.
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب":
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_Hst_S2=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;
                        case "شرح سند":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Desc_S1=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;

                        case "شماره سند":
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Number_S1=" + Safe_Number(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Number_S1>=" + Safe_Number(JugArr[3][1]) + ")";

                                if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Number_S1<=" + Safe_Number(JugArr[3][2]) + ")";
                            }
                            break;

                        case "بدهکار":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(Bedehkar_S2=" + Safe_Number(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2>=" + Safe_Number(JugArr[4][1]) + ")";

                                if (JugArr[4][2].Trim() != "")
                                    Where = Where + "AND(Bedehkar_S2<=" + Safe_Number(JugArr[4][2]) + ")";
                            }
                            break;
                        case "بستانکار":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(Bestankar_S2=" + Safe_Number(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2>=" + Safe_Number(JugArr[5][1]) + ")";

                                if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(Bestankar_S2<=" + Safe_Number(JugArr[5][2]) + ")";
                            }
                            break;

                        case "تاریخ":
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                Where = Where + "AND(Date_S1=N'" + JugArr[6][0].Trim() + "')";
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1>='" + JugArr[6][1].Trim() + "')";

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1<='" + JugArr[6][2].Trim() + "')";
                            }
                            break;
                    }
                }

                // Key Daftar_Tafsil, with the shared argument layout.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Dafater_Hesabdary("Dafater_Hesabdary", "Daftar_Tafsil", 0, GlobalVars.Global_ID_tbl_SalMaly, 0, 0,
                    Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Profit and loss takes only a date range. Date1 and Date2 are fields because the click
        /// handler later puts Date2 into arr[1].
        /// </summary>
        private void Create_Sod_Ziyan_Query()
        {
            try
            {
                // Both fields are cleared first because the loop only appends to them. Without
                // this, a second click would join the new date onto the old one.
                Date1 = ""; Date2 = "";

                // For this report the list holds only the date item, so the loop sets the two
                // dates at most once.
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    switch (ListDafater_Hesabdary.Items[i].ToString())
                    {
                        case "تاریخ":
                            // An exact date sets both ends of the range to that one day. Otherwise
                            // each bound is taken separately, and a bound left empty is passed on
                            // as an empty string.
                            if (JugArr[6][0].Trim() != "" && (JugArr[6][0].Trim() != "/  /"))
                            {
                                Date1 = Date1 + JugArr[6][0].Trim();
                                Date2 = Date2 + JugArr[6][0].Trim();
                            }
                            else
                            {
                                // Example: a from-date D1 with no to-date gives Date1 = D1 and
                                // Date2 = "", and the click handler then puts that empty Date2
                                // into arr[1].
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Date1 = Date1 + JugArr[6][1].Trim();

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Date2 = Date2 + JugArr[6][2].Trim();
                            }
                            break;
                    }
                }
                // Empty strings are passed when a bound was left blank.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Tarazname("Proc_Sod_Ziyan", "Sod_Ziyan", GlobalVars.Global_ID_tbl_SalMaly, Date1, Date2,
                    "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Compares the current fiscal year with the one before it. The current year's bounds come
        /// from the global settings, not from the date boxes.
        /// </summary>
        private void CreateSod_Ziyan_Mogayesei_Query()
        {
            try
            {
                Date1 = GlobalVars.Global_BeginDate_SalMaly; Date2 = GlobalVars.Global_EndDate_SalMaly;
                // Where is built as four fields separated by "@": current start, current end,
                // previous start and previous end. In placeholder form it looks like "B@E@PB@PE".
                // This line writes the first two fields and their separators.
                Where = Date1 + "@" + Date2 + "@";
                // Cleared so that a missing previous year gives empty third and fourth fields
                // instead of repeating the current dates.
                Date1 = ""; Date2 = "";
                
                // Sent as the previous-year ID. It stays 0 when the current year has no row before
                // it.
                int ID_tbl_SalMaly = 0 ;
                string Title_SalMaly = "";
                // The previous year is taken to be the row just before the current one when rows
                // are ordered by ID ascending. This holds only if fiscal-year IDs increase in year
                // order.
                dtSearch = S1_class.select("select * from tbl_SalMaly order by ID_tbl_SalMaly asc");
                // This loop variable hides the field i inside the loop.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // Example: for rows with IDs 3, 5 and 8 and a current ID of 8, the match comes
                    // at i = 2, so row 1, with ID 5, becomes the previous year. An ID text that is
                    // not a number makes int.Parse throw, and the catch then skips the report
                    // query.
                    if (int.Parse(dtSearch.Rows[i]["ID_tbl_SalMaly"].ToString()) == GlobalVars.Global_ID_tbl_SalMaly)
                    {
                        // If the current year is the first row, or is not found at all,
                        // ID_tbl_SalMaly stays 0 and both previous dates stay empty. Where then
                        // ends as "B@E@@".
                        if (i > 0)
                        {
                            // The ID, the title and both dates come from the same row i - 1, so
                            // the four values always describe one year.
                            ID_tbl_SalMaly = int.Parse(dtSearch.Rows[i - 1]["ID_tbl_SalMaly"].ToString());
                            Title_SalMaly = dtSearch.Rows[i - 1]["Title_SalMaly"].ToString();

                            Date1 = dtSearch.Rows[i - 1]["BeginDate_SalMaly"].ToString();
                            Date2 = dtSearch.Rows[i - 1]["EndDate_SalMaly"].ToString();
                            // The loop stops once the previous year has been read. A match at i =
                            // 0 does not stop it, and the later rows are still compared.
                            break;
                        }
                    }
                }
                // Adds the previous year's start and end as the third and fourth fields.
                Where = Where +Date1 + "@" + Date2;
                // arr is a field and is kept between clicks. The comparative reports read the
                // current year title from arr[1] and the previous year title from arr[2], and
                // these are set here before frmReport opens.
                arr[1] = GlobalVars.Global_Title_SalMaly;
                arr[2] = Title_SalMaly;

                // Factors gets the procedure, the key, the previous-year ID, the current-year ID
                // and the four-field Where. The last argument is a fixed form-name string.
                dtSearch =GlobalVars.Exec_Proc_Func_Sql_class.
                    Factors("Proc_Sod_Ziyan_Mogayesei","Sod_Ziyan_Mogayesei",ID_tbl_SalMaly,GlobalVars.Global_ID_tbl_SalMaly,
                    Where,"frmTaminKonandegan_Anbar");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds the balance sheet from the date item. The range goes to Proc_SoldalinName in the
        /// same '@' layout as the comparative call, with 0 in place of a previous-year ID.
        /// </summary>
        private void Create_Tarazname_Query()
        {
            try
            {
                // These locals hide the Date1 and Date2 fields, so this report leaves the fields
                // unchanged. arr[1] is filled from the local Date2 instead.
                string Date1="", Date2 = "";
                // As in the profit and loss builder, only the date item can be in the list, so the
                // loop fills the local dates at most once.
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    switch (ListDafater_Hesabdary.Items[i].ToString())
                    {
                        case "تاریخ":
                            if (JugArr[6][0].Trim() != "" && (JugArr[6][0].Trim() != "/  /"))
                            {
                                Date1 = Date1 + JugArr[6][0].Trim();
                                Date2 = Date2 + JugArr[6][0].Trim();
                            }
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Date1 = Date1 + JugArr[6][1].Trim();

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Date2 = Date2 + JugArr[6][2].Trim();
                            }
                            break;
                    }
                }

                arr[1] = Date2;
                // Same four-field layout as the comparative call, with the last two fields left
                // empty. For example, a from/to pair gives "D1@D2@@".
                Where = Date1 + "@" + Date2 + "@@";
                // Key SoldalinName with a previous-year ID of 0. The comparative builder sends the
                // same procedure the previous ID it found.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Factors("Proc_SoldalinName","SoldalinName",0, GlobalVars.Global_ID_tbl_SalMaly, Where,
                    "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same previous-year lookup and four-field layout as the comparative profit and loss, sent
        /// to Proc_SoldalinName under a different report key.
        /// </summary>
        private void Create_SoldalinName_Mogayesei_Query()
        {
            try
            {
                Date1 = GlobalVars.Global_BeginDate_SalMaly; Date2 = GlobalVars.Global_EndDate_SalMaly;
                Where = Date1 + "@" + Date2 + "@";
                Date1 = ""; Date2 = "";

                int ID_tbl_SalMaly=0; string Title_SalMaly = "";
                // Example: with a single fiscal year, the match comes at i = 0 and the i > 0 test
                // fails. The previous-year fields stay empty, so Where ends with two empty fields.
                dtSearch = S1_class.select("select * from tbl_SalMaly order by ID_tbl_SalMaly asc");
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    if (int.Parse(dtSearch.Rows[i]["ID_tbl_SalMaly"].ToString()) == GlobalVars.Global_ID_tbl_SalMaly)
                    {
                        if (i > 0)
                        {
                            ID_tbl_SalMaly = int.Parse(dtSearch.Rows[i - 1]["ID_tbl_SalMaly"].ToString());
                            Title_SalMaly = dtSearch.Rows[i - 1]["Title_SalMaly"].ToString();

                            Date1 = dtSearch.Rows[i - 1]["BeginDate_SalMaly"].ToString();
                            Date2 = dtSearch.Rows[i - 1]["EndDate_SalMaly"].ToString();

                            break;
                        }
                    }
                }
                Where = Where + Date1 + "@" + Date2;
                arr[1] = GlobalVars.Global_Title_SalMaly;
                arr[2] = Title_SalMaly;
                // The third argument is the previous-year ID found above, or 0. The key
                // SoldalinName_Mogayesei sets this call apart from the balance sheet's
                // SoldalinName.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Factors("Proc_SoldalinName", "SoldalinName_Mogayesei", ID_tbl_SalMaly,
                    GlobalVars.Global_ID_tbl_SalMaly, Where,"frmTaminKonandegan_Anbar");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// All four Sanad reports share this query. They differ only in the report key passed to
        /// frmReport_Factor.
        /// </summary>
        private void Create_Sanad_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListSanad.Items.Count; i++)
                {
                    string JustForSwitch = ListSanad.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // This branch assigns Where instead of appending to it. That works only
                        // because "وضعیت سند" is the first item in ListSanad, so nothing has been
                        // added yet. With "همه" (all) selected, no status condition is added.
                        case "وضعیت سند":
                            // If the status item was never visited, the defaults from Load (False,
                            // False, True) apply and no status condition is added.
                            // Convert.ToBoolean throws on any other text, and the catch reports
                            // it.
                            if (Convert.ToBoolean(JugArr[0][0]))
                                Where = "AND(Vazyat_S1=N'موقت')";
                            else if (Convert.ToBoolean(JugArr[0][1]))
                                Where = "AND(Vazyat_S1=N'دائم')";
                            else if (Convert.ToBoolean(JugArr[0][2]))
                                Where = "";
                            break;

                        case "نوع سند":
                            // The type criteria from row 1 are matched against Type_S1 with the
                            // four-way string choice.
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Type_S1=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                Where = Where + "AND(Type_S1 LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                Where = Where + "AND(Type_S1 LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                Where = Where + "AND(Type_S1 LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            break;

                        case "شرح سند":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Desc_S1=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Desc_S1 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;

                        case "شماره سند":
                            // Voucher numbers are compared with Number_S1. For example, a from of
                            // 100 with no upper bound keeps vouchers 100 and up.
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Number_S1=" + Safe_Number(JugArr[3][0]) + ")";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Number_S1>=" + Safe_Number(JugArr[3][1]) + ")";

                                if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Number_S1<=" + Safe_Number(JugArr[3][2]) + ")";
                            }
                            break;
                        // Here "شماره عطف سند" (the reference number) filters on the voucher row
                        // ID, tbl_S1.ID_tbl_S1, not on Number_S1.
                        case "شماره عطف سند":
                            if (JugArr[4][0].Trim() != "")
                                Where = Where + "AND(tbl_S1.ID_tbl_S1=" + Safe_Number(JugArr[4][0]) + ")";
                            else
                            {
                                if (JugArr[4][1].Trim() != "")
                                    Where = Where + "AND(tbl_S1.ID_tbl_S1>=" + Safe_Number(JugArr[4][1]) + ")";

                                if (JugArr[4][2].Trim() != "")
                                    Where = Where + "AND(tbl_S1.ID_tbl_S1<=" + Safe_Number(JugArr[4][2]) + ")";
                            }
                            break;
                        // The amount criterion runs against J_S1 and uses the same exact-or-range
                        // rule as the other numbers.
                        case "مبلغ":
                            if (JugArr[5][0].Trim() != "")
                                Where = Where + "AND(J_S1=" + Safe_Number(JugArr[5][0]) + ")";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where = Where + "AND(J_S1>=" + Safe_Number(JugArr[5][1]) + ")";

                                if (JugArr[5][2].Trim() != "")
                                    Where = Where + "AND(J_S1<=" + Safe_Number(JugArr[5][2]) + ")";
                            }
                            break;

                        case "تاریخ سند":
                            // Row 6, the voucher date, is compared with Date_S1; row 7 below
                            // covers the creation date on its own.
                            if (JugArr[6][0].Trim() != "" && JugArr[6][0].Trim() != "/  /")
                                Where = Where + "AND(Date_S1=N'" + JugArr[6][0].Trim() + "')";
                            else
                            {
                                if (JugArr[6][1].Trim() != "" && JugArr[6][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1>='" + JugArr[6][1].Trim() + "')";

                                if (JugArr[6][2].Trim() != "" && JugArr[6][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_S1<='" + JugArr[6][2].Trim() + "')";
                            }

                            break;

                        case "تاریخ ایجاد سند":
                            // Creation dates use the same exact-or-range rule on Date_C_S1. Both
                            // date items may be filled, and their conditions are combined with
                            // AND.
                            if (JugArr[7][0].Trim() != "" && JugArr[7][0].Trim() != "/  /")
                                Where = Where + "AND(Date_C_S1=N'" + JugArr[7][0].Trim() + "')";
                            else
                            {
                                if (JugArr[7][1].Trim() != "" && JugArr[7][1].Trim() != "/  /")
                                    Where = Where + "AND(Date_C_S1>='" + JugArr[7][1].Trim() + "')";

                                if (JugArr[7][2].Trim() != "" && JugArr[7][2].Trim() != "/  /")
                                    Where = Where + "AND(Date_C_S1<='" + JugArr[7][2].Trim() + "')";
                            }
                            break;

                        case "صادر کننده":
                            // The issuer filter applies only while the check box is ticked.
                            // int.Parse turns the stored value back into a number, so only digits
                            // reach the SQL text.
                            if (Convert.ToBoolean(JugArr[8][0]))
                            Where = Where + "AND(tbl_S1.ID_tbl_Users=" + int.Parse(JugArr[8][1]) + ")";
                            break;
                    }
                }
                // The ordering clause travels in the same string as the filter, so Where holds
                // both the conditions and the row order of the printed voucher.
                Where += " order by ID_tbl_S2 asc";

                // Factors gets Proc_Asnad with one fixed key for all four voucher reports, the ID
                // 0, the fiscal-year ID and Where with its order clause.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.
                    Factors("Proc_Asnad","Print_S1_BeTartib_Group_Koll_Moein_Tafsil", 0, GlobalVars.Global_ID_tbl_SalMaly, Where,
                    "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Tafsil and moein criteria run against the S2 columns in Where; koll criteria run against
        /// the chart columns in Where1. The two are joined at the end.
        /// </summary>
        private void Create_Koll_Moein_Tafsil_For_3Years_Query()
        {
            try
            {
                Where = "";
                Where1 = "";
                for (i = 0; i < ListHesab_List.Items.Count; i++)
                {
                    string JustForSwitch = ListHesab_List.Items[i].ToString();

                    switch (JustForSwitch)
                    {
                        // Tafsil criteria, rows 0 and 1, are tested on Name_Hst_S2 and Code_Hst_S2
                        // and go into Where.
                        case "نام حساب تفصیل":
                            if (JugArr[0][0].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2=N'" + Safe_Sql(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'" + Safe_Sql(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'%" + Safe_Sql(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where = Where + "AND(Name_Hst_S2 LIKE N'" + Safe_Sql(JugArr[0][3]) + "')";
                            break;
                        case "کد حساب تفصیل":
                            if (JugArr[1][0].Trim() != "")
                                Where = Where + "AND(Code_Hst_S2=N'" + Safe_Sql(JugArr[1][0]) + "')";
                            else
                            {
                                if (JugArr[1][1].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'" + Safe_Sql(JugArr[1][1]) + "%')";
                                else if (JugArr[1][2].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'%" + Safe_Sql(JugArr[1][2]) + "%')";
                                else if (JugArr[1][3].Trim() != "")
                                    Where = Where + "AND(Code_Hst_S2 LIKE N'" + Safe_Sql(JugArr[1][3]) + "')";
                            }
                            break;

                        // Moein criteria, rows 2 and 3, are tested on Name_HsMt_S2 and
                        // Code_HsMt_S2 and also go into Where.
                        case "نام حساب معین":
                            if (JugArr[2][0].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2=N'" + Safe_Sql(JugArr[2][0]) + "')";
                            else if (JugArr[2][1].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[2][1]) + "%')";
                            else if (JugArr[2][2].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'%" + Safe_Sql(JugArr[2][2]) + "%')";
                            else if (JugArr[2][3].Trim() != "")
                                Where = Where + "AND(Name_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[2][3]) + "')";
                            break;
                        case "کد حساب معین":
                            if (JugArr[3][0].Trim() != "")
                                Where = Where + "AND(Code_HsMt_S2=N'" + Safe_Sql(JugArr[3][0]) + "')";
                            else
                            {
                                if (JugArr[3][1].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[3][1]) + "%')";
                                else if (JugArr[3][2].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'%" + Safe_Sql(JugArr[3][2]) + "%')";
                                else if (JugArr[3][3].Trim() != "")
                                    Where = Where + "AND(Code_HsMt_S2 LIKE N'" + Safe_Sql(JugArr[3][3]) + "')";
                            }
                            break;

                        case "نام حساب کل":
                            if (JugArr[4][0].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[4][0]) + "')";
                            else if (JugArr[4][1].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[4][1]) + "%')";
                            else if (JugArr[4][2].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[4][2]) + "%')";
                            else if (JugArr[4][3].Trim() != "")
                                Where1 = Where1 + "AND(Name_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[4][3]) + "')";
                            break;
                        // Example: only a koll code starts-with of 11 gives Where1 =
                        // AND(Code_Hesab_Sarfasl LIKE N'11%'). After the join, Where is that same
                        // text with "@" in front.
                        case "کد حساب کل":
                            if (JugArr[5][0].Trim() != "")
                                Where1 = Where1 + "AND(Code_Hesab_Sarfasl=N'" + Safe_Sql(JugArr[5][0]) + "')";
                            else
                            {
                                if (JugArr[5][1].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[5][1]) + "%')";
                                else if (JugArr[5][2].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'%" + Safe_Sql(JugArr[5][2]) + "%')";
                                else if (JugArr[5][3].Trim() != "")
                                    Where1 = Where1 + "AND(Code_Hesab_Sarfasl LIKE N'" + Safe_Sql(JugArr[5][3]) + "')";
                            }
                            break;
                    }
                }
                // The two filters are joined with "@": the tafsil and moein conditions on the
                // left, the koll conditions on the right. The click handler checks Where1 by
                // itself to require a koll criterion.
                Where = Where + "@" + Where1;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                                 "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                 MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }


        /// <summary>
        /// Ctrl+V and Ctrl+X are blocked so that no text can reach the numeric box by keyboard
        /// shortcut, only typed keys that pass KeyPress.
        /// </summary>
        private void txtNumber_Mosavi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        private void txtNumber_Mosavi_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace. Only digits and backspace get through, which matches what
            // Safe_Number accepts.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// The at-least box gets the same paste and cut block as the equal box.
        /// </summary>
        private void txtNumber_Bozorgtar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Same digit-and-backspace filter as the equal box, so a typed minus sign or decimal point
        /// is dropped.
        /// </summary>
        private void txtNumber_Bozorgtar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// The at-most box gets the same paste and cut block.
        /// </summary>
        private void txtNumber_Kochektar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Same filter as the other two number boxes, so all three can only hold what Safe_Number
        /// passes through.
        /// </summary>
        private void txtNumber_Kochektar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

        /// <summary>
        /// Clears the equal-date box. Once the row is saved, the builders treat that criterion as
        /// empty.
        /// </summary>
        private void btnDel_Date_Mosavi_Click(object sender, EventArgs e)
        {
            txtDate_Mosavi.Text = "";
        }

        /// <summary>
        /// Writes the text miladi_to_shamsi returns for the current moment into the equal-date box.
        /// It reaches JugArr at the next save step.
        /// </summary>
        private void btnDate_Mosavi_Click(object sender, EventArgs e)
        {
            txtDate_Mosavi.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        /// <summary>
        /// Clears the from-date box, so no lower date bound is applied after the next save.
        /// </summary>
        private void btnDel_Date_Bozorgtar_Click(object sender, EventArgs e)
        {
            txtDate_Bozorgtar.Text = "";
        }

        /// <summary>
        /// Same as the equal-date button, for the from-date box.
        /// </summary>
        private void btnDate_Bozorgtar_Click(object sender, EventArgs e)
        {
            txtDate_Bozorgtar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);

        }

        /// <summary>
        /// Clears the to-date box, so no upper date bound is applied after the next save.
        /// </summary>
        private void btnDel_Date_Kochektar_Click(object sender, EventArgs e)
        {
            txtDate_Kochektar.Text = "";

        }
        /// <summary>
        /// Same as the equal-date button, for the to-date box.
        /// </summary>
        private void btnDate_Kochektar_Click(object sender, EventArgs e)
        {
            txtDate_Kochektar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        /// <summary>
        /// Setting Text inside this handler raises TextChanged again. The nested pass reads text
        /// that is already grouped and formats it to the same string. A box that is emptied is set
        /// to "0", which the nested pass formats to "0".
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (textBox1.Text != string.Empty)
            {
                // Removes the existing separators, then formats with thousands separators. For
                // example, "1234567" becomes "1,234,567". A non-numeric text makes double.Parse
                // throw.
                textBox1.Text = double.Parse(textBox1.Text.Trim().Replace(",", "")).ToString("#,0");
                // Setting Text moves the caret to the start, so it is put back at the end to keep
                // typing in order.
                textBox1.Select(textBox1.TextLength, 0);
            }
            else textBox1.Text = "0";


        }

        /// <summary>
        /// Opens the Crystal Reports designer executable with the first file under the Report
        /// folder whose path contains "&lt;Type_Call_This_Page&gt;.rpt".
        /// </summary>
        private void tolBtn_Edit_Click(object sender, EventArgs e)
        {
            try
            {
                // "win32_x86" is the text searched for among the registry value names. The
                // matching name is used as the folder that holds crw32.exe.
                string A_Path = GetPathForExe_CrystalReport("win32_x86");
                // The editor path comes from registry value names. If no name contains the search
                // text, nothing is started.
                if (A_Path == null || A_Path.Trim() == "") return;

                string Address_Report = "";
                // The executable name crw32.exe is joined to that folder with a backslash.
                ProcessStartInfo si = new ProcessStartInfo(A_Path + @"\crw32.exe");

                // Searches all subfolders. The order of the entries decides which file wins when
                // more than one path matches.
                string[] files =
                         System.IO.Directory.GetFileSystemEntries(System.Windows.Forms.Application.StartupPath + @"\Report", "*", System.IO.SearchOption.AllDirectories);

                // Example: the key Tarazname gives the search text Tarazname.rpt.
                string search_File_Name = Type_Call_This_Page + ".rpt";
                foreach (string str in files)
                {
                    // This is a substring match on the full path, not an exact file-name
                    // comparison.
                    if (str.Contains(search_File_Name))
                    {
                        Address_Report = "\"" + str;
                        break;
                    }
                }
                // When no file matched, Address_Report is still empty and the designer is started
                // with an empty argument.
                si.Arguments = Address_Report;
                Process.Start(si);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید",
                "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Reads the value names under the Installer Folders key, tries the 64-bit registry view
        /// first and falls back to the 32-bit view. It returns the first name containing fileName,
        /// or null when none does.
        /// </summary>
        string GetPathForExe_CrystalReport(string fileName)
        {
            // Windows Installer records installed folders as the value names of this key, so the
            // code searches the names, not the values.
            string key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\Folders";
            // OpenBaseKey with Registry64 reads the 64-bit view even from a 32-bit process, where
            // the plain LocalMachine key would be redirected.
            var localMachineX64View =
                Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,
                Microsoft.Win32.RegistryView.Registry64);

            var regKey = localMachineX64View.OpenSubKey(key);
            if (regKey == null)
            {
                var localMachineX86View =
                    Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine,
                    Microsoft.Win32.RegistryView.Registry32);
                regKey = localMachineX86View.OpenSubKey(key);
            }
            // When neither view has the key, the literal text "ERROR" is returned instead of a
            // path.
            return regKey != null ? regKey.GetValueNames().FirstOrDefault(kv => kv.Contains(fileName)) : "ERROR";
        }
    }
}
