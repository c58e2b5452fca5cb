/*
 * Load fills the choice lists, sets the inputs to today and the current time, and then overwrites
 * them from the stored row when editing. The repeat choice decides which of date, weekday or
 * month-day is enabled and which of them is saved; the others are stored empty. Save checks the
 * title, and the date only for one-time reminders. It then copies the inputs into reminder_class
 * and calls insert or update on it. F2 and Escape work as Save and Back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Settings;

namespace EvlaLix.Settings
{
    /// <summary>
    /// Adds (ID 0) or edits one reminder of the signed-in user in tbl_Reminder, in the form that
    /// frmMain's reminder timer reads: R_Repeat is "Once", "EveryDay", "EveryWeek" or
    /// "EveryMonth"; R_Date is yyyy/mm/dd, R_WeekDay the day name frmMain uses, R_MonthDay the
    /// two-digit day, R_Hour and R_Minute two digits; R_State is "فعال" or "غیر فعال". Saving
    /// clears R_Showed, so an edited reminder comes up again, and sets GlobalVars.Update_Action
    /// to "ok" (Back leaves it as "cancel").
    /// </summary>
    public partial class frmReminder : Form
    {
        #region Variables
        /// <summary>
        /// 0 means a new row is inserted; any other value is the ID read in Load and updated in
        /// Save.
        /// </summary>
        long ID_tbl_Reminder1 = 0;
        /// <summary>
        /// The page that opened the form; every caller passes "".
        /// </summary>
        string Call_From_Page = "";
        /// <summary>
        /// Filled field by field in btnSave_Click just before insert or update.
        /// </summary>
        tbl_Reminder_Class reminder_class = new tbl_Reminder_Class();
        /// <summary>
        /// Used for today's default date and to validate a typed date.
        /// </summary>
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        DataTable dtSearch = new DataTable();
        /// <summary>
        /// Stored values of R_Repeat, in the order of cmbR_Repeat's items.
        /// </summary>
        readonly string[] Repeats = { "Once", "EveryDay", "EveryWeek", "EveryMonth" };
        #endregion

        public frmReminder(long ID_tbl_Reminder2, string Call_From_Page1)
        {
            ID_tbl_Reminder1 = ID_tbl_Reminder2;
            Call_From_Page = Call_From_Page1;
            InitializeComponent();
        }

        private void frmReminder_Load(object sender, EventArgs e)
        {
            try
            {
                // This is set before anything else, so every way out except a successful Save
                // reports "cancel". That includes the early close for a deleted row and any
                // exception.
                GlobalVars.Update_Action = "cancel";
                // The order matches Repeats, so SelectedIndex turns into the stored code and
                // IndexOf turns it back.
                cmbR_Repeat.Items.AddRange(new object[] { "یکبار", "هر روز", "هر هفته", "هر ماه" });
                // The day names as frmMain's Load_Date spells them, without its label padding.
                cmbR_WeekDay.Items.AddRange(new object[] { "شنبه", "یک شنبه", "دوشنبه", "سه شنبه", "چهارشنبه", "پنچ شنبه", "جمعه" });
                // The items run "01" to "31", the same two-digit form as R_MonthDay, so
                // Items.Contains below finds a stored value.
                for (int day = 1; day <= 31; day++)
                    cmbR_MonthDay.Items.Add(day.ToString("00"));
                // Minimum stays 0, so hour is 0..23 and minute 0..59. Setting Value outside these
                // bounds throws, which is why the stored values are range-checked below.
                numR_Hour.Maximum = 23;
                numR_Minute.Maximum = 59;

                // Defaults for a new reminder; editing overwrites them below.
                cmbR_Repeat.SelectedIndex = 0;
                cmbR_WeekDay.SelectedIndex = 0;
                cmbR_MonthDay.SelectedIndex = 0;
                // Any "-" becomes "/" so the default date matches the stored yyyy/mm/dd form.
                txtR_Date.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now).Replace("-", "/");
                numR_Hour.Value = DateTime.Now.Hour;
                numR_Minute.Value = DateTime.Now.Minute;
                chkR_State.Checked = true;

                if (ID_tbl_Reminder1 != 0)
                {
                    dtSearch = reminder_class.select("select * from tbl_Reminder where ID_tbl_Reminder=" + ID_tbl_Reminder1.ToString());
                    // The row is gone, so the form closes. Return stops any read of Rows[0], and
                    // Update_Action stays "cancel".
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".یادآور انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Close();
                        return;
                    }
                    DataRow row = dtSearch.Rows[0];
                    txtR_Title.Text = row["R_Title"].ToString();
                    txtR_Descript.Text = row["R_Descript"].ToString();
                    // An unknown code gives IndexOf -1, which Math.Max turns into 0, "Once". For
                    // example, "EveryWeek" gives 2.
                    cmbR_Repeat.SelectedIndex = Math.Max(0, Array.IndexOf(Repeats, row["R_Repeat"].ToString()));
                    // A value that is not in the list, such as the "" saved for other repeats,
                    // leaves the default first item selected.
                    if (cmbR_WeekDay.Items.Contains(row["R_WeekDay"].ToString()))
                        cmbR_WeekDay.SelectedItem = row["R_WeekDay"].ToString();
                    if (cmbR_MonthDay.Items.Contains(row["R_MonthDay"].ToString()))
                        cmbR_MonthDay.SelectedItem = row["R_MonthDay"].ToString();
                    // Non-once reminders store an empty date. Keeping today's date means switching
                    // back to "Once" starts from a valid default.
                    if (row["R_Date"].ToString() != "")
                        txtR_Date.Text = row["R_Date"].ToString();
                    int value;
                    // Non-numeric or out-of-range stored values keep the current-time default, and
                    // the check spares the Value setter an exception.
                    if (int.TryParse(row["R_Hour"].ToString(), out value) && value >= 0 && value <= 23)
                        numR_Hour.Value = value;
                    if (int.TryParse(row["R_Minute"].ToString(), out value) && value >= 0 && value <= 59)
                        numR_Minute.Value = value;
                    // Only the exact active word checks the box; any other text, including empty,
                    // leaves it unchecked.
                    chkR_State.Checked = row["R_State"].ToString() == "فعال";
                }
                // Called once all values are in, so the enabled boxes match the final repeat,
                // whichever path set it.
                cmbR_Repeat_SelectedIndexChanged(null, null);
                txtR_Title.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Only the box the chosen repeat reads is enabled.
        /// </summary>
        private void cmbR_Repeat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 reads the date, 2 the weekday and 3 the month day. With 1, every day, all
            // three are disabled and only hour and minute apply.
            txtR_Date.Enabled = cmbR_Repeat.SelectedIndex == 0;
            cmbR_WeekDay.Enabled = cmbR_Repeat.SelectedIndex == 2;
            cmbR_MonthDay.Enabled = cmbR_Repeat.SelectedIndex == 3;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A title of only spaces counts as empty.
                if (txtR_Title.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عنوان یادآور وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtR_Title.Focus();
                    return;
                }
                // The date is validated only for "Once", since other repeats save an empty date.
                if (cmbR_Repeat.SelectedIndex == 0 && !tarikh_shamsi.Check_Date(txtR_Date.Text.Trim()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ یادآور صحیح نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtR_Date.Focus();
                    return;
                }
                reminder_class._ID_tbl_Reminder = ID_tbl_Reminder1;
                reminder_class._R_Title = txtR_Title.Text.Trim();
                reminder_class._R_Descript = txtR_Descript.Text.Trim();
                // SelectedIndex is set in Load, and the DropDownList style keeps it among the four
                // items, so it always indexes Repeats within range.
                reminder_class._R_Repeat = Repeats[cmbR_Repeat.SelectedIndex];
                // Besides the code, the shown text of the chosen item is stored too.
                reminder_class._R_Repeat_Descript = cmbR_Repeat.Text;
                // Fields the chosen repeat does not use are saved empty. "Every day" stores "" for
                // the weekday, month day and date.
                reminder_class._R_WeekDay = cmbR_Repeat.SelectedIndex == 2 ? cmbR_WeekDay.Text : "";
                reminder_class._R_MonthDay = cmbR_Repeat.SelectedIndex == 3 ? cmbR_MonthDay.Text : "";
                reminder_class._R_Date = cmbR_Repeat.SelectedIndex == 0 ? txtR_Date.Text.Trim() : "";
                // Two-digit padding, so 7 becomes "07" and 0 becomes "00".
                reminder_class._R_Hour = ((int)numR_Hour.Value).ToString("00");
                reminder_class._R_Minute = ((int)numR_Minute.Value).ToString("00");
                reminder_class._R_State = chkR_State.Checked ? "فعال" : "غیر فعال";
                reminder_class._R_Showed = "";
                // The owner is the first row of dtPermissionUser. A value that is not a number
                // makes int.Parse throw, and the catch shows that message.
                reminder_class._ID_tbl_Users = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The same ID test chosen in Load picks between insert and update.
                if (ID_tbl_Reminder1 == 0)
                    reminder_class.insert();
                else
                    reminder_class.update();
                // Reached only when insert or update returned without throwing. A failed save
                // leaves "cancel" and keeps the form open.
                GlobalVars.Update_Action = "ok";
                Close();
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

        private void frmReminder_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys work while a box has focus. F2 runs the same checks
            // as the Save button.
            if (e.KeyCode == Keys.F2)
                btnSave_Click(null, null);
            else if (e.KeyCode == Keys.Escape)
                btnBack_Click(null, null);
        }
    }
}
