using System;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmList_Reminder : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label LCount_Reminder;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label LLCount_S1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox TDate2;
        private System.Windows.Forms.MaskedTextBox TDate1;
        private System.Windows.Forms.Button btnPrint_List;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblTotal_Search;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox TSearch1;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn R_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn R_Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn R_HourMinute;
        private System.Windows.Forms.DataGridViewTextBoxColumn R_Repeat_Descript1;
        private System.Windows.Forms.DataGridViewTextBoxColumn R_State;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Reminder;

        ClassLayer.Settings.tbl_Reminder_Class reminder_class = new ClassLayer.Settings.tbl_Reminder_Class();
        ClassLayer.ShamsiDate Shamsi_Date = new ClassLayer.ShamsiDate();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        System.Data.DataTable dtReminder = new System.Data.DataTable();
        System.Data.DataTable dtUsers = new System.Data.DataTable();
        System.Data.DataTable dtSearch = new System.Data.DataTable();
        
        string Report_Query_English_Conditions = "";
        string Report_Query_Persian_Conditions = "";
        string Report_Username_Date_Conditions = "";
        string Where_Querey_In_Rasid = "";
        int ID_tbl_Users1 = 0;

        private System.ComponentModel.IContainer components = null;

        public frmList_Reminder()
        {
            InitializeComponent();
        }
        private void frmList_Reminder_Load(object sender, System.EventArgs e)
        {
            try
            {
                ID_tbl_Users1 = 1;
                cmbSearch.SelectedIndex = 0;

                dg.AutoGenerateColumns = false;
                TDate1.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                Load_Cmb_User();
                Search_Reminder();
                dg.DataSource = dtReminder;

                dtSearch = reminder_class.select("select count(ID_tbl_Reminder) as Count from tbl_Reminder");
                LCount_Reminder.Text = dtSearch.Rows[0]["Count"].ToString();
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void Check_Buttons_Enable()
        {
            if (ID_tbl_Users1 == 1)
            {
                dtReminder = reminder_class.select(@"SELECT ID_tbl_Reminder,R_Title, 
                                                 R_Descript,R_Repeat, 
                                                 R_Repeat_Descript +' ' + R_WeekDay + R_MonthDay AS R_Repeat_Descript1,
						                         R_Date,tbl_Reminder.R_Hour +':'+ R_Minute AS R_HourMinute, 
                                                 R_State, tbl_Users.Username
                                                 FROM tbl_Reminder INNER JOIN
                                                 tbl_Users ON tbl_Reminder.ID_tbl_Users = tbl_Users.ID_tbl_Users
                                                 order by ID_tbl_Reminder desc");

                chkUser.Enabled = true;
            }
            else if (ID_tbl_Users1 != 1)
            {
                dtReminder = reminder_class.select(@"SELECT ID_tbl_Reminder,R_Title, 
                                                 R_Descript,R_Repeat, 
                                                 R_Repeat_Descript +' ' + R_WeekDay + R_MonthDay AS R_Repeat_Descript1,
						                         R_Date,tbl_Reminder.R_Hour +':'+ R_Minute AS R_HourMinute, 
                                                 R_State, tbl_Users.Username
                                                 FROM tbl_Reminder INNER JOIN
                                                 tbl_Users ON tbl_Reminder.ID_tbl_Users = tbl_Users.ID_tbl_Users
                                                 where tbl_Reminder.ID_tbl_Users=1 order by ID_tbl_Reminder desc");

                chkUser.Enabled = false;
            }

            if (dtReminder.Rows.Count > 0)
            {
                btnEdit.Enabled = true;
                btnPrint_List.Enabled = true;
                btnExport_Excel.Enabled = true;

            }
            else
            {
                btnEdit.Enabled = false;
                btnPrint_List.Enabled = false;
                btnExport_Excel.Enabled = false;

            }
        }
        private void Load_Cmb_User()
        {
            try
            {
                dtUsers = reminder_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                cmbUser.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void Search_Reminder()
        {
            try
            {
                Report_Query_English_Conditions = @"SELECT ID_tbl_Reminder,R_Title, 
                                                 R_Descript,R_Repeat, 
                                                 R_Repeat_Descript +' ' + R_WeekDay + R_MonthDay AS R_Repeat_Descript1,
						                         R_Date,tbl_Reminder.R_Hour +':'+ R_Minute AS R_HourMinute, 
                                                 R_State, tbl_Users.Username
                                                 FROM tbl_Reminder INNER JOIN
                                                 tbl_Users ON tbl_Reminder.ID_tbl_Users = tbl_Users.ID_tbl_Users ";
                Report_Query_Persian_Conditions = "";
                Report_Username_Date_Conditions = "";
                Where_Querey_In_Rasid = "";

                if (TSearch1.Text.Trim() != "")
                {
                    switch (cmbSearch.SelectedIndex)
                    {
                        case 0:
                            Where_Querey_In_Rasid = " where R_Title LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 1:
                            Where_Querey_In_Rasid = " where R_Descript LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;
                        case 2:
                            Where_Querey_In_Rasid = " where R_State LIKE N'%" + TSearch1.Text.Trim().Replace("'", "''") + "%'";
                            Report_Query_Persian_Conditions = cmbSearch.Text + " : " + TSearch1.Text.Trim();
                            break;

                    }
                }

                if (chkUser.Checked == true)
                {
                    if (Where_Querey_In_Rasid == "")
                        Where_Querey_In_Rasid = " where (tbl_Reminder.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    else if (Where_Querey_In_Rasid != "")
                        Where_Querey_In_Rasid = Where_Querey_In_Rasid + " AND (tbl_Reminder.ID_tbl_Users=" + int.Parse(cmbUser.SelectedValue.ToString()).ToString() + ")";
                    Report_Username_Date_Conditions = "کاربر ایجاد کننده : " + cmbUser.Text;
                }
                if (chkDate.Checked == true)
                {
                    if (Where_Querey_In_Rasid == "")
                        Where_Querey_In_Rasid = " where (R_Date BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";
                    else if (Where_Querey_In_Rasid != "")
                        Where_Querey_In_Rasid = Where_Querey_In_Rasid + " AND (R_Date BETWEEN N'" + TDate1.Text.Trim() + "' AND N'" + TDate2.Text.Trim() + "')";

                    if (chkUser.Checked == false)
                        Report_Username_Date_Conditions = "تاریخ یادآور از : " + TDate1.Text + "تا : " + TDate2.Text;
                    else Report_Username_Date_Conditions = Report_Username_Date_Conditions + "   -   تاریخ فاکتور از : " + TDate1.Text + "تا : " + TDate2.Text;
                }

                if (ID_tbl_Users1 == 1)
                {
                    if (Where_Querey_In_Rasid == "")
                    {
                        Check_Buttons_Enable();
                        lblTotal_Search.Text = "0";
                    }
                    else if (Where_Querey_In_Rasid != "")
                    {
                        Report_Query_English_Conditions = Report_Query_English_Conditions + Where_Querey_In_Rasid;

                        dtReminder = reminder_class.select(Report_Query_English_Conditions);
                        lblTotal_Search.Text = dtReminder.Rows.Count.ToString();
                    }
                }
                else if (ID_tbl_Users1 != 1)
                {
                    if (Where_Querey_In_Rasid == "")
                    {
                        Check_Buttons_Enable();
                        lblTotal_Search.Text = "0";
                    }
                    else if (Where_Querey_In_Rasid != "")
                    {
                        Where_Querey_In_Rasid = Where_Querey_In_Rasid + " AND (ID_tbl_Users=2)";
                        Report_Query_English_Conditions = Report_Query_English_Conditions + Where_Querey_In_Rasid;

                        dtReminder = reminder_class.select(Report_Query_English_Conditions);
                        lblTotal_Search.Text = dtReminder.Rows.Count.ToString();
                    }
                }

                dg.DataSource = dtReminder;

                if (dtReminder.Rows.Count > 0)
                {
                    btnEdit.Enabled = true;
                    btnPrint_List.Enabled = true;
                    btnExport_Excel.Enabled = true;
                }
                else
                {
                    btnEdit.Enabled = false;
                    btnPrint_List.Enabled = false;
                    btnExport_Excel.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                Where_Querey_In_Rasid = "";
                Report_Query_English_Conditions = "";
                Report_Query_Persian_Conditions = "";
                Report_Username_Date_Conditions = "";
                Check_Buttons_Enable();
                dg.DataSource = dtReminder;
                lblTotal_Search.Text = "0";

                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void TSearch1_TextChanged(object sender, System.EventArgs e)
        {
            Search_Reminder();
        }
        private void cmbSearch_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            TSearch1.Text = "";
        }
        private void chkUser_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkUser.Checked == true)
                cmbUser.Enabled = true;
            else cmbUser.Enabled = false;

            Search_Reminder();
        }
        private void cmbUser_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Search_Reminder();
        }
        private void chkDate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkDate.Checked == true)
            {
                TDate1.Enabled = true;
                TDate2.Enabled = true;
            }
            else
            {
                TDate1.Enabled = false;
                TDate2.Enabled = false;
            }

            Search_Reminder();
        }
        private void TDate1_TextChanged(object sender, System.EventArgs e)
        {
            Search_Reminder();
        }
        private void TDate2_TextChanged(object sender, System.EventArgs e)
        {
            Search_Reminder();
        }
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((dg.Rows.Count <= 0) || (e.RowIndex < 0))
                return;

            try
            {
                if (dg.Rows.Count > 0)
                {
                    if (dg["clmDel", dg.CurrentRow.Index].Selected == true)
                    {
                        DialogResult res1 = FarsiMessageBox.MsgBox.ShowMessage(0, "یادآور مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش", "خیر", "بله",
                     "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                     MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        if (res1 == DialogResult.No)
                        {
                            dtSearch = reminder_class.select(@"select ID_tbl_Reminder from tbl_Reminder where ID_tbl_Reminder=" +
                                dg["ID_tbl_Reminder", dg.CurrentRow.Index].Value.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".یادآور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله",
                                          "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                          MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            reminder_class._ID_tbl_Reminder = long.Parse(dg["ID_tbl_Reminder", dg.CurrentRow.Index].Value.ToString());
                            reminder_class.delete();

                            LCount_Reminder.Text = (long.Parse(LCount_Reminder.Text.Trim()) - 1).ToString();
                            lblTotal_Search.Text = "0";

                            DataGridViewRow dr = dg.Rows[e.RowIndex];
                            dg.Rows.Remove(dr);

                            Check_Buttons_Enable();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((dg.Rows.Count <= 0) || (e.RowIndex < 0))
                return;

            try
            {
                if (dg.Rows.Count > 0)
                {
                    dtSearch = reminder_class.select(@"select ID_tbl_Reminder from tbl_Reminder where ID_tbl_Reminder=" +
                                              dg["ID_tbl_Reminder", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".یادآور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله",
                                  "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmReminder frm1 = new frmReminder(long.Parse(dg
                                       ["ID_tbl_Reminder", dg.CurrentRow.Index].Value.ToString()), "");
                    frm1.Owner = Open_Forms.main_frm;
                    frm1.Show();

                    dtSearch = reminder_class.select(@"SELECT ID_tbl_Reminder,R_Title, 
                                                 R_Descript,R_Repeat, 
                                                 R_Repeat_Descript +' ' + R_WeekDay + R_MonthDay AS R_Repeat_Descript1,
						                         R_Date,tbl_Reminder.R_Hour +':'+ R_Minute AS R_HourMinute, 
                                                 R_State, tbl_Users.Username
                                                 FROM tbl_Reminder INNER JOIN
                                                 tbl_Users ON tbl_Reminder.ID_tbl_Users = tbl_Users.ID_tbl_Users
                                                 where ID_tbl_Reminder=" + long.Parse(dg
                                          ["ID_tbl_Reminder", dg.CurrentRow.Index].Value.ToString()).ToString());
                    if (dtSearch.Rows.Count <= 0)
                        return;

                    dg["R_Title", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_Title"].ToString();
                    dg["R_Date", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_Date"].ToString();
                    dg["R_HourMinute", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_HourMinute"].ToString();
                    dg["R_Repeat_Descript1", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_Repeat_Descript1"].ToString();
                    dg["R_State", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_State"].ToString();
                }
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnNew_Click(object sender, System.EventArgs e)
        {
            frmReminder frm1 = new frmReminder(0, "");
            frm1.Owner = Open_Forms.main_frm;
            frm1.Show();

            frmList_Reminder_Load(null, null);
        }
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0)
                {
                    dtSearch = reminder_class.select(@"select ID_tbl_Reminder from tbl_Reminder where ID_tbl_Reminder=" +
                              dg["ID_tbl_Reminder", dg.CurrentRow.Index].Value.ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".یادآور توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله",
                                  "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                    frmReminder frm1 = new frmReminder(long.Parse(dg
                                       ["ID_tbl_Reminder", dg.CurrentRow.Index].Value.ToString()), "");
                    frm1.Owner = Open_Forms.main_frm;
                    frm1.Show();

                    dtSearch = reminder_class.select(@"SELECT ID_tbl_Reminder,R_Title, 
                                                 R_Descript,R_Repeat, 
                                                 R_Repeat_Descript +' ' + R_WeekDay + R_MonthDay AS R_Repeat_Descript1,
						                         R_Date,tbl_Reminder.R_Hour +':'+ R_Minute AS R_HourMinute, 
                                                 R_State, tbl_Users.Username
                                                 FROM tbl_Reminder INNER JOIN
                                                 tbl_Users ON tbl_Reminder.ID_tbl_Users = tbl_Users.ID_tbl_Users
                                                 where ID_tbl_Reminder=" + long.Parse(dg
                                          ["ID_tbl_Reminder", dg.CurrentRow.Index].Value.ToString()).ToString());
                    if (dtSearch.Rows.Count <= 0)
                        return;

                    dg["R_Title", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_Title"].ToString();
                    dg["R_Date", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_Date"].ToString();
                    dg["R_HourMinute", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_HourMinute"].ToString();
                    dg["R_Repeat_Descript1", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_Repeat_Descript1"].ToString();
                    dg["R_State", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["R_State"].ToString();
                }
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            frmList_Reminder_Load(null, null);
        }
        private void btnPrint_List_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (Where_Querey_In_Rasid == "")
                {
                    dtSearch = dtReminder;
                }
                else
                {
                    string Query = "";

                    if (ID_tbl_Users1 == 1)
                    {
                        Query = @"SELECT ID_tbl_Reminder,R_Title, 
                                                 R_Descript,R_Repeat, 
                                                 R_Repeat_Descript +' ' + R_WeekDay + R_MonthDay AS R_Repeat_Descript1,
						                         R_Date,tbl_Reminder.R_Hour +':'+ R_Minute AS R_HourMinute, 
                                                 R_State, tbl_Users.Username
                                                 FROM tbl_Reminder INNER JOIN
                                                 tbl_Users ON tbl_Reminder.ID_tbl_Users = tbl_Users.ID_tbl_Users
                                                 " + Where_Querey_In_Rasid + @"
                                                 order by ID_tbl_Reminder desc";
                    }
                    else if (ID_tbl_Users1 != 1)
                    {
                        Query = @"SELECT ID_tbl_Reminder,R_Title, 
                                                 R_Descript,R_Repeat, 
                                                 R_Repeat_Descript +' ' + R_WeekDay + R_MonthDay AS R_Repeat_Descript1,
						                         R_Date,tbl_Reminder.R_Hour +':'+ R_Minute AS R_HourMinute, 
                                                 R_State, tbl_Users.Username
                                                 FROM tbl_Reminder INNER JOIN
                                                 tbl_Users ON tbl_Reminder.ID_tbl_Users = tbl_Users.ID_tbl_Users
                                                 " + Where_Querey_In_Rasid + " ID_tbl_Users=1";
                    }

                    dtSearch = reminder_class.select(Query);
                }

                if (dtSearch.Rows.Count > 0)
                {
                    Reports.frmReport_Factor frm = new Reports.frmReport_Factor(dtSearch, "لیست یادآورها", "", "", "frmList_Reminder");
                    frm.ShowDialog();
                }
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                    "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnRefresh_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            toolTip1.Show("بروز رسانی صفحه F5", btnRefresh);
        }
        private void btnExport_Excel_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("خروجی اکسل لیست یادآورها Ctrl+E", btnExport_Excel);
        }
        private void btnPrint_List_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.Show("چاپ لیست یادآورها Ctrl+P", btnPrint_List);
        }

        private void frmList_Reminder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();

            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.N)
                btnNew_Click(null, null);
            else if (e.KeyCode == Keys.F6 && btnEdit.Enabled == true)
                btnEdit_Click(null, null);
            else if (e.KeyCode == Keys.F5)
                btnRefresh_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.E && btnExport_Excel.Enabled == true)
                btnExport_Excel_Click(null, null);
            else if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P && btnPrint_List.Enabled == true)
                btnPrint_List_Click(null, null);

        }

        private void frmList_Reminder_FormClosed(object sender, FormClosedEventArgs e)
        {
            dtReminder.Dispose();
            dtSearch.Dispose();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmList_Reminder));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.LCount_Reminder = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LLCount_S1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TDate2 = new System.Windows.Forms.MaskedTextBox();
            this.TDate1 = new System.Windows.Forms.MaskedTextBox();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lblTotal_Search = new System.Windows.Forms.Label();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TSearch1 = new System.Windows.Forms.TextBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.R_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.R_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.R_HourMinute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.R_Repeat_Descript1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.R_State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Reminder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(888, 503);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(121, 33);
            this.btnNew.TabIndex = 601;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(78, 503);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh.TabIndex = 597;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRefresh_MouseMove);
            // 
            // LCount_Reminder
            // 
            this.LCount_Reminder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LCount_Reminder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LCount_Reminder.ForeColor = System.Drawing.Color.Maroon;
            this.LCount_Reminder.Location = new System.Drawing.Point(86, 553);
            this.LCount_Reminder.Name = "LCount_Reminder";
            this.LCount_Reminder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.LCount_Reminder.Size = new System.Drawing.Size(204, 14);
            this.LCount_Reminder.TabIndex = 596;
            this.LCount_Reminder.Text = "0";
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // LLCount_S1
            // 
            this.LLCount_S1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.LLCount_S1.AutoSize = true;
            this.LLCount_S1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.LLCount_S1.Location = new System.Drawing.Point(291, 553);
            this.LLCount_S1.Name = "LLCount_S1";
            this.LLCount_S1.Size = new System.Drawing.Size(81, 14);
            this.LLCount_S1.TabIndex = 595;
            this.LLCount_S1.Text = "تعداد یادآورها :";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 549);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1016, 24);
            this.pictureBox1.TabIndex = 594;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(30, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(283, 1);
            this.label2.TabIndex = 491;
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.ForeColor = System.Drawing.Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new System.Drawing.Point(30, 21);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(208, 22);
            this.cmbUser.TabIndex = 490;
            this.cmbUser.SelectedIndexChanged += new System.EventHandler(this.cmbUser_SelectedIndexChanged);
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(239, 23);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(74, 18);
            this.chkUser.TabIndex = 489;
            this.chkUser.Text = "نام کاربر :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // cmbSearch
            // 
            this.cmbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "جستجو بر اساس عنوان یادآور",
            "جستجو بر اساس شرح یادآور",
            "جستجو بر اساس وضعیت یادآور"});
            this.cmbSearch.Location = new System.Drawing.Point(604, 28);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(392, 22);
            this.cmbSearch.TabIndex = 0;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // chkDate
            // 
            this.chkDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(246, 58);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(67, 18);
            this.chkDate.TabIndex = 6;
            this.chkDate.Text = "از تاریخ :";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(113, 59);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 8;
            this.label9.Text = "تا";
            // 
            // TDate2
            // 
            this.TDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TDate2.Enabled = false;
            this.TDate2.ForeColor = System.Drawing.Color.Black;
            this.TDate2.Location = new System.Drawing.Point(30, 56);
            this.TDate2.Mask = "####/##/##";
            this.TDate2.Name = "TDate2";
            this.TDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate2.Size = new System.Drawing.Size(79, 22);
            this.TDate2.TabIndex = 9;
            this.TDate2.TextChanged += new System.EventHandler(this.TDate2_TextChanged);
            // 
            // TDate1
            // 
            this.TDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TDate1.Enabled = false;
            this.TDate1.ForeColor = System.Drawing.Color.Black;
            this.TDate1.Location = new System.Drawing.Point(159, 56);
            this.TDate1.Mask = "####/##/##";
            this.TDate1.Name = "TDate1";
            this.TDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate1.Size = new System.Drawing.Size(79, 22);
            this.TDate1.TabIndex = 7;
            this.TDate1.TextChanged += new System.EventHandler(this.TDate1_TextChanged);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(9, 503);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List.TabIndex = 591;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(762, 503);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(121, 33);
            this.btnEdit.TabIndex = 590;
            this.btnEdit.Text = "ویرایش (F6)";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lblTotal_Search
            // 
            this.lblTotal_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotal_Search.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTotal_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lblTotal_Search.Location = new System.Drawing.Point(719, 553);
            this.lblTotal_Search.Name = "lblTotal_Search";
            this.lblTotal_Search.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblTotal_Search.Size = new System.Drawing.Size(170, 14);
            this.lblTotal_Search.TabIndex = 600;
            this.lblTotal_Search.Text = "0";
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(44, 503);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel.TabIndex = 592;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label11.Location = new System.Drawing.Point(888, 553);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 14);
            this.label11.TabIndex = 599;
            this.label11.Text = "تعداد نتیجه جستجو :";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cmbUser);
            this.groupBox3.Controls.Add(this.chkUser);
            this.groupBox3.Controls.Add(this.cmbSearch);
            this.groupBox3.Controls.Add(this.chkDate);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.TDate2);
            this.groupBox3.Controls.Add(this.TDate1);
            this.groupBox3.Controls.Add(this.TSearch1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1016, 100);
            this.groupBox3.TabIndex = 598;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "جستجو";
            // 
            // TSearch1
            // 
            this.TSearch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TSearch1.ForeColor = System.Drawing.Color.Black;
            this.TSearch1.Location = new System.Drawing.Point(604, 56);
            this.TSearch1.Name = "TSearch1";
            this.TSearch1.Size = new System.Drawing.Size(392, 22);
            this.TSearch1.TabIndex = 1;
            this.TSearch1.TextChanged += new System.EventHandler(this.TSearch1_TextChanged);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.R_Title,
            this.R_Date,
            this.R_HourMinute,
            this.R_Repeat_Descript1,
            this.R_State,
            this.clmDel,
            this.ID_tbl_Reminder});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(9, 106);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1000, 391);
            this.dg.TabIndex = 593;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 50;
            // 
            // R_Title
            // 
            this.R_Title.DataPropertyName = "R_Title";
            this.R_Title.HeaderText = "عنوان یادآور";
            this.R_Title.Name = "R_Title";
            this.R_Title.ReadOnly = true;
            this.R_Title.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.R_Title.Width = 400;
            // 
            // R_Date
            // 
            this.R_Date.DataPropertyName = "R_Date";
            this.R_Date.HeaderText = "تاریخ";
            this.R_Date.Name = "R_Date";
            this.R_Date.ReadOnly = true;
            // 
            // R_HourMinute
            // 
            this.R_HourMinute.DataPropertyName = "R_HourMinute";
            this.R_HourMinute.HeaderText = "ساعت";
            this.R_HourMinute.Name = "R_HourMinute";
            this.R_HourMinute.ReadOnly = true;
            // 
            // R_Repeat_Descript1
            // 
            this.R_Repeat_Descript1.DataPropertyName = "R_Repeat_Descript1";
            this.R_Repeat_Descript1.HeaderText = "نوع تکرار";
            this.R_Repeat_Descript1.Name = "R_Repeat_Descript1";
            this.R_Repeat_Descript1.ReadOnly = true;
            this.R_Repeat_Descript1.Width = 170;
            // 
            // R_State
            // 
            this.R_State.DataPropertyName = "R_State";
            this.R_State.HeaderText = "وضعیت";
            this.R_State.Name = "R_State";
            this.R_State.ReadOnly = true;
            this.R_State.Width = 120;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Width = 40;
            // 
            // ID_tbl_Reminder
            // 
            this.ID_tbl_Reminder.DataPropertyName = "ID_tbl_Reminder";
            this.ID_tbl_Reminder.HeaderText = "کد جدول یادآور";
            this.ID_tbl_Reminder.Name = "ID_tbl_Reminder";
            this.ID_tbl_Reminder.ReadOnly = true;
            this.ID_tbl_Reminder.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_Reminder.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Reminder.Visible = false;
            // 
            // frmList_Reminder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 573);
            this.Controls.Add(this.lblTotal_Search);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.LCount_Reminder);
            this.Controls.Add(this.LLCount_S1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.dg);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmList_Reminder";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست یادآورها";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Reminder_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Reminder_Load);
            this.KeyDown += new KeyEventHandler(this.frmList_Reminder_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
