namespace EvlaLix.Settings
{
    partial class frmReminder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbltxtR_Title = new System.Windows.Forms.Label();
            this.txtR_Title = new System.Windows.Forms.TextBox();
            this.lbltxtR_Descript = new System.Windows.Forms.Label();
            this.txtR_Descript = new System.Windows.Forms.TextBox();
            this.lblcmbR_Repeat = new System.Windows.Forms.Label();
            this.cmbR_Repeat = new System.Windows.Forms.ComboBox();
            this.lblcmbR_WeekDay = new System.Windows.Forms.Label();
            this.cmbR_WeekDay = new System.Windows.Forms.ComboBox();
            this.lblcmbR_MonthDay = new System.Windows.Forms.Label();
            this.cmbR_MonthDay = new System.Windows.Forms.ComboBox();
            this.lbltxtR_Date = new System.Windows.Forms.Label();
            this.txtR_Date = new System.Windows.Forms.TextBox();
            this.lblnumR_Hour = new System.Windows.Forms.Label();
            this.numR_Hour = new System.Windows.Forms.NumericUpDown();
            this.lblnumR_Minute = new System.Windows.Forms.Label();
            this.numR_Minute = new System.Windows.Forms.NumericUpDown();
            this.chkR_State = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numR_Hour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numR_Minute)).BeginInit();
            this.SuspendLayout();
            // 
            // lbltxtR_Title
            // 
            this.lbltxtR_Title.AutoSize = true;
            this.lbltxtR_Title.Location = new System.Drawing.Point(370, 15);
            this.lbltxtR_Title.Name = "lbltxtR_Title";
            this.lbltxtR_Title.Text = "عنوان :";
            // 
            // txtR_Title
            // 
            this.txtR_Title.Location = new System.Drawing.Point(190, 12);
            this.txtR_Title.Size = new System.Drawing.Size(170, 22);
            this.txtR_Title.Name = "txtR_Title";
            this.txtR_Title.TabIndex = 0;
            // 
            // lbltxtR_Descript
            // 
            this.lbltxtR_Descript.AutoSize = true;
            this.lbltxtR_Descript.Location = new System.Drawing.Point(370, 65);
            this.lbltxtR_Descript.Name = "lbltxtR_Descript";
            this.lbltxtR_Descript.Text = "شرح :";
            // 
            // txtR_Descript
            // 
            this.txtR_Descript.Multiline = true;
            this.txtR_Descript.Location = new System.Drawing.Point(12, 42);
            this.txtR_Descript.Size = new System.Drawing.Size(350, 60);
            this.txtR_Descript.Name = "txtR_Descript";
            this.txtR_Descript.TabIndex = 1;
            // 
            // lblcmbR_Repeat
            // 
            this.lblcmbR_Repeat.AutoSize = true;
            this.lblcmbR_Repeat.Location = new System.Drawing.Point(370, 113);
            this.lblcmbR_Repeat.Name = "lblcmbR_Repeat";
            this.lblcmbR_Repeat.Text = "تکرار :";
            // 
            // cmbR_Repeat
            // 
            this.cmbR_Repeat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbR_Repeat.Location = new System.Drawing.Point(190, 110);
            this.cmbR_Repeat.Size = new System.Drawing.Size(170, 22);
            this.cmbR_Repeat.Name = "cmbR_Repeat";
            this.cmbR_Repeat.TabIndex = 2;
            this.cmbR_Repeat.SelectedIndexChanged += new System.EventHandler(this.cmbR_Repeat_SelectedIndexChanged);
            // 
            // lblcmbR_WeekDay
            // 
            this.lblcmbR_WeekDay.AutoSize = true;
            this.lblcmbR_WeekDay.Location = new System.Drawing.Point(370, 143);
            this.lblcmbR_WeekDay.Name = "lblcmbR_WeekDay";
            this.lblcmbR_WeekDay.Text = "روز هفته :";
            // 
            // cmbR_WeekDay
            // 
            this.cmbR_WeekDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbR_WeekDay.Location = new System.Drawing.Point(190, 140);
            this.cmbR_WeekDay.Size = new System.Drawing.Size(170, 22);
            this.cmbR_WeekDay.Name = "cmbR_WeekDay";
            this.cmbR_WeekDay.TabIndex = 3;
            // 
            // lblcmbR_MonthDay
            // 
            this.lblcmbR_MonthDay.AutoSize = true;
            this.lblcmbR_MonthDay.Location = new System.Drawing.Point(370, 173);
            this.lblcmbR_MonthDay.Name = "lblcmbR_MonthDay";
            this.lblcmbR_MonthDay.Text = "روز ماه :";
            // 
            // cmbR_MonthDay
            // 
            this.cmbR_MonthDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbR_MonthDay.Location = new System.Drawing.Point(190, 170);
            this.cmbR_MonthDay.Size = new System.Drawing.Size(170, 22);
            this.cmbR_MonthDay.Name = "cmbR_MonthDay";
            this.cmbR_MonthDay.TabIndex = 4;
            // 
            // lbltxtR_Date
            // 
            this.lbltxtR_Date.AutoSize = true;
            this.lbltxtR_Date.Location = new System.Drawing.Point(370, 203);
            this.lbltxtR_Date.Name = "lbltxtR_Date";
            this.lbltxtR_Date.Text = "تاریخ (1403/01/01) :";
            // 
            // txtR_Date
            // 
            this.txtR_Date.Location = new System.Drawing.Point(190, 200);
            this.txtR_Date.Size = new System.Drawing.Size(170, 22);
            this.txtR_Date.Name = "txtR_Date";
            this.txtR_Date.TabIndex = 5;
            // 
            // lblnumR_Hour
            // 
            this.lblnumR_Hour.AutoSize = true;
            this.lblnumR_Hour.Location = new System.Drawing.Point(370, 233);
            this.lblnumR_Hour.Name = "lblnumR_Hour";
            this.lblnumR_Hour.Text = "ساعت :";
            // 
            // numR_Hour
            // 
            this.numR_Hour.Location = new System.Drawing.Point(190, 230);
            this.numR_Hour.Size = new System.Drawing.Size(170, 22);
            this.numR_Hour.Name = "numR_Hour";
            this.numR_Hour.TabIndex = 6;
            // 
            // lblnumR_Minute
            // 
            this.lblnumR_Minute.AutoSize = true;
            this.lblnumR_Minute.Location = new System.Drawing.Point(370, 263);
            this.lblnumR_Minute.Name = "lblnumR_Minute";
            this.lblnumR_Minute.Text = "دقیقه :";
            // 
            // numR_Minute
            // 
            this.numR_Minute.Location = new System.Drawing.Point(190, 260);
            this.numR_Minute.Size = new System.Drawing.Size(170, 22);
            this.numR_Minute.Name = "numR_Minute";
            this.numR_Minute.TabIndex = 7;
            // 
            // chkR_State
            // 
            this.chkR_State.AutoSize = true;
            this.chkR_State.Location = new System.Drawing.Point(190, 290);
            this.chkR_State.Text = "فعال";
            this.chkR_State.UseVisualStyleBackColor = true;
            this.chkR_State.Name = "chkR_State";
            this.chkR_State.TabIndex = 8;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(408, 324);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 28);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "ذخیره (F2)";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(308, 324);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(95, 28);
            this.btnBack.TabIndex = 10;
            this.btnBack.Text = "بازگشت";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // frmReminder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 360);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.chkR_State);
            this.Controls.Add(this.numR_Minute);
            this.Controls.Add(this.lblnumR_Minute);
            this.Controls.Add(this.numR_Hour);
            this.Controls.Add(this.lblnumR_Hour);
            this.Controls.Add(this.txtR_Date);
            this.Controls.Add(this.lbltxtR_Date);
            this.Controls.Add(this.cmbR_MonthDay);
            this.Controls.Add(this.lblcmbR_MonthDay);
            this.Controls.Add(this.cmbR_WeekDay);
            this.Controls.Add(this.lblcmbR_WeekDay);
            this.Controls.Add(this.cmbR_Repeat);
            this.Controls.Add(this.lblcmbR_Repeat);
            this.Controls.Add(this.txtR_Descript);
            this.Controls.Add(this.lbltxtR_Descript);
            this.Controls.Add(this.txtR_Title);
            this.Controls.Add(this.lbltxtR_Title);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReminder";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "یادآور";
            this.Load += new System.EventHandler(this.frmReminder_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReminder_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.numR_Hour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numR_Minute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbltxtR_Title;
        private System.Windows.Forms.TextBox txtR_Title;
        private System.Windows.Forms.Label lbltxtR_Descript;
        private System.Windows.Forms.TextBox txtR_Descript;
        private System.Windows.Forms.Label lblcmbR_Repeat;
        private System.Windows.Forms.ComboBox cmbR_Repeat;
        private System.Windows.Forms.Label lblcmbR_WeekDay;
        private System.Windows.Forms.ComboBox cmbR_WeekDay;
        private System.Windows.Forms.Label lblcmbR_MonthDay;
        private System.Windows.Forms.ComboBox cmbR_MonthDay;
        private System.Windows.Forms.Label lbltxtR_Date;
        private System.Windows.Forms.TextBox txtR_Date;
        private System.Windows.Forms.Label lblnumR_Hour;
        private System.Windows.Forms.NumericUpDown numR_Hour;
        private System.Windows.Forms.Label lblnumR_Minute;
        private System.Windows.Forms.NumericUpDown numR_Minute;
        private System.Windows.Forms.CheckBox chkR_State;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
    }
}
