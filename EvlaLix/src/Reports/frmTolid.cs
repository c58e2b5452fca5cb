/*
 * Sets up a criteria form for production and outsourcing reports. The constructor stores a report
 * type code and its Persian title, and the Load handler uses that code to pick which of several
 * overlapping list boxes and input panels comes to the front. Before that, Load enables the edit
 * button from a settings flag, fills the user combo from tbl_Users, and builds the 16-by-4 string
 * table JugArr with every slot empty. Each report type then trims or relabels its list, writes
 * flags into fixed JugArr rows, selects the first item and calls that list's selection handler
 * directly. Any exception in Load stops the rest of the setup and is shown in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Net.Http;
using FarsiMessageBox;
using DataLayer;
using System.Collections.Generic;
using RestSharp;
namespace EvlaLix.Reports
{
    public partial class frmTolid : Form
    {
        private MaskedTextBox txtDate_Kochektar;
        private MaskedTextBox txtDate_Mosavi;
        private Label label82;
        private Label label83;
        private Label label84;
        private RadioButton rdo4;
        private RadioButton rdo3;
        /// <summary>
        /// Load brings either Pnl_Str or Pnl_Number to the front together with the chosen list, so
        /// whichever panel is brought forward sits on top of the other.
        /// </summary>
        private Panel Pnl_Str;
        private TextBox txtStr_Entebag_Tarkibi;
        private Label label33;
        private TextBox txtStr_Entebag_Gesmati;
        private Label label34;
        private TextBox txtStr_Entebag_Aval;
        private Label label35;
        private TextBox txtStr_Mosavi;
        private Label label36;
        private RadioButton rdo2;
        private Panel Pnl_Number;
        private TextBox txtNumber_Kochektar;
        private Label label88;
        private TextBox txtNumber_Bozorgtar;
        private Label label89;
        private Label label90;
        private RadioButton rdo1;
        private MaskedTextBox txtDate_Bozorgtar;
        private CheckBox chkUser;
        private ComboBox cmbUser;
        private ToolStrip toolStrip1;
        private ToolStripButton tolBtn_Report;
        private ToolStripButton tolBtn_Nemodar;
        private ToolStripButton tolBtn_info;
        private ToolStripButton tolBtn_Exit;
        private Button btnDate_Mosavi;
        private Button btnDate_Bozorgtar;
        private Button btnDate_Kochektar;
        private Button btnDel_Date_Mosavi;
        private Button btnDel_Date_Bozorgtar;
        private Button btnDel_Date_Kochektar;
        private Panel Pnl_Cmb;
        private ComboBox cmb;
        private Label label3;
        private Panel Pnl_Date;
        private SplitContainer splitContainer1;
        private Panel Pnl_Rdo;
        private Panel Pnl_User;
        /// <summary>
        /// ListSend_Anboh, ListKala, ListDaryaft_Anboh, ListKala_Daryaft and List_Ds share the form
        /// area. Load brings at most one of them to the front per report type, then removes or
        /// renames its items for that type.
        /// </summary>
        private ListBox ListSend_Anboh;
        private ListBox ListKala;
        private TextBox txtNumber_Mosavi;
        private ListBox ListDaryaft_Anboh;
        private ListBox ListKala_Daryaft;
        private ListBox List_Ds;
        private ToolStripButton tolBtn_Edit;
        private System.ComponentModel.IContainer components = null;
        //-------------
        ClassLayer.Factor.tbl_F_Kh Kharid_class = new ClassLayer.Factor.tbl_F_Kh();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ShamsiDate Shamsi_Date = new ShamsiDate();
        ClassLayer.Number_To_Harf_Class Number_To_Horof = new ClassLayer.Number_To_Harf_Class();
        /// <summary>
        /// Becomes cmbUser's data source, and is replaced in Load by the query result.
        /// </summary>
        DataTable dtUsers = new DataTable();


        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Set once in the constructor and matched case-sensitively by the switch in Load. A code
        /// that matches no case brings no list or panel forward and leaves JugArr holding only
        /// empty strings.
        /// </summary>
        private string Type_Call_This_Page = "";
        private string Type_Call_This_Page_Persian = "";
        /// <summary>
        /// Jagged table of 16 rows whose rows stay null until Load gives each one four strings.
        /// Depending on the report type, Load writes "False", "True" or "1" into rows 9, 10, 11, 13
        /// or 14, and every other slot stays an empty string.
        /// </summary>
        string[][] JugArr = new string[16][];

        string Where = "";
        string Old_Item_Selected = "";
        /// <summary>
        /// A form-level field, not a local, reused as the counter of both JugArr loops in Load, so
        /// it holds 16 once Load has run them.
        /// </summary>
        int i = 0;
        //--------------
        public frmTolid(string Type_Call_This_Page1, string Type_Call_This_Page_Persian1)
        {
            // Both codes are stored before InitializeComponent, and Load runs later, so the switch
            // always sees them set.
            Type_Call_This_Page = Type_Call_This_Page1;
            Type_Call_This_Page_Persian = Type_Call_This_Page_Persian1;
            InitializeComponent();
        }
        //-------------
        private void frmTolid_Load(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToBoolean accepts "True" or "False" in any case and throws on other
                // text. An empty settings table also throws here, which skips the user list and
                // the whole report setup. This line can only enable the button, never disable it.
                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkEdit_Prints"].ToString())) tolBtn_Edit.Enabled = true;
                // Appends a separator and the Persian title, so a caption "X" becomes "X _ "
                // followed by the title.
                this.Text = this.Text + " _ " + Type_Call_This_Page_Persian;
                dtUsers = Kharid_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // Picks the first user. With no rows in tbl_Users this throws, and the catch below
                // ends Load before JugArr and the lists are prepared.
                cmbUser.SelectedIndex = 0;

                //رست شدن آرایه

                for (i = 0; i < JugArr.Length; i++)
                {
                    // Gives each row its own four-slot array. Without it every JugArr[i] is null
                    // and the indexed writes in the switch would throw NullReferenceException.
                    JugArr[i] = new string[4];
                }

                // Fills every slot with an empty string, so slots the switch leaves alone read as
                // "" rather than null.
                for (i = 0; i < JugArr.Length; i++)
                {
                    for (int d = 0; d < 4; d++)
                    {
                        JugArr[i][d] = "";
                    }
                }

                // Items.Remove by value does nothing when the label is absent, so removing a
                // missing label is harmless. Items[n] assignments and SelectedIndex = 0 throw
                // ArgumentOutOfRangeException when the list is too short.
                switch (Type_Call_This_Page)
                {
                    case "Print_Ersal_Tolid_Anboh":

                        // Send-to-warehouse printing uses ListSend_Anboh with the number panel and
                        // sets three slots of row 10 and two of row 11.
                        ListSend_Anboh.BringToFront();
                        Pnl_Number.BringToFront();
                        JugArr[10][0] = "False";
                        JugArr[10][1] = "False";
                        JugArr[10][2] = "True";
                        JugArr[11][0] = "False";
                        JugArr[11][1] = "1";

                        ListSend_Anboh.SelectedIndex = 0;
                        // The handler is called directly with null sender and args so it runs for
                        // the first item at load. If the event is wired and the index changed, the
                        // SelectedIndex assignment can raise it as well, so it may run twice.
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        break;
                    case "Tajmi_Send_Tld_Anboh_Ba_Kal":
                    case "Tajmi_Send_Tld_Anboh_Ba_Khat_Tld":
                    case "Tajmi_Send_Tld_Anboh_Ba_An":
                    case "Riz_Send_Tld_Afzayesh_Ba_Kal":
                    case "Riz_Send_Tld_Kahesh_Ba_Kal":

                        // These five types drop the sent product name and code, the send status
                        // and the creation date labels, and use rows 13 and 14.
                        ListKala.BringToFront();
                        Pnl_Str.BringToFront();
                        ListKala.Items.Remove("نام محصول ارسالی");
                        ListKala.Items.Remove("کد محصول ارسالی");
                        ListKala.Items.Remove("وضعیت ارسال به تولیدها");
                        ListKala.Items.Remove("تاریخ ایجاد");

                        JugArr[13][0] = "False";
                        JugArr[13][1] = "False";
                        JugArr[13][2] = "True";
                        JugArr[14][0] = "False";
                        JugArr[14][1] = "1";

                        ListKala.SelectedIndex = 0;
                        ListKala_SelectedIndexChanged(null, null);
                        break;
                    case "Riz_Send_Tld_Anboh_Ba_Kal":
                    case "Riz_Send_Tld_Anboh_Ba_Khat_Tld":
                    case "Riz_Send_Tld_Anboh_Ba_An":
                        // Unlike the group above, only the creation date label is removed, so the
                        // sent product name and code stay selectable.
                        ListKala.BringToFront();
                        Pnl_Str.BringToFront();
                        ListKala.Items.Remove("تاریخ ایجاد");

                        JugArr[13][0] = "False";
                        JugArr[13][1] = "False";
                        JugArr[13][2] = "True";
                        JugArr[14][0] = "False";
                        JugArr[14][1] = "1";

                        ListKala.SelectedIndex = 0;
                        ListKala_SelectedIndexChanged(null, null);
                        break;
                    case "Send_Tolid_Sofaresh":

                        // Same layout and JugArr rows as Print_Ersal_Tolid_Anboh, minus the
                        // formula name, formula number and send status labels.
                        ListSend_Anboh.BringToFront();
                        Pnl_Number.BringToFront();
                        ListSend_Anboh.Items.Remove("نام فرمول تولید");
                        ListSend_Anboh.Items.Remove("شماره فرمول تولید");
                        ListSend_Anboh.Items.Remove("وضعیت ارسال به تولیدها");

                        JugArr[10][0] = "False";
                        JugArr[10][1] = "False";
                        JugArr[10][2] = "True";
                        JugArr[11][0] = "False";
                        JugArr[11][1] = "1";

                        ListSend_Anboh.SelectedIndex = 0;
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        break;
                    case "Tedad_Mablagh_SendSofaresh_Tld_Riz":
                    case "Tedad_Mablagh_SendSofaresh_Tld_Tajmi":

                        // Drops six labels, the most of any ListKala case, and keeps the same rows
                        // 13 and 14.
                        ListKala.BringToFront();
                        Pnl_Str.BringToFront();
                        ListKala.Items.Remove("نام محصول ارسالی");
                        ListKala.Items.Remove("کد محصول ارسالی");
                        ListKala.Items.Remove("نام فرمول تولید");
                        ListKala.Items.Remove("شماره فرمول تولید");
                        ListKala.Items.Remove("وضعیت ارسال به تولیدها");
                        ListKala.Items.Remove("تاریخ ایجاد");

                        JugArr[13][0] = "False";
                        JugArr[13][1] = "False";
                        JugArr[13][2] = "True";
                        JugArr[14][0] = "False";
                        JugArr[14][1] = "1";

                        ListKala.SelectedIndex = 0;
                        ListKala_SelectedIndexChanged(null, null);
                        break;

                    case "Masraf_Mavad_In_Tolid_Kala":
                        List_Ds.BringToFront();
                        Pnl_Str.BringToFront();
                        // Items[8] is relabelled before any Remove, so index 8 is counted on the
                        // full list. Moving this below the removals would rename whatever item
                        // shifts into position 8. This List_Ds case uses rows 10 and 11, while the
                        // outsourcing List_Ds cases use row 9.
                        List_Ds.Items[8] = "تاریخ";
                        List_Ds.Items.Remove("نام طرفحساب");
                        List_Ds.Items.Remove("کد طرفحساب");
                        List_Ds.Items.Remove("دستمزد طرفحساب");
                        List_Ds.Items.Remove("شماره دریافت");
                        List_Ds.Items.Remove("شرح دریافت");
                        List_Ds.Items.Remove("تعداد دریافت محصول");
                        List_Ds.Items.Remove("کاربر سیستم");

                        JugArr[10][0] = "False";
                        JugArr[10][1] = "False";
                        JugArr[10][2] = "True";
                        JugArr[11][0] = "False";
                        JugArr[11][1] = "1";

                        List_Ds.SelectedIndex = 0;
                        List_Ds_SelectedIndexChanged(null, null);
                        break;
                    case "Print_Daryaft_Tolid_Anboh":
                    case "Tolid_TakMarhale":

                        ListDaryaft_Anboh.BringToFront();
                        Pnl_Number.BringToFront();

                        // Only two slots of row 10 are set here, so JugArr[10][2] stays empty,
                        // unlike the ListSend_Anboh cases.
                        JugArr[10][0] = "False";
                        JugArr[10][1] = "1";

                        ListDaryaft_Anboh.SelectedIndex = 0;
                        ListDaryaft_Anboh_SelectedIndexChanged(null, null);
                        break;
                    case "Tajmi_Daryaft_Tld_Anboh_Ba_Kal":
                    case "Riz_Daryaft_Tld_Anboh_Ba_Kal":
                    case "Tajmi_Daryaft_Tld_Anboh_Ba_Khat_Tld":
                    case "Riz_Daryaft_Tld_Anboh_Ba_Khat_Tld":
                    case "Tajmi_Daryaft_Tld_Anboh_Ba_An":
                    case "Riz_Daryaft_Tld_Anboh_Ba_An":

                        ListKala_Daryaft.BringToFront();
                        Pnl_Number.BringToFront();

                        // ListKala_Daryaft cases write their flags into row 9 instead of rows 10
                        // or 13.
                        JugArr[9][0] = "False";
                        JugArr[9][1] = "1";

                        ListKala_Daryaft.SelectedIndex = 0;
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        break;
                    case "Daryaft_Tolid_Sofaresh":

                        ListDaryaft_Anboh.BringToFront();
                        Pnl_Number.BringToFront();
                        // Identical to the Print_Daryaft_Tolid_Anboh case except that the received
                        // product count label is removed.
                        ListDaryaft_Anboh.Items.Remove("تعداد دریافت محصول");

                        JugArr[10][0] = "False";
                        JugArr[10][1] = "1";

                        ListDaryaft_Anboh.SelectedIndex = 0;
                        ListDaryaft_Anboh_SelectedIndexChanged(null, null);
                        break;
                    case "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Riz":
                    case "Tedad_Mablagh_Daryaft_Tld_Sofaresh_Tajmi":

                        ListKala_Daryaft.BringToFront();
                        Pnl_Number.BringToFront();
                        // Same as the ListKala_Daryaft group above, minus the received product
                        // count label.
                        ListKala_Daryaft.Items.Remove("تعداد دریافت محصول");

                        JugArr[9][0] = "False";
                        JugArr[9][1] = "1";

                        ListKala_Daryaft.SelectedIndex = 0;
                        ListKala_Daryaft_SelectedIndexChanged(null, null);
                        break;
                    case "Send_BronSepari":

                        ListSend_Anboh.BringToFront();
                        Pnl_Number.BringToFront();
                        // Items[10] is renamed before the seven removals, so the index counts from
                        // the full list and the renamed label ends up at a lower position
                        // afterwards.
                        ListSend_Anboh.Items[10] = "وضعیت ارسال برون سپاری ها";
                        ListSend_Anboh.Items.Remove("تاریخ ایجاد");
                        ListSend_Anboh.Items.Remove("شماره فرمول تولید");
                        ListSend_Anboh.Items.Remove("نام فرمول تولید");
                        ListSend_Anboh.Items.Remove("نام خط تولید");
                        ListSend_Anboh.Items.Remove("کد محصول ارسالی");
                        ListSend_Anboh.Items.Remove("نام محصول ارسالی");
                        ListSend_Anboh.Items.Remove("تعداد ارسال محصول");

                        JugArr[10][0] = "False";
                        JugArr[10][1] = "False";
                        JugArr[10][2] = "True";
                        JugArr[11][0] = "False";
                        JugArr[11][1] = "1";

                        ListSend_Anboh.SelectedIndex = 0;
                        ListSend_Anboh_SelectedIndexChanged(null, null);
                        break;
                    case "Tajmi_BS_Ba_Kala":
                    case "Riz_BS_Ba_Kala":

                        ListKala.BringToFront();
                        Pnl_Str.BringToFront();
                        // Items[13] is renamed before the removals, for the same reason as the
                        // Send_BronSepari case.
                        ListKala.Items[13] = "وضعیت ارسال برون سپاری ها";
                        ListKala.Items.Remove("تعداد ارسال محصول");
                        ListKala.Items.Remove("نام محصول ارسالی");
                        ListKala.Items.Remove("کد محصول ارسالی");
                        ListKala.Items.Remove("نام خط تولید");
                        ListKala.Items.Remove("نام فرمول تولید");
                        ListKala.Items.Remove("شماره فرمول تولید");
                        ListKala.Items.Remove("تاریخ ایجاد");

                        JugArr[13][0] = "False";
                        JugArr[13][1] = "False";
                        JugArr[13][2] = "True";
                        JugArr[14][0] = "False";
                        JugArr[14][1] = "1";

                        ListKala.SelectedIndex = 0;
                        ListKala_SelectedIndexChanged(null, null);
                        break;
                    case "Tajmi_BS_Ba_Taraf":
                    case "Riz_BS_Ba_Taraf":

                        ListKala.BringToFront();
                        Pnl_Str.BringToFront();
                        // The first two labels are renamed to counterparty name and code, so the
                        // same list is keyed by counterparty rather than product. All three
                        // renames happen before any Remove.
                        ListKala.Items[0] = "نام طرفحساب";
                        ListKala.Items[1] = "کد طرفحساب";
                        ListKala.Items[13] = "وضعیت ارسال برون سپاری ها";
                        ListKala.Items.Remove("تعداد ارسال محصول");
                        ListKala.Items.Remove("نام محصول ارسالی");
                        ListKala.Items.Remove("کد محصول ارسالی");
                        ListKala.Items.Remove("نام خط تولید");
                        ListKala.Items.Remove("نام فرمول تولید");
                        ListKala.Items.Remove("شماره فرمول تولید");
                        ListKala.Items.Remove("تاریخ ایجاد");

                        JugArr[13][0] = "False";
                        JugArr[13][1] = "False";
                        JugArr[13][2] = "True";
                        JugArr[14][0] = "False";
                        JugArr[14][1] = "1";

                        ListKala.SelectedIndex = 0;
                        ListKala_SelectedIndexChanged(null, null);
                        break;
                    case "Daryaft_BronSepari":

                        ListDaryaft_Anboh.BringToFront();
                        Pnl_Number.BringToFront();
                        ListDaryaft_Anboh.Items.Remove("نام خط تولید");
                        ListDaryaft_Anboh.Items.Remove("تاریخ ایجاد");
                        ListDaryaft_Anboh.Items.Remove("شماره فرمول تولید");
                        // Here the removals run first, so indexes 0 and 1 refer to the list after
                        // the three labels are gone.
                        ListDaryaft_Anboh.Items[0] = "شماره دریافت سپاری";
                        ListDaryaft_Anboh.Items[1] = "شماره ارسال برون سپاری";
                        JugArr[10][0] = "False";
                        JugArr[10][1] = "1";

                        ListDaryaft_Anboh.SelectedIndex = 0;
                        ListDaryaft_Anboh_SelectedIndexChanged(null, null);
                        break;
                    case "Tajmi_DS_Ba_Kala":
                    case "Riz_DS_Ba_Kala":
                    case "Tajmi_DS_Ba_Taraf":
                    case "Riz_DS_Ba_Taraf":

                        List_Ds.BringToFront();
                        Pnl_Str.BringToFront();

                        // All four outsourcing-receipt types share List_Ds unchanged and write
                        // only row 9.
                        JugArr[9][0] = "False";
                        JugArr[9][1] = "1";

                        List_Ds.SelectedIndex = 0;
                        List_Ds_SelectedIndexChanged(null, null);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Shows the exception text with a Persian "error" caption. The form stays open
                // with whatever setup finished before the failure.
                MsgBox.ShowMessage(0, ex.Message, "خطا",
"تایید", "بله", "انصراف",
MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }

        }
        //---------------
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            // cmbUser is enabled only while chkUser is checked, and toggling the box back disables
            // it again.
            if (chkUser.Checked) cmbUser.Enabled = true; else cmbUser.Enabled = false;
        }
    }
}
