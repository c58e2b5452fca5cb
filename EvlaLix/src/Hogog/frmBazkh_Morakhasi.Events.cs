/*
 * Event handlers for a form built around the grid dg. After any cell edit, every row is
 * recomputed: remaining hours become a days:hours:minutes string, the entered day:hour:minute
 * string is checked, and entered days, total hours and a signed amount are derived from it. Key
 * presses map Ctrl+S, Ctrl+N, Ctrl+D and Ctrl+F6 onto button click handlers and Escape onto Close.
 * Closing is held back while ID_tbl_Bazkh_Morkhs1 is positive and is_Save_Final is false. The
 * twelve rdo buttons store a month index and label in Current_Index_Mah and Current_Text_Mah, then
 * call Call_List_TarfaHesab.
 */
#region

using System;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

#endregion

#pragma warning disable IDE1006 // نادیده گرفتن قوانین نام‌گذاری
#pragma warning disable CS0105

namespace EvlaLix.Hogog
{
    /// <summary>
    ///     کلاس ثبت بازخرید مرخصی 
    /// </summary>
    public partial class frmBazkh_Morakhasi : Form
    {
        #region " Rows and Cols Edit"

        /// <summary>
        /// Every row is recomputed, not only the edited one, so e is never read. The working values
        /// live in form-level fields (i, Tempp, a, arr, aa, charr, kk, d and two flags), which are
        /// overwritten on each row. The first row whose entered value is rejected ends the loop
        /// with a message, and later rows are left as they were.
        /// </summary>
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any parse failure, such as a non-numeric cell, lands in the catch. There the cursor
            // is restored and the exception text is shown.
            try
            {
                // The wait cursor is reset on each way out: the normal end, both rejection
                // branches and the catch.
                Cursor = Cursors.WaitCursor;
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    // If any key or divisor column of a row is zero, that row's entered leave,
                    // days, hours and amount are reset to zero. Unless the hours per day is zero,
                    // the row still goes through the remaining-leave display below.
                    if ((dg["ID_tbl_Sdr_Hkm", i].Value.ToString() == "0") ||
                        (dg["ID_tbl_Hkm", i].Value.ToString() == "0") ||
                        (dg["ID_tbl_VSzman", i].Value.ToString() == "0") || (dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString() == "0") ||
                        (dg["Ted_Mande_Morks_Sat", i].Value.ToString() == "0"))
                    {
                        dg["Ted_Morks_Str", i].Value = "000:00:00";
                        dg["Ted_Morks_Rz", i].Value = "0";
                        dg["Ted_Morks_Sat", i].Value = "0";
                        dg["Mbg", i].Value = "0";
                        if (dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString() == "0")
                        {
                            dg["Ted_Mande_Morks_Str", i].Value = "000:00:00";
                            continue;
                        }
                    }

                    // Remaining hours may be stored with '/' as the decimal mark, so it is turned
                    // into '.' before the invariant parse. Dividing by hours per day gives
                    // remaining days.
                    Tempp = double.Parse(dg["Ted_Mande_Morks_Sat", i].Value.ToString().Replace('/', '.'),
                        CultureInfo.InvariantCulture);

                    Tempp /= double.Parse(dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString());

                    // Whichever of '.' or '/' the current culture writes as the decimal mark ends
                    // up as '/'. The split then yields whole days and, if present, the fraction
                    // digits. With 20 remaining hours at 8 per day, 2.5 gives the parts "2" and
                    // "5".
                    a = Tempp.ToString().Replace(".", "/");

                    arr = a.Split('/');

                    if (arr.Length == 0)
                    {
                        dg["Ted_Mande_Morks_Str", i].Value = "000:00:00";
                    }

                    // A whole number of days gives a padded day count with zero hours and minutes.
                    // For example, 24 hours at 8 per day gives 3 and "003:00:00".
                    if (arr.Length == 1)
                    {
                        aa = arr[0];

                        if (int.Parse(arr[0]) == 0) aa = "000";

                        if (int.Parse(arr[0]) < 10 && int.Parse(arr[0]) > 0) aa = "00" + arr[0];

                        // Values of ten or more get one leading zero, so 12 becomes "012" and 150
                        // becomes "0150".
                        if (!(int.Parse(arr[0]) < 10)) aa = "0" + arr[0];

                        aa += ":00:00";

                        dg["Ted_Mande_Morks_Str", i].Value = aa;
                    }

                    if (arr.Length == 2)
                    {
                        aa = arr[0];

                        if (int.Parse(arr[0]) == 0) aa = "000";

                        if (int.Parse(arr[0]) < 10 && int.Parse(arr[0]) > 0) aa = "00" + arr[0];

                        if (!(int.Parse(arr[0]) < 10)) aa = "0" + arr[0];

                        // The fractional day goes back to hours by multiplying by hours per day.
                        // With 0.5 × 8 = 4 there is no fraction, so one part remains and the
                        // result is "002:04:00".
                        a = "0." + arr[1];

                        Tempp = double.Parse(a, CultureInfo.InvariantCulture);

                        Tempp *= double.Parse(dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString());

                        a = Tempp.ToString().Replace(".", "/");

                        arr = a.Split('/');

                        if (arr.Length == 0)
                        {
                            aa += "00:00";
                        }


                        if (arr.Length == 1)
                        {
                            aa = aa + ":0" + arr[0] + ":00";
                        }


                        // When the hours have a fraction, whole hours are padded to two digits and
                        // the fraction becomes rounded minutes. For example, 18.5 hours at 8 per
                        // day gives 2.3125 days; 0.3125 × 8 = 2.5 hours, so the string is
                        // "002:02:30".
                        if (arr.Length == 2)
                        {
                            if (int.Parse(arr[0]) == 0) aa += ":00";

                            if (int.Parse(arr[0]) < 10 && int.Parse(arr[0]) > 0) aa = aa + ":0" + arr[0];

                            if (!(int.Parse(arr[0]) < 10)) aa = aa + ":" + arr[0];

                            a = "0." + arr[1];

                            Tempp = double.Parse(a, CultureInfo.InvariantCulture);

                            Tempp *= 60;

                            Tempp = Math.Round(Tempp);

                            if (Tempp == 0) aa += ":00";
                            else aa = aa + ":" + Math.Round(Tempp);
                        }

                        dg["Ted_Mande_Morks_Str", i].Value = aa;
                    }

                    #region "Begin Control Tedad of Saat "

                    // An entered value passes this first check only if it has at least nine
                    // characters, the length of "000:00:00", and is not a mix of blank and
                    // non-blank characters. A failure zeroes the row's entered fields, names the
                    // row counting from 1, and returns.
                    Flag_IS_Zeroo_Field = false;
                    Flag_IS_Not_Zeroo_Field = false;
                    charr = dg["Ted_Morks_Str", i].Value.ToString().ToCharArray();

                    for (kk = 0; kk < charr.Length; kk++)
                        if (charr[kk].ToString().Trim() == string.Empty)
                            Flag_IS_Zeroo_Field = true;
                        else
                            Flag_IS_Not_Zeroo_Field = true;

                    if ((Flag_IS_Zeroo_Field && Flag_IS_Not_Zeroo_Field) == true || charr.Length < 9)
                    {
                        dg["Ted_Morks_Str", i].Value = "000:00:00";
                        dg["Ted_Morks_Rz", i].Value = "0";
                        dg["Ted_Morks_Sat", i].Value = "0";
                        dg["Mbg", i].Value = "0";

                        Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت مقدار ذخیره مرخصی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    // Only a value holding some non-blank character is split on ':' into day, hour
                    // and minute parts, and those parts are what the calculation below reads.
                    if (Flag_IS_Not_Zeroo_Field == true)
                    {
                        arr = dg["Ted_Morks_Str", i].Value.ToString().Split(':');

                        // Days above 30, hours above 59 or minutes above 59 are rejected. The
                        // range test runs only when there are at least three parts and the hour
                        // part is not blank. A part that is not numeric throws and goes to the
                        // catch instead.
                        if (arr.Length > 2 && arr[1].Trim() != "" && (int.Parse(arr[0]) > 30 || int.Parse(arr[1]) > 59 ||
                            int.Parse(arr[2]) > 59))
                        {
                            dg["Ted_Morks_Str", i].Value = "000:00:00";
                            dg["Ted_Morks_Rz", i].Value = "0";
                            dg["Ted_Morks_Sat", i].Value = "0";
                            dg["Mbg", i].Value = "0";
                            Cursor = Cursors.Default;
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده در قسمت مقدار ذخیره مرخصی در ردیف " + (i + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    #endregion

                    #region " Begin Calc Tedad_Morks_Sat"

                    // Total hours = days × hours per day + hours + minutes / 60. For example,
                    // "002:03:30" at 8 per day gives 16 + 3 + 0.5 = 19.5 hours and 19.5 / 8 =
                    // 2.4375 days. For the amount, the first five characters of the entered hours
                    // and of the remaining hours are compared as numbers. If entered ≤ remaining,
                    // the amount is round(hours × Hog_P_Sat); otherwise it is the same value
                    // negated. So 19.5 hours at 100000 against 18.5 remaining gives -1950000.
                    Tempp = double.Parse(arr[0]) * double.Parse(dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString());
                    Tempp += double.Parse(arr[1].ToString());
                    d = double.Parse(arr[2].ToString()) / 60;
                    Tempp += d;

                    //#تعداد روز
                    dg["Ted_Morks_Rz", i].Value = Tempp / double.Parse(dg["Sat_Kar_Yek_Rz_Kaml", i].Value.ToString());
                    //#تعداد ساعت
                    dg["Ted_Morks_Sat", i].Value = Tempp;

                    //#حساب کردن مبلغ مرخصی
                    if (double.Parse(Tempp.ToString().Substring(0, Math.Min(5, Tempp.ToString().Length))) <=
                        double.Parse(dg["Ted_Mande_Morks_Sat", i].Value.ToString().Substring(0, Math.Min(5, dg["Ted_Mande_Morks_Sat", i].Value.ToString().Length))))
                        dg["Mbg", i].Value = Math.Round(Tempp * double.Parse(dg["Hog_P_Sat", i].Value.ToString()));
                    else
                        dg["Mbg", i].Value =
                            Math.Round(Tempp * double.Parse(dg["Hog_P_Sat", i].Value.ToString()) * -1);

                    #endregion
                }

                // Reached only when no row was rejected.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Parse errors from any row, including non-numeric grid cells, end up here. The
                // loop stops at the failing row.
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region " Form Event "

        /// <summary>
        /// ModifierKeys must equal exactly Control, so Ctrl+Shift+S and similar combinations do
        /// nothing. Each shortcut works only while its button is enabled, and the click handler is
        /// called with null sender and arguments.
        /// </summary>
        private void frmBazkh_Morakhasi_KeyDown(object sender, KeyEventArgs e)
        {
            //#Control.ModifierKeys returns the state of modifier keys on the keyboard !!!!
            //#Execute the desired code
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.S) && btnSave.Enabled) btnSave_Click(null, null);
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.N) && btnNew.Enabled) btnNew_Click(null, null);
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.D) && btnDel.Enabled) btnDel_Click(null, null);
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.F6) && btnPardakht1.Enabled) btnPardakht1_Click(null, null);
            // Escape closes with or without modifiers, and the close still passes through
            // FormClosing.
            if (e.KeyCode == Keys.Escape) Close();
        }

        /// <summary>
        /// The question appears only for a record with a positive ID that is not final-saved;
        /// otherwise closing goes ahead without asking.
        /// </summary>
        private void frmBazkh_Morakhasi_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ID_tbl_Bazkh_Morkhs1 > 0 && !is_Save_Final)
            {
                // The third button is the default.
                var ds = FarsiMessageBox.MsgBox.ShowMessage(0, "برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                // Cancel, Yes and No each set e.Cancel, so the form stays open for any of the
                // three answers. Cancel also shows a second message.
                if (ds == DialogResult.Cancel)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "اطلاعات را ثبت مجدد کنید", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    e.Cancel = true;
                }
                else if (ds == DialogResult.Yes)
                    e.Cancel = true;
                else if (ds == DialogResult.No) e.Cancel = true;
            }
        }

        #endregion

        #region " Mah "

        /// <summary>
        /// CheckedChanged fires both on the button being unchecked and on the one being checked.
        /// The Checked test lets only the newly selected month act, so Call_List_TarfaHesab runs
        /// once per switch.
        /// </summary>
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo1.Checked)
            {
                // The index equals the button's number, from 1 to 12. The index and text are set
                // before Call_List_TarfaHesab runs.
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;
                Call_List_TarfaHesab();
            }
        }

        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo2.Checked)
            {
                Current_Index_Mah = 2;
                Current_Text_Mah = rdo2.Text;
                Call_List_TarfaHesab();
            }
        }

        private void rdo3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo3.Checked)
            {
                Current_Index_Mah = 3;
                Current_Text_Mah = rdo3.Text;
                Call_List_TarfaHesab();
            }
        }

        private void rdo4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo4.Checked)
            {
                Current_Index_Mah = 4;
                Current_Text_Mah = rdo4.Text;
                Call_List_TarfaHesab();
            }
        }

        private void rdo5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo5.Checked)
            {
                Current_Index_Mah = 5;
                Current_Text_Mah = rdo5.Text;
                Call_List_TarfaHesab();
            }
        }

        /// <summary>
        /// Same pattern as rdo1, for month 6.
        /// </summary>
        private void rdo6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo6.Checked)
            {
                Current_Index_Mah = 6;
                Current_Text_Mah = rdo6.Text;
                Call_List_TarfaHesab();
            }
        }

        private void rdo7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo7.Checked)
            {
                Current_Index_Mah = 7;
                Current_Text_Mah = rdo7.Text;
                Call_List_TarfaHesab();
            }
        }

        private void rdo8_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo8.Checked)
            {
                Current_Index_Mah = 8;
                Current_Text_Mah = rdo8.Text;
                Call_List_TarfaHesab();
            }
        }

        /// <summary>
        /// Same pattern, for month 9.
        /// </summary>
        private void rdo9_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo9.Checked)
            {
                Current_Index_Mah = 9;
                Current_Text_Mah = rdo9.Text;
                Call_List_TarfaHesab();
            }
        }

        private void rdo10_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo10.Checked)
            {
                Current_Index_Mah = 10;
                Current_Text_Mah = rdo10.Text;
                Call_List_TarfaHesab();
            }
        }

        private void rdo11_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo11.Checked)
            {
                Current_Index_Mah = 11;
                Current_Text_Mah = rdo11.Text;
                Call_List_TarfaHesab();
            }
        }

        /// <summary>
        /// Same pattern, for the last month, 12.
        /// </summary>
        private void rdo12_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo12.Checked)
            {
                Current_Index_Mah = 12;
                Current_Text_Mah = rdo12.Text;
                Call_List_TarfaHesab();
            }
        }

        #endregion
    }
}
