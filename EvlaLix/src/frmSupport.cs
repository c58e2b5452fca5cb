/*
 * Lets the user enter a support code that moves the software's extended support date forward. The
 * code is decrypted and split on '@' into twelve fields. Several fields must match decrypted
 * values from the first row of GlobalVars.dtSubSystems, a date field must pass the ShamsiDate
 * checks, and one field must equal a number derived from the Ux value. On success the new date is
 * stored, encrypted, in the Dx1 column of tbl_TK_Tld1 and in GlobalVars.Extended_Date_Software;
 * with a hardware lock it is also written to the lock's data partition. Only the server instance
 * accepts codes, and in hardware mode it checks the lock through Single_User first.
 */
using System;
using System.Windows.Forms;

using FarsiMessageBox;

using ClassLayer;
using ClassLayer.Tolid;
using ClassLayer.Settings;

using Encryptor_Decryptor_Text__CS_;

using System.Data;

using TINYLib;

namespace EvlaLix
{
    /// <summary>
    /// Modal, right-to-left form with no control box; it closes on Escape or after a successful
    /// registration.
    /// </summary>
    public class frmSupport : Form
    {
        /// <summary>
        /// Runs the raw SQL that loads the lock row into dtTiny.
        /// </summary>
        tbl_Tiny_Locker_Class tiny_class = new tbl_Tiny_Locker_Class();
        /// <summary>
        /// Every encrypt and decrypt in this form goes through this object with the same key
        /// argument, so stored values and codes must use that key.
        /// </summary>
        AZ_Encryptor_Decryptor Encript_Decript = new AZ_Encryptor_Decryptor();
        tbl_Settings_Class setting_server_class = new tbl_Settings_Class();
        /// <summary>
        /// Converts DateTime.Now to a Persian date string and validates the date carried in the
        /// support code.
        /// </summary>
        ShamsiDate tarikh_shamsi = new ShamsiDate();
        tbl_TK_Tld1_Class tkk = new tbl_TK_Tld1_Class();

        /// <summary>
        /// Filled only in server mode with a hardware lock; its row 0 supplies Write_ID and
        /// Serial_Number, so it must hold a row before Single_User or the lock write reads it.
        /// </summary>
        DataTable dtTiny = new DataTable();
        /// <summary>
        /// Hardware lock object. After each property set or call, the code reads TinyErrCode, and
        /// only "0" counts as success.
        /// </summary>
        TINYLib.Tiny TN_Lock = new TinyClass();
        /// <summary>
        /// Holds the four-line text written to the lock; btnOK_Click resets it on each click.
        /// </summary>
        String Tiny_Data_Partition = "";

        private GroupBox groupBox1;
        private LinkLabel lnkWebsite;
        private Label label5;
        private Label label4;
        private GroupBox groupBox2;
        /// <summary>
        /// Multiline box for pasting the code; its trimmed text is what gets decrypted.
        /// </summary>
        private TextBox txtSupport_Code;
        private Button btnOK;
        private Label label6;

        public frmSupport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the lock in three steps: initialize it, log in with the decrypted Write_ID, then
        /// compare the lock's serial with the decrypted Serial_Number. Any step that fails shows
        /// the error and calls Application.Exit. On a match, today's Persian date is encrypted and
        /// saved as the last login date.
        /// </summary>
        private void Single_User()
        {
            TN_Lock.Initialize = true;
            if (Convert.ToString(TN_Lock.TinyErrCode) == "0")
            {
                TN_Lock.UserPassWord = Encript_Decript.Decryption_Text(dtTiny.Rows[0]["Write_ID"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
                if (Convert.ToString(TN_Lock.TinyErrCode) == "0")
                {
                    TN_Lock.ShowTinyInfo = true;
                    string serial = Encript_Decript.Decryption_Text(dtTiny.Rows[0]["Serial_Number"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
                    if (TN_Lock.SerialNumber == serial)
                    {
                        setting_server_class._Last_Date_Login_User = Encript_Decript.Encryption_Text(tarikh_shamsi.miladi_to_shamsi(DateTime.Now), "ENCRYPTION_KEY_PLACEHOLDER");
                        setting_server_class.Update_Last_Date_Login_User();
                    }
                    else
                    {
                        ErrorShow(Convert.ToString(TN_Lock.TinyErrCode));
                        Application.Exit();
                    }
                }
                else
                {
                    ErrorShow(Convert.ToString(TN_Lock.TinyErrCode));
                    Application.Exit();
                }
            }
            else
            {
                ErrorShow(Convert.ToString(TN_Lock.TinyErrCode));
                Application.Exit();
            }
        }

        /// <summary>
        /// Turns a lock error code into a right-aligned warning. Codes 1 to 7 and 9 to 11 each have
        /// their own message; any other value, including 8, falls through to a generic message that
        /// shows the number.
        /// </summary>
        private void ErrorShow(string err)
        {
            if (err == "1") MsgBox.ShowMessage(0, ".قفل سخت افزاری یافت نشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else if (err == "2") MsgBox.ShowMessage(0, ".کلید خواندن اطلاعات قفل سخت افزاری اشتباه است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else if (err == "3") MsgBox.ShowMessage(0, ".قفل سخ افزاری استفاده شده متعلق به این نرم افزار نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else if (err == "4") MsgBox.ShowMessage(0, ".کلید نوشتن اطلاعات قفل سخت افزاری اشتباه است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else if (err == "5") MsgBox.ShowMessage(0, ".نرم افزار قادر به ایجاد سوکت در شبکه نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else if (err == "6") MsgBox.ShowMessage(0, ".در سیستم سرور نصب یا اجرا نیست Tiny Service نرم افزار\n\n.به دلیل وجود فایروال ، ارتباط کلاینت با سرور برقرار نشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else if (err == "7") MsgBox.ShowMessage(0, ".تعداد کاربران استفاده کننده در شبکه بیشتر از حد مجاز است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else if (err == "9") MsgBox.ShowMessage(0, ".امکان خواندن اطلاعات در شبکه وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else if (err == "10") MsgBox.ShowMessage(0, ".داده های قفل سخت افزاری نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else if (err == "11") MsgBox.ShowMessage(0, ".قفل سخت افزاری قادر به اجرا در محیط شبکه نمی باشد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            else MsgBox.ShowMessage(0, ": خطا در ارتباط با قفل سخت افزاری\n\nError Number :  " + err, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
        }


        private void lnkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the support link through the shell with the default handler.
            System.Diagnostics.Process.Start("http://www.Drasarex.com");
        }

        /// <summary>
        /// Whitespace-only input keeps the button disabled, matching its disabled state at startup.
        /// </summary>
        private void txtSupport_Code_TextChanged(object sender, EventArgs e)
        {
            if (txtSupport_Code.Text.Trim() == "")
                btnOK.Enabled = false;
            else
                btnOK.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Codes are only accepted on the server; a client instance warns and stops here.
                if (GlobalVars.Tiny_Is_Client_Server == "Client")
                {
                    MsgBox.ShowMessage(0, ".جهت ثبت کد پشتیبانی، نرم افزار را در سیستم سرور اجرا نمایید", "!هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                Tiny_Data_Partition = "";

                // Verifies the lock and loads dtTiny before the code is parsed, because the lock
                // write later reads dtTiny.
                if (GlobalVars.Tiny_Is_Client_Server == "Server" &&
                    GlobalVars.Software_Lock_Hardware_Software == "Hardware")
                {
                    dtTiny = tiny_class.select("select * from tbl_Tiny_Locker where ID_tbl_Tiny_Locker=1");
                    Single_User();
                }


                string Code_Support_Decript = Encript_Decript.Decryption_Text(txtSupport_Code.Text.Trim(), "ENCRYPTION_KEY_PLACEHOLDER");
                string[] SplitCode = Code_Support_Decript.Split('@');

                // Fields 1, 3, 5, 6, 7, 8, 10 and 11 are read below. Any other count returns
                // without a message.
                if (SplitCode.Length != 12) return;



                // Field 1 must first be a valid date, then pass Check_Date_IS_Equal_Or_No against
                // today's Persian date.
                if (!(tarikh_shamsi.Check_Date(SplitCode[1])))
                {
                    MsgBox.ShowMessage(0, "کد وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (!(tarikh_shamsi.Check_Date_IS_Equal_Or_No(SplitCode[1], tarikh_shamsi.miladi_to_shamsi(DateTime.Now))))
                {
                    MsgBox.ShowMessage(0, "کد وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                int kk = int.Parse(GlobalVars.dtSubSystems.Rows[0]["ID_tbl_TK_Tld1"].ToString());

                // Fields 3, 5, 7, 10 and 11 must equal the decrypted Ux, Px, En, CDE_M and CDE_Sh
                // of the first subsystem row. The first mismatch shows the same invalid-code
                // message and stops.
                if (Encript_Decript.Decryption_Text(GlobalVars.dtSubSystems.Rows[0]["Ux"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER") != SplitCode[3])
                {
                    MsgBox.ShowMessage(0, "کد وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (Encript_Decript.Decryption_Text(GlobalVars.dtSubSystems.Rows[0]["Px"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER") != SplitCode[5])
                {
                    MsgBox.ShowMessage(0, "کد وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (Encript_Decript.Decryption_Text(GlobalVars.dtSubSystems.Rows[0]["En"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER") != SplitCode[7])
                {
                    MsgBox.ShowMessage(0, "کد وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (Encript_Decript.Decryption_Text
                    (GlobalVars.dtSubSystems.Rows[0]["CDE_M"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER") != SplitCode[10])
                {
                    MsgBox.ShowMessage(0, "کد وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                if (Encript_Decript.Decryption_Text
                    (GlobalVars.dtSubSystems.Rows[0]["CDE_Sh"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER") != SplitCode[11])
                {
                    MsgBox.ShowMessage(0, "کد وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Check value for field 6: take decrypted Ux, add 111, multiply by 4514, truncate
                // the square root and multiply by 7. For example, Ux 1000 gives 1111 × 4514 =
                // 5015054, whose root is about 2239.4, so field 6 must be "15673".
                double SqrtX = ((double.Parse(Encript_Decript.Decryption_Text
                    (GlobalVars.dtSubSystems.Rows[0]["Ux"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER")) + 111) * 4514);

                if (((double)((long)Math.Sqrt(SqrtX) * 7)).ToString() != SplitCode[6])
                {
                    MsgBox.ShowMessage(0, "کد وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }


                // Extended_Date_Software must be in year/month/day form. It is converted from the
                // Persian calendar to a DateTime, field 8 is added as whole years, and the result
                // is read back as a Persian year, month and day. A single-digit month or day gets
                // a "/0" prefix.
                string[] kkk = GlobalVars.Extended_Date_Software.Split('/');
                System.Globalization.PersianCalendar pcalendar = new System.Globalization.PersianCalendar();
                DateTime k = pcalendar.ToDateTime(Convert.ToInt32(kkk[0]), Convert.ToInt32(kkk[1]), Convert.ToInt32(kkk[2]), 0, 0, 0, 0);
                k = k.AddYears(int.Parse(SplitCode[8].ToString()));
                string Ext = pcalendar.GetYear(k).ToString();
                Ext = Ext + (pcalendar.GetMonth(k) <= 9 ? "/0" + pcalendar.GetMonth(k).ToString() : pcalendar.GetMonth(k).ToString());
                Ext = Ext + (pcalendar.GetDayOfMonth(k) <= 9 ? "/0" + pcalendar.GetDayOfMonth(k).ToString() : pcalendar.GetDayOfMonth(k).ToString());



                // The new date is written, encrypted, to the Dx1 column of the subsystem's
                // tbl_TK_Tld1 row before the lock is touched. If the lock step below fails, the
                // table keeps the new date.
                tbl_TK_Tld1_Class tkk2 = new tbl_TK_Tld1_Class();

                tkk2._ID_tbl_TK_Tld1 = int.Parse(GlobalVars.dtSubSystems.Rows[0]["ID_tbl_TK_Tld1"].ToString());
                tkk2._Dx1 = Encript_Decript.Encryption_Text(Ext, "ENCRYPTION_KEY_PLACEHOLDER");
                tkk2.Update_Dx1();


                ClassLayer.GlobalVars.Extended_Date_Software = Ext;


                if (ClassLayer.GlobalVars.Software_Lock_Hardware_Software == "Hardware")
                {
                    // Opens the lock for writing with the decrypted Write_ID; a nonzero error code
                    // shows its message and ends the click without the success message.
                    TN_Lock.FirstTinyHID(Encript_Decript.Decryption_Text(dtTiny.Rows[0]["Write_ID"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER"));
                    string Err1 = TN_Lock.TinyErrCode.ToString();
                    if (Err1 != "0")
                    {
                        ErrorShow(Err1);
                        return;
                    }
                    ClassLayer.GlobalVars.Extended_Date_Software = Ext;

                    // Partition text has four lines, "Serial :", "Current Year :", "Purchase Date
                    // :" and "Extended Date :", with no trailing newline.
                    Tiny_Data_Partition = "Serial : " + Encript_Decript.Decryption_Text(ClassLayer.GlobalVars.dtSubSystems.Rows[0]["Ux"].ToString(), "ENCRYPTION_KEY_PLACEHOLDER") + Environment.NewLine;
                    Tiny_Data_Partition = Tiny_Data_Partition + "Current Year : " + ClassLayer.GlobalVars.Tiny_Current_Year + Environment.NewLine;
                    Tiny_Data_Partition = Tiny_Data_Partition + "Purchase Date : " + ClassLayer.GlobalVars.Purchase_Date_Software + Environment.NewLine;
                    Tiny_Data_Partition = Tiny_Data_Partition + "Extended Date : " + ClassLayer.GlobalVars.Extended_Date_Software + "";


                    TN_Lock.SetDataPartitionHID(Tiny_Data_Partition);
                }

                MsgBox.ShowMessage(0, ".ثبت با موفقیت انجام شد", "ثبت", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // The form closes only after a full success; every rejection above leaves it open
                // for another try.
                Close();
            }
            catch (Exception ex)
            {

                // Any exception, such as a failed parse or a missing row, shows only its message,
                // and the form stays open.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

            }

        }

        /// <summary>
        /// KeyPreview lets Escape close the form even while the text box has focus. This matters
        /// because the control box is hidden.
        /// </summary>
        private void frmSupport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Frees the designer's component container when disposing, then lets the base form release
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the link, text-change, button and key handlers. It also
        /// starts btnOK disabled and turns on KeyPreview, which the handlers above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSupport));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lnkWebsite = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtSupport_Code = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lnkWebsite);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox1.Location = new System.Drawing.Point(9, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(781, 109);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "نحوه دریافت کد پشیبانی";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label6.ForeColor = System.Drawing.Color.Maroon;
            this.label6.Location = new System.Drawing.Point(162, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(609, 23);
            this.label6.TabIndex = 3;
            this.label6.Text = "از منوی راهنمایی در فرم شناسنامه نرم افزار ( نام کاربری ، رمز عبور و ...)  را به پشتیبانی ارسال نمایید.";
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.AutoSize = true;
            this.lnkWebsite.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkWebsite.Location = new System.Drawing.Point(8, 82);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Size = new System.Drawing.Size(148, 14);
            this.lnkWebsite.TabIndex = 2;
            this.lnkWebsite.TabStop = true;
            this.lnkWebsite.Text = "تماس با نرم افزاری نمونه";
            this.lnkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWebsite_LinkClicked);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(6, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(280, 23);
            this.label5.TabIndex = 1;
            this.label5.Text = "پشتیبانی نرم افزار با شرکت تماس حاصل فرمایید.";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(284, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(487, 23);
            this.label4.TabIndex = 1;
            this.label4.Text = "مدت پشتیبانی نرم افزار شما به اتمام رسیده لطفا برای تمدید پشتیبانی و دریافت کد";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtSupport_Code);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.groupBox2.Location = new System.Drawing.Point(9, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(781, 94);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "کد پشتیبانی";
            // 
            // txtSupport_Code
            // 
            this.txtSupport_Code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSupport_Code.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSupport_Code.ForeColor = System.Drawing.Color.Black;
            this.txtSupport_Code.Location = new System.Drawing.Point(3, 18);
            this.txtSupport_Code.Multiline = true;
            this.txtSupport_Code.Name = "txtSupport_Code";
            this.txtSupport_Code.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSupport_Code.Size = new System.Drawing.Size(775, 73);
            this.txtSupport_Code.TabIndex = 0;
            this.txtSupport_Code.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSupport_Code.TextChanged += new System.EventHandler(this.txtSupport_Code_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Enabled = false;
            this.btnOK.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(9, 230);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(781, 54);
            this.btnOK.TabIndex = 39;
            this.btnOK.Text = "ثبت  (Ctrl+S)";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSupport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 293);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmSupport";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ثبت کد پشتیبانی - خروج(Esc)";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSupport_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
