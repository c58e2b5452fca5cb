/*
 * Builds and shows the reports of this report screen: a filter panel (Shamsi date range, one
 * picked party, group, user, province, city, goods item, warehouse, description text and sort
 * order) and a PrintList tree whose selected node names the report. Lookup combos are filled from
 * the database in Load, and choosing a tree node enables or disables the filter controls that
 * report uses. The party and goods pickers open modal search dialogs and exchange the chosen name
 * and ID with them only through GlobalVars fields, set before ShowDialog and read back after it.
 * btnPrint_Click turns the filters into a set of parallel SQL condition strings, one per source
 * table. It then picks a stored procedure for the selected node, passes it some of those strings
 * joined with "@", and shows the returned DataTable in frmReport_Factor.
 */
using ClassLayer;
using DevComponents.DotNetBar.Controls;
using EvlaLix.Search_Select;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Reports
{
    public partial class frmReport_TarafHesab : Form
    {
        #region متغیرها        

        /// <summary>
        /// Used here only for its select method, which runs a SQL text and returns a DataTable; it
        /// fills every lookup combo and the goods-name lookup.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class Tarafhesab_class = new ClassLayer.Amaliyat_Paye.tbl_TarafHesab_Class();
        /// <summary>
        /// Converts DateTime.Now to the Shamsi date string written into the two date boxes.
        /// </summary>
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// Backing tables for the user and group combos; they stay bound as DataSource after Load,
        /// so replacing them would detach the combos.
        /// </summary>
        DataTable dtUsers = new DataTable();
        DataTable dtGroup = new DataTable();

        /// <summary>
        /// dtSharOstan is rebuilt on every province change by cmbOstan1_SelectedIndexChanged and
        /// rebound to cmbShahrostan.
        /// </summary>
        DataTable dtOstan = new DataTable();
        DataTable dtSharOstan = new DataTable();
        DataTable dtAnbar = new DataTable();
        /// <summary>
        /// Scratch table shared by two uses: the goods-name lookup after the goods picker closes,
        /// and each report result in btnPrint_Click, which is then handed to frmReport_Factor.
        /// </summary>
        DataTable dtSearch = new DataTable();
        #endregion                        

        #region توابع

        public frmReport_TarafHesab()
        {
            InitializeComponent();
        }
        #endregion

        #region رویدادها

        /// <summary>
        /// Fills the four lookup combos in turn, each with DataSource first and then DisplayMember
        /// and ValueMember; cmbShahrostan is not filled here but from the province change handler.
        /// Any database or binding error stops the rest of the loading and is shown in a message
        /// box.
        /// </summary>
        private void frmReport_TarafHesab_Load(object sender, EventArgs e)
        {
            try 
            {
                // Index 0 means no ordering: for the statement report it gives an empty order_by,
                // and the balance reports only sort for indexes 3 and 4.
                this.cmbSort.SelectedIndex = 0;

                // The group, province and warehouse combos are only given a selected index when
                // their table has rows, so an empty table leaves them with no selection.
                this.dtGroup = this.Tarafhesab_class.select("select * from tbl_Group_TF");
                this.cmbGroup.DataSource = this.dtGroup;
                this.cmbGroup.DisplayMember = "Name_Group";
                this.cmbGroup.ValueMember = "ID_tbl_Group_TF";
                if (this.dtGroup.Rows.Count > 0)
                    this.cmbGroup.SelectedIndex = 0;

                // The user combo gets index 0 with no row-count check, unlike the other combos.
                this.dtUsers = this.Tarafhesab_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                this.cmbUser.DataSource = this.dtUsers;
                this.cmbUser.DisplayMember = "Username";
                this.cmbUser.ValueMember = "ID_tbl_Users";
                this.cmbUser.SelectedIndex = 0;

                // Assigning the DataSource before ValueMember can raise
                // cmbOstan1_SelectedIndexChanged while ValueMember is still empty, which is why
                // that handler checks ValueMember before querying.
                this.dtOstan = this.Tarafhesab_class.select("select * from tbl_Ostan");
                this.cmbOstan1.DataSource = this.dtOstan;
                this.cmbOstan1.DisplayMember = "Name_Ostan";
                this.cmbOstan1.ValueMember = "ID_tbl_Ostan";
                if (this.dtOstan.Rows.Count > 0)
                    this.cmbOstan1.SelectedIndex = 0;

                this.dtAnbar = this.Tarafhesab_class.select("select tbl_Anbar.* from tbl_Anbar");
                this.cmbAnbar.DataSource = this.dtAnbar;
                this.cmbAnbar.DisplayMember = "Name_Anbar";
                this.cmbAnbar.ValueMember = "ID_tbl_Anbar";
                if (this.dtAnbar.Rows.Count > 0)
                    this.cmbAnbar.SelectedIndex = 0;
            }
            catch (Exception ex) 
            {
                // Shows the exception text in the application's message box; the form stays open
                // with whatever combos were filled before the failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        private void btnSet_Date1_Click(object sender, EventArgs e)
        {
            // Puts today's date, converted to Shamsi, into the start box; btnPrint_Click uses the
            // date range only when both boxes are filled.
            this.txtDate1.Text = this.tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
        }
        private void btnDel_Date1_Click(object sender, EventArgs e)
        {
            // Clearing either box makes its text differ from the filled mask, so btnPrint_Click
            // skips the whole date condition for all tables.
            this.txtDate1.Text = "";
        }
        private void btnSet_Date2_Click(object sender, EventArgs e)
        {
            this.txtDate2.Text = this.tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
        }
        private void btnDel_Date2_Click(object sender, EventArgs e)
        {
            this.txtDate2.Text = "";
        }

        /// <summary>
        /// GlobalVars is the only channel to the search dialog: the current name and ID are written
        /// before it opens, and whatever the dialog leaves in the same two fields after closing
        /// becomes the new selection. The hidden txtID_tbl_TarafHesab is what btnPrint_Click
        /// filters on, not the combo's text.
        /// </summary>
        private void cmbTaraf_Hesab_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = this.cmbTaraf_Hesab.Text.Trim();
            GlobalVars.Global_ID_tbl = this.txtID_tbl_TarafHesab.Text.Trim();
            GlobalVars.Global_Search_Str = "";
            Search_Select.frmSearch_Select_Tafsil1 Frm = new Search_Select.frmSearch_Select_Tafsil1("frmTarafHesab", "tbl_TarafHesab(All)", "", "Focus_On_Name");//"Focus_On_Name" برای اینست که این متد برای چه کاری استفاده می گردد
            // Places the dialog at the combo's left edge, 80 pixels below its bottom, converted
            // from form to screen coordinates because Location of a separate form is in screen
            // space.
            Point po = new Point(this.cmbTaraf_Hesab.Left, this.cmbTaraf_Hesab.Bottom + 80);
            Point po1 = this.PointToScreen(po);
            Frm.Location = po1;
            Frm.ShowDialog();
            // Read back after ShowDialog returns, so the values are those the dialog set; if it
            // changed nothing the old name and ID are written back unchanged.
            this.cmbTaraf_Hesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            this.txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
        }

        /// <summary>
        /// Space opens the same party search as the dropdown, so the keyboard and mouse paths give
        /// the same result.
        /// </summary>
        private void cmbTaraf_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = this.cmbTaraf_Hesab.Text.Trim();
                    GlobalVars.Global_ID_tbl = this.txtID_tbl_TarafHesab.Text.Trim();
                    GlobalVars.Global_Search_Str = "";
                    Search_Select.frmSearch_Select_Tafsil1 Frm = new Search_Select.frmSearch_Select_Tafsil1("frmTarafHesab", "tbl_TarafHesab(All)", "", "Focus_On_Name");//"Focus_On_Name" برای اینست که این متد برای چه کاری استفاده می گردد
                    Point po = new Point(this.cmbTaraf_Hesab.Left, this.cmbTaraf_Hesab.Bottom + 80);
                    Point po1 = this.PointToScreen(po);
                    Frm.Location = po1;
                    Frm.ShowDialog();
                    this.cmbTaraf_Hesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    this.txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
                }
                // Backspace and Delete are swallowed so the displayed name cannot be edited away
                // from the ID in the hidden text box.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                // Ctrl+X and Ctrl+V are blocked for the same reason, so cutting or pasting cannot
                // change the text outside the search dialog.
                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }
        /// <summary>
        /// Marks almost every typed character as handled, so typing does not reach the text; only
        /// characters outside all the listed categories, such as combining marks, get Handled
        /// false. Together with the KeyDown handler this leaves the search dialog as the way to set
        /// the party.
        /// </summary>
        private void cmbTaraf_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
        //--------------------------------------------------
        private void cmbName_Kala_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Search_Str = "";
            // Precondition: txtID_tbl_Kala must hold an integer text; long.Parse throws on empty
            // or non-numeric text, and this handler has no try block. PrintList_AfterSelect writes
            // "0" there for several reports.
            GlobalVars.Global_ID_tbl_Kala = long.Parse(this.txtID_tbl_Kala.Text);
            // Aligns the dialog so its right side sits near the combo's right edge, 432 pixels
            // left of it, and 32 pixels below the combo's bottom, in screen coordinates.
            Point po = new Point(this.cmbName_Kala.Right - 432, this.cmbName_Kala.Bottom + 32);
            Point po1 = this.PointToScreen(po);
            Search_Select.frmSearch_Select_Kala Frm = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
            Frm.Location = po1;
            Frm.ShowDialog();
            
            // The dialog reports its choice through GlobalVars.Global_ID_tbl_Kala; that ID is
            // copied to the hidden text box that btnPrint_Click filters on.
            this.txtID_tbl_Kala.Text = GlobalVars.Global_ID_tbl_Kala.ToString();
            // An ID of 0 means no item is selected, so the name is cleared and btnPrint_Click adds
            // no goods condition, because it skips the text "0".
            if (GlobalVars.Global_ID_tbl_Kala == 0)
            {
                this.cmbName_Kala.Text = "";
            }
            else 
            {
                // Looks up the item by its ID, e.g. ID 42 gives "select Name_Kala,Code_Kala from
                // tbl_Kala where ID_tbl_Kala=42"; only Name_Kala of the first row is used.
                this.dtSearch = this.Tarafhesab_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                // Rows[0] requires the ID to exist in tbl_Kala; an empty result throws here.
                this.cmbName_Kala.Text = this.dtSearch.Rows[0]["Name_Kala"].ToString();
            }
        }
        /// <summary>
        /// Space repeats the dropdown's goods search; unlike the dropdown path, a parse error or a
        /// missing row here is caught and shown in a message box.
        /// </summary>
        private void cmbName_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_ID_tbl_Kala = long.Parse(this.txtID_tbl_Kala.Text);
                    Point po = new Point(this.cmbName_Kala.Right - 432, this.cmbName_Kala.Bottom + 32);
                    Point po1 = this.PointToScreen(po);
                    Search_Select.frmSearch_Select_Kala Frm = new Search_Select.frmSearch_Select_Kala("tbl_Kala");
                    Frm.Location = po1;
                    Frm.ShowDialog();

                    this.txtID_tbl_Kala.Text = GlobalVars.Global_ID_tbl_Kala.ToString();
                    if (GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        this.cmbName_Kala.Text = "";
                    }
                    else
                    {
                        this.dtSearch = this.Tarafhesab_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + GlobalVars.Global_ID_tbl_Kala.ToString());
                        this.cmbName_Kala.Text = this.dtSearch.Rows[0]["Name_Kala"].ToString();
                    }
                }
                // Backspace, Delete, Ctrl+V and Ctrl+X are suppressed so the name shown cannot
                // drift from the ID in txtID_tbl_Kala.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }
        /// <summary>
        /// Same character filter as the party combo: nearly every typed character is swallowed,
        /// leaving the search dialog to set the item.
        /// </summary>
        private void cmbName_Kala_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
        //-------------------------------------------------
        private void chkGroup_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox only enables its own combo; btnPrint_Click reads the checkbox's
            // Checked state, not the combo's Enabled state, to decide whether to apply the filter.
            if (this.chkGroup.Checked) this.cmbGroup.Enabled = true;
            else this.cmbGroup.Enabled = false;
        }
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkUser.Checked) this.cmbUser.Enabled = true;
            else this.cmbUser.Enabled = false;
        }
        private void chkOstan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkOstan.Checked) this.cmbOstan1.Enabled = true;
            else this.cmbOstan1.Enabled = false;
        }
        private void chkShahrostan_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkShahrostan.Checked) this.cmbShahrostan.Enabled = true;
            else this.cmbShahrostan.Enabled = false;
        }
        private void chkAnbar_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkAnbar.Checked) this.cmbAnbar.Enabled = true;
            else this.cmbAnbar.Enabled = false;
        }

        /// <summary>
        /// Reloads the city list each time a province is picked, so the city combo only offers
        /// cities that match the new province or the fixed province ID 1.
        /// </summary>
        private void cmbOstan1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the reload while the combo has no ValueMember or shows empty text, as
                // happens during binding in Load, when SelectedValue is not yet the ID column.
                if (this.cmbOstan1.ValueMember != null && this.cmbOstan1.ValueMember != "" && this.cmbOstan1.Text.Trim() != "")
                {
                    // For a selected province ID of 5 the query is "select * from tbl_SharOstan
                    // where ID_tbl_Ostan=1 or ID_tbl_Ostan=5"; int.Parse throws if SelectedValue
                    // is not numeric, and the catch below shows the error.
                    this.dtSharOstan = this.Tarafhesab_class.select("select * from tbl_SharOstan where ID_tbl_Ostan=1 or ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()));
                    this.cmbShahrostan.DataSource = this.dtSharOstan;
                    this.cmbShahrostan.DisplayMember = "Name_SharOstan";
                    this.cmbShahrostan.ValueMember = "ID_tbl_SharOstan";
                }
            }
            catch (Exception ex) 
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Sets which filter controls apply to the report node just chosen. A switch with no
        /// matching node name leaves every control as it was. Disabling a checkbox here does not
        /// clear its Checked state, so a filter ticked earlier still counts in btnPrint_Click for
        /// any report whose condition strings include it.
        /// </summary>
        private void PrintList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            switch (this.PrintList.SelectedNode.Name)
            {
                #region گزارشات و صورت حسابهای طرفحساب
                // The detailed statement report uses every filter; it also resets the goods filter
                // to no item, so an item chosen for an earlier report is not carried over.
                case "Sorathesab_TarafHesab":
                    this.cmbTaraf_Hesab.Enabled = true;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = true; this.chkOstan.Enabled = true; this.chkShahrostan.Enabled = true;
                    // Writing "0" rather than an empty string keeps txtID_tbl_Kala parseable by
                    // long.Parse in the goods picker, and btnPrint_Click treats "0" as no goods
                    // filter.
                    this.cmbName_Kala.Enabled = true; this.cmbName_Kala.Text = ""; this.txtID_tbl_Kala.Text = "0";
                    this.chkAnbar.Enabled = true;
                    break;
                // The three balance reports allow only the group filter; in btnPrint_Click they
                // read where_Mande, which gets only the date and group conditions.
                case "Taraf_Mnd_Bed":
                    this.cmbTaraf_Hesab.Enabled = false;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = false; this.chkOstan.Enabled = false; this.chkShahrostan.Enabled = false;
                    this.cmbName_Kala.Enabled = false; this.cmbName_Kala.Text = ""; this.txtID_tbl_Kala.Text = "0";
                    this.chkAnbar.Enabled = false;
                    break;
                case "Taraf_Mnd_Bes":
                    this.cmbTaraf_Hesab.Enabled = false;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = false; this.chkOstan.Enabled = false; this.chkShahrostan.Enabled = false;
                    this.cmbName_Kala.Enabled = false; this.cmbName_Kala.Text = ""; this.txtID_tbl_Kala.Text = "0";
                    this.chkAnbar.Enabled = false;
                    break;
                case "Taraf_Mnd_Bed_Bes":
                    this.cmbTaraf_Hesab.Enabled = false;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = false; this.chkOstan.Enabled = false; this.chkShahrostan.Enabled = false;
                    this.cmbName_Kala.Enabled = false; this.cmbName_Kala.Text = ""; this.txtID_tbl_Kala.Text = "0";
                    this.chkAnbar.Enabled = false;
                    break;
                // These list reports disable every filter: btnPrint_Click passes them a fixed
                // table name or an empty string instead of any built condition.
                case "tbl_FF_Taraf_Not_F_Khrd"://لیست طرفحسابهایی که هیچ فروشی به آنها نشده
                    this.cmbTaraf_Hesab.Enabled = false;
                    this.chkGroup.Enabled = false; this.chkUser.Enabled = false; this.chkOstan.Enabled = false; this.chkShahrostan.Enabled = false;
                    this.cmbName_Kala.Enabled = false; this.cmbName_Kala.Text = ""; this.txtID_tbl_Kala.Text = "0";
                    this.chkAnbar.Enabled = false;
                    break;
                case "tbl_F_Kh_Taraf_Not_F_Khrd"://لیست طرفحسابهایی که هیچ خریدی از آنها صورت نگرفته
                    this.cmbTaraf_Hesab.Enabled = false;
                    this.chkGroup.Enabled = false; this.chkUser.Enabled = false; this.chkOstan.Enabled = false; this.chkShahrostan.Enabled = false;
                    this.cmbName_Kala.Enabled = false; this.cmbName_Kala.Text = ""; this.txtID_tbl_Kala.Text = "0";
                    this.chkAnbar.Enabled = false;
                    break;
                case "Taraf_Top_F"://لیست طرفحسابهایی که به آنها فروش داشته
                    this.cmbTaraf_Hesab.Enabled = false;
                    this.chkGroup.Enabled = false; this.chkUser.Enabled = false; this.chkOstan.Enabled = false; this.chkShahrostan.Enabled = false;
                    this.cmbName_Kala.Enabled = false; this.cmbName_Kala.Text = ""; this.txtID_tbl_Kala.Text = "0";
                    this.chkAnbar.Enabled = false;
                    break;
                case "Taraf_Top_Khrd"://لیست طرفحسابهایی که از آنها خرید داشته
                    this.cmbTaraf_Hesab.Enabled = false;
                    this.chkGroup.Enabled = false; this.chkUser.Enabled = false; this.chkOstan.Enabled = false; this.chkShahrostan.Enabled = false;
                    this.cmbName_Kala.Enabled = false; this.cmbName_Kala.Text = ""; this.txtID_tbl_Kala.Text = "0";
                    this.chkAnbar.Enabled = false;
                    break;
                case "Taraf_not":
                    this.cmbTaraf_Hesab.Enabled = false;
                    this.chkGroup.Enabled = false; this.chkUser.Enabled = false; this.chkOstan.Enabled = false; this.chkShahrostan.Enabled = false;
                    this.cmbName_Kala.Enabled = false; this.cmbName_Kala.Text = ""; this.txtID_tbl_Kala.Text = "0";
                    this.chkAnbar.Enabled = false;
                    break;
                // Sales and purchase reports enable all filters but, unlike the cases above, keep
                // any goods item already chosen.
                case "Riz_Forosh_Ba_Msh":
                    this.cmbTaraf_Hesab.Enabled = true;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = true; this.chkOstan.Enabled = true; this.chkShahrostan.Enabled = true;
                    this.cmbName_Kala.Enabled = true;
                    this.chkAnbar.Enabled = true;
                    break;
                case "Tajm_Forosh_Ba_Msh":
                    this.cmbTaraf_Hesab.Enabled = true;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = true; this.chkOstan.Enabled = true; this.chkShahrostan.Enabled = true;
                    this.cmbName_Kala.Enabled = true;
                    this.chkAnbar.Enabled = true;
                    break;
                case "Tajm_Forosh_Ba_Msh_Tafkik_Kala":
                    this.cmbTaraf_Hesab.Enabled = true;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = true; this.chkOstan.Enabled = true; this.chkShahrostan.Enabled = true;
                    this.cmbName_Kala.Enabled = true;
                    this.chkAnbar.Enabled = true;
                    break;
                case "Sod_Ba_Msh":
                    this.cmbTaraf_Hesab.Enabled = true;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = true; this.chkOstan.Enabled = true; this.chkShahrostan.Enabled = true;
                    this.cmbName_Kala.Enabled = true;
                    this.chkAnbar.Enabled = true;
                    break;
                case "Riz_Kharid_Ba_Tamin":
                    this.cmbTaraf_Hesab.Enabled = true;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = true; this.chkOstan.Enabled = true; this.chkShahrostan.Enabled = true;
                    this.cmbName_Kala.Enabled = true;
                    this.chkAnbar.Enabled = true;
                    break;
                case "Tajm_Kharid_Ba_Tamin":
                    this.cmbTaraf_Hesab.Enabled = true;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = true; this.chkOstan.Enabled = true; this.chkShahrostan.Enabled = true;
                    this.cmbName_Kala.Enabled = true;
                    this.chkAnbar.Enabled = true;
                    break;
                case "Riz_Forosh_Khed_Ba_Msh":
                    this.cmbTaraf_Hesab.Enabled = true;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = true; this.chkOstan.Enabled = true; this.chkShahrostan.Enabled = true;
                    this.cmbName_Kala.Enabled = true;
                    this.chkAnbar.Enabled = true;
                    break;
                case "Tajm_Forosh_Khed_Ba_Msh":
                    this.cmbTaraf_Hesab.Enabled = true;
                    this.chkGroup.Enabled = true; this.chkUser.Enabled = true; this.chkOstan.Enabled = true; this.chkShahrostan.Enabled = true;
                    this.cmbName_Kala.Enabled = true;
                    this.chkAnbar.Enabled = true;
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Needs a selected tree node; without one a message is shown and nothing runs. It builds
        /// one condition string per source table, so that each filter is written against that
        /// table's own column names, then sends the strings the selected report needs to its
        /// procedure and opens the result modally. Parse failures, database errors and report
        /// errors all fall into the one catch at the end.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.PrintList.SelectedNode == null)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع گزارش را لیست سمت راست انتخاب نمایید", "خطا");
                    return; 
                }
                // Every fragment appended below starts with "AND(", so each string is a chain of
                // extra conditions with no leading WHERE. where and where_BA are used for invoice
                // data with tbl_F_Kh columns, where_F and where_FF for sales data with tbl_FF
                // columns, and where_Mande for the balance reports; the rest are named after their
                // tables.
                string where = "";
                string where_BB = "";
                string where_BA = "";
                string where_F = "";
                string where_FF = "";
                string where_Z = "";
                string where_FF_alef_Bank = "";
                string where_FF_KHed = "";
                string where_FFB_KHed = "";
                string where_F_Masraf = "";
                string where_AM_PLT = "";
                string where_BAM_PLT = "";
                string where_DA = "";
                string where_PA = "";
                string where_Riz_PA1 = "";
                string where_S1_S2 = "";
                string where_Mande = "";
                // Filled only by the statement report from cmbSort and passed as the last "@"
                // segment.
                string order_by = "";

                //////------Search_Date------/////
                if (this.txtDate1.Text.Trim() != "/  /" && this.txtDate2.Text.Trim() != "/  /")
                {
                    where += "AND(Date_F_Kh BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    // The date range goes into every string, each using that table's own date
                    // column; BETWEEN includes both ends and compares the N'...' values as text.
                    // With start A and end B, where_BA gets "AND(Date_F_Kh BETWEEN N'A' AND
                    // N'B')". The check above skips the range unless both trimmed boxes differ
                    // from "/  /".
                    where_BA += "AND(Date_F_Kh BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_BB += "AND(Dte_BB BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_F += "AND(Dt_F BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_FF += "AND(Dt_F BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_FF_alef_Bank += "AND(Dt_FBB BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_Z += "AND(Dt_Z BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_FF_KHed += "AND(Dt_FF_KHed BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_FFB_KHed += "AND(Dt_FFB_KHed BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_F_Masraf += "AND(Dt_Masraf BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_AM_PLT += "AND(Dt_AM BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_BAM_PLT += "AND(Dt_AM BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_DA += "AND(Dt_DA BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_PA += "AND(Date_PA BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_Riz_PA1 += "AND(Date_PA BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    where_S1_S2 += "AND(Date_S1 BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                    // where_Mande takes the date range on Date_S1, like where_S1_S2, but none of
                    // the party, description, user, province, city, goods or warehouse conditions
                    // that follow.
                    where_Mande += "AND(Date_S1 BETWEEN N'" + this.txtDate1.Text.Trim() + "' AND N'" + this.txtDate2.Text.Trim() + "')";
                }
                //////------Search_ID_tbl_TarafHesab------/////
                if (this.txtID_tbl_TarafHesab.Text.Trim() != "" && this.txtID_tbl_TarafHesab.Text.Trim() != "0")
                {
                    where += "AND(tbl_F_Kh.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    // The party ID from the hidden text box is inserted as typed; an empty box or
                    // "0" adds no condition to any string.
                    where_BA += "AND(tbl_F_Kh.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_BB += "AND(tbl_BB.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_F += "AND(tbl_FF.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_FF += "AND(tbl_FF.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_FF_alef_Bank += "AND(tbl_FBB.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_Z += "AND(tbl_Z.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_FF_KHed += "AND(tbl_FF_KHed.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_FFB_KHed += "AND(tbl_FFB_KHed.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    // The expense string matches the party ID against
                    // tbl_Masraf.ID_tbl_Hesab_Masraf, not an ID_tbl_TarafHesab column.
                    where_F_Masraf += "AND(tbl_Masraf.ID_tbl_Hesab_Masraf=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_AM_PLT += "AND(tbl_Am_D_Nz_Ma.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_BAM_PLT += "AND(tbl_BAm_D_Nz_Ma.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_DA += "AND(tbl_DA.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_PA += "AND(tbl_PA.ID_tbl_TarafHesab=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    // For Riz_PA1 and S1_S2 the party ID is matched against the Self_Hesab columns
                    // of tbl_Riz_PA1 and tbl_S2.
                    where_Riz_PA1 += "AND(tbl_Riz_PA1.ID_tbl_Self_Hesab_Riz_PA1=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                    where_S1_S2 += "AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + this.txtID_tbl_TarafHesab.Text.Trim() + ")";
                }
                //////-------Search_GroupTaraf------/////
                if (this.chkGroup.Checked)
                {
                    // The group condition is added only when the box is ticked and the combo has a
                    // ValueMember and visible text; with no group rows the filter is silently
                    // skipped.
                    if (this.cmbGroup.ValueMember != null && this.cmbGroup.ValueMember != "" && this.cmbGroup.Text.Trim() != "")
                    {
                        where += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_BA += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_BB += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_F += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_FF += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_FF_alef_Bank += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_Z += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_FF_KHed += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_FFB_KHed += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_F_Masraf += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_AM_PLT += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_BAM_PLT += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_DA += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_PA += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_Riz_PA1 += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        where_S1_S2 += "AND(tbl_Group_TF.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                        // where_Mande filters the group through tbl_TarafHesab.ID_tbl_Group_TF,
                        // while all other strings use tbl_Group_TF.ID_tbl_Group_TF.
                        where_Mande += "AND(tbl_TarafHesab.ID_tbl_Group_TF=" + int.Parse(this.cmbGroup.SelectedValue.ToString()) + ")";
                    }
                }
                
                //////-------Search_Desc------/////
                if (this.txtDesc.Text.Trim() != "")
                {
                    // Single quotes are doubled so the text stays inside the N'%...%' literal; for
                    // example a'b becomes a''b. The LIKE matches the text anywhere in each table's
                    // description column.
                    string desc = this.txtDesc.Text.Trim().Replace("'", "''");
                    where += "AND(tbl_F_Kh.Desc_F_Kh like N'%" + desc + "%')";
                    where_BA += "AND(tbl_F_Kh.Desc_F_Kh like N'%" + desc + "%')";
                    where_BB += "AND(tbl_BB.Dsc_BB like N'%" + desc + "%')";
                    where_F += "AND(tbl_FF.Dc_F like N'%" + desc + "%')";
                    where_FF += "AND(tbl_FF.Dc_F like N'%" + desc + "%')";
                    where_FF_alef_Bank += "AND(tbl_FBB.Dc_FBB like N'%" + desc + "%')";
                    where_Z += "AND(tbl_Z.Dc_Z like N'%" + desc + "%')";
                    where_FF_KHed += "AND(tbl_FF_KHed.Dc_FF_KHed like N'%" + desc + "%')";
                    where_FFB_KHed += "AND(tbl_FFB_KHed.Dc_FFB_KHed like N'%" + desc + "%')";
                    where_F_Masraf += "AND(tbl_Masraf.Dc_Masraf like N'%" + desc + "%')";
                    where_AM_PLT += "AND(tbl_Am_D_Nz_Ma.Dc_AM like N'%" + desc + "%')";
                    where_BAM_PLT += "AND(tbl_BAm_D_Nz_Ma.Dc_AM like N'%" + desc + "%')";
                    where_DA += "AND(tbl_DA.Dc_DA like N'%" + desc + "%')";
                    where_PA += "AND(tbl_PA.Desc_PA like N'%" + desc + "%')";
                    where_Riz_PA1 += "AND(tbl_PA1.Desc_PA like N'%" + desc + "%')";
                    // For S1_S2 the text may appear in either the S1 or the S2 description, so
                    // both columns are ORed inside one AND group.
                    where_S1_S2 += "AND((tbl_S1.Desc_S1 like N'%" + desc + "%')OR(tbl_S2.Desc_S2 like N'%" + desc + "%'))";
                }
                //////-------Search_User------/////
                if (this.chkUser.Checked)
                {
                    where += "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    // The user condition has no ValueMember or text check; int.Parse throws on a
                    // null SelectedValue, and the outer catch reports it.
                    where_BA += "AND(tbl_F_Kh.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_BB += "AND(tbl_BB.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_F += "AND(tbl_FF.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_FF += "AND(tbl_FF.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_FF_alef_Bank += "AND(tbl_FBB.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_Z += "AND(tbl_Z.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_FF_KHed += "AND(tbl_FF_KHed.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_FFB_KHed += "AND(tbl_FFB_KHed.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_F_Masraf += "AND(tbl_Masraf.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_AM_PLT += "AND(tbl_Am_D_Nz_Ma.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_BAM_PLT += "AND(tbl_BAm_D_Nz_Ma.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_DA += "AND(tbl_DA.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_PA += "AND(tbl_PA.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_Riz_PA1 += "AND(tbl_PA1.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                    where_S1_S2 += "AND(tbl_S1.ID_tbl_Users=" + int.Parse(this.cmbUser.SelectedValue.ToString()) + ")";
                }
                //////-------Search_Ostan------/////
                if (this.chkOstan.Checked)
                {
                    // Province and city conditions follow the same guard as the group: ticked,
                    // bound and non-empty, otherwise nothing is added.
                    if (this.cmbOstan1.ValueMember != null && this.cmbOstan1.ValueMember != "" && this.cmbOstan1.Text.Trim() != "")
                    {
                        where += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_BA += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_BB += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_F += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_FF += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_FF_alef_Bank += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_Z += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_FF_KHed += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_FFB_KHed += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_F_Masraf += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_AM_PLT += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_BAM_PLT += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_DA += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_PA += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_Riz_PA1 += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                        where_S1_S2 += "AND(tbl_Ostan.ID_tbl_Ostan=" + int.Parse(this.cmbOstan1.SelectedValue.ToString()) + ")";
                    }
                }
                //////-------Search_Shahrestan------/////
                if (this.chkShahrostan.Checked)
                {
                    if (this.cmbShahrostan.ValueMember != null && this.cmbShahrostan.ValueMember != "" && this.cmbShahrostan.Text.Trim() != "")
                    {
                        where += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_BA += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_BB += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_F += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_FF += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_FF_alef_Bank += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_Z += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_FF_KHed += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_FFB_KHed += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_F_Masraf += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_AM_PLT += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_BAM_PLT += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_DA += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_PA += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_Riz_PA1 += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                        where_S1_S2 += "AND(tbl_SharOstan.ID_tbl_SharOstan=" + int.Parse(this.cmbShahrostan.SelectedValue.ToString()) + ")";
                    }
                }
                //////-------Search_ID_tbl_Kala------/////
                if (this.txtID_tbl_Kala.Text.Trim() != "" && this.txtID_tbl_Kala.Text.Trim() != "0")
                {
                    // Goods filter: for the two purchase reports only where gets the item
                    // condition; for every other report both where and where_BA get it.
                    if (this.PrintList.SelectedNode.Name == "Riz_Kharid_Ba_Tamin" || this.PrintList.SelectedNode.Name == "Tajm_Kharid_Ba_Tamin")
                        where += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                    else
                    {
                        where += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                        where_BA += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                    }
                    // where_BB always gets the item condition when an item is chosen, whatever the
                    // report.
                    where_BB += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                    // For Riz_Forosh_Ba_Msh the item goes only into where_FF, so of the two
                    // segments that report sends, only the second is narrowed by item; other
                    // reports get it in both where_F and where_FF.
                    if (this.PrintList.SelectedNode.Name == "Riz_Forosh_Ba_Msh")
                        where_FF += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                    else
                    {
                        where_F += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                        where_FF += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                    }
                    // The goods condition is not added to where_FF_KHed, where_FFB_KHed, where_DA,
                    // where_PA, where_Riz_PA1, where_S1_S2 or where_Mande.
                    where_FF_alef_Bank += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                    where_Z += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                    where_F_Masraf += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                    where_AM_PLT += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                    where_BAM_PLT += "AND(tbl_F_Aglm.ID_tbl_Kala=" + this.txtID_tbl_Kala.Text.Trim() + ")";
                }
                //////-------Search_ID_tbl_Anbar------/////
                if (this.chkAnbar.Checked)
                {
                    // Warehouse filter follows the goods branching but with the roles swapped for
                    // the purchase reports: there only where_BA gets the warehouse, while other
                    // reports get it in both where and where_BA.
                    if (this.PrintList.SelectedNode.Name == "Riz_Kharid_Ba_Tamin" || this.PrintList.SelectedNode.Name == "Tajm_Kharid_Ba_Tamin")
                        where_BA += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                    else
                    {
                        where += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                        where_BA += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                    }
                    where_BB += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                    // As with goods, Riz_Forosh_Ba_Msh gets the warehouse only in where_FF; other
                    // reports get it in where_F and where_FF.
                    if (this.PrintList.SelectedNode.Name == "Riz_Forosh_Ba_Msh")
                        where_FF += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                    else
                    {
                        where_F += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                        where_FF += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                    }
                    where_FF_alef_Bank += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                    where_Z += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                    where_F_Masraf += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                    where_AM_PLT += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                    where_BAM_PLT += "AND(tbl_F_Aglm.ID_tbl_Anbar=" + int.Parse(this.cmbAnbar.SelectedValue.ToString()) + ")";
                }

                // Holds the report layout key given to frmReport_Factor; several cases set it
                // inside an argument list with report = "...", which both assigns it and passes
                // that value.
                string report = "";
                switch (this.PrintList.SelectedNode.Name)
                {
                    case "Sorathesab_TarafHesab":
                        // Sort indexes 0 to 2 map to none, Number_S1 or Date_S1; indexes 3 and 4,
                        // which the balance reports use, leave order_by empty here.
                        switch (this.cmbSort.SelectedIndex)
                        {
                            case 0: order_by = ""; break;
                            case 1: order_by = "order by Number_S1"; break;
                            case 2: order_by = "order by Date_S1"; break;
                        }
                        // The receiving procedure gets 15 positional segments separated by "@", in
                        // this fixed order with order_by last, so adding or reordering a string
                        // here changes which segment each filter lands in. where_BA, where_FF and
                        // where_Mande are not part of it.
                        string Searchs_Reports = where + "@" + where_BB + "@" + where_F + "@" + where_FF_alef_Bank + "@" + where_Z + "@" + where_FF_KHed + "@" + where_FFB_KHed + "@"
                         + where_F_Masraf + "@" + where_AM_PLT + "@" + where_BAM_PLT + "@" + where_DA + "@" + where_PA + "@" + where_Riz_PA1 + "@" + where_S1_S2 + "@" + order_by;

                        // Arguments are procedure name, mode, 0, the current fiscal-year ID, the
                        // joined filters and this form's Name; the mode and report key here are
                        // both "Sorathesab_TarafHesab".
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Sorathesab_TarafHesab", report = "Sorathesab_TarafHesab", 0, GlobalVars.Global_ID_tbl_SalMaly, Searchs_Reports,this.Name);
                        // ShowDialog blocks until the report window closes, so only one report is
                        // open at a time from this screen.
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, "گزارش صورتحساب طرفحساب با جزئیات", "", "", report).ShowDialog();
                        break;
                    case "Taraf_Mnd_Bed"://لیست طرفحسابهایی که مانده بدهکار دارند
                        // Sort index 3 adds ascending and 4 descending order on Mande_Hesab; any
                        // other index gives no ordering. The second "@" segment carries a full
                        // WHERE clause on Type_Mande_Hesab, not an AND fragment.
                        if (this.cmbSort.SelectedIndex == 3) //انتخاب بر اساس مانده صعودی
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, GlobalVars.Global_ID_tbl_SalMaly, where_Mande + "@where Type_Mande_Hesab=N'بد' order by Mande_Hesab asc", this.Name);
                        }
                        else if (this.cmbSort.SelectedIndex == 4) //انتخاب بر اساس مانده نزولی
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, GlobalVars.Global_ID_tbl_SalMaly, where_Mande + "@where Type_Mande_Hesab=N'بد' order by Mande_Hesab desc", this.Name);
                        }
                        else
                        {
                            // All three balance reports call the same procedure and mode,
                            // "Taraf_Mnd_Bed_Bes", and differ only in the Type_Mande_Hesab literal
                            // in the second segment and in the sorting.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, GlobalVars.Global_ID_tbl_SalMaly, where_Mande + "@where Type_Mande_Hesab=N'بد'", this.Name);
                        }
                        // The window title is the tree node's visible Text, while the layout key
                        // "Taraf_Mnd_Bed" is shared by all three balance reports.
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Taraf_Mnd_Bed").ShowDialog();
                        break;
                    case "Taraf_Mnd_Bes"://لیست طرفحسابهایی که مانده بستانکار دارند
                        if (this.cmbSort.SelectedIndex == 3) //انتخاب بر اساس مانده صعودی
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, GlobalVars.Global_ID_tbl_SalMaly, where_Mande + "@where Type_Mande_Hesab=N'بس' order by Mande_Hesab asc", this.Name);
                        }
                        else if (this.cmbSort.SelectedIndex == 4) //انتخاب بر اساس مانده نزولی
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, GlobalVars.Global_ID_tbl_SalMaly, where_Mande + "@where Type_Mande_Hesab=N'بس' order by Mande_Hesab desc", this.Name);
                        }
                        else
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, GlobalVars.Global_ID_tbl_SalMaly, where_Mande + "@where Type_Mande_Hesab=N'بس'", this.Name);
                        }
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Taraf_Mnd_Bed").ShowDialog();
                        break;
                    case "Taraf_Mnd_Bed_Bes"://لیست طرفحسابهایی که تسویه حساب کرده اند
                        // The settled-party report selects rows whose Type_Mande_Hesab is the
                        // empty string and ignores cmbSort.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Mnd_Bed_Bes", 0, GlobalVars.Global_ID_tbl_SalMaly, where_Mande + "@where Type_Mande_Hesab=N''" , this.Name);
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Taraf_Mnd_Bed").ShowDialog();
                        break;
                    case "tbl_FF_Taraf_Not_F_Khrd"://لیست طرفحسابهایی که هیچ فروشی به آنها نشده
                        // The filter argument here is a bare table name, "tbl_FF", rather than
                        // conditions; report is then reassigned to "Taraf_Not_F_Khrd" for the
                        // display, so the same layout serves both no-sales and no-purchase lists.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Not_F_Khrd", 0, GlobalVars.Global_ID_tbl_SalMaly, report = "tbl_FF", this.Name);
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Taraf_Not_F_Khrd").ShowDialog();
                        break;
                    case "tbl_F_Kh_Taraf_Not_F_Khrd"://لیست طرفحسابهایی که هیچ خریدی از آنها صورت نگرفته
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Not_F_Khrd", 0, GlobalVars.Global_ID_tbl_SalMaly, report = "tbl_F_Kh", this.Name);
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Taraf_Not_F_Khrd").ShowDialog();
                        break;
                    case "Taraf_Top_F"://لیست طرفحسابهایی که به آنها فروش داشته
                        // No filters are passed; the mode is "Taraf_Top_F" and the display uses
                        // the "Taraf_Top_Khrd" layout, the same key as the case below.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Top_F", 0, GlobalVars.Global_ID_tbl_SalMaly, "", this.Name);
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Taraf_Top_Khrd").ShowDialog();
                        break;
                    case "Taraf_Top_Khrd"://لیست طرفحسابهایی که از آنها خرید داشته
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_Top_Khrd", 0, GlobalVars.Global_ID_tbl_SalMaly, "",this.Name);
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Taraf_Top_Khrd").ShowDialog();
                        break;
                    case "Taraf_not"://لیست طرفحسابهایی که هیچ خرید / فروشی نداشته اند
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Detail_TarafHesab1", "Taraf_not", 0, GlobalVars.Global_ID_tbl_SalMaly, "",this.Name);
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Taraf_Not_F_Khrd").ShowDialog();
                        break;
                    case "Riz_Forosh_Ba_Msh":
                        // Sends two "@" segments: where_F and where_FF, each ending with the
                        // Spnd_F=N'False' condition; the last argument names "frmMoshtary_Forosh"
                        // instead of this form.
                        Searchs_Reports = where_F + " AND(tbl_FF.Spnd_F=N'False')@" + where_FF + " AND(tbl_FF.Spnd_F=N'False')";
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Riz_Forosh_Ba_Msh", 0, GlobalVars.Global_ID_tbl_SalMaly, Searchs_Reports, "frmMoshtary_Forosh");
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Riz_Forosh_Ba_Msh").ShowDialog();
                        break;
                    case "Tajm_Forosh_Ba_Msh":
                        // Appending to where_F here changes the local string only for this click,
                        // since all condition strings are rebuilt on every press of the button.
                        where_F += " AND(tbl_FF.Spnd_F=N'False')";
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Tajm_Forosh_Ba_Msh", 0, GlobalVars.Global_ID_tbl_SalMaly, where_F, "frmMoshtary_Forosh");
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Tajm_Forosh_Ba_Msh").ShowDialog();
                        break;
                    case "Tajm_Forosh_Ba_Msh_Tafkik_Kala":
                        where_F += " AND(tbl_FF.Spnd_F=N'False')";
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh1", "Tajm_Forosh_Ba_Msh_Tafkik_Kala", 0, GlobalVars.Global_ID_tbl_SalMaly, where_F, "frmMoshtary_Forosh");
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Tajm_Forosh_Ba_Msh_Tafkik_Kala").ShowDialog();
                        break;
                    case "Sod_Ba_Msh":
                        where_F += " AND(tbl_FF.Spnd_F=N'False')";
                        // Procedure Proc_Sod is run in mode "Sod_Ba_Kala" with the sales
                        // conditions, and the result is shown with the "Sod_Ba_Kala" layout.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Sod", "Sod_Ba_Kala", 0, GlobalVars.Global_ID_tbl_SalMaly, where_F, "frmMoshtary_Forosh");
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Sod_Ba_Kala").ShowDialog();
                        break;
                    case "Riz_Kharid_Ba_Tamin":
                        // Purchase reports pass the single where string, built on tbl_F_Kh and
                        // tbl_F_Aglm columns, to Proc_Hajm_Kharid; the detailed and summary forms
                        // differ in mode and in the last argument.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Riz_Kharid_Ba_Tamin", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmTaminKonandegan_Anbar");
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Riz_Kharid_Ba_Tamin").ShowDialog();
                        break;
                    case "Tajm_Kharid_Ba_Tamin":
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Kharid", "Tajm_Kharid_Ba_Tamin", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "Tajm_Kharid_Ba_Tamin");
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, this.PrintList.SelectedNode.Text.Trim(), "", "", report = "Tajm_Kharid_Ba_Tamin").ShowDialog();
                        break;
                    case "Riz_Forosh_Khed_Ba_Msh":
                        break;
                    case "Tajm_Forosh_Khed_Ba_Msh":
                        break;
                }
            }
            catch (Exception ex) 
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }
        private void btnEcell_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Escape closes the form from any control that lets the key event reach this handler.
        /// </summary>
        private void frmReport_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion
    }
}
