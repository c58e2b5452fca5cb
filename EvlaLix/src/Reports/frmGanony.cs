/*
 * Builds and runs one of six report queries, chosen by the page type passed to the constructor,
 * from filter values the user types on the right of a split form. The list box on the left names
 * the filter categories; choosing one brings its panel to the front and loads that category's
 * saved values, after first saving the values of the category shown before. JugArr holds those
 * saved values, one row per category, and is the only state the query builders read, so the
 * current editor must be saved into it before a query is built. tolBtn_Report_Click does this,
 * picks the builder for the page type, stores the returned table in dtSearch and opens
 * frmReport_Factor when it has rows. A second path opens the Crystal Reports designer on the .rpt
 * file that matches the page type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using DorlaRex;
using Microsoft.Win32;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.Reports
{
    public partial class frmGanony : Form
    {
        #region Class
        /// <summary>
        /// Runs the user SELECT in frmGanony_Load that fills cmbUser.
        /// </summary>
        tbl_S1_Class S1_class = new tbl_S1_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// Gives the date buttons today's date as a string for the masked date boxes.
        /// </summary>
        ShamsiDate Shamsi_Date = new ShamsiDate();
        Number_To_Harf_Class Number_To_Horof = new Number_To_Harf_Class();
        #endregion

        #region My Vars
        /// <summary>
        /// Data source of cmbUser, holding the Username and ID_tbl_Users columns.
        /// </summary>
        DataTable dtUsers = new DataTable();
        /// <summary>
        /// Result of the most recent query builder; tolBtn_Report_Click reads its row count to
        /// decide between showing the report and a warning.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// One row per filter category: 0 name text, 1 code text, 2 date, 3 document-type
        /// checkboxes, 4 sort radio buttons. Rows hold four strings set to "" in Load, and rows 3
        /// and 4 hold "True"/"False" text that Convert.ToBoolean parses.
        /// </summary>
        string[][] JugArr = new string[5][];
        /// <summary>
        /// Filter text built by each Create_*_Query method; it is reset to "" at the start of each
        /// build so results of an earlier run never leak in.
        /// </summary>
        string Where = "";
        /// <summary>
        /// Text of the list item whose editor values are currently on screen; "" until the first
        /// selection, so the first save step writes nothing.
        /// </summary>
        string Old_Item_Selected = "";
        string[] arr = new string[5];
        /// <summary>
        /// Shared loop counter reused by Load and by every query builder; none of them call each
        /// other inside their loops.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Key that selects both the list setup in Load and the query and report in
        /// tolBtn_Report_Click; tolBtn_Edit_Click also builds the .rpt file name from it.
        /// </summary>
        string Type_Call_This_Page;
        string Type_Call_This_Page_Persian;
        string Old_Title_SalMaly = "";
        #endregion

        /// <summary>
        /// Stores both page-type strings before InitializeComponent, so they are already set when
        /// the Load event reads them.
        /// </summary>
        public frmGanony(string Type_Call_This_Page1, string Type_Call_This_Page_Persian1)
        {
            Type_Call_This_Page = Type_Call_This_Page1;
            Type_Call_This_Page_Persian = Type_Call_This_Page_Persian1;
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the edit button, title, user list and JugArr, then trims the filter list for the
        /// page type. Any exception stops the rest of Load and is shown in a message box, so a
        /// failure at the user query leaves JugArr rows unset.
        /// </summary>
        private void frmGanony_Load(object sender, EventArgs e)
        {
            try
            {
                // Row 0 of the settings table holds the flag as text; only "True" or "False"
                // parse, and anything else throws and is reported by the catch below.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkEdit_Prints"].ToString()))
                    tolBtn_Edit.Enabled = true;

                // Appends the Persian page name to the designer title after an underscore
                // separator.
                this.Text = this.Text + " _ " + Type_Call_This_Page_Persian;

                // Loads every user; with no rows, setting SelectedIndex to 0 below throws and
                // skips the JugArr setup.
                dtUsers = S1_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                cmbUser.SelectedIndex = 0;

                //آرایه کلی جهت نگهداری آیتم های تنظیمات
                //بر اساس تعداد آیتم هایی که در لیست وجود دارند
                for (i = 0; i < JugArr.Length; i++)
                    JugArr[i] = new string[4];

                //آدرس جای خالی جهت جلوگیری از خطا
                //در اول کار ستون های ارایه خالی می شوند
                for (i = 0; i < JugArr.Length; i++)
                    for (int j = 0; j < 4; j++)
                        JugArr[i][j] = "";

                // The five ledger page types share the same setup, which leaves only the name and
                // code items; DafaterElektonic keeps all five items and presets rows 3 and 4.
                switch (Type_Call_This_Page)
                {
                    case "Dafater_Rozane_Ganony_Rozname":
                        //از این پس فرم گزارشات در سمت چپ تطار می گیرد را جلو می آوریم
                        ListDafater_Hesabdary.BringToFront();
                        // The string panel is put in front so the first visible editor matches the
                        // name item selected below.
                        Pnl_Str.BringToFront();//دور دوم

                        //آیتم مرتب سازی در گزارشات دفاتر خادمی به درد لایختمی خورد
                        ListDafater_Hesabdary.Items.Remove("مرتب سازی");
                        // Removing the document-type and sort items here means the
                        // Convert.ToBoolean calls on rows 3 and 4, still "", never run for these
                        // page types.
                        ListDafater_Hesabdary.Items.Remove("شامل اسناد");
                        ListDafater_Hesabdary.Items.Remove("تاریخ");
                        // Setting SelectedIndex fires ListDafater_Hesabdary_SelectedIndexChanged
                        // through the designer wiring; the direct call after it runs a second pass
                        // that saves and reloads the same values.
                        ListDafater_Hesabdary.SelectedIndex = 0;
                        // Old_Item_Selected now equals the selected item, so a later switch to
                        // another item first saves this editor's text.
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        break;
                    case "Dafater_Rozane_Ganony_Koll":
                        //از این پس فرم گزارشات در سمت چپ تطار می گیرد را جلو می آوریم
                        ListDafater_Hesabdary.BringToFront();
                        Pnl_Str.BringToFront();//دور دوم

                        //آیتم مرتب سازی در گزارشات دفاتر خادمی به درد لایختمی خورد
                        ListDafater_Hesabdary.Items.Remove("مرتب سازی");
                        ListDafater_Hesabdary.Items.Remove("شامل اسناد");
                        ListDafater_Hesabdary.Items.Remove("تاریخ");
                        ListDafater_Hesabdary.SelectedIndex = 0;
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        break;
                    case "Dafater_Mahane_Ganony_Rozname":
                        //از این پس فرم گزارشات در سمت چپ تطار می گیرد را جلو می آوریم
                        ListDafater_Hesabdary.BringToFront();
                        Pnl_Str.BringToFront();//دور دوم

                        //آیتم مرتب سازی در گزارشات دفاتر خادمی به درد لایختمی خورد
                        ListDafater_Hesabdary.Items.Remove("مرتب سازی");
                        ListDafater_Hesabdary.Items.Remove("شامل اسناد");
                        ListDafater_Hesabdary.Items.Remove("تاریخ");
                        ListDafater_Hesabdary.SelectedIndex = 0;
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        break;
                    case "Dafater_Mahane_Ganony_Koll":
                        //از این پس فرم گزارشات در سمت چپ تطار می گیرد را جلو می آوریم
                        ListDafater_Hesabdary.BringToFront();
                        Pnl_Str.BringToFront();//دور دوم

                        //آیتم مرتب سازی در گزارشات دفاتر خادمی به درد لایختمی خورد
                        ListDafater_Hesabdary.Items.Remove("مرتب سازی");
                        ListDafater_Hesabdary.Items.Remove("شامل اسناد");
                        ListDafater_Hesabdary.Items.Remove("تاریخ");
                        ListDafater_Hesabdary.SelectedIndex = 0;
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        break;
                    case "Dafater_Mahane_Ganony_Kholase_Asnad":
                        //از این پس فرم گزارشات در سمت چپ تطار می گیرد را جلو می آوریم
                        ListDafater_Hesabdary.BringToFront();
                        Pnl_Str.BringToFront();//دور دوم

                        //آیتم مرتب سازی در گزارشات دفاتر خادمی به درد لایختمی خورد
                        ListDafater_Hesabdary.Items.Remove("مرتب سازی");
                        ListDafater_Hesabdary.Items.Remove("شامل اسناد");
                        ListDafater_Hesabdary.Items.Remove("تاریخ");
                        ListDafater_Hesabdary.SelectedIndex = 0;
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        break;
                    // Keeps all five items and renames the first two; the renamed texts map to the
                    // same JugArr rows 0 and 1 in every switch.
                    case "DafaterElektonic":
                        //از این پس فرم گزارشات در سمت چپ تطار می گیرد را جلو می آوریم
                        ListDafater_Hesabdary.BringToFront();
                        Pnl_Str.BringToFront();//دور دوم

                        // Replaces the items in place, so indexes 0 and 1 stay the name and code
                        // filters.
                        ListDafater_Hesabdary.Items[0] = "نام حساب کل";
                        ListDafater_Hesabdary.Items[1] = "کد حساب کل";
                        // Presets all three document types as included; index 3 of this row stays
                        // "" and is never read.
                        JugArr[3][0] = "True";
                        JugArr[3][1] = "True";
                        JugArr[3][2] = "True";
                        // Presets the first sort option; rdo1 becomes checked when the sort item
                        // is first shown, unchecking the designer default rdo3.
                        JugArr[4][0] = "True";
                        JugArr[4][1] = "False";
                        JugArr[4][2] = "False";
                        JugArr[4][3] = "False";
                        // Selecting index 0 triggers the event as well, so the name editor is
                        // filled from row 0 before the explicit call repeats it.
                        ListDafater_Hesabdary.SelectedIndex = 0;
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// cmbUser starts disabled in the designer and is enabled only while chkUser is checked.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked)
                cmbUser.Enabled = true;
            else
                cmbUser.Enabled = false;
        }

        /// <summary>
        /// Each case first flushes the visible editor into JugArr, then builds the query for this
        /// page type into dtSearch, then shows the report or a no-data warning.
        /// </summary>
        private void tolBtn_Report_Click(object sender, EventArgs e)
        {
            try
            {
                switch (Type_Call_This_Page)
                {
                    case "Dafater_Rozane_Ganony_Rozname":
                        // Called with the current item already in Old_Item_Selected, this saves
                        // the on-screen values into JugArr and reloads them unchanged, so text
                        // typed but not yet saved reaches the query.
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Dafater_Rozane_Ganony_Rozname_Query();
                        // An exception inside the builder is shown there and leaves dtSearch as it
                        // was, so a failed run can show the previous result.
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارشات روزانه دفاتر قانونی - دفتر روزانه قانونی روزنامه", Old_Title_SalMaly, "", "Dafater_Rozane_Ganony_Rozname").ShowDialog();
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case "Dafater_Rozane_Ganony_Koll":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Dafater_Rozane_Ganony_Koll_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارشات روزانه دفاتر قانونی - دفتر روزنامه قانونی ماهانه", Old_Title_SalMaly, "", "Dafater_Rozane_Ganony_Koll").ShowDialog();
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case "Dafater_Mahane_Ganony_Rozname":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Dafater_Mahane_Ganony_Rozname_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارشات ماهانه دفاتر قانونی - دفتر روزنامه قانونی ماهانه", Old_Title_SalMaly, "", "Dafater_Mahane_Ganony_Rozname").ShowDialog();
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case "Dafater_Mahane_Ganony_Koll":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Dafater_Mahane_Ganony_Koll_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارشات ماهانه دفاتر قانونی - دفتر کل قانونی ماهانه", Old_Title_SalMaly, "", "Dafater_Mahane_Ganony_Koll").ShowDialog();
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case "Dafater_Mahane_Ganony_Kholase_Asnad":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_Dafater_Mahane_Ganony_Kholase_Asnad_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "گزارشات ماهانه دفاتر قانونی - خلاصه اسناد", Old_Title_SalMaly, "", "Dafater_Mahane_Ganony_Kholase_Asnad").ShowDialog();
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    // The only case that sends an empty fiscal-year title to the report form.
                    case "DafaterElektonic":
                        ListDafater_Hesabdary_SelectedIndexChanged(null, null);
                        Create_DafaterElektonic_Query();
                        if (dtSearch.Rows.Count > 0)
                            new frmReport_Factor(dtSearch, "دفاتر تجاری الکترونیکی", "", "", "DafaterElektonic").ShowDialog();
                        else
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void tolBtn_Nemodar_Click(object sender, EventArgs e)
        {

        }

        private void tolBtn_info_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes without saving anything; JugArr lives only as long as the form.
        /// </summary>
        private void tolBtn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Escape reaches the form from any focused control because the designer sets KeyPreview.
        /// </summary>
        private void frmGanony_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Saves the editor of the item shown before, then loads the editor of the newly selected
        /// item from JugArr. The two steps must run in this order: loading first would overwrite
        /// the typed values before they are saved.
        /// </summary>
        private void ListDafater_Hesabdary_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns early while nothing is selected, for example during item removal in
                // Load, so Old_Item_Selected stays unchanged.
                if (ListDafater_Hesabdary.SelectedItem == null)
                    return;

                // With Old_Item_Selected "" on the first call, this matches no case and saves
                // nothing.
                Load_Dafater_Hesabdary_Old_Item_Selected(Old_Item_Selected);

                switch (ListDafater_Hesabdary.SelectedItem.ToString())
                {
                    // Both labels of the name item share row 0: index 0 equal, 1 starts-with, 2
                    // contains, 3 combined match.
                    case "نام حساب کل":
                    case "نام حساب":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[0][0];
                        txtStr_Entebag_Aval.Text = JugArr[0][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[0][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[0][3];
                        break;
                    case "کد حساب کل":
                    case "کد حساب":
                        Pnl_Str.BringToFront();
                        txtStr_Mosavi.Text = JugArr[1][0];
                        txtStr_Entebag_Aval.Text = JugArr[1][1];
                        txtStr_Entebag_Gesmati.Text = JugArr[1][2];
                        txtStr_Entebag_Tarkibi.Text = JugArr[1][3];
                        break;
                    // Row 2 holds equal, from and to dates as the masked text, including the slash
                    // literals.
                    case "تاریخ":
                        Pnl_Date.BringToFront();
                        txtDate_Mosavi.Text = JugArr[2][0];
                        txtDate_Bozorgtar.Text = JugArr[2][1];
                        txtDate_Kochektar.Text = JugArr[2][2];
                        break;
                    // Checkbox captions are set in code each time because the designer only gives
                    // them 1, 2 and 3.
                    case "شامل اسناد":
                        Pnl_Chk.BringToFront();
                        chk1.Text = "شامل سند افتتاحیه";
                        chk2.Text = "شامل سند اختتامیه";
                        chk3.Text = "شامل سند سود و زیانی";
                        // Convert.ToBoolean throws on "", so this case needs row 3 preset, as only
                        // the DafaterElektonic setup does.
                        chk1.Checked = Convert.ToBoolean(JugArr[3][0]);
                        chk2.Checked = Convert.ToBoolean(JugArr[3][1]);
                        chk3.Checked = Convert.ToBoolean(JugArr[3][2]);
                        break;
                    case "مرتب سازی":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "براساس شماره عطف و تاریخ";
                        rdo2.Text = "براساس شماره عطف";
                        rdo3.Text = "براساس تاریخ";
                        rdo4.Text = "براساس شماره سند";
                        // Setting a radio button to true unchecks its siblings in the same panel,
                        // so the later false assignments leave only the stored choice checked.
                        rdo1.Checked = Convert.ToBoolean(JugArr[4][0]);
                        rdo2.Checked = Convert.ToBoolean(JugArr[4][1]);
                        rdo3.Checked = Convert.ToBoolean(JugArr[4][2]);
                        rdo4.Checked = Convert.ToBoolean(JugArr[4][3]);
                        break;
                }
                // Recorded last, so if any step above throws, the previous item is still the one
                // saved on the next change.
                Old_Item_Selected = ListDafater_Hesabdary.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Copies the editor of the given item into its JugArr row. The parameter hides the field
        /// of the same name, so this method reads only what the caller passes.
        /// </summary>
        private void Load_Dafater_Hesabdary_Old_Item_Selected(string Old_Item_Selected)
        {
            try
            {
                // An unknown or empty item text matches no case and leaves JugArr unchanged.
                switch (Old_Item_Selected)
                {
                    case "نام حساب کل":
                    case "نام حساب":
                        Pnl_Str.BringToFront();
                        JugArr[0][0] = txtStr_Mosavi.Text;
                        JugArr[0][1] = txtStr_Entebag_Aval.Text;
                        JugArr[0][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[0][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "کد حساب کل":
                    case "کد حساب":
                        Pnl_Str.BringToFront();
                        JugArr[1][0] = txtStr_Mosavi.Text;
                        JugArr[1][1] = txtStr_Entebag_Aval.Text;
                        JugArr[1][2] = txtStr_Entebag_Gesmati.Text;
                        JugArr[1][3] = txtStr_Entebag_Tarkibi.Text;
                        break;
                    case "تاریخ":
                        Pnl_Date.BringToFront();
                        JugArr[2][0] = txtDate_Mosavi.Text;
                        JugArr[2][1] = txtDate_Bozorgtar.Text;
                        JugArr[2][2] = txtDate_Kochektar.Text;
                        break;
                    case "شامل اسناد":
                        Pnl_Chk.BringToFront();
                        chk1.Text = "شامل سند افتتاحیه";
                        chk2.Text = "شامل سند اختتامیه";
                        chk3.Text = "شامل سند سود و زیانی";
                        // Stored as "True"/"False" by bool.ToString, the same text
                        // Convert.ToBoolean reads back.
                        JugArr[3][0] = chk1.Checked.ToString();
                        JugArr[3][1] = chk2.Checked.ToString();
                        JugArr[3][2] = chk3.Checked.ToString();
                        break;
                    case "مرتب سازی":
                        Pnl_Rdo.BringToFront();
                        rdo1.Text = "براساس شماره عطف و تاریخ";
                        rdo2.Text = "براساس شماره عطف";
                        rdo3.Text = "براساس تاریخ";
                        rdo4.Text = "براساس شماره سند";
                        // Exactly one radio button in the panel is checked, so exactly one of the
                        // four entries becomes "True".
                        JugArr[4][0] = rdo1.Checked.ToString();
                        JugArr[4][1] = rdo2.Checked.ToString();
                        JugArr[4][2] = rdo3.Checked.ToString();
                        JugArr[4][3] = rdo4.Checked.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Trims and doubles single quotes so the value fits inside an N'...' literal; for example
        /// " O'Neil " becomes "O''Neil".
        /// </summary>
        private string Sql_Text(string value)
        {
            return value.Trim().Replace("'", "''");
        }

        /// <summary>
        /// Walks the list items in order and adds at most one name condition and one code condition
        /// to Where, each starting with AND. Within a row, only the first non-empty field counts:
        /// equal, then starts-with, then contains, then combined.
        /// </summary>
        private void Create_Dafater_Rozane_Ganony_Rozname_Query()
        {
            try
            {
                Where = "";
                // Looping over the current items means a filter whose item was removed in Load is
                // never added, even if its JugArr row holds text.
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    switch (ListDafater_Hesabdary.Items[i].ToString())
                    {
                        case "نام حساب کل":
                        case "نام حساب":
                            // Example: equal empty and starts-with "Bank" gives
                            // AND(Name_Hesab_Sarfasl LIKE N'Bank%'); the combined field is passed
                            // as its own LIKE pattern, so any % or _ typed there act as wildcards.
                            if (JugArr[0][0].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl=N'" + Sql_Text(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                            else
                            {
                            }
                            break;
                        case "کد حساب کل":
                        case "کد حساب":
                            if (JugArr[1][0].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl=N'" + Sql_Text(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            else
                            {
                            }
                            break;
                        default:
                            break;
                    }
                }

                // The Where fragment is passed along with the procedure name, report key and
                // current fiscal-year id; the result replaces dtSearch.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rport_Ganony", "Dafater_Rozane_Ganony_Rozname", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same precedence as the daily ledger builder, but the name condition opens with where and
        /// the code condition uses where only when Where is still empty, otherwise AND.
        /// </summary>
        private void Create_Dafater_Rozane_Ganony_Koll_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    switch (ListDafater_Hesabdary.Items[i].ToString())
                    {
                        case "نام حساب کل":
                        case "نام حساب":
                            // The name item comes first in the list, so Where is always "" here
                            // and the name condition can start with where.
                            if (JugArr[0][0].Trim() != "")
                                Where += "where(Name_Hesab_Sarfasl=N'" + Sql_Text(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where += "where(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where += "where(Name_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where += "where(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                            else
                            {
                            }
                            break;
                        case "کد حساب کل":
                        case "کد حساب":
                            // Example: no name filter and code equal "101" gives
                            // where(Code_Hesab_Sarfasl=N'101'); with a name filter set it appends
                            // AND(...) instead.
                            if (JugArr[1][0].Trim() != "")
                                if (Where == "")
                                    Where += "where(Code_Hesab_Sarfasl=N'" + Sql_Text(JugArr[1][0]) + "')";
                                else
                                    Where += "AND(Code_Hesab_Sarfasl=N'" + Sql_Text(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                if (Where == "")
                                    Where += "where(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                                else
                                    Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                if (Where == "")
                                    Where += "where(Code_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                                else
                                    Where += "AND(Code_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                if (Where == "")
                                    Where += "where(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                                else
                                    Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            else
                            {
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Same call as the other builders apart from the report key.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rport_Ganony", "Dafater_Rozane_Ganony_Koll", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same name and code rules as the daily ledger builder, with its own report key.
        /// </summary>
        private void Create_Dafater_Mahane_Ganony_Rozname_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    switch (ListDafater_Hesabdary.Items[i].ToString())
                    {
                        case "نام حساب کل":
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl=N'" + Sql_Text(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                            else
                            {
                            }
                            break;
                        case "کد حساب کل":
                        case "کد حساب":
                            if (JugArr[1][0].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl=N'" + Sql_Text(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            else
                            {
                            }
                            break;
                        default:
                            break;
                    }
                }

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rport_Ganony", "Dafater_Mahane_Ganony_Rozname", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same name and code rules as the daily ledger builder, with its own report key.
        /// </summary>
        private void Create_Dafater_Mahane_Ganony_Koll_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    switch (ListDafater_Hesabdary.Items[i].ToString())
                    {
                        case "نام حساب کل":
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl=N'" + Sql_Text(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                            else
                            {
                            }
                            break;
                        case "کد حساب کل":
                        case "کد حساب":
                            if (JugArr[1][0].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl=N'" + Sql_Text(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            else
                            {
                            }
                            break;
                        default:
                            break;
                    }
                }

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rport_Ganony", "Dafater_Mahane_Ganony_Koll", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same name and code rules as the daily ledger builder, with its own report key.
        /// </summary>
        private void Create_Dafater_Mahane_Ganony_Kholase_Asnad_Query()
        {
            try
            {
                Where = "";
                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    switch (ListDafater_Hesabdary.Items[i].ToString())
                    {
                        case "نام حساب کل":
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl=N'" + Sql_Text(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                            else
                            {
                            }
                            break;
                        case "کد حساب کل":
                        case "کد حساب":
                            if (JugArr[1][0].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl=N'" + Sql_Text(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            else
                            {
                            }
                            break;
                        default:
                            break;
                    }
                }

                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Rport_Ganony", "Dafater_Mahane_Ganony_Kholase_Asnad", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Builds name, code and date conditions into Where, then appends the document-type and
        /// sort fragments in a fixed order. This is the only builder that reads rows 2, 3 and 4,
        /// which its page type keeps in the list.
        /// </summary>
        private void Create_DafaterElektonic_Query()
        {
            try
            {
                Where = "";
                // Held apart while looping so they are appended after all filter conditions
                // regardless of list order.
                string AND_EF = "";
                string AND_Ekh = "";
                string AND_Bas = "";
                string Order = "";

                for (i = 0; i < ListDafater_Hesabdary.Items.Count; i++)
                {
                    switch (ListDafater_Hesabdary.Items[i].ToString())
                    {
                        case "نام حساب کل":
                        case "نام حساب":
                            if (JugArr[0][0].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl=N'" + Sql_Text(JugArr[0][0]) + "')";
                            else if (JugArr[0][1].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][1]) + "%')";
                            else if (JugArr[0][2].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[0][2]) + "%')";
                            else if (JugArr[0][3].Trim() != "")
                                Where += "AND(Name_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[0][3]) + "')";
                            else
                            {
                            }
                            break;
                        case "کد حساب کل":
                        case "کد حساب":
                            if (JugArr[1][0].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl=N'" + Sql_Text(JugArr[1][0]) + "')";
                            else if (JugArr[1][1].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][1]) + "%')";
                            else if (JugArr[1][2].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'%" + Sql_Text(JugArr[1][2]) + "%')";
                            else if (JugArr[1][3].Trim() != "")
                                Where += "AND(Code_Hesab_Sarfasl LIKE N'" + Sql_Text(JugArr[1][3]) + "')";
                            else
                            {
                            }
                            break;
                        case "تاریخ":
                            // An untouched masked box with the ####/##/## mask reads as spaces and
                            // two slashes, which trims to "/  /", so that text counts as empty.
                            if (JugArr[2][0].Trim() != "" && JugArr[2][0].Trim() != "/  /")
                                Where += "AND(Date_S1=N'" + Sql_Text(JugArr[2][0]) + "')";
                            else
                            {
                                // An equal date wins; otherwise from and to apply independently,
                                // so only one bound may be set.
                                if (JugArr[2][1].Trim() != "" && JugArr[2][1].Trim() != "/  /")
                                    Where += "AND(Date_S1>='" + Sql_Text(JugArr[2][1]) + "')";
                                if (JugArr[2][2].Trim() != "" && JugArr[2][2].Trim() != "/  /")
                                    Where += "AND(Date_S1<='" + Sql_Text(JugArr[2][2]) + "')";
                            }
                            break;
                        case "شامل اسناد":
                            // Each type always yields a fragment: = when checked, != when not.
                            if (Convert.ToBoolean(JugArr[3][0]))
                                AND_EF = "@AND(tbl_S1.Type_ES1=N'Eftetahye')";
                            else if (!Convert.ToBoolean(JugArr[3][0]))
                                AND_EF = "@AND(tbl_S1.Type_ES1!=N'Eftetahye')";
                            if (Convert.ToBoolean(JugArr[3][1]))
                                AND_Ekh = "@AND(tbl_S1.Type_ES1=N'Ekhtetamye')";
                            else if (!Convert.ToBoolean(JugArr[3][1]))
                                AND_Ekh = "@AND(tbl_S1.Type_ES1!=N'Ekhtetamye')";
                            if (Convert.ToBoolean(JugArr[3][2]))
                                AND_Bas = "@AND(tbl_S1.Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')";
                            else if (!Convert.ToBoolean(JugArr[3][2]))
                                AND_Bas = "@AND(tbl_S1.Type_ES1!=N'Bastan_HesabHaye_Sod_Zyany')";
                            break;
                        case "مرتب سازی":
                            // The first true entry wins; row 4 has one "True" after a save, so one
                            // order applies.
                            if (Convert.ToBoolean(JugArr[4][0]))
                                Order = "@order by ID_tbl_S1,Date_S1 asc";
                            else if (Convert.ToBoolean(JugArr[4][1]))
                                Order = "@order by ID_tbl_S1 asc";
                            else if (Convert.ToBoolean(JugArr[4][2]))
                                Order = "@order by Date_S1 asc";
                            else if (Convert.ToBoolean(JugArr[4][3]))
                                Order = "@order by Number_S1 asc";
                            else
                            {
                            }
                            break;
                        default:
                            break;
                    }
                }

                // Example with all types included and the first sort chosen: Where ends with
                // @AND(tbl_S1.Type_ES1=N'Eftetahye')@AND(tbl_S1.Type_ES1=N'Ekhtetamye')@AND(tbl_S1.Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')@order
                // by ID_tbl_S1,Date_S1 asc.
                Where += AND_EF + AND_Ekh + AND_Bas + Order;

                // Uses a different procedure and report key from the other five builders.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_DafaterElektonic", "DafaterElektonic_KollMoein", 0, GlobalVars.Global_ID_tbl_SalMaly, Where, "frmHesabdary");
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Blocks Ctrl+V and Ctrl+X, so text reaches the box only through typed keys that KeyPress
        /// filters.
        /// </summary>
        private void txtNumber_Mosavi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Accepts digits and backspace (char 8); any other character is discarded.
        /// </summary>
        private void txtNumber_Mosavi_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
                e.Handled = false; //true => خاموش کردن دکمه
            else
                e.Handled = true; //true => خاموش کردن دکمه
        }

        private void txtNumber_Bozorgtar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        private void txtNumber_Bozorgtar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
                e.Handled = false; //true => خاموش کردن دکمه
            else
                e.Handled = true; //true => خاموش کردن دکمه
        }

        private void txtNumber_Kochektar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        private void txtNumber_Kochektar_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
                e.Handled = false; //true => خاموش کردن دکمه
            else
                e.Handled = true; //true => خاموش کردن دکمه
        }

        /// <summary>
        /// Clearing the masked box returns it to the "/  /" state the date filter treats as empty.
        /// </summary>
        private void btnDel_Date_Mosavi_Click(object sender, EventArgs e)
        {
            txtDate_Mosavi.Text = "";
        }

        /// <summary>
        /// Fills the box with today's date string from Shamsi_Date; the mask then places its
        /// characters.
        /// </summary>
        private void btnDate_Mosavi_Click(object sender, EventArgs e)
        {
            txtDate_Mosavi.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void btnDel_Date_Bozorgtar_Click(object sender, EventArgs e)
        {
            txtDate_Bozorgtar.Text = "";
        }

        private void btnDate_Bozorgtar_Click(object sender, EventArgs e)
        {
            txtDate_Bozorgtar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        private void btnDel_Date_Kochektar_Click(object sender, EventArgs e)
        {
            txtDate_Kochektar.Text = "";
        }

        private void btnDate_Kochektar_Click(object sender, EventArgs e)
        {
            txtDate_Kochektar.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
        }

        /// <summary>
        /// Searches the 64-bit view of the machine Installer\Folders key, then the 32-bit view when
        /// that key is missing. It returns the first value name containing fileName, null when none
        /// does, or "ERROR" when the key is missing in both views.
        /// </summary>
        private string GetPathForExe_CrystalReport(string fileName)
        {
            string registry_key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\Folders";
            // Opening the 64-bit view explicitly makes the lookup independent of the process
            // bitness.
            using (RegistryKey hkcu = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            using (RegistryKey key = hkcu.OpenSubKey(registry_key))
            {
                // A missing key in the 64-bit view is the only case that falls back to the 32-bit
                // view.
                if (key == null)
                {
                    using (RegistryKey hkcu1 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                        using (RegistryKey key1 = hkcu1.OpenSubKey(registry_key))
                        {
                            if (key1 != null)
                                return key1.GetValueNames().FirstOrDefault(kv => kv.Contains(fileName));
                        }
                    return "ERROR";
                }
                return key.GetValueNames().FirstOrDefault(kv => kv.Contains(fileName));
            }
        }

        /// <summary>
        /// Finds the Crystal Reports folder, locates the .rpt file named after the page type under
        /// the application's Report folder, and starts crw32.exe with it.
        /// </summary>
        private void tolBtn_Edit_Click(object sender, EventArgs e)
        {
            try
            {
                // A null or blank result ends the click quietly with no message.
                string Crw_P = GetPathForExe_CrystalReport("win32_x86");
                if (Crw_P == null || Crw_P.Trim() == "")
                    return;

                string Report_Path_And_Name = "";
                // The value name is used as a folder and crw32.exe is appended to it.
                ProcessStartInfo startInfo = new ProcessStartInfo(Crw_P + @"\crw32.exe");

                // Searches every subfolder; a missing Report folder throws and is shown by the
                // catch below.
                string[] Allfiles = Directory.GetFileSystemEntries(Application.StartupPath + @"\Report", "*", SearchOption.AllDirectories);
                string FR = Type_Call_This_Page + ".rpt";
                // The first path containing the name wins; with no match the argument stays "" and
                // the designer starts without a file.
                foreach (string file in Allfiles)
                    if (file.Contains(FR))
                    {
                        Report_Path_And_Name = @"""" + file;
                        break;
                    }
                startInfo.Arguments = Report_Path_And_Name;//argument pass
                // The started process is not awaited, so the form stays usable while the designer
                // runs.
                Process designerProcess = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
