/*
 * Handles the cheque list and the cash-fund inputs of the payment form. Opening or editing a
 * cheque runs the modal frmPardakht_Chek1 dialog. The grid is then refilled or patched from
 * tbl_P_Ch1 and its latest tbl_V_P_Ch1 status. Deleting a cheque first checks its status documents
 * and then removes them, the cheque and its statuses. When ID_tbl_PA11 is above 0, a change first
 * calls PA_class.Chek_AllReady_Updated against the dt_Old_Update snapshot, and on false the form
 * closes unsaved; successful changes renew the stamp and the snapshot. The fund handlers format
 * amount boxes, move focus on Enter and test the chosen fund's balance before a payment is saved.
 */
using System;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        /// <summary>
        /// Adds a new cheque through frmPardakht_Chek1 (id 0 means a new cheque), then rebuilds the
        /// whole grid and the totals. The date check runs first, so no dialog opens for an invalid
        /// group payment date.
        /// </summary>
        private void btnAdd_Pardakht_Chek_Click(object sender, EventArgs e)
        {
            try
            {
                if (!tarikh_shamsi.Check_Date(txtDate_PA.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(
0
, ".تاریخ پرداخت گروهی نامعتبر می باشد"
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
                    // Focus and select the date so the user can retype it at once.
                    txtDate_PA.Focus();
                    txtDate_PA.SelectAll();
                    return;
                }

                // Only a saved payment (id above 0) has a last-update stamp to compare; a new
                // payment skips this.
                if (ID_tbl_PA11 > 0)
                {
                    // A false result sets Close_This_Page_Without_Update and closes the form
                    // instead of working on the payment.
                    if (!PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA11))
                    {
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return;
                    }
                }
                // The logged-in user id comes from the first row of GlobalVars.dtPermissionUser,
                // so that table must hold at least one row.
                var frm = new frmPardakht_Chek1
(
0
, ID_tbl_PA11
, txtDate_PA.Text
, int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString())
, chkUse_AvalD.Checked
, "frmPardakht1");
                // ShowDialog blocks, so the reload below sees whatever the dialog saved.
                frm.ShowDialog();
                if (ID_tbl_PA11 > 0)
                {
                    // Re-reads the stamp so this form's own change through the dialog is not
                    // mistaken for someone else's at the next comparison.
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly,"tbl_PA1", "frmPardakht1");
                }
                // The grid is rebuilt from scratch rather than patched, so rows deleted elsewhere
                // also disappear.
                DGChek.Rows.Clear();

                // The union brings back two sets: this user's cheques in this fiscal year that are
                // not yet attached to a payment (ID_tbl_PA1=0), and the cheques already attached
                // to this payment. For a new payment ID_tbl_PA11 is 0, so the second half is empty.
                dtSearch = P_Ch_class.select(@"select tbl_P_Ch1.ID_tbl_P_Ch1,
                                                    tbl_P_Ch1.Dt_S_P_Ch,
                                                    tbl_P_Ch1.M_P_Ch,
                                                    tbl_P_Ch1.Trans_Frm_Old_PCh,
                                                    tbl_Hesab.Number_Hesab,tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch,
                                                    tbl_D_Ch.N_Ch
                                                    from tbl_P_Ch1
											INNER JOIN tbl_D_Ch ON
											tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON
                                                    tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                    where  tbl_P_Ch1.ID_tbl_Users=" + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() + @" AND (ID_tbl_PA1=0) AND tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @"union
                                                    select tbl_P_Ch1.ID_tbl_P_Ch1,
                                                    tbl_P_Ch1.Dt_S_P_Ch,
                                                    tbl_P_Ch1.M_P_Ch,
                                                    tbl_P_Ch1.Trans_Frm_Old_PCh,
                                                    tbl_Hesab.Number_Hesab,tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch,
                                                    tbl_D_Ch.N_Ch
                                                    from tbl_P_Ch1
											INNER JOIN tbl_D_Ch ON
											tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON
                                                    tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                    where  tbl_P_Ch1.ID_tbl_PA1=" + ID_tbl_PA11.ToString() + " AND tbl_P_Ch1.ID_tbl_PA1<>0 AND tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + @"");

                // Each grid row is added with placeholder values and then filled by column name.
                // The seventh value is the delete icon that DGChek_CellClick reacts to.
                for (int rows = 0; rows < dtSearch.Rows.Count; rows++)
                {
                    DGChek.Rows.Add("", "", "", "", "", "", pictureDel.Image, "0", "0", "0", "0", "");
                    DGChek["N_Ch", rows].Value = dtSearch.Rows[rows]["N_Ch"].ToString();
                    DGChek["Number_Hesab", rows].Value = dtSearch.Rows[rows]["Number_Hesab"].ToString();
                    DGChek["M_P_Ch", rows].Value = dtSearch.Rows[rows]["M_P_Ch"].ToString();
                    DGChek["Dt_S_P_Ch", rows].Value = dtSearch.Rows[rows]["Dt_S_P_Ch"].ToString();
                    DGChek["ID_tbl_P_Ch1", rows].Value = dtSearch.Rows[rows]["ID_tbl_P_Ch1"].ToString();
                    DGChek["ID_tbl_D_Ch", rows].Value = dtSearch.Rows[rows]["ID_tbl_D_Ch"].ToString();
                    DGChek["Code_Hesab_Sarfasl_Tafsil_Hesab", rows].Value = dtSearch.Rows[rows]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    DGChek["Trans_Frm_Old_PCh", rows].Value = dtSearch.Rows[rows]["Trans_Frm_Old_PCh"].ToString();
                    // Ordering by ID_tbl_V_P_Ch1 descending puts the newest status first. Row 0 is
                    // read below, so a cheque with no status row throws, and the catch reports it.
                    dtSearch1 = P_Ch_class.select(@"select rdoPersian_V_P_Ch from tbl_V_P_Ch1 
                                                               where ID_tbl_P_Ch1=" + long.Parse(dtSearch.Rows[rows]["ID_tbl_P_Ch1"].ToString()).ToString() + " order by ID_tbl_V_P_Ch1 desc");
                    DGChek["rdoPersian_V_P_Ch", rows].Value = dtSearch1.Rows[0]["rdoPersian_V_P_Ch"].ToString();
                }

                // Both totals are rebuilt after every reload of the grid.
                Calculate_J_PA();
                Calculate_Ras_Check();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(
0
, ex.Message
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
            }
        }
        /// <summary>
        /// Deletes a cheque when its delete-icon cell is clicked, after confirmation. All blocking
        /// checks run before anything is deleted, so a refusal leaves the database unchanged.
        /// </summary>
        private void DGChek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks (RowIndex -1) and an empty grid are ignored.
                if (DGChek.Rows.Count <= 0 || e.RowIndex < 0)
                    return;
                // Only the delete column starts deletion; any other cell leaves the data
                // unchanged.
                if (DGChek["clmDel_DGChek", DGChek.CurrentRow.Index].Selected)
                {
                    DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(
0
, "چک انتخاب شده به همراه تمامی وضعیت هایش و سند های مربوط به آنها حذف می شود، آیا مطمئن هستید؟"
, "پرســـش؟"
, "خیر"
, "بله"
, "انصراف"
, MessageBoxButtons.YesNo
, MessageBoxIcon.Question
, MessageBoxDefaultButton.Button2
, MessageBoxOptions.RightAlign
);
                    // Deletion runs on a DialogResult.No result from the custom box. Any other
                    // result only recalculates the totals in the else branch.
                    if (dr == DialogResult.No)
                    {
                        // Cheques carried over from the previous fiscal year are never deleted
                        // here.
                        if (Convert.ToBoolean(DGChek["Trans_Frm_Old_PCh", DGChek.CurrentRow.Index].Value.ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(
0
, "امکان حذف چک وجود ندارد، چک از سال مالی گذشته انتقال یافته است"
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
                            return;
                        }
                        //چک کردن چک های استفاده شده در سند افتتاحیه و عدم اجازه حذف آنها
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly,"AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                        // If any opening document exists in this fiscal year and chkUse_AvalD is
                        // checked, deletion is refused. That covers every cheque, not only the
                        // clicked one.
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (chkUse_AvalD.Checked)//یعنی اگر جائی هم بخواهد استفاده شود
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف چک وجود ندارد، چک در سند افتتاحیه استفاده شده است",
                                    "خطا", 
                                    "تایید",
                                    "بله", 
                                    "انصراف",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, 
                                    MessageBoxOptions.RightAlign);
                                return;
                            }
                        }

                        // The stale-data check comes after the cheap local checks and before any
                        // query that changes data.
                        if (ID_tbl_PA11 > 0)
                        {
                            if (!PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA11))
                            {
                                Close_This_Page_Without_Update = "Close_Without_Update";
                                Close();
                                return;
                            }
                        }

                        //چک کردن و حذف سند وضعیت چک
                        dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + long.Parse(DGChek["ID_tbl_P_Ch1", DGChek.CurrentRow.Index].Value.ToString()).ToString());

                        //اگر سند دریافت نباشد
                        if (dtSearch.Rows.Count > 1)
                        {
                            for (int aa = 1; aa < dtSearch.Rows.Count; aa++)
                            {
                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(dtSearch.Rows[aa]["ID_tbl_S1"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                                // A document whose Vazyat_S1 matches this fixed value blocks the
                                // whole deletion. Otherwise every one of its lines must have been
                                // created by tbl_V_P_Ch1, and a single hand-added line also blocks
                                // it.
                                if (dtSearch1.Rows.Count > 0 && dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    FarsiMessageBox.MsgBox.ShowMessage(0, "سند وضعیت چک قطعی شده است، امکان حذف وجود ندارد",
                                         "!خطا"
                                         , "تایید"
                                         , "بله"
                                         , "انصراف"
                                         , MessageBoxButtons.OK
                                         , MessageBoxIcon.Warning
                                         , MessageBoxDefaultButton.Button1
                                         , MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    for (int aaa = 0; aaa < dtSearch1.Rows.Count; aaa++)
                                    {
                                        if (dtSearch1.Rows[aaa]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                                        {
                                            FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است",
                                                 "!خطا"
                                                 , "تایید"
                                                 , "بله"
                                                 , "انصراف"
                                                 , MessageBoxButtons.OK
                                                 , MessageBoxIcon.Warning
                                                 , MessageBoxDefaultButton.Button1
                                                 , MessageBoxOptions.RightAlign);
                                            return;
                                        }
                                    }
                                }
                            }

                        }
                        // Deletes each later status document: attached files first, then its S2
                        // lines, then the S1 header. Child rows go before their header.
                        for (int rows = 1; rows < dtSearch.Rows.Count; rows++)
                        {
                            files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[rows]["ID_tbl_S1"].ToString());
                            files_S1_class._Typ_Tbl = "tbl_S1";
                            files_S1_class.delete_By_ID_Typ_tbl();

                            s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[rows]["ID_tbl_S1"].ToString());
                            s2_class.Delete_By_ID_tbl_S1();

                            s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[rows]["ID_tbl_S1"].ToString());
                            s1_class.Delete();
                        }

                        //فعال کردن دسترسی دوباره به چک در انی که پرداخت می شود
                        chek_class._ID_tbl_D_Ch = int.Parse(DGChek["ID_tbl_D_Ch", DGChek.CurrentRow.Index].Value.ToString());
                        chek_class._Used_N_Ch = false;
                        chek_class.Update_Used_N_Ch();

                        //حذف وضعیت چک
                        V_P_Ch_class._ID_tbl_P_Ch1 = long.Parse(DGChek["ID_tbl_P_Ch1", DGChek.CurrentRow.Index].Value.ToString());
                        V_P_Ch_class.Delete_By_ID_tbl_P_Ch1();

                        //حدف چک
                        P_Ch_class._ID_tbl_P_Ch1 = long.Parse(DGChek["ID_tbl_P_Ch1", DGChek.CurrentRow.Index].Value.ToString());
                        P_Ch_class.Delete();

                        // The grid row goes only after the database deletes succeed. A failure
                        // above jumps to the catch and leaves the row in place.
                        var row = DGChek.Rows[DGChek.CurrentRow.Index];
                        DGChek.Rows.Remove(row);

                        //آخرین بروز رسانی در صورتی که این متد از تعریف پرداخت باز شده باشد
                        if (ID_tbl_PA11 > 0)
                        {
                            // Stamps the payment with the current Shamsi date and time. The
                            // snapshot is then re-read, so this form's own deletion does not trip
                            // its next stale check.
                            PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                            PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            PA_class._ID_tbl_PA1 = ID_tbl_PA11;
                            PA_class.Update_LastUp();

                            dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA11, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA1", "frmPardakht1");
                        }

                        // The totals are worked out again before returning.
                        Calculate_J_PA();
                        Calculate_Ras_Check();
                        return;
                    }
                    else
                    {
                        Calculate_J_PA();
                        Calculate_Ras_Check();
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(
0
, ex.Message
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
            }
        }
        /// <summary>
        /// Opens the double-clicked cheque in frmPardakht_Chek1 for editing. Afterwards the
        /// dialog's changes are copied into that one grid row, without reloading the whole grid.
        /// </summary>
        private void DGChek_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (DGChek.Rows.Count <= 0 || e.RowIndex < 0)
                    return;
                // A row whose ID_tbl_P_Ch1 is 0 skips the dialog and the refresh. The stamp update
                // and totals below still run for it.
                if (long.Parse(DGChek["ID_tbl_P_Ch1", DGChek.CurrentRow.Index].Value.ToString()) != 0)
                {
                    // Confirms the cheque still exists, since another form may have deleted it
                    // after the grid was loaded.
                    dtSearch = P_Ch_class.select(@"select ID_tbl_P_Ch1 from tbl_P_Ch1 where ID_tbl_P_Ch1=" + long.Parse(DGChek["ID_tbl_P_Ch1", DGChek.CurrentRow.Index].Value.ToString()));
                    if (dtSearch.Rows.Count == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".چک توسط فرم دیگری حذف شده است",
                             "خطا"
                             , "تایید"
                             , "بله"
                             , "انصراف"
                             , MessageBoxButtons.OK
                             , MessageBoxIcon.Warning
                             , MessageBoxDefaultButton.Button1
                             , MessageBoxOptions.RightAlign);
                        return;
                    }
                    if (ID_tbl_PA11 > 0)
                    {
                        if (!PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA11))
                        {
                            Close_This_Page_Without_Update = "Close_Without_Update";
                            Close();
                            return;
                        }
                    }
                    var frm = new frmPardakht_Chek1
(
long.Parse(DGChek["ID_tbl_P_Ch1", DGChek.CurrentRow.Index].Value.ToString()),
ID_tbl_PA11,
txtDate_PA.Text,
int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()),
chkUse_AvalD.Checked, "frmPardakht1");
                    frm.ShowDialog();

                    // Only the amount, the date and the latest status are refreshed; the other
                    // columns keep their loaded values.
                    dtSearch = P_Ch_class.select(@"select tbl_P_Ch1.ID_tbl_P_Ch1,tbl_P_Ch1.Dt_S_P_Ch,tbl_P_Ch1.M_P_Ch
                                                from tbl_P_Ch1
											INNER JOIN tbl_D_Ch ON tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                where ID_tbl_P_Ch1=" + long.Parse(DGChek["ID_tbl_P_Ch1", DGChek.CurrentRow.Index].Value.ToString()));
                    DGChek["M_P_Ch", DGChek.CurrentRow.Index].Value = dtSearch.Rows[0]["M_P_Ch"].ToString();
                    DGChek["Dt_S_P_Ch", DGChek.CurrentRow.Index].Value = dtSearch.Rows[0]["Dt_S_P_Ch"].ToString();
                    // The newest status is taken from row 0, as in the list reload, so at least
                    // one status row is expected.
                    dtSearch1 = P_Ch_class.select(@"select rdoPersian_V_P_Ch from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + long.Parse(dtSearch.Rows[0]["ID_tbl_P_Ch1"].ToString()) + " order by ID_tbl_V_P_Ch1 desc");
                    DGChek["rdoPersian_V_P_Ch", DGChek.CurrentRow.Index].Value = dtSearch1.Rows[0]["rdoPersian_V_P_Ch"].ToString();
                }
                // For a saved payment, the last-update stamp is renewed even if the dialog changed
                // nothing.
                if (ID_tbl_PA11 > 0)
                {
                    PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    PA_class._ID_tbl_PA1 = ID_tbl_PA11;
                    PA_class.Update_LastUp();
                    Load_dt();
                }
                Calculate_J_PA();
                Calculate_Ras_Check();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(
0
, ex.Message
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
            }
        }
        /// <summary>
        /// Runs for every cell that is painted. It writes the 1-based row number into column 0 and
        /// shows the amount column with thousands separators.
        /// </summary>
        private void DGChek_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Setting the value here renumbers rows on repaint, so the numbers stay correct
                // after a row is removed.
                DGChek.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);
                // Only the M_P_Ch column is reformatted; other cells keep their raw text.
                if (e.ColumnIndex == DGChek["M_P_Ch", e.RowIndex].ColumnIndex)
                    if (e.RowIndex != DGChek.NewRowIndex)
                    {
                        if (e.Value != null && e.Value.ToString() != string.Empty)
                        {
                            double val = double.Parse(e.Value.ToString());
                            // For example, 1500000 shows as 1,500,000 under a culture that uses
                            // comma separators. Only the displayed value changes; the cell keeps
                            // the raw number.
                            e.Value = val.ToString("#,##0");
                        }
                    }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(
0
, ex.Message
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
            }
        }
        /// <summary>
        /// Keeps the cheque total box formatted. Assigning Text re-enters this handler, but the
        /// formatted text parses back to the same number, so the second pass settles.
        /// </summary>
        private void T_J_PA_Chek_TextChanged(object sender, EventArgs e)
        {
            if (T_J_PA_Chek.Text != string.Empty)
            {
                // Commas are stripped before parsing, so "1,234,567" and "1234567" both end as
                // "1,234,567".
                T_J_PA_Chek.Text = double.Parse(T_J_PA_Chek.Text.Replace(",", "")).ToString("#,0");
                // Reassigning Text moves the caret to the start, so it is put back at the end.
                T_J_PA_Chek.Select(T_J_PA_Chek.TextLength, 0);
            }
            else
                T_J_PA_Chek.Text = "0";
        }
        #region Sandog
        /// <summary>
        /// Fills the fund combo from tbl_Sandog, showing Name_Sandog and using ID_tbl_Sandog as the
        /// value. It preselects the first fund when there is one.
        /// </summary>
        private void Load_cmb_Sandog()
        {
            try
            {
                dtSandog = sarfasl_class.select(@"select Name_Sandog,ID_tbl_Sandog from tbl_Sandog");
                cmbSandog.DataSource = dtSandog;
                cmbSandog.DisplayMember = "Name_Sandog";
                cmbSandog.ValueMember = "ID_tbl_Sandog";
                if (cmbSandog.Items.Count > 0)
                    cmbSandog.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(
0
, ex.Message
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
            }
        }
        private void btnAdd_Sandog_Click(object sender, EventArgs e)
        {
            // The shared GlobalVars.Update_Action is reset first. The list then reloads only if
            // frmSandog sets it to "ok" while it is open.
            GlobalVars.Update_Action = "cancel";
            var frm = new EvlaLix.Etelaate_Paye.frmSandog(0);
            frm.ShowDialog();
            if (GlobalVars.Update_Action == "ok")
                Load_cmb_Sandog();
        }
        /// <summary>
        /// Blocks Ctrl+V and Ctrl+X, since pasting would bypass the digit-only filter in KeyPress.
        /// Enter moves on to the fund combo.
        /// </summary>
        private void T_Mablag_From_S_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter)
            {
                cmbSandog.Focus();
            }
        }
        /// <summary>
        /// Accepts digits 0-9 and Backspace (character 8); every other key is dropped.
        /// </summary>
        private void T_Mablag_From_S_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
                e.Handled = false;
            else
                e.Handled = true;
        }
        /// <summary>
        /// Reformats the amount taken from the fund and recalculates the payment total on every
        /// change. An empty box becomes "0".
        /// </summary>
        private void T_Mablag_From_S_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (T_Mablag_From_S.Text != string.Empty)
                {
                    T_Mablag_From_S.Text = double.Parse(T_Mablag_From_S.Text.Replace(",", "")).ToString("#,0");
                    T_Mablag_From_S.Select(T_Mablag_From_S.TextLength, 0);
                }
                else
                    T_Mablag_From_S.Text = "0";
                Calculate_J_PA();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(
0
, ex.Message
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
                // If parsing fails, the box is reset to "0". That assignment re-enters this
                // handler and recalculates the total from zero.
                T_Mablag_From_S.Text = "0";
            }
        }
        /// <summary>
        /// Same formatting as the other amount boxes, but with the N0 format, which also groups
        /// digits, e.g. 2500000 becomes 2,500,000 under a comma culture.
        /// </summary>
        private void T_J_PA_S_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (T_J_PA_S.Text != string.Empty)
                {
                    string Temp = T_J_PA_S.Text.Replace(",", "").Trim();
                    T_J_PA_S.Text = string.Format("{0:N0}", double.Parse(Temp.Replace(",", "")));
                    T_J_PA_S.Select(T_J_PA_S.TextLength, 0);
                }
                else
                    T_J_PA_S.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(
0
, ex.Message
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
                // A value that cannot be parsed is replaced by "0", which then formats cleanly.
                T_J_PA_S.Text = "0";
            }
        }

        /// <summary>
        /// Enter moves from the fund combo to TN_R_S, and Enter there moves back, so the two fields
        /// loop.
        /// </summary>
        private void cmbSandog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                TN_R_S.Focus();
            }
        }
        private void TN_R_S_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbSandog.Focus();
            }
        }
        /// <summary>
        /// Enter on the date box opens the second tab of tabControl2.
        /// </summary>
        private void TDate_Pardakht_Be_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tabControl2.SelectedIndex = 1;
            }
        }
        /// <summary>
        /// Enter here opens the third tab of tabControl2.
        /// </summary>
        private void txtDC_Frm_Sandog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                tabControl2.SelectedIndex = 2;
        }
        /// <summary>
        /// Decides whether paying from the selected fund may go ahead. It returns true when no fund
        /// is selected or the amount is 0. The remaining balance is left in the shared Tempp field,
        /// which is 0 when no check ran.
        /// </summary>
        private bool Check_Mnd_Sandog_When_Sabt_Pardakht()
        {
            Tempp = 0;
            try
            {
                if (cmbSandog.SelectedValue != null)
                {
                    if (double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", "")) > 0)
                    {
                        // Reads the fund's current balance (Mnd) and its Alw_To_Mnus flag for this
                        // fiscal year.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Sandog", "Select2", int.Parse(cmbSandog.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,"", "frmPardakht1");
                        //محاسبه مجدد مانده صندوق
                        Tempp = Convert.ToDouble(dtSearch.Rows[0]["Mnd"].ToString()) - double.Parse(T_Mablag_From_S.Text.Trim().Replace(",", ""));
                        // For example, Mnd 500,000 minus an amount of 700,000 gives Tempp
                        // -200,000. Without the negative-balance permission this returns false
                        // after the warning.
                        if (Tempp < 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(
0
, "مانده صندوق منفی خواهد شد، و صندوق اجازه موجودی منفی را ندارد"
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
                            return false;
                        }
                        else if (Tempp < 0 && Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                        {
                            // When the fund may go negative, the user is asked. A Yes result
                            // returns false; any other result falls through to true.
                            DialogResult dr = FarsiMessageBox.MsgBox.ShowMessage(
0
, "مانده صندوق منفی خواهد شد، و صندوق اجازه موجودی منفی را دارد. آیا مایل به ادامه عملیات می باشید"
, "پرســــــش؟"
, "خیر"
, "بله"
, "انصراف"
, MessageBoxButtons.YesNo
, MessageBoxIcon.Question
, MessageBoxDefaultButton.Button2
, MessageBoxOptions.RightAlign
);
                            if (dr == DialogResult.Yes)
                                return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(
0
, ex.Message
, "خطا"
, "تایید"
, "بله"
, "انصراف"
, MessageBoxButtons.OK
, MessageBoxIcon.Warning
, MessageBoxDefaultButton.Button1
, MessageBoxOptions.RightAlign
);
                // Any failure, such as an unparsable amount or no row for the fund, counts as not
                // allowed.
                return false;
            }
        }
        #endregion Sandog
    }
}
