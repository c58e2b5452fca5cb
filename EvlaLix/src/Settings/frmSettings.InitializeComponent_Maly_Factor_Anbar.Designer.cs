using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Management;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using DorlaRex;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Day boxes take at most three digits, so 0 to 999, and start at 0. The three account
        /// grids are one row high with hidden headers, so the maroon labels above them act as their
        /// column titles.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 14);
            this.label9.TabIndex = 123;
            this.label9.Text = "تنظیمات امنیتی";
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(333, 214);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(336, 1);
            this.label10.TabIndex = 122;
            this.chkBackup_Warining.AutoSize = true;
            this.chkBackup_Warining.Location = new System.Drawing.Point(406, 260);
            this.chkBackup_Warining.Name = "chkBackup_Warining";
            this.chkBackup_Warining.Size = new System.Drawing.Size(315, 18);
            this.chkBackup_Warining.TabIndex = 8;
            this.chkBackup_Warining.Text = "اعلام هشدار تهیه نسخه پشتیبان بعد از                   روز";
            this.chkBackup_Warining.UseVisualStyleBackColor = true;
            this.chkPassword_requirement.AutoSize = true;
            this.chkPassword_requirement.Location = new System.Drawing.Point(491, 234);
            this.chkPassword_requirement.Name = "chkPassword_requirement";
            this.chkPassword_requirement.Size = new System.Drawing.Size(230, 18);
            this.chkPassword_requirement.TabIndex = 7;
            this.chkPassword_requirement.Text = "درخواست کلمه عبور هنگام ورود به برنامه";
            this.chkPassword_requirement.UseVisualStyleBackColor = true;
            this.cmbCalender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCalender.Enabled = false;
            this.cmbCalender.FormattingEnabled = true;
            this.cmbCalender.Items.AddRange(new object[] {
            "هجری شمسی",
            "میلادی"});
            this.cmbCalender.Location = new System.Drawing.Point(204, 25);
            this.cmbCalender.Name = "cmbCalender";
            this.cmbCalender.Size = new System.Drawing.Size(145, 22);
            this.cmbCalender.TabIndex = 2;
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.Enabled = false;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Items.AddRange(new object[] {
            "فارسی",
            "انگلیسی"});
            this.cmbLanguage.Location = new System.Drawing.Point(451, 25);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(145, 22);
            this.cmbLanguage.TabIndex = 1;
            this.cmbTem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTem.Enabled = false;
            this.cmbTem.FormattingEnabled = true;
            this.cmbTem.Items.AddRange(new object[] {
            "تم پیش فرض"});
            this.cmbTem.Location = new System.Drawing.Point(683, 25);
            this.cmbTem.Name = "cmbTem";
            this.cmbTem.Size = new System.Drawing.Size(145, 22);
            this.cmbTem.TabIndex = 0;
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(602, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 82;
            this.label3.Text = "زبان اول :";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(355, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 14);
            this.label2.TabIndex = 81;
            this.label2.Text = "تقویم اصلی :";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(834, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 14);
            this.label4.TabIndex = 80;
            this.label4.Text = "تم برنامه :";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage2.Controls.Add(this.chkTld_Cd_SayerTafsil);
            this.tabPage2.Controls.Add(this.txtSarresid_PChek_Warning_Day);
            this.tabPage2.Controls.Add(this.txtSarresid_GestD_Warning_Day);
            this.tabPage2.Controls.Add(this.txtSarresid_GestP_Warning_Day);
            this.tabPage2.Controls.Add(this.txtPayanSal_Warning_Day);
            this.tabPage2.Controls.Add(this.txtSarresid_DChek_Warning_Day);
            this.tabPage2.Controls.Add(this.chkTagdom_Takhor_Snd);
            this.tabPage2.Controls.Add(this.chkPayanSal_Warning);
            this.tabPage2.Controls.Add(this.chkSarresid_GestP_Warning);
            this.tabPage2.Controls.Add(this.chkSarresid_GestD_Warning);
            this.tabPage2.Controls.Add(this.chkSarresid_PChek_Warning);
            this.tabPage2.Controls.Add(this.chkSarresid_DChek_Warning);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(944, 513);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = " مالی و حسابداری ";
            // 
            // txtSarresid_PChek_Warning_Day
            // 
            this.txtSarresid_PChek_Warning_Day.Location = new System.Drawing.Point(521, 68);
            this.txtSarresid_PChek_Warning_Day.MaxLength = 3;
            this.txtSarresid_PChek_Warning_Day.Name = "txtSarresid_PChek_Warning_Day";
            this.txtSarresid_PChek_Warning_Day.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSarresid_PChek_Warning_Day.Cyvivan_TexBoxs_IsDigit = true;
            this.txtSarresid_PChek_Warning_Day.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSarresid_PChek_Warning_Day.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSarresid_PChek_Warning_Day.Size = new System.Drawing.Size(60, 22);
            this.txtSarresid_PChek_Warning_Day.TabIndex = 147;
            this.txtSarresid_PChek_Warning_Day.Text = "0";
            this.txtSarresid_PChek_Warning_Day.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSarresid_PChek_Warning_Day.Click += new System.EventHandler(this.txtSarresid_PChek_Warning_Day_Click);
            this.txtSarresid_PChek_Warning_Day.TextChanged += new System.EventHandler(this.txtSarresid_PChek_Warning_Day_TextChanged);
            // 
            // txtSarresid_GestD_Warning_Day
            // 
            this.txtSarresid_GestD_Warning_Day.Location = new System.Drawing.Point(521, 98);
            this.txtSarresid_GestD_Warning_Day.MaxLength = 3;
            this.txtSarresid_GestD_Warning_Day.Name = "txtSarresid_GestD_Warning_Day";
            this.txtSarresid_GestD_Warning_Day.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSarresid_GestD_Warning_Day.Cyvivan_TexBoxs_IsDigit = true;
            this.txtSarresid_GestD_Warning_Day.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSarresid_GestD_Warning_Day.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSarresid_GestD_Warning_Day.Size = new System.Drawing.Size(60, 22);
            this.txtSarresid_GestD_Warning_Day.TabIndex = 146;
            this.txtSarresid_GestD_Warning_Day.Text = "0";
            this.txtSarresid_GestD_Warning_Day.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSarresid_GestD_Warning_Day.Click += new System.EventHandler(this.txtSarresid_GestD_Warning_Day_Click);
            this.txtSarresid_GestD_Warning_Day.TextChanged += new System.EventHandler(this.txtSarresid_GestD_Warning_Day_TextChanged);
            // 
            // txtSarresid_GestP_Warning_Day
            // 
            this.txtSarresid_GestP_Warning_Day.Location = new System.Drawing.Point(521, 131);
            this.txtSarresid_GestP_Warning_Day.MaxLength = 3;
            this.txtSarresid_GestP_Warning_Day.Name = "txtSarresid_GestP_Warning_Day";
            this.txtSarresid_GestP_Warning_Day.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSarresid_GestP_Warning_Day.Cyvivan_TexBoxs_IsDigit = true;
            this.txtSarresid_GestP_Warning_Day.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSarresid_GestP_Warning_Day.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSarresid_GestP_Warning_Day.Size = new System.Drawing.Size(60, 22);
            this.txtSarresid_GestP_Warning_Day.TabIndex = 145;
            this.txtSarresid_GestP_Warning_Day.Text = "0";
            this.txtSarresid_GestP_Warning_Day.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSarresid_GestP_Warning_Day.Click += new System.EventHandler(this.txtSarresid_GestP_Warning_Day_Click);
            this.txtSarresid_GestP_Warning_Day.TextChanged += new System.EventHandler(this.txtSarresid_GestP_Warning_Day_TextChanged);
            // 
            // txtPayanSal_Warning_Day
            // 
            this.txtPayanSal_Warning_Day.Location = new System.Drawing.Point(521, 162);
            this.txtPayanSal_Warning_Day.MaxLength = 3;
            this.txtPayanSal_Warning_Day.Name = "txtPayanSal_Warning_Day";
            this.txtPayanSal_Warning_Day.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtPayanSal_Warning_Day.Cyvivan_TexBoxs_IsDigit = true;
            this.txtPayanSal_Warning_Day.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtPayanSal_Warning_Day.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtPayanSal_Warning_Day.Size = new System.Drawing.Size(60, 22);
            this.txtPayanSal_Warning_Day.TabIndex = 144;
            this.txtPayanSal_Warning_Day.Text = "0";
            this.txtPayanSal_Warning_Day.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPayanSal_Warning_Day.Click += new System.EventHandler(this.txtPayanSal_Warning_Day_Click);
            this.txtPayanSal_Warning_Day.TextChanged += new System.EventHandler(this.txtPayanSal_Warning_Day_TextChanged);
            // 
            // txtSarresid_DChek_Warning_Day
            // 
            this.txtSarresid_DChek_Warning_Day.Location = new System.Drawing.Point(521, 38);
            this.txtSarresid_DChek_Warning_Day.MaxLength = 3;
            this.txtSarresid_DChek_Warning_Day.Name = "txtSarresid_DChek_Warning_Day";
            this.txtSarresid_DChek_Warning_Day.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSarresid_DChek_Warning_Day.Cyvivan_TexBoxs_IsDigit = true;
            this.txtSarresid_DChek_Warning_Day.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSarresid_DChek_Warning_Day.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSarresid_DChek_Warning_Day.Size = new System.Drawing.Size(60, 22);
            this.txtSarresid_DChek_Warning_Day.TabIndex = 142;
            this.txtSarresid_DChek_Warning_Day.Text = "0";
            this.txtSarresid_DChek_Warning_Day.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSarresid_DChek_Warning_Day.Click += new System.EventHandler(this.txtSarresid_DChek_Warning_Day_Click);
            this.txtSarresid_DChek_Warning_Day.TextChanged += new System.EventHandler(this.txtSarresid_DChek_Warning_Day_TextChanged);
            // 
            // chkTagdom_Takhor_Snd
            // 
            this.chkTagdom_Takhor_Snd.AutoSize = true;
            this.chkTagdom_Takhor_Snd.Location = new System.Drawing.Point(605, 193);
            this.chkTagdom_Takhor_Snd.Name = "chkTagdom_Takhor_Snd";
            this.chkTagdom_Takhor_Snd.Size = new System.Drawing.Size(216, 18);
            this.chkTagdom_Takhor_Snd.TabIndex = 10;
            this.chkTagdom_Takhor_Snd.Text = "رعایت تقدم و تاخیر در سند حسابداری";
            this.chkTagdom_Takhor_Snd.UseVisualStyleBackColor = true;
            // 
            // chkPayanSal_Warning
            // 
            this.chkPayanSal_Warning.AutoSize = true;
            this.chkPayanSal_Warning.Location = new System.Drawing.Point(466, 164);
            this.chkPayanSal_Warning.Name = "chkPayanSal_Warning";
            this.chkPayanSal_Warning.Size = new System.Drawing.Size(355, 18);
            this.chkPayanSal_Warning.TabIndex = 8;
            this.chkPayanSal_Warning.Text = "فاصله زمانی یادآوری عملیات پایان سال از                    روز مانده";
            this.chkPayanSal_Warning.UseVisualStyleBackColor = true;
            // 
            // chkSarresid_GestP_Warning
            // 
            this.chkSarresid_GestP_Warning.AutoSize = true;
            this.chkSarresid_GestP_Warning.Location = new System.Drawing.Point(462, 133);
            this.chkSarresid_GestP_Warning.Name = "chkSarresid_GestP_Warning";
            this.chkSarresid_GestP_Warning.Size = new System.Drawing.Size(359, 18);
            this.chkSarresid_GestP_Warning.TabIndex = 6;
            this.chkSarresid_GestP_Warning.Text = "هشدار زمان سررسید اقساط پرداختی از                      روز مانده";
            this.chkSarresid_GestP_Warning.UseVisualStyleBackColor = true;
            // 
            // chkSarresid_GestD_Warning
            // 
            this.chkSarresid_GestD_Warning.AutoSize = true;
            this.chkSarresid_GestD_Warning.Location = new System.Drawing.Point(465, 100);
            this.chkSarresid_GestD_Warning.Name = "chkSarresid_GestD_Warning";
            this.chkSarresid_GestD_Warning.Size = new System.Drawing.Size(356, 18);
            this.chkSarresid_GestD_Warning.TabIndex = 4;
            this.chkSarresid_GestD_Warning.Text = "هشدار زمان سررسید اقساط دریافتی از                      روز مانده";
            this.chkSarresid_GestD_Warning.UseVisualStyleBackColor = true;
            // 
            // chkSarresid_PChek_Warning
            // 
            this.chkSarresid_PChek_Warning.AutoSize = true;
            this.chkSarresid_PChek_Warning.Location = new System.Drawing.Point(461, 70);
            this.chkSarresid_PChek_Warning.Name = "chkSarresid_PChek_Warning";
            this.chkSarresid_PChek_Warning.Size = new System.Drawing.Size(360, 18);
            this.chkSarresid_PChek_Warning.TabIndex = 2;
            this.chkSarresid_PChek_Warning.Text = "هشدار زمان سررسید چک های پرداختی از                   روز مانده";
            this.chkSarresid_PChek_Warning.UseVisualStyleBackColor = true;
            // 
            // chkSarresid_DChek_Warning
            // 
            this.chkSarresid_DChek_Warning.AutoSize = true;
            this.chkSarresid_DChek_Warning.Location = new System.Drawing.Point(464, 40);
            this.chkSarresid_DChek_Warning.Name = "chkSarresid_DChek_Warning";
            this.chkSarresid_DChek_Warning.Size = new System.Drawing.Size(357, 18);
            this.chkSarresid_DChek_Warning.TabIndex = 0;
            this.chkSarresid_DChek_Warning.Text = "هشدار زمان سررسید چک های دریافتی از                   روز مانده";
            this.chkSarresid_DChek_Warning.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage4.Controls.Add(this.txtPrind_Desc2_Factor);
            this.tabPage4.Controls.Add(this.chkPrind_Desc2_Factor);
            this.tabPage4.Controls.Add(this.chkSrt_Fact);
            this.tabPage4.Controls.Add(this.txtDay_Alarm_Factor_Kharid_PNashode);
            this.tabPage4.Controls.Add(this.txtDay_Alarm_Factor_Forosh_PNashode);
            this.tabPage4.Controls.Add(this.chkAlarm_Factor_Kharid_PNashode);
            this.tabPage4.Controls.Add(this.chkAlarm_Factor_Forosh_PNashode);
            this.tabPage4.Controls.Add(this.chkEditable_Sended_Factor);
            this.tabPage4.Controls.Add(this.chkRepeat_Kala_In_Factor);
            this.tabPage4.Controls.Add(this.chkShow_Pors_Bzy);
            this.tabPage4.Controls.Add(this.chkPrint_Profit_Factor);
            this.tabPage4.Controls.Add(this.chkShow_Profit_Factor);
            this.tabPage4.Location = new System.Drawing.Point(4, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(944, 513);
            this.tabPage4.TabIndex = 9;
            this.tabPage4.Text = " تنظیمات فاکتور ها ";
            // 
            // txtPrind_Desc2_Factor
            // 
            this.txtPrind_Desc2_Factor.Location = new System.Drawing.Point(108, 135);
            this.txtPrind_Desc2_Factor.MaxLength = 500;
            this.txtPrind_Desc2_Factor.Name = "txtPrind_Desc2_Factor";
            this.txtPrind_Desc2_Factor.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtPrind_Desc2_Factor.Cyvivan_TexBoxs_IsDigit = false;
            this.txtPrind_Desc2_Factor.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtPrind_Desc2_Factor.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtPrind_Desc2_Factor.Size = new System.Drawing.Size(28, 22);
            this.txtPrind_Desc2_Factor.TabIndex = 148;
            this.txtPrind_Desc2_Factor.Visible = false;
            // 
            // chkPrind_Desc2_Factor
            // 
            this.chkPrind_Desc2_Factor.AutoSize = true;
            this.chkPrind_Desc2_Factor.ForeColor = System.Drawing.Color.Black;
            this.chkPrind_Desc2_Factor.Location = new System.Drawing.Point(141, 137);
            this.chkPrind_Desc2_Factor.Name = "chkPrind_Desc2_Factor";
            this.chkPrind_Desc2_Factor.Size = new System.Drawing.Size(279, 18);
            this.chkPrind_Desc2_Factor.TabIndex = 147;
            this.chkPrind_Desc2_Factor.Text = "چاپ توضیحات(2) در زیر فاکتورهای فروش و ضایعات";
            this.chkPrind_Desc2_Factor.UseVisualStyleBackColor = true;
            this.chkPrind_Desc2_Factor.Visible = false;
            // 
            // chkSrt_Fact
            // 
            this.chkSrt_Fact.AutoSize = true;
            this.chkSrt_Fact.ForeColor = System.Drawing.Color.Black;
            this.chkSrt_Fact.Location = new System.Drawing.Point(401, 213);
            this.chkSrt_Fact.Name = "chkSrt_Fact";
            this.chkSrt_Fact.Size = new System.Drawing.Size(421, 18);
            this.chkSrt_Fact.TabIndex = 144;
            this.chkSrt_Fact.Text = "مرتب سازی شماره های فاکتورها - شماره های ارسال به تولید و دریافت از تولید";
            this.chkSrt_Fact.UseVisualStyleBackColor = true;
            this.chkSrt_Fact.Visible = false;
            // 
            // txtDay_Alarm_Factor_Kharid_PNashode
            // 
            this.txtDay_Alarm_Factor_Kharid_PNashode.Location = new System.Drawing.Point(501, 185);
            this.txtDay_Alarm_Factor_Kharid_PNashode.MaxLength = 3;
            this.txtDay_Alarm_Factor_Kharid_PNashode.Name = "txtDay_Alarm_Factor_Kharid_PNashode";
            this.txtDay_Alarm_Factor_Kharid_PNashode.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDay_Alarm_Factor_Kharid_PNashode.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDay_Alarm_Factor_Kharid_PNashode.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDay_Alarm_Factor_Kharid_PNashode.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDay_Alarm_Factor_Kharid_PNashode.Size = new System.Drawing.Size(42, 22);
            this.txtDay_Alarm_Factor_Kharid_PNashode.TabIndex = 143;
            this.txtDay_Alarm_Factor_Kharid_PNashode.Text = "0";
            this.txtDay_Alarm_Factor_Kharid_PNashode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDay_Alarm_Factor_Kharid_PNashode.Click += new System.EventHandler(this.txtDay_Alarm_Factor_Kharid_PNashode_Click);
            this.txtDay_Alarm_Factor_Kharid_PNashode.TextChanged += new System.EventHandler(this.txtDay_Alarm_Factor_Kharid_PNashode_TextChanged);
            // 
            // txtDay_Alarm_Factor_Forosh_PNashode
            // 
            this.txtDay_Alarm_Factor_Forosh_PNashode.Location = new System.Drawing.Point(501, 159);
            this.txtDay_Alarm_Factor_Forosh_PNashode.MaxLength = 3;
            this.txtDay_Alarm_Factor_Forosh_PNashode.Name = "txtDay_Alarm_Factor_Forosh_PNashode";
            this.txtDay_Alarm_Factor_Forosh_PNashode.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDay_Alarm_Factor_Forosh_PNashode.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDay_Alarm_Factor_Forosh_PNashode.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDay_Alarm_Factor_Forosh_PNashode.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDay_Alarm_Factor_Forosh_PNashode.Size = new System.Drawing.Size(42, 22);
            this.txtDay_Alarm_Factor_Forosh_PNashode.TabIndex = 142;
            this.txtDay_Alarm_Factor_Forosh_PNashode.Text = "0";
            this.txtDay_Alarm_Factor_Forosh_PNashode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDay_Alarm_Factor_Forosh_PNashode.Click += new System.EventHandler(this.txtDay_Alarm_Factor_Forosh_PNashode_Click);
            this.txtDay_Alarm_Factor_Forosh_PNashode.TextChanged += new System.EventHandler(this.txtDay_Alarm_Factor_Forosh_PNashode_TextChanged);
            // 
            // chkAlarm_Factor_Kharid_PNashode
            // 
            this.chkAlarm_Factor_Kharid_PNashode.AutoSize = true;
            this.chkAlarm_Factor_Kharid_PNashode.Location = new System.Drawing.Point(478, 187);
            this.chkAlarm_Factor_Kharid_PNashode.Name = "chkAlarm_Factor_Kharid_PNashode";
            this.chkAlarm_Factor_Kharid_PNashode.Size = new System.Drawing.Size(344, 18);
            this.chkAlarm_Factor_Kharid_PNashode.TabIndex = 7;
            this.chkAlarm_Factor_Kharid_PNashode.Text = "هشدار برای فاکتورهای خرید پرداخت نشده بعد از               روز";
            this.chkAlarm_Factor_Kharid_PNashode.UseVisualStyleBackColor = true;
            // 
            // chkAlarm_Factor_Forosh_PNashode
            // 
            this.chkAlarm_Factor_Forosh_PNashode.AutoSize = true;
            this.chkAlarm_Factor_Forosh_PNashode.Location = new System.Drawing.Point(479, 161);
            this.chkAlarm_Factor_Forosh_PNashode.Name = "chkAlarm_Factor_Forosh_PNashode";
            this.chkAlarm_Factor_Forosh_PNashode.Size = new System.Drawing.Size(343, 18);
            this.chkAlarm_Factor_Forosh_PNashode.TabIndex = 5;
            this.chkAlarm_Factor_Forosh_PNashode.Text = "هشدار برای فاکتورهای فروش پرداخت نشده بعد از             روز";
            this.chkAlarm_Factor_Forosh_PNashode.UseVisualStyleBackColor = true;
            // 
            // chkEditable_Sended_Factor
            // 
            this.chkEditable_Sended_Factor.AutoSize = true;
            this.chkEditable_Sended_Factor.ForeColor = System.Drawing.Color.Black;
            this.chkEditable_Sended_Factor.Location = new System.Drawing.Point(623, 137);
            this.chkEditable_Sended_Factor.Name = "chkEditable_Sended_Factor";
            this.chkEditable_Sended_Factor.Size = new System.Drawing.Size(199, 18);
            this.chkEditable_Sended_Factor.TabIndex = 4;
            this.chkEditable_Sended_Factor.Text = "فاکتور ارسال شده قابل تغییر باشد";
            this.chkEditable_Sended_Factor.UseVisualStyleBackColor = true;
            // 
            // chkRepeat_Kala_In_Factor
            // 
            this.chkRepeat_Kala_In_Factor.AutoSize = true;
            this.chkRepeat_Kala_In_Factor.ForeColor = System.Drawing.Color.Black;
            this.chkRepeat_Kala_In_Factor.Location = new System.Drawing.Point(540, 113);
            this.chkRepeat_Kala_In_Factor.Name = "chkRepeat_Kala_In_Factor";
            this.chkRepeat_Kala_In_Factor.Size = new System.Drawing.Size(282, 18);
            this.chkRepeat_Kala_In_Factor.TabIndex = 3;
            this.chkRepeat_Kala_In_Factor.Text = "امکان وارد کردن کالای تکراری در ردیف های فاکتورها";
            this.chkRepeat_Kala_In_Factor.UseVisualStyleBackColor = true;
            // 
            // chkShow_Pors_Bzy
            // 
            this.chkShow_Pors_Bzy.AutoSize = true;
            this.chkShow_Pors_Bzy.ForeColor = System.Drawing.Color.Black;
            this.chkShow_Pors_Bzy.Location = new System.Drawing.Point(376, 89);
            this.chkShow_Pors_Bzy.Name = "chkShow_Pors_Bzy";
            this.chkShow_Pors_Bzy.Size = new System.Drawing.Size(446, 18);
            this.chkShow_Pors_Bzy.TabIndex = 2;
            this.chkShow_Pors_Bzy.Text = "نمایش پورسانت بازاریاب در فاکتور های فروش - پیش فاکتور فروش - برگشت از فروش";
            this.chkShow_Pors_Bzy.UseVisualStyleBackColor = true;
            // 
            // chkPrint_Profit_Factor
            // 
            this.chkPrint_Profit_Factor.AutoSize = true;
            this.chkPrint_Profit_Factor.ForeColor = System.Drawing.Color.Black;
            this.chkPrint_Profit_Factor.Location = new System.Drawing.Point(470, 64);
            this.chkPrint_Profit_Factor.Name = "chkPrint_Profit_Factor";
            this.chkPrint_Profit_Factor.Size = new System.Drawing.Size(352, 18);
            this.chkPrint_Profit_Factor.TabIndex = 1;
            this.chkPrint_Profit_Factor.Text = "نمایش سود فاکتور در چاپ فاکتور های فروش و پیش فاکتور فروش";
            this.chkPrint_Profit_Factor.UseVisualStyleBackColor = true;
            // 
            // chkShow_Profit_Factor
            // 
            this.chkShow_Profit_Factor.AutoSize = true;
            this.chkShow_Profit_Factor.ForeColor = System.Drawing.Color.Black;
            this.chkShow_Profit_Factor.Location = new System.Drawing.Point(496, 39);
            this.chkShow_Profit_Factor.Name = "chkShow_Profit_Factor";
            this.chkShow_Profit_Factor.Size = new System.Drawing.Size(326, 18);
            this.chkShow_Profit_Factor.TabIndex = 0;
            this.chkShow_Profit_Factor.Text = "نمایش سود فاکتور در فاکتور های فروش و پیش فاکتور فروش";
            this.chkShow_Profit_Factor.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage3.Controls.Add(this.chkGenerate_And_Sanad_Baha_Kala);
            this.tabPage3.Controls.Add(this.label40);
            this.tabPage3.Controls.Add(this.dgE_Anb);
            this.tabPage3.Controls.Add(this.label39);
            this.tabPage3.Controls.Add(this.dgEz_Anb);
            this.tabPage3.Controls.Add(this.label33);
            this.tabPage3.Controls.Add(this.label34);
            this.tabPage3.Controls.Add(this.label35);
            this.tabPage3.Controls.Add(this.label37);
            this.tabPage3.Controls.Add(this.label38);
            this.tabPage3.Controls.Add(this.dgKsr_Anb);
            this.tabPage3.Controls.Add(this.chkTld_Cd_Kala);
            this.tabPage3.Controls.Add(this.chkMnd_Kala_From_Rasid_Havale);
            this.tabPage3.Controls.Add(this.chkT_Hadks_Kala);
            this.tabPage3.Controls.Add(this.chkT_Hadg_Kala);
            this.tabPage3.Controls.Add(this.chkApply_Jayeze_Kala_InFactor);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(944, 513);
            this.tabPage3.TabIndex = 6;
            this.tabPage3.Text = "  انبار و کالا  ";
            // 
            // chkGenerate_And_Sanad_Baha_Kala
            // 
            this.chkGenerate_And_Sanad_Baha_Kala.AutoSize = true;
            this.chkGenerate_And_Sanad_Baha_Kala.ForeColor = System.Drawing.Color.Black;
            this.chkGenerate_And_Sanad_Baha_Kala.Location = new System.Drawing.Point(97, 363);
            this.chkGenerate_And_Sanad_Baha_Kala.Name = "chkGenerate_And_Sanad_Baha_Kala";
            this.chkGenerate_And_Sanad_Baha_Kala.Size = new System.Drawing.Size(713, 18);
            this.chkGenerate_And_Sanad_Baha_Kala.TabIndex = 1165;
            this.chkGenerate_And_Sanad_Baha_Kala.Text = "ثبت سند بهای تمام شده کالای فروش رفته در فاکتورهای(فروش - برگشت از فروش) // و نیاز به تولید بهای تمام شده در بستن سال مالی";
            this.chkGenerate_And_Sanad_Baha_Kala.UseVisualStyleBackColor = true;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label40.Location = new System.Drawing.Point(752, 274);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(155, 13);
            this.label40.TabIndex = 1164;
            this.label40.Text = "حساب واسط انتقال بین دو انبار :";
            // 
            // dgE_Anb
            // 
            this.dgE_Anb.AllowUserToAddRows = false;
            this.dgE_Anb.AllowUserToResizeRows = false;
            this.dgE_Anb.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgE_Anb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgE_Anb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgE_Anb.ColumnHeadersVisible = false;
            this.dgE_Anb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_E_Anb,
            this.Nam_Moen_E_Anb,
            this.Cd_Tafsl_E_Anb,
            this.Nam_Tafsl_E_Anb,
            this.Name_tbl_Hesab_E_Anb,
            this.ID_tbl_Hesab_E_Anb});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgE_Anb.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgE_Anb.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgE_Anb.Location = new System.Drawing.Point(6, 271);
            this.dgE_Anb.MultiSelect = false;
            this.dgE_Anb.Name = "dgE_Anb";
            this.dgE_Anb.RowHeadersVisible = false;
            this.dgE_Anb.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgE_Anb.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgE_Anb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgE_Anb.Size = new System.Drawing.Size(744, 22);
            this.dgE_Anb.StandardTab = true;
            this.dgE_Anb.TabIndex = 1163;
            this.dgE_Anb.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgE_Anb_CellDoubleClick);
            this.dgE_Anb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgE_Anb_KeyDown);
            // 
            // Cd_Moen_E_Anb
            // 
            this.Cd_Moen_E_Anb.DataPropertyName = "Cd_Moen_E_Anb";
            this.Cd_Moen_E_Anb.HeaderText = "کد معین";
            this.Cd_Moen_E_Anb.Name = "Cd_Moen_E_Anb";
            this.Cd_Moen_E_Anb.ReadOnly = true;
            this.Cd_Moen_E_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_E_Anb
            // 
            this.Nam_Moen_E_Anb.DataPropertyName = "Nam_Moen_E_Anb";
            this.Nam_Moen_E_Anb.HeaderText = "نام معین";
            this.Nam_Moen_E_Anb.Name = "Nam_Moen_E_Anb";
            this.Nam_Moen_E_Anb.ReadOnly = true;
            this.Nam_Moen_E_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_E_Anb.Width = 223;
            // 
            // Cd_Tafsl_E_Anb
            // 
            this.Cd_Tafsl_E_Anb.DataPropertyName = "Cd_Tafsl_E_Anb";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_E_Anb.DefaultCellStyle = dataGridViewCellStyle2;
            this.Cd_Tafsl_E_Anb.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_E_Anb.Name = "Cd_Tafsl_E_Anb";
            this.Cd_Tafsl_E_Anb.ReadOnly = true;
            this.Cd_Tafsl_E_Anb.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_E_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_E_Anb.Width = 120;
            // 
            // Nam_Tafsl_E_Anb
            // 
            this.Nam_Tafsl_E_Anb.DataPropertyName = "Nam_Tafsl_E_Anb";
            this.Nam_Tafsl_E_Anb.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_E_Anb.Name = "Nam_Tafsl_E_Anb";
            this.Nam_Tafsl_E_Anb.ReadOnly = true;
            this.Nam_Tafsl_E_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_E_Anb.Width = 292;
            // 
            // Name_tbl_Hesab_E_Anb
            // 
            this.Name_tbl_Hesab_E_Anb.DataPropertyName = "Name_tbl_Hesab_E_Anb";
            this.Name_tbl_Hesab_E_Anb.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_E_Anb.Name = "Name_tbl_Hesab_E_Anb";
            this.Name_tbl_Hesab_E_Anb.Visible = false;
            // 
            // ID_tbl_Hesab_E_Anb
            // 
            this.ID_tbl_Hesab_E_Anb.DataPropertyName = "ID_tbl_Hesab_E_Anb";
            this.ID_tbl_Hesab_E_Anb.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_E_Anb.Name = "ID_tbl_Hesab_E_Anb";
            this.ID_tbl_Hesab_E_Anb.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label39.Location = new System.Drawing.Point(752, 247);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(131, 13);
            this.label39.TabIndex = 1162;
            this.label39.Text = "حساب اضافی انبارگردانی :";
            // 
            // dgEz_Anb
            // 
            this.dgEz_Anb.AllowUserToAddRows = false;
            this.dgEz_Anb.AllowUserToResizeRows = false;
            this.dgEz_Anb.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgEz_Anb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgEz_Anb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEz_Anb.ColumnHeadersVisible = false;
            this.dgEz_Anb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Ez_Anb,
            this.Nam_Moen_Ez_Anb,
            this.Cd_Tafsl_Ez_Anb,
            this.Nam_Tafsl_Ez_Anb,
            this.Name_tbl_Hesab_Ez_Anb,
            this.ID_tbl_Hesab_Ez_Anb});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgEz_Anb.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgEz_Anb.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgEz_Anb.Location = new System.Drawing.Point(6, 243);
            this.dgEz_Anb.MultiSelect = false;
            this.dgEz_Anb.Name = "dgEz_Anb";
            this.dgEz_Anb.RowHeadersVisible = false;
            this.dgEz_Anb.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgEz_Anb.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgEz_Anb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgEz_Anb.Size = new System.Drawing.Size(744, 22);
            this.dgEz_Anb.StandardTab = true;
            this.dgEz_Anb.TabIndex = 1161;
            this.dgEz_Anb.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEz_Anb_CellDoubleClick);
            this.dgEz_Anb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgEz_Anb_KeyDown);
            // 
            // Cd_Moen_Ez_Anb
            // 
            this.Cd_Moen_Ez_Anb.DataPropertyName = "Cd_Moen_Ez_Anb";
            this.Cd_Moen_Ez_Anb.HeaderText = "کد معین";
            this.Cd_Moen_Ez_Anb.Name = "Cd_Moen_Ez_Anb";
            this.Cd_Moen_Ez_Anb.ReadOnly = true;
            this.Cd_Moen_Ez_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Ez_Anb
            // 
            this.Nam_Moen_Ez_Anb.DataPropertyName = "Nam_Moen_Ez_Anb";
            this.Nam_Moen_Ez_Anb.HeaderText = "نام معین";
            this.Nam_Moen_Ez_Anb.Name = "Nam_Moen_Ez_Anb";
            this.Nam_Moen_Ez_Anb.ReadOnly = true;
            this.Nam_Moen_Ez_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Ez_Anb.Width = 223;
            // 
            // Cd_Tafsl_Ez_Anb
            // 
            this.Cd_Tafsl_Ez_Anb.DataPropertyName = "Cd_Tafsl_Ez_Anb";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Ez_Anb.DefaultCellStyle = dataGridViewCellStyle4;
            this.Cd_Tafsl_Ez_Anb.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Ez_Anb.Name = "Cd_Tafsl_Ez_Anb";
            this.Cd_Tafsl_Ez_Anb.ReadOnly = true;
            this.Cd_Tafsl_Ez_Anb.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Ez_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Ez_Anb.Width = 120;
            // 
            // Nam_Tafsl_Ez_Anb
            // 
            this.Nam_Tafsl_Ez_Anb.DataPropertyName = "Nam_Tafsl_Ez_Anb";
            this.Nam_Tafsl_Ez_Anb.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Ez_Anb.Name = "Nam_Tafsl_Ez_Anb";
            this.Nam_Tafsl_Ez_Anb.ReadOnly = true;
            this.Nam_Tafsl_Ez_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Ez_Anb.Width = 292;
            // 
            // Name_tbl_Hesab_Ez_Anb
            // 
            this.Name_tbl_Hesab_Ez_Anb.DataPropertyName = "Name_tbl_Hesab_Ez_Anb";
            this.Name_tbl_Hesab_Ez_Anb.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Ez_Anb.Name = "Name_tbl_Hesab_Ez_Anb";
            this.Name_tbl_Hesab_Ez_Anb.Visible = false;
            // 
            // ID_tbl_Hesab_Ez_Anb
            // 
            this.ID_tbl_Hesab_Ez_Anb.DataPropertyName = "ID_tbl_Hesab_Ez_Anb";
            this.ID_tbl_Hesab_Ez_Anb.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Ez_Anb.Name = "ID_tbl_Hesab_Ez_Anb";
            this.ID_tbl_Hesab_Ez_Anb.Visible = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label33.Location = new System.Drawing.Point(752, 219);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(132, 13);
            this.label33.TabIndex = 1160;
            this.label33.Text = "حساب کسری انبارگردانی :";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Maroon;
            this.label34.Location = new System.Drawing.Point(136, 196);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(56, 14);
            this.label34.TabIndex = 1159;
            this.label34.Text = "نام تفصیل";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.Maroon;
            this.label35.Location = new System.Drawing.Point(343, 196);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(55, 14);
            this.label35.TabIndex = 1158;
            this.label35.Text = "کد تفصیل";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Maroon;
            this.label37.Location = new System.Drawing.Point(514, 196);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(50, 14);
            this.label37.TabIndex = 1157;
            this.label37.Text = "نام معین";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Maroon;
            this.label38.Location = new System.Drawing.Point(673, 196);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(49, 14);
            this.label38.TabIndex = 1156;
            this.label38.Text = "کد معین";
            // 
            // dgKsr_Anb
            // 
            this.dgKsr_Anb.AllowUserToAddRows = false;
            this.dgKsr_Anb.AllowUserToResizeRows = false;
            this.dgKsr_Anb.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgKsr_Anb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgKsr_Anb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgKsr_Anb.ColumnHeadersVisible = false;
            this.dgKsr_Anb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Ksr_Anb,
            this.Nam_Moen_Ksr_Anb,
            this.Cd_Tafsl_Ksr_Anb,
            this.Nam_Tafsl_Ksr_Anb,
            this.Name_tbl_Hesab_Ksr_Anb,
            this.ID_tbl_Hesab_Ksr_Anb});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgKsr_Anb.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgKsr_Anb.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgKsr_Anb.Location = new System.Drawing.Point(6, 215);
            this.dgKsr_Anb.MultiSelect = false;
            this.dgKsr_Anb.Name = "dgKsr_Anb";
            this.dgKsr_Anb.RowHeadersVisible = false;
            this.dgKsr_Anb.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgKsr_Anb.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgKsr_Anb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgKsr_Anb.Size = new System.Drawing.Size(744, 22);
            this.dgKsr_Anb.StandardTab = true;
            this.dgKsr_Anb.TabIndex = 1155;
            this.dgKsr_Anb.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgKsr_Anb_CellDoubleClick);
            this.dgKsr_Anb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgKsr_Anb_KeyDown);
            // 
            // Cd_Moen_Ksr_Anb
            // 
            this.Cd_Moen_Ksr_Anb.DataPropertyName = "Cd_Moen_Ksr_Anb";
            this.Cd_Moen_Ksr_Anb.HeaderText = "کد معین";
            this.Cd_Moen_Ksr_Anb.Name = "Cd_Moen_Ksr_Anb";
            this.Cd_Moen_Ksr_Anb.ReadOnly = true;
            this.Cd_Moen_Ksr_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Ksr_Anb
            // 
            this.Nam_Moen_Ksr_Anb.DataPropertyName = "Nam_Moen_Ksr_Anb";
            this.Nam_Moen_Ksr_Anb.HeaderText = "نام معین";
            this.Nam_Moen_Ksr_Anb.Name = "Nam_Moen_Ksr_Anb";
            this.Nam_Moen_Ksr_Anb.ReadOnly = true;
            this.Nam_Moen_Ksr_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Ksr_Anb.Width = 223;
            // 
            // Cd_Tafsl_Ksr_Anb
            // 
            this.Cd_Tafsl_Ksr_Anb.DataPropertyName = "Cd_Tafsl_Ksr_Anb";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Ksr_Anb.DefaultCellStyle = dataGridViewCellStyle6;
            this.Cd_Tafsl_Ksr_Anb.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Ksr_Anb.Name = "Cd_Tafsl_Ksr_Anb";
            this.Cd_Tafsl_Ksr_Anb.ReadOnly = true;
            this.Cd_Tafsl_Ksr_Anb.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Ksr_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Ksr_Anb.Width = 120;
            // 
            // Nam_Tafsl_Ksr_Anb
            // 
            this.Nam_Tafsl_Ksr_Anb.DataPropertyName = "Nam_Tafsl_Ksr_Anb";
            this.Nam_Tafsl_Ksr_Anb.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Ksr_Anb.Name = "Nam_Tafsl_Ksr_Anb";
            this.Nam_Tafsl_Ksr_Anb.ReadOnly = true;
            this.Nam_Tafsl_Ksr_Anb.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Ksr_Anb.Width = 292;
            // 
            // Name_tbl_Hesab_Ksr_Anb
            // 
            this.Name_tbl_Hesab_Ksr_Anb.DataPropertyName = "Name_tbl_Hesab_Ksr_Anb";
            this.Name_tbl_Hesab_Ksr_Anb.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Ksr_Anb.Name = "Name_tbl_Hesab_Ksr_Anb";
            this.Name_tbl_Hesab_Ksr_Anb.Visible = false;
            // 
            // ID_tbl_Hesab_Ksr_Anb
            // 
            this.ID_tbl_Hesab_Ksr_Anb.DataPropertyName = "ID_tbl_Hesab_Ksr_Anb";
            this.ID_tbl_Hesab_Ksr_Anb.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Ksr_Anb.Name = "ID_tbl_Hesab_Ksr_Anb";
            this.ID_tbl_Hesab_Ksr_Anb.Visible = false;
            // 
            // chkTld_Cd_Kala
            // 
            this.chkTld_Cd_Kala.AutoSize = true;
            this.chkTld_Cd_Kala.ForeColor = System.Drawing.Color.Black;
            this.chkTld_Cd_Kala.Location = new System.Drawing.Point(578, 149);
            this.chkTld_Cd_Kala.Name = "chkTld_Cd_Kala";
            this.chkTld_Cd_Kala.Size = new System.Drawing.Size(232, 18);
            this.chkTld_Cd_Kala.TabIndex = 10;
            this.chkTld_Cd_Kala.Text = "تولید کد اتوماتیک برای کالا توسط سیستم";
            this.chkTld_Cd_Kala.UseVisualStyleBackColor = true;
            // 
            // chkMnd_Kala_From_Rasid_Havale
            // 
            this.chkMnd_Kala_From_Rasid_Havale.AutoSize = true;
            this.chkMnd_Kala_From_Rasid_Havale.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkMnd_Kala_From_Rasid_Havale.ForeColor = System.Drawing.Color.Black;
            this.chkMnd_Kala_From_Rasid_Havale.Location = new System.Drawing.Point(379, 120);
            this.chkMnd_Kala_From_Rasid_Havale.Name = "chkMnd_Kala_From_Rasid_Havale";
            this.chkMnd_Kala_From_Rasid_Havale.Size = new System.Drawing.Size(431, 18);
            this.chkMnd_Kala_From_Rasid_Havale.TabIndex = 9;
            this.chkMnd_Kala_From_Rasid_Havale.Text = "محاسبه موجودی کالاها از روی رسید تعدادی انبار _ حواله تعدادی انبار";
            this.chkMnd_Kala_From_Rasid_Havale.UseVisualStyleBackColor = true;
            // 
            // chkT_Hadks_Kala
            // 
            this.chkT_Hadks_Kala.AutoSize = true;
            this.chkT_Hadks_Kala.ForeColor = System.Drawing.Color.Black;
            this.chkT_Hadks_Kala.Location = new System.Drawing.Point(489, 65);
            this.chkT_Hadks_Kala.Name = "chkT_Hadks_Kala";
            this.chkT_Hadks_Kala.Size = new System.Drawing.Size(321, 18);
            this.chkT_Hadks_Kala.TabIndex = 8;
            this.chkT_Hadks_Kala.Text = "در صورت کمتر شدن مانده کالا از حداقل مقدار، هشدار دهد";
            this.chkT_Hadks_Kala.UseVisualStyleBackColor = true;
            // 
            // chkT_Hadg_Kala
            // 
            this.chkT_Hadg_Kala.AutoSize = true;
            this.chkT_Hadg_Kala.ForeColor = System.Drawing.Color.Black;
            this.chkT_Hadg_Kala.Location = new System.Drawing.Point(481, 37);
            this.chkT_Hadg_Kala.Name = "chkT_Hadg_Kala";
            this.chkT_Hadg_Kala.Size = new System.Drawing.Size(329, 18);
            this.chkT_Hadg_Kala.TabIndex = 7;
            this.chkT_Hadg_Kala.Text = "در صورت بیشتر شدن مانده کالا از حداکثر مقدار، هشدار دهد";
            this.chkT_Hadg_Kala.UseVisualStyleBackColor = true;
            // 
            // chkApply_Jayeze_Kala_InFactor
            // 
            this.chkApply_Jayeze_Kala_InFactor.AutoSize = true;
            this.chkApply_Jayeze_Kala_InFactor.ForeColor = System.Drawing.Color.Black;
            this.chkApply_Jayeze_Kala_InFactor.Location = new System.Drawing.Point(561, 92);
            this.chkApply_Jayeze_Kala_InFactor.Name = "chkApply_Jayeze_Kala_InFactor";
            this.chkApply_Jayeze_Kala_InFactor.Size = new System.Drawing.Size(249, 18);
            this.chkApply_Jayeze_Kala_InFactor.TabIndex = 6;
            this.chkApply_Jayeze_Kala_InFactor.Text = "اعمال جایزه کالا در فاکتور فروش برای هر کالا";
            this.chkApply_Jayeze_Kala_InFactor.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage5.Controls.Add(this.chkAutoPrint);
            this.tabPage5.Controls.Add(this.CmbPrint_FF_Khed);
            this.tabPage5.Controls.Add(this.label83);
            this.tabPage5.Controls.Add(this.CmbPrint_FF);
            this.tabPage5.Controls.Add(this.label82);
            this.tabPage5.Controls.Add(this.chkPrint_Farei);
            this.tabPage5.Controls.Add(this.chkEdit_Prints);
            this.tabPage5.Controls.Add(this.chkPrint_Ostan_Tarafhesab);
            this.tabPage5.Controls.Add(this.txtPrind_Desc1_Factor);
            this.tabPage5.Controls.Add(this.chkPrind_Desc1_Factor);
            this.tabPage5.Controls.Add(this.chkPrint_Asnad_BeTartib_Bedon_Fasele);
            this.tabPage5.Controls.Add(this.chkPrint_Majzi);
            this.tabPage5.Controls.Add(this.chkPrint_NumberPage);
            this.tabPage5.Controls.Add(this.chkPrint_Atf_Sanad);
            this.tabPage5.Controls.Add(this.chkPrint_Befor_Mande_Tarafhesab);
            this.tabPage5.Controls.Add(this.chkPrint_All_Mande_Tarafhesab);
            this.tabPage5.Controls.Add(this.chkPrint_Date);
            this.tabPage5.Location = new System.Drawing.Point(4, 27);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(944, 513);
            this.tabPage5.TabIndex = 10;
            this.tabPage5.Text = "    چاپ    ";
            // 
            // chkAutoPrint
            // 
            this.chkAutoPrint.AutoSize = true;
            this.chkAutoPrint.ForeColor = System.Drawing.Color.Maroon;
            this.chkAutoPrint.Location = new System.Drawing.Point(400, 404);
            this.chkAutoPrint.Name = "chkAutoPrint";
            this.chkAutoPrint.Size = new System.Drawing.Size(412, 18);
            this.chkAutoPrint.TabIndex = 162;
            this.chkAutoPrint.Text = "ارسال مستقیم چاپ فاکتورهای فروش و خدمات به چاپگر پیش فرض سیستنم";
            this.chkAutoPrint.UseVisualStyleBackColor = true;
            // 
            // CmbPrint_FF_Khed
            // 
            this.CmbPrint_FF_Khed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPrint_FF_Khed.FormattingEnabled = true;
            this.CmbPrint_FF_Khed.Items.AddRange(new object[] {
            "چاپ A4",
            "چاپ A4 - 1",
            "چاپ A5",
            "چاپ A5 - 1",
            "چاپ فیش پرینتر"});
            this.CmbPrint_FF_Khed.Location = new System.Drawing.Point(305, 463);
            this.CmbPrint_FF_Khed.Name = "CmbPrint_FF_Khed";
            this.CmbPrint_FF_Khed.Size = new System.Drawing.Size(243, 22);
            this.CmbPrint_FF_Khed.TabIndex = 160;
            // 
            // label83
            // 
            this.label83.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label83.AutoSize = true;
            this.label83.ForeColor = System.Drawing.Color.Black;
            this.label83.Location = new System.Drawing.Point(551, 466);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(385, 14);
            this.label83.TabIndex = 161;
            this.label83.Text = "چاپ پیش فرض برای فاکتورهای فروش خدمات / پیش فاکتور فروش خدمات :";
            // 
            // CmbPrint_FF
            // 
            this.CmbPrint_FF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPrint_FF.FormattingEnabled = true;
            this.CmbPrint_FF.Items.AddRange(new object[] {
            "چاپ A4",
            "چاپ A4 - 1",
            "چاپ A5",
            "چاپ A5 - 1",
            "چاپ A4 عمودی",
            "چاپ A5 عمودی",
            "چاپ فیش پرینتر",
            "چاپ A4 ارزی",
            "چاپ A5 ارزی",
            "چاپ A4 ارزی و ریالی",
            "چاپ حواله خروج تعدادی A4",
            "چاپ حواله خروج تعدادی A5"});
            this.CmbPrint_FF.Location = new System.Drawing.Point(305, 435);
            this.CmbPrint_FF.Name = "CmbPrint_FF";
            this.CmbPrint_FF.Size = new System.Drawing.Size(243, 22);
            this.CmbPrint_FF.TabIndex = 158;
            // 
            // label82
            // 
            this.label82.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label82.AutoSize = true;
            this.label82.ForeColor = System.Drawing.Color.Black;
            this.label82.Location = new System.Drawing.Point(551, 438);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(307, 14);
        }
    }
}
