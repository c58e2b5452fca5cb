namespace EvlaLix.Amaliyat_Maly
{
    partial class frmEdit_Samane_Moadayan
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEdit_Samane_Moadayan));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtOld_Olgo = new DorlaRex.Cyvivan_TexBoxs();
            this.txtOld_State_Sorathesab = new DorlaRex.Cyvivan_TexBoxs();
            this.label13 = new System.Windows.Forms.Label();
            this.txtOld_J_F = new DorlaRex.Cyvivan_TexBoxs();
            this.label14 = new System.Windows.Forms.Label();
            this.txtOld_Name_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.label12 = new System.Windows.Forms.Label();
            this.txtOld_Dt_F = new DorlaRex.Cyvivan_TexBoxs();
            this.label11 = new System.Windows.Forms.Label();
            this.txtOld_N_F = new DorlaRex.Cyvivan_TexBoxs();
            this.txtOld_Sstid = new DorlaRex.Cyvivan_TexBoxs();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtSstid = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbOlgo = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbState_Sorathesab = new System.Windows.Forms.ComboBox();
            this.txtOld_inno = new DorlaRex.Cyvivan_TexBoxs();
            this.innosdsd = new System.Windows.Forms.Label();
            this.txtinno = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(229, 453);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(585, 47);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "ثبت (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(9, 453);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(214, 47);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.txtOld_inno);
            this.groupPanel2.Controls.Add(this.innosdsd);
            this.groupPanel2.Controls.Add(this.txtOld_Olgo);
            this.groupPanel2.Controls.Add(this.txtOld_State_Sorathesab);
            this.groupPanel2.Controls.Add(this.label13);
            this.groupPanel2.Controls.Add(this.txtOld_J_F);
            this.groupPanel2.Controls.Add(this.label14);
            this.groupPanel2.Controls.Add(this.txtOld_Name_TarafHesab);
            this.groupPanel2.Controls.Add(this.label12);
            this.groupPanel2.Controls.Add(this.txtOld_Dt_F);
            this.groupPanel2.Controls.Add(this.label11);
            this.groupPanel2.Controls.Add(this.txtOld_N_F);
            this.groupPanel2.Controls.Add(this.txtOld_Sstid);
            this.groupPanel2.Controls.Add(this.label4);
            this.groupPanel2.Controls.Add(this.label2);
            this.groupPanel2.Controls.Add(this.label3);
            this.groupPanel2.Location = new System.Drawing.Point(12, 22);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(805, 204);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel2.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 3;
            this.groupPanel2.Text = "جزئیات قبلی فاکتور (صورتحساب) در سیستم";
            // 
            // txtOld_Olgo
            // 
            this.txtOld_Olgo.Location = new System.Drawing.Point(3, 98);
            this.txtOld_Olgo.MaxLength = 500;
            this.txtOld_Olgo.Name = "txtOld_Olgo";
            this.txtOld_Olgo.ReadOnly = true;
            this.txtOld_Olgo.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtOld_Olgo.Cyvivan_TexBoxs_IsDigit = false;
            this.txtOld_Olgo.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtOld_Olgo.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtOld_Olgo.Size = new System.Drawing.Size(272, 22);
            this.txtOld_Olgo.TabIndex = 5;
            // 
            // txtOld_State_Sorathesab
            // 
            this.txtOld_State_Sorathesab.Location = new System.Drawing.Point(443, 98);
            this.txtOld_State_Sorathesab.MaxLength = 500;
            this.txtOld_State_Sorathesab.Name = "txtOld_State_Sorathesab";
            this.txtOld_State_Sorathesab.ReadOnly = true;
            this.txtOld_State_Sorathesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtOld_State_Sorathesab.Cyvivan_TexBoxs_IsDigit = false;
            this.txtOld_State_Sorathesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtOld_State_Sorathesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtOld_State_Sorathesab.Size = new System.Drawing.Size(232, 22);
            this.txtOld_State_Sorathesab.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(279, 67);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 14);
            this.label13.TabIndex = 669;
            this.label13.Text = "مبلغ فاکتور :";
            // 
            // txtOld_J_F
            // 
            this.txtOld_J_F.Location = new System.Drawing.Point(3, 64);
            this.txtOld_J_F.MaxLength = 500;
            this.txtOld_J_F.Name = "txtOld_J_F";
            this.txtOld_J_F.ReadOnly = true;
            this.txtOld_J_F.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtOld_J_F.Cyvivan_TexBoxs_IsDigit = true;
            this.txtOld_J_F.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtOld_J_F.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtOld_J_F.Size = new System.Drawing.Size(272, 22);
            this.txtOld_J_F.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(679, 64);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 14);
            this.label14.TabIndex = 667;
            this.label14.Text = "طرفحساب فاکتور :";
            // 
            // txtOld_Name_TarafHesab
            // 
            this.txtOld_Name_TarafHesab.Location = new System.Drawing.Point(443, 61);
            this.txtOld_Name_TarafHesab.MaxLength = 500;
            this.txtOld_Name_TarafHesab.Name = "txtOld_Name_TarafHesab";
            this.txtOld_Name_TarafHesab.ReadOnly = true;
            this.txtOld_Name_TarafHesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtOld_Name_TarafHesab.Cyvivan_TexBoxs_IsDigit = false;
            this.txtOld_Name_TarafHesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtOld_Name_TarafHesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtOld_Name_TarafHesab.Size = new System.Drawing.Size(232, 22);
            this.txtOld_Name_TarafHesab.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(279, 33);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(69, 14);
            this.label12.TabIndex = 665;
            this.label12.Text = "تاریخ فاکتور :";
            // 
            // txtOld_Dt_F
            // 
            this.txtOld_Dt_F.Location = new System.Drawing.Point(3, 30);
            this.txtOld_Dt_F.MaxLength = 500;
            this.txtOld_Dt_F.Name = "txtOld_Dt_F";
            this.txtOld_Dt_F.ReadOnly = true;
            this.txtOld_Dt_F.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtOld_Dt_F.Cyvivan_TexBoxs_IsDigit = false;
            this.txtOld_Dt_F.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtOld_Dt_F.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtOld_Dt_F.Size = new System.Drawing.Size(272, 22);
            this.txtOld_Dt_F.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(679, 30);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 14);
            this.label11.TabIndex = 663;
            this.label11.Text = "شماره فاکتور :";
            // 
            // txtOld_N_F
            // 
            this.txtOld_N_F.Location = new System.Drawing.Point(443, 27);
            this.txtOld_N_F.MaxLength = 500;
            this.txtOld_N_F.Name = "txtOld_N_F";
            this.txtOld_N_F.ReadOnly = true;
            this.txtOld_N_F.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtOld_N_F.Cyvivan_TexBoxs_IsDigit = false;
            this.txtOld_N_F.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtOld_N_F.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtOld_N_F.Size = new System.Drawing.Size(232, 22);
            this.txtOld_N_F.TabIndex = 0;
            // 
            // txtOld_Sstid
            // 
            this.txtOld_Sstid.Location = new System.Drawing.Point(3, 142);
            this.txtOld_Sstid.MaxLength = 200;
            this.txtOld_Sstid.Name = "txtOld_Sstid";
            this.txtOld_Sstid.ReadOnly = true;
            this.txtOld_Sstid.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtOld_Sstid.Cyvivan_TexBoxs_IsDigit = false;
            this.txtOld_Sstid.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtOld_Sstid.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtOld_Sstid.Size = new System.Drawing.Size(272, 22);
            this.txtOld_Sstid.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(279, 145);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(158, 14);
            this.label4.TabIndex = 658;
            this.label4.Text = "شماره منحصر به فرد مالیاتی :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(281, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 14);
            this.label2.TabIndex = 656;
            this.label2.Text = "الگوی صورتحساب :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(681, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 14);
            this.label3.TabIndex = 655;
            this.label3.Text = "وضعیت صورتحساب :";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtinno);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.txtSstid);
            this.groupPanel1.Controls.Add(this.cmbOlgo);
            this.groupPanel1.Controls.Add(this.label6);
            this.groupPanel1.Controls.Add(this.label8);
            this.groupPanel1.Controls.Add(this.label9);
            this.groupPanel1.Controls.Add(this.cmbState_Sorathesab);
            this.groupPanel1.Location = new System.Drawing.Point(10, 273);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(805, 153);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "جزئیات جدید فاکتور (صورتحساب) در سیستم";
            // 
            // txtSstid
            // 
            this.txtSstid.Location = new System.Drawing.Point(3, 72);
            this.txtSstid.MaxLength = 200;
            this.txtSstid.Name = "txtSstid";
            this.txtSstid.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSstid.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSstid.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSstid.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtSstid.Size = new System.Drawing.Size(272, 22);
            this.txtSstid.TabIndex = 3;
            // 
            // cmbOlgo
            // 
            this.cmbOlgo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOlgo.ForeColor = System.Drawing.Color.Black;
            this.cmbOlgo.FormattingEnabled = true;
            this.cmbOlgo.Items.AddRange(new object[] {
            "الگوی اول : فروش",
            "الگوی دوم : فروش ارز",
            "الگوی سوم : صورتحساب طلا، جواهرو پلاتین",
            "الگوی چهارم : قرارداد پیمانکاری",
            "الگوی پنجم : قبوض خدماتی",
            "الگوی ششم : بلیط هواپیما",
            "الگوی هفتم : صادرات"});
            this.cmbOlgo.Location = new System.Drawing.Point(3, 33);
            this.cmbOlgo.Name = "cmbOlgo";
            this.cmbOlgo.Size = new System.Drawing.Size(272, 22);
            this.cmbOlgo.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(281, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(158, 14);
            this.label6.TabIndex = 658;
            this.label6.Text = "شماره منحصر به فرد مالیاتی :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(281, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 14);
            this.label8.TabIndex = 656;
            this.label8.Text = "الگوی صورتحساب :";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(640, 36);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 14);
            this.label9.TabIndex = 655;
            this.label9.Text = "وضعیت صورتحساب :";
            // 
            // cmbState_Sorathesab
            // 
            this.cmbState_Sorathesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState_Sorathesab.ForeColor = System.Drawing.Color.Black;
            this.cmbState_Sorathesab.FormattingEnabled = true;
            this.cmbState_Sorathesab.Items.AddRange(new object[] {
            "ارسال شده",
            "اصلاح شده",
            "ابطال شده"});
            this.cmbState_Sorathesab.Location = new System.Drawing.Point(443, 33);
            this.cmbState_Sorathesab.Name = "cmbState_Sorathesab";
            this.cmbState_Sorathesab.Size = new System.Drawing.Size(195, 22);
            this.cmbState_Sorathesab.TabIndex = 0;
            // 
            // txtOld_inno
            // 
            this.txtOld_inno.Location = new System.Drawing.Point(443, 142);
            this.txtOld_inno.MaxLength = 50;
            this.txtOld_inno.Name = "txtOld_inno";
            this.txtOld_inno.ReadOnly = true;
            this.txtOld_inno.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtOld_inno.Cyvivan_TexBoxs_IsDigit = false;
            this.txtOld_inno.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtOld_inno.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtOld_inno.Size = new System.Drawing.Size(232, 22);
            this.txtOld_inno.TabIndex = 6;
            // 
            // innosdsd
            // 
            this.innosdsd.AutoSize = true;
            this.innosdsd.Location = new System.Drawing.Point(679, 145);
            this.innosdsd.Name = "innosdsd";
            this.innosdsd.Size = new System.Drawing.Size(38, 14);
            this.innosdsd.TabIndex = 671;
            this.innosdsd.Text = "inno :";
            // 
            // txtinno
            // 
            this.txtinno.Location = new System.Drawing.Point(443, 72);
            this.txtinno.MaxLength = 50;
            this.txtinno.Name = "txtinno";
            this.txtinno.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtinno.Cyvivan_TexBoxs_IsDigit = false;
            this.txtinno.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtinno.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtinno.Size = new System.Drawing.Size(195, 22);
            this.txtinno.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(642, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 14);
            this.label1.TabIndex = 673;
            this.label1.Text = "inno :";
            // 
            // frmEdit_Samane_Moadayan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 510);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmEdit_Samane_Moadayan";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "فرم ترکیب اسناد";
            this.Load += new System.EventHandler(this.frmEdit_Samane_Moadayan_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEdit_Samane_Moadayan_KeyDown);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private DorlaRex.Cyvivan_TexBoxs txtOld_Sstid;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DorlaRex.Cyvivan_TexBoxs txtSstid;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbState_Sorathesab;
        private System.Windows.Forms.Label label11;
        private DorlaRex.Cyvivan_TexBoxs txtOld_N_F;
        private System.Windows.Forms.Label label12;
        private DorlaRex.Cyvivan_TexBoxs txtOld_Dt_F;
        private System.Windows.Forms.Label label13;
        private DorlaRex.Cyvivan_TexBoxs txtOld_J_F;
        private System.Windows.Forms.Label label14;
        private DorlaRex.Cyvivan_TexBoxs txtOld_Name_TarafHesab;
        private DorlaRex.Cyvivan_TexBoxs txtOld_State_Sorathesab;
        private DorlaRex.Cyvivan_TexBoxs txtOld_Olgo;
        private System.Windows.Forms.ComboBox cmbOlgo;
        private System.Windows.Forms.Label label8;
        private DorlaRex.Cyvivan_TexBoxs txtOld_inno;
        private System.Windows.Forms.Label innosdsd;
        private DorlaRex.Cyvivan_TexBoxs txtinno;
        private System.Windows.Forms.Label label1;
    }
}
