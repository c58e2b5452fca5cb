/*
 * Lists one kind of document from the current fiscal year in a searchable grid and hands the
 * chosen row back through shared static globals. The constructor keeps the list key, Load runs the
 * matching query into dtDP and binds it, and each keystroke narrows that table's default view.
 * Double-click, Enter and the select button all end in btnSave_Click, which writes the globals for
 * the list's kind and closes with OK. Blank also closes with OK, while Back closes without setting
 * a result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Search_Select
{
    /// <summary>
    /// Picks one document of the current fiscal year. Type_Page_To_Show names the list:
    /// "Rasid_Pardakht" (payments, tbl_PA) and "Rasid_Daryaft" (receipts, tbl_DA) return
    /// "ID*Type" in GlobalVars.Global_ID_tbl_DA_PA ("" for Blank); "tbl_Send_Tld*n",
    /// "tbl_Send_Tld_Sofaresh*n", "tbl_Send_Tld_Sofaresh1*n" (sends to production, plain and by
    /// order) and "tbl_BS_Tld" (sends to outsourcing) return the ID in GlobalVars.Global_ID_tbl
    /// ("0" for Blank) and the document number in GlobalVars.Global_Number_Factor (0 for Blank).
    /// The part after '*' is the calling document's own ID; the list does not depend on it.
    /// Back and Escape leave the globals as they were.
    /// </summary>
    public partial class frmSearch_Select_DP : Form
    {
        #region Variables
        /// <summary>
        /// Holds only the key before '*'. A key that matches no case leaves dtDP as an empty table
        /// with no columns, so the grid shows nothing and selection returns early.
        /// </summary>
        string Type_Page_To_Show = "";
        tbl_S1_Class s1_class = new tbl_S1_Class();
        /// <summary>
        /// Replaced by the query result in Load. The search filter is always applied to this
        /// table's DefaultView, which is what the grid shows.
        /// </summary>
        DataTable dtDP = new DataTable();
        #endregion

        /// <summary>
        /// Splitting runs before InitializeComponent, so the key is ready before Load. For example,
        /// "tbl_Send_Tld*57" becomes "tbl_Send_Tld", and a key with no '*' is kept whole.
        /// </summary>
        public frmSearch_Select_DP(string Type_Page_To_Show1)
        {
            // Only the table part before '*' selects the list.
            Type_Page_To_Show = Type_Page_To_Show1.Split('*')[0];
            InitializeComponent();
        }

        private void frmSearch_Select_DP_Load(object sender, EventArgs e)
        {
            try
            {
                // Each query aliases its fields to Number, Dt, Dc, ID_tbl and Typ, the grid's columns.
                string SalMaly = GlobalVars.Global_ID_tbl_SalMaly.ToString();
                switch (Type_Page_To_Show)
                {
                    case "Rasid_Pardakht":
                        Text = "انتخاب برگه پرداخت";
                        // ID_tbl_PA is aliased both as Number and as ID_tbl, so for payments and
                        // receipts the shown number is the ID itself, listed newest first.
                        dtDP = s1_class.select(@"select ID_tbl_PA as Number,Date_PA as Dt,Desc_PA as Dc,ID_tbl_PA as ID_tbl,Typ_PA as Typ
                                                 from tbl_PA where ID_tbl_SalMaly=" + SalMaly + " order by ID_tbl_PA desc");
                        break;
                    case "Rasid_Daryaft":
                        Text = "انتخاب برگه دریافت";
                        dtDP = s1_class.select(@"select ID_tbl_DA as Number,Dt_DA as Dt,Dc_DA as Dc,ID_tbl_DA as ID_tbl,Typ_DA as Typ
                                                 from tbl_DA where ID_tbl_SalMaly=" + SalMaly + " order by ID_tbl_DA desc");
                        break;
                    case "tbl_Send_Tld":
                        Text = "انتخاب ارسال به تولید";
                        // N'' fills Typ so every list has the same five columns. Typ is only read
                        // for payments and receipts.
                        dtDP = s1_class.select(@"select Number_Send_Tld as Number,Dt_Send_Tld as Dt,Dc_Send_Tld as Dc,ID_tbl_Send_Tld as ID_tbl,N'' as Typ
                                                 from tbl_Send_Tld where ID_tbl_SalMaly=" + SalMaly + " order by Number_Send_Tld desc");
                        break;
                    case "tbl_Send_Tld_Sofaresh":
                    // Both keys fall through to the same order-based query and title.
                    case "tbl_Send_Tld_Sofaresh1":
                        Text = "انتخاب ارسال به تولید سفارشی";
                        dtDP = s1_class.select(@"select Number_Send_Tld_Sofaresh as Number,Dt_Begin as Dt,Dc_Send_Tld_Sofaresh as Dc,ID_tbl_Send_Tld_Sofaresh as ID_tbl,N'' as Typ
                                                 from tbl_Send_Tld_Sofaresh where ID_tbl_SalMaly=" + SalMaly + " order by Number_Send_Tld_Sofaresh desc");
                        break;
                    case "tbl_BS_Tld":
                        Text = "انتخاب ارسال برون سپاری";
                        dtDP = s1_class.select(@"select Number_BS_Tld as Number,Dt_BS_Tld as Dt,Dc_BS_Tld as Dc,ID_tbl_BS_Tld as ID_tbl,N'' as Typ
                                                 from tbl_BS_Tld where ID_tbl_SalMaly=" + SalMaly + " order by Number_BS_Tld desc");
                        break;
                }
                // Binding the DataTable shows its DefaultView, so later RowFilter changes hide
                // rows without running another query.
                DG.DataSource = dtDP;
                txtSearch.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Doubling ' keeps the text inside the filter's string literal. Bracketing '[', '*'
            // and '%' makes LIKE treat them as plain characters. '[' is replaced first so the
            // brackets added by the later replacements are not escaped again. For example, "50%"
            // becomes "50[%]".
            string search = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // CONVERT lets numbers and dates be matched by substring. "12" matches Number 120 as
            // well as any date or description that contains "12". An empty search clears the
            // filter.
            dtDP.DefaultView.RowFilter = search == "" ? "" :
                "CONVERT(Number,'System.String') LIKE '%" + search + "%' OR CONVERT(Dt,'System.String') LIKE '%" + search + "%' OR CONVERT(Dc,'System.String') LIKE '%" + search + "%'";
        }

        /// <summary>
        /// Chooses which globals the select and blank actions write.
        /// </summary>
        private bool Is_DA_PA()
        {
            return Type_Page_To_Show == "Rasid_Pardakht" || Type_Page_To_Show == "Rasid_Daryaft";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // CurrentRow is null when the filter hides every row, so nothing is selected and
                // the form stays open.
                if (DG.Rows.Count <= 0 || DG.CurrentRow == null)
                    return;
                if (Is_DA_PA())
                    GlobalVars.Global_ID_tbl_DA_PA = DG["ID_tbl", DG.CurrentRow.Index].Value.ToString() + "*" + DG["Typ", DG.CurrentRow.Index].Value.ToString();
                else
                {
                    GlobalVars.Global_ID_tbl = DG["ID_tbl", DG.CurrentRow.Index].Value.ToString();
                    // A Number that is not numeric makes long.Parse throw. The catch shows the
                    // message and the form stays open.
                    GlobalVars.Global_Number_Factor = long.Parse(DG["Number", DG.CurrentRow.Index].Value.ToString());
                }
                // OK tells the caller to read the globals. Back only closes, so a modal caller
                // gets Cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBlank_Click(object sender, EventArgs e)
        {
            if (Is_DA_PA())
                GlobalVars.Global_ID_tbl_DA_PA = "";
            else
            {
                GlobalVars.Global_ID_tbl = "0";
                GlobalVars.Global_Number_Factor = 0;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// RowIndex is -1 for the header row, so a double-click on a header selects nothing.
        /// </summary>
        private void DG_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                btnSave_Click(null, null);
        }

        private void DG_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData matches Enter only with no modifier keys. SuppressKeyPress marks the key
            // handled, so no KeyPress follows the selection.
            if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnSave_Click(null, null);
            }
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves into the grid only when it has rows. Enter in the box suppresses the key
            // press so the single-line TextBox does not beep, then selects the grid's current row.
            if (e.KeyCode == Keys.Down && DG.Rows.Count > 0)
                DG.Focus();
            else if (e.KeyData == Keys.Return)
            {
                e.SuppressKeyPress = true;
                btnSave_Click(null, null);
            }
        }

        private void frmSearch_Select_DP_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+B is tested before Escape. Any other key passes through untouched.
            if (e.Control && e.KeyCode == Keys.B)
                btnBlank_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
