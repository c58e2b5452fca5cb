/*
 * Prints a single foreign-currency document chosen by its number. The layout key and the Persian
 * caption are fixed at construction. On Print, the typed number is checked, and the key picks one
 * Factors call that loads the document's rows for the current financial year into dtSearch. A
 * non-empty result opens frmReport_Factor modally, with the caption as its title and the key as
 * its layout. KeyPreview is on, so Enter and Escape reach the form first and run Print and Back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Reports
{
    /// <summary>
    /// Prints one foreign-currency document, chosen by its ID, with the layout named by the report
    /// tree's node (e.g. "PA_A4_Az" or "Factor_Kharid_A5_Arz"). Each kind is read with the same
    /// procedure branch its own entry or list form prints it with.
    /// </summary>
    public partial class frmReport_Arz : Form
    {
        #region Variables
        /// <summary>
        /// The node name: the layout key.
        /// </summary>
        string Type_Call_This_Page = "";
        /// <summary>
        /// Persian caption. It becomes the window title on Load and the report title on print, and
        /// it is trimmed both times.
        /// </summary>
        string Type_Call_This_Page_Persian = "";
        /// <summary>
        /// Rows from the last query. Each successful Factors call replaces them, and the row-count
        /// check reads them.
        /// </summary>
        DataTable dtSearch = new DataTable();
        #endregion

        public frmReport_Arz(string Type_Call_This_Page1, string Type_Call_This_Page_Persian1)
        {
            Type_Call_This_Page = Type_Call_This_Page1;
            Type_Call_This_Page_Persian = Type_Call_This_Page_Persian1;
            InitializeComponent();
        }

        private void frmReport_Arz_Load(object sender, EventArgs e)
        {
            Text = Type_Call_This_Page_Persian.Trim();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                long ID;
                // Only a whole number that fits in a long and is above zero gets through. For
                // example, ' 42 ' passes after trimming, while 0, -5, 4.2 or an empty box show a
                // message and put focus back in the box.
                if (!long.TryParse(txtID_tbl.Text.Trim(), out ID) || ID <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره سند صحیح نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtID_tbl.Focus();
                    return;
                }
                // The filter text is built from the parsed number rather than the typed text, so
                // the input '007' reaches the query as 7.
                string id = ID.ToString();
                int SalMaly = GlobalVars.Global_ID_tbl_SalMaly;
                // Keys that share a document kind fall through to one call. The A5, A4 and Riyal
                // layouts of a kind therefore load the same rows and differ only in the key handed
                // to frmReport_Factor.
                switch (Type_Call_This_Page)
                {
                    case "DA_A5_Az":
                    case "DA_A4_Az":
                    case "DA_A4_Az_Riyal":
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DA", "Print_DA3", ID, SalMaly, " and(ID_tbl_DA=" + id + ")", "frmDaryaft");
                        break;
                    case "PA_A5_Az":
                    case "PA_A4_Az":
                    case "PA_A4_Az_Riyal":
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_PA", "Print_PA1", 0, SalMaly, " and ID_tbl_PA=" + id, "frmPardakht");
                        break;
                    case "Factor_Forosh_A5_Arz":
                    case "Factor_Forosh_A4_Arz":
                    case "Factor_Forosh_A4_Arz_Riyal":
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_F", 0, SalMaly, "and tbl_FF.ID_tbl_FF=" + id, "frmFactor_Forosh");
                        break;
                    case "Pish_Factor_Forosh_A4_Arz":
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Report_Print_PF", 0, SalMaly, "and tbl_PF.ID_tbl_PF=" + id, "frmFactor_Forosh");
                        break;
                    case "Factor_Kharid_A5_Arz":
                    case "Factor_Kharid_A4_Arz":
                    case "Factor_Kharid_A4_Arz_Riyal":
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Report_Print_F", ID, SalMaly, "and tbl_F_Kh.ID_tbl_F_Kh=" + id, "frmFactor_Kharid");
                        break;
                    case "Pish_Factor_Kharid_A5_Arz":
                    case "Pish_Factor_Kharid_A4_Arz":
                        // This call passes no filter text, so the document is picked only through
                        // the ID argument.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_F_Kh", "Print_PF", ID, SalMaly, "", "frmPish_Factor_Kharid");
                        break;
                    default:
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".این گزارش با شماره سند چاپ نمی شود", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                }
                // Zero rows means nothing matched the number within the year held in
                // Global_ID_tbl_SalMaly, so the viewer is not opened.
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سندی با این شماره در سال مالی جاری موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // ShowDialog blocks until the viewer closes. This form then stays open, so another
                // number can be printed.
                new frmReport_Factor(dtSearch, Type_Call_This_Page_Persian.Trim(), "", "", Type_Call_This_Page).ShowDialog();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmReport_Arz_KeyDown(object sender, KeyEventArgs e)
        {
            // The handlers are called with null arguments, which neither of them reads.
            if (e.KeyCode == Keys.Return)
                btnPrint_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
