/*
 * Configures a sales-report criteria form for the report key passed to the constructor. On Load it
 * reads a settings flag, binds the system users to a combo box, and fills the JugArr jagged array
 * with empty strings. A switch on the key then decides which criteria ListBox and which input
 * panel are brought to the front, which list entries are removed or relabelled, and which JugArr
 * rows receive "True"/"False" or number texts. For most keys it finally selects the list's first
 * entry and calls that list's SelectedIndexChanged handler directly. The constructor must store
 * the key before Load runs, because the switch reads it.
 */
using ClassLayer;
using DorlaRex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Factor;
using ClassLayer.Amaliyat_Paye;
namespace EvlaLix.Reports
{
    public partial class frmMoshtary_Forosh : Form
    {
        private MaskedTextBox txtDate_Kochektar;
        private Panel Pnl_Rdo;
        private RadioButton rdo4;
        private RadioButton rdo3;
        private RadioButton rdo2;
        private RadioButton rdo1;
        private Panel Pnl_User;
        private CheckBox chkUser;
        private ComboBox cmbUser;
        private ToolStripButton tolBtn_info;
        private ToolStrip toolStrip1;
        private ToolStripButton tolBtn_Report;
        private ToolStripButton tolBtn_Nemodar;
        private ToolStripButton tolBtn_Exit;
        private Button btnDate_Bozorgtar;
        private Button btnDate_Kochektar;
        private Button btnDel_Date_Mosavi;
        private Button btnDel_Date_Bozorgtar;
        private Button btnDel_Date_Kochektar;
        private Button btnDate_Mosavi;
        private MaskedTextBox txtDate_Bozorgtar;
        private Panel Pnl_Number;
        private TextBox txtNumber_Kochektar;
        private Label label88;
        private TextBox txtNumber_Bozorgtar;
        private Label label89;
        private TextBox txtNumber_Mosavi;
        private Label label90;
        private SplitContainer splitContainer1;
        private Panel Pnl_Str;
        private TextBox txtStr_Entebag_Tarkibi;
        private Label label33;
        private TextBox txtStr_Entebag_Gesmati;
        private Label label34;
        private TextBox txtStr_Entebag_Aval;
        private Label label35;
        private TextBox txtStr_Mosavi;
        private Label label36;
        private Panel Pnl_Date;
        private MaskedTextBox txtDate_Mosavi;
        private Label label82;
        private Label label83;
        private Label label84;
        /// <summary>
        /// Load picks which of these lists is shown for a report key by bringing it to the front.
        /// For the two keys Hajm_Forosh_Mantage_Ba_Mah and Mogayese_Forosh it hides ListForosh,
        /// ListPForosh and ListMogayesei_Forosh instead.
        /// </summary>
        private ListBox ListForosh;
        private ListBox ListPForosh;
        private ListBox ListMogayesei_Forosh;
        private RadioButton rdo5;
        private ListBox ListHajm_Forosh_Ba_Fasl;
        private Panel Pnl_Cmb;
        private ComboBox cmb;
        private Label label3;
        private ListBox ListFactor_Khedmat;
        private ToolStripButton tolBtn_Edit;
        private ListBox ListSod;
        private IContainer components = null;
        /// <summary>
        /// Used in Load to run the SELECT on tbl_Users whose DataTable becomes the data source of
        /// cmbUser.
        /// </summary>
        tbl_FF_Class Forosh_class = new tbl_FF_Class();
        tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// Both keys stay empty until the constructor assigns them. Type_Call_This_Page drives the
        /// switch in Load, and the Persian one is appended to the window title.
        /// </summary>
        string Type_Call_This_Page="", Type_Call_This_Page_Persian = ""; ShamsiDate Shamsi_Date = new ShamsiDate();
        Number_To_Harf_Class Number_To_Horof = new Number_To_Harf_Class();
        /// <summary>
        /// JugArr has 27 rows whose entries are null until Load gives each row four slots holding
        /// "". Its rows carry the flag and number texts that each report case writes. dtUsers is
        /// the table bound to cmbUser.
        /// </summary>
        DataTable dtUsers = new DataTable(); DataTable dtSearch = new DataTable(); string[][] JugArr = new string[27][];
        /// <summary>
        /// Arr_Hajm_Forosh_Ba_Fasl gets its 10 rows of five slots only in the Hajm_Forosh_Ba_Fasl
        /// case, so for every other key its rows stay null. i is a field rather than a local, so
        /// each allocation loop leaves it at the array length: 27 after the JugArr loops and 10
        /// after the season-array loops.
        /// </summary>
        string[][] Arr_Hajm_Forosh_Ba_Fasl = new string[10][]; string Where = "", Old_Item_Selected = ""; int i = 0;
        /// <summary>
        /// The two keys are stored before InitializeComponent. Load depends on them to choose the
        /// list layout and to build the title.
        /// </summary>
        public frmMoshtary_Forosh(string Type_Call_This_Page1, string Type_Call_This_Page_Persian1)
        {
            Type_Call_This_Page = Type_Call_This_Page1;
            Type_Call_This_Page_Persian = Type_Call_This_Page_Persian1;
            InitializeComponent();
        }
        private void frmMoshtary_Forosh_Load(object sender, EventArgs e)
        {
            // Any exception stops the rest of Load and is shown in the catch below, leaving the
            // form partly configured. This covers an empty settings table, a chkEdit_Prints text
            // that Convert.ToBoolean cannot parse, an empty user table, or a list with too few
            // items for an index assignment. The edit button is only ever enabled here, never
            // disabled, so when the setting is false it keeps whatever state the designer gave it.
            try
            {
                //صحت سنجی کردن اینکه آیا مجوز ویرایش و چاپ دارد یا خیر
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkEdit_Prints"].ToString())) tolBtn_Edit.Enabled = true;

                // The Persian report name follows the designer title after a " _ " separator.
                this.Text += " _ " + Type_Call_This_Page_Persian;
                #region بارگزاری دیتابیس مربوطه
                // The query returns every user with the username and row ID, and nothing is
                // filtered.
                dtUsers = Forosh_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                // With ValueMember set to ID_tbl_Users, the combo's SelectedValue is the user ID
                // while the username is displayed. Setting SelectedIndex to 0 throws when
                // tbl_Users has no rows, which sends control to the catch before the switch runs.
                cmbUser.DataSource = dtUsers; cmbUser.DisplayMember = "Username"; cmbUser.ValueMember = "ID_tbl_Users"; cmbUser.SelectedIndex = 0;
                #endregion
                #region ست کردن مقادیر اولیه آرایه
                // This must precede the switch, because the cases assign JugArr[n][k] directly and
                // an unallocated row would throw a NullReferenceException. Pre-filling with ""
                // means that slots a case does not set read as empty strings rather than null.
                for (i = 0; i < JugArr.Length; i++) { JugArr[i] = new string[4]; } for (i = 0; i < JugArr.Length; i++) { for (int n = 0; n < 4; n++) { JugArr[i][n] = ""; } }
                #endregion
                // Each case follows the same pattern: bring one list and one panel to the top of
                // the z-order, trim or relabel list items, write JugArr rows, then select item 0.
                // A key that matches no case leaves the form with the designer layout and an
                // all-empty JugArr.
                switch (Type_Call_This_Page)
                {
                    #region گزارش های فروش
                    #region پیش فاکتور فروش
                    case "Pish_Factor_Forosh_A4_1":
                    case "Pish_Factor_Forosh_A5_1":
                        #region تنظیمات لازم قبل از ریز
                        // Pre-invoice keys use ListPForosh with the radio panel. Rows 0, 21, 22
                        // and 23 each get the triple False, False, True.
                        ListPForosh.BringToFront(); Pnl_Rdo.BringToFront(); JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True";
                        JugArr[21][0] = "False"; JugArr[21][1] = "False"; JugArr[21][2] = "True"; JugArr[22][0] = "False"; JugArr[22][1] = "False"; JugArr[22][2] = "True"; JugArr[23][0] = "False"; JugArr[23][1] = "False"; JugArr[23][2] = "True";
                        // In row 24, slot 1 holds the number text "1" rather than a flag, and
                        // slots 2 and 3 stay "".
                        JugArr[24][0] = "False"; JugArr[24][1] = "1";
                        #endregion
                        // Setting SelectedIndex to 0 raises no change event if item 0 is already
                        // selected. The direct call with null sender and args makes the handler
                        // run once for the first item either way, so that handler must tolerate
                        // null arguments.
                        ListPForosh.SelectedIndex = 0; ListPForosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region فاکتور فروش
                    case "Factor_Forosh_A4_11":
                    case "Factor_Forosh_A5_1":
                    case "Forosh_Riz_Be_Tartib":
                        #region تنظیمات لازم قبل از ریز
                        // Invoice keys write the triple False, False, True into rows 0, 23 and 24,
                        // keep the number text in row 25, and put the lone "True" of row 26 in
                        // slot 0.
                        ListForosh.BringToFront(); Pnl_Rdo.BringToFront(); JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True"; JugArr[23][0] = "False"; JugArr[23][1] = "False"; JugArr[23][2] = "True";
                        JugArr[24][0] = "False"; JugArr[24][1] = "False"; JugArr[24][2] = "True"; JugArr[25][0] = "False"; JugArr[25][1] = "1"; JugArr[26][0] = "True"; JugArr[26][1] = "False"; JugArr[26][2] = "False";
                        #endregion
                        ListForosh.SelectedIndex = 0; ListForosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region فاکتور برگشت از فروش
                    case "Bargasht_AZ_Forosh_11":
                    case "Bargasht_AZ_Forosh_A5_1":
                        #region تنظیمات لازم قبل از ریز
                        // The sales-return keys match the invoice setup except that the
                        // cost-allocation item is removed by its text and row 26 is left at "".
                        ListForosh.BringToFront(); Pnl_Rdo.BringToFront(); ListForosh.Items.Remove("هزینه سرشکن شده/نشده"); JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True"; JugArr[23][0] = "False";
                        JugArr[23][1] = "False"; JugArr[23][2] = "True"; JugArr[24][0] = "False"; JugArr[24][1] = "False"; JugArr[24][2] = "True"; JugArr[25][0] = "False"; JugArr[25][1] = "1";
                        #endregion
                        ListForosh.SelectedIndex = 0; ListForosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region تبدیل به فاکتور فروش
                    case "Factor_TForosh_A4_11":
                    case "Factor_TForosh_A5_1":
                        #region تنظیمات لازم قبل از ریز
                        // This differs from the pre-invoice case only in removing the "converted
                        // to sales invoice" item by its text.
                        ListPForosh.BringToFront(); Pnl_Rdo.BringToFront(); ListPForosh.Items.Remove("به فاکتور فروش تبدیل شده/نشده"); JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True";
                        JugArr[21][0] = "False"; JugArr[21][1] = "False"; JugArr[21][2] = "True"; JugArr[22][0] = "False"; JugArr[22][1] = "False"; JugArr[22][2] = "True"; JugArr[23][0] = "False"; JugArr[23][1] = "False"; JugArr[23][2] = "True";
                        JugArr[24][0] = "False"; JugArr[24][1] = "1";
                        #endregion
                        ListPForosh.SelectedIndex = 0; ListPForosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region فاکتور هزینه ای
                    case "Factor_Zayeat_A5_1":
                    case "Factor_Zayeat_A4_11":
                        #region تنظیمات لازم قبل از ریز
                        // Expense invoices show the text-input panel instead of the radio panel.
                        // They remove three items by text: cost allocation, marketer and sales
                        // type.
                        ListForosh.BringToFront(); Pnl_Str.BringToFront(); ListForosh.Items.Remove("هزینه سرشکن شده/نشده"); ListForosh.Items.Remove("بازاریاب"); ListForosh.Items.Remove("نوع فروش");
                        JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True"; JugArr[23][0] = "False"; JugArr[23][1] = "False"; JugArr[23][2] = "True"; JugArr[24][0] = "False"; JugArr[24][1] = "False"; JugArr[24][2] = "True";
                        JugArr[25][0] = "False"; JugArr[25][1] = "1";
                        #endregion
                        ListForosh.SelectedIndex = 0; ListForosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region سود فروش
                    case "Sod_Ba_Msh":
                    case "Sod_Ba_Kala":
                    case "Sod_Ba_Bzy":
                    case "Sod_Ba_GKala":
                    case "Sod_Ba_Factors":
                        // Every profit report shares ListSod and the number panel. Only
                        // JugArr[10][0] is set, to "0", and all other rows stay "".
                        ListSod.BringToFront(); Pnl_Number.BringToFront(); JugArr[10][0] = "0";
                        ListSod.SelectedIndex = 0; ListSod_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region حجم فروش به تفکیک فاکتور
                    case "Hajm_Forosh_Ba_Factor":
                        #region تنظیمات لازم قبل از ریز
                        // The rename by index happens before the removals because each Remove
                        // shifts later items up. Moving a Remove earlier would make Items[20]
                        // point at a different entry. ListForosh needs at least 21 items, or the
                        // assignment throws.
                        ListForosh.BringToFront(); Pnl_Str.BringToFront(); ListForosh.Items[20] = "عطف سند حسابداری"; ListForosh.Items.Remove("انتخاب کاربر سیستم"); ListForosh.Items.Remove("هزینه سرشکن شده/نشده"); ListForosh.Items.Remove("فاکتورهای کنترل شده/نشده"); ListForosh.Items.Remove("نوع فروش");
                        JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True"; JugArr[23][0] = "False"; JugArr[23][1] = "False"; JugArr[23][2] = "True"; JugArr[24][0] = "False"; JugArr[24][1] = "False"; JugArr[24][2] = "True";
                        JugArr[25][0] = "False"; JugArr[25][1] = "1";
                        #endregion
                        ListForosh.SelectedIndex = 0; ListForosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region ریز فروش با کالا ، تجمیع فروش به تفکیک کالا
                    case "Riz_Forosh_Ba_Kal":
                    case "Tajm_Forosh_Ba_Kal":
                        #region تنظیمات لازم قبل از ریز
                        // Items 6, 7 and 8 are relabelled as product name, product code and
                        // product group, and item 20 as the accounting document reference. These
                        // index writes all precede the removals so that they hit the original
                        // positions.
                        ListForosh.BringToFront(); Pnl_Str.BringToFront(); ListForosh.Items[6] = "نام کالا"; ListForosh.Items[7] = "کد کالا"; ListForosh.Items[8] = "گروه کالا"; ListForosh.Items[20] = "عطف سند حسابداری";
                        ListForosh.Items.Remove("انتخاب کاربر سیستم"); ListForosh.Items.Remove("هزینه سرشکن شده/نشده"); ListForosh.Items.Remove("فاکتورهای کنترل شده/نشده"); ListForosh.Items.Remove("شرح"); ListForosh.Items.Remove("نوع فروش");
                        JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True"; JugArr[23][0] = "False"; JugArr[23][1] = "False"; JugArr[23][2] = "True"; JugArr[24][0] = "False"; JugArr[24][1] = "False"; JugArr[24][2] = "True";
                        JugArr[25][0] = "False"; JugArr[25][1] = "1";
                        #endregion
                        ListForosh.SelectedIndex = 0; ListForosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region ریز فروش با مشتری ، تجمیع فروش به تفکیک مشتری ، تجمیع فروش مشتری به تفکیک کالا
                    case "Riz_Forosh_Ba_Msh":
                    case "Tajm_Forosh_Ba_Msh":
                    case "Tajm_Forosh_Ba_Msh_Tafkik_Kala":
                        #region تنظیمات لازم قبل از ریز
                        // The customer-based reports keep the radio panel and the user-selection
                        // item, which the product-based case above removes. They drop only the
                        // cost-allocation and description items.
                        ListForosh.BringToFront(); Pnl_Rdo.BringToFront(); ListForosh.Items[6] = "نام کالا"; ListForosh.Items[7] = "کد کالا"; ListForosh.Items[8] = "گروه کالا"; ListForosh.Items[20] = "عطف سند حسابداری"; ListForosh.Items.Remove("هزینه سرشکن شده/نشده"); ListForosh.Items.Remove("شرح");
                        JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True"; JugArr[23][0] = "False"; JugArr[23][1] = "False"; JugArr[23][2] = "True"; JugArr[24][0] = "False"; JugArr[24][1] = "False"; JugArr[24][2] = "True";
                        JugArr[25][0] = "False"; JugArr[25][1] = "1";
                        #endregion
                        ListForosh.SelectedIndex = 0; ListForosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region حجم فروش کالا به تفکیک ماه
                    case "Hajm_Forosh_Kala_Ba_Mah":
                        #region تنظیمات لازم قبل از ریز
                        // The removals are split over two statements, but the order still holds:
                        // all index relabels come first, then the text-based removals.
                        ListForosh.BringToFront(); Pnl_Rdo.BringToFront(); ListForosh.Items[6] = "نام کالا"; ListForosh.Items[7] = "کد کالا"; ListForosh.Items[8] = "گروه کالا"; ListForosh.Items[20] = "عطف سند حسابداری";
                        ListForosh.Items.Remove("هزینه سرشکن شده/نشده"); ListForosh.Items.Remove("شرح");
                        JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True"; JugArr[23][0] = "False"; JugArr[23][1] = "False"; JugArr[23][2] = "True"; JugArr[24][0] = "False"; JugArr[24][1] = "False"; JugArr[24][2] = "True";
                        JugArr[25][0] = "False"; JugArr[25][1] = "1";
                        #endregion
                        ListForosh.SelectedIndex = 0; ListForosh_SelectedIndexChanged(null, null);

                        break;
                    #endregion
                    #region حجم فروش به تفکیک فصل
                    // This is the only list case that neither sets JugArr nor selects an item and
                    // calls a handler, so its list starts with no programmatic selection.
                    case "Hajm_Forosh_Ba_Fasl":
                        #region تنظیمات لازم قبل از ریز
                        // rdo1 is checked and rdo5 is made visible, giving five season choices
                        // instead of the four radios used elsewhere.
                        ListHajm_Forosh_Ba_Fasl.BringToFront(); Pnl_Rdo.BringToFront(); rdo1.Checked = true; rdo5.Visible = true;
                        // The season array is allocated here, with five "" slots per row, because
                        // it is used only by this report.
                        for (i = 0; i < Arr_Hajm_Forosh_Ba_Fasl.Length; i++) { Arr_Hajm_Forosh_Ba_Fasl[i] = new string[5]; } for (i = 0; i < Arr_Hajm_Forosh_Ba_Fasl.Length; i++) { for (int n = 0; n < 5; n++) { Arr_Hajm_Forosh_Ba_Fasl[i][n] = ""; } }
                        // The labels are not in calendar order: rdo2 is summer, rdo3 spring, rdo4
                        // autumn and rdo5 winter.
                        rdo1.Text = "همه فصل ها"; rdo2.Text = "فصل تابستان"; rdo3.Text = "فصل بهار"; rdo4.Text = "فصل پاییز"; rdo5.Text = "فصل زمستان";
                        // Row 0 matches the radio state just set: slot 0, paired with the checked
                        // rdo1 "all seasons", is the only "True".
                        Arr_Hajm_Forosh_Ba_Fasl[0][0] = "True"; Arr_Hajm_Forosh_Ba_Fasl[0][1] = "False"; Arr_Hajm_Forosh_Ba_Fasl[0][2] = "False"; Arr_Hajm_Forosh_Ba_Fasl[0][3] = "False"; Arr_Hajm_Forosh_Ba_Fasl[0][4] = "False";
                        #endregion
                        break;
                    #endregion
                    #region حجم فروش به تفکیک مانتاژ
                    case "Hajm_Forosh_Mantage_Ba_Mah":
                        // For this report all three criteria lists are hidden and JugArr keeps
                        // only empty strings.
                        ListForosh.Visible = false; ListPForosh.Visible = false; ListMogayesei_Forosh.Visible = false;
                        break;
                    #endregion
                    #region ریز فروش با انبار و تجمیع فروش به تفکیک انبار
                    case "Riz_Forosh_Ba_Anbar":
                    case "Tajm_Forosh_Ba_Anbar":
                        #region تنظیمات لازم قبل از ریز
                        // Warehouse reports additionally relabel item 9 as warehouse name. As with
                        // the other cases, every index write comes before the removals.
                        ListForosh.BringToFront(); Pnl_Str.BringToFront(); ListForosh.Items[6] = "نام کالا"; ListForosh.Items[7] = "کد کالا"; ListForosh.Items[8] = "گروه کالا"; ListForosh.Items[9] = "نام انبار"; ListForosh.Items[20] = "عطف سند حسابداری";
                        ListForosh.Items.Remove("هزینه سرشکن شده/نشده"); ListForosh.Items.Remove("نوع فروش");
                        JugArr[0][0] = "False"; JugArr[0][1] = "False"; JugArr[0][2] = "True"; JugArr[23][0] = "False"; JugArr[23][1] = "False"; JugArr[23][2] = "True"; JugArr[24][0] = "False"; JugArr[24][1] = "False"; JugArr[24][2] = "True";
                        JugArr[25][0] = "False"; JugArr[25][1] = "1";
                        #endregion
                        ListForosh.SelectedIndex = 0; ListForosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region مقایسه فروش
                    case "Mogayese_Forosh":
                        // This matches the assembly case: no criteria list is shown and no flags
                        // are set.
                        ListForosh.Visible = false; ListPForosh.Visible = false; ListMogayesei_Forosh.Visible = false;
                        break;
                    #endregion
                    #region مشتریان برتر و فروش کالا به مشتری
                    case "Top_Low_Forosh":
                        #region تنظیمات لازم قبل از ریز
                        // Five customer-related items are removed by text because this report
                        // lists products sold to customers. Removal by text rather than index
                        // keeps it independent of position shifts.
                        ListMogayesei_Forosh.BringToFront(); Pnl_Rdo.BringToFront(); ListMogayesei_Forosh.Items.Remove("کداقتصادی مشتری"); ListMogayesei_Forosh.Items.Remove("کد ملی مشتری"); ListMogayesei_Forosh.Items.Remove("گروه مشتری"); ListMogayesei_Forosh.Items.Remove("کد مشتری"); ListMogayesei_Forosh.Items.Remove("نام مشتری");
                        // Hiding rdo3 and rdo4 leaves two visible radio choices. JugArr row 0 uses
                        // only two slots here, "True" then "False".
                        rdo3.Visible = false; rdo4.Visible = false; JugArr[0][0] = "True"; JugArr[0][1] = "False";
                        #endregion
                        ListMogayesei_Forosh.SelectedIndex = 0; ListMogayesei_Forosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region مشتریان برتر محصولات
                    case "Top_Low_Msh":
                        #region تنظیمات لازم قبل از ریز
                        // This uses the same radio layout and row 0 flags as Top_Low_Forosh, but
                        // keeps the customer items in the list.
                        ListMogayesei_Forosh.BringToFront(); Pnl_Rdo.BringToFront(); rdo3.Visible = false; rdo4.Visible = false; JugArr[0][0] = "True"; JugArr[0][1] = "False";
                        #endregion
                        ListMogayesei_Forosh.SelectedIndex = 0; ListMogayesei_Forosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region هزینه های فاکتور های فروش
                    case "Haz_Factors":
                        #region تنظیمات لازم قبل از ریز
                        // Items 7 to 10 are relabelled by index (invoice name/type, expense
                        // account name, expense account code, invoice date) before the removals
                        // below shift positions.
                        ListMogayesei_Forosh.BringToFront(); Pnl_Str.BringToFront(); ListMogayesei_Forosh.Items[7] = "نام فاکتور/نوع فاکتور"; ListMogayesei_Forosh.Items[8] = "نام حساب هزینه"; ListMogayesei_Forosh.Items[9] = "کد حساب هزینه"; ListMogayesei_Forosh.Items[10] = "تاریخ فاکتور";
                        // After these removals the list holds only invoice- and expense-oriented
                        // criteria. No JugArr row is written for this report.
                        ListMogayesei_Forosh.Items.Remove("نام کالا"); ListMogayesei_Forosh.Items.Remove("کداقتصادی مشتری"); ListMogayesei_Forosh.Items.Remove("کد ملی مشتری"); ListMogayesei_Forosh.Items.Remove("گروه مشتری"); ListMogayesei_Forosh.Items.Remove("کد مشتری"); ListMogayesei_Forosh.Items.Remove("نام مشتری"); ListMogayesei_Forosh.Items.Remove("نوع گزارش");
                        #endregion
                        ListMogayesei_Forosh.SelectedIndex = 0; ListMogayesei_Forosh_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region فاکتور فروش خدمات ، فاکتور برگشت از فروش خدمات
                    case "Factor_Khedmat11":
                    case "Factor_Khedmat_A5":
                    case "BargashtAz_Khedmat_A4_11":
                    case "BargashtAz_Khedmat_A5_11":
                        #region تنظیمات لازم قبل از ریز
                        ListFactor_Khedmat.BringToFront(); Pnl_Str.BringToFront(); ListFactor_Khedmat.Items.Remove("مرتب سازی"); ListFactor_Khedmat.Items.Remove("نام خدمت");
                        // Service invoices use rows 13 and 14 instead of rows 23 to 26. Row 13
                        // gets the triple False, False, True, and row 14 holds "False" then the
                        // number text "1".
                        JugArr[13][0] = "False"; JugArr[13][1] = "False"; JugArr[13][2] = "True"; JugArr[14][0] = "False"; JugArr[14][1] = "1";
                        #endregion
                        ListFactor_Khedmat.SelectedIndex = 0; ListFactor_Khedmat_SelectedIndexChanged(null, null);
                        break;
                    #endregion
                    #region ریز فروش با خدمات ، تجمیع فروش با خدمات ، ریز فروش خدمات با مشتری و تجمیع فروش خدمات با مشتری
                    case "Riz_Forosh_Ba_Khed":
                    case "Tajm_Forosh_Ba_Khed":
                    case "Riz_Forosh_Khed_Ba_Msh":
                    case "Tajm_Forosh_Khed_Ba_Msh":
                    case "Riz_Forosh_Khed_Ba_Moj":
                    case "Tajm_Forosh_Khed_Ba_Moj":
                        #region تنظیمات لازم قبل از ریز
                        // The service-by-customer and service-by-receiver reports keep the sort
                        // and service-name items, which the invoice case removes. They add row 15,
                        // with four flags where only slot 0 is "True".
                        ListFactor_Khedmat.BringToFront(); Pnl_Str.BringToFront(); JugArr[13][0] = "False"; JugArr[13][1] = "False"; JugArr[13][2] = "True"; JugArr[14][0] = "False"; JugArr[14][1] = "1"; JugArr[15][0] = "True"; JugArr[15][1] = "False"; JugArr[15][2] = "False"; JugArr[15][3] = "False";
                        #endregion
                        ListFactor_Khedmat.SelectedIndex = 0; ListFactor_Khedmat_SelectedIndexChanged(null, null);
                        break;
                        #endregion
                        #endregion
                }
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// The user filter combo is editable only while the checkbox is ticked. Unticking disables
        /// it but leaves its selected user unchanged.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked) cmbUser.Enabled = true; else cmbUser.Enabled = false;
        }
    }
}
