/*
 * Builds a WinForms dialog that deletes rows from the user activity log, chosen by fiscal year, by
 * user, or by a typed date range. Load fills the two combo boxes from database queries, and the
 * radio handlers keep exactly one option's inputs enabled. The delete click asks a question, calls
 * the delete method that matches the checked option on one shared log_class object, then fills
 * that same object's description and inserts a log row for the deletion. The F4 key reaches the
 * same click handler only while the delete button is enabled.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    /// <summary>
    /// Lets a permitted user delete activity-log entries by fiscal year, user or date range, then
    /// logs the deletion itself.
    /// </summary>
    public class frmDelete_Log_Users : Form
    {
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnBack;
        private Label label8;
        private TextBox TDate_Now;
        private Label label1;
        private TextBox txtUserName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private ComboBox cmbSalMaly;
        private RadioButton rdoSaleMaly;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private RadioButton rdoUser;
        private ComboBox cmbUser;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private Label label2;
        private MaskedTextBox txtDate2;
        private MaskedTextBox txtDate1;
        private RadioButton rdoDate;
        private System.ComponentModel.IContainer components = null;

        ShamsiDate Shamsi_Date = new ShamsiDate();
        /// <summary>
        /// One instance carries both the delete criteria and the log row inserted afterwards, and
        /// it lives for the whole form, so its underscore properties keep their values between
        /// clicks.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Replaced in Load by the query result. If the query throws first, this empty table stays
        /// in the field and is what FormClosed disposes.
        /// </summary>
        System.Data.DataTable dtUsers = new System.Data.DataTable();
        System.Data.DataTable dtSaleMaly = new System.Data.DataTable();
        public frmDelete_Log_Users()
        {
            InitializeComponent();
        }
        
        private void frmDelete_Traction_Users_Load(object sender, EventArgs e)
        {
            try
            {
                ///--------------------Permission User-------------
                if (GlobalVars.userr_class.GetUserPermission("itmDelete_Log_Users") == null) btnDel.Enabled = false;
                TDate_Now.Text = Shamsi_Date.miladi_to_shamsi(DateTime.Now);
                // Reads row 0, so an empty permission table throws here and the catch skips every
                // combo binding below.
                txtUserName.Text = GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                dtUsers = log_class.select("SELECT Username,ID_tbl_Users from tbl_Users");
                cmbUser.DataSource = dtUsers;
                cmbUser.DisplayMember = "Username";
                cmbUser.ValueMember = "ID_tbl_Users";
                // SelectedIndex = 0 throws when the query returns no rows, and that lands in the
                // catch below.
                cmbUser.SelectedIndex = 0;
                // Runs only if the user combo was bound without error. Any exception above leaves
                // cmbSalMaly with its designer items and no fiscal-year IDs.
                dtSaleMaly = log_class.select("SELECT Title_SalMaly,ID_tbl_SalMaly from tbl_SalMaly");
                cmbSalMaly.DataSource = dtSaleMaly;
                cmbSalMaly.DisplayMember = "Title_SalMaly";
                cmbSalMaly.ValueMember = "ID_tbl_SalMaly";
                cmbSalMaly.SelectedIndex = 0;
            }
            catch (Exception Exp)
            {
                // The form stays open after the error. The delete button may still be enabled, and
                // the combos may be partly bound.
                MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// The three radio buttons sit in separate group panels, and WinForms only makes radio
        /// buttons exclusive within one container. So each handler unchecks the other two itself.
        /// That unchecking fires their handlers, which disable their own inputs.
        /// </summary>
        private void rdoSaleMaly_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoSaleMaly.Checked)
            {
                cmbSalMaly.Enabled = true;
                rdoUser.Checked = false;
                rdoDate.Checked = false;
            }
            else
                cmbSalMaly.Enabled = false;
        }

        /// <summary>
        /// Assigning false to a radio button that is already unchecked raises no CheckedChanged, so
        /// this chain of handlers stops after one level.
        /// </summary>
        private void rdoUser_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoUser.Checked)
            {
                cmbUser.Enabled = true;
                rdoSaleMaly.Checked = false;
                rdoDate.Checked = false;
            }
            else
                cmbUser.Enabled = false;
        }

        /// <summary>
        /// Both date boxes are enabled and disabled together, so a range always needs both ends
        /// typed.
        /// </summary>
        private void rdoDate_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoDate.Checked)
            {
                txtDate1.Enabled = true;
                txtDate2.Enabled = true;
                rdoSaleMaly.Checked = false;
                rdoUser.Checked = false;
            }
            else
            {
                txtDate1.Enabled = false;
                txtDate2.Enabled = false;
            }
        }

        /// <summary>
        /// Checks which option is selected, runs the matching delete on log_class, then writes a
        /// log row describing what was removed and shows a success message.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // With no option checked the click does nothing and shows no message.
                if (rdoSaleMaly.Checked || rdoUser.Checked || rdoDate.Checked)
                {
                    DialogResult respons = MsgBox.ShowMessage(0, "لاگ(علمکرد کاربران) های ثبت شده در سیستم حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                    // A Yes result ends the click with nothing deleted, and any other result
                    // continues to the delete below.
                    if (respons == DialogResult.Yes) return;
                    if (rdoSaleMaly.Checked)
                    {
                        // SelectedValue is ID_tbl_SalMaly because of the ValueMember set in Load.
                        log_class._ID_tbl_SalMaly = int.Parse(cmbSalMaly.SelectedValue.ToString());
                        log_class.Delete_By_ID_tbl_SalMaly();
                    }
                    else if (rdoUser.Checked)
                    {
                        // SelectedValue is ID_tbl_Users from the ValueMember set in Load. If the
                        // combo was never bound, int.Parse or the null SelectedValue throws into
                        // the catch.
                        log_class._ID_tbl_Users = int.Parse(cmbUser.SelectedValue.ToString());
                        log_class.Delete_By_ID_tbl_Users();
                    }
                    else if (rdoDate.Checked)
                    {
                        // Both dates are passed as typed, in the mask form ####/##/## (e.g.
                        // 1402/01/01 and 1402/12/29). Nothing here checks that they are complete
                        // or in order.
                        log_class._Log_Date = txtDate1.Text;
                        log_class._Log_Date_Temp = txtDate2.Text;
                        log_class.Delete_By_Date();
                    }

                    // log_class is a field reused on every click, so the description must be reset
                    // here or it would keep growing with +=.
                    log_class._Log_Description = "";
                    log_class._Log_Description += "*حذف همه لاگ(علمکرد کاربران) ثبت شده در سیستم*" + Environment.NewLine;

                    // The description repeats the same branch order as the delete above, so the
                    // logged text names the same choice that was applied.
                    if (rdoSaleMaly.Checked)
                        log_class._Log_Description += "لاگ های مربوط به سال مالی  : " + cmbSalMaly.Text + Environment.NewLine;
                    else if (rdoUser.Checked)
                        log_class._Log_Description += "لاگ های مربوط به کاربر سیستم  : " + cmbUser.Text + Environment.NewLine;
                    else if (rdoDate.Checked)
                        log_class._Log_Description += "لاگ های مربوط به تاریخ  : " + txtDate1.Text + " و " + txtDate2.Text + Environment.NewLine;

                    // Stored with the description so the inserted log row names this dialog as its
                    // source.
                    log_class._Form_Name = "فرم حذف لاگ های کاربران از سیستم";
                    // This runs only after the delete call returns. If the delete throws, the
                    // catch shows the error and no log row is written.
                    log_class.insert();

                    // Reached only after both the delete and the insert have returned.
                    MsgBox.ShowMessage(0, ".عملیات با موفقیت انجام شد", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
            }
            catch (Exception Exp)
            {
                // Catches parse errors on the selected IDs as well as database failures from the
                // delete or the insert, and shows the exception message.
                MsgBox.ShowMessage(0, Exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees these keys even when a child
        /// control has focus. The click handler ignores its null sender and args.
        /// </summary>
        private void frmDelete_Traction_Users_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.F4 && btnDel.Enabled)
                btnDel_Click(null, null);
        }

        private void frmDelete_Traction_Users_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The tables are bound as combo DataSources, so they are disposed only once the form
            // has closed.
            dtUsers.Dispose();
            dtSaleMaly.Dispose();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true. The data tables are released
        /// separately in FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three bordered group panels, one per delete option, with each combo and date
        /// box starting disabled until its radio button is checked. The designer items in the two
        /// combos are replaced when Load assigns a DataSource. The radio, button, Load, FormClosed
        /// and KeyDown handlers are wired here, and layout is suspended while the controls are
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDelete_Log_Users));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoSaleMaly = new RadioButton();
            this.cmbSalMaly = new ComboBox();
            this.label8 = new Label();
            this.TDate_Now = new TextBox();
            this.label1 = new Label();
            this.txtUserName = new TextBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoUser = new RadioButton();
            this.cmbUser = new ComboBox();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label2 = new Label();
            this.txtDate2 = new MaskedTextBox();
            this.txtDate1 = new MaskedTextBox();
            this.rdoDate = new RadioButton();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.rdoSaleMaly);
            this.groupPanel1.Controls.Add(this.cmbSalMaly);
            this.groupPanel1.Location = new Point(23, 61);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(325, 79);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = Color.Maroon;
            this.groupPanel1.Style.BorderColor2 = Color.Maroon;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)54;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 853;
            // 
            // rdoSaleMaly
            // 
            this.rdoSaleMaly.AutoSize = true;
            this.rdoSaleMaly.Location = new Point(2, 15);
            this.rdoSaleMaly.Name = "rdoSaleMaly";
            this.rdoSaleMaly.Size = new Size(312, 18);
            this.rdoSaleMaly.TabIndex = 871;
            this.rdoSaleMaly.Text = "حذف لاگ(عملکرد کاربران) از سیستم مربوط به سال مالی";
            this.rdoSaleMaly.UseVisualStyleBackColor = true;
            this.rdoSaleMaly.CheckedChanged += new EventHandler(this.rdoSaleMaly_CheckedChanged);
            // 
            // cmbSalMaly
            // 
            this.cmbSalMaly.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSalMaly.Enabled = false;
            this.cmbSalMaly.ForeColor = Color.Black;
            this.cmbSalMaly.FormattingEnabled = true;
            this.cmbSalMaly.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbSalMaly.Location = new Point(59, 43);
            this.cmbSalMaly.Name = "cmbSalMaly";
            this.cmbSalMaly.Size = new Size(208, 22);
            this.cmbSalMaly.TabIndex = 870;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = SystemColors.ControlDarkDark;
            this.label8.Location = new Point(328, 16);
            this.label8.Name = "label8";
            this.label8.Size = new Size(37, 14);
            this.label8.TabIndex = 862;
            this.label8.Text = "تاریخ :";
            // 
            // TDate_Now
            // 
            this.TDate_Now.BorderStyle = BorderStyle.None;
            this.TDate_Now.Enabled = false;
            this.TDate_Now.ForeColor = Color.FromArgb(0, 64, 64);
            this.TDate_Now.Location = new Point(192, 16);
            this.TDate_Now.Multiline = true;
            this.TDate_Now.Name = "TDate_Now";
            this.TDate_Now.ReadOnly = true;
            this.TDate_Now.RightToLeft = RightToLeft.Yes;
            this.TDate_Now.Size = new Size(136, 24);
            this.TDate_Now.TabIndex = 861;
            this.TDate_Now.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = SystemColors.ControlDarkDark;
            this.label1.Location = new Point(107, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 14);
            this.label1.TabIndex = 860;
            this.label1.Text = "کاربر سیستم :";
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = BorderStyle.None;
            this.txtUserName.ForeColor = SystemColors.ControlDarkDark;
            this.txtUserName.Location = new Point(4, 16);
            this.txtUserName.MaxLength = 9;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.RightToLeft = RightToLeft.Yes;
            this.txtUserName.Size = new Size(103, 15);
            this.txtUserName.TabIndex = 859;
            this.txtUserName.Text = "Admin";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.BackColor = Color.Maroon;
            this.labelX1.BackgroundStyle.BackColor2 = Color.DarkOrange;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = (DevComponents.DotNetBar.eColorSchemePart)3;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)3;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.TextShadowOffset = new Point(3, 3);
            this.labelX1.Location = new Point(9, 45);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = Color.Red;
            this.labelX1.Size = new Size(350, 1);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 858;
            // 
            // btnDel
            // 
            this.btnDel.Font = new Font("2  Koodak", 9.5F, FontStyle.Bold);
            this.btnDel.ForeColor = Color.FromArgb(35, 0, 0);
            this.btnDel.Image = ((Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new Point(231, 334);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(110, 29);
            this.btnDel.TabIndex = 854;
            this.btnDel.Text = "حذف  (F4)";
            this.btnDel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new Font("2  Koodak", 9.5F, FontStyle.Bold);
            this.btnBack.ForeColor = Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new Point(115, 334);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(110, 29);
            this.btnBack.TabIndex = 855;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.rdoUser);
            this.groupPanel2.Controls.Add(this.cmbUser);
            this.groupPanel2.Location = new Point(23, 152);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new Size(325, 79);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = Color.Maroon;
            this.groupPanel2.Style.BorderColor2 = Color.Maroon;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)54;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 869;
            // 
            // rdoUser
            // 
            this.rdoUser.AutoSize = true;
            this.rdoUser.Location = new Point(17, 15);
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new Size(281, 18);
            this.rdoUser.TabIndex = 871;
            this.rdoUser.Text = "حذف لاگ(عملکرد کاربران) از سیستم مربوط به کاربر";
            this.rdoUser.UseVisualStyleBackColor = true;
            this.rdoUser.CheckedChanged += new EventHandler(this.rdoUser_CheckedChanged);
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.ForeColor = Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new Point(59, 43);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new Size(208, 22);
            this.cmbUser.TabIndex = 870;
            // 
            // groupPanel4
            // 
            this.groupPanel4.CanvasColor = SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.label2);
            this.groupPanel4.Controls.Add(this.txtDate2);
            this.groupPanel4.Controls.Add(this.txtDate1);
            this.groupPanel4.Controls.Add(this.rdoDate);
            this.groupPanel4.Location = new Point(23, 241);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new Size(325, 79);
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColor = Color.Maroon;
            this.groupPanel4.Style.BorderColor2 = Color.Maroon;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = (DevComponents.DotNetBar.eColorSchemePart)54;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 870;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(142, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 14);
            this.label2.TabIndex = 873;
            this.label2.Text = "تا تاریخ";
            // 
            // txtDate2
            // 
            this.txtDate2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtDate2.Enabled = false;
            this.txtDate2.ForeColor = Color.Black;
            this.txtDate2.Location = new Point(59, 45);
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.RightToLeft = RightToLeft.No;
            this.txtDate2.Size = new Size(79, 22);
            this.txtDate2.TabIndex = 874;
            // 
            // txtDate1
            // 
            this.txtDate1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtDate1.Enabled = false;
            this.txtDate1.ForeColor = Color.Black;
            this.txtDate1.Location = new Point(188, 45);
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.RightToLeft = RightToLeft.No;
            this.txtDate1.Size = new Size(79, 22);
            this.txtDate1.TabIndex = 872;
            // 
            // rdoDate
            // 
            this.rdoDate.AutoSize = true;
            this.rdoDate.Location = new Point(3, 15);
            this.rdoDate.Name = "rdoDate";
            this.rdoDate.Size = new Size(312, 18);
            this.rdoDate.TabIndex = 871;
            this.rdoDate.Text = "حذف لاگ(عملکرد کاربران) از سیستم مربوط تاریخ مشخص";
            this.rdoDate.UseVisualStyleBackColor = true;
            this.rdoDate.CheckedChanged += new EventHandler(this.rdoDate_CheckedChanged);
            // 
            // frmDelete_Log_Users
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(368, 372);
            this.Controls.Add(this.groupPanel4);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TDate_Now);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnBack);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDelete_Log_Users";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "فرم حذف لاگ های کاربران از سیستم";
            this.FormClosed += new FormClosedEventHandler(this.frmDelete_Traction_Users_FormClosed);
            this.Load += new EventHandler(this.frmDelete_Traction_Users_Load);
            this.KeyDown += new KeyEventHandler(this.frmDelete_Traction_Users_KeyDown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
