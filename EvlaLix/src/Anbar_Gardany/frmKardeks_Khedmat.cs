/*
 * Shows, for one record picked by id, sales and return-from-sales totals and a grid of its invoice
 * rows, with optional user and date filters, per-invoice details, printing and keyboard shortcuts.
 * The current id lives in the hidden txtID_tbl_Khedmat box. Search_Kardeks fills the summary boxes
 * from one stored-procedure call, and Search_Kardeks1 builds filter text, calls the procedure
 * again and rebinds the grid to dt. A modal search form is opened from the name combo, and the
 * chosen id comes back through GlobalVars.Global_ID_tbl_Khedmat. Most filter controls rerun
 * Search_Kardeks1 on every change, and most methods catch exceptions and show the message in a
 * FarsiMessageBox dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EvlaLix.Reports;
using ClassLayer;
using ClassLayer.Factor;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmKardeks_Khedmat : Form
    {
        private Label label5;
        private ComboBox cmbUser;
        private CheckBox chkUser;
        private CheckBox chkDate;
        private Label label9;
        private MaskedTextBox TDate2;
        private MaskedTextBox TDate1;
        private TextBox txtCode_Kala;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private Label label1;
        private TextBox txtID_tbl_Khedmat;
        private ComboBox cmbName_Kala;
        private Label label2;
        private Label label4;
        private Label label6;
        private Label label8;
        private Button btnRefresh;
        private Button btnExport_Excel;
        private ToolTip toolTip1;
        private Label label15;
        private Label label16;
        private Label label18;
        private Label label20;
        private Label label23;
        private Label label24;
        private CheckBox chkFactor_Controled;
        private Label label22;
        private TextBox txtUsername_Factor;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBox3;
        private DorlaRex.Cyvivan_TexBoxs txtMegdar_Sadere;
        private DorlaRex.Cyvivan_TexBoxs txtMablagh_Sadere;
        private DorlaRex.Cyvivan_TexBoxs txtBag_Factor;
        private DorlaRex.Cyvivan_TexBoxs txtMalyat_Avarez_Factor;
        private DorlaRex.Cyvivan_TexBoxs txtTakhfif_Factor;
        private DorlaRex.Cyvivan_TexBoxs txtMablagh_Factor;
        private DorlaRex.Cyvivan_TexBoxs txtMiyangin_Price_Forosh;
        private DorlaRex.Cyvivan_TexBoxs txtLast_Price_Forosh;
        private Label label12;
        private ComboBox cmbSort;
        private DorlaRex.Cyvivan_TexBoxs txtB_Mablagh_Sadere;
        private DorlaRex.Cyvivan_TexBoxs txtB_Megdar_Sadere;
        private Label label3;
        private DorlaRex.Cyvivan_TexBoxs txtHaz_Factor;
        private Label label19;
        private Label label7;
        private TextBox txtName_TarafHesab_Moj;
        private DataGridViewTextBoxColumn ClmRadif;
        private DataGridViewTextBoxColumn Name_TarafHesab;
        private DataGridViewTextBoxColumn Type_P;
        private DataGridViewTextBoxColumn Datee;
        private DataGridViewTextBoxColumn N_F;
        private DataGridViewTextBoxColumn Vahede_Name;
        private DataGridViewTextBoxColumn V_Asl;
        private DataGridViewTextBoxColumn Tedad;
        private DataGridViewTextBoxColumn Fi;
        private DataGridViewTextBoxColumn M_Kol;
        private DataGridViewTextBoxColumn Mnd_Mablagh;
        private DataGridViewTextBoxColumn Number_S1;
        private DataGridViewTextBoxColumn Name_TarafHesab_Moj_Rdf;
        private DataGridViewTextBoxColumn Pors_Mbg_Rdf;
        private DataGridViewTextBoxColumn Pors_Dr_Rdf;
        private DataGridViewTextBoxColumn ID_tbl_S1;
        private DataGridViewTextBoxColumn ID_tbl;
        private DataGridViewTextBoxColumn Type_tbl_F;
        private DataGridViewTextBoxColumn Username;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem p1;
        private ToolStripMenuItem p2;
        private ToolStripMenuItem p33;
        private ToolStripMenuItem p4;
        private ToolStripComboBox toolStripComboBox2;
        private ToolStripMenuItem toolStripMenuItem9;

        /// <summary>
        /// Id handed in by the constructor; when it is not 0 the Load handler fills the form for
        /// that id at once.
        /// </summary>
        long ID_tbl_Kala1 = 0;
        /// <summary>
        /// Used for the raw SQL select calls that return DataTables: the user list and the
        /// single-invoice lookups in dg_CellClick.
        /// </summary>
        tbl_FF_KHed_Class factor_Khedmat_class = new tbl_FF_KHed_Class();
        ShamsiDate Shamsi_Date = new ShamsiDate();
        /// <summary>
        /// Rows bound to the grid and passed to the report in Printt; Clear_TexBoxes disposes it
        /// and unbinds the grid.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Scratch table reused by Search_Kardeks for the summary rows and by dg_CellClick for one
        /// invoice header.
        /// </summary>
        DataTable dtSearch = new DataTable();
        DataTable dtUsers = new DataTable();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only stores the id; all loading waits for the Load event, once the controls exist.
        /// </summary>
        public frmKardeks_Khedmat(long ID_tbl_Kala2)
        {
            InitializeComponent();
            ID_tbl_Kala1 = ID_tbl_Kala2;
        }
        /// <summary>
        /// Setting the dates, the user list and the sort index below fires TextChanged and
        /// SelectedIndexChanged handlers that call Search_Kardeks1. Those calls return early
        /// because the hidden id box still holds its designer value 0. The real id is written only
        /// afterwards, so these steps must stay in this order.
        /// </summary>
        private void frmKardeks_Khedmat_Load(object sender, EventArgs e)
        {
            try
            {

                TDate1.Text = GlobalVars.Global_BeginDate_SalMaly;
                // Takes the first four characters of the fiscal year's end date and appends five
                // characters, starting at index 5, of today's date after conversion by ShamsiDate.
                TDate2.Text = GlobalVars.Global_EndDate_SalMaly.Substring(0, 4) + Shamsi_Date.miladi_to_shamsi(DateTime.Now).ToString().Substring(5, 5);
                Load_Cmb_User();
                cmbSort.SelectedIndex = 0;

                // With auto-generation off, only the designer columns show, each filled through
                // its DataPropertyName from matching query columns.
                dg.AutoGenerateColumns = false;
                if (ID_tbl_Kala1 != 0)
                {
                    txtID_tbl_Khedmat.Text = ID_tbl_Kala1.ToString();
                    // Search_Kardeks runs first here, so if the grid query returns no rows,
                    // Search_Kardeks1 zeroes the summary boxes it just filled.
                    Search_Kardeks();
                    Search_Kardeks1();
                }
            }
            catch (Exception Ex) { FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Binds cmbUser to the Username and ID_tbl_Users columns, so SelectedValue gives the user
        /// id that Search_Kardeks1 puts into its filter. If the table is empty, selecting index 0
        /// throws, and the catch shows the message.
        /// </summary>
        void Load_Cmb_User()
        {
            try
            {
                dtUsers = factor_Khedmat_class.select(@"SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                cmbUser.SelectedIndex = 0;
            }
            catch (Exception Ex) { FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }


        /// <summary>
        /// Reads the hidden id. If it is 0 the form is cleared instead of queried; non-numeric text
        /// makes long.Parse throw into the catch. The procedure returns rows tagged in a typee
        /// column. Each tag fills its own group of boxes, so row order does not matter, and a tag
        /// that is absent leaves its boxes as they were.
        /// </summary>
        void Search_Kardeks()
        {
            try
            {
                if (long.Parse(txtID_tbl_Khedmat.Text) == 0) { Clear_TexBoxes(); return; }
                // Calls operation "Kardeks" of Proc_Khedmat with the fiscal-year id and this id.
                // The extra 0 and empty string are passed as they stand, and the form name is
                // passed last.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Khedmat", "Kardeks",
                    GlobalVars.Global_ID_tbl_SalMaly, long.Parse(txtID_tbl_Khedmat.Text), 0, "", "frmKardeks_Khedmat");

                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    string typee = dtSearch.Rows[i]["typee"].ToString();

                    // This row carries the name and code shown in the search group.
                    if (typee == "Khedmat")
                    {
                        cmbName_Kala.Text = dtSearch.Rows[i]["Name_Khedmat"].ToString();
                        txtCode_Kala.Text = dtSearch.Rows[i]["Cde_Khedmat"].ToString();
                    }
                    // Sales totals: quantity, amount and last unit price.
                    if (typee == "tbl_FF_KHed")
                    {
                        // This assignment fires txtMegdar_Sadere_TextChanged, which reformats the
                        // quantity to at most three decimals before the next lines read it back.
                        txtMegdar_Sadere.Text = dtSearch.Rows[i]["Tedad"].ToString();
                        txtMablagh_Sadere.Text = dtSearch.Rows[i]["Mablagh"].ToString();
                        txtLast_Price_Forosh.Text = dtSearch.Rows[i]["Last_Fi_Forosh"].ToString();
                        // Average price is amount divided by quantity, with commas stripped so
                        // grouped text parses; for example "1,500,000" over "3" gives 500000.
                        txtMiyangin_Price_Forosh.Text = (double.Parse(txtMablagh_Sadere.Text.Replace(",", "")) / double.Parse(txtMegdar_Sadere.Text)).ToString();

                    }
                    // Return-from-sales totals: quantity and amount only.
                    if (typee == "tbl_FFB_KHed")
                    {
                        txtB_Megdar_Sadere.Text = dtSearch.Rows[i]["Tedad"].ToString();
                        txtB_Mablagh_Sadere.Text = dtSearch.Rows[i]["Mablagh"].ToString();
                    }
                }
            }
            catch (Exception Ex) { FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Rebinds the grid for the current id with the user, date and sort choices. The procedure
        /// takes both WHERE fragments in one string. The fragment for tbl_FF_KHed comes first, then
        /// "@", then the fragment for tbl_FFB_KHed, then "@", then the ORDER BY clause.
        /// </summary>
        void Search_Kardeks1()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                string ClmSort = "";
                // Index 0 sorts by registration id and index 1 by date; any other index, such as
                // -1 before the Load handler sets it, adds no ORDER BY.
                if (cmbSort.SelectedIndex == 0) ClmSort = "order by t.ID_tbl_F_Aglm_Khed";
                else if (cmbSort.SelectedIndex == 1) ClmSort = "order by t.Datee";

                // The cursor is restored before this early return, or it would stay a wait cursor
                // while no id is chosen.
                if (long.Parse(txtID_tbl_Khedmat.Text) == 0) { Cursor = Cursors.Default; return; }
                string strWhere = "";
                string strWhereB = "";
                strWhere += @"AND(tbl_F_Aglm_Khed.ID_tbl_Khedmat=" + long.Parse(txtID_tbl_Khedmat.Text) + ")";
                strWhereB += @"AND(tbl_F_Aglm_Khed.ID_tbl_Khedmat=" + long.Parse(txtID_tbl_Khedmat.Text) + ")";


                // User filter, applied to both invoice tables. The combo value is parsed as int,
                // so SelectedValue must already hold a user id.
                if (chkUser.Checked)
                {
                    strWhere += @"AND(tbl_FF_KHed.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                    strWhereB += @"AND(tbl_FFB_KHed.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                }
                // The dates are compared as Unicode strings. BETWEEN therefore works on the masked
                // yyyy/mm/dd text, which orders the same way as the dates only while every part is
                // zero-padded.
                if (chkDate.Checked)
                {
                    strWhere += @"AND(Dt_FF_KHed BETWEEN N'" + TDate1.Text + "' AND N'" + TDate2.Text + "')";
                    strWhereB += @"AND(Dt_FFB_KHed BETWEEN N'" + TDate1.Text + "' AND N'" + TDate2.Text + "')";
                }

                // Example: id 12, user 3 checked, date off, sort 1 gives
                // "AND(tbl_F_Aglm_Khed.ID_tbl_Khedmat=12)AND(tbl_FF_KHed.ID_tbl_Users=3)@AND(tbl_F_Aglm_Khed.ID_tbl_Khedmat=12)AND(tbl_FFB_KHed.ID_tbl_Users=3)@order
                // by t.Datee".
                strWhere += "@" + strWhereB + "@" + ClmSort;
                dt = GlobalVars.Exec_Proc_Func_Sql_class.Kala("Proc_Khedmat", "Kardeks_Khedmat",
                    GlobalVars.Global_ID_tbl_SalMaly, long.Parse(txtID_tbl_Khedmat.Text), 0, strWhere, "frmKardeks_Khedmat");

                dg.DataSource = dt;
                // Print and export are enabled only while the grid has rows, and the Ctrl+E
                // shortcut checks the same Enabled flag.
                if (dt.Rows.Count > 0)
                {
                    mnuPrint.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    // This branch zeroes the summary boxes too. So when the grid is empty,
                    // whichever of Search_Kardeks and Search_Kardeks1 runs last decides what those
                    // boxes show.
                    txtMegdar_Sadere.Text = "0";
                    txtMablagh_Sadere.Text = "0";
                    txtB_Megdar_Sadere.Text = "0";
                    txtB_Mablagh_Sadere.Text = "0";
                    txtLast_Price_Forosh.Text = "0";
                    txtMiyangin_Price_Forosh.Text = "0";
                    txtMablagh_Factor.Text = "0";
                    txtBag_Factor.Text = "0";
                    txtTakhfif_Factor.Text = "0";
                    txtMalyat_Avarez_Factor.Text = "0";
                    txtHaz_Factor.Text = "0";
                    txtUsername_Factor.Text = "";
                    chkFactor_Controled.Checked = false;
                    mnuPrint.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
                Cursor = Cursors.Default;
            }
            catch (Exception Ex)
            {
                // Restore the cursor on failure as well, since the normal reset is skipped.
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Resets the form to no selection and clears the shared global id. The hidden id is set to
        /// "0" before the check boxes and dates change, so the Search_Kardeks1 calls those changes
        /// fire return early. TDate1 gets today's converted date and TDate2 is left empty.
        /// </summary>
        void Clear_TexBoxes()
        {
            GlobalVars.Global_ID_tbl_Khedmat = 0;
            cmbName_Kala.Text = ""; txtCode_Kala.Text = "";
            txtID_tbl_Khedmat.Text = "0"; txtMegdar_Sadere.Text = "0"; txtMablagh_Sadere.Text = "0";
            txtB_Megdar_Sadere.Text = "0"; txtB_Mablagh_Sadere.Text = "0";
            chkUser.Checked = false; chkDate.Checked = false;
            TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
            TDate2.Text = "";
            txtLast_Price_Forosh.Text = "0";
            txtMiyangin_Price_Forosh.Text = "0";
            txtMablagh_Factor.Text = "0";
            txtBag_Factor.Text = "0";
            txtTakhfif_Factor.Text = "0";
            txtMalyat_Avarez_Factor.Text = "0";
            txtHaz_Factor.Text = "0";
            txtUsername_Factor.Text = "";
            chkFactor_Controled.Checked = false;
            dg.AutoGenerateColumns = false;
            // The table is disposed, then the grid is unbound and its rows cleared, so no stale
            // rows stay visible.
            dt.Dispose();
            dg.DataSource = null; dg.Rows.Clear();
            mnuPrint.Enabled = false;
            btnExport_Excel.Enabled = false;
        }

        /// <summary>
        /// Publishes the current id through GlobalVars.Global_ID_tbl_Khedmat, opens the modal
        /// search form, then reads the same global back. A value of 0 after the dialog closes
        /// clears the form; any other value reloads it.
        /// </summary>
        private void cmbName_Kala_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_ID_tbl_Khedmat = long.Parse(txtID_tbl_Khedmat.Text);

            // The dialog is placed at an offset of 423 right and 34 down from the combo's
            // bottom-right corner in client coordinates, then converted to screen coordinates.
            var pnt = new System.Drawing.Point(cmbName_Kala.Right + 423, cmbName_Kala.Bottom + 34);
            System.Drawing.Point FormWorkmap = this.PointToScreen(pnt);
            Search_Select.frmSearch_Select_Khedmat frmSearch_Select_Khedmat = new Search_Select.frmSearch_Select_Khedmat();
            frmSearch_Select_Khedmat.Location = FormWorkmap;
            frmSearch_Select_Khedmat.ShowDialog();

            txtID_tbl_Khedmat.Text = GlobalVars.Global_ID_tbl_Khedmat.ToString();
            if (GlobalVars.Global_ID_tbl_Khedmat == 0) Clear_TexBoxes();
            else
            {
                // Grid first, then summaries, so found summary totals are not zeroed when the grid
                // query returns no rows.
                Search_Kardeks1();
                Search_Kardeks();
            }
        }

        /// <summary>
        /// Space opens the same search as the drop-down and then moves focus to the grid when it
        /// has rows. Backspace, Delete, Ctrl+V and Ctrl+X are suppressed, so the combo text can
        /// change only through the search form.
        /// </summary>
        private void cmbName_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_ID_tbl_Khedmat = long.Parse(txtID_tbl_Khedmat.Text);
                    var pnt = new System.Drawing.Point(cmbName_Kala.Right + 423, cmbName_Kala.Bottom + 34);
                    System.Drawing.Point FormWorkmap = this.PointToScreen(pnt);
                    Search_Select.frmSearch_Select_Khedmat frmSearch_Select_Khedmat = new Search_Select.frmSearch_Select_Khedmat();
                    frmSearch_Select_Khedmat.Location = FormWorkmap;
                    frmSearch_Select_Khedmat.ShowDialog();

                    txtID_tbl_Khedmat.Text = GlobalVars.Global_ID_tbl_Khedmat.ToString();
                    if (GlobalVars.Global_ID_tbl_Khedmat == 0) Clear_TexBoxes();
                    else
                    {
                        // Here the summary query runs first, so an empty grid result zeroes the
                        // summaries; this is the reverse of the drop-down path.
                        Search_Kardeks();
                        Search_Kardeks1();
                    }
                    if (dg.Rows.Count > 0) dg.Focus();
                }
                if (e.KeyCode == Keys.Space)
                {
                    if (dg.Rows.Count > 0) dg.Focus();
                }
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
            }
            catch (Exception Ex) { FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Marks digits, letters, control characters, punctuation, separators, surrogates and
        /// symbols as handled, so typed characters in these categories never reach the combo text.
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

        /// <summary>
        /// Enables the user combo only while the filter is on, then requeries so the grid follows
        /// the check box right away.
        /// </summary>
        private void chkUser_CheckedChanged(object sender, EventArgs e)
        {
            if (chkUser.Checked) cmbUser.Enabled = true;
            else cmbUser.Enabled = false;
            Search_Kardeks1();
        }

        private void cmbUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            Search_Kardeks1();
        }

        /// <summary>
        /// Both date boxes are enabled together with the filter, then the grid is requeried.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked) { TDate1.Enabled = true; TDate2.Enabled = true; }
            else { TDate1.Enabled = false; TDate2.Enabled = false; }
            Search_Kardeks1();
        }

        /// <summary>
        /// Runs a full requery on every text change, including each character typed into the mask.
        /// </summary>
        private void TDate1_TextChanged(object sender, EventArgs e)
        {
            Search_Kardeks1();
        }

        private void TDate2_TextChanged(object sender, EventArgs e)
        {
            Search_Kardeks1();
        }

        private void chkSarshekan_CheckedChanged(object sender, EventArgs e)
        {
            Search_Kardeks1();
        }

        /// <summary>
        /// Fills the footer with one invoice header. It first resets the footer boxes, then reads
        /// the hidden Type_tbl_F column to choose tbl_FF_KHed or tbl_FFB_KHed, and the hidden
        /// ID_tbl column for the invoice id, within the current fiscal year. If no header row comes
        /// back, Rows[0] throws, and the catch shows the message.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;

                txtMablagh_Factor.Text = "0";
                txtBag_Factor.Text = "0";
                txtTakhfif_Factor.Text = "0";
                txtMalyat_Avarez_Factor.Text = "0";
                txtHaz_Factor.Text = "0";
                txtUsername_Factor.Text = "";
                chkFactor_Controled.Checked = false;

                // The hidden Type_tbl_F value must equal a table name exactly, because it picks
                // both the table and the column prefixes.
                if (dg["Type_tbl_F", dg.CurrentRow.Index].Value.ToString() == "tbl_FF_KHed")
                {
                    dtSearch = factor_Khedmat_class.select(@"select Tkh_A_FF_KHed,JM_FF_KHed,
                                                                JAv_FF_KHed,J_Hz_FF_KHed,
                                                                J_FF_KHed,BG_FF_KHed,Conred_FF_KHed,Username,
                                                                Name_TarafHesab
                                                                from tbl_FF_KHed
                                                                inner join tbl_Users on tbl_FF_KHed.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                LEFT JOIN tbl_TarafHesab as tbl_TarafHesab_Moj ON tbl_FF_KHed.ID_tbl_TarafHesab_Moj = tbl_TarafHesab_Moj.ID_tbl_TarafHesab
                                                                where ID_tbl_FF_KHed=" + long.Parse(dg["ID_tbl", dg.CurrentRow.Index].Value.ToString()) + @"AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    txtMablagh_Factor.Text = dtSearch.Rows[0]["J_FF_KHed"].ToString();
                    txtBag_Factor.Text = dtSearch.Rows[0]["BG_FF_KHed"].ToString();
                    txtTakhfif_Factor.Text = dtSearch.Rows[0]["Tkh_A_FF_KHed"].ToString();
                    // The tax box shows two columns added together; for example 90000 and 30000
                    // give 120000.
                    txtMalyat_Avarez_Factor.Text = (double.Parse(dtSearch.Rows[0]["JM_FF_KHed"].ToString()) + double.Parse(dtSearch.Rows[0]["JAv_FF_KHed"].ToString())).ToString();
                    txtHaz_Factor.Text = dtSearch.Rows[0]["J_Hz_FF_KHed"].ToString();
                    txtUsername_Factor.Text = dtSearch.Rows[0]["Username"].ToString();
                    txtName_TarafHesab_Moj.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    // Direct cast: a DBNull here throws InvalidCastException, which the catch
                    // handles.
                    chkFactor_Controled.Checked = (bool)dtSearch.Rows[0]["Conred_FF_KHed"];
                }
                else if (dg["Type_tbl_F", dg.CurrentRow.Index].Value.ToString() == "tbl_FFB_KHed")
                {
                    dtSearch = factor_Khedmat_class.select(@"select Tkh_A_FFB_KHed,JM_FFB_KHed,
                                                                JAv_FFB_KHed,J_Hz_FFB_KHed,
                                                                J_FFB_KHed,BG_FFB_KHed,Conred_FFB_KHed,Username,
                                                                Name_TarafHesab
                                                                from tbl_FFB_KHed
                                                                inner join tbl_Users on tbl_FFB_KHed.ID_tbl_Users=tbl_Users.ID_tbl_Users
                                                                LEFT JOIN tbl_TarafHesab as tbl_TarafHesab_Moj ON tbl_FFB_KHed.ID_tbl_TarafHesab_Moj = tbl_TarafHesab_Moj.ID_tbl_TarafHesab
                                                                where ID_tbl_FFB_KHed=" + long.Parse(dg["ID_tbl", dg.CurrentRow.Index].Value.ToString()) + @"AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);

                    txtMablagh_Factor.Text = dtSearch.Rows[0]["J_FFB_KHed"].ToString();
                    txtBag_Factor.Text = dtSearch.Rows[0]["BG_FFB_KHed"].ToString();
                    txtTakhfif_Factor.Text = dtSearch.Rows[0]["Tkh_A_FFB_KHed"].ToString();
                    txtMalyat_Avarez_Factor.Text = (double.Parse(dtSearch.Rows[0]["JM_FFB_KHed"].ToString()) + double.Parse(dtSearch.Rows[0]["JAv_FFB_KHed"].ToString())).ToString();
                    txtHaz_Factor.Text = dtSearch.Rows[0]["J_Hz_FFB_KHed"].ToString();
                    txtUsername_Factor.Text = dtSearch.Rows[0]["Username"].ToString();
                    txtName_TarafHesab_Moj.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    chkFactor_Controled.Checked = (bool)dtSearch.Rows[0]["Conred_FFB_KHed"];
                }
            }
            catch (Exception Ex) { FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }


        /// <summary>
        /// Opens frmForosh_Khedmat without blocking this form, passing the invoice id from ID_tbl
        /// and a second string argument chosen by the row's Type_tbl_F value.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            if (dg["Type_tbl_F", dg.CurrentRow.Index].Value.ToString() == "tbl_FF_KHed")
                new EvlaLix.AmaliyatKala_Anbar.frmForosh_Khedmat(long.Parse(dg["ID_tbl", dg.CurrentRow.Index].Value.ToString()), "frmForosh_Khedmat").Show();
            if (dg["Type_tbl_F", dg.CurrentRow.Index].Value.ToString() == "tbl_FFB_KHed")
                new EvlaLix.AmaliyatKala_Anbar.frmForosh_Khedmat(long.Parse(dg["ID_tbl", dg.CurrentRow.Index].Value.ToString()), "frmBargashtAz_Forosh_Khedmat").Show();
        }

        /// <summary>
        /// On each format call, writes the row number into column 0 (row index plus one) and
        /// formats values of the money and quantity columns. Column identity is found by comparing
        /// e.ColumnIndex with the index of the named cells in the current row.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                //ردیف
                dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                if (e.ColumnIndex == dg["Fi", dg.CurrentRow.Index].ColumnIndex ||
                    e.ColumnIndex == dg["M_Kol", dg.CurrentRow.Index].ColumnIndex ||
                    e.ColumnIndex == dg["Mnd_Mablagh", dg.CurrentRow.Index].ColumnIndex ||
                    e.ColumnIndex == dg["Pors_Mbg_Rdf", dg.CurrentRow.Index].ColumnIndex)
                {
                    // Money columns are rounded to whole units with grouping; for example
                    // 1234567.8 becomes "1,234,568".
                    if (e.Value != null && e.Value.ToString() != string.Empty) e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }

                if (e.ColumnIndex == dg["Tedad", dg.CurrentRow.Index].ColumnIndex)
                {
                    // Quantity keeps up to three decimals without trailing zeros; for example 2.50
                    // becomes "2.5".
                    if (e.Value != null && e.Value.ToString() != string.Empty) e.Value = double.Parse(e.Value.ToString()).ToString("0.###");
                }
            }
            catch (Exception Ex) { FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Clears the form back to no selection rather than requerying; F5 reaches this handler
        /// too.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Clear_TexBoxes();
        }

        /// <summary>
        /// Needs at least one grid row. Only index 1 builds a report: it fills the first eight of
        /// twenty parameter slots and opens frmReport modally over dt with the layout name
        /// "Kardeks_Khedmat". Any other index ends without action.
        /// </summary>
        void Printt(int indexx)
        {
            try
            {

                if (dg.Rows.Count <= 0) return;
                string[] Parameters = new string[20];
                if (indexx == 1)
                {
                    Parameters[0] = "چاپ کاردکس خدمت";
                    Parameters[1] = "";
                    // The date range text is added only while the date filter is on; otherwise
                    // slot 1 stays an empty string.
                    if (chkDate.Checked) Parameters[1] = "تاریخ از : " + TDate1.Text + "تا : " + TDate2.Text;

                    Parameters[2] = cmbName_Kala.Text;
                    Parameters[3] = txtCode_Kala.Text;
                    Parameters[4] = txtMegdar_Sadere.Text;
                    Parameters[5] = txtMablagh_Sadere.Text;
                    Parameters[6] = txtB_Megdar_Sadere.Text;
                    Parameters[7] = txtB_Mablagh_Sadere.Text;
                    frmReport frmReport = new frmReport(dt, Parameters, "Kardeks_Khedmat");
                    frmReport.ShowDialog();
                }
            }
            catch (Exception Ex) { FarsiMessageBox.MsgBox.ShowMessage(0, Ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }


        /// <summary>
        /// Each print menu item passes its own index to Printt.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3);
        }
        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4);
        }


        /// <summary>
        /// The tooltip text names the keyboard shortcut that frmKardeks_Khedmat_KeyDown handles.
        /// </summary>
        private void btnRefresh_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }

        private void btnExport_Excel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست Ctrl+E", btnExport_Excel);
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Escape closes
        /// the form and F5 clears it. Ctrl+E exports only while the export button is enabled; the
        /// exact comparison with Keys.Control means other modifier keys held with it block the
        /// shortcut.
        /// </summary>
        private void frmKardeks_Khedmat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
            else if (e.KeyCode == Keys.F5) btnRefresh_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled) btnExport_Excel_Click(null, null);
        }

        /// <summary>
        /// Rewrites the quantity with at most three decimals; for example "3.50000" becomes "3.5".
        /// The assignment can re-enter this handler, and a second pass produces the same text, so
        /// it settles.
        /// </summary>
        private void txtMegdar_Sadere_TextChanged(object sender, EventArgs e)
        {
            if (txtMegdar_Sadere.Text.Trim() != string.Empty)
                txtMegdar_Sadere.Text = double.Parse(txtMegdar_Sadere.Text).ToString("0.###");
        }

        /// <summary>
        /// Same reformatting for the return quantity box.
        /// </summary>
        private void txtB_Megdar_Sadere_TextChanged(object sender, EventArgs e)
        {
            if (txtB_Megdar_Sadere.Text.Trim() != string.Empty)
                txtB_Megdar_Sadere.Text = double.Parse(txtB_Megdar_Sadere.Text).ToString("0.###");
        }

        /// <summary>
        /// Releases the designer container that owns the tooltip, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. The grid columns bind by DataPropertyName to the query
        /// columns, and ID_tbl and Type_tbl_F are hidden columns read by the click handlers. Each
        /// filter control is wired to a handler that calls Search_Kardeks1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKardeks_Khedmat));
            this.label5 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TDate2 = new System.Windows.Forms.MaskedTextBox();
            this.TDate1 = new System.Windows.Forms.MaskedTextBox();
            this.txtCode_Kala = new System.Windows.Forms.TextBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ClmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_P = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Datee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Kol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mnd_Mablagh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_Moj_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pors_Mbg_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pors_Dr_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_tbl_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtID_tbl_Khedmat = new System.Windows.Forms.TextBox();
            this.cmbName_Kala = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.chkFactor_Controled = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtUsername_Factor = new System.Windows.Forms.TextBox();
            this.groupBox3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.txtMegdar_Sadere = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Sadere = new DorlaRex.Cyvivan_TexBoxs();
            this.txtBag_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMalyat_Avarez_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMiyangin_Price_Forosh = new DorlaRex.Cyvivan_TexBoxs();
            this.txtLast_Price_Forosh = new DorlaRex.Cyvivan_TexBoxs();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.txtB_Mablagh_Sadere = new DorlaRex.Cyvivan_TexBoxs();
            this.txtB_Megdar_Sadere = new DorlaRex.Cyvivan_TexBoxs();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHaz_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.label19 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtName_TarafHesab_Moj = new System.Windows.Forms.TextBox();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p33 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.MenuStrip menuStrip2 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.groupBox3.SuspendLayout();
            menuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(12, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(268, 1);
            this.label5.TabIndex = 664;
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.ForeColor = System.Drawing.Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new System.Drawing.Point(12, 22);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(194, 22);
            this.cmbUser.TabIndex = 3;
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(206, 24);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 2;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(221, 63);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(59, 18);
            this.chkDate.TabIndex = 4;
            this.chkDate.Text = "از تاریخ";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(86, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 14);
            this.label9.TabIndex = 660;
            this.label9.Text = "تا تاریخ";
            // 
            // TDate2
            // 
            this.TDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TDate2.Enabled = false;
            this.TDate2.ForeColor = System.Drawing.Color.Black;
            this.TDate2.Location = new System.Drawing.Point(12, 61);
            this.TDate2.Mask = "####/##/##";
            this.TDate2.Name = "TDate2";
            this.TDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate2.Size = new System.Drawing.Size(73, 22);
            this.TDate2.TabIndex = 6;
            this.TDate2.TextChanged += new System.EventHandler(this.TDate2_TextChanged);
            // 
            // TDate1
            // 
            this.TDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TDate1.Enabled = false;
            this.TDate1.ForeColor = System.Drawing.Color.Black;
            this.TDate1.Location = new System.Drawing.Point(129, 61);
            this.TDate1.Mask = "####/##/##";
            this.TDate1.Name = "TDate1";
            this.TDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate1.Size = new System.Drawing.Size(77, 22);
            this.TDate1.TabIndex = 5;
            this.TDate1.TextChanged += new System.EventHandler(this.TDate1_TextChanged);
            // 
            // txtCode_Kala
            // 
            this.txtCode_Kala.Location = new System.Drawing.Point(8, 33);
            this.txtCode_Kala.MaxLength = 200;
            this.txtCode_Kala.Name = "txtCode_Kala";
            this.txtCode_Kala.ReadOnly = true;
            this.txtCode_Kala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCode_Kala.Size = new System.Drawing.Size(155, 22);
            this.txtCode_Kala.TabIndex = 654;
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dg.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(4);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClmRadif,
            this.Name_TarafHesab,
            this.Type_P,
            this.Datee,
            this.N_F,
            this.Vahede_Name,
            this.V_Asl,
            this.Tedad,
            this.Fi,
            this.M_Kol,
            this.Mnd_Mablagh,
            this.Number_S1,
            this.Name_TarafHesab_Moj_Rdf,
            this.Pors_Mbg_Rdf,
            this.Pors_Dr_Rdf,
            this.ID_tbl_S1,
            this.ID_tbl,
            this.Type_tbl_F,
            this.Username});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle3;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(0, 131);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg.Size = new System.Drawing.Size(1257, 354);
            this.dg.TabIndex = 1;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // ClmRadif
            // 
            this.ClmRadif.DataPropertyName = "ClmRadif";
            this.ClmRadif.HeaderText = "ردیف";
            this.ClmRadif.Name = "ClmRadif";
            this.ClmRadif.ReadOnly = true;
            this.ClmRadif.Width = 40;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "طرفحساب";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 150;
            // 
            // Type_P
            // 
            this.Type_P.DataPropertyName = "Type_P";
            this.Type_P.HeaderText = "نوع فاکتور";
            this.Type_P.Name = "Type_P";
            this.Type_P.ReadOnly = true;
            this.Type_P.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Type_P.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_P.Width = 120;
            // 
            // Datee
            // 
            this.Datee.DataPropertyName = "Datee";
            this.Datee.HeaderText = "تاریخ فاکتور";
            this.Datee.Name = "Datee";
            this.Datee.ReadOnly = true;
            this.Datee.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Datee.Width = 90;
            // 
            // N_F
            // 
            this.N_F.DataPropertyName = "N_F";
            this.N_F.HeaderText = "شماره فاکتور";
            this.N_F.Name = "N_F";
            this.N_F.ReadOnly = true;
            this.N_F.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.N_F.Width = 98;
            // 
            // Vahede_Name
            // 
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.ReadOnly = true;
            this.Vahede_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Vahede_Name.Width = 90;
            // 
            // V_Asl
            // 
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "تعداد";
            this.V_Asl.Name = "V_Asl";
            this.V_Asl.ReadOnly = true;
            this.V_Asl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.V_Asl.Visible = false;
            this.V_Asl.Width = 90;
            // 
            // Tedad
            // 
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد کل";
            this.Tedad.Name = "Tedad";
            this.Tedad.ReadOnly = true;
            this.Tedad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Fi
            // 
            this.Fi.DataPropertyName = "Fi";
            this.Fi.HeaderText = "فی";
            this.Fi.Name = "Fi";
            this.Fi.ReadOnly = true;
            this.Fi.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Fi.Width = 110;
            // 
            // M_Kol
            // 
            this.M_Kol.DataPropertyName = "M_Kol";
            this.M_Kol.HeaderText = "مبلغ";
            this.M_Kol.Name = "M_Kol";
            this.M_Kol.ReadOnly = true;
            this.M_Kol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.M_Kol.Width = 120;
            // 
            // Mnd_Mablagh
            // 
            this.Mnd_Mablagh.DataPropertyName = "Mnd_Mablagh";
            this.Mnd_Mablagh.HeaderText = "مانده مبلغ";
            this.Mnd_Mablagh.Name = "Mnd_Mablagh";
            this.Mnd_Mablagh.ReadOnly = true;
            this.Mnd_Mablagh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mnd_Mablagh.Width = 140;
            // 
            // Number_S1
            // 
            this.Number_S1.DataPropertyName = "Number_S1";
            this.Number_S1.HeaderText = "شماره سند";
            this.Number_S1.Name = "Number_S1";
            this.Number_S1.ReadOnly = true;
            this.Number_S1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Number_S1.Width = 95;
            // 
            // Name_TarafHesab_Moj_Rdf
            // 
            this.Name_TarafHesab_Moj_Rdf.DataPropertyName = "Name_TarafHesab_Moj_Rdf";
            this.Name_TarafHesab_Moj_Rdf.HeaderText = "مجری ردیف خدمت";
            this.Name_TarafHesab_Moj_Rdf.Name = "Name_TarafHesab_Moj_Rdf";
            this.Name_TarafHesab_Moj_Rdf.ReadOnly = true;
            this.Name_TarafHesab_Moj_Rdf.Width = 130;
            // 
            // Pors_Mbg_Rdf
            // 
            this.Pors_Mbg_Rdf.DataPropertyName = "Pors_Mbg_Rdf";
            this.Pors_Mbg_Rdf.HeaderText = "مبلغ پورسانت مجری ردیف";
            this.Pors_Mbg_Rdf.Name = "Pors_Mbg_Rdf";
            this.Pors_Mbg_Rdf.ReadOnly = true;
            this.Pors_Mbg_Rdf.Width = 110;
            // 
            // Pors_Dr_Rdf
            // 
            this.Pors_Dr_Rdf.DataPropertyName = "Pors_Dr_Rdf";
            this.Pors_Dr_Rdf.HeaderText = "درصد پورسانت مجری ردیف";
            this.Pors_Dr_Rdf.Name = "Pors_Dr_Rdf";
            this.Pors_Dr_Rdf.ReadOnly = true;
            this.Pors_Dr_Rdf.Width = 120;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_S1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_S1.Visible = false;
            this.ID_tbl_S1.Width = 95;
            // 
            // ID_tbl
            // 
            this.ID_tbl.DataPropertyName = "ID_tbl";
            this.ID_tbl.HeaderText = "کد جدول فاکتور";
            this.ID_tbl.Name = "ID_tbl";
            this.ID_tbl.ReadOnly = true;
            this.ID_tbl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl.Visible = false;
            // 
            // Type_tbl_F
            // 
            this.Type_tbl_F.DataPropertyName = "Type_tbl_F";
            this.Type_tbl_F.HeaderText = "نوع فاکتور انگلیسی";
            this.Type_tbl_F.Name = "Type_tbl_F";
            this.Type_tbl_F.ReadOnly = true;
            this.Type_tbl_F.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Type_tbl_F.Visible = false;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(163, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 14);
            this.label1.TabIndex = 652;
            this.label1.Text = "کد خدمت :";
            // 
            // txtID_tbl_Khedmat
            // 
            this.txtID_tbl_Khedmat.Location = new System.Drawing.Point(93, 7);
            this.txtID_tbl_Khedmat.MaxLength = 200;
            this.txtID_tbl_Khedmat.Name = "txtID_tbl_Khedmat";
            this.txtID_tbl_Khedmat.ReadOnly = true;
            this.txtID_tbl_Khedmat.Size = new System.Drawing.Size(17, 22);
            this.txtID_tbl_Khedmat.TabIndex = 651;
            this.txtID_tbl_Khedmat.Text = "0";
            this.txtID_tbl_Khedmat.Visible = false;
            // 
            // cmbName_Kala
            // 
            this.cmbName_Kala.FormattingEnabled = true;
            this.cmbName_Kala.Location = new System.Drawing.Point(8, 7);
            this.cmbName_Kala.Name = "cmbName_Kala";
            this.cmbName_Kala.Size = new System.Drawing.Size(155, 22);
            this.cmbName_Kala.TabIndex = 0;
            this.cmbName_Kala.DropDown += new System.EventHandler(this.cmbName_Kala_DropDown);
            this.cmbName_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Kala_KeyDown);
            this.cmbName_Kala.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Kala_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(163, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 14);
            this.label2.TabIndex = 650;
            this.label2.Text = "نام خدمت :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Maroon;
            this.label4.Location = new System.Drawing.Point(807, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 14);
            this.label4.TabIndex = 671;
            this.label4.Text = "مقدار";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Maroon;
            this.label6.Location = new System.Drawing.Point(659, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 14);
            this.label6.TabIndex = 672;
            this.label6.Text = "مبلغ ناخالص";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(872, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 14);
            this.label8.TabIndex = 677;
            this.label8.Text = "فروش :";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(470, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(108, 14);
            this.label15.TabIndex = 693;
            this.label15.Text = "آخرین قیمت فروش :";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(470, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(116, 14);
            this.label16.TabIndex = 697;
            this.label16.Text = "میانگین قیمت فروش :";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(1138, 501);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 14);
            this.label18.TabIndex = 700;
            this.label18.Text = "مبلغ فاکتور :";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(843, 529);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(116, 14);
            this.label20.TabIndex = 704;
            this.label20.Text = "مالیات/عوارض فاکتور :";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(843, 501);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(88, 14);
            this.label23.TabIndex = 710;
            this.label23.Text = "تخفیفات فاکتور :";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(1137, 529);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 14);
            this.label24.TabIndex = 712;
            this.label24.Text = "باقیمانده فاکتور :";
            // 
            // chkFactor_Controled
            // 
            this.chkFactor_Controled.AutoSize = true;
            this.chkFactor_Controled.Enabled = false;
            this.chkFactor_Controled.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkFactor_Controled.ForeColor = System.Drawing.Color.Black;
            this.chkFactor_Controled.Location = new System.Drawing.Point(79, 499);
            this.chkFactor_Controled.Name = "chkFactor_Controled";
            this.chkFactor_Controled.Size = new System.Drawing.Size(163, 21);
            this.chkFactor_Controled.TabIndex = 949;
            this.chkFactor_Controled.Text = "فاکتور کنترل شده است";
            this.chkFactor_Controled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkFactor_Controled.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(524, 529);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(82, 14);
            this.label22.TabIndex = 952;
            this.label22.Text = "کاربر سیستم :";
            // 
            // txtUsername_Factor
            // 
            this.txtUsername_Factor.Location = new System.Drawing.Point(368, 526);
            this.txtUsername_Factor.MaxLength = 300;
            this.txtUsername_Factor.Name = "txtUsername_Factor";
            this.txtUsername_Factor.ReadOnly = true;
            this.txtUsername_Factor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUsername_Factor.Size = new System.Drawing.Size(155, 22);
            this.txtUsername_Factor.TabIndex = 951;
            // 
            // groupBox3
            // 
            this.groupBox3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBox3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.cmbSort);
            this.groupBox3.Controls.Add(this.txtID_tbl_Khedmat);
            this.groupBox3.Controls.Add(this.cmbName_Kala);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.txtCode_Kala);
            this.groupBox3.Location = new System.Drawing.Point(1003, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(242, 112);
            this.groupBox3.Style.BackColorGradientAngle = 90;
            this.groupBox3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox3.Style.BorderBottomWidth = 1;
            this.groupBox3.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupBox3.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupBox3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox3.Style.BorderLeftWidth = 1;
            this.groupBox3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox3.Style.BorderRightWidth = 1;
            this.groupBox3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBox3.Style.BorderTopWidth = 1;
            this.groupBox3.Style.CornerDiameter = 4;
            this.groupBox3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBox3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupBox3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBox3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupBox3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBox3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBox3.TabIndex = 0;
            this.groupBox3.Text = "جستجو بر اساس";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(163, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 14);
            this.label12.TabIndex = 1098;
            this.label12.Text = "مرتب سازی :";
            // 
            // cmbSort
            // 
            this.cmbSort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.ForeColor = System.Drawing.Color.Black;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "به ترتیب ثبت فاکتورها در سیستم",
            "به ترتیب تاریخ فاکتورها"});
            this.cmbSort.Location = new System.Drawing.Point(8, 61);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(155, 22);
            this.cmbSort.TabIndex = 1097;
            // 
            // txtMegdar_Sadere
            // 
            this.txtMegdar_Sadere.Location = new System.Drawing.Point(770, 28);
            this.txtMegdar_Sadere.Name = "txtMegdar_Sadere";
            this.txtMegdar_Sadere.ReadOnly = true;
            this.txtMegdar_Sadere.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMegdar_Sadere.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMegdar_Sadere.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMegdar_Sadere.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtMegdar_Sadere.Size = new System.Drawing.Size(101, 22);
            this.txtMegdar_Sadere.TabIndex = 959;
            this.txtMegdar_Sadere.Text = "0";
            this.txtMegdar_Sadere.TextChanged += new System.EventHandler(this.txtMegdar_Sadere_TextChanged);
            // 
            // txtMablagh_Sadere
            // 
            this.txtMablagh_Sadere.Location = new System.Drawing.Point(609, 28);
            this.txtMablagh_Sadere.Name = "txtMablagh_Sadere";
            this.txtMablagh_Sadere.ReadOnly = true;
            this.txtMablagh_Sadere.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMablagh_Sadere.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMablagh_Sadere.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMablagh_Sadere.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMablagh_Sadere.Size = new System.Drawing.Size(155, 22);
            this.txtMablagh_Sadere.TabIndex = 965;
            this.txtMablagh_Sadere.Text = "0";
            // 
            // txtBag_Factor
            // 
            this.txtBag_Factor.Location = new System.Drawing.Point(989, 526);
            this.txtBag_Factor.Name = "txtBag_Factor";
            this.txtBag_Factor.ReadOnly = true;
            this.txtBag_Factor.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtBag_Factor.Cyvivan_TexBoxs_IsDigit = true;
            this.txtBag_Factor.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtBag_Factor.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtBag_Factor.Size = new System.Drawing.Size(148, 22);
            this.txtBag_Factor.TabIndex = 967;
            this.txtBag_Factor.Text = "0";
            // 
            // txtMalyat_Avarez_Factor
            // 
            this.txtMalyat_Avarez_Factor.Location = new System.Drawing.Point(702, 526);
            this.txtMalyat_Avarez_Factor.Name = "txtMalyat_Avarez_Factor";
            this.txtMalyat_Avarez_Factor.ReadOnly = true;
            this.txtMalyat_Avarez_Factor.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMalyat_Avarez_Factor.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMalyat_Avarez_Factor.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMalyat_Avarez_Factor.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMalyat_Avarez_Factor.Size = new System.Drawing.Size(139, 22);
            this.txtMalyat_Avarez_Factor.TabIndex = 968;
            this.txtMalyat_Avarez_Factor.Text = "0";
            // 
            // txtTakhfif_Factor
            // 
            this.txtTakhfif_Factor.Location = new System.Drawing.Point(702, 498);
            this.txtTakhfif_Factor.Name = "txtTakhfif_Factor";
            this.txtTakhfif_Factor.ReadOnly = true;
            this.txtTakhfif_Factor.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTakhfif_Factor.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTakhfif_Factor.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTakhfif_Factor.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtTakhfif_Factor.Size = new System.Drawing.Size(139, 22);
            this.txtTakhfif_Factor.TabIndex = 971;
            this.txtTakhfif_Factor.Text = "0";
            // 
            // txtMablagh_Factor
            // 
            this.txtMablagh_Factor.Location = new System.Drawing.Point(989, 498);
            this.txtMablagh_Factor.Name = "txtMablagh_Factor";
            this.txtMablagh_Factor.ReadOnly = true;
            this.txtMablagh_Factor.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMablagh_Factor.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMablagh_Factor.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMablagh_Factor.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMablagh_Factor.Size = new System.Drawing.Size(148, 22);
            this.txtMablagh_Factor.TabIndex = 972;
            this.txtMablagh_Factor.Text = "0";
            // 
            // txtMiyangin_Price_Forosh
            // 
            this.txtMiyangin_Price_Forosh.Location = new System.Drawing.Point(314, 56);
            this.txtMiyangin_Price_Forosh.Name = "txtMiyangin_Price_Forosh";
            this.txtMiyangin_Price_Forosh.ReadOnly = true;
            this.txtMiyangin_Price_Forosh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMiyangin_Price_Forosh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMiyangin_Price_Forosh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMiyangin_Price_Forosh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMiyangin_Price_Forosh.Size = new System.Drawing.Size(155, 22);
            this.txtMiyangin_Price_Forosh.TabIndex = 973;
            this.txtMiyangin_Price_Forosh.Text = "0";
            // 
            // txtLast_Price_Forosh
            // 
            this.txtLast_Price_Forosh.Location = new System.Drawing.Point(314, 28);
            this.txtLast_Price_Forosh.Name = "txtLast_Price_Forosh";
            this.txtLast_Price_Forosh.ReadOnly = true;
            this.txtLast_Price_Forosh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtLast_Price_Forosh.Cyvivan_TexBoxs_IsDigit = true;
            this.txtLast_Price_Forosh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtLast_Price_Forosh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtLast_Price_Forosh.Size = new System.Drawing.Size(155, 22);
            this.txtLast_Price_Forosh.TabIndex = 975;
            this.txtLast_Price_Forosh.Text = "0";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(92, 96);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(29, 29);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(12, 96);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(29, 29);
            this.btnExport_Excel.TabIndex = 9;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // txtB_Mablagh_Sadere
            // 
            this.txtB_Mablagh_Sadere.Location = new System.Drawing.Point(609, 56);
            this.txtB_Mablagh_Sadere.Name = "txtB_Mablagh_Sadere";
            this.txtB_Mablagh_Sadere.ReadOnly = true;
            this.txtB_Mablagh_Sadere.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtB_Mablagh_Sadere.Cyvivan_TexBoxs_IsDigit = true;
            this.txtB_Mablagh_Sadere.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtB_Mablagh_Sadere.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtB_Mablagh_Sadere.Size = new System.Drawing.Size(155, 22);
            this.txtB_Mablagh_Sadere.TabIndex = 978;
            this.txtB_Mablagh_Sadere.Text = "0";
            // 
            // txtB_Megdar_Sadere
            // 
            this.txtB_Megdar_Sadere.Location = new System.Drawing.Point(770, 56);
            this.txtB_Megdar_Sadere.Name = "txtB_Megdar_Sadere";
            this.txtB_Megdar_Sadere.ReadOnly = true;
            this.txtB_Megdar_Sadere.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtB_Megdar_Sadere.Cyvivan_TexBoxs_IsDigit = true;
            this.txtB_Megdar_Sadere.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtB_Megdar_Sadere.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtB_Megdar_Sadere.Size = new System.Drawing.Size(101, 22);
            this.txtB_Megdar_Sadere.TabIndex = 977;
            this.txtB_Megdar_Sadere.Text = "0";
            this.txtB_Megdar_Sadere.TextChanged += new System.EventHandler(this.txtB_Megdar_Sadere_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(872, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(98, 14);
            this.label3.TabIndex = 976;
            this.label3.Text = "برگشت از فروش :";
            // 
            // txtHaz_Factor
            // 
            this.txtHaz_Factor.Location = new System.Drawing.Point(368, 498);
            this.txtHaz_Factor.Name = "txtHaz_Factor";
            this.txtHaz_Factor.ReadOnly = true;
            this.txtHaz_Factor.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtHaz_Factor.Cyvivan_TexBoxs_IsDigit = true;
            this.txtHaz_Factor.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtHaz_Factor.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtHaz_Factor.Size = new System.Drawing.Size(155, 22);
            this.txtHaz_Factor.TabIndex = 970;
            this.txtHaz_Factor.Text = "0";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(524, 501);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(161, 14);
            this.label19.TabIndex = 702;
            this.label19.Text = "هزینه فاکتور(بر عهده شرکت) :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(243, 532);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 14);
            this.label7.TabIndex = 980;
            this.label7.Text = "مجری کلی فاکتور :";
            // 
            // txtName_TarafHesab_Moj
            // 
            this.txtName_TarafHesab_Moj.Location = new System.Drawing.Point(87, 529);
            this.txtName_TarafHesab_Moj.MaxLength = 300;
            this.txtName_TarafHesab_Moj.Name = "txtName_TarafHesab_Moj";
            this.txtName_TarafHesab_Moj.ReadOnly = true;
            this.txtName_TarafHesab_Moj.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtName_TarafHesab_Moj.Size = new System.Drawing.Size(155, 22);
            this.txtName_TarafHesab_Moj.TabIndex = 979;
            // 
            // menuStrip2
            // 
            menuStrip2.AutoSize = false;
            menuStrip2.BackColor = System.Drawing.Color.Transparent;
            menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint,
            this.toolStripComboBox2,
            this.toolStripMenuItem9});
            menuStrip2.Location = new System.Drawing.Point(41, 87);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(49, 39);
            menuStrip2.TabIndex = 1241;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1,
            this.p2,
            this.p33,
            this.p4});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(43, 42);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(198, 22);
            this.p1.Text = "چاپ کاردکس";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(198, 22);
            this.p2.Text = "چاپ کاردکس 1";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // p33
            // 
            this.p33.Name = "p33";
            this.p33.Size = new System.Drawing.Size(198, 22);
            this.p33.Text = "چاپ خلاصه کاردکس";
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(198, 22);
            this.p4.Text = "چاپ سود";
            this.p4.Click += new System.EventHandler(this.p4_Click);
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 35);
            this.toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 35);
            // 
            // frmKardeks_Khedmat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1257, 561);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtName_TarafHesab_Moj);
            this.Controls.Add(this.txtB_Mablagh_Sadere);
            this.Controls.Add(this.txtB_Megdar_Sadere);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtLast_Price_Forosh);
            this.Controls.Add(this.txtMiyangin_Price_Forosh);
            this.Controls.Add(this.txtMablagh_Factor);
            this.Controls.Add(this.txtTakhfif_Factor);
            this.Controls.Add(this.txtHaz_Factor);
            this.Controls.Add(this.txtMalyat_Avarez_Factor);
            this.Controls.Add(this.txtBag_Factor);
            this.Controls.Add(this.txtMablagh_Sadere);
            this.Controls.Add(this.txtMegdar_Sadere);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtUsername_Factor);
            this.Controls.Add(this.chkFactor_Controled);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbUser);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TDate2);
            this.Controls.Add(this.TDate1);
            this.Controls.Add(this.dg);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmKardeks_Khedmat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "کاردکس خدمت";
            this.Load += new System.EventHandler(this.frmKardeks_Khedmat_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmKardeks_Khedmat_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
