/*
 * Handles the materials grid (dgMavad) and the cost grid (dgHaz) of the custom send-to-production
 * form. It formats numbers in both grids and in the cost amount textbox, and provides two checks
 * that return false after showing a message. Check_Mavad validates the warehouse and every
 * material row against the database. Check_Mnd_Kala compares each material's requested quantity
 * with warehouse stock. The form fields dtSearch and dtSearch1 are overwritten by most queries
 * here, and Check_Mnd_Kala rebuilds Tedad_Radif_Str on each call. The cost handlers open the cost
 * dialog modally, then rebuild dgHaz from the database and recalculate totals through Calc_Haz.
 */
#region using...

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using FarsiMessageBox;
using ClassLayer;
using DataLayer;

#endregion

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld_Sofaresh : Form
    {
        #region Methods

        /// <summary>
        /// Runs for every cell the materials grid paints. It rewrites the row number and turns
        /// stored numeric text into display text according to which column is being painted; the
        /// underlying cell value is left as it was.
        /// </summary>
        private void dgMavad_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // Column 0 is rewritten with the 1-based position on every paint. Row index 0
                // shows 1, so numbering follows the current order after rows are added or removed.
                dgMavad.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);

                // Unit price and amount get thousands separators with no decimals. For example,
                // 1234567.8 is shown as "1,234,568".
                if (e.ColumnIndex == dgMavad["Fi", e.RowIndex].ColumnIndex || e.ColumnIndex == dgMavad["Mablagh", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != String.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }

                // Values, quantity and the stock-to-date column show up to four decimals without
                // trailing zeros. For example, 2.50000 is shown as "2.5" and 0.123456 as "0.1235".
                if (e.ColumnIndex == dgMavad["V_Asl", e.RowIndex].ColumnIndex || e.ColumnIndex == dgMavad["V_Fare", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dgMavad["Tedad", e.RowIndex].ColumnIndex || e.ColumnIndex == dgMavad["Mnd_Kala_Ta_Tarikh_Jary", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != String.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("0.####");
                }

                // Increase and decrease percentages keep at most two decimals. For example, 7.5
                // stays "7.5" and 10 shows as "10".
                if (e.ColumnIndex == dgMavad["Drsd_Afzayesh", e.RowIndex].ColumnIndex || e.ColumnIndex == dgMavad["Drsd_Kahesh", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != String.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("0.##");
                }
            }
            catch (Exception ex)
            {
                // Text that double.Parse rejects lands here. The row's value, quantity and percent
                // cells are reset to "0" so the next paint can format them.
                dgMavad["V_Asl", e.RowIndex].Value = "0";
                dgMavad["V_Fare", e.RowIndex].Value = "0";
                dgMavad["Tedad", e.RowIndex].Value = "0";
                dgMavad["Drsd_Afzayesh", e.RowIndex].Value = "0";
                dgMavad["Drsd_Kahesh", e.RowIndex].Value = "0";

                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Keeps the finished-cost amount box showing a whole number with thousands separators
        /// while the user types.
        /// </summary>
        private void txtMablagh_Bahaye_Tamam_Shode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMablagh_Bahaye_Tamam_Shode.Text != string.Empty)
                {
                    // Existing commas are removed before parsing, so already-formatted text can be
                    // formatted again. For example, typing a digit after "1,234" gives "12345",
                    // which becomes "12,345". Non-numeric input throws and is reported by the
                    // catch.
                    txtMablagh_Bahaye_Tamam_Shode.Text = double.Parse(txtMablagh_Bahaye_Tamam_Shode.Text.Trim().Replace(",", "")).ToString("#,0");
                    // Reassigning Text moves the caret, so it is put back at the end to let typing
                    // continue naturally.
                    txtMablagh_Bahaye_Tamam_Shode.Select(txtMablagh_Bahaye_Tamam_Shode.TextLength, 0);
                }
                else
                    txtMablagh_Bahaye_Tamam_Shode.Text = "0";
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// بررسی وجود همه مواد لازم برای ارسال به تولید
        /// </summary>
        private bool Check_Mavad()
        {
            // The checks run in a fixed order and stop at the first failure. Any exception, such
            // as a null or non-numeric cell, is shown by the catch and the method returns false.
            try
            {
                if (dgMavad.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".هیچ گونه موادی برای ارسال به تولید وارد نشده است", "خطا");
                    return false;
                }

                Int32 i = 0;

                // A warehouse must be chosen, meaning the combo has a ValueMember and non-blank
                // text, before any row is checked.
                if ((cmbAnbar_Mavad.ValueMember == null || cmbAnbar_Mavad.ValueMember == "") || cmbAnbar_Mavad.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".انبار انتخاب نشده است", "خطا");
                    cmbAnbar_Mavad.Focus();
                    cmbAnbar_Mavad.SelectAll();
                    return false;
                }
                else
                {
                    // Confirms the chosen warehouse still exists in tbl_Anbar. A non-numeric
                    // SelectedValue makes int.Parse throw, which ends in the catch.
                    dtSearch = Send_sofaresh_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".انبار مواد انتخاب شده توسط فرم دیگری حذف شده است", "خطا");
                        cmbAnbar_Mavad.Focus();
                        cmbAnbar_Mavad.SelectAll();
                        return false;
                    }
                }

                // First pass over the rows: a product, an existing product record, a unit and a
                // positive quantity are each required. The first offending row is reported by its
                // 1-based number and selected.
                for (i = 0; i < dgMavad.Rows.Count; i++)
                {
                    // A product ID of 0 counts as "no product chosen", just like a blank name.
                    if (dgMavad["Name_Kala", i].Value.ToString().Trim() == "" || long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()) == 0)
                    {
                        MsgBox.ShowMessage(0, ".کالا در ردیف " + (i + 1).ToString() + " انتخاب نشده است ", "خطا");
                        dgMavad.Focus();
                        dgMavad.Rows[i].Selected = true;
                        return false;
                    }

                    // Re-queries each product so that a product removed elsewhere after being
                    // picked is caught before sending.
                    dtSearch = Send_sofaresh_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + dgMavad["ID_tbl_Kala", i].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".کالای انتخاب شده در ردیف " + (i + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا");
                        return false;
                    }

                    // A unit ID of 0 or less, or a missing or blank unit name, fails the row.
                    if (long.Parse(dgMavad["ID_tblVahede_Kala", i].Value.ToString().Trim()) <= 0 || dgMavad["Vahede_Name", i].Value == null ||
                        dgMavad["Vahede_Name", i].Value.ToString().Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".واحد سنجش در ردیف " + (i + 1).ToString() + " انتخاب نشده است ", "خطا");
                        dgMavad.Focus();
                        dgMavad.Rows[i].Selected = true;
                        return false;
                    }

                    // The quantity must be strictly positive, so 0 or a negative value fails.
                    if (double.Parse(dgMavad["Tedad", i].Value.ToString().Trim()) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا");
                        dgMavad.Focus();
                        dgMavad.Rows[i].Selected = true;
                        return false;
                    }
                }

                // Second pass, which runs only after every row passed the first: each product must
                // be linked to the chosen warehouse.
                for (i = 0; i < dgMavad.Rows.Count; i++)
                {
                    bool status1 = false;

                    dtSearch = Send_sofaresh_class.select("select ID_tbl_AnbarHa from tbl_Kala where ID_tbl_Kala=" + dgMavad["ID_tbl_Kala", i].Value.ToString());

                    // Rows[0] exists here, because the first pass already returned false for any
                    // product not found in tbl_Kala. ID_tbl_AnbarHa holds warehouse IDs joined by
                    // '-'.
                    string[] Str_ID_Anbar_Mkz = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');

                    status1 = false;
                    // Looks for the chosen warehouse ID among the split parts. For example,
                    // "3-7-12" with warehouse 7 selected matches on the second part. A part that
                    // is not an integer makes int.Parse throw, and the check fails through the
                    // catch.
                    for(int l=0;l<Str_ID_Anbar_Mkz.Length;l++)
                    {
                        if (int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()) == int.Parse(Str_ID_Anbar_Mkz[l]))
                        {
                            status1 = true;
                            break;
                        }
                    }

                    if (status1 == false)
                    {
                        MsgBox.ShowMessage(0, " کالای انتخاب شده به عنوان مواد در ردیف " + (i + 1).ToString() + " با انبار انتخاب شده برای مواد، مرتبط نیست ", "خطا");
                        return false;
                    }
                }

                // Reached only when every row passed both passes.
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
                return false;
            }
        }

        /// <summary>
        /// Two passes over the materials grid. The first refreshes each row's current stock and
        /// records its quantity in Tedad_Radif_Str. The second checks stock for any material whose
        /// total requested quantity exceeds that stock, first up to the document date and then for
        /// the whole fiscal year. Rows whose Spnd_tbl_F is true are skipped in both passes.
        /// </summary>
        private bool Check_Mnd_Kala()
        {
            try
            {
                // An empty grid has nothing to check, so it passes.
                if (dgMavad.Rows.Count <= 0)
                    return true;

                int i = 0;
                String Cond = "";
                double Sum = 0;
                String StrLst = "";

                // A fresh zeroed array, one slot per row, is allocated on each call. Rows skipped
                // below keep 0, so they add nothing to a material's total in the second pass.
                Tedad_Radif_Str = new double[dgMavad.Rows.Count];

                if ((cmbAnbar_Mavad.ValueMember == null || cmbAnbar_Mavad.ValueMember == "") || cmbAnbar_Mavad.Text.Trim() == "")
                {
                    // With no warehouse chosen, i is still 0, so only the first row's stock cell
                    // is set to "0" and Tedad_Radif_Str stays all zeros.
                    dgMavad["Mnd_Kala_Ta_Tarikh_Jary", i].Value = "0";
                }
                else
                {
                    for (i = 0; i < dgMavad.Rows.Count; i++)
                    {
                        if (Convert.ToBoolean(dgMavad["Spnd_tbl_F", i].Value.ToString()))
                            continue;

                        #region **************************       جدید          ************************

                        if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                        {
                            // Fetches the product's current stock in the chosen warehouse for the
                            // active fiscal year. The result is written into the row's stock
                            // column, which the second pass reads back.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()),
                                                                                             int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                                                                             "one", "@frmSend_Tld_Sofaresh");

                            dgMavad["Mnd_Kala_Ta_Tarikh_Jary", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();

                            // Because the slot was just zeroed, += simply stores this row's
                            // quantity.
                            Tedad_Radif_Str[i] += (double.Parse(dgMavad["Tedad", i].Value.ToString().Trim()));
                        }
                        else
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()),
                                                                                             int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                                                                             "one", "@frmSend_Tld_Sofaresh");

                            dgMavad["Mnd_Kala_Ta_Tarikh_Jary", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();

                            Tedad_Radif_Str[i] += (double.Parse(dgMavad["Tedad", i].Value.ToString().Trim()));
                        }

                        #endregion                      
                    }
                }

                for (i = 0; i < dgMavad.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dgMavad["Spnd_tbl_F", i].Value.ToString()))
                        continue;

                    // A row is checked further only when its current stock is below the quantity
                    // that all rows of its material request. The comparison further down uses Sum,
                    // that material's net demand across all rows.
                    if (double.Parse(dgMavad["Mnd_Kala_Ta_Tarikh_Jary", i].Value.ToString()) < dgMavad.Rows.Cast<DataGridViewRow>().Where(r => long.Parse(r.Cells["ID_tbl_Kala"].Value.ToString().Trim()) == long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim())).Sum(r => Tedad_Radif_Str[r.Index]))
                    {
                        // A row linked to a saved record (ID_tbl_F_Aglm > 0) is compared with the
                        // quantity stored for that record.
                        if (long.Parse(dgMavad["ID_tbl_F_Aglm", i].Value.ToString()) > 0)
                        {
                            dtSearch = s1_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + dgMavad["ID_tbl_F_Aglm", i].Value.ToString());

                            // If the saved quantity is at least the current one, this row asks for
                            // no extra stock and is skipped. For example, saved 10 and now 8 means
                            // no new demand.
                            if (double.Parse(dtSearch.Rows[0]["Tedad"].ToString()) >= Tedad_Radif_Str[i])
                                continue;
                        }

                        // Sum is rebuilt for each shortfall row as the net extra demand of its
                        // material across all rows.
                        Sum = 0;
                        StrLst = "";

                        // For a linked row, only the change from its saved quantity counts; for an
                        // unlinked row, the full quantity counts. For example, suppose row 1 is
                        // linked with saved 10 and current 15, giving +5, and row 3 is unlinked
                        // with 4, giving +4; then Sum is 9. Had row 1 dropped to 8, it would
                        // contribute -2, and Sum would be 2.
                        for (int j = 0; j < dgMavad.Rows.Count; j++)
                        {
                            if (long.Parse(dgMavad["ID_tbl_Kala", j].Value.ToString().Trim()) == long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()))
                            {
                                if (long.Parse(dgMavad["ID_tbl_F_Aglm", j].Value.ToString().Trim()) > 0)
                                {
                                    dtSearch1 = Aglam_Factor_class.select("select Tedad from tbl_F_Aglm where ID_tbl_F_Aglm=" + dgMavad["ID_tbl_F_Aglm", j].Value.ToString().Trim());

                                    if (Tedad_Radif_Str[j] > double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                        Sum += (Tedad_Radif_Str[j] - double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()));
                                    else if (Tedad_Radif_Str[j] < double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()))
                                        Sum -= (double.Parse(dtSearch1.Rows[0]["Tedad"].ToString()) - Tedad_Radif_Str[j]);
                                }
                                else
                                {
                                    Sum += Tedad_Radif_Str[j];
                                }
                            }
                        }

                        #region **************************  تا تاریخ ارسال به تولید جاری ******************

                        // Cond first holds the quoted range from the fiscal-year start to the
                        // document date in txtDt_Begin. It is appended to the form tag as the last
                        // procedure argument, and is later reused for the message text.
                        Cond = ("'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + txtDt_Begin.Text + "'");

                        // The settings flag chooses between Proc_Mnd_Kala and Proc_Mnd_Kala1 for
                        // the stock figure at the document date.
                        if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()),
                                                                                         int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                                                                         "One_To_Date", Cond + "@frmSend_Tld_Sofaresh");
                        }
                        else
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()),
                                                                                         int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                                                                         "One_To_Date", Cond + "@frmSend_Tld_Sofaresh");

                        }

                        // A shortfall at the document date blocks sending outright unless the
                        // material's Alw_To_Mnus flag allows negative stock.
                        if (Sum > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                Cond = (" موجودی مواد اولیه جهت ارسال به تولید سفارشی " + Environment.NewLine);
                                Cond += (" تا تاریخ ارسال به تولید جاری : " + txtDt_Begin.Text + Environment.NewLine);
                                Cond += (" .در ردیف " + (i + 1).ToString() + " ناقص می باشد " + Environment.NewLine);
                                Cond += (" .و مواد مجوز موجودی منفی را ندارد " + Environment.NewLine);

                                MsgBox.ShowMessage(0, Cond, "خطا");
                                return false;
                            }

                            Cond = ( " موجودی مواد اولیه جهت ارسال به تولید سفارشی " + Environment.NewLine);
                            Cond += ( " تا تاریخ ارسال به تولید جاری : " + txtDt_Begin.Text + Environment.NewLine);
                            Cond += ( " .در ردیف " + (i + 1).ToString() + " ناقص می باشد " + Environment.NewLine);
                            Cond += ( " ،و مواد مجوز موجودی منفی را دارد " + Environment.NewLine);
                            Cond += ( " ?آیا مایل به ادامه عملیات می باشید ");

                            // When negative stock is allowed, the user is asked. A Yes result
                            // stops the check with false. Any other result skips the rest of this
                            // row, including the whole-year check below, and moves to the next
                            // row.
                            if (MsgBox.ShowMessage(0, Cond, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                   MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign) == DialogResult.Yes)
                                return false;
                            else
                                continue;
                        }

                        #endregion

                        #region ***************************   در حالت کلی ****************************

                        // Repeats the same test over the whole fiscal year, from the fiscal-year
                        // start date to its end date. A send that fits at the document date can
                        // still fail here because of later movements.
                        Cond = ("'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + GlobalVars.Global_EndDate_SalMaly + "'");

                        if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()),
                                                                                         int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                                                                         "One_To_Date", Cond + "@frmSend_Tld_Sofaresh");
                        }
                        else
                        {
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dgMavad["ID_tbl_Kala", i].Value.ToString().Trim()),
                                                                                         int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly,
                                                                                         "One_To_Date", Cond + "@frmSend_Tld_Sofaresh");

                        }

                        // The same Sum is compared with the whole-year stock, using the same
                        // allow-negative rule and question as above.
                        if (Sum > double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()))
                        {
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                Cond = ( " موجودی مواد اولیه جهت ارسال به تولید سفارشی " + Environment.NewLine);
                                Cond += ( " در حالت کلی " + Environment.NewLine);
                                Cond += ( " .در ردیف " + (i + 1).ToString() + " ناقص می باشد " + Environment.NewLine);
                                Cond += ( " .و مواد مجوز موجودی منفی را ندارد " + Environment.NewLine);

                                MsgBox.ShowMessage(0, Cond, "خطا");
                                return false;
                            }

                            Cond = ( " موجودی مواد اولیه جهت ارسال به تولید سفارشی " + Environment.NewLine);
                            Cond += ( " در حالت کلی " + Environment.NewLine);
                            Cond += ( " .در ردیف " + (i + 1).ToString() + " ناقص می باشد " + Environment.NewLine);
                            Cond += ( " ،و مواد مجوز موجودی منفی را دارد " + Environment.NewLine);
                            Cond += ( " ?آیا مایل به ادامه عملیات می باشید ");

                            if (MsgBox.ShowMessage(0, Cond, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                   MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign) == DialogResult.Yes)
                                return false;
                            else
                                continue;
                        }

                        #endregion                    
                    }
                }

                // Every row either had enough stock, was covered by its saved quantity, or was
                // accepted by the user.
                return true;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
                return false;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Opens the cost dialog for a new entry, with ID 0, and after it closes rebuilds the cost
        /// grid from the database.
        /// </summary>
        private void btnAdd_Haz_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks, so the reload below sees whatever the dialog saved.
            frmHaz_Send_Tld_Sofaresh f = new frmHaz_Send_Tld_Sofaresh(0);
            f.ShowDialog();

            // After the dialog closes, the cost rows are reloaded from the database so the grid
            // matches what was saved, each with its own transferred flag.
            dtOld_Haz = (DataTable)GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Haz_STld_Sofaresh", "Load_Aglam_Haz",
                                         ID_tbl_Send_Tld_Sofaresh1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld_Sofaresh");

            // The data source is detached before clearing, because Rows.Clear on a data-bound
            // DataGridView throws.
            dgHaz.DataSource = null;
            dgHaz.Rows.Clear();

            for (int i = 0; i < dtOld_Haz.Rows.Count; i++)
            {
                // The first cell is left blank because dgHaz_CellFormatting fills it with the row
                // number. The last two values carry the cost record ID and the transferred flag,
                // which the double-click handler reads.
                dgHaz.Rows.Add("", dtOld_Haz.Rows[i]["Code_HsMt_S2_Bed"].ToString(),dtOld_Haz.Rows[i]["Name_Hesab_Sarfasl_Moein"].ToString(),
                               dtOld_Haz.Rows[i]["Code_Hst_S2_Bed"].ToString(),dtOld_Haz.Rows[i]["Name_Hesab_Sarfasl"].ToString(), 
                               dtOld_Haz.Rows[i]["Dc_S2_Bed"].ToString(),dtOld_Haz.Rows[i]["Mblg_Bed"].ToString(),
                               dtOld_Haz.Rows[i]["Name_tbl_Self_Hesab_S2_Bed"].ToString(),dtOld_Haz.Rows[i]["ID_tbl_Self_Hesab_S2_Bed"].ToString(),
                               dtOld_Haz.Rows[i]["ID_tbl_Haz_STld_Sofaresh"].ToString(),dtOld_Haz.Rows[i]["Trns_F_Old"].ToString());
            }

            // Totals are recalculated from the freshly loaded rows.
            Calc_Haz();

        }

        /// <summary>
        /// Opens the selected cost row for editing, unless it was deleted elsewhere or carried over
        /// from the previous year, then reloads the grid.
        /// </summary>
        private void dgHaz_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgHaz.Rows.Count <= 0)
                    return;

                // The row's ID is parsed as a long before building the query. It is matched
                // against ID_tbl_Aglm_Haz_STld to confirm the record still exists.
                dtSearch = s1_class.select("select ID_tbl_Haz_STld_Sofaresh,Trns_F_Old from tbl_Aglm_Haz_STld where ID_tbl_Aglm_Haz_STld=" +
                                            long.Parse(dgHaz["ID_tbl_Haz_STld_Sofaresh", dgHaz.CurrentRow.Index].Value.ToString()).ToString());

                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".ردیف هزینه توسط فرم دیگری حذف شده است", "خطا");
                    return;
                }

                // Rows flagged Trns_F_Old came from the previous year and are refused for editing.
                if (Convert.ToBoolean(dgHaz["Trns_F_Old", dgHaz.CurrentRow.Index].Value.ToString()))
                {
                    MsgBox.ShowMessage(0, ".ردیف هزینه از سال قبل انتقال یافته است", "خطا");
                    return;
                }


                // Passing the existing ID opens the dialog on that record rather than a new one.
                frmHaz_Send_Tld_Sofaresh f = new frmHaz_Send_Tld_Sofaresh(long.Parse(dgHaz["ID_tbl_Haz_STld_Sofaresh", dgHaz.CurrentRow.Index].Value.ToString()));
                f.ShowDialog();

                // Same reload sequence as in btnAdd_Haz_Click: load, detach, clear, refill and
                // recalculate.
                dtOld_Haz = (DataTable)GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Haz_STld_Sofaresh", "Load_Aglam_Haz",
                                                ID_tbl_Send_Tld_Sofaresh1, GlobalVars.Global_ID_tbl_SalMaly, "", "frmSend_Tld_Sofaresh");

                dgHaz.DataSource = null;
                dgHaz.Rows.Clear();

                for (int i = 0; i < dtOld_Haz.Rows.Count; i++)
                {
                    dgHaz.Rows.Add("", dtOld_Haz.Rows[i]["Code_HsMt_S2_Bed"].ToString(), dtOld_Haz.Rows[i]["Name_Hesab_Sarfasl_Moein"].ToString(),
                                   dtOld_Haz.Rows[i]["Code_Hst_S2_Bed"].ToString(), dtOld_Haz.Rows[i]["Name_Hesab_Sarfasl"].ToString(),
                                   dtOld_Haz.Rows[i]["Dc_S2_Bed"].ToString(), dtOld_Haz.Rows[i]["Mblg_Bed"].ToString(),
                                   dtOld_Haz.Rows[i]["Name_tbl_Self_Hesab_S2_Bed"].ToString(), dtOld_Haz.Rows[i]["ID_tbl_Self_Hesab_S2_Bed"].ToString(),
                                   dtOld_Haz.Rows[i]["ID_tbl_Haz_STld_Sofaresh"].ToString(), dtOld_Haz.Rows[i]["Trns_F_Old"].ToString());
                }

                Calc_Haz();

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Numbers the cost grid rows and formats their amounts each time a cell is painted.
        /// </summary>
        private void dgHaz_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                dgHaz.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);

                // The debit amount is shown as a whole number with thousands separators. For
                // example, 2500000 appears as "2,500,000".
                if (e.ColumnIndex == dgHaz["Mblg_Bed", e.RowIndex].ColumnIndex)
                {
                    if (e.Value != null && e.Value.ToString() != String.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception ex)
            {

                // A value that fails double.Parse is reported; unlike the materials grid, no cells
                // are reset.
                MsgBox.ShowMessage(0, ex.Message, "خطا");
            }
        }

        #endregion
    }
}
