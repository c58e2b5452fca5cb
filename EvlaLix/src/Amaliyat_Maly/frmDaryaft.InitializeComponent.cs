using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly

{
    public partial class frmDaryaft : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDaryaft));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            p1 = new System.Windows.Forms.ToolStripMenuItem();
            p2 = new System.Windows.Forms.ToolStripMenuItem();
            p3 = new System.Windows.Forms.ToolStripMenuItem();
            p4 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            SmsCustomer = new System.Windows.Forms.ToolStripMenuItem();
            SmsBoss = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            EmailCustomer = new System.Windows.Forms.ToolStripMenuItem();
            EmailBoss = new System.Windows.Forms.ToolStripMenuItem();
            toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            lbl2_TarafHesab = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            cmbTarafHesab = new System.Windows.Forms.ComboBox();
            label28 = new System.Windows.Forms.Label();
            lbl1_TarafHesab = new System.Windows.Forms.Label();
            tabControl2 = new System.Windows.Forms.TabControl();
            tabPage4 = new System.Windows.Forms.TabPage();
            txtDate_Ras = new System.Windows.Forms.MaskedTextBox();
            label48 = new System.Windows.Forms.Label();
            btnAdd_Daryaft_Chek = new System.Windows.Forms.Button();
            DGChek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            clmRadif_DGChek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Shomare_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            PN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Bank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_BanchBank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mablagh_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            rdoPersian_Chek_Text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Dt_D_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Dt_S_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmDel_DGChek = new System.Windows.Forms.DataGridViewImageColumn();
            Number_Hesab_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_Daryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_DA_DGChek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Code_Hesab_Sarfasl_Tafsil_Kh_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Hesab_Sarfasl_Tafsil_Kh_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Trans_Frm_Old_DCh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabPage6 = new System.Windows.Forms.TabPage();
            txtDC_To_Sandog = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            TN_R_S = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            TDate_Daryaft_Be_Sandog = new System.Windows.Forms.MaskedTextBox();
            label4 = new System.Windows.Forms.Label();
            btnAdd_Sandog = new System.Windows.Forms.Button();
            cmbSandog = new System.Windows.Forms.ComboBox();
            label11 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            T_Mablag_to_S = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            tabPage7 = new System.Windows.Forms.TabPage();
            btnAddHesab = new System.Windows.Forms.Button();
            btnAdd_Kartkhan = new System.Windows.Forms.Button();
            DGKartkhan = new DevComponents.DotNetBar.Controls.DataGridViewX();
            clmRadif_DGKartkhan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mablag_DA_K_DGKartkhan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cmbHesab_DGKartkhan = new System.Windows.Forms.DataGridViewComboBoxColumn();
            CodeHesab_DGKartkhan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DC_DA_K_DGKartkhan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Dat_DA_K_DGKartkhan = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            PortHesab_DGKartkhan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Peygiry_Nu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Traction_Nu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmDel_DGKartkhan = new System.Windows.Forms.DataGridViewImageColumn();
            ID_tbl_Hesab_DGKartkhan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_DA_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabPage8 = new System.Windows.Forms.TabPage();
            btnAddHesab1 = new System.Windows.Forms.Button();
            btnAdd_Havale = new System.Windows.Forms.Button();
            DGHavale = new DevComponents.DotNetBar.Controls.DataGridViewX();
            clmRadif_DGHavale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            NumberHavale_DGHavale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DateHavale_DGHavale = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            Mablag_DA_H_DGHavale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            cmbHesab_DGHavale = new System.Windows.Forms.DataGridViewComboBoxColumn();
            CodeHesab_DGHavale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DC_DA_H_DGHavale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmDel_DGHavale = new System.Windows.Forms.DataGridViewImageColumn();
            ID_tbl_Hesab_DGHavale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_DA_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            tabPage1 = new System.Windows.Forms.TabPage();
            dgS = new DevComponents.DotNetBar.Controls.DataGridViewX();
            clmRadif_dgS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Code_HsMt_S2_DA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Code_Hst_S2_DA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Desc_S2_DA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mblg_S2_DA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            clmDel_dgS = new System.Windows.Forms.DataGridViewImageColumn();
            Name_tbl_Self_Hesab_S2_DA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_Self_Hesab_S2_DA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_DA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnSarfasl1 = new System.Windows.Forms.Button();
            btnSarfasl = new System.Windows.Forms.Button();
            btnNew = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            pictureDel = new System.Windows.Forms.PictureBox();
            panel3 = new System.Windows.Forms.Panel();
            T_J_DA_Sayer = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            T_J_DA_H = new System.Windows.Forms.TextBox();
            T_J_DA_K = new System.Windows.Forms.TextBox();
            T_J_Mablag_to_S = new System.Windows.Forms.TextBox();
            T_J_DA_Chek = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            button8 = new System.Windows.Forms.Button();
            label17 = new System.Windows.Forms.Label();
            btnView = new System.Windows.Forms.Button();
            btnBack = new System.Windows.Forms.Button();
            T_J_DA = new System.Windows.Forms.TextBox();
            LState = new System.Windows.Forms.Label();
            pictureEdit = new System.Windows.Forms.PictureBox();
            chkUse_AvalD = new System.Windows.Forms.CheckBox();
            txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            TUserName = new System.Windows.Forms.TextBox();
            btnDel = new System.Windows.Forms.Button();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            TDate_Create = new System.Windows.Forms.TextBox();
            cmbType_Daryaft = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            txtDate_DA = new System.Windows.Forms.MaskedTextBox();
            label16 = new System.Windows.Forms.Label();
            txtMablagh_Horof = new System.Windows.Forms.TextBox();
            elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            cmbID_tbl_DA = new System.Windows.Forms.ComboBox();
            lbl2_Moein = new System.Windows.Forms.Label();
            cmbMoein = new System.Windows.Forms.ComboBox();
            lbl1_Moein = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            txtDesc_DA = new DorlaRex.Cyvivan_TexBoxs();
            txtCode_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            txtCode_Moein = new DorlaRex.Cyvivan_TexBoxs();
            txtID_tbl_S1 = new DorlaRex.Cyvivan_TexBoxs();
            label24 = new System.Windows.Forms.Label();
            txtType_Tafsir_In_Sayer = new System.Windows.Forms.TextBox();
            txtID_Moein = new System.Windows.Forms.TextBox();
            btnPeyvast = new System.Windows.Forms.Button();
            lblCode_Arz = new System.Windows.Forms.Label();
            txtID_tbl_Arz = new System.Windows.Forms.TextBox();
            chkArz = new System.Windows.Forms.CheckBox();
            cmbName_Arz = new System.Windows.Forms.ComboBox();
            label25 = new System.Windows.Forms.Label();
            txtMbg_Arz = new DorlaRex.Cyvivan_TexBoxs();
            label26 = new System.Windows.Forms.Label();
            label27 = new System.Windows.Forms.Label();
            txtDay_Ras = new DorlaRex.Cyvivan_TexBoxs();
            var menuStrip2 = new System.Windows.Forms.MenuStrip();
            var menuSms = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            menuSms.SuspendLayout();
            tabControl2.SuspendLayout();
            tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DGChek).BeginInit();
            tabPage6.SuspendLayout();
            tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DGKartkhan).BeginInit();
            tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DGHavale).BeginInit();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureDel).BeginInit();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit).BeginInit();
            SuspendLayout();
            // 
            // menuStrip2
            // 
            menuStrip2.AutoSize = false;
            menuStrip2.BackColor = System.Drawing.Color.Transparent;
            menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuPrint, toolStripComboBox2, toolStripMenuItem9 });
            menuStrip2.Location = new System.Drawing.Point(495, 552);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(68, 56);
            menuStrip2.TabIndex = 1050;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            mnuPrint.AutoSize = false;
            mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { p1, p2, p3, p4 });
            mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            mnuPrint.Image = (System.Drawing.Image)resources.GetObject("mnuPrint.Image");
            mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            mnuPrint.Name = "mnuPrint";
            mnuPrint.Size = new System.Drawing.Size(62, 53);
            // 
            // p1
            // 
            p1.Name = "p1";
            p1.Size = new System.Drawing.Size(155, 22);
            p1.Text = "چاپ A4";
            p1.Click += new System.EventHandler(p1_Click);
            // 
            // p2
            // 
            p2.Name = "p2";
            p2.Size = new System.Drawing.Size(155, 22);
            p2.Text = "چاپ A5";
            p2.Click += new System.EventHandler(p2_Click);
            // 
            // p3
            // 
            p3.Name = "p3";
            p3.Size = new System.Drawing.Size(155, 22);
            p3.Text = "چاپ A4 ارزی";
            p3.Click += new System.EventHandler(p3_Click);
            // 
            // p4
            // 
            p4.Name = "p4";
            p4.Size = new System.Drawing.Size(155, 22);
            p4.Text = "چاپ A5 ارزی";
            p4.Click += new System.EventHandler(p4_Click);
            // 
            // toolStripComboBox2
            // 
            toolStripComboBox2.Name = "toolStripComboBox2";
            toolStripComboBox2.Size = new System.Drawing.Size(121, 52);
            toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(12, 52);
            // 
            // menuSms
            // 
            menuSms.AutoSize = false;
            menuSms.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            menuSms.Dock = System.Windows.Forms.DockStyle.None;
            menuSms.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menuSms.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuSms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem1, toolStripComboBox1, toolStripMenuItem16 });
            menuSms.Location = new System.Drawing.Point(429, 566);
            menuSms.Name = "menuSms";
            menuSms.Size = new System.Drawing.Size(66, 47);
            menuSms.TabIndex = 1243;
            menuSms.Text = "پیامک - ایمیل";
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.AutoSize = false;
            toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { SmsCustomer, SmsBoss, toolStripMenuItem2, EmailCustomer, EmailBoss });
            toolStripMenuItem1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            toolStripMenuItem1.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem1.Image");
            toolStripMenuItem1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            toolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(60, 50);
            toolStripMenuItem1.ToolTipText = "پیامک - ایمیل";
            // 
            // SmsCustomer
            // 
            SmsCustomer.Name = "SmsCustomer";
            SmsCustomer.Size = new System.Drawing.Size(279, 22);
            SmsCustomer.Text = "ارسال پیامک به مشتری";
            SmsCustomer.Click += SmsCustomer_Click;
            // 
            // SmsBoss
            // 
            SmsBoss.Name = "SmsBoss";
            SmsBoss.Size = new System.Drawing.Size(279, 22);
            SmsBoss.Text = "ارسال پیامک به مدیر عامل شرکت";
            SmsBoss.Click += SmsBoss_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(276, 6);
            // 
            // EmailCustomer
            // 
            EmailCustomer.Name = "EmailCustomer";
            EmailCustomer.Size = new System.Drawing.Size(279, 22);
            EmailCustomer.Text = "ارسال ایمیل به مشتری";
            EmailCustomer.Click += EmailCustomer_Click;
            // 
            // EmailBoss
            // 
            EmailBoss.Name = "EmailBoss";
            EmailBoss.Size = new System.Drawing.Size(279, 22);
            EmailBoss.Text = "ارسال ایمیل به مدیر عامل شرکت";
            EmailBoss.Click += EmailBoss_Click;
            // 
            // toolStripComboBox1
            // 
            toolStripComboBox1.Name = "toolStripComboBox1";
            toolStripComboBox1.Size = new System.Drawing.Size(121, 43);
            toolStripComboBox1.Visible = false;
            // 
            // toolStripMenuItem16
            // 
            toolStripMenuItem16.Name = "toolStripMenuItem16";
            toolStripMenuItem16.Size = new System.Drawing.Size(12, 43);
            // 
            // lbl2_TarafHesab
            // 
            lbl2_TarafHesab.AutoSize = true;
            lbl2_TarafHesab.Location = new System.Drawing.Point(499, 79);
            lbl2_TarafHesab.Name = "lbl2_TarafHesab";
            lbl2_TarafHesab.Size = new System.Drawing.Size(99, 14);
            lbl2_TarafHesab.TabIndex = 562;
            lbl2_TarafHesab.Text = "کد پرداخت کننده :";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(891, 143);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(39, 14);
            label9.TabIndex = 560;
            label9.Text = "شرح :";
            // 
            // cmbTarafHesab
            // 
            cmbTarafHesab.FormattingEnabled = true;
            cmbTarafHesab.Location = new System.Drawing.Point(264, 45);
            cmbTarafHesab.Name = "cmbTarafHesab";
            cmbTarafHesab.Size = new System.Drawing.Size(236, 22);
            cmbTarafHesab.TabIndex = 1;
            cmbTarafHesab.DropDown += cmbTaraf_Hesab_DropDown;
            cmbTarafHesab.KeyDown += cmbTaraf_Hesab_KeyDown;
            cmbTarafHesab.KeyPress += cmbTarafHesab_KeyPress;
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.ForeColor = System.Drawing.Color.Red;
            label28.Location = new System.Drawing.Point(581, 49);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(14, 14);
            label28.TabIndex = 558;
            label28.Text = "*";
            // 
            // lbl1_TarafHesab
            // 
            lbl1_TarafHesab.AutoSize = true;
            lbl1_TarafHesab.Location = new System.Drawing.Point(500, 48);
            lbl1_TarafHesab.Name = "lbl1_TarafHesab";
            lbl1_TarafHesab.Size = new System.Drawing.Size(82, 14);
            lbl1_TarafHesab.TabIndex = 557;
            lbl1_TarafHesab.Text = "پرداخت کننده :";
            // 
            // tabControl2
            // 
            tabControl2.Controls.Add(tabPage4);
            tabControl2.Controls.Add(tabPage6);
            tabControl2.Controls.Add(tabPage7);
            tabControl2.Controls.Add(tabPage8);
            tabControl2.Controls.Add(tabPage1);
            tabControl2.ItemSize = new System.Drawing.Size(64, 21);
            tabControl2.Location = new System.Drawing.Point(12, 185);
            tabControl2.Name = "tabControl2";
            tabControl2.RightToLeftLayout = true;
            tabControl2.SelectedIndex = 0;
            tabControl2.Size = new System.Drawing.Size(978, 302);
            tabControl2.TabIndex = 6;
            // 
            // tabPage4
            // 
            tabPage4.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            tabPage4.Controls.Add(txtDay_Ras);
            tabPage4.Controls.Add(label27);
            tabPage4.Controls.Add(txtDate_Ras);
            tabPage4.Controls.Add(label48);
            tabPage4.Controls.Add(btnAdd_Daryaft_Chek);
            tabPage4.Controls.Add(DGChek);
            tabPage4.Location = new System.Drawing.Point(4, 25);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3);
            tabPage4.Size = new System.Drawing.Size(970, 273);
            tabPage4.TabIndex = 0;
            tabPage4.Text = "   چک   ";
            // 
            // txtDate_Ras
            // 
            txtDate_Ras.ForeColor = System.Drawing.Color.Black;
            txtDate_Ras.Location = new System.Drawing.Point(9, 11);
            txtDate_Ras.Mask = "####/##/##";
            txtDate_Ras.Name = "txtDate_Ras";
            txtDate_Ras.ReadOnly = true;
            txtDate_Ras.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDate_Ras.Size = new System.Drawing.Size(78, 22);
            txtDate_Ras.TabIndex = 327;

            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.ForeColor = System.Drawing.Color.Black;
            label48.Location = new System.Drawing.Point(87, 14);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(63, 14);
            label48.TabIndex = 328;
            label48.Text = "تاریخ راس :";
            // 
            // btnAdd_Daryaft_Chek
            // 
            btnAdd_Daryaft_Chek.Image = (System.Drawing.Image)resources.GetObject("btnAdd_Daryaft_Chek.Image");
            btnAdd_Daryaft_Chek.Location = new System.Drawing.Point(870, 7);
            btnAdd_Daryaft_Chek.Name = "btnAdd_Daryaft_Chek";
            btnAdd_Daryaft_Chek.Size = new System.Drawing.Size(82, 29);
            btnAdd_Daryaft_Chek.TabIndex = 0;
            btnAdd_Daryaft_Chek.Text = "جدید";
            btnAdd_Daryaft_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAdd_Daryaft_Chek.UseVisualStyleBackColor = true;
            btnAdd_Daryaft_Chek.Click += btnAdd_Daryaft_Chek_Click;
            // 
            // DGChek
            // 
            DGChek.AllowUserToAddRows = false;
            DGChek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGChek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            DGChek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGChek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { clmRadif_DGChek, Shomare_Chek, PN, Name_Bank, Name_BanchBank, Mablagh_Chek, rdoPersian_Chek_Text, Dt_D_Chek, Dt_S_Chek, clmDel_DGChek, Number_Hesab_Chek, ID_tbl_Daryaft_Chek, ID_tbl_DA_DGChek, Code_Hesab_Sarfasl_Tafsil_Kh_Chek, Name_Hesab_Sarfasl_Tafsil_Kh_Chek, Trans_Frm_Old_DCh });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DGChek.DefaultCellStyle = dataGridViewCellStyle2;
            DGChek.Dock = System.Windows.Forms.DockStyle.Bottom;

            DGChek.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            DGChek.Location = new System.Drawing.Point(3, 41);
            DGChek.MultiSelect = false;
            DGChek.Name = "DGChek";
            DGChek.ReadOnly = true;
            DGChek.RowHeadersVisible = false;
            DGChek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DGChek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            DGChek.Size = new System.Drawing.Size(964, 229);
            DGChek.TabIndex = 297;
            DGChek.CellClick += DGChek_CellClick;
            DGChek.CellDoubleClick += DGChek_CellDoubleClick;
            DGChek.CellFormatting += DGChek_CellFormatting;
            // 
            // clmRadif_DGChek
            // 
            clmRadif_DGChek.Frozen = true;
            clmRadif_DGChek.HeaderText = "ردیف";
            clmRadif_DGChek.Name = "clmRadif_DGChek";
            clmRadif_DGChek.ReadOnly = true;
            clmRadif_DGChek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            clmRadif_DGChek.Width = 40;
            // 
            // Shomare_Chek
            // 
            Shomare_Chek.DataPropertyName = "Shomare_Chek";
            Shomare_Chek.Frozen = true;
            Shomare_Chek.HeaderText = "شماره چک";
            Shomare_Chek.MaxInputLength = 300;
            Shomare_Chek.Name = "Shomare_Chek";
            Shomare_Chek.ReadOnly = true;
            Shomare_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PN
            // 
            PN.DataPropertyName = "PN";
            PN.Frozen = true;
            PN.HeaderText = "پشت نمره";
            PN.Name = "PN";
            PN.ReadOnly = true;
            PN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            PN.Width = 105;
            // 
            // Name_Bank
            // 
            Name_Bank.DataPropertyName = "Name_Bank";
            Name_Bank.Frozen = true;
            Name_Bank.HeaderText = "بانک";
            Name_Bank.Name = "Name_Bank";
            Name_Bank.ReadOnly = true;
            Name_Bank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_Bank.Width = 145;
            // 
            // Name_BanchBank
            // 
            Name_BanchBank.DataPropertyName = "Name_BanchBank";
            Name_BanchBank.Frozen = true;
            Name_BanchBank.HeaderText = "شعبه";
            Name_BanchBank.Name = "Name_BanchBank";
            Name_BanchBank.ReadOnly = true;
            Name_BanchBank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_BanchBank.Width = 150;
            // 
            // Mablagh_Chek
            // 
            Mablagh_Chek.DataPropertyName = "Mablagh_Chek";
            Mablagh_Chek.Frozen = true;
            Mablagh_Chek.HeaderText = "مبلغ";
            Mablagh_Chek.Name = "Mablagh_Chek";
            Mablagh_Chek.ReadOnly = true;
            Mablagh_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Mablagh_Chek.Width = 135;
            // 
            // rdoPersian_Chek_Text
            // 
            rdoPersian_Chek_Text.DataPropertyName = "rdoPersian_Chek_Text";
            rdoPersian_Chek_Text.Frozen = true;
            rdoPersian_Chek_Text.HeaderText = "وضعیت";
            rdoPersian_Chek_Text.Name = "rdoPersian_Chek_Text";
            rdoPersian_Chek_Text.ReadOnly = true;
            rdoPersian_Chek_Text.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            rdoPersian_Chek_Text.Width = 115;
            // 
            // Dt_D_Chek
            // 
            Dt_D_Chek.DataPropertyName = "Dt_D_Chek";
            Dt_D_Chek.Frozen = true;
            Dt_D_Chek.HeaderText = "تاریخ دریافت";
            Dt_D_Chek.Name = "Dt_D_Chek";
            Dt_D_Chek.ReadOnly = true;
            Dt_D_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Dt_D_Chek.Visible = false;
            // 
            // Dt_S_Chek
            // 
            Dt_S_Chek.DataPropertyName = "Dt_S_Chek";
            Dt_S_Chek.Frozen = true;
            Dt_S_Chek.HeaderText = "تاریخ سررسید";
            Dt_S_Chek.Name = "Dt_S_Chek";
            Dt_S_Chek.ReadOnly = true;
            Dt_S_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Dt_S_Chek.Width = 110;
            // 
            // clmDel_DGChek
            // 
            clmDel_DGChek.Frozen = true;
            clmDel_DGChek.HeaderText = "حذف";
            clmDel_DGChek.Image = (System.Drawing.Image)resources.GetObject("clmDel_DGChek.Image");
            clmDel_DGChek.Name = "clmDel_DGChek";
            clmDel_DGChek.ReadOnly = true;
            clmDel_DGChek.Width = 40;
            // 
            // Number_Hesab_Chek
            // 
            Number_Hesab_Chek.DataPropertyName = "Number_Hesab_Chek";
            Number_Hesab_Chek.Frozen = true;
            Number_Hesab_Chek.HeaderText = "شماره حساب چک";
            Number_Hesab_Chek.Name = "Number_Hesab_Chek";
            Number_Hesab_Chek.ReadOnly = true;
            Number_Hesab_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Number_Hesab_Chek.Visible = false;
            // 
            // ID_tbl_Daryaft_Chek
            // 
            ID_tbl_Daryaft_Chek.DataPropertyName = "ID_tbl_Daryaft_Chek";
            ID_tbl_Daryaft_Chek.Frozen = true;
            ID_tbl_Daryaft_Chek.HeaderText = "کد جدول چک دریافتنی";
            ID_tbl_Daryaft_Chek.Name = "ID_tbl_Daryaft_Chek";
            ID_tbl_Daryaft_Chek.ReadOnly = true;
            ID_tbl_Daryaft_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ID_tbl_Daryaft_Chek.Visible = false;
            // 
            // ID_tbl_DA_DGChek
            // 
            ID_tbl_DA_DGChek.DataPropertyName = "ID_tbl_DA_DGChek";
            ID_tbl_DA_DGChek.HeaderText = "کد جدول رسید دریافت وجه";
            ID_tbl_DA_DGChek.Name = "ID_tbl_DA_DGChek";
            ID_tbl_DA_DGChek.ReadOnly = true;
            ID_tbl_DA_DGChek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ID_tbl_DA_DGChek.Visible = false;
            // 
            // Code_Hesab_Sarfasl_Tafsil_Kh_Chek
            // 
            Code_Hesab_Sarfasl_Tafsil_Kh_Chek.DataPropertyName = "Code_Hesab_Sarfasl_Tafsil_Kh_Chek";
            Code_Hesab_Sarfasl_Tafsil_Kh_Chek.HeaderText = "کد حساب خرج چک به قسمت";
            Code_Hesab_Sarfasl_Tafsil_Kh_Chek.Name = "Code_Hesab_Sarfasl_Tafsil_Kh_Chek";
            Code_Hesab_Sarfasl_Tafsil_Kh_Chek.ReadOnly = true;
            Code_Hesab_Sarfasl_Tafsil_Kh_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Code_Hesab_Sarfasl_Tafsil_Kh_Chek.Visible = false;
            // 
            // Name_Hesab_Sarfasl_Tafsil_Kh_Chek
            // 
            Name_Hesab_Sarfasl_Tafsil_Kh_Chek.DataPropertyName = "Name_Hesab_Sarfasl_Tafsil_Kh_Chek";
            Name_Hesab_Sarfasl_Tafsil_Kh_Chek.HeaderText = "نام حساب خرج چک به قسمت";
            Name_Hesab_Sarfasl_Tafsil_Kh_Chek.Name = "Name_Hesab_Sarfasl_Tafsil_Kh_Chek";
            Name_Hesab_Sarfasl_Tafsil_Kh_Chek.ReadOnly = true;
            Name_Hesab_Sarfasl_Tafsil_Kh_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_Hesab_Sarfasl_Tafsil_Kh_Chek.Visible = false;
            // 
            // Trans_Frm_Old_DCh
            // 
            Trans_Frm_Old_DCh.DataPropertyName = "Trans_Frm_Old_DCh";
            Trans_Frm_Old_DCh.HeaderText = "چک از سال قبل انتقال یافته است";
            Trans_Frm_Old_DCh.Name = "Trans_Frm_Old_DCh";
            Trans_Frm_Old_DCh.ReadOnly = true;
            Trans_Frm_Old_DCh.Visible = false;
            // 
            // tabPage6
            // 
            tabPage6.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            tabPage6.Controls.Add(txtDC_To_Sandog);
            tabPage6.Controls.Add(label22);
            tabPage6.Controls.Add(TN_R_S);
            tabPage6.Controls.Add(label6);
            tabPage6.Controls.Add(TDate_Daryaft_Be_Sandog);
            tabPage6.Controls.Add(label4);
            tabPage6.Controls.Add(btnAdd_Sandog);
            tabPage6.Controls.Add(cmbSandog);
            tabPage6.Controls.Add(label11);
            tabPage6.Controls.Add(label42);
            tabPage6.Controls.Add(T_Mablag_to_S);
            tabPage6.Controls.Add(label21);
            tabPage6.Location = new System.Drawing.Point(4, 25);
            tabPage6.Name = "tabPage6";
            tabPage6.Size = new System.Drawing.Size(970, 273);
            tabPage6.TabIndex = 2;
            tabPage6.Text = "   نقد   ";
            // 
            // txtDC_To_Sandog
            // 
            txtDC_To_Sandog.Location = new System.Drawing.Point(394, 156);
            txtDC_To_Sandog.MaxLength = 200;
            txtDC_To_Sandog.Name = "txtDC_To_Sandog";
            txtDC_To_Sandog.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtDC_To_Sandog.Size = new System.Drawing.Size(493, 22);
            txtDC_To_Sandog.TabIndex = 5;
            txtDC_To_Sandog.KeyDown += txtDC_To_Sandog_KeyDown;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(890, 159);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(39, 14);
            label22.TabIndex = 599;
            label22.Text = "شرح :";
            // 
            // TN_R_S
            // 
            TN_R_S.Location = new System.Drawing.Point(711, 84);
            TN_R_S.MaxLength = 15;
            TN_R_S.Name = "TN_R_S";
            TN_R_S.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            TN_R_S.Size = new System.Drawing.Size(176, 22);
            TN_R_S.TabIndex = 3;
            TN_R_S.KeyDown += TN_R_S_KeyDown;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(887, 87);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(79, 14);
            label6.TabIndex = 597;
            label6.Text = "شماره رسید :";
            // 
            // TDate_Daryaft_Be_Sandog
            // 
            TDate_Daryaft_Be_Sandog.ForeColor = System.Drawing.Color.Black;
            TDate_Daryaft_Be_Sandog.Location = new System.Drawing.Point(711, 117);
            TDate_Daryaft_Be_Sandog.Mask = "####/##/##";
            TDate_Daryaft_Be_Sandog.Name = "TDate_Daryaft_Be_Sandog";
            TDate_Daryaft_Be_Sandog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            TDate_Daryaft_Be_Sandog.Size = new System.Drawing.Size(176, 22);
            TDate_Daryaft_Be_Sandog.TabIndex = 4;
            TDate_Daryaft_Be_Sandog.KeyDown += TDate_Daryaft_Be_Sandog_KeyDown;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(887, 120);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(37, 14);
            label4.TabIndex = 561;
            label4.Text = "تاریخ :";
            // 
            // btnAdd_Sandog
            // 
            btnAdd_Sandog.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            btnAdd_Sandog.ForeColor = System.Drawing.Color.Black;
            btnAdd_Sandog.Image = (System.Drawing.Image)resources.GetObject("btnAdd_Sandog.Image");
            btnAdd_Sandog.Location = new System.Drawing.Point(710, 51);
            btnAdd_Sandog.Name = "btnAdd_Sandog";
            btnAdd_Sandog.Size = new System.Drawing.Size(27, 24);
            btnAdd_Sandog.TabIndex = 2;
            btnAdd_Sandog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAdd_Sandog.UseVisualStyleBackColor = true;
            btnAdd_Sandog.Click += btnAdd_Sandog_Click;
            // 
            // cmbSandog
            // 
            cmbSandog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSandog.FormattingEnabled = true;
            cmbSandog.Location = new System.Drawing.Point(740, 52);
            cmbSandog.Name = "cmbSandog";
            cmbSandog.Size = new System.Drawing.Size(147, 22);
            cmbSandog.TabIndex = 1;
            cmbSandog.KeyDown += cmbSandog_KeyDown;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(887, 56);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(50, 14);
            label11.TabIndex = 533;
            label11.Text = "صندوق :";
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.ForeColor = System.Drawing.Color.Black;
            label42.Location = new System.Drawing.Point(887, 23);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(36, 14);
            label42.TabIndex = 298;
            label42.Text = "مبلغ :";
            // 
            // T_Mablag_to_S
            // 
            T_Mablag_to_S.ForeColor = System.Drawing.Color.Black;
            T_Mablag_to_S.Location = new System.Drawing.Point(711, 20);
            T_Mablag_to_S.MaxLength = 22;
            T_Mablag_to_S.Name = "T_Mablag_to_S";
            T_Mablag_to_S.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            T_Mablag_to_S.ShortcutsEnabled = false;
            T_Mablag_to_S.Size = new System.Drawing.Size(176, 22);
            T_Mablag_to_S.TabIndex = 0;
            T_Mablag_to_S.Text = "0";
            T_Mablag_to_S.TextChanged += TMablagh_Sandog_TextChanged;
            T_Mablag_to_S.KeyDown += TMablagh_Sandog_KeyDown;
            T_Mablag_to_S.KeyPress += TMablagh_Sandog_KeyPress;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.ForeColor = System.Drawing.Color.Black;
            label21.Location = new System.Drawing.Point(887, 25);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(0, 14);
            label21.TabIndex = 180;
            // 
            // tabPage7
            // 
            tabPage7.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            tabPage7.Controls.Add(btnAddHesab);
            tabPage7.Controls.Add(btnAdd_Kartkhan);
            tabPage7.Controls.Add(DGKartkhan);
            tabPage7.Location = new System.Drawing.Point(4, 25);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new System.Drawing.Size(970, 273);
            tabPage7.TabIndex = 3;
            tabPage7.Text = "   کارتخوان   ";
            // 
            // btnAddHesab
            // 
            btnAddHesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            btnAddHesab.ForeColor = System.Drawing.Color.Black;
            btnAddHesab.Image = (System.Drawing.Image)resources.GetObject("btnAddHesab.Image");
            btnAddHesab.Location = new System.Drawing.Point(7, 8);
            btnAddHesab.Name = "btnAddHesab";
            btnAddHesab.Size = new System.Drawing.Size(103, 29);
            btnAddHesab.TabIndex = 2;
            btnAddHesab.Text = "تعریف حساب";
            btnAddHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAddHesab.UseVisualStyleBackColor = true;
            btnAddHesab.Click += btnAddHesab_Click;
            // 
            // btnAdd_Kartkhan
            // 
            btnAdd_Kartkhan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            btnAdd_Kartkhan.ForeColor = System.Drawing.Color.Black;
            btnAdd_Kartkhan.Image = (System.Drawing.Image)resources.GetObject("btnAdd_Kartkhan.Image");
            btnAdd_Kartkhan.Location = new System.Drawing.Point(870, 7);
            btnAdd_Kartkhan.Name = "btnAdd_Kartkhan";
            btnAdd_Kartkhan.Size = new System.Drawing.Size(82, 29);
            btnAdd_Kartkhan.TabIndex = 0;
            btnAdd_Kartkhan.Text = "جدید";
            btnAdd_Kartkhan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAdd_Kartkhan.UseVisualStyleBackColor = true;
            btnAdd_Kartkhan.Click += btnAdd_Kartkhan_Click;
            // 
            // DGKartkhan
            // 
            DGKartkhan.AllowUserToAddRows = false;
            DGKartkhan.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGKartkhan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            DGKartkhan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGKartkhan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { clmRadif_DGKartkhan, Mablag_DA_K_DGKartkhan, cmbHesab_DGKartkhan, CodeHesab_DGKartkhan, DC_DA_K_DGKartkhan, Dat_DA_K_DGKartkhan, PortHesab_DGKartkhan, Peygiry_Nu, Traction_Nu, clmDel_DGKartkhan, ID_tbl_Hesab_DGKartkhan, ID_tbl_DA_K });
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DGKartkhan.DefaultCellStyle = dataGridViewCellStyle4;
            DGKartkhan.Dock = System.Windows.Forms.DockStyle.Bottom;

            DGKartkhan.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            DGKartkhan.Location = new System.Drawing.Point(0, 44);
            DGKartkhan.MultiSelect = false;
            DGKartkhan.Name = "DGKartkhan";
            DGKartkhan.RowHeadersVisible = false;
            DGKartkhan.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DGKartkhan.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            DGKartkhan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            DGKartkhan.Size = new System.Drawing.Size(970, 229);
            DGKartkhan.TabIndex = 1;
            DGKartkhan.CellClick += DGKartkhan_CellClick;
            DGKartkhan.CellEndEdit += DGKartkhan_CellEndEdit;
            DGKartkhan.CellFormatting += DGKartkhan_CellFormatting;
            DGKartkhan.KeyDown += DGKartkhan_KeyDown;
            // 
            // clmRadif_DGKartkhan
            // 
            clmRadif_DGKartkhan.Frozen = true;
            clmRadif_DGKartkhan.HeaderText = "ردیف";
            clmRadif_DGKartkhan.Name = "clmRadif_DGKartkhan";
            clmRadif_DGKartkhan.ReadOnly = true;
            clmRadif_DGKartkhan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            clmRadif_DGKartkhan.Width = 40;
            // 
            // Mablag_DA_K_DGKartkhan
            // 
            Mablag_DA_K_DGKartkhan.DataPropertyName = "Mablag_DA_K_DGKartkhan";
            Mablag_DA_K_DGKartkhan.Frozen = true;
            Mablag_DA_K_DGKartkhan.HeaderText = "مبلغ";
            Mablag_DA_K_DGKartkhan.MaxInputLength = 19;
            Mablag_DA_K_DGKartkhan.Name = "Mablag_DA_K_DGKartkhan";
            Mablag_DA_K_DGKartkhan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Mablag_DA_K_DGKartkhan.Width = 120;
            // 
            // cmbHesab_DGKartkhan
            // 
            cmbHesab_DGKartkhan.DataPropertyName = "cmbHesab_DGKartkhan";
            cmbHesab_DGKartkhan.HeaderText = "حساب بانک";
            cmbHesab_DGKartkhan.Name = "cmbHesab_DGKartkhan";
            cmbHesab_DGKartkhan.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            cmbHesab_DGKartkhan.Width = 220;
            // 
            // CodeHesab_DGKartkhan
            // 
            CodeHesab_DGKartkhan.DataPropertyName = "CodeHesab_DGKartkhan";
            CodeHesab_DGKartkhan.HeaderText = "کد سرفصل حساب";
            CodeHesab_DGKartkhan.Name = "CodeHesab_DGKartkhan";
            CodeHesab_DGKartkhan.ReadOnly = true;
            CodeHesab_DGKartkhan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DC_DA_K_DGKartkhan
            // 
            DC_DA_K_DGKartkhan.DataPropertyName = "DC_DA_K_DGKartkhan";
            DC_DA_K_DGKartkhan.HeaderText = "شرح";
            DC_DA_K_DGKartkhan.MaxInputLength = 200;
            DC_DA_K_DGKartkhan.Name = "DC_DA_K_DGKartkhan";
            DC_DA_K_DGKartkhan.Width = 115;
            // 
            // Dat_DA_K_DGKartkhan
            // 
            Dat_DA_K_DGKartkhan.BackColor = System.Drawing.SystemColors.Window;
            Dat_DA_K_DGKartkhan.BackgroundStyle.Class = "DataGridViewBorder";
            Dat_DA_K_DGKartkhan.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            Dat_DA_K_DGKartkhan.Culture = new System.Globalization.CultureInfo("fa-IR");
            Dat_DA_K_DGKartkhan.DataPropertyName = "Dat_DA_K_DGKartkhan";
            Dat_DA_K_DGKartkhan.ForeColor = System.Drawing.SystemColors.ControlText;
            Dat_DA_K_DGKartkhan.HeaderText = "تاریخ";
            Dat_DA_K_DGKartkhan.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            Dat_DA_K_DGKartkhan.Mask = "####/##/##";
            Dat_DA_K_DGKartkhan.Name = "Dat_DA_K_DGKartkhan";
            Dat_DA_K_DGKartkhan.PasswordChar = '\0';
            Dat_DA_K_DGKartkhan.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Dat_DA_K_DGKartkhan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Dat_DA_K_DGKartkhan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Dat_DA_K_DGKartkhan.Text = "    /  /";
            Dat_DA_K_DGKartkhan.Width = 85;
            // 
            // PortHesab_DGKartkhan
            // 
            PortHesab_DGKartkhan.DataPropertyName = "PortHesab_DGKartkhan";
            PortHesab_DGKartkhan.HeaderText = "شماره پورت کارتخوان";
            PortHesab_DGKartkhan.Name = "PortHesab_DGKartkhan";
            PortHesab_DGKartkhan.ReadOnly = true;
            PortHesab_DGKartkhan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Peygiry_Nu
            // 
            Peygiry_Nu.DataPropertyName = "Peygiry_Nu";
            Peygiry_Nu.HeaderText = "شماره پیگیری";
            Peygiry_Nu.Name = "Peygiry_Nu";
            // 
            // Traction_Nu
            // 
            Traction_Nu.DataPropertyName = "Traction_Nu";
            Traction_Nu.HeaderText = "سریال تراکنش";
            Traction_Nu.Name = "Traction_Nu";
            // 
            // clmDel_DGKartkhan
            // 
            clmDel_DGKartkhan.HeaderText = "حذف";
            clmDel_DGKartkhan.Image = (System.Drawing.Image)resources.GetObject("clmDel_DGKartkhan.Image");
            clmDel_DGKartkhan.Name = "clmDel_DGKartkhan";
            clmDel_DGKartkhan.ReadOnly = true;
            clmDel_DGKartkhan.Width = 35;
            // 
            // ID_tbl_Hesab_DGKartkhan
            // 
            ID_tbl_Hesab_DGKartkhan.DataPropertyName = "ID_tbl_Hesab_DGKartkhan";
            ID_tbl_Hesab_DGKartkhan.HeaderText = "کد حساب بانکی";
            ID_tbl_Hesab_DGKartkhan.Name = "ID_tbl_Hesab_DGKartkhan";
            ID_tbl_Hesab_DGKartkhan.ReadOnly = true;
            ID_tbl_Hesab_DGKartkhan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ID_tbl_Hesab_DGKartkhan.Visible = false;
            // 
            // ID_tbl_DA_K
            // 
            ID_tbl_DA_K.DataPropertyName = "ID_tbl_DA_K";
            ID_tbl_DA_K.HeaderText = "کد جدول دریافت از کارتخوان";
            ID_tbl_DA_K.Name = "ID_tbl_DA_K";
            ID_tbl_DA_K.Visible = false;
            // 
            // tabPage8
            // 
            tabPage8.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            tabPage8.Controls.Add(btnAddHesab1);
            tabPage8.Controls.Add(btnAdd_Havale);
            tabPage8.Controls.Add(DGHavale);
            tabPage8.Location = new System.Drawing.Point(4, 25);
            tabPage8.Name = "tabPage8";
            tabPage8.Size = new System.Drawing.Size(970, 273);
            tabPage8.TabIndex = 4;
            tabPage8.Text = "   حواله   ";
            // 
            // btnAddHesab1
            // 
            btnAddHesab1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            btnAddHesab1.ForeColor = System.Drawing.Color.Black;
            btnAddHesab1.Image = (System.Drawing.Image)resources.GetObject("btnAddHesab1.Image");
            btnAddHesab1.Location = new System.Drawing.Point(7, 8);
            btnAddHesab1.Name = "btnAddHesab1";
            btnAddHesab1.Size = new System.Drawing.Size(103, 29);
            btnAddHesab1.TabIndex = 2;
            btnAddHesab1.Text = "تعریف حساب";
            btnAddHesab1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAddHesab1.UseVisualStyleBackColor = true;
            btnAddHesab1.Click += btnAddHesab1_Click;
            // 
            // btnAdd_Havale
            // 
            btnAdd_Havale.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            btnAdd_Havale.ForeColor = System.Drawing.Color.Black;
            btnAdd_Havale.Image = (System.Drawing.Image)resources.GetObject("btnAdd_Havale.Image");
            btnAdd_Havale.Location = new System.Drawing.Point(870, 7);
            btnAdd_Havale.Name = "btnAdd_Havale";
            btnAdd_Havale.Size = new System.Drawing.Size(82, 29);
            btnAdd_Havale.TabIndex = 0;
            btnAdd_Havale.Text = "جدید";
            btnAdd_Havale.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAdd_Havale.UseVisualStyleBackColor = true;
            btnAdd_Havale.Click += btnAdd_Havale_Click;
            // 
            // DGHavale
            // 
            DGHavale.AllowUserToAddRows = false;
            DGHavale.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGHavale.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            DGHavale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGHavale.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { clmRadif_DGHavale, NumberHavale_DGHavale, DateHavale_DGHavale, Mablag_DA_H_DGHavale, cmbHesab_DGHavale, CodeHesab_DGHavale, DC_DA_H_DGHavale, clmDel_DGHavale, ID_tbl_Hesab_DGHavale, ID_tbl_DA_H });
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DGHavale.DefaultCellStyle = dataGridViewCellStyle6;
            DGHavale.Dock = System.Windows.Forms.DockStyle.Bottom;

            DGHavale.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            DGHavale.Location = new System.Drawing.Point(0, 44);
            DGHavale.MultiSelect = false;
            DGHavale.Name = "DGHavale";
            DGHavale.RowHeadersVisible = false;
            DGHavale.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DGHavale.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            DGHavale.Size = new System.Drawing.Size(970, 229);
            DGHavale.TabIndex = 1;
            DGHavale.CellClick += DGHavale_CellClick;
            DGHavale.CellEndEdit += DGHavale_CellEndEdit;
            DGHavale.CellFormatting += DGHavale_CellFormatting;
            DGHavale.KeyDown += DGHavale_KeyDown;
            // 
            // clmRadif_DGHavale
            // 
            clmRadif_DGHavale.Frozen = true;
            clmRadif_DGHavale.HeaderText = "ردیف";
            clmRadif_DGHavale.Name = "clmRadif_DGHavale";
            clmRadif_DGHavale.ReadOnly = true;
            clmRadif_DGHavale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            clmRadif_DGHavale.Width = 40;
            // 
            // NumberHavale_DGHavale
            // 
            NumberHavale_DGHavale.DataPropertyName = "NumberHavale_DGHavale";
            NumberHavale_DGHavale.Frozen = true;
            NumberHavale_DGHavale.HeaderText = "شماره حواله";
            NumberHavale_DGHavale.MaxInputLength = 50;
            NumberHavale_DGHavale.Name = "NumberHavale_DGHavale";
            NumberHavale_DGHavale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            NumberHavale_DGHavale.Width = 105;
            // 
            // DateHavale_DGHavale
            // 
            DateHavale_DGHavale.BackColor = System.Drawing.SystemColors.Window;
            DateHavale_DGHavale.BackgroundStyle.Class = "DataGridViewBorder";
            DateHavale_DGHavale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            DateHavale_DGHavale.Culture = new System.Globalization.CultureInfo("fa-IR");
            DateHavale_DGHavale.DataPropertyName = "DateHavale_DGHavale";
            DateHavale_DGHavale.ForeColor = System.Drawing.SystemColors.ControlText;
            DateHavale_DGHavale.Frozen = true;
            DateHavale_DGHavale.HeaderText = "تاریخ";
            DateHavale_DGHavale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            DateHavale_DGHavale.Mask = "####/##/##";
            DateHavale_DGHavale.Name = "DateHavale_DGHavale";
            DateHavale_DGHavale.PasswordChar = '\0';
            DateHavale_DGHavale.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            DateHavale_DGHavale.RightToLeft = System.Windows.Forms.RightToLeft.No;
            DateHavale_DGHavale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            DateHavale_DGHavale.Text = "    /  /";
            DateHavale_DGHavale.Width = 90;
            // 
            // Mablag_DA_H_DGHavale
            // 
            Mablag_DA_H_DGHavale.DataPropertyName = "Mablag_DA_H_DGHavale";
            Mablag_DA_H_DGHavale.Frozen = true;
            Mablag_DA_H_DGHavale.HeaderText = "مبلغ";
            Mablag_DA_H_DGHavale.MaxInputLength = 21;
            Mablag_DA_H_DGHavale.Name = "Mablag_DA_H_DGHavale";
            Mablag_DA_H_DGHavale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Mablag_DA_H_DGHavale.Width = 120;
            // 
            // cmbHesab_DGHavale
            // 
            cmbHesab_DGHavale.DataPropertyName = "cmbHesab_DGHavale";
            cmbHesab_DGHavale.Frozen = true;
            cmbHesab_DGHavale.HeaderText = "حساب بانک";
            cmbHesab_DGHavale.Name = "cmbHesab_DGHavale";
            cmbHesab_DGHavale.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            cmbHesab_DGHavale.Width = 250;
            // 
            // CodeHesab_DGHavale
            // 
            CodeHesab_DGHavale.DataPropertyName = "CodeHesab_DGHavale";
            CodeHesab_DGHavale.HeaderText = "کد سرفصل حساب";
            CodeHesab_DGHavale.Name = "CodeHesab_DGHavale";
            CodeHesab_DGHavale.ReadOnly = true;
            CodeHesab_DGHavale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            CodeHesab_DGHavale.Width = 110;
            // 
            // DC_DA_H_DGHavale
            // 
            DC_DA_H_DGHavale.DataPropertyName = "DC_DA_H_DGHavale";
            DC_DA_H_DGHavale.HeaderText = "شرح";
            DC_DA_H_DGHavale.MaxInputLength = 200;
            DC_DA_H_DGHavale.Name = "DC_DA_H_DGHavale";
            DC_DA_H_DGHavale.Width = 195;
            // 
            // clmDel_DGHavale
            // 
            clmDel_DGHavale.HeaderText = "حذف";
            clmDel_DGHavale.Image = (System.Drawing.Image)resources.GetObject("clmDel_DGHavale.Image");
            clmDel_DGHavale.Name = "clmDel_DGHavale";
            clmDel_DGHavale.ReadOnly = true;
            clmDel_DGHavale.Width = 45;
            // 
            // ID_tbl_Hesab_DGHavale
            // 
            ID_tbl_Hesab_DGHavale.DataPropertyName = "ID_tbl_Hesab_DGHavale";
            ID_tbl_Hesab_DGHavale.HeaderText = "کد حساب بانکی";
            ID_tbl_Hesab_DGHavale.Name = "ID_tbl_Hesab_DGHavale";
            ID_tbl_Hesab_DGHavale.ReadOnly = true;
            ID_tbl_Hesab_DGHavale.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ID_tbl_Hesab_DGHavale.Visible = false;
            // 
            // ID_tbl_DA_H
            // 
            ID_tbl_DA_H.DataPropertyName = "ID_tbl_DA_H";
            ID_tbl_DA_H.HeaderText = "کد جدول دریافت از حواله";
            ID_tbl_DA_H.Name = "ID_tbl_DA_H";
            ID_tbl_DA_H.Visible = false;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            tabPage1.Controls.Add(dgS);
            tabPage1.Controls.Add(btnSarfasl1);
            tabPage1.Controls.Add(btnSarfasl);
            tabPage1.Location = new System.Drawing.Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new System.Drawing.Size(970, 273);
            tabPage1.TabIndex = 5;
            tabPage1.Text = "    سایر    ";
            // 
            // dgS
            //
            dgS.AllowUserToAddRows = false;
            dgS.AllowUserToResizeRows = false;
            dgS.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { clmRadif_dgS, Code_HsMt_S2_DA_Sayer, Name_Hesab_Sarfasl_Moein, Code_Hst_S2_DA_Sayer, Name_Hesab_Sarfasl, Desc_S2_DA_Sayer, Mblg_S2_DA_Sayer, clmDel_dgS, Name_tbl_Self_Hesab_S2_DA_Sayer, ID_tbl_Self_Hesab_S2_DA_Sayer, ID_tbl_DA_Sayer });
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgS.DefaultCellStyle = dataGridViewCellStyle8;
            dgS.Dock = System.Windows.Forms.DockStyle.Bottom;

            dgS.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            dgS.Location = new System.Drawing.Point(0, 44);
            dgS.MultiSelect = false;
            dgS.Name = "dgS";
            dgS.RowHeadersVisible = false;
            dgS.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dgS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgS.Size = new System.Drawing.Size(970, 229);
            dgS.StandardTab = true;
            dgS.TabIndex = 5;
            dgS.CellClick += dgS_CellClick;
            dgS.CellDoubleClick += dgS_CellDoubleClick;
            dgS.CellEndEdit += dgS_CellEndEdit;
            dgS.CellFormatting += dgS_CellFormatting;
            dgS.KeyDown += dgS_KeyDown;
            // 
            // clmRadif_dgS
            // 
            clmRadif_dgS.DataPropertyName = "clmRadif_dgS";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            clmRadif_dgS.DefaultCellStyle = dataGridViewCellStyle9;
            clmRadif_dgS.HeaderText = "ردیف";
            clmRadif_dgS.Name = "clmRadif_dgS";
            clmRadif_dgS.ReadOnly = true;
            clmRadif_dgS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            clmRadif_dgS.Width = 40;
            // 
            // Code_HsMt_S2_DA_Sayer
            // 
            Code_HsMt_S2_DA_Sayer.DataPropertyName = "Code_HsMt_S2_DA_Sayer";
            Code_HsMt_S2_DA_Sayer.HeaderText = "کد معین";
            Code_HsMt_S2_DA_Sayer.Name = "Code_HsMt_S2_DA_Sayer";
            Code_HsMt_S2_DA_Sayer.ReadOnly = true;
            Code_HsMt_S2_DA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Code_HsMt_S2_DA_Sayer.Width = 80;
            // 
            // Name_Hesab_Sarfasl_Moein
            // 
            Name_Hesab_Sarfasl_Moein.DataPropertyName = "Name_Hesab_Sarfasl_Moein";
            Name_Hesab_Sarfasl_Moein.HeaderText = "نام معین";
            Name_Hesab_Sarfasl_Moein.Name = "Name_Hesab_Sarfasl_Moein";
            Name_Hesab_Sarfasl_Moein.ReadOnly = true;
            Name_Hesab_Sarfasl_Moein.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_Hesab_Sarfasl_Moein.Width = 140;
            // 
            // Code_Hst_S2_DA_Sayer
            // 
            Code_Hst_S2_DA_Sayer.DataPropertyName = "Code_Hst_S2_DA_Sayer";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Code_Hst_S2_DA_Sayer.DefaultCellStyle = dataGridViewCellStyle10;
            Code_Hst_S2_DA_Sayer.HeaderText = "کد تفصیل";
            Code_Hst_S2_DA_Sayer.Name = "Code_Hst_S2_DA_Sayer";
            Code_Hst_S2_DA_Sayer.ReadOnly = true;
            Code_Hst_S2_DA_Sayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Code_Hst_S2_DA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Code_Hst_S2_DA_Sayer.Width = 90;
            // 
            // Name_Hesab_Sarfasl
            // 
            Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            Name_Hesab_Sarfasl.HeaderText = "نام تفصیل";
            Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            Name_Hesab_Sarfasl.ReadOnly = true;
            Name_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_Hesab_Sarfasl.Width = 175;
            // 
            // Desc_S2_DA_Sayer
            // 
            Desc_S2_DA_Sayer.DataPropertyName = "Desc_S2_DA_Sayer";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Desc_S2_DA_Sayer.DefaultCellStyle = dataGridViewCellStyle11;
            Desc_S2_DA_Sayer.HeaderText = "توضیح";
            Desc_S2_DA_Sayer.MaxInputLength = 300;
            Desc_S2_DA_Sayer.Name = "Desc_S2_DA_Sayer";
            Desc_S2_DA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Desc_S2_DA_Sayer.Width = 255;
            // 
            // Mblg_S2_DA_Sayer
            // 
            Mblg_S2_DA_Sayer.DataPropertyName = "Mblg_S2_DA_Sayer";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle12.NullValue = null;
            Mblg_S2_DA_Sayer.DefaultCellStyle = dataGridViewCellStyle12;
            Mblg_S2_DA_Sayer.HeaderText = "مبلغ";
            Mblg_S2_DA_Sayer.MaxInputLength = 21;
            Mblg_S2_DA_Sayer.Name = "Mblg_S2_DA_Sayer";
            Mblg_S2_DA_Sayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Mblg_S2_DA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Mblg_S2_DA_Sayer.Width = 130;
            // 
            // clmDel_dgS
            // 
            clmDel_dgS.DataPropertyName = "clmDel_dgS";
            clmDel_dgS.HeaderText = "حذف";
            clmDel_dgS.Image = (System.Drawing.Image)resources.GetObject("clmDel_dgS.Image");
            clmDel_dgS.Name = "clmDel_dgS";
            clmDel_dgS.ReadOnly = true;
            clmDel_dgS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            clmDel_dgS.Width = 40;
            // 
            // Name_tbl_Self_Hesab_S2_DA_Sayer
            // 
            Name_tbl_Self_Hesab_S2_DA_Sayer.DataPropertyName = "Name_tbl_Self_Hesab_S2_DA_Sayer";
            Name_tbl_Self_Hesab_S2_DA_Sayer.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            Name_tbl_Self_Hesab_S2_DA_Sayer.Name = "Name_tbl_Self_Hesab_S2_DA_Sayer";
            Name_tbl_Self_Hesab_S2_DA_Sayer.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_DA_Sayer
            // 
            ID_tbl_Self_Hesab_S2_DA_Sayer.DataPropertyName = "ID_tbl_Self_Hesab_S2_DA_Sayer";
            ID_tbl_Self_Hesab_S2_DA_Sayer.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            ID_tbl_Self_Hesab_S2_DA_Sayer.Name = "ID_tbl_Self_Hesab_S2_DA_Sayer";
            ID_tbl_Self_Hesab_S2_DA_Sayer.Visible = false;
            // 
            // ID_tbl_DA_Sayer
            // 
            ID_tbl_DA_Sayer.DataPropertyName = "ID_tbl_DA_Sayer";
            ID_tbl_DA_Sayer.HeaderText = "آیدی جدول ریز دریافت به سایر";
            ID_tbl_DA_Sayer.Name = "ID_tbl_DA_Sayer";
            ID_tbl_DA_Sayer.Visible = false;
            // 
            // btnSarfasl1
            // 
            btnSarfasl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            btnSarfasl1.ForeColor = System.Drawing.Color.Black;
            btnSarfasl1.Image = (System.Drawing.Image)resources.GetObject("btnSarfasl1.Image");
            btnSarfasl1.Location = new System.Drawing.Point(7, 8);
            btnSarfasl1.Name = "btnSarfasl1";
            btnSarfasl1.Size = new System.Drawing.Size(103, 29);
            btnSarfasl1.TabIndex = 4;
            btnSarfasl1.Text = "تعریف حساب";
            btnSarfasl1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnSarfasl1.UseVisualStyleBackColor = true;
            btnSarfasl1.Click += btnSarfasl1_Click;
            // 
            // btnSarfasl
            // 
            btnSarfasl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            btnSarfasl.ForeColor = System.Drawing.Color.Black;
            btnSarfasl.Image = (System.Drawing.Image)resources.GetObject("btnSarfasl.Image");
            btnSarfasl.Location = new System.Drawing.Point(870, 7);
            btnSarfasl.Name = "btnSarfasl";
            btnSarfasl.Size = new System.Drawing.Size(82, 29);
            btnSarfasl.TabIndex = 3;
            btnSarfasl.Text = "جدید";
            btnSarfasl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnSarfasl.UseVisualStyleBackColor = true;
            btnSarfasl.Click += btnSarfasl_Click;
            // 
            // btnNew
            // 
            btnNew.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnNew.BackColor = System.Drawing.Color.Transparent;
            btnNew.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            btnNew.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            btnNew.Image = (System.Drawing.Image)resources.GetObject("btnNew.Image");
            btnNew.Location = new System.Drawing.Point(732, 556);
            btnNew.Name = "btnNew";
            btnNew.Size = new System.Drawing.Size(98, 57);
            btnNew.TabIndex = 9;
            btnNew.Text = "جدید (Ctrl+N)";
            btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnNew.UseVisualStyleBackColor = false;
            btnNew.Click += btnNew_Click;
            // 
            // btnSave
            // 
            btnSave.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            btnSave.Image = (System.Drawing.Image)resources.GetObject("btnSave.Image");
            btnSave.Location = new System.Drawing.Point(901, 556);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(93, 57);
            btnSave.TabIndex = 7;
            btnSave.Text = " ثبت (Ctrl+S)";
            btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // label3
            // 
            label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label3.Location = new System.Drawing.Point(12, 169);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(920, 1);
            label3.TabIndex = 570;
            // 
            // pictureDel
            // 
            pictureDel.Image = (System.Drawing.Image)resources.GetObject("pictureDel.Image");
            pictureDel.Location = new System.Drawing.Point(15, 593);
            pictureDel.Name = "pictureDel";
            pictureDel.Size = new System.Drawing.Size(16, 16);
            pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureDel.TabIndex = 573;
            pictureDel.TabStop = false;
            pictureDel.Visible = false;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            panel3.Controls.Add(T_J_DA_Sayer);
            panel3.Controls.Add(label20);
            panel3.Controls.Add(label18);
            panel3.Controls.Add(T_J_DA_H);
            panel3.Controls.Add(T_J_DA_K);
            panel3.Controls.Add(T_J_Mablag_to_S);
            panel3.Controls.Add(T_J_DA_Chek);
            panel3.Controls.Add(label23);
            panel3.Controls.Add(label19);
            panel3.Controls.Add(label15);
            panel3.Controls.Add(label12);
            panel3.Controls.Add(label13);
            panel3.Controls.Add(button8);
            panel3.Location = new System.Drawing.Point(16, 493);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(972, 54);
            panel3.TabIndex = 574;
            // 
            // T_J_DA_Sayer
            // 
            T_J_DA_Sayer.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            T_J_DA_Sayer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            T_J_DA_Sayer.ForeColor = System.Drawing.SystemColors.WindowText;
            T_J_DA_Sayer.Location = new System.Drawing.Point(105, 5);
            T_J_DA_Sayer.MaxLength = 200;
            T_J_DA_Sayer.Name = "T_J_DA_Sayer";
            T_J_DA_Sayer.ReadOnly = true;
            T_J_DA_Sayer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            T_J_DA_Sayer.Size = new System.Drawing.Size(183, 15);
            T_J_DA_Sayer.TabIndex = 582;
            T_J_DA_Sayer.Text = "0";
            T_J_DA_Sayer.TextChanged += T_J_DA_Sayer_TextChanged;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.ForeColor = System.Drawing.SystemColors.WindowText;
            label20.Location = new System.Drawing.Point(289, 5);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(65, 14);
            label20.TabIndex = 581;
            label20.Text = "جمع سایر :";
            // 
            // label18
            // 
            label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label18.ForeColor = System.Drawing.Color.Maroon;
            label18.Location = new System.Drawing.Point(366, 5);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(1, 48);
            label18.TabIndex = 580;
            // 
            // T_J_DA_H
            // 
            T_J_DA_H.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            T_J_DA_H.BorderStyle = System.Windows.Forms.BorderStyle.None;
            T_J_DA_H.ForeColor = System.Drawing.SystemColors.WindowText;
            T_J_DA_H.Location = new System.Drawing.Point(409, 28);
            T_J_DA_H.MaxLength = 200;
            T_J_DA_H.Name = "T_J_DA_H";
            T_J_DA_H.ReadOnly = true;
            T_J_DA_H.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            T_J_DA_H.Size = new System.Drawing.Size(183, 15);
            T_J_DA_H.TabIndex = 579;
            T_J_DA_H.Text = "0";
            T_J_DA_H.TextChanged += T_J_DA_H_TextChanged;
            // 
            // T_J_DA_K
            // 
            T_J_DA_K.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            T_J_DA_K.BorderStyle = System.Windows.Forms.BorderStyle.None;
            T_J_DA_K.ForeColor = System.Drawing.SystemColors.WindowText;
            T_J_DA_K.Location = new System.Drawing.Point(410, 5);
            T_J_DA_K.MaxLength = 200;
            T_J_DA_K.Name = "T_J_DA_K";
            T_J_DA_K.ReadOnly = true;
            T_J_DA_K.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            T_J_DA_K.Size = new System.Drawing.Size(183, 15);
            T_J_DA_K.TabIndex = 578;
            T_J_DA_K.Text = "0";
            T_J_DA_K.TextChanged += T_J_DA_K_TextChanged;
            // 
            // T_J_Mablag_to_S
            // 
            T_J_Mablag_to_S.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            T_J_Mablag_to_S.BorderStyle = System.Windows.Forms.BorderStyle.None;
            T_J_Mablag_to_S.ForeColor = System.Drawing.SystemColors.WindowText;
            T_J_Mablag_to_S.Location = new System.Drawing.Point(712, 28);
            T_J_Mablag_to_S.MaxLength = 200;
            T_J_Mablag_to_S.Name = "T_J_Mablag_to_S";
            T_J_Mablag_to_S.ReadOnly = true;
            T_J_Mablag_to_S.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            T_J_Mablag_to_S.Size = new System.Drawing.Size(176, 15);
            T_J_Mablag_to_S.TabIndex = 577;
            T_J_Mablag_to_S.Text = "0";
            T_J_Mablag_to_S.TextChanged += T_J_Mablag_to_S_TextChanged;
            // 
            // T_J_DA_Chek
            // 
            T_J_DA_Chek.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            T_J_DA_Chek.BorderStyle = System.Windows.Forms.BorderStyle.None;
            T_J_DA_Chek.ForeColor = System.Drawing.SystemColors.WindowText;
            T_J_DA_Chek.Location = new System.Drawing.Point(711, 5);
            T_J_DA_Chek.MaxLength = 200;
            T_J_DA_Chek.Name = "T_J_DA_Chek";
            T_J_DA_Chek.ReadOnly = true;
            T_J_DA_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            T_J_DA_Chek.Size = new System.Drawing.Size(176, 15);
            T_J_DA_Chek.TabIndex = 576;
            T_J_DA_Chek.Text = "0";
            T_J_DA_Chek.TextChanged += T_J_DA_Chek_TextChanged;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.ForeColor = System.Drawing.SystemColors.WindowText;
            label23.Location = new System.Drawing.Point(593, 28);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(67, 14);
            label23.TabIndex = 560;
            label23.Text = "جمع حواله :";
            // 
            // label19
            // 
            label19.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            label19.ForeColor = System.Drawing.Color.Maroon;
            label19.Location = new System.Drawing.Point(681, 5);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(1, 47);
            label19.TabIndex = 557;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.ForeColor = System.Drawing.SystemColors.WindowText;
            label15.Location = new System.Drawing.Point(593, 5);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(82, 14);
            label15.TabIndex = 544;
            label15.Text = "جمع کارتخوان :";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.ForeColor = System.Drawing.SystemColors.WindowText;
            label12.Location = new System.Drawing.Point(889, 28);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(57, 14);
            label12.TabIndex = 542;
            label12.Text = "جمع نقد :";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.ForeColor = System.Drawing.SystemColors.WindowText;
            label13.Location = new System.Drawing.Point(889, 5);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(61, 14);
            label13.TabIndex = 531;
            label13.Text = "جمع چک :";
            // 
            // button8
            // 
            button8.BackColor = System.Drawing.Color.Transparent;
            button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            button8.FlatAppearance.BorderSize = 0;
            button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button8.Location = new System.Drawing.Point(1078, 4);
            button8.Name = "button8";
            button8.Size = new System.Drawing.Size(17, 17);
            button8.TabIndex = 540;
            button8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            button8.UseVisualStyleBackColor = false;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.ForeColor = System.Drawing.SystemColors.WindowText;
            label17.Location = new System.Drawing.Point(279, 550);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(74, 14);
            label17.TabIndex = 14;
            label17.Text = "جمع دریافت :";
            // 
            // btnView
            // 
            btnView.Enabled = false;
            btnView.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnView.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            btnView.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            btnView.Image = (System.Drawing.Image)resources.GetObject("btnView.Image");
            btnView.Location = new System.Drawing.Point(635, 556);
            btnView.Name = "btnView";
            btnView.Size = new System.Drawing.Size(97, 57);
            btnView.TabIndex = 10;
            btnView.Text = "نمایش سند (F3)";
            btnView.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnView.UseVisualStyleBackColor = true;
            btnView.Click += btnView_Click;
            // 
            // btnBack
            // 
            btnBack.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            btnBack.Image = (System.Drawing.Image)resources.GetObject("btnBack.Image");
            btnBack.Location = new System.Drawing.Point(331, 558);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(96, 57);
            btnBack.TabIndex = 12;
            btnBack.Text = "بازگشت (Esc)";
            btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnBack.UseVisualStyleBackColor = true;
            btnBack.Click += btnBack_Click;
            // 
            // T_J_DA
            // 
            T_J_DA.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            T_J_DA.BackColor = System.Drawing.SystemColors.Control;
            T_J_DA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            T_J_DA.ForeColor = System.Drawing.SystemColors.WindowText;
            T_J_DA.Location = new System.Drawing.Point(47, 550);
            T_J_DA.Name = "T_J_DA";
            T_J_DA.ReadOnly = true;
            T_J_DA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            T_J_DA.Size = new System.Drawing.Size(229, 15);
            T_J_DA.TabIndex = 576;
            T_J_DA.Text = "0";
            T_J_DA.TextChanged += T_J_DA_TextChanged;
            // 
            // LState
            // 
            LState.AutoSize = true;
            LState.Font = new System.Drawing.Font("2  Koodak", 13F, System.Drawing.FontStyle.Bold);
            LState.ForeColor = System.Drawing.Color.Navy;
            LState.Location = new System.Drawing.Point(66, 569);
            LState.Name = "LState";
            LState.Size = new System.Drawing.Size(0, 31);
            LState.TabIndex = 577;
            // 
            // pictureEdit
            // 
            pictureEdit.Image = (System.Drawing.Image)resources.GetObject("pictureEdit.Image");
            pictureEdit.Location = new System.Drawing.Point(37, 593);
            pictureEdit.Name = "pictureEdit";
            pictureEdit.Size = new System.Drawing.Size(16, 16);
            pictureEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureEdit.TabIndex = 578;
            pictureEdit.TabStop = false;
            pictureEdit.Visible = false;
            // 
            // chkUse_AvalD
            // 
            chkUse_AvalD.AutoSize = true;
            chkUse_AvalD.ForeColor = System.Drawing.Color.Maroon;
            chkUse_AvalD.Location = new System.Drawing.Point(245, 14);
            chkUse_AvalD.Name = "chkUse_AvalD";
            chkUse_AvalD.Size = new System.Drawing.Size(166, 18);
            chkUse_AvalD.TabIndex = 3;
            chkUse_AvalD.Text = "استفاده در عملیات اول دوره";
            chkUse_AvalD.UseVisualStyleBackColor = false;
            chkUse_AvalD.CheckedChanged += chkUse_AvalD_CheckedChanged;
            chkUse_AvalD.KeyDown += chkUse_AvalD_KeyDown;
            // 
            // txtID_tbl_TarafHesab
            // 
            txtID_tbl_TarafHesab.Location = new System.Drawing.Point(443, 45);
            txtID_tbl_TarafHesab.MaxLength = 200;
            txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            txtID_tbl_TarafHesab.ReadOnly = true;
            txtID_tbl_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtID_tbl_TarafHesab.Size = new System.Drawing.Size(15, 22);
            txtID_tbl_TarafHesab.TabIndex = 580;
            txtID_tbl_TarafHesab.Text = "0";
            txtID_tbl_TarafHesab.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtID_tbl_TarafHesab.Visible = false;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label1.Location = new System.Drawing.Point(144, 48);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(82, 14);
            label1.TabIndex = 582;
            label1.Text = "کاربر سیستم :";
            // 
            // TUserName
            // 
            TUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TUserName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            TUserName.Location = new System.Drawing.Point(12, 48);
            TUserName.MaxLength = 9;
            TUserName.Name = "TUserName";
            TUserName.ReadOnly = true;
            TUserName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            TUserName.Size = new System.Drawing.Size(132, 15);
            TUserName.TabIndex = 581;
            TUserName.Text = "Admin";
            // 
            // btnDel
            // 
            btnDel.BackColor = System.Drawing.Color.Transparent;
            btnDel.Enabled = false;
            btnDel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            btnDel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            btnDel.Image = (System.Drawing.Image)resources.GetObject("btnDel.Image");
            btnDel.Location = new System.Drawing.Point(827, 556);
            btnDel.Name = "btnDel";
            btnDel.Size = new System.Drawing.Size(74, 57);
            btnDel.TabIndex = 8;
            btnDel.Text = "حذف (F4)";
            btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnDel.UseVisualStyleBackColor = false;
            btnDel.Click += btnDel_Click;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.Black;
            label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label7.Location = new System.Drawing.Point(144, 109);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(116, 14);
            label7.TabIndex = 639;
            label7.Text = "شماره رسید دریافت :";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label8.Location = new System.Drawing.Point(144, 15);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(65, 14);
            label8.TabIndex = 642;
            label8.Text = "تاریخ ایجاد :";
            // 
            // TDate_Create
            // 
            TDate_Create.BorderStyle = System.Windows.Forms.BorderStyle.None;
            TDate_Create.Enabled = false;
            TDate_Create.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            TDate_Create.Location = new System.Drawing.Point(8, 15);
            TDate_Create.Multiline = true;
            TDate_Create.Name = "TDate_Create";
            TDate_Create.ReadOnly = true;
            TDate_Create.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            TDate_Create.Size = new System.Drawing.Size(136, 24);
            TDate_Create.TabIndex = 641;
            TDate_Create.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbType_Daryaft
            // 
            cmbType_Daryaft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbType_Daryaft.FormattingEnabled = true;
            cmbType_Daryaft.Items.AddRange(new object[] { "دریافت از مشتری", "دریافت از تامین کننده", "دریافت از کارمند", "دریافت از تنخواه گردان ریالی", "دریافت از صندوق", "دریافت از بانک", "سایر" });
            cmbType_Daryaft.Location = new System.Drawing.Point(622, 12);
            cmbType_Daryaft.Name = "cmbType_Daryaft";
            cmbType_Daryaft.Size = new System.Drawing.Size(266, 22);
            cmbType_Daryaft.TabIndex = 0;
            cmbType_Daryaft.SelectedIndexChanged += cmbType_Daryaft_SelectedIndexChanged;
            cmbType_Daryaft.KeyDown += cmbType_Daryaft_KeyDown;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.ForeColor = System.Drawing.Color.Red;
            label10.Location = new System.Drawing.Point(945, 16);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(14, 14);
            label10.TabIndex = 645;
            label10.Text = "*";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(888, 15);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(59, 14);
            label14.TabIndex = 644;
            label14.Text = "دریافت از :";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(500, 15);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(74, 14);
            label5.TabIndex = 559;
            label5.Text = "تاریخ دریافت :";
            // 
            // txtDate_DA
            // 
            txtDate_DA.ForeColor = System.Drawing.Color.Black;
            txtDate_DA.Location = new System.Drawing.Point(417, 12);
            txtDate_DA.Mask = "####/##/##";
            txtDate_DA.Name = "txtDate_DA";
            txtDate_DA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDate_DA.Size = new System.Drawing.Size(83, 22);
            txtDate_DA.TabIndex = 2;
            txtDate_DA.KeyDown += TDate_DA_KeyDown;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.ForeColor = System.Drawing.Color.Red;
            label16.Location = new System.Drawing.Point(572, 15);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(14, 14);
            label16.TabIndex = 563;
            label16.Text = "*";
            // 
            // txtMablagh_Horof
            // 
            txtMablagh_Horof.Location = new System.Drawing.Point(67, 592);
            txtMablagh_Horof.MaxLength = 200;
            txtMablagh_Horof.Name = "txtMablagh_Horof";
            txtMablagh_Horof.ReadOnly = true;
            txtMablagh_Horof.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMablagh_Horof.Size = new System.Drawing.Size(33, 22);
            txtMablagh_Horof.TabIndex = 13;
            txtMablagh_Horof.Visible = false;
            // 
            // elementStyle1
            // 
            elementStyle1.BackColor = System.Drawing.Color.FromArgb(221, 230, 247);
            elementStyle1.BackColor2 = System.Drawing.Color.FromArgb(138, 168, 228);
            elementStyle1.BackColorGradientAngle = 90;
            elementStyle1.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle1.BorderBottomWidth = 1;
            elementStyle1.BorderColor = System.Drawing.Color.DarkGray;
            elementStyle1.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle1.BorderLeftWidth = 1;
            elementStyle1.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle1.BorderRightWidth = 1;
            elementStyle1.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            elementStyle1.BorderTopWidth = 1;
            elementStyle1.CornerDiameter = 4;
            elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            elementStyle1.Description = "Blue";
            elementStyle1.Name = "elementStyle1";
            elementStyle1.PaddingBottom = 1;
            elementStyle1.PaddingLeft = 1;
            elementStyle1.PaddingRight = 1;
            elementStyle1.PaddingTop = 1;
            elementStyle1.TextColor = System.Drawing.Color.Black;
            // 
            // cmbID_tbl_DA
            // 
            cmbID_tbl_DA.FormattingEnabled = true;
            cmbID_tbl_DA.Location = new System.Drawing.Point(8, 104);
            cmbID_tbl_DA.Name = "cmbID_tbl_DA";
            cmbID_tbl_DA.Size = new System.Drawing.Size(136, 22);
            cmbID_tbl_DA.TabIndex = 5;
            cmbID_tbl_DA.DropDown += cmbID_tbl_DA_DropDown;
            cmbID_tbl_DA.KeyDown += cmbID_tbl_DA_KeyDown;
            cmbID_tbl_DA.KeyPress += cmbID_tbl_DA_KeyPress;
            // 
            // lbl2_Moein
            // 
            lbl2_Moein.AutoSize = true;
            lbl2_Moein.Location = new System.Drawing.Point(887, 79);
            lbl2_Moein.Name = "lbl2_Moein";
            lbl2_Moein.Size = new System.Drawing.Size(57, 14);
            lbl2_Moein.TabIndex = 649;
            lbl2_Moein.Text = "کد معین :";
            // 
            // cmbMoein
            // 
            cmbMoein.Enabled = false;
            cmbMoein.FormattingEnabled = true;
            cmbMoein.Location = new System.Drawing.Point(622, 45);
            cmbMoein.Name = "cmbMoein";
            cmbMoein.Size = new System.Drawing.Size(266, 22);
            cmbMoein.TabIndex = 646;
            cmbMoein.DropDown += cmbMoein_DropDown;
            cmbMoein.KeyDown += cmbMoein_KeyDown;
            cmbMoein.KeyPress += cmbMoein_KeyPress;
            // 
            // lbl1_Moein
            // 
            lbl1_Moein.AutoSize = true;
            lbl1_Moein.Location = new System.Drawing.Point(888, 48);
            lbl1_Moein.Name = "lbl1_Moein";
            lbl1_Moein.Size = new System.Drawing.Size(58, 14);
            lbl1_Moein.TabIndex = 647;
            lbl1_Moein.Text = "نام معین :";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.Color.Red;
            label2.Location = new System.Drawing.Point(948, 48);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(14, 14);
            label2.TabIndex = 651;
            label2.Text = "*";
            // 
            // txtDesc_DA
            //
            // 
            txtDesc_DA.Location = new System.Drawing.Point(8, 140);
            txtDesc_DA.Name = "txtDesc_DA";
            txtDesc_DA.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtDesc_DA.Cyvivan_TexBoxs_IsDigit = false;
            txtDesc_DA.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtDesc_DA.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtDesc_DA.Size = new System.Drawing.Size(880, 22);
            txtDesc_DA.TabIndex = 652;
            txtDesc_DA.KeyDown += txtDesc_DA_KeyDown;
            txtDesc_DA.Leave += txtDesc_DA_Leave;
            // 
            // txtCode_TarafHesab
            //
            // 
            txtCode_TarafHesab.Location = new System.Drawing.Point(264, 76);
            txtCode_TarafHesab.Name = "txtCode_TarafHesab";
            txtCode_TarafHesab.ReadOnly = true;
            txtCode_TarafHesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtCode_TarafHesab.Cyvivan_TexBoxs_IsDigit = false;
            txtCode_TarafHesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtCode_TarafHesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtCode_TarafHesab.Size = new System.Drawing.Size(236, 22);
            txtCode_TarafHesab.TabIndex = 653;
            // 
            // txtCode_Moein
            //
            // 
            txtCode_Moein.Location = new System.Drawing.Point(622, 76);
            txtCode_Moein.Name = "txtCode_Moein";
            txtCode_Moein.ReadOnly = true;
            txtCode_Moein.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtCode_Moein.Cyvivan_TexBoxs_IsDigit = false;
            txtCode_Moein.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtCode_Moein.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtCode_Moein.Size = new System.Drawing.Size(266, 22);
            txtCode_Moein.TabIndex = 654;
            // 
            // txtID_tbl_S1
            //
            // 
            txtID_tbl_S1.BackColor = System.Drawing.Color.White;
            txtID_tbl_S1.Location = new System.Drawing.Point(8, 76);
            txtID_tbl_S1.MaxLength = 50;
            txtID_tbl_S1.Name = "txtID_tbl_S1";
            txtID_tbl_S1.ReadOnly = true;
            txtID_tbl_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit = false;
            txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtID_tbl_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtID_tbl_S1.Size = new System.Drawing.Size(136, 22);
            txtID_tbl_S1.TabIndex = 1038;
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(145, 79);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(105, 14);
            label24.TabIndex = 1037;
            label24.Text = "شماره عطف سند :";
            // 
            // txtType_Tafsir_In_Sayer
            // 
            txtType_Tafsir_In_Sayer.Location = new System.Drawing.Point(396, 45);
            txtType_Tafsir_In_Sayer.MaxLength = 200;
            txtType_Tafsir_In_Sayer.Name = "txtType_Tafsir_In_Sayer";
            txtType_Tafsir_In_Sayer.ReadOnly = true;
            txtType_Tafsir_In_Sayer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtType_Tafsir_In_Sayer.Size = new System.Drawing.Size(15, 22);
            txtType_Tafsir_In_Sayer.TabIndex = 1039;
            txtType_Tafsir_In_Sayer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtType_Tafsir_In_Sayer.Visible = false;
            // 
            // txtID_Moein
            // 
            txtID_Moein.Location = new System.Drawing.Point(797, 45);
            txtID_Moein.MaxLength = 200;
            txtID_Moein.Name = "txtID_Moein";
            txtID_Moein.ReadOnly = true;
            txtID_Moein.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtID_Moein.Size = new System.Drawing.Size(15, 22);
            txtID_Moein.TabIndex = 1040;
            txtID_Moein.Text = "0";
            txtID_Moein.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            txtID_Moein.Visible = false;
            // 
            // btnPeyvast
            // 
            btnPeyvast.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnPeyvast.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnPeyvast.FlatAppearance.BorderSize = 0;
            btnPeyvast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            btnPeyvast.Image = (System.Drawing.Image)resources.GetObject("btnPeyvast.Image");
            btnPeyvast.Location = new System.Drawing.Point(569, 556);
            btnPeyvast.Name = "btnPeyvast";
            btnPeyvast.Size = new System.Drawing.Size(64, 57);
            btnPeyvast.TabIndex = 1041;
            btnPeyvast.Text = "پیوست";
            btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnPeyvast.Click += btnPeyvast_Click;
            // 
            // lblCode_Arz
            // 
            lblCode_Arz.ForeColor = System.Drawing.Color.Maroon;
            lblCode_Arz.Location = new System.Drawing.Point(567, 112);
            lblCode_Arz.Name = "lblCode_Arz";
            lblCode_Arz.Size = new System.Drawing.Size(52, 16);
            lblCode_Arz.TabIndex = 1046;
            // 
            // txtID_tbl_Arz
            // 
            txtID_tbl_Arz.Location = new System.Drawing.Point(791, 109);
            txtID_tbl_Arz.MaxLength = 150;
            txtID_tbl_Arz.Name = "txtID_tbl_Arz";
            txtID_tbl_Arz.ReadOnly = true;
            txtID_tbl_Arz.Size = new System.Drawing.Size(20, 22);
            txtID_tbl_Arz.TabIndex = 1045;
            txtID_tbl_Arz.Text = "0";
            txtID_tbl_Arz.Visible = false;
            // 
            // chkArz
            // 
            chkArz.AutoSize = true;
            chkArz.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            chkArz.ForeColor = System.Drawing.Color.Maroon;
            chkArz.Location = new System.Drawing.Point(915, 113);
            chkArz.Name = "chkArz";
            chkArz.Size = new System.Drawing.Size(15, 14);
            chkArz.TabIndex = 1044;
            chkArz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkArz.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            chkArz.CheckedChanged += chkArz_CheckedChanged;
            // 
            // cmbName_Arz
            // 
            cmbName_Arz.Enabled = false;
            cmbName_Arz.FormattingEnabled = true;
            cmbName_Arz.Location = new System.Drawing.Point(622, 109);
            cmbName_Arz.Name = "cmbName_Arz";
            cmbName_Arz.Size = new System.Drawing.Size(266, 22);
            cmbName_Arz.TabIndex = 1042;
            cmbName_Arz.DropDown += cmbName_Arz_DropDown;
            cmbName_Arz.KeyDown += cmbName_Arz_KeyDown;
            cmbName_Arz.KeyPress += cmbName_Arz_KeyPress;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(888, 113);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(26, 14);
            label25.TabIndex = 1043;
            label25.Text = "ارز :";
            // 
            // txtMbg_Arz
            //
            // 
            txtMbg_Arz.BackColor = System.Drawing.Color.White;
            txtMbg_Arz.Enabled = false;
            txtMbg_Arz.Location = new System.Drawing.Point(264, 109);
            txtMbg_Arz.MaxLength = 20;
            txtMbg_Arz.Name = "txtMbg_Arz";
            txtMbg_Arz.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtMbg_Arz.Cyvivan_TexBoxs_IsDigit = true;
            txtMbg_Arz.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtMbg_Arz.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            txtMbg_Arz.Size = new System.Drawing.Size(234, 22);
            txtMbg_Arz.TabIndex = 1047;
            txtMbg_Arz.Text = "0";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label26.Location = new System.Drawing.Point(500, 113);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(43, 13);
            label26.TabIndex = 1048;
            label26.Text = "نرخ ارز :";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.ForeColor = System.Drawing.Color.Black;
            label27.Location = new System.Drawing.Point(307, 14);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(54, 14);
            label27.TabIndex = 329;
            label27.Text = "روز راس :";
            // 
            // txtDay_Ras
            //
            // 
            txtDay_Ras.BackColor = System.Drawing.Color.White;
            txtDay_Ras.Location = new System.Drawing.Point(250, 11);
            txtDay_Ras.MaxLength = 50;
            txtDay_Ras.Name = "txtDay_Ras";
            txtDay_Ras.ReadOnly = true;
            txtDay_Ras.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtDay_Ras.Cyvivan_TexBoxs_IsDigit = false;
            txtDay_Ras.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtDay_Ras.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtDay_Ras.Size = new System.Drawing.Size(55, 22);
            txtDay_Ras.TabIndex = 1039;
            txtDay_Ras.Text = "0";
            // 
            // frmDaryaft
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1000, 618);
            Controls.Add(menuSms);
            Controls.Add(menuStrip2);
            Controls.Add(txtMbg_Arz);
            Controls.Add(label26);
            Controls.Add(lblCode_Arz);
            Controls.Add(txtID_tbl_Arz);
            Controls.Add(chkArz);
            Controls.Add(cmbName_Arz);
            Controls.Add(label25);
            Controls.Add(cmbID_tbl_DA);
            Controls.Add(btnPeyvast);
            Controls.Add(txtID_Moein);
            Controls.Add(txtType_Tafsir_In_Sayer);
            Controls.Add(txtID_tbl_S1);
            Controls.Add(label24);
            Controls.Add(txtCode_Moein);
            Controls.Add(txtCode_TarafHesab);
            Controls.Add(txtDesc_DA);
            Controls.Add(label2);
            Controls.Add(lbl2_Moein);
            Controls.Add(cmbMoein);
            Controls.Add(lbl1_Moein);
            Controls.Add(txtMablagh_Horof);
            Controls.Add(cmbType_Daryaft);
            Controls.Add(label10);
            Controls.Add(label14);
            Controls.Add(label8);
            Controls.Add(TDate_Create);
            Controls.Add(pictureEdit);
            Controls.Add(pictureDel);
            Controls.Add(label7);
            Controls.Add(btnDel);
            Controls.Add(label1);
            Controls.Add(TUserName);
            Controls.Add(txtID_tbl_TarafHesab);
            Controls.Add(chkUse_AvalD);
            Controls.Add(LState);
            Controls.Add(T_J_DA);
            Controls.Add(btnView);
            Controls.Add(label17);
            Controls.Add(panel3);
            Controls.Add(label3);
            Controls.Add(btnNew);
            Controls.Add(btnSave);
            Controls.Add(tabControl2);
            Controls.Add(label16);
            Controls.Add(lbl2_TarafHesab);
            Controls.Add(label9);
            Controls.Add(txtDate_DA);
            Controls.Add(label5);
            Controls.Add(cmbTarafHesab);
            Controls.Add(label28);
            Controls.Add(lbl1_TarafHesab);
            Controls.Add(btnBack);
            Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmDaryaft";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = " برگه دریافت";
            FormClosing += frmDaryaft_FormClosing;
            FormClosed += frmDaryaft_FormClosed;
            Load += frmDaryaft_Load;
            KeyDown += frmDaryaft_KeyDown;
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            menuSms.ResumeLayout(false);
            menuSms.PerformLayout();
            tabControl2.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DGChek).EndInit();
            tabPage6.ResumeLayout(false);
            tabPage6.PerformLayout();
            tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DGKartkhan).EndInit();
            tabPage8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DGHavale).EndInit();
            tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgS).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureDel).EndInit();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
