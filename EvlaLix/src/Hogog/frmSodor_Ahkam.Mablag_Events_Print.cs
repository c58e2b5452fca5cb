/*
 * Derives a set of per-day and per-hour amounts from the daily wage box and the selected ruling
 * type's coefficient row, and keeps those amount boxes shown with digit grouping. When the daily
 * wage box loses focus, the ruling type's settings are loaded into the shared dtSearch table. An
 * hours-per-day divisor is built from two of that row's columns, and every derived box is filled
 * from the wage. The exception is an existing record (ID_tbl_Sdr_Hkm1 > 0) whose stored wage is
 * unchanged: its saved amounts in dtsodor_Hokm are copied back instead. Each derived box has a
 * TextChanged handler that reparses and regroups whatever is written into it. The file also holds
 * a key filter for cmbN_Sdr_Hkm, the two print button handlers and the form's Dispose override.
 */
using DataLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmSodor_Ahkam : Form
    {
        /// <summary>
        /// Runs on leaving the daily wage box. It needs a ruling type selected in cmbHokm and that
        /// type's settings row still present. dtsodor_Hokm must already hold the saved record's row
        /// whenever ID_tbl_Sdr_Hkm1 is positive, because the edit branch reads Rows[0] from it
        /// without checking.
        /// </summary>
        private void txtMblgHog_P_Roz_Leave(object sender, EventArgs e)
        {
            // Any parse failure below lands in the catch and only shows its message. Boxes already
            // written before the failing line keep their new values.
            try
            {
                // Both the bound value and the visible text are checked, because text left blank
                // after a selection is treated the same as no selection.
                if (cmbHokm.SelectedValue == null || cmbHokm.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".نوع حکم وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbHokm.Focus();
                    Clear_TexBoxes1();
                    return;
                }

                //--------
                // جزای 1: نوع حکم 
                //-----
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Hkm", "Load", long.Parse(cmbHokm.SelectedValue.ToString()), ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "", "frmHokm");

                // The Load call fills the shared dtSearch field from the ruling type id and the
                // current financial year. Zero rows means the type no longer exists, so nothing is
                // computed and the derived boxes are cleared.
                if (!(dtSearch.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".نوع حکم انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbHokm.Focus();
                    Clear_TexBoxes1();
                    return;
                }

                //--------
                // جزای 2: حکم تغییر یافته 
                //-----
                if (ID_tbl_Sdr_Hkm1 > 0)
                {
                    // The comparison is an exact double equality after stripping grouping commas,
                    // so "1,500,000" matches a stored 1500000. Only an unchanged wage restores the
                    // saved amounts, which keeps values the user may have edited by hand on the
                    // saved record.
                    if (double.Parse(dtsodor_Hokm.Rows[0]["MblgHog_P_Roz"].ToString()) == double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")))
                    {
                        // These assignments go through the TextChanged handlers below, so each
                        // restored value is regrouped as soon as it is written.
                        txtMblg_PGhybt_Roz.Text = dtsodor_Hokm.Rows[0]["Mblg_PGhybt_Roz"].ToString();
                        txtMblg_PMorkhsi_Roz.Text = dtsodor_Hokm.Rows[0]["Mblg_PMorkhsi_Roz"].ToString();
                        txtMblg_PMamor_Roz.Text = dtsodor_Hokm.Rows[0]["Mblg_PMamor_Roz"].ToString();
                        txtMblg_PMamor_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PMamor_Sat"].ToString();
                        txtMblg_PEzaf_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Sat"].ToString();
                        txtMblg_PEzaf_Kar_Tatil_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Kar_Tatil_Sat"].ToString();
                        txtMblg_PKar_Tatil_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PKar_Tatil_Sat"].ToString();
                        txtHog_P_Sat.Text = dtsodor_Hokm.Rows[0]["Hog_P_Sat"].ToString();
                        txtMblg_PTakh_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PTakh_Sat"].ToString();
                        txtMblg_PKasr_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PKasr_Sat"].ToString();
                        txtMblg_PEzaf_Tld_Sat.Text = dtsodor_Hokm.Rows[0]["Mblg_PEzaf_Tld_Sat"].ToString();
                    }
                    else
                    {
                        // Both work-time columns must be non-positive to stop here. If only one is
                        // zero, the divisor is built from the other, e.g. 8 and 0 give 8.
                        if (double.Parse(dtSearch.Rows[0]["Sat_Kar_Yek_Rz"].ToString()) <= 0 && double.Parse(dtSearch.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) <= 0)
                        {
                            MsgBox.ShowMessage(0, " اطلاعات مربوط به ساعات کاری در یک روز در قسمت تنظیمات حکم " + cmbHokm.Text + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Clear_TexBoxes1();
                            return;
                        }

                        // The second work-time column is divided by 60 and formatted with the
                        // current culture, then split on '/'. The result is an integer part and a
                        // fraction part only where that culture writes the decimal separator as
                        // '/'. arr is a shared field that is overwritten on every call.
                        arr = (double.Parse(dtSearch.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) / 60).ToString().Split('/');
                        // s holds the first work-time column as text and must parse as an int on
                        // the lines below, otherwise the catch is reached.
                        string s = dtSearch.Rows[0]["Sat_Kar_Yek_Rz"].ToString();
                        string s1 = "";
                        // Worked example: the columns hold 7 and 30, so 30 / 60 = 0.5, which
                        // becomes arr = {"0","5"} under a '/' separator. s1 then becomes "7" + "."
                        // + "5", i.e. "7.5". A whole quotient such as 60 / 60 = 1 gives one
                        // element and s1 = "8" for a first column of 7.
                        if (arr.Length > 1)
                        {
                            s1 = (int.Parse(s) + int.Parse(arr[0])).ToString();
                            s1 = s1 + "." + arr[1];
                        }
                        else
                            s1 = (int.Parse(s) + int.Parse(arr[0])).ToString();
                        // s1 is always built with '.', so it is parsed with the invariant culture
                        // regardless of the user's locale.
                        double SatDarRoz = double.Parse(s1, CultureInfo.InvariantCulture);

                        // The three per-day amounts are the daily wage multiplied by a
                        // coefficient, e.g. 1,500,000 × 0.5 = 750000.
                        txtMblg_PMorkhsi_Roz.Text = (double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) * double.Parse(dtSearch.Rows[0]["Zar_Morkhs_Bed_Hog"].ToString())).ToString(); ;
                        txtMblg_PGhybt_Roz.Text = (double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) * double.Parse(dtSearch.Rows[0]["Zar_Ghibt"].ToString())).ToString();
                        txtMblg_PMamor_Roz.Text = (double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) * double.Parse(dtSearch.Rows[0]["Zar_Mamor_Roz"].ToString())).ToString();
                        // The per-hour amounts divide the wage by SatDarRoz first and then apply a
                        // coefficient. With a wage of 1,500,000 and SatDarRoz 7.5 the hourly base
                        // is 200000, and a coefficient of 1.4 gives 280000.
                        txtMblg_PMamor_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Mamor_Roz"].ToString())).ToString();
                        txtMblg_PEzaf_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ezaf_Sat"].ToString())).ToString();
                        txtMblg_PEzaf_Kar_Tatil_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ezaf_Kar_Tatil_Sat"].ToString())).ToString();
                        txtMblg_PKar_Tatil_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Kar_Tatil_Sat"].ToString())).ToString();
                        // The plain hourly wage, with no coefficient applied; it is the same base
                        // used by the other hourly lines.
                        txtHog_P_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz)).ToString();
                        // This box and txtMblg_PKasr_Sat below are both computed from the
                        // Zar_Ksr_Kr_Sat coefficient, so they always receive equal values here.
                        txtMblg_PTakh_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ksr_Kr_Sat"].ToString())).ToString();
                        txtMblg_PKasr_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ksr_Kr_Sat"].ToString())).ToString();
                        txtMblg_PEzaf_Tld_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ezaf_Tld_Sat"].ToString())).ToString();
                    }
                }
                else
                {
                    //--------
                    // جزای 3: حکم جدید
                    //-----
                    if (!(ID_tbl_Sdr_Hkm1 > 0))
                    {
                        // Same guard and same formulas as the edit branch above, applied
                        // unconditionally for a record that has no id yet. Any change to the
                        // calculation has to be made in both branches.
                        if (double.Parse(dtSearch.Rows[0]["Sat_Kar_Yek_Rz"].ToString()) <= 0 && double.Parse(dtSearch.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) <= 0)
                        {
                            MsgBox.ShowMessage(0, " اطلاعات مربوط به ساعات کاری در یک روز در قسمت تنظیمات حکم " + cmbHokm.Text + " وارد نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Clear_TexBoxes1();
                            return;
                        }

                        // Builds the same hours-per-day divisor as in the edit branch; see the
                        // worked example there.
                        arr = (double.Parse(dtSearch.Rows[0]["Sat_Kar_Yek_Rz1"].ToString()) / 60).ToString().Split('/');
                        string s = dtSearch.Rows[0]["Sat_Kar_Yek_Rz"].ToString();
                        string s1 = "";
                        if (arr.Length > 1)
                        {
                            s1 = (int.Parse(s) + int.Parse(arr[0])).ToString();
                            s1 = s1 + "." + arr[1];
                        }
                        else
                            s1 = (int.Parse(s) + int.Parse(arr[0])).ToString();
                        double SatDarRoz = double.Parse(s1, CultureInfo.InvariantCulture);

                        // The per-day amounts are the wage times a coefficient, and the per-hour
                        // amounts are the wage divided by SatDarRoz times a coefficient, as above.
                        txtMblg_PMorkhsi_Roz.Text = (double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) * double.Parse(dtSearch.Rows[0]["Zar_Morkhs_Bed_Hog"].ToString())).ToString(); ;
                        txtMblg_PGhybt_Roz.Text = (double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) * double.Parse(dtSearch.Rows[0]["Zar_Ghibt"].ToString())).ToString();
                        txtMblg_PMamor_Roz.Text = (double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) * double.Parse(dtSearch.Rows[0]["Zar_Mamor_Roz"].ToString())).ToString();
                        txtMblg_PMamor_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Mamor_Roz"].ToString())).ToString();
                        txtMblg_PEzaf_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ezaf_Sat"].ToString())).ToString();
                        txtMblg_PEzaf_Kar_Tatil_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ezaf_Kar_Tatil_Sat"].ToString())).ToString();
                        txtMblg_PKar_Tatil_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Kar_Tatil_Sat"].ToString())).ToString();
                        txtHog_P_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz)).ToString();
                        txtMblg_PTakh_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ksr_Kr_Sat"].ToString())).ToString();
                        txtMblg_PKasr_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ksr_Kr_Sat"].ToString())).ToString();
                        txtMblg_PEzaf_Tld_Sat.Text = ((double.Parse(txtMblgHog_P_Roz.Text.Replace(",", "")) / SatDarRoz) * double.Parse(dtSearch.Rows[0]["Zar_Ezaf_Tld_Sat"].ToString())).ToString();
                    }
                }

            }
            catch (Exception ex)
            {
                // Parse errors from either the text boxes or the settings row are shown here with
                // the exception's own message, and no box is reset.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Normalises the absence amount box on every change. It strips commas, parses to double
        /// and rewrites with "#,##0.##", so 1234.567 shows as "1,234.57" and 200000 as "200,000".
        /// An empty box becomes "0".
        /// </summary>
        private void txtMblg_PGhybt_Roz_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_PGhybt_Roz.Text != string.Empty)
                {
                    txtMblg_PGhybt_Roz.Text = double.Parse(txtMblg_PGhybt_Roz.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    // Replacing Text moves the caret. Putting it back at the end lets typing
                    // continue after the last digit.
                    txtMblg_PGhybt_Roz.Select(txtMblg_PGhybt_Roz.TextLength, 0);
                }
                else
                {
                    txtMblg_PGhybt_Roz.Text = "0";
                }
            }
            catch (Exception ex)
            {
                // Text that does not parse is replaced by "0" before the message is shown, so the
                // box never keeps an unparseable value.
                txtMblg_PGhybt_Roz.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same grouping rule as the absence box, applied to the per-day amount: digits are
        /// regrouped to at most two decimals, empty text becomes "0", and unparseable text becomes
        /// "0" with a message.
        /// </summary>
        private void txtMblg_PMamor_Roz_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_PMamor_Roz.Text != string.Empty)
                {
                    txtMblg_PMamor_Roz.Text = double.Parse(txtMblg_PMamor_Roz.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    txtMblg_PMamor_Roz.Select(txtMblg_PMamor_Roz.TextLength, 0);
                }
                else
                {
                    txtMblg_PMamor_Roz.Text = "0";
                }
            }
            catch (Exception ex)
            {
                txtMblg_PMamor_Roz.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Keeps the hourly wage box grouped. Values written by the Leave handler, such as 200000,
        /// appear as "200,000".
        /// </summary>
        private void txtHog_P_Sat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtHog_P_Sat.Text != string.Empty)
                {
                    txtHog_P_Sat.Text = double.Parse(txtHog_P_Sat.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    txtHog_P_Sat.Select(txtHog_P_Sat.TextLength, 0);
                }
                else
                {
                    txtHog_P_Sat.Text = "0";
                }
            }
            catch (Exception ex)
            {
                txtHog_P_Sat.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Regroups the box filled from the Zar_Ksr_Kr_Sat coefficient. Its twin txtMblg_PKasr_Sat
        /// is handled identically below.
        /// </summary>
        private void txtMblg_PTakh_Sat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_PTakh_Sat.Text != string.Empty)
                {
                    txtMblg_PTakh_Sat.Text = double.Parse(txtMblg_PTakh_Sat.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    txtMblg_PTakh_Sat.Select(txtMblg_PTakh_Sat.TextLength, 0);
                }
                else
                {
                    txtMblg_PTakh_Sat.Text = "0";
                }
            }
            catch (Exception ex)
            {
                txtMblg_PTakh_Sat.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same regrouping as txtMblg_PTakh_Sat; both boxes are fed the same computed value.
        /// </summary>
        private void txtMblg_PKasr_Sat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_PKasr_Sat.Text != string.Empty)
                {
                    txtMblg_PKasr_Sat.Text = double.Parse(txtMblg_PKasr_Sat.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    txtMblg_PKasr_Sat.Select(txtMblg_PKasr_Sat.TextLength, 0);
                }
                else
                {
                    txtMblg_PKasr_Sat.Text = "0";
                }
            }
            catch (Exception ex)
            {
                txtMblg_PKasr_Sat.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Regroups the hourly amount derived from Zar_Mamor_Roz, with the same empty and failure
        /// handling as the other amount boxes.
        /// </summary>
        private void txtMblg_PMamor_Sat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_PMamor_Sat.Text != string.Empty)
                {
                    txtMblg_PMamor_Sat.Text = double.Parse(txtMblg_PMamor_Sat.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    txtMblg_PMamor_Sat.Select(txtMblg_PMamor_Sat.TextLength, 0);
                }
                else
                {
                    txtMblg_PMamor_Sat.Text = "0";
                }
            }
            catch (Exception ex)
            {
                txtMblg_PMamor_Sat.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Regroups the hourly amount derived from Zar_Ezaf_Tld_Sat; empty or unparseable text
        /// falls back to "0".
        /// </summary>
        private void txtMblg_PEzaf_Tld_Sat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_PEzaf_Tld_Sat.Text != string.Empty)
                {
                    txtMblg_PEzaf_Tld_Sat.Text = double.Parse(txtMblg_PEzaf_Tld_Sat.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    txtMblg_PEzaf_Tld_Sat.Select(txtMblg_PEzaf_Tld_Sat.TextLength, 0);
                }
                else
                {
                    txtMblg_PEzaf_Tld_Sat.Text = "0";
                }
            }
            catch (Exception ex)
            {
                txtMblg_PEzaf_Tld_Sat.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Regroups the hourly amount derived from Zar_Ezaf_Sat, following the same rule as the
        /// other amount boxes.
        /// </summary>
        private void txtMblg_PEzaf_Sat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_PEzaf_Sat.Text != string.Empty)
                {
                    txtMblg_PEzaf_Sat.Text = double.Parse(txtMblg_PEzaf_Sat.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    txtMblg_PEzaf_Sat.Select(txtMblg_PEzaf_Sat.TextLength, 0);
                }
                else
                {
                    txtMblg_PEzaf_Sat.Text = "0";
                }
            }
            catch (Exception ex)
            {
                txtMblg_PEzaf_Sat.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Regroups the hourly amount derived from Zar_Ezaf_Kar_Tatil_Sat, following the same rule
        /// as the other amount boxes.
        /// </summary>
        private void txtMblg_PEzaf_Kar_Tatil_Sat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_PEzaf_Kar_Tatil_Sat.Text != string.Empty)
                {
                    txtMblg_PEzaf_Kar_Tatil_Sat.Text = double.Parse(txtMblg_PEzaf_Kar_Tatil_Sat.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    txtMblg_PEzaf_Kar_Tatil_Sat.Select(txtMblg_PEzaf_Kar_Tatil_Sat.TextLength, 0);
                }
                else
                {
                    txtMblg_PEzaf_Kar_Tatil_Sat.Text = "0";
                }
            }
            catch (Exception ex)
            {
                txtMblg_PEzaf_Kar_Tatil_Sat.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Regroups the hourly amount derived from Zar_Kar_Tatil_Sat, following the same rule as
        /// the other amount boxes.
        /// </summary>
        private void txtMblg_PKar_Tatil_Sat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtMblg_PKar_Tatil_Sat.Text != string.Empty)
                {
                    txtMblg_PKar_Tatil_Sat.Text = double.Parse(txtMblg_PKar_Tatil_Sat.Text.Trim().Replace(",", "")).ToString("#,##0.##");
                    txtMblg_PKar_Tatil_Sat.Select(txtMblg_PKar_Tatil_Sat.TextLength, 0);
                }
                else
                {
                    txtMblg_PKar_Tatil_Sat.Text = "0";
                }
            }
            catch (Exception ex)
            {
                txtMblg_PKar_Tatil_Sat.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sets Handled for every character that is a digit, control, letter, punctuation,
        /// separator, surrogate or symbol, so these keystrokes never reach the combo box text.
        /// Control covers Backspace, so typed editing is blocked as well. Only characters outside
        /// all seven categories pass through.
        /// </summary>
        private void cmbN_Sdr_Hkm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (Char.IsControl(e.KeyChar)) e.Handled = true;
            else if (Char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar)) e.Handled = true;

            else e.Handled = false;
        }

        //--------------------------------- Print ---------------------------------------
        private void Printt(int indexx)
        {
        }

        /// <summary>
        /// Both print buttons go through Printt and differ only in the index passed, 1 here and 2
        /// for p2.
        /// </summary>
        private void p1_Click(object sender, EventArgs e) { Printt(1); }

        private void p2_Click(object sender, EventArgs e) { Printt(2); }

        /// <summary>
        /// Designer-style disposal: the components container is released only when disposing is
        /// true and it was created, and the base Form cleanup always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
