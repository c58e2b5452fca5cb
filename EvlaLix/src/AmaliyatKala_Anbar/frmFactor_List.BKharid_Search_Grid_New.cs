/*
 * Searches, reloads and updates the grid of purchase-return invoices on the invoice list form, and
 * checks bank and cash balances before such an invoice is deleted. Search_BKharid turns the chosen
 * field, comparison and optional user and date filters into an AND clause and a Persian
 * description. It sends the clause to Exec_Proc_Func_Sql_class.Factors and binds the result to
 * dgBKharid. The grid handlers then refresh single rows and running totals on the labels.
 * Where_Querey_In_BKharid, Report_Query_Persian_Conditions, dtFactor_BKharid, dtSearch and Temp
 * are form-level state shared with the rest of the partial class.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_List : Form
    {

        #region تابع جستجو در فاکتور های برگشت از خرید
        /// <summary>
        /// Rebuilds both filter strings from scratch on each call, so earlier searches never leak
        /// into the new one. Button states are set from the row count first and permissions are
        /// applied last, so a missing permission always overrides.
        /// </summary>
        void Search_BKharid()
        {
            try
            {
                // Both strings are reset here because every branch below appends with += and
                // expects to start from empty.
                Where_Querey_In_BKharid = "";
                Report_Query_Persian_Conditions = "";

                // Cases 0 to 10 write only the opening "AND(column " fragment and leave it
                // unclosed; the comparison block below appends the operator, the value and the
                // closing parenthesis.
                switch (cmbSearch.SelectedIndex)
                {
                    case 0:
                        Where_Querey_In_BKharid += "AND(Name_TarafHesab ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 1:
                        Where_Querey_In_BKharid += "AND(N_BB ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 2:
                        Where_Querey_In_BKharid += "AND(Sh_F_Taraf ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 3:
                        Where_Querey_In_BKharid += "AND(Sh_Sofa ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 4:
                        Where_Querey_In_BKharid += "AND(Sh_R_Anb ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 5:
                        Where_Querey_In_BKharid += "AND(Number_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 6:
                        // The column is qualified with tbl_BB, unlike the other choices.
                        Where_Querey_In_BKharid += "AND(tbl_BB.ID_tbl_S1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 7:
                        Where_Querey_In_BKharid += "AND(J_F_BB ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 8:
                        Where_Querey_In_BKharid += "AND(Dsc_BB ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 9:
                        Where_Querey_In_BKharid += "AND(ID_tbl_DA ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    case 10:
                        Where_Querey_In_BKharid += "AND(ID_tbl_G1 ";
                        Report_Query_Persian_Conditions = cmbSearch.Text;
                        break;
                    // The controlled/uncontrolled choice builds a complete clause with = rather
                    // than +=. If neither radio button is checked, the string stays empty.
                    case 11:
                        if (rdo1.Checked)
                        {
                            Where_Querey_In_BKharid = "AND(Conroed_BB=N'True')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : کنترل شده";
                        }
                        else if (rdo2.Checked)
                        {
                            Where_Querey_In_BKharid = "AND(Conroed_BB=N'False')";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " :  کنترل نشده";
                        }
                        break;
                }

                // Only the first checked comparison with non-blank text is used. For example, case
                // 0 with rdoShamel and the text Ali becomes AND(Name_TarafHesab LIKE N'%Ali%').
                if (rdoShamel.Checked && txtShamel.Text.Trim() != "")
                {
                    // Single quotes in the typed value are doubled, so O'Neil becomes O''Neil and
                    // the value stays inside the N'...' literal.
                    Where_Querey_In_BKharid += " LIKE N'%" + txtShamel.Text.Trim().Replace("'", "''") + "%')";
                    Report_Query_Persian_Conditions += ":" + txtShamel.Text.Trim();
                }
                else if (rdoMosavi.Checked && txtMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_BKharid += "=N'" + txtMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtMosavi.Text.Trim();
                }
                else if (rdoNaMosavi.Checked && txtNaMosavi.Text.Trim() != "")
                {
                    Where_Querey_In_BKharid += "!=N'" + txtNaMosavi.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += ":" + txtNaMosavi.Text.Trim();
                }
                else if (rdoBozorgtar_Kochektar.Checked && txtBozorgtar.Text.Trim() != "" && txtKochektar.Text.Trim() != "")
                {

                    // BETWEEN compares the values as nvarchar strings, so dates or numbers typed
                    // here are ordered as text.
                    Where_Querey_In_BKharid += " BETWEEN N'" + txtBozorgtar.Text.Trim().Replace("'", "''") + "' AND N'" + txtKochektar.Text.Trim().Replace("'", "''") + "')";
                    Report_Query_Persian_Conditions += " از: " + txtBozorgtar.Text + "تا : " + txtKochektar.Text;
                }
                else if (rdo1.Visible == false || rdo2.Visible == false)
                {
                    // No comparison value was supplied and one of the controlled radio buttons is
                    // hidden, so the half-built field fragment is dropped and the search runs
                    // without a field filter.
                    Where_Querey_In_BKharid = "";
                    Report_Query_Persian_Conditions = "";
                }

                // cmbUser.SelectedValue must hold an integer id. If it is null or not numeric,
                // int.Parse throws and the catch block resets the search.
                if (chkUser.Checked)
                {
                    // The user and date filters either start a new clause or append to the
                    // existing one. The description gets a " - " separator only when something
                    // came before it.
                    if (Where_Querey_In_BKharid == "")
                    {
                        Where_Querey_In_BKharid = "AND(tbl_BB.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                    else if (Where_Querey_In_BKharid != "")
                    {

                        Where_Querey_In_BKharid += "AND(tbl_BB.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()) + ")";
                        Report_Query_Persian_Conditions += "  -  کاربر ایجاد کننده : " + cmbUser.Text;
                    }
                }

                // The two date boxes are passed as text for a BETWEEN on Dte_BB. Both bounds are
                // included, and their order is left to the user.
                if (chkDate.Checked)
                {
                    if (Where_Querey_In_BKharid == "")
                    {
                        Where_Querey_In_BKharid = "AND(Dte_BB BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions = "تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;
                    }
                    else if (Where_Querey_In_BKharid != "")
                    {
                        Where_Querey_In_BKharid += "AND(Dte_BB BETWEEN N'" + txtDate1.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2.Text.Trim().Replace("'", "''") + "')";
                        Report_Query_Persian_Conditions += "  -  تاریخ فاکتور از : " + txtDate1.Text + "تا : " + txtDate2.Text;

                    }
                }

                // An empty clause means no filter at all. The call then passes "top(300)" ahead of
                // the '@' marker instead of a condition after it, and the search totals are shown
                // as zero.
                if (Where_Querey_In_BKharid == "")
                {
                    Where_Querey_In_BKharid = "top(300)@";
                    lblTotal_Search_BKharid.Text = "0";
                    lblTotal_Mablagh_Search_BKharid.Text = "0";

                    dtFactor_BKharid = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BB", "List_BB", 0, Global_ID_tbl_SalMaly, Where_Querey_In_BKharid, "frmFactor_List");

                }
                else
                {
                    // Filtered searches put their AND clauses after the '@' marker in the argument
                    // given to List_BB.
                    Where_Querey_In_BKharid = "@" + Where_Querey_In_BKharid;
                    dtFactor_BKharid = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BB", "List_BB", 0, Global_ID_tbl_SalMaly, Where_Querey_In_BKharid, "frmFactor_List");

                    if (dtFactor_BKharid.Rows.Count > 0)
                    {
                        lblTotal_Search_BKharid.Text = dtFactor_BKharid.Rows.Count.ToString();
                        // The search amount total is read from the first row only, from the
                        // Total_Mablagh_Search_BKharid column. It is shown with thousands
                        // separators, for example 2500000 becomes 2,500,000.
                        lblTotal_Mablagh_Search_BKharid.Text = double.Parse(dtFactor_BKharid.Rows[0]["Total_Mablagh_Search_BKharid"].ToString()).ToString("N0");
                    }
                }

                // The grid is bound in both branches, including to an empty table, so old rows are
                // always replaced.
                dgBKharid.DataSource = dtFactor_BKharid;

                // Edit, delete, export and print buttons only make sense with rows. The permission
                // block below can still disable them again.
                if (dtFactor_BKharid.Rows.Count > 0)
                {
                    btnEdit_BKharid.Enabled = true;
                    btnDel_BKharid.Enabled = true;
                    btnExport_Excel_BKharid.Enabled = true;
                    btnExport_Excel_Riz_BKharid.Enabled = true;

                    btnPrint_List_BKharid.Enabled = true;
                }
                else
                {
                    lblTotal_Search_BKharid.Text = "0";
                    lblTotal_Mablagh_Search_BKharid.Text = "0";
                    btnEdit_BKharid.Enabled = false;
                    btnDel_BKharid.Enabled = false;
                    btnExport_Excel_BKharid.Enabled = false;
                    btnExport_Excel_Riz_BKharid.Enabled = false;
                    btnPrint_List_BKharid.Enabled = false;
                }

                #region محاسبه دسترسی ها
                // A null row from GetUserPermission means the permission is not granted, so the
                // matching control is disabled.
                DataRow drSave = userr_class.GetUserPermission("itmBargast_Az_Kharid_Save");
                if (drSave is null)
                    btnNew_BKharid.Enabled = false;

                DataRow drEdit = userr_class.GetUserPermission("itmBargast_Az_Kharid_Edit");
                if (drEdit is null)
                    btnEdit_BKharid.Enabled = false;

                DataRow drPrintFactor = userr_class.GetUserPermission("itmBargast_Az_Kharid_Print");
                if (drPrintFactor is null)
                    menuPrint_Bkh.Enabled = false;

                // The list-print permission also governs both Excel exports.
                DataRow drPrintList = userr_class.GetUserPermission("itmFactor_BargashtAz_Kharid_List_Print");
                if (drPrintList is null)
                {
                    btnPrint_List_BKharid.Enabled = false;
                    btnExport_Excel_BKharid.Enabled = false;
                    btnExport_Excel_Riz_BKharid.Enabled = false;
                } 
                #endregion


            }
            catch (Exception es)
            {
                // On any failure, the filter strings are cleared and the grid is rebound to the
                // previous dtFactor_BKharid, so the form shows a consistent state before the
                // message appears.
                Where_Querey_In_BKharid = "";
                Report_Query_Persian_Conditions = "";

                CheckButton_Enabled_Tab_BKharid();
                dgBKharid.DataSource = dtFactor_BKharid;
                lblTotal_Search_BKharid.Text = "0";
                lblTotal_Mablagh_Search_BKharid.Text = "0";
                MsgBox.ShowMessage(0, es.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }


        }
        #endregion

        #region تابع چک کردن مانده حسابهای بانکی و صندوق ها قبل از حذف فاکتور برگشت از خرید
        /// <summary>
        /// Index_Row selects both the status-history table in dt_Old_V_ch and the matching row of
        /// dt_Old_Chek, which supplies the cheque amount. Returns true when no blocking balance
        /// problem is found. A shown error message or an exception returns false.
        /// </summary>
        bool Check_Mnd_Bank_Sandog_Befor_Deleting_IN_Cheks(int Index_Row)
        {
            try
            {
                // The loop starts at 1 and acts only when j is the last index, so only the
                // cheque's latest status is checked. A table with a single row is never examined.
                // With 3 rows, j runs 1 and 2, and only j = 2 is tested.
                for (int j = 1; j < dt_Old_V_ch[Index_Row].Rows.Count; j++)
                {
                    // A cleared cheque sits in a bank account looked up by its detail account
                    // code. Its balance Mnd must cover the cheque amount being removed.
                    if (dt_Old_V_ch[Index_Row].Rows[j]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode" && dt_Old_V_ch[Index_Row].Rows.Count - 1 == j)
                    {
                        string Where_String_Bank = "where  Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + dt_Old_V_ch[Index_Row].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() + "'";

                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select1", 0, Global_ID_tbl_SalMaly, Where_String_Bank, "tbl_Hesab_Class");

                        // Example: Mnd 500,000 and Mablagh_Chek 800,000 gives -300,000. If
                        // Alw_To_Mnus is false, the deletion is refused; if it is true, the user
                        // is asked.
                        if (double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[Index_Row]["Mablagh_Chek"].ToString()) < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                        {
                            MsgBox.ShowMessage(0, "امکان حذف چک در برگه دریافت مربوط به فاکتور برگشت از خرید، وجود ندارد زیرا چک در وضعیت پاس شده به یک حساب بانکی می باشد، و با این کار موجودی حساب بانکی منفی می شود. و حساب بانکی اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[Index_Row]["Mablagh_Chek"].ToString()) < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == true)
                        {
                            DialogResult Result = MsgBox.ShowMessage(0, "با حذف چک  در برگه دریافت مربوط به فاکتور برگشت از خرید، که در وضعیت پاس شده می باشد، موجودی حساب بانکی منفی می شود، و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (Result == DialogResult.Yes)
                                return false;
                        }
                    }

                    // The cash case mirrors the bank case, but the account comes from the Sandog
                    // table and is matched by Code_Hesab_Sarfasl_Tafsil_Sandog.
                    if (dt_Old_V_ch[Index_Row].Rows[j]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi" && dt_Old_V_ch[Index_Row].Rows.Count - 1 == j)
                    {
                        string Where_String_Sandog = "where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + dt_Old_V_ch[Index_Row].Rows[j]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString() + "'";

                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select1", 0, Global_ID_tbl_SalMaly, Where_String_Sandog, "frmDaryaft");

                        if (double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[Index_Row]["Mablagh_Chek"].ToString()) < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == false)
                        {
                            MsgBox.ShowMessage(0, "امکان حذف چک در برگه دریافت مربوط به فاکتور برگشت از خرید، وجود ندارد زیرا چک در وضعیت نقدی به یک صندوق می باشد، و با این کار موجودی صندوق منفی می شود. و صندوق اجازه موجودی منفی را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else if (double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(dt_Old_Chek.Rows[Index_Row]["Mablagh_Chek"].ToString()) < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()) == true)
                        {
                            DialogResult Result = MsgBox.ShowMessage(0, "با حذف چک در برگه دریافت مربوط به فاکتور برگشت از خرید، که در وضعیت نقدی می باشد، موجودی صندوق منفی می شود، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید", "پرســــــش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (Result == DialogResult.Yes)
                                return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception es)
            {
                MsgBox.ShowMessage(0, es.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion

        #region رویداد دوبار کلیک برای فراخوانی فاکتور برگشت از خرید جهت مشاهده و ویرایش
        /// <summary>
        /// Opens the selected invoice in its editor and then refreshes that one grid row and the
        /// overall amount label, without rerunning the whole search.
        /// </summary>
        private void dgBKharid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row arrive with RowIndex -1 and are ignored.
            if (dgBKharid.Rows.Count <= 0 || e.RowIndex < 0)
                return;

            try
            {
                if (dgBKharid.Rows.Count > 0)
                {
                    DataRow dr = userr_class.GetUserPermission("itmBargast_Az_Kharid_Edit");
                    if (dr is null)
                    {
                        MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی ویرایش فاکتور برگشت از خرید را ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Confirms the invoice still exists in the current fiscal year before opening
                    // it, because another form may have deleted it since the grid was loaded.
                    dtSearch = da_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + "");

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فاکتور برگشت از خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                    // Show is non-modal, so the code below runs right after the editor opens, not
                    // after the user closes it.
                    frmBargasht_AZ_Kharid frm = new frmBargasht_AZ_Kharid(long.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString()));
                    frm.Owner = Open_Forms.main_frm;
                    frm.Show();


                    // Temp keeps the row's previous total, with commas removed, so the change can
                    // be applied to lblMablagh_BKharid after the row is re-read.
                    Temp = double.Parse(dgBKharid["J_F_BB", dgBKharid.CurrentRow.Index].Value.ToString().Trim().Replace(",", ""));

                    // Uses the same '@'-prefixed clause format as Search_BKharid, limited to this
                    // invoice's id.
                    string Where_String = "@" + "AND(ID_tbl_BB=" + long.Parse(dgBKharid["ID_tbl_BB", dgBKharid.CurrentRow.Index].Value.ToString()) + ")";

                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_BB", "List_BB", 0, Global_ID_tbl_SalMaly, Where_String, "frmFactor_List");

                    // If the invoice is no longer returned, the grid row and the totals are left
                    // unchanged.
                    if (dtSearch.Rows.Count <= 0) return;

                    // Each grid column is overwritten from the fresh row. The grid column names
                    // carry a _dgBKharid suffix where they differ from the result columns.
                    dgBKharid["N_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["N_BB"].ToString();
                    dgBKharid["Name_TarafHesab_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dgBKharid["ID_tbl_TarafHesab_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_TarafHesab"].ToString();
                    dgBKharid["Dte_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Dte_BB"].ToString();
                    dgBKharid["J_F_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["J_F_BB"].ToString();
                    dgBKharid["BAG_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["BAG_BB"].ToString();

                    dgBKharid["ID_tbl_S1_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_S1"].ToString();
                    dgBKharid["ID_tbl_DA_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_DA"].ToString();
                    dgBKharid["ID_tbl_G1_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_G1"].ToString();
                    dgBKharid["ID_tbl_Ers", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Ers"].ToString();

                    dgBKharid["Dsc_BB", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Dsc_BB"].ToString();
                    dgBKharid["Username_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["Username"].ToString();
                    dgBKharid["IS_PR_dgBKharid", dgBKharid.CurrentRow.Index].Value = dtSearch.Rows[0]["IS_PR"].ToString();

                    lblTotal_Search_BKharid.Text = "0";

                    // Applies only the difference to the overall total. Example: old 1,200,000 and
                    // new 1,000,000 lowers the label by 200,000. The label is written back without
                    // thousands separators.
                    if (Temp > double.Parse(dtSearch.Rows[0]["J_F_BB"].ToString()))
                        lblMablagh_BKharid.Text = (double.Parse(lblMablagh_BKharid.Text.Trim().Replace(",", "")) - (Temp - double.Parse(dtSearch.Rows[0]["J_F_BB"].ToString()))).ToString();
                    else if (Temp < double.Parse(dtSearch.Rows[0]["J_F_BB"].ToString()))
                        lblMablagh_BKharid.Text = (double.Parse(lblMablagh_BKharid.Text.Trim().Replace(",", "")) + (double.Parse(dtSearch.Rows[0]["J_F_BB"].ToString()) - Temp)).ToString();
                }
            }
            catch (Exception S)
            {
                MsgBox.ShowMessage(0, S.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        #endregion

        #region رویداد فرمت بندی سلولهای دیتا گرید
        /// <summary>
        /// Runs for every cell that is painted. It renumbers rows and formats the amount columns
        /// for display only, without changing the bound data.
        /// </summary>
        private void dgBKharid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 holds a one-based row number, rewritten on each format, so it stays
                // correct after sorting or filtering.
                dgBKharid.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);

                // Only the J_F_BB and BAG_BB columns are formatted, for example 1234567 becomes
                // 1,234,567. Empty or null cells are left as they are.
                if (e.ColumnIndex == dgBKharid["J_F_BB", e.RowIndex].ColumnIndex || e.ColumnIndex == dgBKharid["BAG_BB", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception S)
            {
                MsgBox.ShowMessage(0, S.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        #endregion

        #region رویداد کلیک بر روی دکمه افزودن فاکتور برگشت از خرید
        /// <summary>
        /// Opens an empty editor, with id 0, for a new invoice, then resets the list and reloads
        /// the fiscal-year totals.
        /// </summary>
        private void btnNew_BKharid_Click(object sender, EventArgs e)
        {
            frmBargasht_AZ_Kharid frm = new frmBargasht_AZ_Kharid(0);
            frm.Owner = Open_Forms.main_frm;
            frm.Show();

            CheckButton_Enabled_Tab_BKharid();
            dgBKharid.DataSource = dtFactor_BKharid;

            // The iif turns a null sum into 0, so a fiscal year with no invoices shows a count of
            // 0 and an amount of 0.
            dtSearch = factor_Bargasht_AZ_Kharid_class.select(@"select count(ID_tbl_BB) as Count_Factor,iif(sum(J_F_BB) is null ,0,sum(J_F_BB)) as jam from tbl_BB 
                                                                where tbl_BB.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

            lblTotal_BKharid.Text = dtSearch.Rows[0]["Count_Factor"].ToString();
            lblTotal_Search_BKharid.Text = "0";
            lblTotal_Mablagh_Search_BKharid.Text = "0";
            // The overall amount is shown with thousands separators. The search totals are zeroed
            // because the grid no longer reflects a search.
            lblMablagh_BKharid.Text = double.Parse(dtSearch.Rows[0]["jam"].ToString()).ToString("N0");
        }
        #endregion
    }
}
