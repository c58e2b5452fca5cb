/*
 * Filters the grid of unused blank cheques as the user types, deletes the last status row of a
 * cheque's history along with its voucher, and validates the entered cheque before it is saved.
 * The filter refills DGBlank_Chek from tbl_D_Ch for the account chosen in cmbHesab. The delete
 * handler first runs a chain of guards, and any failing guard ends the click with a message. After
 * the guards it calls Chek_Values_To_Save when a payment document is being edited, rebuilds the
 * status radio buttons from what remains in dtOld_V_P_ch, deletes the database rows and finally
 * saves again through btnSave_Click. Shared fields such as dtSearch, rdoEnglish_Chek_Text and the
 * ID fields link these steps, so the order of calls inside the delete matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClassLayer;
using FarsiMessageBox;
using DorlaRex;
using System.Linq;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht_Chek1 : Form
    {
        /// <summary>
        /// Rebuilds the list of unused blank cheques for the selected account each time the search
        /// text changes. An empty search shows all of them, and any other text keeps only the
        /// numbers that contain it; for example, typing "12" matches cheque numbers 1200 and 5123.
        /// </summary>
        private void TN_Chek_Search_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes made while the form is still loading are ignored, so filling the box
                // from code does not start a query.
                if (First_Page_Load) return;
                if (TN_Chek_Search.Text.Trim() == "")
                {
                    // The query needs a selected account ID, so without a bound ValueMember or
                    // with an empty account text the grid keeps its current rows.
                    if (cmbHesab.ValueMember != null && cmbHesab.ValueMember != "" && cmbHesab.Text.Trim() != "")
                    {
                        // int.Parse throws if SelectedValue is null or is not a whole number, and
                        // that exception ends in the message box of the catch below.
                        dtBlank_Check = chek_class.select(@"select Number_Hesab AS Number_Hesab_DGBlank_Chek,Used_N_Ch,
                                                    N_Ch AS N_Ch_DGBlank_Chek,tbl_D_Ch.ID_tbl_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch AS ID_tbl_D_Ch_DGBlank_Chek,
                                                    tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                    from tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
								where Used_N_Ch='False' AND tbl_Hesab.ID_tbl_Hesab=" + int.Parse((cmbHesab.SelectedValue).ToString()));
                        // dtBlank_Check holds the freshly read rows and replaces the grid's
                        // previous data source.
                        DGBlank_Chek.DataSource = dtBlank_Check;
                        // The chosen cheque number is cleared because the refilled grid may no
                        // longer list the earlier choice.
                        TN_Chek.Text = "";
                    }
                }
                else if (TN_Chek_Search.Text.Trim() != "")
                {
                    if (cmbHesab.ValueMember != null && cmbHesab.ValueMember != "" && cmbHesab.Text.Trim() != "")
                    {
                        // This is the same query as the empty-search branch plus a LIKE filter.
                        // Single quotes in the typed text are doubled so the text stays inside the
                        // N'...' literal; for example, O'Neil becomes O''Neil.
                        dtBlank_Check = chek_class.select(@"select Number_Hesab AS Number_Hesab_DGBlank_Chek,Used_N_Ch,
                                                    N_Ch AS N_Ch_DGBlank_Chek,tbl_D_Ch.ID_tbl_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch AS ID_tbl_D_Ch_DGBlank_Chek,
                                                    tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab
                                                    from tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
								where Used_N_Ch='False' AND tbl_Hesab.ID_tbl_Hesab=" + int.Parse(cmbHesab.SelectedValue.ToString()) +
                                                    " and N_Ch LIKE N'%" + TN_Chek_Search.Text.Trim().Replace("'", "''") + "%'");
                        DGBlank_Chek.DataSource = dtBlank_Check;
                        TN_Chek.Text = "";
                    }

                }

            }
            catch (Exception ex)
            {
                // Any parse or database error is shown to the user, and the grid keeps whatever it
                // held before.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Deletes one status of the cheque when the delete column of the history grid is clicked.
        /// Guards run in a fixed order: only the last row may go, a row carried over from the
        /// previous fiscal year stays, and an opening-balance status stays while an opening voucher
        /// exists. Nothing is removed once the year or the profit and loss accounts are closed, and
        /// the first status stays when the form was opened from frmChek. Only after all guards pass
        /// are the voucher's files, lines and header, the status record and the grid row deleted.
        /// </summary>
        private void DGSabege_Chek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks have RowIndex -1, and an empty grid has nothing to delete.
                if (DGSabege_Chek.Rows.Count <= 0 || e.RowIndex < 0) return;
                // A delete starts only when the selected cell of the current row is in the clmDel
                // column; clicks on other columns do nothing.
                if (DGSabege_Chek["clmDel", DGSabege_Chek.CurrentRow.Index].Selected)
                {
                    DialogResult Result = MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (Result == DialogResult.No)
                    {
                        // With two or more rows, every row except the last is refused, while a
                        // one-row grid passes because its only row is also the last. For example,
                        // with 3 rows only index 2 can be deleted.
                        if (DGSabege_Chek.Rows.Count >= 2 && DGSabege_Chek.CurrentRow.Index != DGSabege_Chek.Rows.Count - 1)
                        {
                            MsgBox.ShowMessage(0, ".مجاز به حذف آخرین ردیف از سوابق چک می باشید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Trans_Frm_Old marks a status brought over from the previous fiscal year;
                        // the cell is converted through its text, so a null cell throws and lands
                        // in the catch.
                        if (Convert.ToBoolean(DGSabege_Chek["Trans_Frm_Old", DGSabege_Chek.CurrentRow.Index].Value.ToString()))
                        {
                            MsgBox.ShowMessage(0, "امکان حذف سابقه(وضعیت) انتخاب شده وجود ندارد، این سابقه از سال مالی گذشته انتقال یافته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // For a row flagged Use_AvalD_V_P_Ch, the delete is refused whenever any
                        // voucher of type Eftetahye exists in the current fiscal year.
                        if (Convert.ToBoolean(DGSabege_Chek["Use_AvalD_V_P_Ch", DGSabege_Chek.CurrentRow.Index].Value.ToString()))
                        {
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht_Chek");
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, "امکان حذف سابقه(وضعیت) انتخاب شده وجود ندارد، این سابقه در سند افتتاحیه به ثبت رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        // Any voucher of type Ekhtetamye in the current fiscal year means the year
                        // is closed, and the delete is refused for every row.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPardakht_Chek");
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Likewise, once a voucher of type Bastan_HesabHaye_Sod_Zyany exists, the
                        // delete is refused.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPardakht_Chek");
                        if (dtSearch.Rows.Count > 0)
                        {
                            MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // When the form was opened from frmChek, the first status (index 0) must
                        // stay.
                        if (Frm_Call_This_Page == "frmChek" && DGSabege_Chek.CurrentRow.Index == 0)
                        {
                            MsgBox.ShowMessage(0, "چک پرداختنی از صفحه چک فراخوانی شده است. امکان حذف اولین وضعیت چک امکان پذیر نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        // When an existing payment document is being edited, the delete ends with
                        // btnSave_Click, so the values on the form are validated first. A failed
                        // check stops here, before anything is removed.
                        if (ID_tbl_PA11 > 0 && !(Chek_Values_To_Save())) return;

                        // The voucher of the selected status is checked before anything is removed
                        // from the screen.
                        if (DGSabege_Chek.CurrentRow.Index > 0)
                        {
                            // Select_S11 is given the ID_tbl_S1 of the selected row; index 0 is
                            // skipped, and the later voucher delete skips it in the same way.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(DGSabege_Chek["ID_tbl_S1", DGSabege_Chek.CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht_Chek");
                            if (dtSearch.Rows.Count > 0)
                            {
                                // A voucher whose state is "دائم" has been finalized and blocks
                                // the delete.
                                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    MsgBox.ShowMessage(0, ".سند وضعیت چک انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                // Every voucher line must have been created by tbl_V_P_Ch1,
                                // because the voucher is deleted as a whole further down; a single
                                // line added by hand blocks the delete.
                                for (int i = 0; i < dtSearch.Rows.Count; i++)
                                {
                                    if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                                    {
                                        MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }
                            }
                        }

                        // The in-memory history loses the row first, so the last remaining row
                        // decides which statuses may be chosen next.
                        dtOld_V_P_ch.Rows.RemoveAt(DGSabege_Chek.CurrentRow.Index);

                        // With no row left, "rdoPas_Shode" drives the switch, but the else branch
                        // below then overrides it with the rdoPas_Nashode starting state.
                        if (dtOld_V_P_ch.Rows.Count <= 0) rdoEnglish_Chek_Text = "rdoPas_Shode";
                        else rdoEnglish_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString();
                        // Each case checks the button of the last remaining status and enables
                        // only the statuses allowed to follow it. For example, after rdoBargashti
                        // the rdoPas_Shode, rdoPas_Nashode, rdoBargashti and rdoTazmini buttons
                        // are enabled, while rdoNagdi and rdoBatel_Shode are not.
                        switch (rdoEnglish_Chek_Text)
                        {
                            case "rdoPas_Shode":
                                rdoPas_Shode.Checked = true;
                                rdoPas_Shode.Enabled = true;
                                rdoPas_Nashode.Enabled = false;
                                rdoBargashti.Enabled = false;
                                rdoNagdi.Enabled = false;
                                rdoBatel_Shode.Enabled = false;
                                rdoTazmini.Enabled = false;
                                break;
                            case "rdoPas_Nashode":
                                rdoPas_Nashode.Checked = true;
                                rdoPas_Shode.Enabled = true;
                                rdoPas_Nashode.Enabled = true;
                                rdoBargashti.Enabled = false;
                                rdoNagdi.Enabled = true;
                                rdoBatel_Shode.Enabled = false;
                                rdoTazmini.Enabled = true;
                                break;
                            case "rdoBargashti":
                                rdoBargashti.Checked = true;
                                rdoPas_Shode.Enabled = true;
                                rdoPas_Nashode.Enabled = true;
                                rdoBargashti.Enabled = true;
                                rdoNagdi.Enabled = false;
                                rdoBatel_Shode.Enabled = false;
                                rdoTazmini.Enabled = true;
                                break;
                            // rdoNagdi and rdoBatel_Shode each leave only their own button
                            // enabled, so no other status can be picked after them.
                            case "rdoNagdi":
                                rdoNagdi.Checked = true;
                                rdoPas_Shode.Enabled = false;
                                rdoPas_Nashode.Enabled = false;
                                rdoBargashti.Enabled = false;
                                rdoNagdi.Enabled = true;
                                rdoBatel_Shode.Enabled = false;
                                rdoTazmini.Enabled = false;
                                break;
                            case "rdoBatel_Shode":
                                rdoBatel_Shode.Checked = true;
                                rdoPas_Shode.Enabled = false;
                                rdoPas_Nashode.Enabled = false;
                                rdoBargashti.Enabled = false;
                                rdoNagdi.Enabled = false;
                                rdoBatel_Shode.Enabled = true;
                                rdoTazmini.Enabled = false;
                                break;
                            // After rdoTazmini, only rdoBargashti, rdoBatel_Shode and rdoTazmini
                            // stay available.
                            case "rdoTazmini":
                                rdoTazmini.Checked = true;
                                rdoPas_Shode.Enabled = false;
                                rdoPas_Nashode.Enabled = false;
                                rdoBargashti.Enabled = true;
                                rdoNagdi.Enabled = false;
                                rdoBatel_Shode.Enabled = true;
                                rdoTazmini.Enabled = true;
                                break;
                        }
                        // The status texts and the account name and code fields are restored from
                        // the last remaining history row, so the form shows the cheque as it stood
                        // before the deleted status.
                        if (dtOld_V_P_ch.Rows.Count > 0)
                        {
                            rdoEnglish_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoEnglish_V_P_Ch"].ToString();
                            rdoPersian_Chek_Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["rdoPersian_V_P_Ch"].ToString();
                            cmbName_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["Name_Hesab_Sarfasl"].ToString();
                            TCode_Hesab_Sarfasl_Tafsil_Pardakht_Chek.Text = dtOld_V_P_ch.Rows[dtOld_V_P_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_V_P_Ch"].ToString();
                        }
                        else
                        {
                            // With an empty history, the form returns to the rdoPas_Nashode
                            // starting state with only rdoTazmini enabled, replacing whatever the
                            // switch above set.
                            rdoEnglish_Chek_Text = "rdoPas_Nashode";
                            rdoPersian_Chek_Text = "پاس نشده";
                            // The handler is invoked directly, with null arguments, before Checked
                            // is set.
                            rdoPas_Nashode_CheckedChanged(null, null);
                            rdoPas_Nashode.Checked = true;
                            rdoPas_Shode.Enabled = false;
                            rdoPas_Nashode.Enabled = false;
                            rdoBargashti.Enabled = false;
                            rdoNagdi.Enabled = false;
                            rdoBatel_Shode.Enabled = false;
                            rdoTazmini.Enabled = true;
                        }
                        //------------------------------------------------------Del S1
                        if (DGSabege_Chek.CurrentRow.Index > 0)//The row status of cheque is not initial
                        {
                            // The voucher is read again by the ID_tbl_S1 of the selected grid row
                            // to get the ID used by the three deletes below.
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(DGSabege_Chek["ID_tbl_S1", DGSabege_Chek.CurrentRow.Index].Value.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht_Chek");
                            if (dtSearch.Rows.Count > 0)
                            {
                                //------------------------Delete file in folder file
                                files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                // Attached files are removed first, matched by the voucher ID
                                // together with the table type "tbl_S1".
                                files_S1_class._Typ_Tbl = "tbl_S1";
                                files_S1_class.delete_By_ID_Typ_tbl();
                                //------------------------Delete S2 Rows
                                s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                // Voucher lines are deleted before the S1 header, which goes last.
                                s2_class.Delete_By_ID_tbl_S1();
                                //------------------------Delete S1
                                s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[0]["ID_tbl_S1"].ToString());
                                s1_class.Delete();
                            }
                        }
                        //------------------------------------------------------Del V_P_S1
                        V_P_Ch_class._ID_tbl_V_P_Ch1 = long.Parse(DGSabege_Chek["ID_tbl_V_P_Ch1", DGSabege_Chek.CurrentRow.Index].Value.ToString());
                        // The status record is deleted by the ID_tbl_V_P_Ch1 of the selected grid
                        // row whether or not a voucher was found.
                        V_P_Ch_class.Delete();
                        //------------------------------------------------------
                        DataGridViewRow row = DGSabege_Chek.Rows[DGSabege_Chek.CurrentRow.Index];
                        // The grid row is removed only after the database deletes, since every
                        // read above takes its values from this row.
                        DGSabege_Chek.Rows.Remove(row);
                        //-----------------------------------------------------
                        if (ID_tbl_PA11 > 0)//Used Edit Mostanad_PA
                        {
                            // When a payment document is being edited, the form is saved right
                            // away with null arguments, so the stored document reflects the
                            // shortened history.
                            btnSave_Click(null, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure at any step shows its message and ends the click.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Validates the cheque entered on the form and returns true only when every check passes.
        /// The first failing check shows its message, usually puts the cursor in the offending box
        /// and returns false, so the user sees one problem at a time. Which date checks run depends
        /// on the history grid, and none run when its first row was carried over from the previous
        /// fiscal year. The method may also close the form when a stored record no longer matches
        /// its snapshot.
        /// </summary>
        private bool Chek_Values_To_Save()
        {
            try
            {
                // The amount and the cheque number are the required starred fields.
                if (TMablagh_Chek.Text.Trim() == "" || TN_Chek.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".قسمت های ستاره دار را تکمیل نمایید", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TMablagh_Chek.Focus();
                    TMablagh_Chek.SelectAll();
                    return false;
                }
                if (Convert.ToDouble(TMablagh_Chek.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".مبلغ چک نامعتبر می باشد", "هشدار ", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TMablagh_Chek.Focus();
                    TMablagh_Chek.SelectAll();
                    return false;
                }
                // If the history has rows and its first row came from the previous fiscal year,
                // the dates are not checked at all.
                if (DGSabege_Chek.Rows.Count > 0)
                {
                    if (!Convert.ToBoolean(DGSabege_Chek["Trans_Frm_Old", 0].Value.ToString()))
                    {
                        // The checks run in this order: the due date is valid, the payment date is
                        // valid, the payment date lies inside the fiscal year, and then the due
                        // date is compared with Date_PA1 and with the payment date.
                        if (!tarikh_shamsi.Check_Date(TDate_Saresid_Chek.Text))
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سررسید چک نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Saresid_Chek.Focus();
                            TDate_Saresid_Chek.SelectAll();
                            return false;
                        }
                        if (!tarikh_shamsi.Check_Date(TDate_Pardakht_Chek.Text))
                        {
                            MsgBox.ShowMessage(0, ".تاریخ پرداخت چک نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Pardakht_Chek.Focus();
                            TDate_Pardakht_Chek.SelectAll();
                            return false;
                        }
                        if (!tarikh_shamsi.Check_Date_With_SalMaly(TDate_Pardakht_Chek.Text))
                        {
                            MsgBox.ShowMessage(0, "!تاریخ پرداخت در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Pardakht_Chek.Focus();
                            TDate_Pardakht_Chek.SelectAll();
                            return false;
                        }
                        // The message for a false result says that the due date must not come
                        // before Date_PA1, the date of the payment document.
                        if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(TDate_Saresid_Chek.Text, Date_PA1))
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ پرداخت مربوط به رسید پرداخت کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Pardakht_Chek.Focus();
                            TDate_Pardakht_Chek.SelectAll();
                            return false;
                        }
                        if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(TDate_Saresid_Chek.Text, TDate_Pardakht_Chek.Text))
                        {
                            MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ پرداخت چک کوچکتر وارد شده باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            TDate_Pardakht_Chek.Focus();
                            TDate_Pardakht_Chek.SelectAll();
                            return false;
                        }
                    }
                }
                else if (DGSabege_Chek.Rows.Count <= 0)
                {
                    // With an empty history the same checks run, but the payment date is checked
                    // before the due date.
                    if (!tarikh_shamsi.Check_Date(TDate_Pardakht_Chek.Text))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ پرداخت وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TDate_Pardakht_Chek.Focus();
                        TDate_Pardakht_Chek.SelectAll();
                        return false;
                    }
                    if (!tarikh_shamsi.Check_Date_With_SalMaly(TDate_Pardakht_Chek.Text))
                    {
                        MsgBox.ShowMessage(0, "!تاریخ پرداخت در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TDate_Pardakht_Chek.Focus();
                        TDate_Pardakht_Chek.SelectAll();
                        return false;
                    }

                    if (!tarikh_shamsi.Check_Date(TDate_Saresid_Chek.Text))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ سررسید وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TDate_Saresid_Chek.Focus();
                        TDate_Saresid_Chek.SelectAll();
                        return false;
                    }
                    //--------------------------------------------
                    if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(TDate_Saresid_Chek.Text, Date_PA1))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ پرداخت مربوط به رسید پرداخت کوچکتر باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TDate_Pardakht_Chek.Focus();
                        TDate_Pardakht_Chek.SelectAll();
                        return false;
                    }
                    if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(TDate_Saresid_Chek.Text, TDate_Pardakht_Chek.Text))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ سررسید چک نباید از تاریخ پرداخت چک کوچکتر وارد شده باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        TDate_Pardakht_Chek.Focus();
                        TDate_Pardakht_Chek.SelectAll();
                        return false;
                    }
                }
                // Confirms that the blank cheque selected in DGBlank_Chek still exists in
                // tbl_D_Ch. A null CurrentRow or an ID that cannot be parsed throws and ends in
                // the catch.
                dtSearch = chek_class.select("select ID_tbl_D_Ch from tbl_D_Ch where ID_tbl_D_Ch="
                    + int.Parse(DGBlank_Chek["ID_tbl_D_Ch_DGBlank_Chek", DGBlank_Chek.CurrentRow.Index].Value.ToString()));
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".چک سفید انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    TN_Chek.Focus();
                    TN_Chek.SelectAll();
                    return false;
                }
                // rdoEnglish_Chek_Text holds the chosen status, and an empty string means none was
                // picked.
                if (rdoEnglish_Chek_Text == "")
                {
                    MsgBox.ShowMessage(0, ".وضعیتی باید برای چک انتخاب شود", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //---------------------------------چک بودن اطلاعات قبلی چک-
                if (ID_tbl_P_Ch11 > 0 && !(P_Ch_class.Chek_AllReady_Updated(dt_Old_Update_Check, ID_tbl_P_Ch11)))
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return false;
                }
                // The same snapshot test runs for the payment document being edited, using
                // dt_Old_Update_PA.
                if (ID_tbl_PA11 > 0)
                {
                    if (!PA_class.Chek_AllReady_Updated(dt_Old_Update_PA, ID_tbl_PA11))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return false;
                    }
                }
                // This line is reached only when every check above has passed.
                return true;

            }
            catch (Exception ex)
            {
                // An exception counts as a failed validation, so a caller that tests the result
                // never goes on after an error.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }

    }
}
