/*
 * Shows and loads the extra charges of one sales-side invoice in a grid, with one account pair per
 * row. The constructor must run first: it stores the invoice id, type, number and amount, and the
 * load handler reads them. The load handler seeds one grid row for each account from a query, each
 * paired with one fixed account. It then merges the invoice's stored charge rows into the grid,
 * matching on four key columns and appending any that match nothing. For foreign-currency tbl_FF
 * and tbl_PF invoices it takes amounts from the _Az columns. Cell formatting numbers the rows and
 * formats amount and percent cells; on an exception it zeroes the row and recalculates.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarsiMessageBox;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmEzafat_Forosh : Form
    {
        /// <summary>
        /// Invoice id from the constructor; it is appended as a number to the charge filter and to
        /// the tbl_FF and tbl_PF lookups in the load handler.
        /// </summary>
        private long ID_tbl_f1;
        /// <summary>
        /// Invoice type key; it picks the type label and whether dtFactor is loaded, and it goes
        /// into the charge filter with single quotes doubled.
        /// </summary>
        private string Type_tbl_f1;
        private string Number_F1;
        /// <summary>
        /// Invoice amount, shown on load through plain ToString with no digit grouping.
        /// </summary>
        private double Mablagh_F1;
        /// <summary>
        /// The six Old_* arrays are allocated once, at the end of the load handler, with one slot
        /// per grid row as counted after the merge.
        /// </summary>
        private double[] Old_Mbg_DarAmad;
        private double[] Old_Darsad_Maliyat_DarAmad;
        private double[] Old_Mbg_Maliyat_DarAmad;
        private double[] Old_Mbg_Bahaye_DarAmad;
        private double[] Old_Darsad_Maliyat_Bahaye_DarAmad;
        private double[] Old_Mbg_Maliyat_Bahaye_DarAmad;
        private System.Windows.Forms.TextBox txtType_Factor;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtNumber_Factor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMablagh_Factor;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Rows.Add fills cells by position, so every Rows.Add call in this form passes its values
        /// in the grid's column order; both calls pass 23 values.
        /// </summary>
        private DevComponents.DotNetBar.Controls.DataGridViewX DGHazine;
        private System.Windows.Forms.Label LLCount_S1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox txtMbg_DarAmad;
        private System.Windows.Forms.Label label3;
        private DorlaRex.Cyvivan_TexBoxs txtMbg_Maliyat_DarAmad;
        private System.Windows.Forms.Button btnDel_Row_Hazine;
        private System.Windows.Forms.Button btnAdd_Row_Hazine;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private DorlaRex.Cyvivan_TexBoxs txtMbg_Maliyat_Bahaye_DarAmad;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMbg_Bahaye_DarAmad;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnSave;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_Maliyat_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Darsad_Maliyat_DarAmad;
        private System.Windows.Forms.DataGridViewCheckBoxColumn P_User;
        private System.Windows.Forms.DataGridViewCheckBoxColumn P_Sh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_Maliyat_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Darsad_Maliyat_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab_Bahaye_DarAmad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab_Bahaye_DarAmad;

        /// <summary>
        /// Runs the account lookups that seed the grid's rows.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class sarfasl_class = new ClassLayer.Amaliyat_Paye.tbl_Sarfasl_Class();
        /// <summary>
        /// Runs the lookup of currency id and currency amount for tbl_FF and tbl_PF invoices.
        /// </summary>
        ClassLayer.Factor.tbl_Haz_Forosh_Class hazine_class = new ClassLayer.Factor.tbl_Haz_Forosh_Class();
        /// <summary>
        /// Stored charge rows of this invoice, merged into the grid by the load handler.
        /// </summary>
        DataTable dtAll_Hazine = new DataTable();
        /// <summary>
        /// Holds the currency row of a tbl_FF or tbl_PF invoice; for other types it stays an empty
        /// table.
        /// </summary>
        DataTable dtFactor = new DataTable();
        DataTable dtSearch = new DataTable();
        DataTable dtSearch1 = new DataTable();
        double Mablagh = 0;
        /// <summary>
        /// Shared loop counter: the load handler uses it for the seeding loop and again for the
        /// inner matching loop.
        /// </summary>
        int i = 0;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Saves the invoice values before InitializeComponent, so they are in place when the
        /// form's load handler reads them.
        /// </summary>
        public frmEzafat_Forosh(long ID_tbl_f2, string Type_tbl_f2, string Number_F2, double Mablagh_F2)
        {
            ID_tbl_f1 = ID_tbl_f2;
            Type_tbl_f1 = Type_tbl_f2;
            Number_F1 = Number_F2;
            Mablagh_F1 = Mablagh_F2;
            InitializeComponent();
        }
        private void frmEzafat_Forosh_Load(object sender, EventArgs e)
        {
            try
            {
                txtMablagh_Factor.Text = Mablagh_F1.ToString();
                txtNumber_Factor.Text = Number_F1;
                
                // WinForms ignores header cell BackColor and ForeColor while header visual styles
                // are enabled, so this must stay false for the colours below to show.
                DGHazine.EnableHeadersVisualStyles = false;
                DGHazine.ColumnHeadersDefaultCellStyle.Font = new Font("tahoma", 8, FontStyle.Bold);
                // Columns are coloured by index: 1 through 9 get green text and 12 through 21 get
                // maroon text, all on a pale background. Columns 0, 10, 11 and 22 keep the default
                // header style.
                DataGridViewColumn newColumn = DGHazine.Columns[1];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Green;
                newColumn = DGHazine.Columns[2];
                
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Green;

                newColumn = DGHazine.Columns[3];
                
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Green;

                newColumn = DGHazine.Columns[4];
                
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Green;

                newColumn = DGHazine.Columns[5];
                
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Green;

                newColumn = DGHazine.Columns[6];

                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Green;

                newColumn = DGHazine.Columns[7];

                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Green;

                newColumn = DGHazine.Columns[8];

                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Green;

                newColumn = DGHazine.Columns[9];

                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Green;

                newColumn = DGHazine.Columns[12];
                
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                newColumn = DGHazine.Columns[13];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                newColumn = DGHazine.Columns[14];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                newColumn = DGHazine.Columns[15];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                newColumn = DGHazine.Columns[16];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                newColumn = DGHazine.Columns[17];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                newColumn = DGHazine.Columns[18];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                newColumn = DGHazine.Columns[19];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                newColumn = DGHazine.Columns[20];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                newColumn = DGHazine.Columns[21];
                newColumn.HeaderCell.Style.BackColor = Color.PaleGoldenrod; 
                newColumn.HeaderCell.Style.ForeColor = Color.Maroon;

                // dtSearch gives the level-3 accounts that match the code prefix, and each one
                // becomes a grid row on the right-hand side. dtSearch1 looks up one account by
                // exact code and fills the left-hand side of every seeded row. If dtSearch1 is
                // empty while dtSearch has rows, Rows[0] throws and the catch below stops the
                // load.
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Level_Sarfasl=3 and Code_Hesab_Sarfasl LIKE N'5202%'");
                dtSearch1 = sarfasl_class.select("select Name_Hesab_Sarfasl,Code_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'520207'");
                // Example: three rows in dtSearch give three starting grid rows, all sharing
                // dtSearch1's account and amounts of "0", with P_User and P_Sh set to "false".
                for (i = 0; i < dtSearch.Rows.Count; i++)
                { // ردیف هزینه ها
                    DGHazine.Rows.Add(
                    "", dtSearch1.Rows[0]["Code_Hesab_Sarfasl"].ToString(), dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString(), "", "",
                    "tbl_Sarfasl", dtSearch1.Rows[0]["ID_tbl_Sarfasl"].ToString(), "0", "0", "0", "false", "false",
                    dtSearch.Rows[i]["Code_Hesab_Sarfasl"].ToString(), dtSearch.Rows[i]["Name_Hesab_Sarfasl"].ToString(), "", "",
                    "tbl_Sarfasl", dtSearch.Rows[i]["ID_tbl_Sarfasl"].ToString(), "0", "0", "0", "", "0");
                }

                // Fetches the stored charges of this invoice for the current fiscal year through a
                // filter string appended to the procedure call.
                dtAll_Hazine = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F='" + (Type_tbl_f1 ?? "").Replace("'", "''") + "' and ID_tbl_F=" + ID_tbl_f1, "frmEzafat_Forosh");//هزینه های فاکتور فروش
                // Only tbl_FF and tbl_PF load dtFactor. A type not listed here leaves the type
                // text box as the designer set it.
                switch (Type_tbl_f1)
                {
                    case "tbl_BB":
                        txtType_Factor.Text = "فاکتور برگشت از خرید";
                        break;
                    case "tbl_FF":
                        txtType_Factor.Text = "فاکتور فروش";
                        dtFactor = hazine_class.select("select ID_tbl_Arz,Mbg_Arz from tbl_FF where ID_tbl_FF=" + ID_tbl_f1 + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + "");
                        break;
                    case "tbl_PF":
                        txtType_Factor.Text = "پیش فاکتور فروش";
                        dtFactor = hazine_class.select("select ID_tbl_Arz,Mbg_Arz from tbl_PF where ID_tbl_PF=" + ID_tbl_f1 + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + "");
                        break;
                    case "tbl_FBB":
                        txtType_Factor.Text = "فاکتور برگشت از فروش";
                        break;                        
                    case "tbl_Z":
                        txtType_Factor.Text = "فاکتور ضایعات";
                        break;                        
                    case "tbl_PFF_KHed":
                        txtType_Factor.Text = "پیش فاکتور فروش خدمت";
                        break;
                    case "tbl_FF_KHed":
                        txtType_Factor.Text = "فاکتور فروش خدمت";
                        break;
                    case "tbl_FFB_KHed":
                        txtType_Factor.Text = "فاکتور برگشت از فروش خدمت";
                        break;
                }
                // Merge step: a stored row matches a grid row when the table name and id of both
                // accounts are equal as strings. The inner loop has no break, so every grid row
                // that matches gets the stored values.
                bool _Exist = false;
                for (int j = 0; j < dtAll_Hazine.Rows.Count; j++)
                {
                    _Exist = false;
                    for (i = 0; i < DGHazine.Rows.Count; i++)
                    {
                        if (DGHazine["Name_tbl_Hesab_DarAmad", i].Value.ToString() == dtAll_Hazine.Rows[j]["Name_tbl_Hesab_DarAmad"].ToString() && DGHazine["ID_tbl_Hesab_DarAmad", i].Value.ToString() == dtAll_Hazine.Rows[j]["ID_tbl_Hesab_DarAmad"].ToString() && DGHazine["Name_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString() == dtAll_Hazine.Rows[j]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString() && DGHazine["ID_tbl_Hesab_Bahaye_DarAmad", i].Value.ToString() == dtAll_Hazine.Rows[j]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString())
                        {//اگر هزینه وجود داشت مبلغشو در خودش بده و اگر وجود نداشت به گرید اضافه کن
                            _Exist = true;
                            // A currency id other than "0" marks a foreign-currency invoice. The
                            // type test comes first, so dtFactor.Rows[0] is read only for tbl_FF
                            // and tbl_PF, the only types that loaded it. If that lookup found no
                            // row, Rows[0] throws and the catch shows the message.
                            if ((Type_tbl_f1 == "tbl_FF" && dtFactor.Rows[0]["ID_tbl_Arz"].ToString() != "0") || (Type_tbl_f1 == "tbl_PF" && dtFactor.Rows[0]["ID_tbl_Arz"].ToString() != "0"))
                            {//اگر ارزی بود محاسبه از قبل ها هستش
                                DGHazine["Mbg_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Mbg_DarAmad_Az"].ToString();
                                DGHazine["Mbg_Maliyat_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Mbg_Maliyat_DarAmad_Az"].ToString();
                                DGHazine["Mbg_Bahaye_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Mbg_Bahaye_DarAmad_Az"].ToString();
                                DGHazine["Mbg_Maliyat_Bahaye_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString();
                            }
                            else
                            {
                                DGHazine["Mbg_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Mbg_DarAmad"].ToString();
                                DGHazine["Mbg_Maliyat_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Mbg_Maliyat_DarAmad"].ToString();
                                DGHazine["Mbg_Bahaye_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Mbg_Bahaye_DarAmad"].ToString();
                                DGHazine["Mbg_Maliyat_Bahaye_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Mbg_Maliyat_Bahaye_DarAmad"].ToString();
                            }
                            // The tax percents, the two flags and the counterparty are taken from
                            // the same columns whatever the currency.
                            DGHazine["Darsad_Maliyat_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Darsad_Maliyat_DarAmad"].ToString();
                            DGHazine["Darsad_Maliyat_Bahaye_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Darsad_Maliyat_Bahaye_DarAmad"].ToString();
                            // Convert.ToBoolean on a string accepts only "True" or "False", in any
                            // letter case; other text, including an empty string, throws and stops
                            // the load.
                            DGHazine["P_User", i].Value = Convert.ToBoolean(dtAll_Hazine.Rows[j]["P_User"].ToString());
                            DGHazine["P_Sh", i].Value = Convert.ToBoolean(dtAll_Hazine.Rows[j]["P_Sh"].ToString());
                            DGHazine["Name_TarafHesab_Bahaye_DarAmad", i].Value = dtAll_Hazine.Rows[j]["Name_TarafHesab"].ToString();
                            DGHazine["ID_tbl_TarafHesab_Bahaye_DarAmad", i].Value = dtAll_Hazine.Rows[j]["ID_tbl_TarafHesab"].ToString();
                        }
                    }
                    // A stored row that matched no seeded row is appended with its own account
                    // codes, names and plain amounts. Its flags are passed as text.
                    if (!_Exist)
                    {
                        DGHazine.Rows.Add(
                            "", dtAll_Hazine.Rows[j]["Cd_Moen_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Nam_Moen_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Cd_Tafsl_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Nam_Tafsl_DarAmad"].ToString(),
                            dtAll_Hazine.Rows[j]["Name_tbl_Hesab_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["ID_tbl_Hesab_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Mbg_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Mbg_Maliyat_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Darsad_Maliyat_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["P_User"].ToString(), dtAll_Hazine.Rows[j]["P_Sh"].ToString(),
                            dtAll_Hazine.Rows[j]["Cd_Moen_Bahaye_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Nam_Moen_Bahaye_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Cd_Tafsl_Bahaye_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Nam_Tafsl_Bahaye_DarAmad"].ToString(),
                            dtAll_Hazine.Rows[j]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Mbg_Bahaye_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Mbg_Maliyat_Bahaye_DarAmad"].ToString(), dtAll_Hazine.Rows[j]["Darsad_Maliyat_Bahaye_DarAmad"].ToString(),
                            dtAll_Hazine.Rows[j]["Name_TarafHesab"].ToString(), dtAll_Hazine.Rows[j]["ID_tbl_TarafHesab"].ToString());
                    }
                }
                // The arrays are sized only now, so their length is the final row count: seeded
                // rows plus appended ones.
                Old_Mbg_DarAmad = new double[DGHazine.Rows.Count];
                Old_Mbg_Bahaye_DarAmad = new double[DGHazine.Rows.Count];
                Old_Darsad_Maliyat_DarAmad = new double[DGHazine.Rows.Count];
                Old_Mbg_Maliyat_DarAmad = new double[DGHazine.Rows.Count];
                Old_Darsad_Maliyat_Bahaye_DarAmad = new double[DGHazine.Rows.Count];
                Old_Mbg_Maliyat_Bahaye_DarAmad = new double[DGHazine.Rows.Count];
                // Runs the end-edit handler once with null sender and null event arguments, after
                // the arrays exist.
                DGHazine_CellEndEdit(null, null);
            }
            catch (Exception Ex)
            {
                // Any exception during load shows its message, and the grid keeps whatever rows
                // were added before the failure.
                MsgBox.ShowMessage(0, Ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs for each cell that is painted. It writes the 1-based row number into column 0 (row
        /// index 0 shows 1) and changes only the displayed text of amount and percent cells.
        /// </summary>
        private void DGHazine_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DGHazine.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
                // The column is identified by comparing its index with the indexes of the named
                // columns in the same row.
                if (e.ColumnIndex == DGHazine["Mbg_DarAmad", e.RowIndex].ColumnIndex || e.ColumnIndex == DGHazine["Mbg_Maliyat_DarAmad", e.RowIndex].ColumnIndex || e.ColumnIndex == DGHazine["Mbg_Bahaye_DarAmad", e.RowIndex].ColumnIndex || e.ColumnIndex == DGHazine["Mbg_Maliyat_Bahaye_DarAmad", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null)
                    {
                        double Mbg;
                        // TryParse leaves text that does not parse as it is. Example: "1234567.6"
                        // is shown as 1,234,568, rounded and grouped with the current culture's
                        // separator. The stored cell value does not change.
                        if (double.TryParse(e.Value.ToString().Trim(), out Mbg))
                            e.Value = Mbg.ToString("#,##0");
                    }
                }
                // The percent columns show at most two decimals. Example: 9 is shown as "9", 9.5
                // as "9.5" and 0.333 as "0.33".
                if (e.ColumnIndex == DGHazine["Darsad_Maliyat_DarAmad", e.RowIndex].ColumnIndex || e.ColumnIndex == DGHazine["Darsad_Maliyat_Bahaye_DarAmad", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null)
                    {
                        // Empty text is skipped, so a blank percent cell stays blank.
                        if (e.Value != null && e.Value.ToString() != string.Empty)
                        {
                            double Darsad;
                            if (double.TryParse(e.Value.ToString(), out Darsad))
                                e.Value = Darsad.ToString("0.##");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // On any exception while formatting, the row's four amounts and two percents are
                // reset to "0" before Calculate_DGEzafat runs.
                DGHazine["Mbg_DarAmad", e.RowIndex].Value = "0";
                DGHazine["Mbg_Maliyat_DarAmad", e.RowIndex].Value = "0";
                DGHazine["Mbg_Bahaye_DarAmad", e.RowIndex].Value = "0";
                DGHazine["Mbg_Maliyat_Bahaye_DarAmad", e.RowIndex].Value = "0";
                DGHazine["Darsad_Maliyat_DarAmad", e.RowIndex].Value = "0";
                DGHazine["Darsad_Maliyat_Bahaye_DarAmad", e.RowIndex].Value = "0";                                  
                Calculate_DGEzafat();
            }
        }
    }
}
