/*
 * Shows totals and four grids for one party picked through a search dialog, filtered by a Shamsi
 * date range. The party is chosen in cmbBazaryab by typing, pressing Space or opening the
 * drop-down. Each of these paths shows frmSearch_Select_TarafHesab modally and passes the name and
 * ID to it and back from it through ClassLayer.GlobalVars. Call_Search_BazarYab_Page gates
 * cmbBazaryab_TextChanged, so the form's own writes to the combo text do not reopen the dialog.
 * btnRefresh_Click reads the totals with Detail_Bzy mode "2" and then reloads the four grids.
 * Clear_Values_Page returns the totals, grids and grid buttons to their starting state.
 */
using ClassLayer.Amaliyat_Paye;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


namespace EvlaLix.Reports
{
    public partial class frmTransaction_Maly_Bzy : Form
    {
        #region Private Variables
        /// <summary>
        /// Runs the raw SELECT statements used to fill the user and group combo boxes.
        /// </summary>
        tbl_Bzy_Class bazaryab_class = new tbl_Bzy_Class();

        tbl_Log_Class log_class = new tbl_Log_Class();

        /// <summary>
        /// Converts DateTime.Now to the Shamsi text written into the date boxes by the Set buttons
        /// and by Clear_Values_Page.
        /// </summary>
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// One table bound as the DataSource of five user combo boxes in Load_Cmb_User, rather than
        /// one copy per combo.
        /// </summary>
        DataTable dtUsers = new DataTable();

        DataTable dtGroup = new DataTable();

        /// <summary>
        /// Holds the latest Detail_Bzy result: a detail row after a party is picked, or rows
        /// grouped by Type_Factor after a refresh. Clear_Values_Page disposes it and sets it to
        /// null.
        /// </summary>
        DataTable dtBazaryab = new DataTable();

        DataTable dtCh_PNashode = new DataTable();

        DataTable dtCh_PShode = new DataTable();

        DataTable dtCh_Bargashty = new DataTable();

        DataTable dtCh_Pardakht = new DataTable();

        DataTable dtSearch = new DataTable();

        string Report_Query_Persian_PShode = "";

        /// <summary>
        /// The party-picking TextChanged path resets this filter to empty each time a party with a
        /// nonzero ID is chosen.
        /// </summary>
        string Str_Search_Where_PShode = "";

        string Report_Query_Persian_PNashode = "";

        string Str_Search_Where_PNashode = "";

        string Report_Query_Persian_Bargashty = "";

        string Str_Search_Where_Bargashty = "";

        string Report_Query_Persian_Pardakht = "";

        string Str_Search_Where_Pardakht = "";

        /// <summary>
        /// Set to true at the start of btnRefresh_Click and Clear_Values_Page and back to false at
        /// their end, so it is true only while one of them runs or after one of them throws part
        /// way.
        /// </summary>
        bool First_Page_Load = true;

        /// <summary>
        /// While false, cmbBazaryab_TextChanged returns at once. The picking paths clear it around
        /// their own writes to cmbBazaryab.Text, so that setting the text does not open the search
        /// dialog a second time.
        /// </summary>
        bool Call_Search_BazarYab_Page = true;

        private IContainer components = null;

        /// <summary>
        /// Holds the chosen party's ID as text. "0" is treated as no party, and any other value is
        /// passed through long.Parse, so an empty or non-numeric value throws inside the handlers'
        /// try blocks.
        /// </summary>
        private TextBox txtID_tbl_TarafHesab_Bzy;
        private ComboBox cmbBazaryab;
        private Label label2;
        private TabControl tabControl1;
        private TabPage tabPage5;
        private TabPage tabPage9;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private MaskedTextBox txtDate1_Maly;
        private Label label1;
        private Label label3;
        private MaskedTextBox txtDate2_Maly;
        private Button btnRefresh;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private TextBox txtJam_Porsant_Bargasht_Forosh;
        private Label label7;
        private TextBox txtJam_Mablagh_Bargasht_Forosh;
        private Label label8;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private TextBox txtJam_Padash_Forosh;
        private Label label12;
        private TextBox txtJam_Porsant_Forosh;
        private Label label13;
        private TextBox txtJam_Mablagh_Forosh;
        private Label label14;
        private TextBox txtJam_Padash_Pish_Forosh;
        private Label label5;
        private TextBox txtJam_Porsant_Pish_Forosh;
        private Label label4;
        private TextBox txtJam_Mablagh_Pish_Forosh;
        private Label label36;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPNashode;
        private TextBox txt2_PNashode;
        private Label lbl2_Search_PNashode;
        private ComboBox cmbSearch_PNashode;
        private TextBox txt1_PNashode;
        private Button btnRefresh_PNashode;
        private Button btnPrint_List_PNashode;
        private Button btnExport_Excel_PNashode;
        private Label label9;
        private ComboBox cmbUser_PNashode;
        private CheckBox chkUser_PNashode;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private Label label11;
        private ComboBox cmbUser_PShode;
        private CheckBox chkUser_PShode;
        private Button btnRefresh_PShode;
        private Button btnPrint_List_PShode;
        private Button btnExport_Excel_PShode;
        private TextBox txt2_PShode;
        private Label lbl2_Search_PShode;
        private ComboBox cmbSearch_PShode;
        private TextBox txt1_PShode;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private Label label17;
        private ComboBox cmbUser_Bargashty;
        private CheckBox chkUser_Bargashty;
        private Button btnRefresh_Bargashty;
        private Button btnPrint_List_Bargashty;
        private Button btnExport_Excel_Bargashty;
        private TextBox txt2_Bargashty;
        private Label lbl2_Search_Bargashty;
        private ComboBox cmbSearch_Bargashty;
        private TextBox txt1_Bargashty;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgBargashty;
        /// <summary>
        /// Receives the address built from the party's detail row in the TextChanged path, or the
        /// plain combo text in the Space and drop-down paths.
        /// </summary>
        private TextBox txtFull_Address_Bzy;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPShode;
        private TabPage tabPage3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private Label label6;
        private ComboBox cmbUser_Pardakht;
        private CheckBox chkUser_Pardakht;
        private Button btnRefresh_Pardakht;
        private Button btnPrint_List_Pardakht;
        private Button btnExport_Excel_Pardakht;
        private TextBox txt2_Pardakht;
        private Label lbl2_Search_Pardakht;
        private ComboBox cmbSearch_Pardakht;
        private TextBox txt1_Pardakht;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgPardakht;

        #endregion Private Variables
        /// <summary>
        /// Designed columns for the four grids. Because Load turns AutoGenerateColumns off, only
        /// these columns are shown, whatever extra columns a bound table carries.
        /// </summary>
        private DataGridViewTextBoxColumn clmRadif_dgPShode;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgPShode;
        private DataGridViewTextBoxColumn PN_dgPShode;
        private DataGridViewTextBoxColumn Shomare_Chek_dgPShode;
        private DataGridViewTextBoxColumn Mablagh_Chek_dgPShode;
        private DataGridViewTextBoxColumn Dt_D_dgPShode;
        private DataGridViewTextBoxColumn Dt_S_dgPShode;
        private DataGridViewTextBoxColumn N_F_dgPShode;
        private DataGridViewTextBoxColumn ID_tbl_DA_dgPShode;
        private DataGridViewTextBoxColumn Name_BankBanch_dgPShode;
        private DataGridViewTextBoxColumn clmRadif_dgPNashode;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgPNashode;
        private DataGridViewTextBoxColumn PN_dgPNashode;
        private DataGridViewTextBoxColumn Shomare_Chek_dgPNashode;
        private DataGridViewTextBoxColumn Mablagh_Chek_dgPNashode;
        private DataGridViewTextBoxColumn Dt_D_dgPNashode;
        private DataGridViewTextBoxColumn Dt_S_dgPNashode;
        private DataGridViewTextBoxColumn N_F_dgPNashode;
        private DataGridViewTextBoxColumn ID_tbl_DA_dgPNashode;
        private DataGridViewTextBoxColumn Name_BankBanch_dgPNashode;
        private DataGridViewTextBoxColumn clmRadif_dgBargashty;
        private DataGridViewTextBoxColumn Name_TarafHesab_dgBargashty;
        private DataGridViewTextBoxColumn PN_dgBargashty;
        private DataGridViewTextBoxColumn Shomare_Chek_dgBargashty;
        private DataGridViewTextBoxColumn Mablagh_Chek_dgBargashty;
        private DataGridViewTextBoxColumn Dt_D_dgBargashty;
        private DataGridViewTextBoxColumn Dt_S_dgBargashty;
        private DataGridViewTextBoxColumn N_F_dgBargashty;
        private DataGridViewTextBoxColumn ID_tbl_DA_dgBargashty;
        private DataGridViewTextBoxColumn Name_BankBanch_dgBargashty;
        private DataGridViewTextBoxColumn clmRadif_dgPardakht;
        private DataGridViewTextBoxColumn Name_TarafHesab;
        private DataGridViewTextBoxColumn Number_Hesab;
        private DataGridViewTextBoxColumn N_Ch;
        private DataGridViewTextBoxColumn M_P_Ch;
        private DataGridViewTextBoxColumn Dt_P_P_Ch;
        private DataGridViewTextBoxColumn Dt_S_P_Ch;
        private DataGridViewTextBoxColumn L_rdoPersian_V_P_Ch;
        private DataGridViewTextBoxColumn N_FBB;
        private DataGridViewTextBoxColumn ID_tbl_PA;
        private TabPage tabPage4;
        private MaskedTextBox txtDate2_DetilForosh;
        private Label label10;
        private Label label15;
        private MaskedTextBox txtDate1_DetilForosh;
        private ComboBox cmbUser_DetilForosh;
        private CheckBox chkUser_DetilForosh;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private RadioButton rdo1_DetilForosh;
        private RadioButton rdo2_DetilForosh;
        private RadioButton rdo3_DetilForosh;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private RadioButton rdo4_DetilForosh;
        private RadioButton rdo5_DetilForosh;
        private RadioButton rdo6_DetilForosh;
        private Label label16;
        private TextBox txtID_tbl_TarafHesab_DetilForosh;
        private ComboBox cmbName_TarafHesab_DetilForosh;
        private Label lblCode_TarafHesab_DetilForosh;
        private Button btnSet_Date2;
        private Button btnDel_Date2;
        private Button btnSet_Date1;
        private Button btnDel_Date1;
        private Label label18;
        private ComboBox cmSort_DetilForosh;
        private Label label19;
        private Button btnPrint_DetilForosh;
        private ComboBox cmType_Print_DetilForosh;
        private Button btnSet_Date2_Maly;
        private Button btnDel_Date2_Maly;
        private Button btnSet_Date1_Maly;
        private Button btnDel_Date1_Maly;
        private Label lblCode_Kala;
        private TextBox txtID_tbl_Kala;
        private ComboBox cmbName_Kala;
        private Label label20;
        private TextBox TSelected_ID_tbl_G_Tee_Selected;
        private ComboBox cmbKala_Selected_Group;
        private Label label21;
        private ComboBox cmbGroup_DetailForosh;
        private CheckBox chkGroup_DetailForosh;

        /// <summary>
        /// Builds the controls; data binding and default selections are left to the Load handler.
        /// </summary>
        public frmTransaction_Maly_Bzy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. It gives every search, sort and print-type combo its
        /// first entry, stops the four grids from making columns of their own, binds the user
        /// combos and binds the group combo to tbl_Group_TF. Any exception stops the remaining
        /// steps and is shown in a message box.
        /// </summary>
        private void frmTransaction_Maly_Bzy_Load(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex 0 requires each of these combos to already hold at least one
                // designed item, otherwise this throws and the rest of Load is skipped.
                cmbSearch_PShode.SelectedIndex = 0;

                cmbSearch_PNashode.SelectedIndex = 0;

                cmbSearch_Bargashty.SelectedIndex = 0;

                cmbSearch_Pardakht.SelectedIndex = 0;

                cmSort_DetilForosh.SelectedIndex = 0;

                cmType_Print_DetilForosh.SelectedIndex = 0;

                dgPNashode.AutoGenerateColumns = false;

                dgPShode.AutoGenerateColumns = false;

                dgBargashty.AutoGenerateColumns = false;

                dgPardakht.AutoGenerateColumns = false;

                Load_Cmb_User();

                dtGroup = bazaryab_class.select("select * from tbl_Group_TF");

                cmbGroup_DetailForosh.DataSource = dtGroup;

                cmbGroup_DetailForosh.DisplayMember = "Name_Group";

                cmbGroup_DetailForosh.ValueMember = "ID_tbl_Group_TF";

                // The group list is checked for rows before selecting, unlike the user list in
                // Load_Cmb_User, so an empty tbl_Group_TF leaves the combo unselected without an
                // error.
                if (dtGroup.Rows.Count > 0)
                    cmbGroup_DetailForosh.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Binds all five user combo boxes to the same dtUsers table. In WinForms, controls on one
        /// form bound to the same data source share one CurrencyManager through the form's
        /// BindingContext, so moving the selection in one of these combos moves it in the others
        /// too.
        /// </summary>
        private void Load_Cmb_User()
        {
            try
            {

                // Only Username and ID_tbl_Users are read: the first is shown, the second becomes
                // SelectedValue.
                dtUsers = bazaryab_class.select("SELECT Username,ID_tbl_Users from tbl_Users");

                cmbUser_PShode.DataSource = dtUsers;

                cmbUser_PShode.DisplayMember = "Username";

                cmbUser_PShode.ValueMember = "ID_tbl_Users";

                // If tbl_Users returns no rows, this first SelectedIndex = 0 throws. The catch
                // then shows the message, and the remaining four combos stay unbound.
                cmbUser_PShode.SelectedIndex = 0;

                cmbUser_PNashode.DataSource = dtUsers;

                cmbUser_PNashode.DisplayMember = "Username";

                cmbUser_PNashode.ValueMember = "ID_tbl_Users";

                cmbUser_PNashode.SelectedIndex = 0;

                cmbUser_Bargashty.DataSource = dtUsers;

                cmbUser_Bargashty.DisplayMember = "Username";

                cmbUser_Bargashty.ValueMember = "ID_tbl_Users";

                cmbUser_Bargashty.SelectedIndex = 0;

                cmbUser_Pardakht.DataSource = dtUsers;

                cmbUser_Pardakht.DisplayMember = "Username";

                cmbUser_Pardakht.ValueMember = "ID_tbl_Users";

                cmbUser_Pardakht.SelectedIndex = 0;

                cmbUser_DetilForosh.DataSource = dtUsers;

                cmbUser_DetilForosh.DisplayMember = "Username";

                cmbUser_DetilForosh.ValueMember = "ID_tbl_Users";

                cmbUser_DetilForosh.SelectedIndex = 0;


            }
            catch(Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Space opens the party search dialog. Back, Delete, Ctrl+X and Ctrl+V are suppressed, so
        /// the combo text cannot be shortened, cut or pasted by key, and changes reach it mainly
        /// through the dialog or by typing.
        /// </summary>
        private void cmbBazaryab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // Cleared before the dialog and before the text is written back, so the
                    // TextChanged handler returns early instead of opening a second dialog.
                    Call_Search_BazarYab_Page = false;

                    // The dialog receives the current name and ID through these globals and leaves
                    // its choice in the same globals, which are read back after ShowDialog
                    // returns.
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();

                    ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();

                    EvlaLix.Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmTransaction_Maly_Bzy(Bazaryab)");

                    // Places the dialog so that its right edge lines up with the combo's right
                    // edge, 2 pixels below the combo, converted from form coordinates to screen
                    // coordinates. For example, a combo whose Right is 500 and a dialog 300 wide
                    // gives a form-relative X of 200.
                    System.Drawing.Point formLocation = new System.Drawing.Point(cmbBazaryab.Right - frm.Width, cmbBazaryab.Bottom + 2);

                    System.Drawing.Point formScreen = this.PointToScreen(formLocation);

                    frm.Location = formScreen;

                    frm.ShowDialog();

                    cmbBazaryab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                    txtID_tbl_TarafHesab_Bzy.Text = ClassLayer.GlobalVars.Global_ID_tbl;

                    Call_Search_BazarYab_Page = true;

                    // An ID of "0" means nothing was chosen, so the address box is emptied and no
                    // detail query runs.
                    if (txtID_tbl_TarafHesab_Bzy.Text != "0")
                    {
                        // Mode "1" with empty dates reads the party's detail row for the current
                        // financial year. In this path only the name is shown from it, not the
                        // address columns.
                        dtBazaryab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "1", "", "", long.Parse(txtID_tbl_TarafHesab_Bzy.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmTransaction_Maly_Bzy");

                        txtFull_Address_Bzy.Text = cmbBazaryab.Text;
                    }
                    else
                        txtFull_Address_Bzy.Text = "";

                }
                if(e.KeyCode==Keys.Back || e.KeyCode == Keys.Delete)
                {
                    e.SuppressKeyPress = true;
                }

                if (e.Control && (e.KeyCode == Keys.X  || e.KeyCode == Keys.V))
                {
                    e.SuppressKeyPress = true;
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Opening the drop-down follows the same steps as pressing Space: it shows the search
        /// dialog instead of the combo's own list, then writes the chosen name and ID back with the
        /// TextChanged gate closed.
        /// </summary>
        private void cmbBazaryab_DropDown(object sender, EventArgs e)
        {
            try
            {
                Call_Search_BazarYab_Page = false;

                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();

                ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();

                EvlaLix.Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmTransaction_Maly_Bzy(Bazaryab)");

                System.Drawing.Point formLocation = new System.Drawing.Point(cmbBazaryab.Right - frm.Width, cmbBazaryab.Bottom + 2);

                System.Drawing.Point formScreen = this.PointToScreen(formLocation);

                frm.Location = formScreen;

                frm.ShowDialog();

                cmbBazaryab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                txtID_tbl_TarafHesab_Bzy.Text = ClassLayer.GlobalVars.Global_ID_tbl;

                Call_Search_BazarYab_Page = true;

                if (txtID_tbl_TarafHesab_Bzy.Text != "0")
                {
                    dtBazaryab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "1", "", "", long.Parse(txtID_tbl_TarafHesab_Bzy.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmTransaction_Maly_Bzy");

                    txtFull_Address_Bzy.Text = cmbBazaryab.Text;
                }
                else
                    txtFull_Address_Bzy.Text = "";

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Typing in cmbBazaryab opens the search dialog with the typed text as Global_Search_Str,
        /// unless the gate flag is closed. After a nonzero choice it joins four location columns
        /// from the detail row into the address box.
        /// </summary>
        private void cmbBazaryab_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (!Call_Search_BazarYab_Page)
                    return;

                ClassLayer.GlobalVars.Global_Search_Str = cmbBazaryab.Text.Trim();

                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();

                ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();

                EvlaLix.Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmTransaction_Maly_Bzy(Bazaryab)");

                System.Drawing.Point formLocation = new System.Drawing.Point(cmbBazaryab.Right - frm.Width, cmbBazaryab.Bottom + 2);

                System.Drawing.Point formScreen = this.PointToScreen(formLocation);

                frm.Location = formScreen;

                // The gate stays open while the dialog is shown. It is closed only after
                // ShowDialog returns and before the writes below, because setting cmbBazaryab.Text
                // raises TextChanged again and would otherwise re-enter this handler.
                frm.ShowDialog();

                Call_Search_BazarYab_Page = false;

                cmbBazaryab.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;

                txtID_tbl_TarafHesab_Bzy.Text = ClassLayer.GlobalVars.Global_ID_tbl;

                Call_Search_BazarYab_Page = true;

                if (txtID_tbl_TarafHesab_Bzy.Text != "0")
                {
                    // Choosing a new party drops the earlier search filter.
                    Str_Search_Where_PShode = "";

                    dtBazaryab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "1", "", "", long.Parse(txtID_tbl_TarafHesab_Bzy.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmTransaction_Maly_Bzy");

                    // Row 0 is read without a row-count check. If Detail_Bzy returns no rows, this
                    // throws and the catch shows the message, leaving the address box unchanged.
                    // With all four values present, the result reads Ostan - SharOstan - Mant -
                    // MSR in that order.
                    txtFull_Address_Bzy.Text = dtBazaryab.Rows[0]["Name_Ostan"].ToString() + " - ";
                    txtFull_Address_Bzy.Text = txtFull_Address_Bzy.Text + dtBazaryab.Rows[0]["Name_SharOstan"].ToString() + " - ";
                    txtFull_Address_Bzy.Text = txtFull_Address_Bzy.Text + dtBazaryab.Rows[0]["Name_Mant"].ToString() + " - ";
                    txtFull_Address_Bzy.Text = txtFull_Address_Bzy.Text + dtBazaryab.Rows[0]["Nam_MSR"].ToString();
                }
                else
                    txtFull_Address_Bzy.Text = "";
            }
            catch (Exception ex)
            {

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }

        }
               
        /// <summary>
        /// Reads the totals for the chosen party between the two date boxes, then reloads the four
        /// grids in a fixed order. If the ID box is empty or not numeric, long.Parse throws and
        /// nothing is loaded.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {

                First_Page_Load = true;

                // Mode "2" returns rows tagged by Type_Factor. Each row's tag decides which group
                // of total boxes it fills.
                dtBazaryab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Detail_Bzy("Proc_Detail_Bzy", "2", txtDate1_Maly.Text, txtDate2_Maly.Text, long.Parse(txtID_tbl_TarafHesab_Bzy.Text), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmTransaction_Maly_Bzy");

                // If several rows share a Type_Factor, the last one wins. A Type_Factor with no
                // row leaves its boxes holding whatever they showed before this refresh.
                for (int i = 0; i < dtBazaryab.Rows.Count; i++)
                {
                    if (dtBazaryab.Rows[i]["Type_Factor"].ToString() == "PF")
                    {
                        string val = dtBazaryab.Rows[i]["Jam_Mablagh_PForosh"].ToString();

                        txtJam_Mablagh_Pish_Forosh.Text = dtBazaryab.Rows[i]["Jam_Mablagh_PForosh"].ToString();

                        val = dtBazaryab.Rows[i]["Porsant_PForosh"].ToString();

                        txtJam_Porsant_Pish_Forosh.Text = dtBazaryab.Rows[i]["Porsant_PForosh"].ToString();

                        val = dtBazaryab.Rows[i]["Padash_PForosh"].ToString();

                        txtJam_Padash_Pish_Forosh.Text = dtBazaryab.Rows[i]["Padash_PForosh"].ToString();
                    }

                    if (dtBazaryab.Rows[i]["Type_Factor"].ToString() == "F")
                    {
                        txtJam_Mablagh_Forosh.Text = dtBazaryab.Rows[i]["Jam_Mablagh_Forosh"].ToString();

                        txtJam_Porsant_Forosh.Text = dtBazaryab.Rows[i]["Porsant_Forosh"].ToString();

                        txtJam_Padash_Forosh.Text = dtBazaryab.Rows[i]["Padash_Forosh"].ToString();
                    }

                    // "BF" rows fill only an amount and a Porsant box; this group has no Padash
                    // box.
                    if (dtBazaryab.Rows[i]["Type_Factor"].ToString() == "BF")
                    {
                        txtJam_Mablagh_Bargasht_Forosh.Text = dtBazaryab.Rows[i]["Jam_Mablagh_BForosh"].ToString();

                        txtJam_Porsant_Bargasht_Forosh.Text = dtBazaryab.Rows[i]["Porsant_BForosh"].ToString();
                    }

                }


                // The four grid loads run only after the totals loop has finished. An exception in
                // any of them skips the loads that follow and leaves First_Page_Load true.
                Load_Check_Pas_Shode();

                Load_Check_Pas_PNashode();

                Load_Check_Pas_Bargashty();

                Load_Check_Pardakht();

                First_Page_Load = false;

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا");
            }

        }

        /// <summary>
        /// Puts the page back to its start state. The result table is disposed, the first date
        /// becomes today, the eight total boxes become "0", and on each grid tab the search combo,
        /// the user check box, the grid rows and the three buttons are reset. txtDate2_Maly is not
        /// touched.
        /// </summary>
        private void Clear_Values_Page()
        {

            First_Page_Load = true;

            // The table is disposed and then set to null, so code that reads dtBazaryab after this
            // must handle null.
            if (dtBazaryab != null)
                dtBazaryab.Dispose();

            dtBazaryab = null;

            txtDate1_Maly.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);

            txtJam_Mablagh_Pish_Forosh.Text = "0";

            txtJam_Mablagh_Forosh.Text = "0";

            txtJam_Mablagh_Bargasht_Forosh.Text = "0";

            txtJam_Porsant_Pish_Forosh.Text = "0";

            txtJam_Porsant_Forosh.Text = "0";

            txtJam_Porsant_Bargasht_Forosh.Text = "0";

            txtJam_Padash_Pish_Forosh.Text = "0";

            txtJam_Padash_Forosh.Text = "0";



            cmbSearch_PNashode.SelectedIndex = 0;

            chkUser_PNashode.Checked = false;

            // The DataSource is detached before Rows.Clear, because a DataGridView throws when
            // Rows.Clear is called while it is data-bound.
            dgPNashode.DataSource = null;

            dgPNashode.Rows.Clear();

            // Refresh, export and print stay disabled on each tab until code elsewhere enables
            // them again.
            btnRefresh_PNashode.Enabled = false;

            btnExport_Excel_PNashode.Enabled = false;

            btnPrint_List_PNashode.Enabled = false;


            cmbSearch_PShode.SelectedIndex = 0;

            chkUser_PShode.Checked = false;

            dgPShode.DataSource = null;

            dgPShode.Rows.Clear();

            btnRefresh_PShode.Enabled = false;

            btnExport_Excel_PShode.Enabled = false;

            btnPrint_List_PShode.Enabled = false;



            cmbSearch_Bargashty.SelectedIndex = 0;

            chkUser_Bargashty.Checked = false;

            dgBargashty.DataSource = null;

            dgBargashty.Rows.Clear();

            btnRefresh_Bargashty.Enabled = false;

            btnExport_Excel_Bargashty.Enabled = false;

            btnPrint_List_Bargashty.Enabled = false;




            cmbSearch_Pardakht.SelectedIndex = 0;

            chkUser_Pardakht.Checked = false;

            dgPardakht.DataSource = null;

            dgPardakht.Rows.Clear();

            btnRefresh_Pardakht.Enabled = false;

            btnExport_Excel_Pardakht.Enabled = false;

            btnPrint_List_Pardakht.Enabled = false;

            First_Page_Load = false;

        }

        /// <summary>
        /// Empties the start date so that an empty value is passed to Detail_Bzy on the next
        /// refresh.
        /// </summary>
        private void btnDel_Date1_Maly_Click(object sender, EventArgs e)
        {
            txtDate1_Maly.Text = "";
        }

        /// <summary>
        /// Sets the start date to today's Shamsi date from tarikh_shamsi.
        /// </summary>
        private void btnSet_Date1_Maly_Click(object sender, EventArgs e)
        {
            txtDate1_Maly.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now); ;
        }

        /// <summary>
        /// Empties the end date in the same way as the start date button.
        /// </summary>
        private void btnDel_Date2_Maly_Click(object sender, EventArgs e)
        {
            txtDate2_Maly.Text = "";
        }

        /// <summary>
        /// Sets the end date to today's Shamsi date.
        /// </summary>
        private void btnSet_Date2_Maly_Click(object sender, EventArgs e)
        {
            txtDate2_Maly.Text=tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
        }
        /// <summary>
        /// Enter in the first date moves focus to the second date, and Enter in the second date
        /// (below) moves it to the refresh button, so the range can be entered from the keyboard
        /// alone.
        /// </summary>
        private void txtDate1_Maly_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtDate2_Maly.Focus();
            }
        }

        private void txtDate2_Maly_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnRefresh.Focus();
            }
        }
    }
}
