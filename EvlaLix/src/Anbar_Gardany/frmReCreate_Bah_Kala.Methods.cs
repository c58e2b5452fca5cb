using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmReCreate_Bah_Kala : Form
    {
        // While true, Create_Bahaye_One runs as one step of Create_Bahaye_All: it asks nothing and
        // leaves the history row and the log to the batch, only telling through Bahaye_All_HasF
        // whether its item had documents in the range.
        bool Bahaye_All = false;
        bool Bahaye_All_HasF = false;

        /// <summary>
        /// Recalculates the cost price of every item over the date range, one item after another
        /// through the single-item path, after one confirmation; one history row and one log entry
        /// record the whole run.
        /// </summary>
        private void Create_Bahaye_All()
        {
            if (!Check_TextBoxs()) return;
            string msg = "اصلاحي مبلغ بهاي تمام شده براي همه کالاها اعمال خواهد شد، آيا مطمئن هستيد؟" + Environment.NewLine + Environment.NewLine;
            msg += "...عمليات کمي زمانبر خواهد بود، لطفا صبور باشيد";
            if (FarsiMessageBox.MsgBox.ShowMessage(0, msg, "پرســـش؟", "خير", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                return;
            DataTable dtKala = ReCreate_Bah_class.select("select ID_tbl_Kala,Name_Kala from tbl_Kala order by ID_tbl_Kala");
            Bahaye_All = true;
            Bahaye_All_HasF = false;
            Call_Search_Page = false;
            try
            {
                foreach (DataRow Kala in dtKala.Rows)
                {
                    txtID_tbl_Kala.Text = Kala["ID_tbl_Kala"].ToString();
                    cmbKala.Text = Kala["Name_Kala"].ToString();
                    Create_Bahaye_One();
                }
            }
            finally
            {
                Bahaye_All = false;
                Call_Search_Page = true;
                this.Cursor = Cursors.Default;
                foreach (Control c1 in this.Controls) c1.Enabled = true;
            }
            if (!Bahaye_All_HasF)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ".در تاریخ وارد شده، هیچ فاکتوری ثبت نگردیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                cmbKala.Enabled = false;
                return;
            }
            ReCreate_Bah_class._Type_ReC_Bah = " اصلاح بهای تمام شده برای همه کالاها";
            ReCreate_Bah_class._Begin_Date = txtBegin_Date.Text;
            ReCreate_Bah_class._End_Date = txtEnd_Date.Text;
            ReCreate_Bah_class._Dt_C = tarikh_shamsi.miladi_to_shamsi(DateTime.Now).ToString();
            ReCreate_Bah_class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
            ReCreate_Bah_class.Insert();
            log_class._Log_Description = "*اصلاح بهای تمام شده برای همه کالاها*" + Environment.NewLine;
            log_class._Log_Description += "تاریخ شروع : " + txtBegin_Date.Text + Environment.NewLine;
            log_class._Log_Description += "تاریخ پایان : " + txtEnd_Date.Text + Environment.NewLine;
            log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
            log_class._Form_Name = "فرم محاسبه بهای تمام شده";
            log_class.insert();
            Call_Search_Page = false;
            txtID_tbl_Kala.Text = "0";
            cmbKala.Text = "";
            Call_Search_Page = true;
            Clear_TextBoxes();
            btnSave.Enabled = false;
        }
    }
}
