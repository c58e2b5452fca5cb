/*
 * Handles events on the received-check form, mainly deleting one status row from a check's status
 * history shown in DGSabege_Chek. A deletion first passes a chain of guards: user confirmation, a
 * last-row-only rule, fiscal-year and voucher-state queries, a cash or bank balance check and
 * validation of the form fields. It then removes the row from dtOld_V_ch and resets the status
 * radio buttons from the status that is now last. For rows past the first, it deletes the voucher
 * and status records inside DataLayer.DataAccessLayer.objTrans, rewrites the remaining statuses
 * and commits. The other handlers cover closing rules, keyboard navigation and amount entry.
 */
using System;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using static DataLayer.DataAccessLayer;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : Form
    {
        /// <summary>
        /// Runs the whole delete flow when the delete-column cell of the current row is clicked.
        /// Each guard shows a message and returns before any data changes. Because every return is
        /// inside the try, the finally block still closes con1 on each path. Any failed data-layer
        /// call is turned into an exception so the catch can roll back the shared transaction.
        /// </summary>
        private void DGSabege_Chek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ignores clicks on the header row, where RowIndex is -1, and clicks on an empty
                // grid.
                if ((DGSabege_Chek).Rows.Count <= 0 || e.RowIndex < 0)
                    return;

                // Only a click that selects the clmDel cell of the current row starts a deletion.
                // Clicks on other columns do nothing.
                if ((DGSabege_Chek)["clmDel", (DGSabege_Chek).CurrentRow.Index].Selected)
                {
                    DialogResult Dresult = MsgBox.ShowMessage(0, "ردیف مورد نظر به همراه سند مربوطه حذف می شود، آیا مطمئن هستید؟",
                            "پرســـش؟", "خیر", "بله", "انصراف",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1);
                    // Deletion goes ahead only when the message box returns DialogResult.No. Any
                    // other result, including a closed dialog, stops here.
                    if (Dresult != DialogResult.No)
                        return;

                    // With two or more rows, only the last row may be deleted. For example, with
                    // three rows only index 2 passes. A grid with a single row skips this rule, so
                    // its index 0 can go.
                    if (!((DGSabege_Chek).Rows.Count < 2))
                    {
                        if ((DGSabege_Chek).CurrentRow.Index != (DGSabege_Chek).Rows.Count - 1)
                        {
                            MsgBox.ShowMessage(0, ".مجاز به حذف آخرین ردیف از سوابق چک می باشید",
                               "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }

                    // Statuses flagged Use_AvalD_V_Ch cannot be deleted once the fiscal year
                    // returns any Eftetahye voucher. The message says the status is recorded in
                    // that voucher.
                    if (Convert.ToBoolean((DGSabege_Chek)["Use_AvalD_V_Ch", (DGSabege_Chek).CurrentRow.Index].Value.ToString()))
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                            GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, "امکان حذف سابقه(وضعیت) انتخاب شده وجود ندارد، این سابقه در سند افتتاحیه به ثبت رسیده است",
                               "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                            return;
                        }
                    }
                    // Statuses flagged Trans_Frm_Old cannot be deleted. The message says they were
                    // carried over from the previous fiscal year.
                    if (Convert.ToBoolean((DGSabege_Chek)["Trans_Frm_Old", (DGSabege_Chek).CurrentRow.Index].Value.ToString()))
                    {
                        MsgBox.ShowMessage(0, "امکان حذف سابقه(وضعیت) انتخاب شده وجود ندارد، این سابقه از سال مالی گذشته انتقال یافته است",
                               "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // Any Ekhtetamye voucher in the current fiscal year blocks deletion, reported
                    // as a closed fiscal year.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                         GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmDaryaft_Chek_New");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا",
                             "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // A Bastan_HesabHaye_Sod_Zyany voucher also blocks deletion, reported as the
                    // profit-and-loss accounts having been closed.
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                         GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmDaryaft_Chek_New");
                    if (dtSearch.Rows.Count > 0)
                    {
                        MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا",
                              "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                        return;
                    }
                    // When the form was opened from frmChek, the first status (index 0) must stay.
                    if (Frm_Call_This_Page == "frmChek" && (DGSabege_Chek).CurrentRow.Index == 0)
                    {
                        MsgBox.ShowMessage(0, "چک دریافتنی از صفحه چک فراخوانی شده است. امکان حذف اولین وضعیت چک امکان پذیر نمی باشد", "!خطا",
                              "تایید", "بله", "انصراف",
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1);
                        return;
                    }


                    // dtOld_V_ch is read with the grid's row index, so this relies on the grid
                    // rows and dtOld_V_ch rows being in the same order. Only rdoPas_Shode and
                    // rdoNagdi statuses get the balance check below.
                    if (dtOld_V_ch.Rows[(DGSabege_Chek).CurrentRow.Index]["rdoEnglish_V_Ch"].ToString() == "rdoPas_Shode")
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hesab", "Select_By_Code_Hesab_Tafsil_Hesab", 0,
                            GlobalVars.Global_ID_tbl_SalMaly, dtOld_V_ch.Rows[(DGSabege_Chek).CurrentRow.Index]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString()
                            , "frmDaryaft_Chek_New");
                        // T is the bank account's Mnd minus the check amount. For example, a
                        // balance of 5,000,000 and a check of 7,000,000 give T = -2,000,000.
                        double T = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()) -
                                          double.Parse(dtOld_V_ch.Rows[(DGSabege_Chek).CurrentRow.Index]["Mablagh_Chek"].ToString());
                        // A negative result stops the deletion when the account's Alw_To_Mnus is
                        // false.
                        if (T < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "امکان حذف این وضعیت وجود ندارد، زیرا موجودی حساب بانکی منفی می شود. و حساب بانکی اجازه موجودی منفی را ندارد",
                               "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                            return;
                        }
                        if (T < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            // When negative balances are allowed the user is asked. A Yes result
                            // stops the deletion; any other answer continues.
                            Dresult = MsgBox.ShowMessage(0, "با حذف این وضعیت موجودی حساب بانکی منفی می شود. و حساب بانکی اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                              "پرســــــش؟", "خیر", "بله", "انصراف",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2);
                            if (Dresult == DialogResult.Yes)
                                return;
                        }
                    }
                    else if (dtOld_V_ch.Rows[(DGSabege_Chek).CurrentRow.Index]["rdoEnglish_V_Ch"].ToString() == "rdoNagdi")
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select_By_Code_Hesab_Tafsil_Sandog", 0,
                            GlobalVars.Global_ID_tbl_SalMaly, dtOld_V_ch.Rows[(DGSabege_Chek).CurrentRow.Index]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString()
                            , "frmDaryaft_Chek_New");


                        // Same rule as the bank branch, applied to the cash box row read from
                        // Proc_tbl_Sandog. The difference is stored in the shared Tempp field.
                        Tempp = Convert.ToDouble(dtSearch.Rows[0]["Mnd"].ToString()) -
                                          double.Parse(dtOld_V_ch.Rows[(DGSabege_Chek).CurrentRow.Index]["Mablagh_Chek"].ToString());
                        if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            MsgBox.ShowMessage(0, "مانده صندوق منفی خواهد شد، و صندوق اجازه موجودی منفی را ندارد",
                               "خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1);
                            return;
                        }
                        if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            Dresult = MsgBox.ShowMessage(0, "مانده صندوق منفی خواهد شد، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید",
                              "پرســــــش؟", "خیر", "بله", "انصراف",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2);
                            if (Dresult == DialogResult.Yes)
                                return;
                        }
                    }


                    // When ID_tbl_DA1 is positive, Chek_Values_To_Save must accept the form fields
                    // now. The same fields are written back to the check header later in this
                    // method.
                    if (ID_tbl_DA1 > 0)
                    {
                        if (!Chek_Values_To_Save())
                            return;
                    }

                    // The voucher of the selected status is checked before anything is removed
                    // from the screen.
                    if ((DGSabege_Chek).CurrentRow.Index > 0)
                    {
                        // Select_S11 returns the voucher lines tied to this status's ID_tbl_S1.
                        // The first status, index 0, has no voucher lookup and no database
                        // deletion.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse((DGSabege_Chek)["ID_tbl_S1", (DGSabege_Chek).CurrentRow.Index].Value.ToString())
                            , GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // A voucher whose Vazyat_S1 is "دائم" is reported as finalized and
                            // cannot be removed.
                            if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                            {
                                MsgBox.ShowMessage(0, ".سند وضعیت چک انتخاب شده قطعی شده است، امکان حذف وجود ندارد",
                                   "!خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                                return;
                            }
                            // Every line of the voucher must have been created from tbl_V_Ch. A
                            // single line from another source stops the deletion, so hand-added
                            // lines are never deleted with the voucher.
                            for (int ss = 0; ss < dtSearch.Rows.Count; ss++)
                            {
                                if (dtSearch.Rows[ss]["Created_By_Tb_N_S2"].ToString() != "tbl_V_Ch")
                                {
                                    MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است",
                                       "!خطا", "تایید", "بله", "انصراف",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }
                        }
                    }

                    // The row is removed from the in-memory history before any database change. If
                    // a later step throws, this local removal is not restored by the rollback.
                    dtOld_V_ch.Rows.RemoveAt((DGSabege_Chek).CurrentRow.Index);
                    // The status that is now last decides which next statuses are offered. An
                    // empty history falls back to rdoPas_Shode for the switch below.
                    if (dtOld_V_ch.Rows.Count > 0)
                        rdoEnglish_Chek_Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString();
                    else
                        rdoEnglish_Chek_Text = "rdoPas_Shode";
                    // Each case checks the radio button of the last status and enables only the
                    // statuses that may follow it. For example, after rdoDar_Jarayan the next
                    // status can be rdoPas_Shode, rdoBargashti or rdoBatel_Shode, and
                    // rdoDar_Jarayan itself stays enabled.
                    switch (rdoEnglish_Chek_Text)
                    {
                        case "rdoPas_Shode":
                            rdoPas_Shode.Checked = true;
                            rdoPas_Shode.Enabled = true; rdoPas_Nashode.Enabled = true;
                            rdoBargashti.Enabled = false; rdoNagdi.Enabled = false; rdoDar_Jarayan.Enabled = false; rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = false; rdoTazmini.Enabled = false;
                            break;
                        case "rdoPas_Nashode":
                            rdoPas_Nashode.Checked = true;
                            rdoPas_Shode.Enabled = false; rdoPas_Nashode.Enabled = true;
                            rdoBargashti.Enabled = false; rdoNagdi.Enabled = true; rdoDar_Jarayan.Enabled = true; rdoEntegali.Enabled = true;
                            rdoBatel_Shode.Enabled = true; rdoTazmini.Enabled = true;
                            break;
                        case "rdoDar_Jarayan":
                            rdoDar_Jarayan.Checked = true;
                            rdoPas_Shode.Enabled = true; rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = true; rdoNagdi.Enabled = false; rdoDar_Jarayan.Enabled = true; rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = true; rdoTazmini.Enabled = false;
                            break;
                        case "rdoBargashti":
                            rdoBargashti.Checked = true;
                            rdoPas_Shode.Enabled = false; rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = true; rdoNagdi.Enabled = true; rdoDar_Jarayan.Enabled = true; rdoEntegali.Enabled = true;
                            rdoBatel_Shode.Enabled = false; rdoTazmini.Enabled = false;
                            break;
                        case "rdoNagdi":
                            rdoNagdi.Checked = true;
                            rdoPas_Shode.Enabled = false; rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = true; rdoNagdi.Enabled = true; rdoDar_Jarayan.Enabled = false; rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = false; rdoTazmini.Enabled = false;
                            break;
                        case "rdoEntegali":
                            rdoEntegali.Checked = true;
                            rdoPas_Shode.Enabled = false; rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = true; rdoNagdi.Enabled = false; rdoDar_Jarayan.Enabled = false; rdoEntegali.Enabled = true;
                            rdoBatel_Shode.Enabled = false; rdoTazmini.Enabled = false;
                            break;
                        case "rdoBatel_Shode":
                            rdoBatel_Shode.Checked = true;
                            rdoPas_Shode.Enabled = false; rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false; rdoNagdi.Enabled = false; rdoDar_Jarayan.Enabled = false; rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = true; rdoTazmini.Enabled = false;
                            break;
                        case "rdoTazmini":
                            rdoTazmini.Checked = true;
                            rdoPas_Shode.Enabled = false; rdoPas_Nashode.Enabled = true;
                            rdoBargashti.Enabled = false; rdoNagdi.Enabled = false; rdoDar_Jarayan.Enabled = false; rdoEntegali.Enabled = false;
                            rdoBatel_Shode.Enabled = true; rdoTazmini.Enabled = true;
                            break;

                    }

                    

                    // Copies the Persian status text and the receiving account name and code from
                    // the new last status into the form. These values feed the database updates
                    // further down.
                    if (dtOld_V_ch.Rows.Count > 0)
                    {
                        rdoEnglish_Chek_Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString();
                        rdoPersian_Chek_Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoPersian_V_Ch"].ToString();
                        cmbName_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                        TCode_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                    }
                    else
                    {
                        // With no statuses left, the form resets to the rdoPas_Nashode state with
                        // an empty receiving account. The handler is called directly before
                        // Checked is set, and it then leaves only rdoPas_Nashode, rdoDar_Jarayan
                        // and rdoTazmini enabled.
                        rdoEnglish_Chek_Text = "rdoPas_Nashode";
                        rdoPersian_Chek_Text = "پاس نشده";
                        cmbName_Hesab_Daryaft_Konande.Text = "";
                        TCode_Hesab_Daryaft_Konande.Text = "";
                        rdoPas_Nashode_CheckedChanged(null, null);
                        rdoPas_Nashode.Checked = true;
                        rdoPas_Shode.Enabled = false;
                        rdoBargashti.Enabled = false;
                        rdoNagdi.Enabled = false;
                        rdoDar_Jarayan.Enabled = true;
                        rdoEntegali.Enabled = false;
                        rdoBatel_Shode.Enabled = false;
                        rdoTazmini.Enabled = true;
                    }




                    // Database work happens only for rows after the first. For index 0 the row
                    // leaves only the local table, and nothing is committed or closed here.
                    if ((DGSabege_Chek).CurrentRow.Index > 0)
                    {
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse((DGSabege_Chek)["ID_tbl_S1", (DGSabege_Chek).CurrentRow.Index].Value.ToString())
                            , GlobalVars.Global_ID_tbl_SalMaly, "", "frmDaryaft");//جستجو بر اساس فیلد رفرند
                        // The voucher is deleted child-first: its attached files (Typ_Tbl
                        // "tbl_S1"), then its S2 lines, then the S1 header. Each call returns
                        // false on failure, which is rethrown so the whole batch rolls back.
                        if (dtSearch.Rows.Count > 0)
                        {
                            //-----شروع حذف سند حسابداری وضعیت چک مورد نظر
                            files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            if (!files_S1_class.delete_Taransaction())
                                throw new Exception();

                            s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                            if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                                throw new Exception();

                            s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                            if (!s1_class.Delete_Taransaction())
                                throw new Exception();
                            //-----پایان حذف سند حسابداری وضعیت چک مورد نظر
                        }

                        // After its voucher, the status record itself is deleted by its
                        // ID_tbl_V_Ch from the grid.
                        v_ch_class._ID_tbl_V_Ch = long.Parse((DGSabege_Chek)["ID_tbl_V_Ch",
                            (DGSabege_Chek).CurrentRow.Index].Value.ToString());
                        if (!v_ch_class.Delete_Taransaction())
                            throw new Exception();


                        if (ID_tbl_DA1 > 0)//درصورتیکه چک تدریجی باشد
                        {
                            // Writes the check header back from the form fields, including the
                            // Persian text of the new last status. int.Parse on TPN and on the
                            // bank and branch SelectedValue throws on empty or non-numeric input,
                            // and the catch then rolls back.
                            daryaft_Chek_class._ID_tbl_TarafHesab = long.Parse(T_ID_tbl_TarafHesab.Text);
                            daryaft_Chek_class._Shomare_Chek = TShomare_Chek.Text.Trim();
                            daryaft_Chek_class._Mablagh_Chek = Convert.ToDouble(TMablagh_Chek.Text.Trim());
                            daryaft_Chek_class._Serial_Chek = TSerial_Chek.Text.Trim();
                            daryaft_Chek_class._Dt_D_Chek = TDate_Daryaft_Chek.Text;
                            daryaft_Chek_class._Dt_S_Chek = TDate_Saresid_Chek.Text;
                            daryaft_Chek_class._Number_Hesab_Chek = TNumber_Hesab_Chek.Text;
                            daryaft_Chek_class._PN = int.Parse(TPN.Text.Trim());
                            daryaft_Chek_class._ID_tbl_Bank = int.Parse(cmbBank_Chek.SelectedValue.ToString());
                            daryaft_Chek_class._ID_tbl_BanchBank = int.Parse(cmbBanch_Bank_Chek.SelectedValue.ToString());
                            daryaft_Chek_class._Desc_Chek = TDesc_Chek.Text.Trim();
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                            daryaft_Chek_class._L_rdoPersian_V_Ch = rdoPersian_Chek_Text;
                            daryaft_Chek_class._ID_tbl_Users = ID_tbl_Users1;
                            if (!daryaft_Chek_class.Update_Taransaction())
                                throw new Exception();

                            // Stamps the check's last update with the current date converted by
                            // tarikh_shamsi.miladi_to_shamsi and a 24-hour HH:mm:ss time.
                            daryaft_Chek_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            daryaft_Chek_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                            if (!daryaft_Chek_class.Update_LastUp_Taransaction())
                                throw new Exception();

                            //این ویرایش برای حذف هرگونه مغایرت در کد حسابداری 
                            for (int aye = 0; aye < dtOld_V_ch.Rows.Count; aye++)
                            {
                                // The v_ch_class fields are set again for each remaining row
                                // before every Update_Taransaction, so no value carries over from
                                // the previous row. Each row keeps its own stored codes, dates,
                                // user and ID.
                                v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                                v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = dtOld_V_ch.Rows[aye]["Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek"].ToString();
                                v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = dtOld_V_ch.Rows[aye]["Code_Hesab_Sarfasl_Moein_Daryaft_Chek"].ToString();
                                v_ch_class._Date_V_Ch = dtOld_V_ch.Rows[aye]["Date_V_Ch"].ToString();
                                v_ch_class._Time_V_Ch = dtOld_V_ch.Rows[aye]["Time_V_Ch"].ToString();
                                v_ch_class._rdoEnglish_V_Ch = dtOld_V_ch.Rows[aye]["rdoEnglish_V_Ch"].ToString();
                                v_ch_class._rdoPersian_V_Ch = dtOld_V_ch.Rows[aye]["rdoPersian_V_Ch"].ToString();
                                v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = dtOld_V_ch.Rows[aye]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = dtOld_V_ch.Rows[aye]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                                v_ch_class._Shomare_Vagozari_Kh_Chek = dtOld_V_ch.Rows[aye]["Shomare_Vagozari_Kh_Chek"].ToString();
                                v_ch_class._ID_tbl_Users = int.Parse(dtOld_V_ch.Rows[aye]["ID_tbl_Users"].ToString());
                                v_ch_class._ID_tbl_V_Ch = long.Parse(dtOld_V_ch.Rows[aye]["ID_tbl_V_Ch"].ToString());
                                if (!v_ch_class.Update_Taransaction())
                                    throw new Exception();
                            }



                            // If the last remaining status still matches rdoEnglish_Chek_Text, its
                            // row is rewritten with the form's current accounts, the current date
                            // and time, and the current user.
                            if (dtOld_V_ch.Rows.Count > 0)
                            {
                                if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"].ToString() == rdoEnglish_Chek_Text)
                                {
                                    v_ch_class._ID_tbl_Daryaft_Chek = ID_tbl_Daryaft_Chek1;
                                    v_ch_class._Code_Hesab_Sarfasl_Tafsil_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim();
                                    // The Moein code is the first six characters of the Tafsil
                                    // code; for example, "1103010001" gives "110301". Text shorter
                                    // than six characters makes Substring throw, and the catch
                                    // rolls back.
                                    v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim().Substring(0, 6);
                                    // For rdoEntegali, Code_HsMt_S2_For_TarafHesab replaces the
                                    // six-character prefix.
                                    if (rdoEnglish_Chek_Text == "rdoEntegali")
                                        v_ch_class._Code_Hesab_Sarfasl_Moein_Daryaft_Chek = Code_HsMt_S2_For_TarafHesab;
                                    v_ch_class._Date_V_Ch = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                                    v_ch_class._Time_V_Ch = DateTime.Now.ToString("HH:mm:ss");
                                    v_ch_class._rdoEnglish_V_Ch = rdoEnglish_Chek_Text;
                                    v_ch_class._rdoPersian_V_Ch = rdoPersian_Chek_Text;
                                    v_ch_class._Code_Hesab_Sarfasl_Tafsil_Kh_Chek = TCode_Hesab_Daryaft_Konande.Text.Trim();
                                    v_ch_class._Name_Hesab_Sarfasl_Tafsil_Kh_Chek = cmbName_Hesab_Daryaft_Konande.Text.Trim();
                                    v_ch_class._Shomare_Vagozari_Kh_Chek = Shomare_Vagozari.Text.Trim();
                                    v_ch_class._ID_tbl_Users = ID_tbl_Users1;
                                    v_ch_class._ID_tbl_V_Ch = long.Parse(dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["ID_tbl_V_Ch"].ToString());
                                    if (!v_ch_class.Update_Taransaction())
                                        throw new Exception();
                                }
                            }
                            
                            // All deletions and updates above are committed together. objTrans is
                            // then disposed and set to null so the catch and later calls never
                            // reuse a finished transaction.
                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;

                            // Close runs the FormClosing handler. If ID_tbl_Daryaft_Chek1 is
                            // nonzero and no status rows remain, that handler cancels the close,
                            // although the commit has already happened.
                            Close();
                        }
                        else//درصورتیکه چک وضعیت عادی باشد
                        {
                            // Without ID_tbl_DA1 the header and remaining statuses are left as
                            // they are; only the voucher and status deletions are committed.
                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;

                            Close();
                        }
                    }
                }



            }
            catch (Exception exce)
            {
                // Shows the exception text. For the exceptions thrown above after a false return,
                // this is the default Exception message.
                MsgBox.ShowMessage(0, exce.Message,
                       "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                // Rolls back only when a transaction is still open. After a commit, objTrans is
                // null, so this step is skipped.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // con1 is closed on every path, including the early returns from the guards.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Shows a tooltip on hover explaining that the button lists received checks with the
        /// entered account number.
        /// </summary>
        private void btnSabege_Shomare_Chek_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("مشاهده سوابق چک های دریافتی با شماره حساب وارد شده", btnSabege_Shomare_Chek);
        }

        /// <summary>
        /// Opens the history form modally for the trimmed account number in TNumber_Hesab_Chek;
        /// this form waits until it closes.
        /// </summary>
        private void btnSabege_Shomare_Chek_Click(object sender, EventArgs e)
        {
            frmShow_Sabege_Chek NewFrm = new frmShow_Sabege_Chek(TNumber_Hesab_Chek.Text.Trim());
            NewFrm.ShowDialog();
        }

        /// <summary>
        /// Blocks closing a saved check, one whose ID_tbl_Daryaft_Chek1 is nonzero, while it has no
        /// status rows. Setting Close_This_Page_Without_Update to "Close_Without_Update" skips this
        /// rule.
        /// </summary>
        private void frmDaryaft_Chek_New_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (Close_This_Page_Without_Update == "Close_Without_Update")
                return;


            if (ID_tbl_Daryaft_Chek1 != 0)
            {
                if (dtOld_V_ch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0,
                        ".وضعیتی باید برای چک انتخاب شود",
                        "خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                    e.Cancel = true;
                }
            }


        }

        /// <summary>
        /// Ctrl+S saves through btnSave_Click and Escape closes the form, which goes through the
        /// FormClosing rules above.
        /// </summary>
        private void frmDaryaft_Chek_New_KeyDown(object sender, KeyEventArgs e)
        {
            // Control.ModifierKeys must be exactly Control, so Ctrl+Shift+S does not save.
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Resets First_Load_CmbBank for the next opening and disposes the tables the form filled.
        /// </summary>
        private void frmDaryaft_Chek_New_FormClosed(object sender, FormClosedEventArgs e)
        {
            First_Load_CmbBank = true;
            dtDaryaft_Chek.Dispose();
            dtBank.Dispose();
            dtBanch_Bank.Dispose();
            dtSearch.Dispose();
            dtOld_V_ch.Dispose();
        }


        /// <summary>
        /// Pressing Enter in each entry field moves focus along a fixed order: check number,
        /// receipt date, due date, amount, then account number.
        /// </summary>
        private void TShomare_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            
            if (e.KeyCode == Keys.Return)
            {
                 TDate_Daryaft_Chek.Focus();
            }
        }

        private void TDate_Daryaft_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TDate_Saresid_Chek.Focus();
            }
        }

        private void TDate_Saresid_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TMablagh_Chek.Focus();
            }
        }

        private void TMablagh_Chek_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+V and Ctrl+X are suppressed in the amount box, so pasted text cannot get past
            // the digit-only filter in KeyPress.
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Return)
            {
                TNumber_Hesab_Chek.Focus();
            }
        }

        private void TMablagh_Chek_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }

    }


}
