/*
 * A Windows Forms search-and-report filter form whose visible criteria list, input panel and list
 * items depend on a report-type string passed to the constructor. On load it reads the print-edit
 * setting, fills the user combo from tbl_Users and builds JugArr as a 27-by-4 grid of empty
 * strings. It then switches on the report type to choose which list box and which panel come to
 * the front, renames or removes list items, and seeds selected JugArr rows. Each case that selects
 * a first item then calls that list's SelectedIndexChanged handler directly. Every failure during
 * load is caught and shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;
using ClassLayer;

namespace EvlaLix.Reports
{
    public partial class frmTaminKonandegan_Anbar : Form
    {
        /// <summary>
        /// Takes the internal report-type key, which drives the switch in Load, and a Persian
        /// caption that is appended to the window title.
        /// </summary>
        public frmTaminKonandegan_Anbar(string Type_Call_This_Page1, string Type_Call_This_Page_Persian1)
        {
            // Both values are stored before InitializeComponent and only read later in Load, so
            // this order does not affect the designer setup.
            Type_Call_This_Page = Type_Call_This_Page1;
            Type_Call_This_Page_Persian = Type_Call_This_Page_Persian1;
            InitializeComponent();
        }

        /// <summary>
        /// Used in Load only to run the SELECT that fills the user combo.
        /// </summary>
        ClassLayer.Factor.tbl_F_Kh Kharid_class = new tbl_F_Kh();
        tbl_Log_Class log_class = new tbl_Log_Class();

        ShamsiDate Shamsi_Date = new ShamsiDate();
        Number_To_Harf_Class Number_To_Horof = new Number_To_Harf_Class();

        /// <summary>
        /// Compared against fixed case labels in Load; a key matching none of them leaves every
        /// list in its designer state and JugArr all empty strings.
        /// </summary>
        private string Type_Call_This_Page;
        private string Type_Call_This_Page_Persian;

        /// <summary>
        /// Filled in Load and bound as the DataSource of cmbUser, so the combo shows Username and
        /// yields ID_tbl_Users as its value.
        /// </summary>
        DataTable dtUsers = new DataTable();
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Jagged array with 27 rows, each given four string slots in Load; the cases write "True",
        /// "False" or "1" into rows 0, 9 and 22 to 26 depending on the report type.
        /// </summary>
        string[][] JugArr = new string[27][];

        /// <summary>
        /// Class-level counter that Load reuses for both outer loops over JugArr.
        /// </summary>
        int i = 0;

        private string Where = "";
        private string Old_Item_Selected = "";

        private System.ComponentModel.IContainer components = null;

        private TextBox txtNumber_Kochektar;
        private TextBox txtNumber_Bozorgtar;
        private Label label89;
        private TextBox txtNumber_Mosavi;
        private Label label90;
        private SplitContainer splitContainer1;
        private ListBox ListKharid;
        private Panel Pnl_Date;
        private Button btnDate_Mosavi;
        private Button btnDate_Bozorgtar;
        private Button btnDate_Kochektar;
        private Button btnDel_Date_Mosavi;
        private Button btnDel_Date_Bozorgtar;
        private Button btnDel_Date_Kochektar;
        private MaskedTextBox txtDate_Kochektar;
        private MaskedTextBox txtDate_Bozorgtar;
        private MaskedTextBox txtDate_Mosavi;
        private Label label82;
        private Label label83;
        private Label label84;
        private Panel Pnl_Rdo;
        private RadioButton rdo4;
        private RadioButton rdo3;
        private RadioButton rdo2;
        private RadioButton rdo1;
        private Panel Pnl_User;
        private CheckBox chkUser;
        private ComboBox cmbUser;
        private Panel Pnl_Number;
        private Label label88;
        private Panel Pnl_Str;
        private TextBox txtStr_Entebag_Tarkibi;
        private Label Lbl_Entebag_Tarkibi;
        private TextBox txtStr_Entebag_Gesmati;
        private Label Lbl_Entebag_Gesmati;
        private TextBox txtStr_Entebag_Aval;
        private Label Lbl_Entebag_Aval;
        private TextBox txtStr_Mosavi;
        private Label label36;
        private ToolStripButton tolBtn_info;
        private ToolStrip toolStrip1;
        private ToolStripButton tolBtn_Report;
        private ToolStripButton tolBtn_Nemodar;
        private ToolStripButton tolBtn_Exit;
        private ListBox ListReport_Anbar;
        private ListBox ListMogayesei_Kharid;
        private ListBox ListKala;
        private Panel Pnl_Cmb;
        private Label label3;
        private ComboBox cmb;
        private ToolStripButton tolBtn_Edit;

        /// <summary>
        /// Load runs in a fixed order: settings and title, user combo, JugArr setup, then the
        /// report-type switch. Any exception stops the remaining steps, so a failure in the user
        /// query leaves JugArr rows null.
        /// </summary>
        private void frmTaminKonandegan_Anbar_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the first settings row; Convert.ToBoolean accepts only "True" or "False"
                // in any letter case, so any other text throws and aborts the rest of Load.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkEdit_Prints"].ToString())) tolBtn_Edit.Enabled = true;

                // For example, a designer title T and caption C give "T _ C".
                this.Text = this.Text + " _ " + Type_Call_This_Page_Persian;

                // Every user is loaded with no filter, so the combo lists all rows of tbl_Users.
                dtUsers = Kharid_class.select("SELECT Username,ID_tbl_Users from tbl_Users");

                // DisplayMember and ValueMember name the two selected columns; the names must
                // match the query's column names exactly.
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // If tbl_Users returns no rows, selecting index 0 throws, and the catch block
                // reports it before JugArr is built.
                cmbUser.SelectedIndex = 0;

                // Rows must be allocated before the switch writes into them; a null row would
                // throw and abort Load.
                for (i = 0; i < JugArr.Length; i++)
                {
                    JugArr[i] = new string[4];
                }
                // Fills all 27 × 4 = 108 slots with empty strings, so slots a case does not set
                // read as "" rather than null.
                for (i = 0; i < JugArr.Length; i++)
                {
                    for (int a = 0; a < 4; a++)
                    {
                        JugArr[i][a] = "";
                    }
                }

                // Each case brings one list box and one criteria panel to the front, adjusts the
                // list items, seeds JugArr, then selects an item and runs that list's handler.
                switch (Type_Call_This_Page)
                {
                    // Both print-size variants share one setup: the purchase list with the radio
                    // panel.
                    case "Pish_Factor_Kharid_A5_1":
                    case "Pish_Factor_Kharid_A4_1":
                        ListKharid.BringToFront();
                        Pnl_Rdo.BringToFront();

                        // Removes the first item whose text matches; a text not present in the
                        // list is ignored.
                        ListKharid.Items.Remove("شماره سند حسابداری");

                        // Rows 0 and 22 to 24 receive the same three-slot pattern "False",
                        // "False", "True" in every ListKharid case; slot 3 stays "".
                        JugArr[0][0] = "False";
                        JugArr[0][1] = "False";
                        JugArr[0][2] = "True";

                        JugArr[22][0] = "False";
                        JugArr[22][1] = "False";
                        JugArr[22][2] = "True";

                        JugArr[23][0] = "False";
                        JugArr[23][1] = "False";
                        JugArr[23][2] = "True";

                        JugArr[24][0] = "False";
                        JugArr[24][1] = "False";
                        JugArr[24][2] = "True";

                        // Row 25 is set differently: slot 0 "False" and slot 1 "1", with slots 2
                        // and 3 left empty.
                        JugArr[25][0] = "False";
                        JugArr[25][1] = "1";

                        // Selecting index 0 works because none of this case's changes leaves the
                        // list empty.
                        ListKharid.SelectedIndex = 0;
                        // The handler is called directly with null sender and event args, so it
                        // must not use either parameter.
                        ListKharid_SelectedIndexChanged(null, null);

                        break;
                    // Same setup as the previous case with a different removed item, plus a seeded
                    // row 26.
                    case "Factor_Kharid_A5_1":
                    case "Factor_Kharid_A4_11":
                    case "Kharid_Riz_Be_Tartib":
                        ListKharid.BringToFront();
                        Pnl_Rdo.BringToFront();

                        ListKharid.Items.Remove("به فاکتور خرید تبدیل شده/نشده");

                        JugArr[0][0] = "False";
                        JugArr[0][1] = "False";
                        JugArr[0][2] = "True";

                        JugArr[22][0] = "False";
                        JugArr[22][1] = "False";
                        JugArr[22][2] = "True";

                        JugArr[23][0] = "False";
                        JugArr[23][1] = "False";
                        JugArr[23][2] = "True";

                        JugArr[24][0] = "False";
                        JugArr[24][1] = "False";
                        JugArr[24][2] = "True";

                        JugArr[25][0] = "False";
                        JugArr[25][1] = "1";

                        // Row 26 is seeded only for these three report types, with "True" in slot
                        // 0 where the other rows have "False".
                        JugArr[26][0] = "True";
                        JugArr[26][1] = "False";
                        JugArr[26][2] = "False";

                        ListKharid.SelectedIndex = 0;
                        ListKharid_SelectedIndexChanged(null, null);

                        break;
                    // Return reports remove two items from the purchase list; the JugArr seeding
                    // matches the other ListKharid cases.
                    case "Bargasht_AZ_Kharid_A5_1":
                    case "Bargasht_AZ_Kharid_A4_11":
                        ListKharid.BringToFront();
                        Pnl_Rdo.BringToFront();

                        ListKharid.Items.Remove("هزینه سرشکن شده/نشده");
                        ListKharid.Items.Remove("به فاکتور خرید تبدیل شده/نشده");

                        JugArr[0][0] = "False";
                        JugArr[0][1] = "False";
                        JugArr[0][2] = "True";

                        JugArr[22][0] = "False";
                        JugArr[22][1] = "False";
                        JugArr[22][2] = "True";

                        JugArr[23][0] = "False";
                        JugArr[23][1] = "False";
                        JugArr[23][2] = "True";

                        JugArr[24][0] = "False";
                        JugArr[24][1] = "False";
                        JugArr[24][2] = "True";

                        JugArr[25][0] = "False";
                        JugArr[25][1] = "1";

                        ListKharid.SelectedIndex = 0;
                        ListKharid_SelectedIndexChanged(null, null);

                        break;
                    // Same list changes and JugArr seeding as the return-report case above.
                    case "TKharid_A5":
                    case "TKharid_A4":
                        ListKharid.BringToFront();
                        Pnl_Rdo.BringToFront();

                        ListKharid.Items.Remove("هزینه سرشکن شده/نشده");
                        ListKharid.Items.Remove("به فاکتور خرید تبدیل شده/نشده");

                        JugArr[0][0] = "False";
                        JugArr[0][1] = "False";
                        JugArr[0][2] = "True";

                        JugArr[22][0] = "False";
                        JugArr[22][1] = "False";
                        JugArr[22][2] = "True";

                        JugArr[23][0] = "False";
                        JugArr[23][1] = "False";
                        JugArr[23][2] = "True";

                        JugArr[24][0] = "False";
                        JugArr[24][1] = "False";
                        JugArr[24][2] = "True";

                        JugArr[25][0] = "False";
                        JugArr[25][1] = "1";

                        ListKharid.SelectedIndex = 0;
                        ListKharid_SelectedIndexChanged(null, null);

                        break;
                    // Uses the text-entry panel instead of the radio panel.
                    case "Hajm_Kharid_Ba_Factor":
                        ListKharid.BringToFront();
                        Pnl_Str.BringToFront();

                        // The index-based rename runs before the text-based removals; after five
                        // removals, index 19 would point at a different item or past the end.
                        ListKharid.Items[19] = "عطف سند حسابداری";

                        // Five items are removed by text, so the list shrinks by up to five
                        // entries.
                        ListKharid.Items.Remove("انتخاب کاربر سیستم");
                        ListKharid.Items.Remove("به فاکتور خرید تبدیل شده/نشده");
                        ListKharid.Items.Remove("هزینه سرشکن شده/نشده");
                        ListKharid.Items.Remove("فاکتورهای کنترل شده/نشده");
                        ListKharid.Items.Remove("نوع خرید");

                        JugArr[0][0] = "False";
                        JugArr[0][1] = "False";
                        JugArr[0][2] = "True";

                        JugArr[22][0] = "False";
                        JugArr[22][1] = "False";
                        JugArr[22][2] = "True";

                        JugArr[23][0] = "False";
                        JugArr[23][1] = "False";
                        JugArr[23][2] = "True";

                        JugArr[24][0] = "False";
                        JugArr[24][1] = "False";
                        JugArr[24][2] = "True";

                        JugArr[25][0] = "False";
                        JugArr[25][1] = "1";

                        ListKharid.SelectedIndex = 0;
                        ListKharid_SelectedIndexChanged(null, null);

                        break;
                    // Renames items 6, 7, 8 and 19 by index before removing three items by text,
                    // keeping the indexes tied to the designer's order.
                    case "Riz_Kharid_Ba_Kal":
                    case "Tajm_Kharid_Ba_Kal":

                        ListKharid.BringToFront();
                        Pnl_Str.BringToFront();

                        // These assignments replace existing entries; an index beyond the list's
                        // current count would throw.
                        ListKharid.Items[6] = "نام کالا";
                        ListKharid.Items[7] = "کد کالا";
                        ListKharid.Items[8] = "گروه کالا";
                        ListKharid.Items[19] = "عطف سند حسابداری";

                        ListKharid.Items.Remove("انتخاب کاربر سیستم");
                        ListKharid.Items.Remove("به فاکتور خرید تبدیل شده/نشده");
                        ListKharid.Items.Remove("هزینه سرشکن شده/نشده");

                        JugArr[0][0] = "False";
                        JugArr[0][1] = "False";
                        JugArr[0][2] = "True";

                        JugArr[22][0] = "False";
                        JugArr[22][1] = "False";
                        JugArr[22][2] = "True";

                        JugArr[23][0] = "False";
                        JugArr[23][1] = "False";
                        JugArr[23][2] = "True";

                        JugArr[24][0] = "False";
                        JugArr[24][1] = "False";
                        JugArr[24][2] = "True";

                        JugArr[25][0] = "False";
                        JugArr[25][1] = "1";

                        ListKharid.SelectedIndex = 0;
                        ListKharid_SelectedIndexChanged(null, null);

                        break;

                    // Radio-panel variant that renames only item 19 and removes two items.
                    case "Riz_Kharid_Ba_Tamin":
                    case "Tajm_Kharid_Ba_Tamin":
                    case "Hajm_Kharid_Kala_Ba_Mah":
                        ListKharid.BringToFront();
                        Pnl_Rdo.BringToFront();

                        ListKharid.Items[19] = "عطف سند حسابداری";

                        ListKharid.Items.Remove("به فاکتور خرید تبدیل شده/نشده");
                        ListKharid.Items.Remove("هزینه سرشکن شده/نشده");

                        JugArr[0][0] = "False";
                        JugArr[0][1] = "False";
                        JugArr[0][2] = "True";

                        JugArr[22][0] = "False";
                        JugArr[22][1] = "False";
                        JugArr[22][2] = "True";

                        JugArr[23][0] = "False";
                        JugArr[23][1] = "False";
                        JugArr[23][2] = "True";

                        JugArr[24][0] = "False";
                        JugArr[24][1] = "False";
                        JugArr[24][2] = "True";

                        JugArr[25][0] = "False";
                        JugArr[25][1] = "1";

                        ListKharid.SelectedIndex = 0;
                        ListKharid_SelectedIndexChanged(null, null);

                        break;
                    // Like the goods-based case but also renames item 9 and removes a third item;
                    // again every rename comes before the removals.
                    case "Riz_Kharid_Ba_Anbar":
                    case "Tajm_Kharid_Ba_Anbar":
                    case "Hajm_Kharid_Dorei":

                        ListKharid.BringToFront();
                        Pnl_Str.BringToFront();

                        ListKharid.Items[6] = "نام کالا";
                        ListKharid.Items[7] = "کد کالا";
                        ListKharid.Items[8] = "گروه کالا";
                        ListKharid.Items[9] = "نام انبار";
                        ListKharid.Items[19] = "عطف سند حسابداری";

                        ListKharid.Items.Remove("به فاکتور خرید تبدیل شده/نشده");
                        ListKharid.Items.Remove("هزینه سرشکن شده/نشده");
                        ListKharid.Items.Remove("نوع خرید");

                        JugArr[0][0] = "False";
                        JugArr[0][1] = "False";
                        JugArr[0][2] = "True";

                        JugArr[22][0] = "False";
                        JugArr[22][1] = "False";
                        JugArr[22][2] = "True";

                        JugArr[23][0] = "False";
                        JugArr[23][1] = "False";
                        JugArr[23][2] = "True";

                        JugArr[24][0] = "False";
                        JugArr[24][1] = "False";
                        JugArr[24][2] = "True";

                        JugArr[25][0] = "False";
                        JugArr[25][1] = "1";

                        ListKharid.SelectedIndex = 0;
                        ListKharid_SelectedIndexChanged(null, null);

                        break;
                    // The comparison report hides all four list boxes and seeds no JugArr row, so
                    // none of the list handlers runs.
                    case "Mogayese_Karid":
                        ListKharid.Visible = false;
                        ListMogayesei_Kharid.Visible = false;
                        ListReport_Anbar.Visible = false;
                        ListKala.Visible = false;
                        break;
                    // Brings the comparison list forward and hides two of the four radio buttons;
                    // the item removals apply to ListKharid, not to the list shown.
                    case "Top_Low_Kharid":
                        ListMogayesei_Kharid.BringToFront();
                        Pnl_Rdo.BringToFront();

                        ListKharid.Items.Remove("کداقتصادی تامین کننده");
                        ListKharid.Items.Remove("کد ملی تامین کننده");
                        ListKharid.Items.Remove("گروه تامین کننده");
                        ListKharid.Items.Remove("کد تامین کننده");
                        ListKharid.Items.Remove("نام تامین کننده");

                        // With rdo3 and rdo4 hidden, only rdo1 and rdo2 remain available.
                        rdo3.Visible = false;
                        rdo4.Visible = false;

                        // Only slots 0 and 1 of row 0 are set here; slots 2 and 3 keep "".
                        JugArr[0][0] = "True";
                        JugArr[0][1] = "False";

                        ListMogayesei_Kharid.SelectedIndex = 0;
                        ListMogayesei_Kharid_SelectedIndexChanged(null, null);
                        break;
                    // Same as the previous case but with no item removals.
                    case "Top_Low_Tamin":
                        ListMogayesei_Kharid.BringToFront();
                        Pnl_Rdo.BringToFront();

                        rdo3.Visible = false;
                        rdo4.Visible = false;

                        JugArr[0][0] = "True";
                        JugArr[0][1] = "False";

                        ListMogayesei_Kharid.SelectedIndex = 0;
                        ListMogayesei_Kharid_SelectedIndexChanged(null, null);
                        break;
                    // Renames comparison-list items 7 to 10, then starts on item 7 rather than 0.
                    // No JugArr row is seeded in this case.
                    case "Haz_Factors":
                        ListMogayesei_Kharid.BringToFront();
                        Pnl_Str.BringToFront();

                        // Indexes 7 to 10 must exist in the designer's item list, or these
                        // assignments throw.
                        ListMogayesei_Kharid.Items[7] = "نام فاکتور/نوع فاکتور";
                        ListMogayesei_Kharid.Items[8] = "نام حساب هزینه";
                        ListMogayesei_Kharid.Items[9] = "کد حساب هزینه";
                        ListMogayesei_Kharid.Items[10] = "تاریخ فاکتور";

                        ListKharid.Items.Remove("نام کالا");
                        ListKharid.Items.Remove("کداقتصادی تامین کننده");
                        ListKharid.Items.Remove("کد ملی تامین کننده");
                        ListKharid.Items.Remove("گروه تامین کننده");
                        ListKharid.Items.Remove("کد تامین کننده");
                        ListKharid.Items.Remove("نام تامین کننده");
                        ListKharid.Items.Remove("نوع گزارش");

                        // Starting at 7 selects the first of the entries renamed just above.
                        ListMogayesei_Kharid.SelectedIndex = 7;
                        ListMogayesei_Kharid_SelectedIndexChanged(null, null);
                        break;

                    // Warehouse-document reports use ListReport_Anbar with the number panel and
                    // seed only row 9.
                    case "RAnbar_A5":
                    case "RAnbar_A4":
                        ListReport_Anbar.BringToFront();
                        Pnl_Number.BringToFront();

                        // Row 9 gets "False" and "1" in its first two slots, the same pattern row
                        // 25 gets in the purchase cases.
                        JugArr[9][0] = "False";
                        JugArr[9][1] = "1";

                        ListReport_Anbar.SelectedIndex = 0;
                        ListReport_Anbar_SelectedIndexChanged(null, null);
                        break;
                    // Renames items 2 and 3 before removing two items by text, so the renames land
                    // on the original positions.
                    case "HAnbar_A5":
                    case "HAnbar_A4":
                        ListReport_Anbar.BringToFront();
                        Pnl_Number.BringToFront();

                        // If the removed texts were already gone, these renamed positions would
                        // still hold the new labels, since removals only match by text.
                        ListReport_Anbar.Items[2] = "تحویل گیرنده";
                        ListReport_Anbar.Items[3] = "کد تحویل گیرنده";
                        ListReport_Anbar.Items.Remove("انباردار");
                        ListReport_Anbar.Items.Remove("کد انباردار");

                        JugArr[9][0] = "False";
                        JugArr[9][1] = "1";

                        ListReport_Anbar.SelectedIndex = 0;
                        ListReport_Anbar_SelectedIndexChanged(null, null);
                        break;
                    // Goods report with the text panel; removes two items from the goods list.
                    case "MKala":
                        ListKala.BringToFront();
                        Pnl_Str.BringToFront();

                        ListKala.Items.Remove("جستجو بر اساس بازه تاریخی");
                        ListKala.Items.Remove("مرتب سازی نتیجه جستجو");

                        // Row 9 gets four slots here, "True" then three "False", which differs
                        // from the warehouse-document pattern.
                        JugArr[9][0] = "True";
                        JugArr[9][1] = "False";
                        JugArr[9][2] = "False";
                        JugArr[9][3] = "False";

                        // Sets rdo1 as the only checked option before the handler runs.
                        rdo1.Checked = true;
                        rdo2.Checked = false;
                        rdo3.Checked = false;
                        rdo4.Checked = false;

                        ListKala.SelectedIndex = 0;
                        ListKala_SelectedIndexChanged(null, null);
                        break;
                    // Same as the goods report but keeps one of the two removed items, so that
                    // search option stays in the list.
                    case "Hameye_Varede_Sadere_Kala_BaMablagh_Nakhales":
                    case "Hameye_Varede_Sadere_Kala_BaMablagh_Baha":
                        ListKala.BringToFront();
                        Pnl_Str.BringToFront();

                        ListKala.Items.Remove("مرتب سازی نتیجه جستجو");

                        JugArr[9][0] = "True";
                        JugArr[9][1] = "False";
                        JugArr[9][2] = "False";
                        JugArr[9][3] = "False";

                        rdo1.Checked = true;
                        rdo2.Checked = false;
                        rdo3.Checked = false;
                        rdo4.Checked = false;

                        ListKala.SelectedIndex = 0;
                        ListKala_SelectedIndexChanged(null, null);
                        break;
                    // Detail reports use the combo panel and hide the three text-entry label and
                    // box pairs.
                    case "Riz_Varede_Kala":
                    case "Riz_Sadere_Kala":
                    case "Riz_Varede_Sadere_Kala":
                        ListKala.BringToFront();
                        Pnl_Cmb.BringToFront();

                        // Labels and boxes are hidden in matching pairs, so no label is left
                        // without its input.
                        Lbl_Entebag_Aval.Visible = false;
                        Lbl_Entebag_Gesmati.Visible = false;
                        Lbl_Entebag_Tarkibi.Visible = false;

                        txtStr_Entebag_Aval.Visible = false;
                        txtStr_Entebag_Gesmati.Visible = false;
                        txtStr_Entebag_Tarkibi.Visible = false;

                        // Item 0 is renamed before the seven removals, which only match by text
                        // and so cannot remove it.
                        ListKala.Items[0] = "نام کالا/کد کالا";

                        ListKala.Items.Remove("کد کالا");
                        ListKala.Items.Remove("بارکد1");
                        ListKala.Items.Remove("بارکد2");
                        ListKala.Items.Remove("گروه کالا");
                        ListKala.Items.Remove("شرکت سازنده");
                        ListKala.Items.Remove("جستجو بر اساس تاریخ ساخت");
                        ListKala.Items.Remove("جستجو بر اساس تاریخ انقضا");

                        JugArr[9][0] = "True";
                        JugArr[9][1] = "False";
                        JugArr[9][2] = "False";
                        JugArr[9][3] = "False";

                        rdo1.Checked = true;
                        rdo2.Checked = false;
                        rdo3.Checked = false;
                        rdo4.Checked = false;

                        ListKala.SelectedIndex = 0;
                        ListKala_SelectedIndexChanged(null, null);
                        break;
                    // Renames goods-list items 2 and 3 and keeps every other item; JugArr row 9
                    // and the radio buttons get the same setup as the other goods cases.
                    case "Jensi_TK":
                    case "Jensi_RK":
                        ListKala.BringToFront();
                        Pnl_Str.BringToFront();

                        ListKala.Items[2] = "نام مشتری";
                        ListKala.Items[3] = "کد مشتری";

                        JugArr[9][0] = "True";
                        JugArr[9][1] = "False";
                        JugArr[9][2] = "False";
                        JugArr[9][3] = "False";

                        rdo1.Checked = true;
                        rdo2.Checked = false;
                        rdo3.Checked = false;
                        rdo4.Checked = false;

                        ListKala.SelectedIndex = 0;
                        ListKala_SelectedIndexChanged(null, null);
                        break;
                }
            }
            catch (Exception exp)
            {
                // Every exception from Load ends here and is shown as a right-aligned OK dialog
                // with the exception message; the form stays open with whatever steps had
                // finished.
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Keeps the user combo's enabled state in step with the check box.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // The combo is usable only while the box is checked; unchecking it disables the combo
            // but keeps its selection.
            if (chkUser.Checked) cmbUser.Enabled = true; else cmbUser.Enabled = false;
        }
    }
}
