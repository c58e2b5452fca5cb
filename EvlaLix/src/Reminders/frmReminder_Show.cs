/*
 * Shows a due reminder in a topmost window and records that it has been shown. The caller must put
 * the reminder's ID into the hidden TReminder_id label before the form loads, because Load parses
 * it to query the row and later writes use it again. Load plays a looping sound, fills the labels
 * from that single row and updates the stored state or shown date. From there the user closes with
 * Escape, opens the edit form, or delays by a number of minutes. Closing stops the sound and
 * disposes the table.
 */
using System;
using System.Data;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using EvlaLix.Settings;

namespace EvlaLix.Reminders
{
    public partial class frmReminder_Show : Form
    {
        ClassLayer.Settings.tbl_Reminder_Class reminder_class = new ClassLayer.Settings.tbl_Reminder_Class();
        ClassLayer.ShamsiDate tarikh_shamsi = new ClassLayer.ShamsiDate();
        DataTable dtReminder1 = new DataTable();

        /// <summary>
        /// The sound file path is built from the application's startup folder.
        /// </summary>
        System.Media.SoundPlayer sp = new SoundPlayer(Application.StartupPath + @"\Database\Sound\Reminder.wav");

        public frmReminder_Show()
        {
            InitializeComponent();
        }       

        private void frmReminder_Show_Load(object sender, EventArgs e)
        {
            // Everything is inside one try, so a missing sound file, a non-numeric ID or an empty
            // result (Rows[0] throws) shows the error box and skips the remaining steps, leaving
            // the designer's placeholder texts in the labels.
            try
            {                
                sp.PlayLooping();

                this.BringToFront();

                //درج نتیجه در دیتاتیبل جدول یادآور       
                this.dtReminder1 = this.reminder_class.select(@"SELECT ID_tbl_Reminder,R_Title,
                                                                    R_Descript,R_Repeat,R_MonthDay,R_WeekDay,
                                                                    R_Repeat_Descript +' ' +R_WeekDay +' '+ R_MonthDay AS R_Repeat_Descript1,
                                                                    R_Date,R_Hour+':'+R_Minute AS R_HourMinute,R_Hour,R_Minute,
                                                                    R_State from tbl_Reminder 
                                                                    where ID_tbl_Reminder=" + long.Parse(this.TReminder_id.Text).ToString() + "");

                //نمایش مشخصات جدول یادآور بر روی فرم جاری
                this.LTime.Text = "ساعت :  " + dtReminder1.Rows[0]["R_HourMinute"].ToString();

                // This hidden label keeps the bare stored hour:minute until btnDelay_Click
                // overwrites it with the delayed time.
                this.LTime_Delay.Text = dtReminder1.Rows[0]["R_HourMinute"].ToString();

                // A repeat value other than these four leaves LRepeat_Desc with its designer text.
                if (dtReminder1.Rows[0]["R_Repeat"].ToString() == "Once")
                    this.LRepeat_Desc.Text = "یکبار :  " + dtReminder1.Rows[0]["R_Date"].ToString();
                else if (dtReminder1.Rows[0]["R_Repeat"].ToString() == "EveryDay")
                    this.LRepeat_Desc.Text = "هر روز";
                else if (dtReminder1.Rows[0]["R_Repeat"].ToString() == "EveryWeek")
                    this.LRepeat_Desc.Text = "هر هفته :  " + dtReminder1.Rows[0]["R_WeekDay"].ToString();
                else if (dtReminder1.Rows[0]["R_Repeat"].ToString() == "EveryMonth")
                    this.LRepeat_Desc.Text = "هر ماه :  " + dtReminder1.Rows[0]["R_MonthDay"].ToString() + " ام";

                this.LTitle.Text = dtReminder1.Rows[0]["R_Title"].ToString();

                this.LDescript.Text = dtReminder1.Rows[0]["R_Descript"].ToString();


                // A one-time reminder gets a new R_State value; btnDelay_Click writes the other
                // value back if the user delays it.
                if (dtReminder1.Rows[0]["R_Repeat"].ToString() == "Once")//یکبار باشد
                {
                    //ویرایش جدول یادآور
                    this.reminder_class._ID_tbl_Reminder = long.Parse(this.TReminder_id.Text);
                    this.reminder_class._R_State = "غیر فعال";
                    this.reminder_class.update_State();
                }
                else
                {
                    //ویرایش جدول یادآور
                    this.reminder_class._ID_tbl_Reminder = long.Parse(this.TReminder_id.Text);
                    // Any dashes in the converted Shamsi date are replaced with slashes before
                    // update_Showed stores it as the shown date.
                    this.reminder_class._R_Showed = this.tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    this.reminder_class._R_Showed = this.reminder_class._R_Showed.Replace("-", "/");
                    this.reminder_class.update_Showed();
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }          
        }

        private void frmReminder_Show_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void frmReminder_Show_FormClosed(object sender, FormClosedEventArgs e)
        {
            // PlayLooping keeps playing until stopped, so without this the sound would outlast the
            // window.
            sp.Stop();
            this.dtReminder1.Dispose();
        }                     

        private void TR_Minute_ValueChanged(object sender, EventArgs e)
        {
            // btnDelay starts disabled in the designer and is enabled only for a delay above zero,
            // so a zero delay can't be saved.
            if (this.TR_Minute.Value > 0)
                this.btnDelay.Enabled = true;
            else
                this.btnDelay.Enabled = false;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            //نمایش فرم ویرایش یادآور
            new frmReminder(long.Parse(dtReminder1.Rows[0]["ID_tbl_Reminder"].ToString()), "").ShowDialog();

            // Update_Action is a shared static value read after the modal edit dialog returns;
            // this form closes only when it equals "ok".
            if (ClassLayer.GlobalVars.Update_Action == "ok")
                this.Close();
        }

        private void btnDelay_Click(object sender, EventArgs e)
        {
            try
            {
                // Only HH:mm is kept, so the day is dropped: at 23:50 with a 20-minute delay the
                // new time is 00:10, and the 9000-minute maximum can wrap past several days.
                this.LTime_Delay.Text = DateTime.Now.AddMinutes((double)this.TR_Minute.Value).ToString("HH:mm");

                // For "00:10" the split gives "00" as the hour and "10" as the minute.
                string[] tarikh = this.LTime_Delay.Text.Split(':');

                //ویرایش جدول یادآور
                this.reminder_class._ID_tbl_Reminder = long.Parse(this.TReminder_id.Text);
                // The state value is written for both kinds of reminder, undoing the value Load
                // wrote for a one-time reminder.
                this.reminder_class._R_State = "فعال";
                this.reminder_class.update_State();
                //ویرایش جدول یادآور
                this.reminder_class._ID_tbl_Reminder = long.Parse(this.TReminder_id.Text);
                this.reminder_class._R_Hour = tarikh[0].ToString();
                this.reminder_class._R_Minute = tarikh[1].ToString();
                // A repeating reminder keeps its stored time, which every later repetition uses.
                if (dtReminder1.Rows[0]["R_Repeat"].ToString() == "Once")
                    this.reminder_class.update_Time();

                this.Close();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Applies the same rule as TR_Minute_ValueChanged to enable or disable btnDelay.
        /// </summary>
        private void TR_Minute_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.TR_Minute.Value.ToString() != "")
            {
                if (this.TR_Minute.Value > 0)
                    this.btnDelay.Enabled = true;
                else
                    this.btnDelay.Enabled = false;
            }
            else
                btnDelay.Enabled = false;
        }
    }        
}
