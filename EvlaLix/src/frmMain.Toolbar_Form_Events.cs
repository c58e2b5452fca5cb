/*
 * Handles clicks from the main form's menu items and toolbar buttons, plus the fiscal-year combo
 * box, the lock button and form closing. Most handlers create a fresh instance of another form,
 * make the main form its owner and show it modelessly; the new-feature and settings forms are
 * shown modally instead. The fiscal-year combo relies on its Click handler running before
 * SelectedIndexChanged, because the two share the cmb_SalMaly_Change flag and the saved
 * cmb_SalMaly_Index. The lock button and FormClosed share Exit_State, which decides whether
 * closing leads to the automatic backup form.
 */
using EvlaLix.Amaliyat_Maly;
using EvlaLix.AmaliyatKala_Anbar;
using EvlaLix.Anbar_Gardany;
using ClassLayer;
using ClassLayer.Settings;
using DataLayer;
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
namespace EvlaLix
{
    public partial class frmMain : Form
    {
        private void itmList_Send_Sms_Click(object sender, EventArgs e)
        {
            // Each click builds a new instance, so clicking repeatedly opens several windows;
            // setting Owner keeps the child above the main form and minimizes and closes it along
            // with the main form.
            SmsEmail.frmList_Send_Sms frm = new SmsEmail.frmList_Send_Sms();
            frm.Owner = this;
            frm.Show();
        }

        private void itmNewSystemFeature_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks the main form until this dialog closes, so no Owner is assigned
            // here.
            Settings.frmNewSystemFeature frm = new Settings.frmNewSystemFeature();

            frm.ShowDialog();
        }

        private void itmUploadBackup_Click(object sender, EventArgs e)
        {
            Settings.frmDropBox frm = new Settings.frmDropBox();
            frm.Owner = this;
            frm.Show();
        }

        private void itmMain_Report_Click(object sender, EventArgs e)
        {
            Reports.frmMain_Reports frm = new Reports.frmMain_Reports();
            frm.Owner = this;
            frm.Show();
        }

        private void itmFrmSorathesab_TarafHesab_Click(object sender, EventArgs e)
        {
            Reports.frmReport_TarafHesab frm = new Reports.frmReport_TarafHesab();
            frm.Owner = this;
            frm.Show();
        }

        private void itmTransaction_Maly_Bzy_Click(object sender, EventArgs e)
        {
            Reports.frmTransaction_Maly_Bzy frm = new Reports.frmTransaction_Maly_Bzy();
            frm.Owner = this;
            frm.Show();
        }

        private void itmDafaterElektonic_Click(object sender, EventArgs e)
        {
            Reports.frmDafaterElektonic frm = new Reports.frmDafaterElektonic();
            frm.Owner = this;
            frm.Show();
        }

        private void itmTraction_Users_Click(object sender, EventArgs e)
        {
            Reports.frmReport_User1 frm = new Reports.frmReport_User1();
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnTarafHesab_Click(object sender, EventArgs e)
        {
            Etelaate_Paye.frmManage_TarafHesab frm = new Etelaate_Paye.frmManage_TarafHesab();
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnKala_Click(object sender, EventArgs e)
        {
            Etelaate_Paye.fmKala frm = new Etelaate_Paye.fmKala("Kala");
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnHesab_Sarfasl_Click(object sender, EventArgs e)
        {
            SarFasl.frmTreeView_Sarfasl frm = new SarFasl.frmTreeView_Sarfasl();
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnSanad_Click(object sender, EventArgs e)
        {
            // Only this handler wraps the form's construction in try, so an exception thrown while
            // frmSanad is built appears as a warning box rather than going unhandled.
            try
            {
                frmSanad frm = new frmSanad(0, "", "");
                frm.Owner = this;
                frm.Show();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void toolbtnRasid_D_Click(object sender, EventArgs e)
        {
            frmDaryaft frm = new frmDaryaft(0, 0, "", "");
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnRasid_P_Click(object sender, EventArgs e)
        {
            frmPardakht frm = new frmPardakht(0, 0, "", "");
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnF_Kharid_Click(object sender, EventArgs e)
        {
            frmFactor_Kharid frm = new frmFactor_Kharid(0);
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnF_Forosh_Click(object sender, EventArgs e)
        {
            // GetSubSystems returns a row or null for a subsystem key. The professional sales form
            // is checked first and wins when both are enabled; if neither key returns a row, the
            // click opens nothing.
            DataRow drSubsystems = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkForoshPro");
            if (drSubsystems != null)
            {
                frmFactor_Forosh_Pro frm = new frmFactor_Forosh_Pro(0);
                frm.Owner = this;
                frm.Show();
            }
            else
            {
                drSubsystems = ClassLayer.GlobalVars.userr_class.GetSubSystems("chkForoshSade");
                if (drSubsystems != null)
                {
                    frmFactor_Forosh frm = new frmFactor_Forosh(0);
                    frm.Owner = this;
                    frm.Show();
                }
            }
        }

        private void toolbtnPisF_Forosh_Click(object sender, EventArgs e)
        {
            frmPish_Factor_Forosh frm = new frmPish_Factor_Forosh(0);
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnGardesh_Click(object sender, EventArgs e)
        {
            frmGardesh frm = new frmGardesh("", "", "", "");
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnSoldalin_Click(object sender, EventArgs e)
        {
            frmSoldalin frm = new frmSoldalin();
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnReport_Click(object sender, EventArgs e)
        {
            // Opens the same reports form as itmMain_Report_Click, so the toolbar and the menu
            // lead to one screen.
            Reports.frmMain_Reports frm = new Reports.frmMain_Reports();
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnBahaye_Tamam_Shode_Click(object sender, EventArgs e)
        {
            frmBahaye_Tamam_Shode frm = new frmBahaye_Tamam_Shode();
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtn_Baha_Ba_Arzesh_Monsefane_Click(object sender, EventArgs e)
        {
            frmBaha_Ba_Arzesh_Monsefane frm = new frmBaha_Ba_Arzesh_Monsefane();
            frm.Owner = this;
            frm.Show();
        }

        private void toolbtnSettings_Click(object sender, EventArgs e)
        {
            Settings.frmSettings frm = new Settings.frmSettings();

            frm.ShowDialog();
        }

        private void toolbtnTax_Click(object sender, EventArgs e)
        {
            frmSamane_Moadayan frm = new frmSamane_Moadayan();
            frm.Owner = this;
            frm.Show();
        }

        /// <summary>
        /// Records that the user opened the combo and remembers the index before any change, so
        /// SelectedIndexChanged can tell a user choice from a programmatic one and can restore the
        /// old index.
        /// </summary>
        private void toolcmb_SalMaly_Click(object sender, EventArgs e)
        {
            cmb_SalMaly_Change = true;
            cmb_SalMaly_Index = toolcmb_SalMaly.SelectedIndex;
        }

        private void toolcmb_SalMaly_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes made while the page is first loading, or made from code after the flag
                // is cleared, skip the prompt entirely.
                if (cmb_SalMaly_Change == true && First_Load_Page == false)
                {
                    DialogResult result;

                    result = FarsiMessageBox.MsgBox.ShowMessage(0, "سال مالی تغییر می یابد آیا مطمئن هستید؟", "پرســـش",
                        "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                    if (result == DialogResult.No)
                    {
                        // The typed title is trimmed and its single quotes doubled before being
                        // concatenated into the SQL; the N prefix keeps Persian text as Unicode.
                        // If no row matches, Rows[0] throws and the catch below shows the message.
                        dtSearch = salMaly_class.select("select * from tbl_SalMaly where Title_SalMaly=N'" + toolcmb_SalMaly.Text.Trim().Replace("'", "''") + "'");
                        toolcmb_SalMaly.SelectedItem = dtSearch.Rows[0]["Title_SalMaly"].ToString();

                        // The selected year's title, id and begin/end dates are copied into the
                        // shared GlobalVars so other forms read the new year.
                        ClassLayer.GlobalVars.Global_Title_SalMaly = dtSearch.Rows[0]["Title_SalMaly"].ToString();
                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly = int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString());
                        ClassLayer.GlobalVars.Global_BeginDate_SalMaly = dtSearch.Rows[0]["BeginDate_SalMaly"].ToString();
                        ClassLayer.GlobalVars.Global_EndDate_SalMaly = dtSearch.Rows[0]["EndDate_SalMaly"].ToString();

                        // Stores the chosen id and persists it through
                        // update_Set_To_Start_Software, so it is the year used at the next start.
                        salMaly_class._ID_tbl_SalMaly_Set_To_Start_Software = int.Parse(dtSearch.Rows[0]["ID_tbl_SalMaly"].ToString());

                        salMaly_class.update_Set_To_Start_Software();
                    }
                    else if (result == DialogResult.Yes)
                    {
                        // Clearing the flag first matters: assigning SelectedIndex raises
                        // SelectedIndexChanged again, and with the flag false that nested call
                        // skips the prompt instead of asking once more. For example, with saved
                        // index 2, setting index 2 re-enters this method, finds the flag false and
                        // returns.
                        cmb_SalMaly_Change = false;
                        toolcmb_SalMaly.SelectedIndex = cmb_SalMaly_Index;

                    }
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void toolbtnLock_Click(object sender, EventArgs e)
        {
            frmLogin frm = new frmLogin();
            frm.Show();

            // Exit_State is set before Close so FormClosed sees a lock rather than an application
            // exit and does not start the backup form.
            Exit_State = "Exit_From_Main_Page";

            // The login form was shown first, so it remains open after the main form closes.
            this.Close();
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the exact string Exit_From_Application triggers the backup path; any other
            // Exit_State value, including the lock value, closes without it.
            if (Exit_State == "Exit_From_Application")
            {
                frmAuto_Backup frm = new frmAuto_Backup();
                frm.Show();

                // Hides the main form while the backup form is on screen.
                this.Hide();

                // Switches the keyboard input language to the layout for the en-us culture as the
                // application exits.
                System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-us");

                InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(cul);
            }

        }

        private void toolbtnUploadBackup_Click(object sender, EventArgs e)
        {
            // Opens the same backup-upload form as itmUploadBackup_Click, once per click.
            Settings.frmDropBox frm = new Settings.frmDropBox();
            frm.Owner = this;
            frm.Show();
        }

        private void mnu_Main_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's components container only on an explicit dispose, then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
