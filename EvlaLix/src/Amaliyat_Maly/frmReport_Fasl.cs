/*
 * Builds a seasonal report of purchase invoices and their returns for a year typed by the user,
 * with separate results for domestic and import purchases. On load the form fills the user and
 * timestamp labels and takes the year from the first four characters of the fiscal year start
 * date. It also selects the first season, control filter and sort order. Load_DKharid and
 * Load_VKharid each turn the three combo box choices into an invoice filter, a return filter and
 * an order-by clause. They join these with '@', pass the string to Proc_Report_Fasl, bind the
 * returned table to a grid and fill total boxes from its first row.
 */
using ClassLayer;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using ClassLayer.Factor;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmReport_Fasl : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        //new class
        tbl_F_Kh Factor_class = new tbl_F_Kh();
        Send_Info_To_Darayi_Class send_Info_To_Darayi_Class = new Send_Info_To_Darayi_Class();
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        /// <summary>
        /// Hold the result of the last report load; each Load_ method replaces its table and
        /// rebinds it to the matching grid.
        /// </summary>
        DataTable dtDKharid = new DataTable();
        DataTable dtVKharid = new DataTable();
        DataTable dtDForosh = new DataTable();
        DataTable dtVForosh = new DataTable();
        DataTable dtSearch = new DataTable();
        int i = 0;
        public frmReport_Fasl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps only the digits of the trimmed year box, so ' 1402 ' and '14a02' both give '1402';
        /// a null Text is treated as empty. It is called once per date bound, so each bound reads
        /// the box afresh.
        /// </summary>
        string Year_Text()
        {
            return new string((txtYear.Text ?? "").Trim().Where(char.IsDigit).ToArray());
        }
        private void frmReport_Fasl_Load(object sender, EventArgs e)
        {
            try
            {
                // Reads the user name from the first permission row; an empty permission table
                // throws here, and the catch below reports it.
                TUserName.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                // Shows the Shamsi date of now, an underscore, then the 24-hour time, for example
                // a date followed by "_14:05:09".
                TDate_Create.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
                // Takes the first four characters as the year, so the fiscal start date must begin
                // with a four-digit year; a shorter string throws and lands in the catch.
                txtYear.Text = GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4);
                // Index 0 in each combo box means the first season, no control filter and sort by
                // invoice number, matching case 0 of the switches in the Load_ methods.
                cmbFasl.SelectedIndex = 0;
                cmbControled_Factor.SelectedIndex = 0;
                cmbSort.SelectedIndex = 0;
                // Grids show only their designer-defined columns rather than one column per table
                // column.
                dgDKharid.AutoGenerateColumns = false;
                dgVKharid.AutoGenerateColumns = false;
                dgDForosh.AutoGenerateColumns = false;
                dgVForosh.AutoGenerateColumns = false;
                btnSend.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure during setup is shown in a right-aligned Farsi message box and the
                // form stays open.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Loads domestic purchases and domestic purchase returns for the chosen season. Any
        /// exception from building the filter, the query or the bindings is shown in a message box,
        /// and whatever was set before the failure stays on screen.
        /// </summary>
        void Load_DKharid()
        {
            try
            {
                string search = "";
                string search_Kharid = "";
                string search_bargasht = "";
                // The season index picks a three-month range of the Shamsi year: 0 gives months
                // 01-03, 1 gives 04-06, 2 gives 07-09 and 3 gives 10-12. With year 1402 and index
                // 1 the invoice fragment becomes AND(Date_F_Kh Between N'1402/04/01' AND
                // N'1402/06/31'). These text bounds order correctly only because months and days
                // are zero-padded. Any other index leaves both fragments without a date filter.
                switch (cmbFasl.SelectedIndex)
                {
                    case 0:
                        search_Kharid = ("AND(Date_F_Kh Between N'" + Year_Text() + "/01/01' AND N'" + Year_Text() + "/03/31')");
                        // Returns are filtered on their own date column, Dte_BB, with the same
                        // bounds.
                        search_bargasht = ("AND(Dte_BB Between N'" + Year_Text() + "/01/01' AND N'" + Year_Text() + "/03/31')");
                        break;
                    case 1:
                        search_Kharid = ("AND(Date_F_Kh Between N'" + Year_Text() + "/04/01' AND N'" + Year_Text() + "/06/31')");
                        search_bargasht = ("AND(Dte_BB Between N'" + Year_Text() + "/04/01' AND N'" + Year_Text() + "/06/31')");
                        break;
                    case 2:
                        search_Kharid = ("AND(Date_F_Kh Between N'" + Year_Text() + "/07/01' AND N'" + Year_Text() + "/09/30')");
                        search_bargasht = ("AND(Dte_BB Between N'" + Year_Text() + "/07/01' AND N'" + Year_Text() + "/09/30')");
                        break;
                    case 3:
                        search_Kharid = ("AND(Date_F_Kh Between N'" + Year_Text() + "/10/01' AND N'" + Year_Text() + "/12/30')");
                        search_bargasht = ("AND(Dte_BB Between N'" + Year_Text() + "/10/01' AND N'" + Year_Text() + "/12/30')");
                        break;
                }
                // Index 0 adds nothing; 1 keeps only invoices and returns whose control column is
                // the text 'True', and 2 only those with 'False'.
                switch (cmbControled_Factor.SelectedIndex)
                {
                    case 0:
                        break;
                    case 1:
                        search_Kharid += ("AND(Controled_F_Kh=N'True')");
                        search_bargasht += ("AND(Conroed_BB=N'True')");
                        break;
                    case 2:
                        search_Kharid += ("AND(Controled_F_Kh=N'False')");
                        search_bargasht += ("AND(Conroed_BB=N'False')");
                        break;
                }
                // The type filter is always appended, so both fragments are non-empty even when
                // the season index matches no case.
                search_Kharid += "AND(Type_Kharid=N'Kharid_Dakheli')";
                search_bargasht += "AND(Type_Bargasht_Kharid=N'Bargasht_Kharid_Dakheli')";
                // The third part holds only the order-by clause, and it names invoice columns
                // only: number, date or J_F_Kh.
                switch (cmbSort.SelectedIndex)
                {
                    case 0:
                        search += " order by N_F_Kh";
                        break;
                    case 1:
                        search += " order by Date_F_Kh";
                        break;
                    case 2:
                        search += " order by J_F_Kh";
                        break;
                }
                // Joins the parts with '@' in a fixed order: invoice filter, return filter,
                // order-by. No part may itself contain '@'. Fragments meet without spaces, for
                // example ...N'True')AND(Type_Kharid=....
                search = search_Kharid + "@" + search_bargasht + "@" + search;
                // Passes 'Kharid', 0, the current fiscal year ID, the combined string and the form
                // name.
                dtDKharid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Fasl", "Kharid", 0, GlobalVars.Global_ID_tbl_SalMaly, search, "frmReport_Fasl");
                dgDKharid.DataSource = dtDKharid;
                // Totals come from the first row only. With no rows every total box is reset to
                // '0', so figures from an earlier season do not linger.
                if (dtDKharid.Rows.Count > 0)
                {
                    txtJM_F_DKh.Text = dtDKharid.Rows[0]["J_JM_F_Kh"].ToString();
                    txtJAv_F_DKh.Text = dtDKharid.Rows[0]["J_JAv_F_Kh"].ToString();
                    txtJ_Hz_F_DKh.Text = dtDKharid.Rows[0]["J_J_Hz_F_Kh"].ToString();
                    txtTkh_A_F_DKh.Text = dtDKharid.Rows[0]["J_Tkh_A_F_Kh"].ToString();
                    txtJ_F_DKh.Text = dtDKharid.Rows[0]["J_J_F_Kh"].ToString();
                }
                else
                {
                    txtJM_F_DKh.Text = "0";
                    txtJAv_F_DKh.Text = "0";
                    txtJ_Hz_F_DKh.Text = "0";
                    txtTkh_A_F_DKh.Text = "0";
                    txtJ_F_DKh.Text = "0";
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Follows the same steps as Load_DKharid, with the same 'Kharid' argument to the
        /// procedure. It differs only in the type filters, the grid it fills and the total boxes.
        /// </summary>
        void Load_VKharid()
        {
            try
            {
                string search = "";
                string search_Kharid = "";
                string search_bargasht = "";
                switch (cmbFasl.SelectedIndex)
                {
                    case 0:
                        search_Kharid = ("AND(Date_F_Kh Between N'" + Year_Text() + "/01/01' AND N'" + Year_Text() + "/03/31')");
                        search_bargasht = ("AND(Dte_BB Between N'" + Year_Text() + "/01/01' AND N'" + Year_Text() + "/03/31')");
                        break;
                    case 1:
                        search_Kharid = ("AND(Date_F_Kh Between N'" + Year_Text() + "/04/01' AND N'" + Year_Text() + "/06/31')");
                        search_bargasht = ("AND(Dte_BB Between N'" + Year_Text() + "/04/01' AND N'" + Year_Text() + "/06/31')");
                        break;
                    case 2:
                        search_Kharid = ("AND(Date_F_Kh Between N'" + Year_Text() + "/07/01' AND N'" + Year_Text() + "/09/30')");
                        search_bargasht = ("AND(Dte_BB Between N'" + Year_Text() + "/07/01' AND N'" + Year_Text() + "/09/30')");
                        break;
                    case 3:
                        search_Kharid = ("AND(Date_F_Kh Between N'" + Year_Text() + "/10/01' AND N'" + Year_Text() + "/12/30')");
                        search_bargasht = ("AND(Dte_BB Between N'" + Year_Text() + "/10/01' AND N'" + Year_Text() + "/12/30')");
                        break;
                }
                switch (cmbControled_Factor.SelectedIndex)
                {
                    case 0:
                        break;
                    case 1:
                        search_Kharid += ("AND(Controled_F_Kh=N'True')");
                        search_bargasht += ("AND(Conroed_BB=N'True')");
                        break;
                    case 2:
                        search_Kharid += ("AND(Controled_F_Kh=N'False')");
                        search_bargasht += ("AND(Conroed_BB=N'False')");
                        break;
                }
                // These two type filters, for import purchases and import returns, are the only
                // part of the query that differs from the domestic one.
                search_Kharid += "AND(Type_Kharid=N'Kharid_Varedaty')";
                search_bargasht += "AND(Type_Bargasht_Kharid=N'Bargasht_Kharid_Varedaty')";
                switch (cmbSort.SelectedIndex)
                {
                    case 0:
                        search += " order by N_F_Kh";
                        break;
                    case 1:
                        search += " order by Date_F_Kh";
                        break;
                    case 2:
                        search += " order by J_F_Kh";
                        break;
                }
                search = search_Kharid + "@" + search_bargasht + "@" + search;
                dtVKharid = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Fasl", "Kharid", 0, GlobalVars.Global_ID_tbl_SalMaly, search, "frmReport_Fasl");
                dgVKharid.DataSource = dtVKharid;
                // Fills the import total boxes from the first row, or sets each to '0' when the
                // table is empty.
                if (dtVKharid.Rows.Count > 0)
                {
                    txtJM_F_VKh.Text = dtVKharid.Rows[0]["J_JM_F_Kh"].ToString();
                    txtJAv_F_VKh.Text = dtVKharid.Rows[0]["J_JAv_F_Kh"].ToString();
                    txtJ_Hz_F_VKh.Text = dtVKharid.Rows[0]["J_J_Hz_F_Kh"].ToString();
                    txtTkh_A_F_VKh.Text = dtVKharid.Rows[0]["J_Tkh_A_F_Kh"].ToString();
                    txtJ_F_VKh.Text = dtVKharid.Rows[0]["J_J_F_Kh"].ToString();
                }
                else
                {
                    txtJM_F_VKh.Text = "0";
                    txtJAv_F_VKh.Text = "0";
                    txtJ_Hz_F_VKh.Text = "0";
                    txtTkh_A_F_VKh.Text = "0";
                    txtJ_F_VKh.Text = "0";
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
