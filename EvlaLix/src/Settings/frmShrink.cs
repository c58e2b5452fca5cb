/*
 * A fixed-size, right-to-left dialog that runs a database shrink when its single button is
 * clicked. The click calls the stored procedure "Proc_Shrink" for a database named from the
 * current company. It then writes an audit log entry stamped with the Shamsi date and reports
 * success. Any exception in that sequence is shown to the user instead.
 */
using System;
using System.ComponentModel;
using ClassLayer.Amaliyat_Paye;
using System.Windows.Forms;
using System.Drawing;
using ClassLayer;

namespace EvlaLix.Settings
{
    public class frmShrink : Form
    {
        private Button btnSave;
        private PictureBox pictureBox2;
        private Label label12;
        private readonly tbl_Log_Class log_class = new tbl_Log_Class();
        private readonly ShamsiDate Tarikh_Shamsi = new ShamsiDate();
        private IContainer components = null;

        public frmShrink()
        {
            InitializeComponent();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The database name comes from row 0 of GlobalVars.dtCompany. An empty table
                // throws here and lands in the catch below.
                GlobalVars.Exec_Proc_Func_Sql_class.Exec_Procedure("Proc_Shrink", 0, 0,
                    "CyvivanT_" + GlobalVars.dtCompany.Rows[0]["Name_EComp"]);

                // The log object is a field reused across clicks, so its description is cleared
                // first to stop text from earlier runs piling up.
                log_class._Log_Description = "";
                log_class._Log_Description += "*کاهش حجم پایگاه داده*" + Environment.NewLine;
                log_class._Log_Description += "تاریخ :" + Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + Environment.NewLine;
                log_class._Form_Name = "فرم کاهش حجم پایگاه داده";
                // The log is written only after the procedure returns. If the insert fails, the
                // shrink has already run, but the error box still shows.
                log_class.insert();

                FarsiMessageBox.MsgBox.ShowMessage(0,
                    @".کاهش حجم پایگاه داده با موفقیت انجام گردید", @"انجام عملیات",
                    "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception exp)
            {
                // On failure nothing is logged.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا",
                    "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmShrink));
            btnSave = new Button();
            pictureBox2 = new PictureBox();
            label12 = new Label();
            ((ISupportInitialize)pictureBox2).BeginInit();
            SuspendLayout();

            btnSave.Font = new Font("2  Koodak", 17f, FontStyle.Bold);
            btnSave.ForeColor = Color.FromArgb(35, 0, 0);
            btnSave.Image = (Image)resources.GetObject("btnSave.Image");
            btnSave.ImageAlign = ContentAlignment.MiddleRight;
            btnSave.Location = new Point(70, 103);
            btnSave.Margin = new Padding(3, 4, 3, 4);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(472, 90);
            btnSave.TabIndex = 8;
            btnSave.Text = "کاهش حجم پایگاه داده";
            btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);

            pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            pictureBox2.Location = new Point(519, 51);
            pictureBox2.Margin = new Padding(3, 4, 3, 4);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(23, 26);
            pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 1029;
            pictureBox2.TabStop = false;

            label12.AutoSize = true;
            label12.BackColor = SystemColors.Control;
            label12.Font = new Font("Tahoma", 11f, FontStyle.Regular, GraphicsUnit.Point, 178);
            label12.ForeColor = Color.Maroon;
            label12.Location = new Point(70, 51);
            label12.Name = "label12";
            label12.RightToLeft = RightToLeft.Yes;
            label12.Size = new Size(443, 18);
            label12.TabIndex = 1028;
            label12.Text = "قبل و بعد از کاهش حجم پایگاه داده حتما از سیستم بکاپ تهیه فرمایید.";

            AutoScaleDimensions = new SizeF(8f, 18f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(604, 220);
            Controls.Add(pictureBox2);
            Controls.Add(label12);
            Controls.Add(btnSave);
            Font = new Font("Tahoma", 11f, FontStyle.Regular, GraphicsUnit.Point, 178);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            Margin = new Padding(5, 4, 5, 4);
            MaximizeBox = false;
            Name = "frmShrink";
            RightToLeft = RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "کاهش حجم پایگاه داده";
            ((ISupportInitialize)pictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
