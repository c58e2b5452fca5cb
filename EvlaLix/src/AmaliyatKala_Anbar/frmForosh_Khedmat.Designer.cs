using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var menuStrip2 = new System.Windows.Forms.MenuStrip();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmForosh_Khedmat));
            var menuSmsEmail = new System.Windows.Forms.MenuStrip();
            var DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            var DataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            var DataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            var DataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            var DataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            var DataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            p1 = new System.Windows.Forms.ToolStripMenuItem();
            p2 = new System.Windows.Forms.ToolStripMenuItem();
            p3 = new System.Windows.Forms.ToolStripMenuItem();
            p4 = new System.Windows.Forms.ToolStripMenuItem();
            p5 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            SmsCustomer = new System.Windows.Forms.ToolStripMenuItem();
            SmsBoss = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            EmailCustomer = new System.Windows.Forms.ToolStripMenuItem();
            EmailCustomer1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            EmailBoss = new System.Windows.Forms.ToolStripMenuItem();
            EmailBoss1 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripComboBox3 = new System.Windows.Forms.ToolStripComboBox();
            toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            txtDev_Code_TarafHesab = new DevComponents.DotNetBar.Controls.TextBoxX();
            label5 = new System.Windows.Forms.Label();
            button8 = new System.Windows.Forms.Button();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            tID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            txtMablagh_Takhfif_RadifHaye_KalaHa = new System.Windows.Forms.TextBox();
            label28 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            txtDate_Create = new System.Windows.Forms.TextBox();
            panel3 = new System.Windows.Forms.Panel();
            BtnKart_Khan = new System.Windows.Forms.Button();
            btnView_Sanad = new System.Windows.Forms.Button();
            btnNew = new System.Windows.Forms.Button();
            btnPeyvast = new System.Windows.Forms.Button();
            btnBack = new System.Windows.Forms.Button();
            btnDaryaft = new System.Windows.Forms.Button();
            btnNagd = new System.Windows.Forms.Button();
            btnSave_Nesye = new System.Windows.Forms.Button();
            btnDetail_TarafHesab = new System.Windows.Forms.Button();
            label4 = new System.Windows.Forms.Label();
            txtDev_Group_TarafHesab = new DevComponents.DotNetBar.Controls.TextBoxX();
            DGSearch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            Name_Khedmat_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Cde_Khedmat_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Shenase_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_Khedmat_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            T5 = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            btnAdd = new System.Windows.Forms.Button();
            txtSearch = new System.Windows.Forms.TextBox();
            T2 = new System.Windows.Forms.TextBox();
            L4 = new System.Windows.Forms.Label();
            T4 = new System.Windows.Forms.TextBox();
            L7 = new System.Windows.Forms.Label();
            T3 = new System.Windows.Forms.TextBox();
            L6 = new System.Windows.Forms.Label();
            T1 = new System.Windows.Forms.TextBox();
            L2 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            labelX2 = new DevComponents.DotNetBar.LabelX();
            label32 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            txtCount_Kol_Mablagh3 = new System.Windows.Forms.TextBox();
            groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            txtJam_Takhfifat = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            txtMablagh_Avarez = new System.Windows.Forms.TextBox();
            txtMablagh_Maliyat = new System.Windows.Forms.TextBox();
            txtBagimande = new System.Windows.Forms.TextBox();
            txtCount_Kol_Mablagh2 = new System.Windows.Forms.TextBox();
            txtMablagh_Koll = new System.Windows.Forms.TextBox();
            txtHazine_Factor_By_Company = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            txtTakhfif_Nagdi_Megdar_Factor = new System.Windows.Forms.TextBox();
            txtTakhfif_Nagdi_Darsad_Factor = new System.Windows.Forms.TextBox();
            label11 = new System.Windows.Forms.Label();
            txtAvarez = new System.Windows.Forms.TextBox();
            txtMaliyat = new System.Windows.Forms.TextBox();
            txtTakhfif_Radif_Darsad_Kala = new System.Windows.Forms.TextBox();
            LState = new System.Windows.Forms.Label();
            txtAtf_Sanad = new System.Windows.Forms.TextBox();
            txtTakhfif_Radif_Megdar_Kala = new System.Windows.Forms.TextBox();
            cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            txtUsername = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            chkFactor_Controled = new System.Windows.Forms.CheckBox();
            label29 = new System.Windows.Forms.Label();
            txtDate_Factor = new System.Windows.Forms.MaskedTextBox();
            cmbTarafHesab_Factor = new System.Windows.Forms.ComboBox();
            label15 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            txtDesc_Factor = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txtMablagh_Khales_Radif = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            DG_F = new DevComponents.DotNetBar.Controls.DataGridViewX();
            clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Cde_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Vahede_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            P_F_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Fi_Ba_Takh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mablagh_Kol_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Takhfif_Radif_Megdar_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Takhfif_Radif_Darsad_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mablagh_PasAz_Takhfif_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mablagh_Khales_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Name_TarafHesab_Moj_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Code_TarafHesab_Moj_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_TarafHesab_Moj_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Pors_Dr_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Pors_Mbg_Rdf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ClmDel = new System.Windows.Forms.DataGridViewImageColumn();
            ID_tbl_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MA_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mbg_MA_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            AV_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Mbg_AV_Radf_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            IS_A_M_Khedmat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ID_tbl_F_Aglm_Khed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            btnEzafat = new System.Windows.Forms.Button();
            pictureDel = new System.Windows.Forms.PictureBox();
            chkSave_TarafHesab = new System.Windows.Forms.CheckBox();
            label12 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            txtKol_Tedad = new System.Windows.Forms.TextBox();
            txtID_tbl_TarafHesab_Moj = new System.Windows.Forms.TextBox();
            cmbTarafHesab_Moj = new System.Windows.Forms.ComboBox();
            label13 = new System.Windows.Forms.Label();
            txtPors_Mbg = new DorlaRex.Cyvivan_TexBoxs();
            txtPors_Drsd = new DorlaRex.Cyvivan_TexBoxs();
            label1 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            rdo2 = new System.Windows.Forms.RadioButton();
            rdo1 = new System.Windows.Forms.RadioButton();
            txtJam_Porsant = new DorlaRex.Cyvivan_TexBoxs();
            txtPorsant_Bzy = new DorlaRex.Cyvivan_TexBoxs();
            lblPorsant_Bzy = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            txtID_tbl_TarafHesab_Bzy = new System.Windows.Forms.TextBox();
            cmbBazaryab = new System.Windows.Forms.ComboBox();
            label40 = new System.Windows.Forms.Label();
            txtNumber_Garardad = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            txtCoeBranch_TarafHesab = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            menuStrip2.SuspendLayout();
            menuSmsEmail.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DGSearch).BeginInit();
            groupPanel1.SuspendLayout();
            groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DG_F).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureDel).BeginInit();
            SuspendLayout();
            menuStrip2.AutoSize = false;
            menuStrip2.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip2.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuPrint, toolStripComboBox2, toolStripMenuItem9 });
            menuStrip2.Location = new System.Drawing.Point(290, -3);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(68, 47);
            menuStrip2.TabIndex = 1054;
            menuStrip2.Text = "menuStrip2";
            mnuPrint.AutoSize = false;
            mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { p1, p2, p3, p4, p5 });
            mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            mnuPrint.Image = (System.Drawing.Image)resources.GetObject("mnuPrint.Image");
            mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            mnuPrint.Name = "mnuPrint";
            mnuPrint.Size = new System.Drawing.Size(62, 50);
            // 
            // p1
            // 
            p1.Name = "p1";
            p1.Size = new System.Drawing.Size(171, 22);
            p1.Text = "چاپ A4";
            p1.Click += new System.EventHandler(p1_Click);
            // 
            // p2
            // 
            p2.Name = "p2";
            p2.Size = new System.Drawing.Size(171, 22);
            p2.Text = "چاپ A4 - 1";
            p2.Click += new System.EventHandler(p2_Click);
            // 
            // p3
            // 
            p3.Name = "p3";
            p3.Size = new System.Drawing.Size(171, 22);
            p3.Text = "چاپ A5";
            p3.Click += new System.EventHandler(p3_Click);
            // 
            // p4
            // 
            p4.Name = "p4";
            p4.Size = new System.Drawing.Size(171, 22);
            p4.Text = "چاپ A5 - 1";
            p4.Click += new System.EventHandler(p4_Click);
            // 
            // p5
            // 
            p5.Name = "p5";
            p5.Size = new System.Drawing.Size(171, 22);
            p5.Text = "چاپ فیش پرینتر";
            p5.Click += new System.EventHandler(p5_Click);
            // 
            // toolStripComboBox2
            // 
            toolStripComboBox2.Name = "toolStripComboBox2";
            toolStripComboBox2.Size = new System.Drawing.Size(121, 43);
            toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            toolStripMenuItem9.Name = "toolStripMenuItem9";
            toolStripMenuItem9.Size = new System.Drawing.Size(12, 43);
            menuSmsEmail.AutoSize = false;
            menuSmsEmail.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            menuSmsEmail.Dock = System.Windows.Forms.DockStyle.None;
            menuSmsEmail.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menuSmsEmail.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuSmsEmail.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripMenuItem3, toolStripComboBox3, toolStripMenuItem8 });
            menuSmsEmail.Location = new System.Drawing.Point(447, 564);
            menuSmsEmail.Name = "menuSmsEmail";
            menuSmsEmail.Padding = new System.Windows.Forms.Padding(0);
            menuSmsEmail.Size = new System.Drawing.Size(66, 47);
            menuSmsEmail.TabIndex = 1058;
            menuSmsEmail.Text = "پیامک-ایمل";
            toolTip1.SetToolTip(menuSmsEmail, "پیامک-ایمل");
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.AutoSize = false;
            toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { SmsCustomer, SmsBoss, toolStripSeparator1, EmailCustomer, EmailCustomer1, toolStripMenuItem10, EmailBoss, EmailBoss1 });
            toolStripMenuItem3.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            toolStripMenuItem3.Image = (System.Drawing.Image)resources.GetObject("toolStripMenuItem3.Image");
            toolStripMenuItem3.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            toolStripMenuItem3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(60, 50);
            toolStripMenuItem3.ToolTipText = "پیامک-ایمل";
            // 
            // SmsCustomer
            // 
            SmsCustomer.Name = "SmsCustomer";
            SmsCustomer.Size = new System.Drawing.Size(339, 22);
            SmsCustomer.Text = "ارسال پیامک به مشتری";
            SmsCustomer.Click += new System.EventHandler(SmsCustomer_Click);
            // 
            // SmsBoss
            // 
            SmsBoss.Name = "SmsBoss";
            SmsBoss.Size = new System.Drawing.Size(339, 22);
            SmsBoss.Text = "ارسال پیامک به مدیر عامل شرکت";
            SmsBoss.Click += new System.EventHandler(SmsBoss_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(336, 6);
            // 
            // EmailCustomer
            // 
            EmailCustomer.Name = "EmailCustomer";
            EmailCustomer.Size = new System.Drawing.Size(339, 22);
            EmailCustomer.Text = "ارسال فاکتور A5 به ایمیل مشتری";
            EmailCustomer.Click += new System.EventHandler(EmailCustomer_Click);
            // 
            // EmailCustomer1
            // 
            EmailCustomer1.Name = "EmailCustomer1";
            EmailCustomer1.Size = new System.Drawing.Size(339, 22);
            EmailCustomer1.Text = "ارسال فاکتور A4 به ایمیل مشتری";
            EmailCustomer1.Click += new System.EventHandler(EmailCustomer1_Click);
            // 
            // toolStripMenuItem10
            // 
            toolStripMenuItem10.Name = "toolStripMenuItem10";
            toolStripMenuItem10.Size = new System.Drawing.Size(336, 6);
            // 
            // EmailBoss
            // 
            EmailBoss.Name = "EmailBoss";
            EmailBoss.Size = new System.Drawing.Size(339, 22);
            EmailBoss.Text = "ارسال فاکتور A5 به ایمیل مدیر عامل شرکت";
            EmailBoss.Click += new System.EventHandler(EmailBoss_Click);
            // 
            // EmailBoss1
            // 
            EmailBoss1.Name = "EmailBoss1";
            EmailBoss1.Size = new System.Drawing.Size(339, 22);
            EmailBoss1.Text = "ارسال فاکتور A4 به ایمیل مدیر عامل شرکت";
            EmailBoss1.Click += new System.EventHandler(EmailBoss1_Click);
            // 
            // toolStripComboBox3
            // 
            toolStripComboBox3.Name = "toolStripComboBox3";
            toolStripComboBox3.Size = new System.Drawing.Size(121, 47);
            toolStripComboBox3.Visible = false;
            // 
            // toolStripMenuItem8
            // 
            toolStripMenuItem8.Name = "toolStripMenuItem8";
            toolStripMenuItem8.Size = new System.Drawing.Size(12, 47);
            // 
            // txtDev_Code_TarafHesab
            // 
            txtDev_Code_TarafHesab.BackColor = System.Drawing.SystemColors.Control;
            txtDev_Code_TarafHesab.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            txtDev_Code_TarafHesab.Border.BorderBottomWidth = -1;
            txtDev_Code_TarafHesab.Border.BorderLeftWidth = -1;
            txtDev_Code_TarafHesab.Border.BorderRightWidth = -1;
            txtDev_Code_TarafHesab.Border.BorderTopWidth = -1;
            txtDev_Code_TarafHesab.Border.Class = "TextBoxBorder";
            txtDev_Code_TarafHesab.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            txtDev_Code_TarafHesab.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtDev_Code_TarafHesab.ForeColor = System.Drawing.Color.Black;
            txtDev_Code_TarafHesab.Location = new System.Drawing.Point(946, 9);
            txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            txtDev_Code_TarafHesab.ReadOnly = true;
            txtDev_Code_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDev_Code_TarafHesab.Size = new System.Drawing.Size(55, 18);
            txtDev_Code_TarafHesab.TabIndex = 1013;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label5.ForeColor = System.Drawing.Color.Maroon;
            label5.Location = new System.Drawing.Point(874, 43);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(34, 13);
            label5.TabIndex = 1011;
            label5.Text = "گروه :";
            // 
            // button8
            // 
            button8.BackColor = System.Drawing.Color.Transparent;
            button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            button8.FlatAppearance.BorderSize = 0;
            button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button8.Location = new System.Drawing.Point(1170, 4);
            button8.Name = "button8";
            button8.Size = new System.Drawing.Size(17, 17);
            button8.TabIndex = 540;
            button8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            button8.UseVisualStyleBackColor = false;
            // 
            // toolTip1
            // 
            toolTip1.AutomaticDelay = 100;
            toolTip1.AutoPopDelay = 3000;
            toolTip1.InitialDelay = 100;
            toolTip1.IsBalloon = true;
            toolTip1.ReshowDelay = 20;
            // 
            // tID_tbl_TarafHesab
            // 
            tID_tbl_TarafHesab.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            tID_tbl_TarafHesab.Location = new System.Drawing.Point(792, 9);
            tID_tbl_TarafHesab.Name = "tID_tbl_TarafHesab";
            tID_tbl_TarafHesab.ReadOnly = true;
            tID_tbl_TarafHesab.Size = new System.Drawing.Size(12, 20);
            tID_tbl_TarafHesab.TabIndex = 970;
            tID_tbl_TarafHesab.Visible = false;
            // 
            // txtMablagh_Takhfif_RadifHaye_KalaHa
            // 
            txtMablagh_Takhfif_RadifHaye_KalaHa.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtMablagh_Takhfif_RadifHaye_KalaHa.Font = new System.Drawing.Font("Tahoma", 7f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtMablagh_Takhfif_RadifHaye_KalaHa.ForeColor = System.Drawing.Color.Maroon;
            txtMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(629, 428);
            txtMablagh_Takhfif_RadifHaye_KalaHa.Name = "txtMablagh_Takhfif_RadifHaye_KalaHa";
            txtMablagh_Takhfif_RadifHaye_KalaHa.ReadOnly = true;
            txtMablagh_Takhfif_RadifHaye_KalaHa.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(107, 12);
            txtMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 1007;
            txtMablagh_Takhfif_RadifHaye_KalaHa.TextChanged += new System.EventHandler(txtMablagh_Takhfif_RadifHaye_KalaHa_TextChanged);
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label28.ForeColor = System.Drawing.Color.Red;
            label28.Location = new System.Drawing.Point(362, 17);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(13, 13);
            label28.TabIndex = 976;
            label28.Text = "*";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label24.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label24.Location = new System.Drawing.Point(142, 10);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(59, 13);
            label24.TabIndex = 975;
            label24.Text = "تاریخ ایجاد :";
            // 
            // txtDate_Create
            // 
            txtDate_Create.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtDate_Create.Enabled = false;
            txtDate_Create.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtDate_Create.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            txtDate_Create.Location = new System.Drawing.Point(6, 10);
            txtDate_Create.Multiline = true;
            txtDate_Create.Name = "txtDate_Create";
            txtDate_Create.ReadOnly = true;
            txtDate_Create.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtDate_Create.Size = new System.Drawing.Size(136, 24);
            txtDate_Create.TabIndex = 949;
            txtDate_Create.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel3.Controls.Add(menuStrip2);
            panel3.Controls.Add(BtnKart_Khan);
            panel3.Controls.Add(btnView_Sanad);
            panel3.Controls.Add(btnNew);
            panel3.Controls.Add(btnPeyvast);
            panel3.Controls.Add(btnBack);
            panel3.Controls.Add(btnDaryaft);
            panel3.Controls.Add(btnNagd);
            panel3.Controls.Add(btnSave_Nesye);
            panel3.Controls.Add(btnDetail_TarafHesab);
            panel3.Controls.Add(button8);
            panel3.Location = new System.Drawing.Point(308, 563);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(923, 52);
            panel3.TabIndex = 14;
            // 
            // BtnKart_Khan
            // 
            BtnKart_Khan.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            BtnKart_Khan.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            BtnKart_Khan.FlatAppearance.BorderSize = 0;
            BtnKart_Khan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnKart_Khan.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            BtnKart_Khan.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            BtnKart_Khan.Image = (System.Drawing.Image)resources.GetObject("BtnKart_Khan.Image");
            BtnKart_Khan.Location = new System.Drawing.Point(552, -3);
            BtnKart_Khan.Name = "BtnKart_Khan";
            BtnKart_Khan.Size = new System.Drawing.Size(113, 49);
            BtnKart_Khan.TabIndex = 541;
            BtnKart_Khan.Text = "دریافت کارتخوان";
            BtnKart_Khan.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            BtnKart_Khan.Click += new System.EventHandler(BtnKart_Khan_Click);
            BtnKart_Khan.MouseHover += new System.EventHandler(BtnKart_Khan_MouseHover);
            // 
            // btnView_Sanad
            // 
            btnView_Sanad.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnView_Sanad.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnView_Sanad.FlatAppearance.BorderSize = 0;
            btnView_Sanad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnView_Sanad.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnView_Sanad.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            btnView_Sanad.Image = (System.Drawing.Image)resources.GetObject("btnView_Sanad.Image");
            btnView_Sanad.Location = new System.Drawing.Point(384, -3);
            btnView_Sanad.Name = "btnView_Sanad";
            btnView_Sanad.Size = new System.Drawing.Size(50, 47);
            btnView_Sanad.TabIndex = 4;
            btnView_Sanad.Text = "سند";
            btnView_Sanad.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnView_Sanad.Click += new System.EventHandler(btnView_Sanad_Click);
            btnView_Sanad.MouseHover += new System.EventHandler(btnView_Sanad_MouseHover);
            // 
            // btnNew
            // 
            btnNew.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnNew.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnNew.FlatAppearance.BorderSize = 0;
            btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnNew.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            btnNew.Image = (System.Drawing.Image)resources.GetObject("btnNew.Image");
            btnNew.Location = new System.Drawing.Point(856, -3);
            btnNew.Name = "btnNew";
            btnNew.Size = new System.Drawing.Size(52, 49);
            btnNew.TabIndex = 0;
            btnNew.Text = "جدید";
            btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnNew.Click += new System.EventHandler(btnNew_Click);
            btnNew.MouseHover += new System.EventHandler(btnNew_MouseHover);
            // 
            // btnPeyvast
            // 
            btnPeyvast.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnPeyvast.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnPeyvast.FlatAppearance.BorderSize = 0;
            btnPeyvast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            btnPeyvast.Image = (System.Drawing.Image)resources.GetObject("btnPeyvast.Image");
            btnPeyvast.Location = new System.Drawing.Point(217, -3);
            btnPeyvast.Name = "btnPeyvast";
            btnPeyvast.Size = new System.Drawing.Size(50, 47);
            btnPeyvast.TabIndex = 6;
            btnPeyvast.Text = "پیوست";
            btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnPeyvast.Click += new System.EventHandler(btnPeyvast_Click);
            btnPeyvast.MouseHover += new System.EventHandler(btnPeyvast_MouseHover);
            // 
            // btnBack
            // 
            btnBack.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnBack.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnBack.FlatAppearance.BorderSize = 0;
            btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnBack.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            btnBack.Image = (System.Drawing.Image)resources.GetObject("btnBack.Image");
            btnBack.Location = new System.Drawing.Point(9, -3);
            btnBack.Name = "btnBack";
            btnBack.Size = new System.Drawing.Size(56, 47);
            btnBack.TabIndex = 8;
            btnBack.Text = "بازگشت";
            btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnBack.Click += new System.EventHandler(btnBack_Click);
            btnBack.MouseHover += new System.EventHandler(btnBack_MouseHover);
            // 
            // btnDaryaft
            // 
            btnDaryaft.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnDaryaft.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnDaryaft.FlatAppearance.BorderSize = 0;
            btnDaryaft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDaryaft.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnDaryaft.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            btnDaryaft.Image = (System.Drawing.Image)resources.GetObject("btnDaryaft.Image");
            btnDaryaft.Location = new System.Drawing.Point(452, -3);
            btnDaryaft.Name = "btnDaryaft";
            btnDaryaft.Size = new System.Drawing.Size(97, 54);
            btnDaryaft.TabIndex = 3;
            btnDaryaft.Text = "دریافت فاکتور";
            btnDaryaft.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnDaryaft.Click += new System.EventHandler(btnDaryaft_Click);
            btnDaryaft.MouseHover += new System.EventHandler(btnDaryaft_MouseHover);
            // 
            // btnNagd
            // 
            btnNagd.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnNagd.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnNagd.FlatAppearance.BorderSize = 0;
            btnNagd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnNagd.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnNagd.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            btnNagd.Image = (System.Drawing.Image)resources.GetObject("btnNagd.Image");
            btnNagd.Location = new System.Drawing.Point(666, -3);
            btnNagd.Name = "btnNagd";
            btnNagd.Size = new System.Drawing.Size(95, 52);
            btnNagd.TabIndex = 2;
            btnNagd.Text = "دریافت نقدی";
            btnNagd.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnNagd.Click += new System.EventHandler(btnNagd_Click);
            btnNagd.MouseHover += new System.EventHandler(btnNagd_MouseHover);
            // 
            // btnSave_Nesye
            // 
            btnSave_Nesye.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnSave_Nesye.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnSave_Nesye.FlatAppearance.BorderSize = 0;
            btnSave_Nesye.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSave_Nesye.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnSave_Nesye.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            btnSave_Nesye.Image = (System.Drawing.Image)resources.GetObject("btnSave_Nesye.Image");
            btnSave_Nesye.Location = new System.Drawing.Point(789, -3);
            btnSave_Nesye.Name = "btnSave_Nesye";
            btnSave_Nesye.Size = new System.Drawing.Size(48, 49);
            btnSave_Nesye.TabIndex = 1;
            btnSave_Nesye.Text = "ثبت";
            btnSave_Nesye.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnSave_Nesye.Click += new System.EventHandler(btnSave_Nesye_Click);
            btnSave_Nesye.MouseHover += new System.EventHandler(btnSave_Nesye_MouseHover);
            // 
            // btnDetail_TarafHesab
            // 
            btnDetail_TarafHesab.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            btnDetail_TarafHesab.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            btnDetail_TarafHesab.FlatAppearance.BorderSize = 0;
            btnDetail_TarafHesab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDetail_TarafHesab.Font = new System.Drawing.Font("2  Koodak", 9.5f, System.Drawing.FontStyle.Bold);
            btnDetail_TarafHesab.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            btnDetail_TarafHesab.Image = (System.Drawing.Image)resources.GetObject("btnDetail_TarafHesab.Image");
            btnDetail_TarafHesab.Location = new System.Drawing.Point(80, -3);
            btnDetail_TarafHesab.Name = "btnDetail_TarafHesab";
            btnDetail_TarafHesab.Size = new System.Drawing.Size(55, 49);
            btnDetail_TarafHesab.TabIndex = 7;
            btnDetail_TarafHesab.Text = "جزئیات";
            btnDetail_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            btnDetail_TarafHesab.Click += new System.EventHandler(btnDetail_TarafHesab_Click);
            btnDetail_TarafHesab.MouseHover += new System.EventHandler(btnDetail_TarafHesab_MouseHover);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label4.Location = new System.Drawing.Point(534, 16);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(73, 13);
            label4.TabIndex = 971;
            label4.Text = "شماره فاکتور :";
            // 
            // txtDev_Group_TarafHesab
            // 
            txtDev_Group_TarafHesab.BackColor = System.Drawing.SystemColors.Control;
            txtDev_Group_TarafHesab.Border.BorderBottomWidth = -1;
            txtDev_Group_TarafHesab.Border.BorderLeftWidth = -1;
            txtDev_Group_TarafHesab.Border.BorderRightWidth = -1;
            txtDev_Group_TarafHesab.Border.BorderTopWidth = -1;
            txtDev_Group_TarafHesab.Border.Class = "TextBoxBorder";
            txtDev_Group_TarafHesab.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            txtDev_Group_TarafHesab.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtDev_Group_TarafHesab.ForeColor = System.Drawing.Color.Maroon;
            txtDev_Group_TarafHesab.Location = new System.Drawing.Point(711, 41);
            txtDev_Group_TarafHesab.Name = "txtDev_Group_TarafHesab";
            txtDev_Group_TarafHesab.ReadOnly = true;
            txtDev_Group_TarafHesab.Size = new System.Drawing.Size(162, 18);
            txtDev_Group_TarafHesab.TabIndex = 1012;
            // 
            // DGSearch
            // 
            DGSearch.AllowUserToAddRows = false;
            DGSearch.AllowUserToResizeColumns = false;
            DGSearch.AllowUserToResizeRows = false;
            DGSearch.BackgroundColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5);
            DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DGSearch.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle2;
            DGSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Name_Khedmat_DGSearch, Cde_Khedmat_DGSearch, Shenase_Khedmat, ID_tbl_Khedmat_DGSearch });
            DataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            DataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DGSearch.DefaultCellStyle = DataGridViewCellStyle3;
            DGSearch.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            DGSearch.Location = new System.Drawing.Point(3, 37);
            DGSearch.MultiSelect = false;
            DGSearch.Name = "DGSearch";
            DGSearch.ReadOnly = true;
            DGSearch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            DGSearch.RowHeadersVisible = false;
            DGSearch.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DGSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            DGSearch.Size = new System.Drawing.Size(203, 352);
            DGSearch.TabIndex = 1;
            DGSearch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(DGSearch_CellClick);
            DGSearch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(DGSearch_CellDoubleClick);
            // 
            // Name_Khedmat_DGSearch
            // 
            Name_Khedmat_DGSearch.DataPropertyName = "Name_Khedmat_DGSearch";
            Name_Khedmat_DGSearch.HeaderText = "نام خدمت";
            Name_Khedmat_DGSearch.MaxInputLength = 0;
            Name_Khedmat_DGSearch.Name = "Name_Khedmat_DGSearch";
            Name_Khedmat_DGSearch.ReadOnly = true;
            Name_Khedmat_DGSearch.Width = 130;
            // 
            // Cde_Khedmat_DGSearch
            // 
            Cde_Khedmat_DGSearch.DataPropertyName = "Cde_Khedmat_DGSearch";
            Cde_Khedmat_DGSearch.HeaderText = "کد";
            Cde_Khedmat_DGSearch.Name = "Cde_Khedmat_DGSearch";
            Cde_Khedmat_DGSearch.ReadOnly = true;
            Cde_Khedmat_DGSearch.Width = 90;
            // 
            // Shenase_Khedmat
            // 
            Shenase_Khedmat.DataPropertyName = "Shenase_Khedmat";
            Shenase_Khedmat.HeaderText = "شناسه مالیاتی";
            Shenase_Khedmat.Name = "Shenase_Khedmat";
            Shenase_Khedmat.ReadOnly = true;
            // 
            // ID_tbl_Khedmat_DGSearch
            // 
            ID_tbl_Khedmat_DGSearch.DataPropertyName = "ID_tbl_Khedmat_DGSearch";
            ID_tbl_Khedmat_DGSearch.HeaderText = "آیدی جدول خدمت";
            ID_tbl_Khedmat_DGSearch.Name = "ID_tbl_Khedmat_DGSearch";
            ID_tbl_Khedmat_DGSearch.ReadOnly = true;
            ID_tbl_Khedmat_DGSearch.Visible = false;
            // 
            // labelX1
            // 
            labelX1.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            labelX1.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX1.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            labelX1.Location = new System.Drawing.Point(9, 69);
            labelX1.Name = "labelX1";
            labelX1.SingleLineColor = System.Drawing.Color.Red;
            labelX1.Size = new System.Drawing.Size(984, 1);
            labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            labelX1.TabIndex = 981;
            // 
            // groupPanel1
            // 
            groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            groupPanel1.Controls.Add(T5);
            groupPanel1.Controls.Add(label23);
            groupPanel1.Controls.Add(DGSearch);
            groupPanel1.Controls.Add(btnAdd);
            groupPanel1.Controls.Add(txtSearch);
            groupPanel1.Controls.Add(T2);
            groupPanel1.Controls.Add(L4);
            groupPanel1.Controls.Add(T4);
            groupPanel1.Controls.Add(L7);
            groupPanel1.Controls.Add(T3);
            groupPanel1.Controls.Add(L6);
            groupPanel1.Controls.Add(T1);
            groupPanel1.Controls.Add(L2);
            groupPanel1.Location = new System.Drawing.Point(1005, 10);
            groupPanel1.Name = "groupPanel1";
            groupPanel1.Size = new System.Drawing.Size(219, 544);
            groupPanel1.Style.BackColorGradientAngle = 90;
            groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderBottomWidth = 1;
            groupPanel1.Style.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderLeftWidth = 1;
            groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderRightWidth = 1;
            groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderTopWidth = 1;
            groupPanel1.Style.CornerDiameter = 4;
            groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanel1.TabIndex = 15;
            groupPanel1.Text = "جستجو";
            // 
            // T5
            // 
            T5.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            T5.ForeColor = System.Drawing.Color.Black;
            T5.Location = new System.Drawing.Point(3, 397);
            T5.Name = "T5";
            T5.ReadOnly = true;
            T5.Size = new System.Drawing.Size(129, 20);
            T5.TabIndex = 289;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label23.ForeColor = System.Drawing.Color.Black;
            label23.Location = new System.Drawing.Point(134, 400);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(80, 13);
            label23.TabIndex = 290;
            label23.Text = "شناسه مالیات :";
            // 
            // btnAdd
            // 
            btnAdd.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            btnAdd.ForeColor = System.Drawing.Color.Black;
            btnAdd.Image = (System.Drawing.Image)resources.GetObject("btnAdd.Image");
            btnAdd.Location = new System.Drawing.Point(3, 8);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(24, 24);
            btnAdd.TabIndex = 3;
            btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            btnAdd.MouseHover += new System.EventHandler(btnAdd_MouseHover);
            // 
            // txtSearch
            // 
            txtSearch.ForeColor = System.Drawing.Color.Black;
            txtSearch.Location = new System.Drawing.Point(28, 9);
            txtSearch.Name = "txtSearch";
            txtSearch.Size = new System.Drawing.Size(178, 22);
            txtSearch.TabIndex = 0;
            txtSearch.TextChanged += new System.EventHandler(txtSearch_TextChanged);
            txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(txtSearch_KeyDown);
            // 
            // T2
            // 
            T2.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            T2.ForeColor = System.Drawing.Color.Black;
            T2.Location = new System.Drawing.Point(3, 449);
            T2.Name = "T2";
            T2.ReadOnly = true;
            T2.Size = new System.Drawing.Size(129, 20);
            T2.TabIndex = 8;
            // 
            // L4
            // 
            L4.AutoSize = true;
            L4.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            L4.ForeColor = System.Drawing.Color.Black;
            L4.Location = new System.Drawing.Point(134, 452);
            L4.Name = "L4";
            L4.Size = new System.Drawing.Size(78, 13);
            L4.TabIndex = 288;
            L4.Text = "مالیات/عوارض :";
            // 
            // T4
            // 
            T4.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            T4.ForeColor = System.Drawing.Color.Black;
            T4.Location = new System.Drawing.Point(3, 501);
            T4.Name = "T4";
            T4.ReadOnly = true;
            T4.Size = new System.Drawing.Size(129, 20);
            T4.TabIndex = 11;
            // 
            // L7
            // 
            L7.AutoSize = true;
            L7.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            L7.ForeColor = System.Drawing.Color.Black;
            L7.Location = new System.Drawing.Point(134, 504);
            L7.Name = "L7";
            L7.Size = new System.Drawing.Size(71, 13);
            L7.TabIndex = 287;
            L7.Text = "آ.قیمت خرید :";
            // 
            // T3
            // 
            T3.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            T3.ForeColor = System.Drawing.Color.Black;
            T3.Location = new System.Drawing.Point(3, 475);
            T3.Name = "T3";
            T3.ReadOnly = true;
            T3.Size = new System.Drawing.Size(129, 20);
            T3.TabIndex = 10;
            // 
            // L6
            // 
            L6.AutoSize = true;
            L6.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            L6.ForeColor = System.Drawing.Color.Black;
            L6.Location = new System.Drawing.Point(134, 478);
            L6.Name = "L6";
            L6.Size = new System.Drawing.Size(78, 13);
            L6.TabIndex = 286;
            L6.Text = "آ.قیمت فروش :";
            // 
            // T1
            // 
            T1.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            T1.ForeColor = System.Drawing.Color.Black;
            T1.Location = new System.Drawing.Point(3, 423);
            T1.Name = "T1";
            T1.ReadOnly = true;
            T1.Size = new System.Drawing.Size(129, 20);
            T1.TabIndex = 6;
            // 
            // L2
            // 
            L2.AutoSize = true;
            L2.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            L2.ForeColor = System.Drawing.Color.Black;
            L2.Location = new System.Drawing.Point(134, 426);
            L2.Name = "L2";
            L2.Size = new System.Drawing.Size(35, 13);
            L2.TabIndex = 283;
            L2.Text = "واحد :";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.BackColor = System.Drawing.Color.Transparent;
            label26.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label26.Location = new System.Drawing.Point(911, 426);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(88, 13);
            label26.TabIndex = 990;
            label26.Text = "تخفیف ردیف(%) :";
            // 
            // labelX2
            // 
            labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            labelX2.Location = new System.Drawing.Point(9, 451);
            labelX2.Name = "labelX2";
            labelX2.SingleLineColor = System.Drawing.Color.Red;
            labelX2.Size = new System.Drawing.Size(984, 1);
            labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            labelX2.TabIndex = 988;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(328, 46);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(87, 14);
            label32.TabIndex = 987;
            label32.Text = "ش.عطف سند :";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.BackColor = System.Drawing.Color.Transparent;
            label20.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label20.Location = new System.Drawing.Point(888, 539);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(110, 13);
            label20.TabIndex = 985;
            label20.Text = "جمع فاکتور(به حروف) :";
            // 
            // txtCount_Kol_Mablagh3
            // 
            txtCount_Kol_Mablagh3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtCount_Kol_Mablagh3.Font = new System.Drawing.Font("B Nazanin", 9f, System.Drawing.FontStyle.Bold);
            txtCount_Kol_Mablagh3.ForeColor = System.Drawing.Color.FromArgb(30, 0, 0);
            txtCount_Kol_Mablagh3.Location = new System.Drawing.Point(317, 537);
            txtCount_Kol_Mablagh3.Name = "txtCount_Kol_Mablagh3";
            txtCount_Kol_Mablagh3.ReadOnly = true;
            txtCount_Kol_Mablagh3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtCount_Kol_Mablagh3.Size = new System.Drawing.Size(569, 20);
            txtCount_Kol_Mablagh3.TabIndex = 984;
            txtCount_Kol_Mablagh3.Text = "0";
            // 
            // groupPanel2
            // 
            groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            groupPanel2.Controls.Add(txtJam_Takhfifat);
            groupPanel2.Controls.Add(label8);
            groupPanel2.Controls.Add(label21);
            groupPanel2.Controls.Add(label38);
            groupPanel2.Controls.Add(label36);
            groupPanel2.Controls.Add(label22);
            groupPanel2.Controls.Add(label35);
            groupPanel2.Controls.Add(label37);
            groupPanel2.Controls.Add(txtMablagh_Avarez);
            groupPanel2.Controls.Add(txtMablagh_Maliyat);
            groupPanel2.Controls.Add(txtBagimande);
            groupPanel2.Controls.Add(txtCount_Kol_Mablagh2);
            groupPanel2.Controls.Add(txtMablagh_Koll);
            groupPanel2.Controls.Add(txtHazine_Factor_By_Company);
            groupPanel2.Location = new System.Drawing.Point(6, 460);
            groupPanel2.Name = "groupPanel2";
            groupPanel2.Size = new System.Drawing.Size(296, 150);
            groupPanel2.Style.BackColor = System.Drawing.SystemColors.Control;
            groupPanel2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            groupPanel2.Style.BackColorGradientAngle = 90;
            groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel2.Style.BorderBottomWidth = 1;
            groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel2.Style.BorderLeftWidth = 1;
            groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel2.Style.BorderRightWidth = 1;
            groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel2.Style.BorderTopWidth = 1;
            groupPanel2.Style.CornerDiameter = 4;
            groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupPanel2.TabIndex = 18;
            // 
            // txtJam_Takhfifat
            // 
            txtJam_Takhfifat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtJam_Takhfifat.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtJam_Takhfifat.Location = new System.Drawing.Point(7, 21);
            txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            txtJam_Takhfifat.ReadOnly = true;
            txtJam_Takhfifat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtJam_Takhfifat.Size = new System.Drawing.Size(199, 13);
            txtJam_Takhfifat.TabIndex = 994;
            txtJam_Takhfifat.Text = "0";
            txtJam_Takhfifat.TextChanged += new System.EventHandler(txtJam_Takhfifat_TextChanged);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label8.Location = new System.Drawing.Point(207, 21);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(75, 13);
            label8.TabIndex = 984;
            label8.Text = "جمع تخفیفات :";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.BackColor = System.Drawing.Color.Transparent;
            label21.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label21.Location = new System.Drawing.Point(207, 42);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(77, 13);
            label21.TabIndex = 983;
            label21.Text = "جمع هزینه ها :";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.BackColor = System.Drawing.Color.Transparent;
            label38.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label38.Location = new System.Drawing.Point(207, 1);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(50, 13);
            label38.TabIndex = 982;
            label38.Text = "مبلغ کل :";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.BackColor = System.Drawing.Color.Transparent;
            label36.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label36.Location = new System.Drawing.Point(207, 86);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(46, 13);
            label36.TabIndex = 981;
            label36.Text = "عوارض :";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.BackColor = System.Drawing.Color.Transparent;
            label22.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label22.Location = new System.Drawing.Point(207, 64);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(42, 13);
            label22.TabIndex = 980;
            label22.Text = "مالیات :";
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.BackColor = System.Drawing.Color.Transparent;
            label35.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label35.Location = new System.Drawing.Point(207, 107);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(63, 13);
            label35.TabIndex = 978;
            label35.Text = "جمع فاکتور :";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.BackColor = System.Drawing.Color.Transparent;
            label37.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label37.Location = new System.Drawing.Point(207, 128);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(82, 13);
            label37.TabIndex = 979;
            label37.Text = "باقیمانده فاکتور :";
            // 
            // txtMablagh_Avarez
            // 
            txtMablagh_Avarez.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtMablagh_Avarez.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtMablagh_Avarez.Location = new System.Drawing.Point(8, 86);
            txtMablagh_Avarez.Name = "txtMablagh_Avarez";
            txtMablagh_Avarez.ReadOnly = true;
            txtMablagh_Avarez.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMablagh_Avarez.Size = new System.Drawing.Size(198, 15);
            txtMablagh_Avarez.TabIndex = 718;
            txtMablagh_Avarez.Text = "0";
            txtMablagh_Avarez.TextChanged += new System.EventHandler(txtMablagh_Avarez_TextChanged);
            // 
            // txtMablagh_Maliyat
            // 
            txtMablagh_Maliyat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtMablagh_Maliyat.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtMablagh_Maliyat.Location = new System.Drawing.Point(8, 63);
            txtMablagh_Maliyat.Name = "txtMablagh_Maliyat";
            txtMablagh_Maliyat.ReadOnly = true;
            txtMablagh_Maliyat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMablagh_Maliyat.Size = new System.Drawing.Size(198, 15);
            txtMablagh_Maliyat.TabIndex = 717;
            txtMablagh_Maliyat.Text = "0";
            txtMablagh_Maliyat.TextChanged += new System.EventHandler(txtMablagh_Maliyat_TextChanged);
            // 
            // txtBagimande
            // 
            txtBagimande.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtBagimande.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtBagimande.Location = new System.Drawing.Point(7, 127);
            txtBagimande.Name = "txtBagimande";
            txtBagimande.ReadOnly = true;
            txtBagimande.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtBagimande.Size = new System.Drawing.Size(198, 15);
            txtBagimande.TabIndex = 712;
            txtBagimande.Text = "0";
            txtBagimande.TextChanged += new System.EventHandler(txtBagimande_TextChanged);
            // 
            // txtCount_Kol_Mablagh2
            // 
            txtCount_Kol_Mablagh2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtCount_Kol_Mablagh2.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtCount_Kol_Mablagh2.Location = new System.Drawing.Point(8, 106);
            txtCount_Kol_Mablagh2.Name = "txtCount_Kol_Mablagh2";
            txtCount_Kol_Mablagh2.ReadOnly = true;
            txtCount_Kol_Mablagh2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtCount_Kol_Mablagh2.Size = new System.Drawing.Size(198, 15);
            txtCount_Kol_Mablagh2.TabIndex = 4;
            txtCount_Kol_Mablagh2.Text = "0";
            txtCount_Kol_Mablagh2.TextChanged += new System.EventHandler(txtCount_Kol_Mablagh2_TextChanged);
            // 
            // txtMablagh_Koll
            // 
            txtMablagh_Koll.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtMablagh_Koll.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtMablagh_Koll.Location = new System.Drawing.Point(7, 1);
            txtMablagh_Koll.Name = "txtMablagh_Koll";
            txtMablagh_Koll.ReadOnly = true;
            txtMablagh_Koll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMablagh_Koll.Size = new System.Drawing.Size(199, 13);
            txtMablagh_Koll.TabIndex = 993;
            txtMablagh_Koll.Text = "0";
            txtMablagh_Koll.TextChanged += new System.EventHandler(txtMablagh_Kol_Radif_TextChanged);
            // 
            // txtHazine_Factor_By_Company
            // 
            txtHazine_Factor_By_Company.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtHazine_Factor_By_Company.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtHazine_Factor_By_Company.Location = new System.Drawing.Point(7, 42);
            txtHazine_Factor_By_Company.Name = "txtHazine_Factor_By_Company";
            txtHazine_Factor_By_Company.ReadOnly = true;
            txtHazine_Factor_By_Company.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtHazine_Factor_By_Company.Size = new System.Drawing.Size(199, 13);
            txtHazine_Factor_By_Company.TabIndex = 986;
            txtHazine_Factor_By_Company.Text = "0";
            txtHazine_Factor_By_Company.TextChanged += new System.EventHandler(txtHazine_Factor_By_Company_TextChanged);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label9.ForeColor = System.Drawing.SystemColors.ControlText;
            label9.Location = new System.Drawing.Point(840, 466);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(34, 13);
            label9.TabIndex = 1017;
            label9.Text = "مبلغ :";
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            txtTakhfif_Nagdi_Megdar_Factor.BackColor = System.Drawing.Color.FloralWhite;
            txtTakhfif_Nagdi_Megdar_Factor.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(741, 463);
            txtTakhfif_Nagdi_Megdar_Factor.MaxLength = 23;
            txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            txtTakhfif_Nagdi_Megdar_Factor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtTakhfif_Nagdi_Megdar_Factor.ShortcutsEnabled = false;
            txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(98, 20);
            txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 12;
            txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            txtTakhfif_Nagdi_Megdar_Factor.Click += new System.EventHandler(txtTakhfif_Nagdi_Megdar_Factor_Click);
            txtTakhfif_Nagdi_Megdar_Factor.TextChanged += new System.EventHandler(txtTakhfif_Nagdi_Megdar_Factor_TextChanged);
            txtTakhfif_Nagdi_Megdar_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(txtTakhfif_Nagdi_Megdar_Factor_KeyDown);
            txtTakhfif_Nagdi_Megdar_Factor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtTakhfif_Nagdi_Megdar_Factor_KeyPress);
            txtTakhfif_Nagdi_Megdar_Factor.Leave += new System.EventHandler(txtTakhfif_Nagdi_Megdar_Factor_Leave);
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            txtTakhfif_Nagdi_Darsad_Factor.BackColor = System.Drawing.Color.FloralWhite;
            txtTakhfif_Nagdi_Darsad_Factor.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(874, 463);
            txtTakhfif_Nagdi_Darsad_Factor.MaxLength = 5;
            txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            txtTakhfif_Nagdi_Darsad_Factor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtTakhfif_Nagdi_Darsad_Factor.ShortcutsEnabled = false;
            txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(36, 20);
            txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 11;
            txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
            txtTakhfif_Nagdi_Darsad_Factor.Click += new System.EventHandler(txtTakhfif_Nagdi_Darsad_Factor_Click);
            txtTakhfif_Nagdi_Darsad_Factor.TextChanged += new System.EventHandler(txtTakhfif_Nagdi_Darsad_Factor_TextChanged);
            txtTakhfif_Nagdi_Darsad_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(txtTakhfif_Nagdi_Darsad_Factor_KeyDown);
            txtTakhfif_Nagdi_Darsad_Factor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtTakhfif_Nagdi_Darsad_Factor_KeyPress);
            txtTakhfif_Nagdi_Darsad_Factor.Leave += new System.EventHandler(txtTakhfif_Nagdi_Darsad_Factor_Leave);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = System.Drawing.Color.Transparent;
            label11.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label11.Location = new System.Drawing.Point(909, 466);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(91, 13);
            label11.TabIndex = 716;
            label11.Text = "تخفیف نقدی(%) :";
            // 
            // txtAvarez
            // 
            txtAvarez.BackColor = System.Drawing.Color.FloralWhite;
            txtAvarez.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtAvarez.Location = new System.Drawing.Point(245, 423);
            txtAvarez.MaxLength = 5;
            txtAvarez.Name = "txtAvarez";
            txtAvarez.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtAvarez.ShortcutsEnabled = false;
            txtAvarez.Size = new System.Drawing.Size(35, 20);
            txtAvarez.TabIndex = 10;
            txtAvarez.Text = "0";
            txtAvarez.Click += new System.EventHandler(txtAvarez_Click);
            txtAvarez.KeyDown += new System.Windows.Forms.KeyEventHandler(txtAvarez_KeyDown);
            txtAvarez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAvarez_KeyPress);
            txtAvarez.Leave += new System.EventHandler(txtAvarez_Leave);
            // 
            // txtMaliyat
            // 
            txtMaliyat.BackColor = System.Drawing.Color.FloralWhite;
            txtMaliyat.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtMaliyat.Location = new System.Drawing.Point(371, 423);
            txtMaliyat.MaxLength = 5;
            txtMaliyat.Name = "txtMaliyat";
            txtMaliyat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMaliyat.ShortcutsEnabled = false;
            txtMaliyat.Size = new System.Drawing.Size(35, 20);
            txtMaliyat.TabIndex = 9;
            txtMaliyat.Text = "0";
            txtMaliyat.Click += new System.EventHandler(txtMaliyat_Click);
            txtMaliyat.KeyDown += new System.Windows.Forms.KeyEventHandler(txtMaliyat_KeyDown);
            txtMaliyat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtMaliyat_KeyPress);
            txtMaliyat.Leave += new System.EventHandler(txtMaliyat_Leave);
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            txtTakhfif_Radif_Darsad_Kala.BackColor = System.Drawing.Color.FloralWhite;
            txtTakhfif_Radif_Darsad_Kala.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(874, 423);
            txtTakhfif_Radif_Darsad_Kala.MaxLength = 5;
            txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            txtTakhfif_Radif_Darsad_Kala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtTakhfif_Radif_Darsad_Kala.ShortcutsEnabled = false;
            txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(36, 20);
            txtTakhfif_Radif_Darsad_Kala.TabIndex = 7;
            txtTakhfif_Radif_Darsad_Kala.Text = "0";
            txtTakhfif_Radif_Darsad_Kala.Click += new System.EventHandler(txtTakhfif_Radif_Darsad_Kala_Click);
            txtTakhfif_Radif_Darsad_Kala.TextChanged += new System.EventHandler(txtTakhfif_Radif_Darsad_Kala_TextChanged);
            txtTakhfif_Radif_Darsad_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(txtTakhfif_Radif_Darsad_Kala_KeyDown);
            txtTakhfif_Radif_Darsad_Kala.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtTakhfif_Radif_Darsad_Kala_KeyPress);
            txtTakhfif_Radif_Darsad_Kala.Leave += new System.EventHandler(txtTakhfif_Radif_Darsad_Kala_Leave);
            // 
            // LState
            // 
            LState.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            LState.AutoSize = true;
            LState.Font = new System.Drawing.Font("2  Koodak", 13f, System.Drawing.FontStyle.Bold);
            LState.ForeColor = System.Drawing.Color.Navy;
            LState.Location = new System.Drawing.Point(308, 502);
            LState.Name = "LState";
            LState.Size = new System.Drawing.Size(0, 31);
            LState.TabIndex = 955;
            // 
            // txtAtf_Sanad
            // 
            txtAtf_Sanad.Location = new System.Drawing.Point(254, 41);
            txtAtf_Sanad.Name = "txtAtf_Sanad";
            txtAtf_Sanad.ReadOnly = true;
            txtAtf_Sanad.Size = new System.Drawing.Size(72, 22);
            txtAtf_Sanad.TabIndex = 994;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            txtTakhfif_Radif_Megdar_Kala.BackColor = System.Drawing.Color.FloralWhite;
            txtTakhfif_Radif_Megdar_Kala.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(741, 423);
            txtTakhfif_Radif_Megdar_Kala.MaxLength = 22;
            txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            txtTakhfif_Radif_Megdar_Kala.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtTakhfif_Radif_Megdar_Kala.ShortcutsEnabled = false;
            txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(98, 20);
            txtTakhfif_Radif_Megdar_Kala.TabIndex = 8;
            txtTakhfif_Radif_Megdar_Kala.Text = "0";
            txtTakhfif_Radif_Megdar_Kala.Click += new System.EventHandler(txtTakhfif_Radif_Megdar_Kala_Click);
            txtTakhfif_Radif_Megdar_Kala.TextChanged += new System.EventHandler(txtTakhfif_Radif_Megdar_Kala_TextChanged);
            txtTakhfif_Radif_Megdar_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(txtTakhfif_Radif_Megdar_Kala_KeyDown);
            txtTakhfif_Radif_Megdar_Kala.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtTakhfif_Radif_Megdar_Kala_KeyPress);
            txtTakhfif_Radif_Megdar_Kala.Leave += new System.EventHandler(txtTakhfif_Radif_Megdar_Kala_Leave);
            // 
            // cmbNumber_Factor
            // 
            cmbNumber_Factor.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            cmbNumber_Factor.ForeColor = System.Drawing.Color.Black;
            cmbNumber_Factor.FormattingEnabled = true;
            cmbNumber_Factor.Location = new System.Drawing.Point(430, 13);
            cmbNumber_Factor.MaxLength = 16;
            cmbNumber_Factor.Name = "cmbNumber_Factor";
            cmbNumber_Factor.Size = new System.Drawing.Size(102, 21);
            cmbNumber_Factor.TabIndex = 1;
            cmbNumber_Factor.DropDown += new System.EventHandler(cmbNumber_Factor_DropDown);
            cmbNumber_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbNumber_Factor_KeyDown);
            cmbNumber_Factor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbNumber_Factor_KeyPress);
            // 
            // txtUsername
            // 
            txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtUsername.Enabled = false;
            txtUsername.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtUsername.ForeColor = System.Drawing.Color.FromArgb(0, 64, 64);
            txtUsername.Location = new System.Drawing.Point(6, 39);
            txtUsername.MaxLength = 15;
            txtUsername.Name = "txtUsername";
            txtUsername.ReadOnly = true;
            txtUsername.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtUsername.Size = new System.Drawing.Size(136, 13);
            txtUsername.TabIndex = 950;
            txtUsername.Text = "Admin";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label16.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label16.Location = new System.Drawing.Point(142, 39);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(76, 13);
            label16.TabIndex = 979;
            label16.Text = "کاربر سیستم :";
            // 
            // chkFactor_Controled
            // 
            chkFactor_Controled.AutoSize = true;
            chkFactor_Controled.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            chkFactor_Controled.ForeColor = System.Drawing.Color.Maroon;
            chkFactor_Controled.Location = new System.Drawing.Point(482, 470);
            chkFactor_Controled.Name = "chkFactor_Controled";
            chkFactor_Controled.Size = new System.Drawing.Size(100, 17);
            chkFactor_Controled.TabIndex = 16;
            chkFactor_Controled.Text = "فاکتور کنترل شد";
            chkFactor_Controled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkFactor_Controled.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label29.ForeColor = System.Drawing.Color.Red;
            label29.Location = new System.Drawing.Point(608, 17);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(13, 13);
            label29.TabIndex = 977;
            label29.Text = "*";
            // 
            // txtDate_Factor
            // 
            txtDate_Factor.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtDate_Factor.ForeColor = System.Drawing.Color.Black;
            txtDate_Factor.Location = new System.Drawing.Point(254, 14);
            txtDate_Factor.Mask = "####/##/##";
            txtDate_Factor.Name = "txtDate_Factor";
            txtDate_Factor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            txtDate_Factor.Size = new System.Drawing.Size(72, 20);
            txtDate_Factor.TabIndex = 2;
            txtDate_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDate_Factor_KeyDown);
            // 
            // cmbTarafHesab_Factor
            // 
            cmbTarafHesab_Factor.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            cmbTarafHesab_Factor.ForeColor = System.Drawing.Color.Black;
            cmbTarafHesab_Factor.FormattingEnabled = true;
            cmbTarafHesab_Factor.Location = new System.Drawing.Point(711, 9);
            cmbTarafHesab_Factor.MaxLength = 150;
            cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            cmbTarafHesab_Factor.Size = new System.Drawing.Size(162, 21);
            cmbTarafHesab_Factor.TabIndex = 0;
            cmbTarafHesab_Factor.DropDown += new System.EventHandler(cmbTarafHesab_Factor_DropDown);
            cmbTarafHesab_Factor.TextChanged += new System.EventHandler(cmbTarafHesab_Factor_TextChanged);
            cmbTarafHesab_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbTarafHesab_Factor_KeyDown);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label15.Location = new System.Drawing.Point(328, 17);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(35, 13);
            label15.TabIndex = 967;
            label15.Text = "تاریخ :";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label3.ForeColor = System.Drawing.Color.Maroon;
            label3.Location = new System.Drawing.Point(873, 11);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(70, 13);
            label3.TabIndex = 969;
            label3.Text = "طرف حساب :\r\n";
            // 
            // txtDesc_Factor
            // 
            txtDesc_Factor.Location = new System.Drawing.Point(487, 514);
            txtDesc_Factor.MaxLength = 300;
            txtDesc_Factor.Name = "txtDesc_Factor";
            txtDesc_Factor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtDesc_Factor.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtDesc_Factor.Size = new System.Drawing.Size(423, 22);
            txtDesc_Factor.TabIndex = 13;
            txtDesc_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(txtDesc_Factor_KeyDown);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(911, 517);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(71, 14);
            label2.TabIndex = 965;
            label2.Text = "شرح فاکتور :";
            // 
            // txtMablagh_Khales_Radif
            // 
            txtMablagh_Khales_Radif.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtMablagh_Khales_Radif.Location = new System.Drawing.Point(30, 423);
            txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            txtMablagh_Khales_Radif.ReadOnly = true;
            txtMablagh_Khales_Radif.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtMablagh_Khales_Radif.Size = new System.Drawing.Size(128, 20);
            txtMablagh_Khales_Radif.TabIndex = 957;
            txtMablagh_Khales_Radif.Text = "0";
            txtMablagh_Khales_Radif.TextChanged += new System.EventHandler(txtMablagh_Khales_Radif_TextChanged);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label6.Location = new System.Drawing.Point(595, 426);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(37, 13);
            label6.TabIndex = 964;
            label6.Text = "تعداد :";
            // 
            // DG_F
            // 
            DG_F.AllowUserToAddRows = false;
            DG_F.AllowUserToResizeRows = false;
            DG_F.BackgroundColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            DataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            DG_F.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle6;
            DG_F.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DG_F.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { clmRadif, Name_Khedmat, Cde_Khedmat, Vahede_Name, Tedad, P_F_Khedmat, Fi_Ba_Takh, Mablagh_Kol_Radif, Takhfif_Radif_Megdar_Khedmat, Takhfif_Radif_Darsad_Khedmat, Mablagh_PasAz_Takhfif_Radif, Mablagh_Khales_Radif, Name_TarafHesab_Moj_Rdf, Code_TarafHesab_Moj_Rdf, ID_tbl_TarafHesab_Moj_Rdf, Pors_Dr_Rdf, Pors_Mbg_Rdf, ClmDel, ID_tbl_Khedmat, ID_tblVahede_Kala, MA_Radf_K, Mbg_MA_Radf_K, AV_Radf_K, Mbg_AV_Radf_K, IS_A_M_Khedmat, ID_tbl_F_Aglm_Khed });
            DataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            DataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DG_F.DefaultCellStyle = DataGridViewCellStyle9;
            DG_F.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            DG_F.Location = new System.Drawing.Point(9, 135);
            DG_F.MultiSelect = false;
            DG_F.Name = "DG_F";
            DG_F.RowHeadersVisible = false;
            DataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            DG_F.RowsDefaultCellStyle = DataGridViewCellStyle12;
            DG_F.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DG_F.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            DG_F.Size = new System.Drawing.Size(986, 284);
            DG_F.TabIndex = 6;
            DG_F.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(DG_F_CellClick);
            DG_F.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(DG_F_CellEndEdit);
            DG_F.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(DG_F_CellFormatting);
            DG_F.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(DG_F_CellMouseDoubleClick);
            DG_F.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(DG_F_EditingControlShowing);
            DG_F.KeyDown += new System.Windows.Forms.KeyEventHandler(DG_F_KeyDown);
            // 
            // clmRadif
            // 
            clmRadif.DataPropertyName = "clmRadif";
            clmRadif.HeaderText = "ردیف";
            clmRadif.Name = "clmRadif";
            clmRadif.ReadOnly = true;
            clmRadif.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            clmRadif.Width = 30;
            // 
            // Name_Khedmat
            // 
            Name_Khedmat.DataPropertyName = "Name_Khedmat";
            Name_Khedmat.HeaderText = "نام  خدمت";
            Name_Khedmat.Name = "Name_Khedmat";
            Name_Khedmat.ReadOnly = true;
            Name_Khedmat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            Name_Khedmat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_Khedmat.Width = 160;
            // 
            // Cde_Khedmat
            // 
            Cde_Khedmat.DataPropertyName = "Cde_Khedmat";
            Cde_Khedmat.HeaderText = "کد خدمت";
            Cde_Khedmat.Name = "Cde_Khedmat";
            Cde_Khedmat.ReadOnly = true;
            Cde_Khedmat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Cde_Khedmat.Width = 90;
            // 
            // Vahede_Name
            // 
            Vahede_Name.DataPropertyName = "Vahede_Name";
            Vahede_Name.HeaderText = "واحد سنجش";
            Vahede_Name.Name = "Vahede_Name";
            Vahede_Name.ReadOnly = true;
            Vahede_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Vahede_Name.Width = 120;
            // 
            // Tedad
            // 
            Tedad.DataPropertyName = "Tedad";
            Tedad.HeaderText = "تعداد";
            Tedad.Name = "Tedad";
            Tedad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Tedad.Width = 90;
            // 
            // P_F_Khedmat
            // 
            P_F_Khedmat.DataPropertyName = "P_F_Khedmat";
            P_F_Khedmat.HeaderText = "فی";
            P_F_Khedmat.MaxInputLength = 23;
            P_F_Khedmat.Name = "P_F_Khedmat";
            P_F_Khedmat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            P_F_Khedmat.Width = 105;
            // 
            // Fi_Ba_Takh
            // 
            Fi_Ba_Takh.DataPropertyName = "Fi_Ba_Takh";
            Fi_Ba_Takh.HeaderText = "فی با تخفیف";
            Fi_Ba_Takh.Name = "Fi_Ba_Takh";
            Fi_Ba_Takh.ReadOnly = true;
            Fi_Ba_Takh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Fi_Ba_Takh.Visible = false;
            // 
            // Mablagh_Kol_Radif
            // 
            Mablagh_Kol_Radif.DataPropertyName = "Mablagh_Kol_Radif";
            Mablagh_Kol_Radif.HeaderText = "مبلغ کل";
            Mablagh_Kol_Radif.Name = "Mablagh_Kol_Radif";
            Mablagh_Kol_Radif.ReadOnly = true;
            Mablagh_Kol_Radif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Mablagh_Kol_Radif.Width = 120;
            // 
            // Takhfif_Radif_Megdar_Khedmat
            // 
            Takhfif_Radif_Megdar_Khedmat.DataPropertyName = "Takhfif_Radif_Megdar_Khedmat";
            DataGridViewCellStyle16.BackColor = System.Drawing.Color.WhiteSmoke;
            Takhfif_Radif_Megdar_Khedmat.DefaultCellStyle = DataGridViewCellStyle16;
            Takhfif_Radif_Megdar_Khedmat.HeaderText = "تخفیف (مقدار)";
            Takhfif_Radif_Megdar_Khedmat.MaxInputLength = 23;
            Takhfif_Radif_Megdar_Khedmat.Name = "Takhfif_Radif_Megdar_Khedmat";
            Takhfif_Radif_Megdar_Khedmat.ReadOnly = true;
            Takhfif_Radif_Megdar_Khedmat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Takhfif_Radif_Megdar_Khedmat.Visible = false;
            Takhfif_Radif_Megdar_Khedmat.Width = 70;
            // 
            // Takhfif_Radif_Darsad_Khedmat
            // 
            Takhfif_Radif_Darsad_Khedmat.DataPropertyName = "Takhfif_Radif_Darsad_Khedmat";
            Takhfif_Radif_Darsad_Khedmat.HeaderText = "تخفیف (درصد)";
            Takhfif_Radif_Darsad_Khedmat.MaxInputLength = 2;
            Takhfif_Radif_Darsad_Khedmat.Name = "Takhfif_Radif_Darsad_Khedmat";
            Takhfif_Radif_Darsad_Khedmat.ReadOnly = true;
            Takhfif_Radif_Darsad_Khedmat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Takhfif_Radif_Darsad_Khedmat.Visible = false;
            Takhfif_Radif_Darsad_Khedmat.Width = 45;
            // 
            // Mablagh_PasAz_Takhfif_Radif
            // 
            Mablagh_PasAz_Takhfif_Radif.DataPropertyName = "Mablagh_PasAz_Takhfif_Radif";
            Mablagh_PasAz_Takhfif_Radif.HeaderText = "مبلغ پس از تخفیف";
            Mablagh_PasAz_Takhfif_Radif.Name = "Mablagh_PasAz_Takhfif_Radif";
            Mablagh_PasAz_Takhfif_Radif.ReadOnly = true;
            Mablagh_PasAz_Takhfif_Radif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Mablagh_Khales_Radif
            // 
            Mablagh_Khales_Radif.DataPropertyName = "Mablagh_Khales_Radif";
            Mablagh_Khales_Radif.HeaderText = "مبلغ ناخالص";
            Mablagh_Khales_Radif.Name = "Mablagh_Khales_Radif";
            Mablagh_Khales_Radif.ReadOnly = true;
            Mablagh_Khales_Radif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Mablagh_Khales_Radif.Width = 125;
            // 
            // Name_TarafHesab_Moj_Rdf
            // 
            Name_TarafHesab_Moj_Rdf.DataPropertyName = "Name_TarafHesab_Moj_Rdf";
            Name_TarafHesab_Moj_Rdf.HeaderText = "نام مجری خدمت";
            Name_TarafHesab_Moj_Rdf.Name = "Name_TarafHesab_Moj_Rdf";
            Name_TarafHesab_Moj_Rdf.ReadOnly = true;
            Name_TarafHesab_Moj_Rdf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            Name_TarafHesab_Moj_Rdf.Width = 130;
            // 
            // Code_TarafHesab_Moj_Rdf
            // 
            Code_TarafHesab_Moj_Rdf.DataPropertyName = "Code_TarafHesab_Moj_Rdf";
            Code_TarafHesab_Moj_Rdf.HeaderText = "کد مجری خدمت";
            Code_TarafHesab_Moj_Rdf.Name = "Code_TarafHesab_Moj_Rdf";
            Code_TarafHesab_Moj_Rdf.ReadOnly = true;
            Code_TarafHesab_Moj_Rdf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID_tbl_TarafHesab_Moj_Rdf
            // 
            ID_tbl_TarafHesab_Moj_Rdf.DataPropertyName = "ID_tbl_TarafHesab_Moj_Rdf";
            ID_tbl_TarafHesab_Moj_Rdf.HeaderText = "آیدی جدول مجری خدمت";
            ID_tbl_TarafHesab_Moj_Rdf.Name = "ID_tbl_TarafHesab_Moj_Rdf";
            ID_tbl_TarafHesab_Moj_Rdf.ReadOnly = true;
            ID_tbl_TarafHesab_Moj_Rdf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ID_tbl_TarafHesab_Moj_Rdf.Visible = false;
            // 
            // Pors_Dr_Rdf
            // 
            Pors_Dr_Rdf.DataPropertyName = "Pors_Dr_Rdf";
            Pors_Dr_Rdf.HeaderText = "درصد پورسانت";
            Pors_Dr_Rdf.MaxInputLength = 5;
            Pors_Dr_Rdf.Name = "Pors_Dr_Rdf";
            Pors_Dr_Rdf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Pors_Mbg_Rdf
            // 
            Pors_Mbg_Rdf.DataPropertyName = "Pors_Mbg_Rdf";
            Pors_Mbg_Rdf.HeaderText = "مبلغ پورسانت";
            Pors_Mbg_Rdf.MaxInputLength = 22;
            Pors_Mbg_Rdf.Name = "Pors_Mbg_Rdf";
            Pors_Mbg_Rdf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ClmDel
            // 
            ClmDel.DataPropertyName = "ClmDel";
            ClmDel.HeaderText = "حذف";
            ClmDel.Image = (System.Drawing.Image)resources.GetObject("ClmDel.Image");
            ClmDel.Name = "ClmDel";
            ClmDel.ReadOnly = true;
            ClmDel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            ClmDel.Width = 30;
            // 
            // ID_tbl_Khedmat
            // 
            ID_tbl_Khedmat.DataPropertyName = "ID_tbl_Khedmat";
            ID_tbl_Khedmat.HeaderText = "کد جدول خدمت";
            ID_tbl_Khedmat.Name = "ID_tbl_Khedmat";
            ID_tbl_Khedmat.ReadOnly = true;
            ID_tbl_Khedmat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            ID_tbl_Khedmat.Visible = false;
            // 
            // ID_tblVahede_Kala
            // 
            ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            ID_tblVahede_Kala.HeaderText = "آیدی واحد سنجش";
            ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            ID_tblVahede_Kala.Visible = false;
            // 
            // MA_Radf_K
            // 
            MA_Radf_K.DataPropertyName = "MA_Radf_K";
            MA_Radf_K.HeaderText = "درصد مالیات کالادر ردیف جاری";
            MA_Radf_K.MaxInputLength = 2;
            MA_Radf_K.Name = "MA_Radf_K";
            MA_Radf_K.Visible = false;
            // 
            // Mbg_MA_Radf_K
            // 
            Mbg_MA_Radf_K.DataPropertyName = "Mbg_MA_Radf_K";
            Mbg_MA_Radf_K.HeaderText = "مبلغ مالیات کالادر ردیف جاری";
            Mbg_MA_Radf_K.MaxInputLength = 20;
            Mbg_MA_Radf_K.Name = "Mbg_MA_Radf_K";
            Mbg_MA_Radf_K.Visible = false;
            // 
            // AV_Radf_K
            // 
            AV_Radf_K.DataPropertyName = "AV_Radf_K";
            AV_Radf_K.HeaderText = "درصد عوارض کالادر ردیف جاری";
            AV_Radf_K.MaxInputLength = 2;
            AV_Radf_K.Name = "AV_Radf_K";
            AV_Radf_K.Visible = false;
            // 
            // Mbg_AV_Radf_K
            // 
            Mbg_AV_Radf_K.DataPropertyName = "Mbg_AV_Radf_K";
            Mbg_AV_Radf_K.HeaderText = "مبلغ عوارض کالادر ردیف جاری";
            Mbg_AV_Radf_K.MaxInputLength = 20;
            Mbg_AV_Radf_K.Name = "Mbg_AV_Radf_K";
            Mbg_AV_Radf_K.Visible = false;
            // 
            // IS_A_M_Khedmat
            // 
            IS_A_M_Khedmat.DataPropertyName = "IS_A_M_Khedmat";
            IS_A_M_Khedmat.HeaderText = "خدمت معاف از مالیات و عوارض";
            IS_A_M_Khedmat.Name = "IS_A_M_Khedmat";
            IS_A_M_Khedmat.Visible = false;
            // 
            // ID_tbl_F_Aglm_Khed
            // 
            ID_tbl_F_Aglm_Khed.DataPropertyName = "ID_tbl_F_Aglm_Khed";
            ID_tbl_F_Aglm_Khed.HeaderText = "کد جدول اقلام فاکتور";
            ID_tbl_F_Aglm_Khed.Name = "ID_tbl_F_Aglm_Khed";
            ID_tbl_F_Aglm_Khed.Visible = false;
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewImageColumn1.DataPropertyName = "ClmDel";
            dataGridViewImageColumn1.HeaderText = "حذف";
            dataGridViewImageColumn1.Image = (System.Drawing.Image)resources.GetObject("dataGridViewImageColumn1.Image");
            dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            dataGridViewImageColumn1.ReadOnly = true;
            dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewImageColumn1.Width = 30;
            // 
            // btnEzafat
            // 
            btnEzafat.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            btnEzafat.Image = (System.Drawing.Image)resources.GetObject("btnEzafat.Image");
            btnEzafat.Location = new System.Drawing.Point(316, 464);
            btnEzafat.Name = "btnEzafat";
            btnEzafat.Size = new System.Drawing.Size(159, 34);
            btnEzafat.TabIndex = 17;
            btnEzafat.Text = "اضافات و درآمد";
            btnEzafat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnEzafat.UseVisualStyleBackColor = true;
            btnEzafat.Click += new System.EventHandler(btnEzafat_Click);
            // 
            // pictureDel
            // 
            pictureDel.Image = (System.Drawing.Image)resources.GetObject("pictureDel.Image");
            pictureDel.Location = new System.Drawing.Point(4, 427);
            pictureDel.Name = "pictureDel";
            pictureDel.Size = new System.Drawing.Size(16, 16);
            pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureDel.TabIndex = 966;
            pictureDel.TabStop = false;
            pictureDel.Visible = false;
            // 
            // chkSave_TarafHesab
            // 
            chkSave_TarafHesab.Checked = true;
            chkSave_TarafHesab.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSave_TarafHesab.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            chkSave_TarafHesab.Image = (System.Drawing.Image)resources.GetObject("chkSave_TarafHesab.Image");
            chkSave_TarafHesab.Location = new System.Drawing.Point(645, 2);
            chkSave_TarafHesab.Name = "chkSave_TarafHesab";
            chkSave_TarafHesab.Size = new System.Drawing.Size(55, 43);
            chkSave_TarafHesab.TabIndex = 946;
            chkSave_TarafHesab.Text = "ذخیره";
            chkSave_TarafHesab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            chkSave_TarafHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            chkSave_TarafHesab.MouseHover += new System.EventHandler(chkSave_TarafHesab_MouseHover);
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label12.ForeColor = System.Drawing.Color.Maroon;
            label12.Location = new System.Drawing.Point(840, 426);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(34, 13);
            label12.TabIndex = 1014;
            label12.Text = "مبلغ :";
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.BackColor = System.Drawing.Color.Transparent;
            label31.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label31.Location = new System.Drawing.Point(280, 426);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(90, 13);
            label31.TabIndex = 1016;
            label31.Text = "عوارض ردیف(%) :";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label7.Location = new System.Drawing.Point(407, 426);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(86, 13);
            label7.TabIndex = 1015;
            label7.Text = "مالیات ردیف(%) :";
            // 
            // txtKol_Tedad
            // 
            txtKol_Tedad.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtKol_Tedad.Location = new System.Drawing.Point(512, 423);
            txtKol_Tedad.Name = "txtKol_Tedad";
            txtKol_Tedad.ReadOnly = true;
            txtKol_Tedad.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtKol_Tedad.Size = new System.Drawing.Size(83, 20);
            txtKol_Tedad.TabIndex = 1020;
            txtKol_Tedad.Text = "0";
            // 
            // txtID_tbl_TarafHesab_Moj
            // 
            txtID_tbl_TarafHesab_Moj.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            txtID_tbl_TarafHesab_Moj.Location = new System.Drawing.Point(587, 81);
            txtID_tbl_TarafHesab_Moj.Name = "txtID_tbl_TarafHesab_Moj";
            txtID_tbl_TarafHesab_Moj.ReadOnly = true;
            txtID_tbl_TarafHesab_Moj.Size = new System.Drawing.Size(12, 20);
            txtID_tbl_TarafHesab_Moj.TabIndex = 1026;
            txtID_tbl_TarafHesab_Moj.Text = "0";
            txtID_tbl_TarafHesab_Moj.Visible = false;
            // 
            // cmbTarafHesab_Moj
            // 
            cmbTarafHesab_Moj.Enabled = false;
            cmbTarafHesab_Moj.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            cmbTarafHesab_Moj.ForeColor = System.Drawing.Color.Black;
            cmbTarafHesab_Moj.FormattingEnabled = true;
            cmbTarafHesab_Moj.Location = new System.Drawing.Point(410, 81);
            cmbTarafHesab_Moj.MaxLength = 150;
            cmbTarafHesab_Moj.Name = "cmbTarafHesab_Moj";
            cmbTarafHesab_Moj.Size = new System.Drawing.Size(258, 21);
            cmbTarafHesab_Moj.TabIndex = 20;
            cmbTarafHesab_Moj.DropDown += new System.EventHandler(cmbTarafHesab_Moj_DropDown);
            cmbTarafHesab_Moj.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbTarafHesab_Moj_KeyDown);
            cmbTarafHesab_Moj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbTarafHesab_Moj_KeyPress);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label13.ForeColor = System.Drawing.Color.Maroon;
            label13.Location = new System.Drawing.Point(668, 84);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(97, 13);
            label13.TabIndex = 1025;
            label13.Text = "مجری کلی خدمت :";
            // 
            // txtPors_Mbg
            // 
            txtPors_Mbg.Enabled = false;
            txtPors_Mbg.Location = new System.Drawing.Point(410, 110);
            txtPors_Mbg.MaxLength = 19;
            txtPors_Mbg.Name = "txtPors_Mbg";
            txtPors_Mbg.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtPors_Mbg.Cyvivan_TexBoxs_IsDigit = true;
            txtPors_Mbg.Cyvivan_TexBoxs_IsDigit_Float = false;
            txtPors_Mbg.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            txtPors_Mbg.Size = new System.Drawing.Size(122, 22);
            txtPors_Mbg.TabIndex = 22;
            txtPors_Mbg.Text = "0";
            txtPors_Mbg.Leave += new System.EventHandler(txtPors_Mbg_Leave);
            // 
            // txtPors_Drsd
            // 
            txtPors_Drsd.Enabled = false;
            txtPors_Drsd.Location = new System.Drawing.Point(587, 110);
            txtPors_Drsd.MaxLength = 19;
            txtPors_Drsd.Name = "txtPors_Drsd";
            txtPors_Drsd.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            txtPors_Drsd.Cyvivan_TexBoxs_IsDigit = true;
            txtPors_Drsd.Cyvivan_TexBoxs_IsDigit_Float = true;
            txtPors_Drsd.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            txtPors_Drsd.Size = new System.Drawing.Size(81, 22);
            txtPors_Drsd.TabIndex = 21;
            txtPors_Drsd.Text = "0";
            txtPors_Drsd.Leave += new System.EventHandler(txtPors_Drsd_Leave);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label1.ForeColor = System.Drawing.Color.Maroon;
            label1.Location = new System.Drawing.Point(534, 113);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(34, 13);
            label1.TabIndex = 1031;
            label1.Text = "مبلغ :";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.BackColor = System.Drawing.Color.Transparent;
            label18.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label18.ForeColor = System.Drawing.Color.Maroon;
            label18.Location = new System.Drawing.Point(669, 113);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(103, 13);
            label18.TabIndex = 1030;
            label18.Text = "پورسانت مجری(%) :";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = System.Drawing.Color.Transparent;
            label14.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label14.Location = new System.Drawing.Point(159, 426);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(69, 13);
            label14.TabIndex = 1034;
            label14.Text = "مبلغ ناخالص :";
            // 
            // rdo2
            // 
            rdo2.AutoSize = true;
            rdo2.Checked = true;
            rdo2.ForeColor = System.Drawing.Color.Maroon;
            rdo2.Location = new System.Drawing.Point(780, 108);
            rdo2.Name = "rdo2";
            rdo2.Size = new System.Drawing.Size(215, 18);
            rdo2.TabIndex = 3;
            rdo2.TabStop = true;
            rdo2.Text = "محاسبه پورسانت مجری بصورت ردیفی";
            rdo2.UseVisualStyleBackColor = true;
            // 
            // rdo1
            // 
            rdo1.AutoSize = true;
            rdo1.ForeColor = System.Drawing.Color.Maroon;
            rdo1.Location = new System.Drawing.Point(789, 76);
            rdo1.Name = "rdo1";
            rdo1.Size = new System.Drawing.Size(206, 18);
            rdo1.TabIndex = 19;
            rdo1.Text = "محاسبه پورسانت مجری بصورت کلی";
            rdo1.UseVisualStyleBackColor = true;
            rdo1.CheckedChanged += new System.EventHandler(rdo1_CheckedChanged);
            // 
            // txtJam_Porsant
            // 
            txtJam_Porsant.BackColor = System.Drawing.SystemColors.Control;
            txtJam_Porsant.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtJam_Porsant.Location = new System.Drawing.Point(741, 493);
            txtJam_Porsant.MaxLength = 22;
            txtJam_Porsant.Name = "txtJam_Porsant";
            txtJam_Porsant.ReadOnly = true;
            txtJam_Porsant.Cyvivan_TexBoxs_FocusColor = System.Drawing.SystemColors.Control;
            txtJam_Porsant.Cyvivan_TexBoxs_IsDigit = true;
            txtJam_Porsant.Cyvivan_TexBoxs_IsDigit_Float = true;
            txtJam_Porsant.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            txtJam_Porsant.Size = new System.Drawing.Size(98, 15);
            txtJam_Porsant.TabIndex = 1045;
            txtJam_Porsant.Text = "0";
            // 
            // txtPorsant_Bzy
            // 
            txtPorsant_Bzy.BackColor = System.Drawing.SystemColors.Control;
            txtPorsant_Bzy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtPorsant_Bzy.Location = new System.Drawing.Point(487, 494);
            txtPorsant_Bzy.MaxLength = 22;
            txtPorsant_Bzy.Name = "txtPorsant_Bzy";
            txtPorsant_Bzy.ReadOnly = true;
            txtPorsant_Bzy.Cyvivan_TexBoxs_FocusColor = System.Drawing.SystemColors.Control;
            txtPorsant_Bzy.Cyvivan_TexBoxs_IsDigit = true;
            txtPorsant_Bzy.Cyvivan_TexBoxs_IsDigit_Float = true;
            txtPorsant_Bzy.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            txtPorsant_Bzy.Size = new System.Drawing.Size(154, 15);
            txtPorsant_Bzy.TabIndex = 1044;
            txtPorsant_Bzy.Text = "0";
            // 
            // lblPorsant_Bzy
            // 
            lblPorsant_Bzy.AutoSize = true;
            lblPorsant_Bzy.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            lblPorsant_Bzy.ForeColor = System.Drawing.Color.Maroon;
            lblPorsant_Bzy.Location = new System.Drawing.Point(643, 495);
            lblPorsant_Bzy.Name = "lblPorsant_Bzy";
            lblPorsant_Bzy.Size = new System.Drawing.Size(88, 13);
            lblPorsant_Bzy.TabIndex = 1043;
            lblPorsant_Bzy.Text = "پورسانت بازاریاب :";
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.BackColor = System.Drawing.Color.Transparent;
            label17.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            label17.ForeColor = System.Drawing.Color.Maroon;
            label17.Location = new System.Drawing.Point(841, 494);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(146, 13);
            label17.TabIndex = 1042;
            label17.Text = "جمع پورسانت مجری ردیف ها :";
            // 
            // txtID_tbl_TarafHesab_Bzy
            // 
            txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(154, 109);
            txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            txtID_tbl_TarafHesab_Bzy.ReadOnly = true;
            txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(10, 22);
            txtID_tbl_TarafHesab_Bzy.TabIndex = 1048;
            txtID_tbl_TarafHesab_Bzy.Text = "0";
            txtID_tbl_TarafHesab_Bzy.Visible = false;
            // 
            // cmbBazaryab
            // 
            cmbBazaryab.ForeColor = System.Drawing.Color.Black;
            cmbBazaryab.FormattingEnabled = true;
            cmbBazaryab.Location = new System.Drawing.Point(9, 109);
            cmbBazaryab.MaxLength = 150;
            cmbBazaryab.Name = "cmbBazaryab";
            cmbBazaryab.Size = new System.Drawing.Size(249, 22);
            cmbBazaryab.TabIndex = 5;
            cmbBazaryab.DropDown += new System.EventHandler(cmbBazaryab_DropDown);
            cmbBazaryab.KeyDown += new System.Windows.Forms.KeyEventHandler(cmbBazaryab_KeyDown);
            cmbBazaryab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cmbBazaryab_KeyPress);
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(260, 111);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(50, 14);
            label40.TabIndex = 1047;
            label40.Text = "بازاریاب :";
            // 
            // txtNumber_Garardad
            // 
            txtNumber_Garardad.Location = new System.Drawing.Point(9, 80);
            txtNumber_Garardad.MaxLength = 50;
            txtNumber_Garardad.Name = "txtNumber_Garardad";
            txtNumber_Garardad.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtNumber_Garardad.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtNumber_Garardad.Size = new System.Drawing.Size(249, 22);
            txtNumber_Garardad.TabIndex = 4;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(259, 83);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(133, 14);
            label10.TabIndex = 1050;
            label10.Text = "شماره قرارداد پیمانکاری :";
            // 
            // txtCoeBranch_TarafHesab
            // 
            txtCoeBranch_TarafHesab.Location = new System.Drawing.Point(430, 41);
            txtCoeBranch_TarafHesab.MaxLength = 15;
            txtCoeBranch_TarafHesab.Name = "txtCoeBranch_TarafHesab";
            txtCoeBranch_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            txtCoeBranch_TarafHesab.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtCoeBranch_TarafHesab.Size = new System.Drawing.Size(102, 22);
            txtCoeBranch_TarafHesab.TabIndex = 1059;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(533, 44);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(118, 14);
            label19.TabIndex = 1060;
            label19.Text = "کد شعبه طرفحساب :";
            // 
            // frmForosh_Khedmat
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1234, 619);
            Controls.Add(txtCoeBranch_TarafHesab);
            Controls.Add(label19);
            Controls.Add(menuSmsEmail);
            Controls.Add(txtNumber_Garardad);
            Controls.Add(label10);
            Controls.Add(txtID_tbl_TarafHesab_Bzy);
            Controls.Add(cmbBazaryab);
            Controls.Add(label40);
            Controls.Add(txtJam_Porsant);
            Controls.Add(txtPorsant_Bzy);
            Controls.Add(lblPorsant_Bzy);
            Controls.Add(label17);
            Controls.Add(LState);
            Controls.Add(rdo2);
            Controls.Add(rdo1);
            Controls.Add(label14);
            Controls.Add(txtPors_Mbg);
            Controls.Add(txtPors_Drsd);
            Controls.Add(label1);
            Controls.Add(label18);
            Controls.Add(txtID_tbl_TarafHesab_Moj);
            Controls.Add(cmbTarafHesab_Moj);
            Controls.Add(label13);
            Controls.Add(label6);
            Controls.Add(txtKol_Tedad);
            Controls.Add(label31);
            Controls.Add(label9);
            Controls.Add(label7);
            Controls.Add(txtTakhfif_Nagdi_Megdar_Factor);
            Controls.Add(label12);
            Controls.Add(txtTakhfif_Nagdi_Darsad_Factor);
            Controls.Add(txtCount_Kol_Mablagh3);
            Controls.Add(txtDev_Code_TarafHesab);
            Controls.Add(label5);
            Controls.Add(label11);
            Controls.Add(tID_tbl_TarafHesab);
            Controls.Add(btnEzafat);
            Controls.Add(txtMablagh_Takhfif_RadifHaye_KalaHa);
            Controls.Add(pictureDel);
            Controls.Add(label28);
            Controls.Add(label24);
            Controls.Add(txtDate_Create);
            Controls.Add(panel3);
            Controls.Add(label4);
            Controls.Add(chkSave_TarafHesab);
            Controls.Add(txtDev_Group_TarafHesab);
            Controls.Add(labelX1);
            Controls.Add(groupPanel1);
            Controls.Add(label26);
            Controls.Add(labelX2);
            Controls.Add(label32);
            Controls.Add(label20);
            Controls.Add(groupPanel2);
            Controls.Add(txtAvarez);
            Controls.Add(txtMaliyat);
            Controls.Add(txtTakhfif_Radif_Darsad_Kala);
            Controls.Add(txtAtf_Sanad);
            Controls.Add(txtTakhfif_Radif_Megdar_Kala);
            Controls.Add(cmbNumber_Factor);
            Controls.Add(txtUsername);
            Controls.Add(label16);
            Controls.Add(chkFactor_Controled);
            Controls.Add(label29);
            Controls.Add(txtDate_Factor);
            Controls.Add(cmbTarafHesab_Factor);
            Controls.Add(label15);
            Controls.Add(label3);
            Controls.Add(txtDesc_Factor);
            Controls.Add(label2);
            Controls.Add(txtMablagh_Khales_Radif);
            Controls.Add(DG_F);
            Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 178);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmForosh_Khedmat";
            RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "فـــروش خــدمـت";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmForosh_Khedmat_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmForosh_Khedmat_FormClosed);
            Load += new System.EventHandler(frmForosh_Khedmat_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmForosh_Khedmat_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            menuSmsEmail.ResumeLayout(false);
            menuSmsEmail.PerformLayout();
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)DGSearch).EndInit();
            groupPanel1.ResumeLayout(false);
            groupPanel1.PerformLayout();
            groupPanel2.ResumeLayout(false);
            groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DG_F).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureDel).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
