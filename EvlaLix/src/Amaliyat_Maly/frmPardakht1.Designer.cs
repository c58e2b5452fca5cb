namespace EvlaLix.Amaliyat_Maly
{
    partial class frmPardakht1
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.MenuStrip menuStrip2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPardakht1));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pictureEdit = new System.Windows.Forms.PictureBox();
            this.chkUse_AvalD = new System.Windows.Forms.CheckBox();
            this.LState = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.btnAdd_Pardakht_Chek = new System.Windows.Forms.Button();
            this.DGChek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGChek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoPersian_V_P_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_DGChek = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_P_Ch1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_D_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Tafsil_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trans_Frm_Old_PCh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtDate_Ras = new System.Windows.Forms.MaskedTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txtDC_Frm_Sandog = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.TDate_Pardakht_Be_Sandog = new System.Windows.Forms.MaskedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TN_R_S = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnAdd_Sandog = new System.Windows.Forms.Button();
            this.cmbSandog = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.T_Mablag_From_S = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnAddHesab1 = new System.Windows.Forms.Button();
            this.btnAdd_Bardasht_Az_Hesab = new System.Windows.Forms.Button();
            this.DGBardasht_Az_Hesab = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablag_PA_H_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbHesab_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CodeHesab_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DC_PA_H_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karmozd_PA_H_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBank_PA_H_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PA_NH_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA_H1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgS = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_dgS = new System.Windows.Forms.DataGridViewImageColumn();
            this.Name_tbl_Self_Hesab_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA_Sayer1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSarfasl1 = new System.Windows.Forms.Button();
            this.btnSarfasl = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDate_PA = new System.Windows.Forms.MaskedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.T_J_PA = new System.Windows.Forms.TextBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.txtMablagh_Horof = new System.Windows.Forms.TextBox();
            this.cmbN_PA1 = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label25 = new System.Windows.Forms.Label();
            this.txtDesc_PA = new DorlaRex.Cyvivan_TexBoxs();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.dgDaryaft_Konandegan = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_dgDaryaft_Konandegan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_Riz_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_HsMt_Riz_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_Riz_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hst_Riz_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_dgDaryaft_Konandegan = new System.Windows.Forms.DataGridViewImageColumn();
            this.Name_tbl_Self_Hesab_Riz_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_Riz_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Riz_PA1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSum_mablagh = new System.Windows.Forms.TextBox();
            this.Trans_Frm_Old_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Daryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel_DgKhrj_Ch = new System.Windows.Forms.DataGridViewImageColumn();
            this.rdoPersian_V_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_S_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_D_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_DgKhrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_DgKhrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Shomare_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRadif_DgKhrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button8 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.T_J_PA_Chek = new System.Windows.Forms.TextBox();
            this.T_J_PA_H = new System.Windows.Forms.TextBox();
            this.T_J_PA_S = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.T_J_PA_Sayer = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.btnAdd_Daryaft_Konandegan = new System.Windows.Forms.Button();
            menuStrip2 = new System.Windows.Forms.MenuStrip();
            menuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGChek)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGBardasht_Az_Hesab)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDaryaft_Konandegan)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip2
            // 
            menuStrip2.AutoSize = false;
            menuStrip2.BackColor = System.Drawing.Color.Transparent;
            menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            menuStrip2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint,
            this.toolStripComboBox2,
            this.toolStripMenuItem9});
            menuStrip2.Location = new System.Drawing.Point(483, 560);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(68, 56);
            menuStrip2.TabIndex = 1055;
            menuStrip2.Text = "menuStrip2";
            // 
            // mnuPrint
            // 
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1,
            this.p2,
            this.p3,
            this.p4});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(62, 53);
            // 
            // p1
            // 
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(155, 22);
            this.p1.Text = "چاپ A4";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(155, 22);
            this.p2.Text = "چاپ A5";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            // 
            // p3
            // 
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(155, 22);
            this.p3.Text = "چاپ A4 ارزی";
            // 
            // p4
            // 
            this.p4.Name = "p4";
            this.p4.Size = new System.Drawing.Size(155, 22);
            this.p4.Text = "چاپ A5 ارزی";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 52);
            this.toolStripComboBox2.Visible = false;
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 52);
            // 
            // pictureDel
            // 
            this.pictureDel.Image = ((System.Drawing.Image)(resources.GetObject("pictureDel.Image")));
            this.pictureDel.Location = new System.Drawing.Point(33, 563);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureDel.TabIndex = 601;
            this.pictureDel.TabStop = false;
            this.pictureDel.Visible = false;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(11, 170);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(920, 1);
            this.label3.TabIndex = 599;
            // 
            // btnNew
            // 
            this.btnNew.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(797, 570);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(97, 50);
            this.btnNew.TabIndex = 7;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(896, 570);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(93, 50);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = " ثبت (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pictureEdit
            // 
            this.pictureEdit.Image = ((System.Drawing.Image)(resources.GetObject("pictureEdit.Image")));
            this.pictureEdit.Location = new System.Drawing.Point(11, 563);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Size = new System.Drawing.Size(16, 16);
            this.pictureEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureEdit.TabIndex = 605;
            this.pictureEdit.TabStop = false;
            this.pictureEdit.Visible = false;
            // 
            // chkUse_AvalD
            // 
            this.chkUse_AvalD.AutoSize = true;
            this.chkUse_AvalD.ForeColor = System.Drawing.Color.Maroon;
            this.chkUse_AvalD.Location = new System.Drawing.Point(294, 10);
            this.chkUse_AvalD.Name = "chkUse_AvalD";
            this.chkUse_AvalD.Size = new System.Drawing.Size(166, 18);
            this.chkUse_AvalD.TabIndex = 3;
            this.chkUse_AvalD.Text = "استفاده در عملیات اول دوره";
            this.chkUse_AvalD.UseVisualStyleBackColor = false;
            this.chkUse_AvalD.CheckedChanged += new System.EventHandler(this.chkUse_AvalD_CheckedChanged);
            this.chkUse_AvalD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkUse_AvalD_KeyDown);
            // 
            // LState
            // 
            this.LState.AutoSize = true;
            this.LState.BackColor = System.Drawing.Color.Transparent;
            this.LState.Font = new System.Drawing.Font("2  Koodak", 13F, System.Drawing.FontStyle.Bold);
            this.LState.ForeColor = System.Drawing.Color.Navy;
            this.LState.Location = new System.Drawing.Point(67, 584);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(0, 31);
            this.LState.TabIndex = 604;
            // 
            // btnBack
            // 
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(391, 570);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(93, 50);
            this.btnBack.TabIndex = 11;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnView
            // 
            this.btnView.Enabled = false;
            this.btnView.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnView.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(620, 570);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(96, 50);
            this.btnView.TabIndex = 9;
            this.btnView.Text = "نمایش سند (F3)";
            this.btnView.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(180, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(77, 14);
            this.label17.TabIndex = 598;
            this.label17.Text = "جمع پرداخت :";
            // 
            // btnAdd_Pardakht_Chek
            // 
            this.btnAdd_Pardakht_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Pardakht_Chek.Image")));
            this.btnAdd_Pardakht_Chek.Location = new System.Drawing.Point(873, 6);
            this.btnAdd_Pardakht_Chek.Name = "btnAdd_Pardakht_Chek";
            this.btnAdd_Pardakht_Chek.Size = new System.Drawing.Size(82, 29);
            this.btnAdd_Pardakht_Chek.TabIndex = 0;
            this.btnAdd_Pardakht_Chek.Text = "جدید";
            this.btnAdd_Pardakht_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Pardakht_Chek.UseVisualStyleBackColor = true;
            this.btnAdd_Pardakht_Chek.Click += new System.EventHandler(this.btnAdd_Pardakht_Chek_Click);
            // 
            // DGChek
            // 
            this.DGChek.AllowUserToAddRows = false;
            this.DGChek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGChek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGChek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGChek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGChek,
            this.N_Ch,
            this.Number_Hesab,
            this.M_P_Ch,
            this.Dt_S_P_Ch,
            this.rdoPersian_V_P_Ch,
            this.clmDel_DGChek,
            this.ID_tbl_P_Ch1,
            this.ID_tbl_D_Ch,
            this.ID_tbl_PA1,
            this.Code_Hesab_Sarfasl_Tafsil_Hesab,
            this.Trans_Frm_Old_PCh});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGChek.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGChek.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DGChek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGChek.Location = new System.Drawing.Point(3, 41);
            this.DGChek.MultiSelect = false;
            this.DGChek.Name = "DGChek";
            this.DGChek.ReadOnly = true;
            this.DGChek.RowHeadersVisible = false;
            this.DGChek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGChek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGChek.Size = new System.Drawing.Size(966, 236);
            this.DGChek.TabIndex = 297;
            this.DGChek.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGChek_CellClick);
            this.DGChek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGChek_CellDoubleClick);
            this.DGChek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGChek_CellFormatting);
            // 
            // clmRadif_DGChek
            // 
            this.clmRadif_DGChek.DataPropertyName = "clmRadif_DGChek";
            this.clmRadif_DGChek.Frozen = true;
            this.clmRadif_DGChek.HeaderText = "ردیف";
            this.clmRadif_DGChek.Name = "clmRadif_DGChek";
            this.clmRadif_DGChek.ReadOnly = true;
            this.clmRadif_DGChek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGChek.Width = 40;
            // 
            // N_Ch
            // 
            this.N_Ch.DataPropertyName = "N_Ch";
            this.N_Ch.Frozen = true;
            this.N_Ch.HeaderText = "شماره چک";
            this.N_Ch.MaxInputLength = 300;
            this.N_Ch.Name = "N_Ch";
            this.N_Ch.ReadOnly = true;
            this.N_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.N_Ch.Width = 120;
            // 
            // Number_Hesab
            // 
            this.Number_Hesab.DataPropertyName = "Number_Hesab";
            this.Number_Hesab.Frozen = true;
            this.Number_Hesab.HeaderText = "مشخصات حساب چک";
            this.Number_Hesab.Name = "Number_Hesab";
            this.Number_Hesab.ReadOnly = true;
            this.Number_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Number_Hesab.Width = 350;
            // 
            // M_P_Ch
            // 
            this.M_P_Ch.DataPropertyName = "M_P_Ch";
            this.M_P_Ch.Frozen = true;
            this.M_P_Ch.HeaderText = "مبلغ";
            this.M_P_Ch.Name = "M_P_Ch";
            this.M_P_Ch.ReadOnly = true;
            this.M_P_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.M_P_Ch.Width = 150;
            // 
            // Dt_S_P_Ch
            // 
            this.Dt_S_P_Ch.DataPropertyName = "Dt_S_P_Ch";
            this.Dt_S_P_Ch.Frozen = true;
            this.Dt_S_P_Ch.HeaderText = "تاریخ سررسید";
            this.Dt_S_P_Ch.Name = "Dt_S_P_Ch";
            this.Dt_S_P_Ch.ReadOnly = true;
            this.Dt_S_P_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dt_S_P_Ch.Width = 110;
            // 
            // rdoPersian_V_P_Ch
            // 
            this.rdoPersian_V_P_Ch.DataPropertyName = "rdoPersian_V_P_Ch";
            this.rdoPersian_V_P_Ch.Frozen = true;
            this.rdoPersian_V_P_Ch.HeaderText = "وضعیت";
            this.rdoPersian_V_P_Ch.Name = "rdoPersian_V_P_Ch";
            this.rdoPersian_V_P_Ch.ReadOnly = true;
            this.rdoPersian_V_P_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rdoPersian_V_P_Ch.Width = 135;
            // 
            // clmDel_DGChek
            // 
            this.clmDel_DGChek.DataPropertyName = "clmDel_DGChek";
            this.clmDel_DGChek.Frozen = true;
            this.clmDel_DGChek.HeaderText = "حذف";
            this.clmDel_DGChek.Image = ((System.Drawing.Image)(resources.GetObject("clmDel_DGChek.Image")));
            this.clmDel_DGChek.Name = "clmDel_DGChek";
            this.clmDel_DGChek.ReadOnly = true;
            this.clmDel_DGChek.Width = 40;
            // 
            // ID_tbl_P_Ch1
            // 
            this.ID_tbl_P_Ch1.DataPropertyName = "ID_tbl_P_Ch1";
            this.ID_tbl_P_Ch1.Frozen = true;
            this.ID_tbl_P_Ch1.HeaderText = "کد جدول چک پرداختنی";
            this.ID_tbl_P_Ch1.Name = "ID_tbl_P_Ch1";
            this.ID_tbl_P_Ch1.ReadOnly = true;
            this.ID_tbl_P_Ch1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_P_Ch1.Visible = false;
            // 
            // ID_tbl_D_Ch
            // 
            this.ID_tbl_D_Ch.DataPropertyName = "ID_tbl_D_Ch";
            this.ID_tbl_D_Ch.HeaderText = "کد جدول دسته چک";
            this.ID_tbl_D_Ch.Name = "ID_tbl_D_Ch";
            this.ID_tbl_D_Ch.ReadOnly = true;
            this.ID_tbl_D_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_D_Ch.Visible = false;
            // 
            // ID_tbl_PA1
            // 
            this.ID_tbl_PA1.DataPropertyName = "ID_tbl_PA1";
            this.ID_tbl_PA1.HeaderText = "کد جدول رسید پرداخت";
            this.ID_tbl_PA1.Name = "ID_tbl_PA1";
            this.ID_tbl_PA1.ReadOnly = true;
            this.ID_tbl_PA1.Visible = false;
            // 
            // Code_Hesab_Sarfasl_Tafsil_Hesab
            // 
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.DataPropertyName = "Code_Hesab_Sarfasl_Tafsil_Hesab";
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.HeaderText = "کد سرفصل حساب بانکی";
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.Name = "Code_Hesab_Sarfasl_Tafsil_Hesab";
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.Visible = false;
            // 
            // Trans_Frm_Old_PCh
            // 
            this.Trans_Frm_Old_PCh.DataPropertyName = "Trans_Frm_Old_PCh";
            this.Trans_Frm_Old_PCh.HeaderText = "چک از سال مالی گذشته انتقال یافته است";
            this.Trans_Frm_Old_PCh.Name = "Trans_Frm_Old_PCh";
            this.Trans_Frm_Old_PCh.ReadOnly = true;
            this.Trans_Frm_Old_PCh.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage4.Controls.Add(this.txtDate_Ras);
            this.tabPage4.Controls.Add(this.label48);
            this.tabPage4.Controls.Add(this.btnAdd_Pardakht_Chek);
            this.tabPage4.Controls.Add(this.DGChek);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(972, 280);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "  چک پرداختنی  ";
            // 
            // txtDate_Ras
            // 
            this.txtDate_Ras.ForeColor = System.Drawing.Color.Black;
            this.txtDate_Ras.Location = new System.Drawing.Point(6, 10);
            this.txtDate_Ras.Mask = "####/##/##";
            this.txtDate_Ras.Name = "txtDate_Ras";
            this.txtDate_Ras.ReadOnly = true;
            this.txtDate_Ras.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_Ras.Size = new System.Drawing.Size(78, 22);
            this.txtDate_Ras.TabIndex = 329;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.ForeColor = System.Drawing.Color.Black;
            this.label48.Location = new System.Drawing.Point(84, 47);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(63, 14);
            this.label48.TabIndex = 330;
            this.label48.Text = "تاریخ راس :";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.ItemSize = new System.Drawing.Size(64, 21);
            this.tabControl2.Location = new System.Drawing.Point(11, 182);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.RightToLeftLayout = true;
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(980, 309);
            this.tabControl2.TabIndex = 5;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage6.Controls.Add(this.txtDC_Frm_Sandog);
            this.tabPage6.Controls.Add(this.label22);
            this.tabPage6.Controls.Add(this.TDate_Pardakht_Be_Sandog);
            this.tabPage6.Controls.Add(this.label7);
            this.tabPage6.Controls.Add(this.TN_R_S);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.btnAdd_Sandog);
            this.tabPage6.Controls.Add(this.cmbSandog);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.label42);
            this.tabPage6.Controls.Add(this.T_Mablag_From_S);
            this.tabPage6.Controls.Add(this.label21);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(972, 280);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "  برداشت از صندوق  ";
            // 
            // txtDC_Frm_Sandog
            // 
            this.txtDC_Frm_Sandog.Location = new System.Drawing.Point(386, 155);
            this.txtDC_Frm_Sandog.MaxLength = 200;
            this.txtDC_Frm_Sandog.Name = "txtDC_Frm_Sandog";
            this.txtDC_Frm_Sandog.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDC_Frm_Sandog.Size = new System.Drawing.Size(493, 22);
            this.txtDC_Frm_Sandog.TabIndex = 5;
            this.txtDC_Frm_Sandog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDC_Frm_Sandog_KeyDown);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(882, 158);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(39, 14);
            this.label22.TabIndex = 601;
            this.label22.Text = "شرح :";
            // 
            // TDate_Pardakht_Be_Sandog
            // 
            this.TDate_Pardakht_Be_Sandog.ForeColor = System.Drawing.Color.Black;
            this.TDate_Pardakht_Be_Sandog.Location = new System.Drawing.Point(703, 118);
            this.TDate_Pardakht_Be_Sandog.Mask = "####/##/##";
            this.TDate_Pardakht_Be_Sandog.Name = "TDate_Pardakht_Be_Sandog";
            this.TDate_Pardakht_Be_Sandog.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate_Pardakht_Be_Sandog.Size = new System.Drawing.Size(176, 22);
            this.TDate_Pardakht_Be_Sandog.TabIndex = 4;
            this.TDate_Pardakht_Be_Sandog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDate_Pardakht_Be_Sandog_KeyDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(879, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 14);
            this.label7.TabIndex = 597;
            this.label7.Text = "تاریخ :";
            // 
            // TN_R_S
            // 
            this.TN_R_S.Location = new System.Drawing.Point(703, 85);
            this.TN_R_S.MaxLength = 15;
            this.TN_R_S.Name = "TN_R_S";
            this.TN_R_S.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TN_R_S.Size = new System.Drawing.Size(176, 22);
            this.TN_R_S.TabIndex = 3;
            this.TN_R_S.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TN_R_S_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(879, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 14);
            this.label4.TabIndex = 595;
            this.label4.Text = "شماره رسید :";
            // 
            // btnAdd_Sandog
            // 
            this.btnAdd_Sandog.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Sandog.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Sandog.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Sandog.Image")));
            this.btnAdd_Sandog.Location = new System.Drawing.Point(703, 50);
            this.btnAdd_Sandog.Name = "btnAdd_Sandog";
            this.btnAdd_Sandog.Size = new System.Drawing.Size(26, 24);
            this.btnAdd_Sandog.TabIndex = 2;
            this.btnAdd_Sandog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Sandog.UseVisualStyleBackColor = true;
            this.btnAdd_Sandog.Click += new System.EventHandler(this.btnAdd_Sandog_Click);
            // 
            // cmbSandog
            // 
            this.cmbSandog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSandog.FormattingEnabled = true;
            this.cmbSandog.Location = new System.Drawing.Point(732, 51);
            this.cmbSandog.Name = "cmbSandog";
            this.cmbSandog.Size = new System.Drawing.Size(147, 22);
            this.cmbSandog.TabIndex = 1;
            this.cmbSandog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSandog_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(879, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 14);
            this.label11.TabIndex = 533;
            this.label11.Text = "صندوق :";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.Black;
            this.label42.Location = new System.Drawing.Point(879, 22);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(36, 14);
            this.label42.TabIndex = 298;
            this.label42.Text = "مبلغ :";
            // 
            // T_Mablag_From_S
            // 
            this.T_Mablag_From_S.ForeColor = System.Drawing.Color.Black;
            this.T_Mablag_From_S.Location = new System.Drawing.Point(703, 19);
            this.T_Mablag_From_S.MaxLength = 22;
            this.T_Mablag_From_S.Name = "T_Mablag_From_S";
            this.T_Mablag_From_S.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.T_Mablag_From_S.ShortcutsEnabled = false;
            this.T_Mablag_From_S.Size = new System.Drawing.Size(176, 22);
            this.T_Mablag_From_S.TabIndex = 0;
            this.T_Mablag_From_S.Text = "0";
            this.T_Mablag_From_S.TextChanged += new System.EventHandler(this.T_Mablag_From_S_TextChanged);
            this.T_Mablag_From_S.KeyDown += new System.Windows.Forms.KeyEventHandler(this.T_Mablag_From_S_KeyDown);
            this.T_Mablag_From_S.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.T_Mablag_From_S_KeyPress);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(879, 24);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(0, 14);
            this.label21.TabIndex = 180;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage7.Controls.Add(this.btnAddHesab1);
            this.tabPage7.Controls.Add(this.btnAdd_Bardasht_Az_Hesab);
            this.tabPage7.Controls.Add(this.DGBardasht_Az_Hesab);
            this.tabPage7.Location = new System.Drawing.Point(4, 25);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(972, 280);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "  برداشت از حساب  ";
            // 
            // btnAddHesab1
            // 
            this.btnAddHesab1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAddHesab1.ForeColor = System.Drawing.Color.Black;
            this.btnAddHesab1.Image = ((System.Drawing.Image)(resources.GetObject("btnAddHesab1.Image")));
            this.btnAddHesab1.Location = new System.Drawing.Point(12, 6);
            this.btnAddHesab1.Name = "btnAddHesab1";
            this.btnAddHesab1.Size = new System.Drawing.Size(103, 29);
            this.btnAddHesab1.TabIndex = 4;
            this.btnAddHesab1.Text = "تعریف حساب";
            this.btnAddHesab1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddHesab1.UseVisualStyleBackColor = true;
            this.btnAddHesab1.Click += new System.EventHandler(this.btnAddHesab1_Click);
            // 
            // btnAdd_Bardasht_Az_Hesab
            // 
            this.btnAdd_Bardasht_Az_Hesab.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Bardasht_Az_Hesab.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Bardasht_Az_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Bardasht_Az_Hesab.Image")));
            this.btnAdd_Bardasht_Az_Hesab.Location = new System.Drawing.Point(873, 6);
            this.btnAdd_Bardasht_Az_Hesab.Name = "btnAdd_Bardasht_Az_Hesab";
            this.btnAdd_Bardasht_Az_Hesab.Size = new System.Drawing.Size(82, 29);
            this.btnAdd_Bardasht_Az_Hesab.TabIndex = 0;
            this.btnAdd_Bardasht_Az_Hesab.Text = "جدید";
            this.btnAdd_Bardasht_Az_Hesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Bardasht_Az_Hesab.UseVisualStyleBackColor = true;
            this.btnAdd_Bardasht_Az_Hesab.Click += new System.EventHandler(this.btnAdd_Bardasht_Az_Hesab_Click);
            // 
            // DGBardasht_Az_Hesab
            // 
            this.DGBardasht_Az_Hesab.AllowUserToAddRows = false;
            this.DGBardasht_Az_Hesab.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGBardasht_Az_Hesab.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGBardasht_Az_Hesab.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGBardasht_Az_Hesab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGBardasht_Az_Hesab,
            this.Mablag_PA_H_DGBardasht_Az_Hesab,
            this.cmbHesab_DGBardasht_Az_Hesab,
            this.CodeHesab_DGBardasht_Az_Hesab,
            this.DC_PA_H_DGBardasht_Az_Hesab,
            this.Karmozd_PA_H_DGBardasht_Az_Hesab,
            this.DBank_PA_H_DGBardasht_Az_Hesab,
            this.PA_NH_DGBardasht_Az_Hesab,
            this.clmDel_DGBardasht_Az_Hesab,
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab,
            this.ID_tbl_PA_H1});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGBardasht_Az_Hesab.DefaultCellStyle = dataGridViewCellStyle4;
            this.DGBardasht_Az_Hesab.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DGBardasht_Az_Hesab.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGBardasht_Az_Hesab.Location = new System.Drawing.Point(0, 41);
            this.DGBardasht_Az_Hesab.MultiSelect = false;
            this.DGBardasht_Az_Hesab.Name = "DGBardasht_Az_Hesab";
            this.DGBardasht_Az_Hesab.RowHeadersVisible = false;
            this.DGBardasht_Az_Hesab.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGBardasht_Az_Hesab.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGBardasht_Az_Hesab.Size = new System.Drawing.Size(972, 239);
            this.DGBardasht_Az_Hesab.TabIndex = 1;
            this.DGBardasht_Az_Hesab.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGBardasht_Az_Hesab_CellClick);
            this.DGBardasht_Az_Hesab.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGBardasht_Az_Hesab_CellEndEdit);
            this.DGBardasht_Az_Hesab.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGBardasht_Az_Hesab_CellFormatting);
            this.DGBardasht_Az_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DGBardasht_Az_Hesab_KeyDown);
            // 
            // clmRadif_DGBardasht_Az_Hesab
            // 
            this.clmRadif_DGBardasht_Az_Hesab.DataPropertyName = "clmRadif_DGBardasht_Az_Hesab";
            this.clmRadif_DGBardasht_Az_Hesab.Frozen = true;
            this.clmRadif_DGBardasht_Az_Hesab.HeaderText = "ردیف";
            this.clmRadif_DGBardasht_Az_Hesab.Name = "clmRadif_DGBardasht_Az_Hesab";
            this.clmRadif_DGBardasht_Az_Hesab.ReadOnly = true;
            this.clmRadif_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGBardasht_Az_Hesab.Width = 40;
            // 
            // Mablag_PA_H_DGBardasht_Az_Hesab
            // 
            this.Mablag_PA_H_DGBardasht_Az_Hesab.DataPropertyName = "Mablag_PA_H_DGBardasht_Az_Hesab";
            this.Mablag_PA_H_DGBardasht_Az_Hesab.Frozen = true;
            this.Mablag_PA_H_DGBardasht_Az_Hesab.HeaderText = "مبلغ";
            this.Mablag_PA_H_DGBardasht_Az_Hesab.MaxInputLength = 21;
            this.Mablag_PA_H_DGBardasht_Az_Hesab.Name = "Mablag_PA_H_DGBardasht_Az_Hesab";
            this.Mablag_PA_H_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mablag_PA_H_DGBardasht_Az_Hesab.Width = 120;
            // 
            // cmbHesab_DGBardasht_Az_Hesab
            // 
            this.cmbHesab_DGBardasht_Az_Hesab.DataPropertyName = "cmbHesab_DGBardasht_Az_Hesab";
            this.cmbHesab_DGBardasht_Az_Hesab.Frozen = true;
            this.cmbHesab_DGBardasht_Az_Hesab.HeaderText = "بانک ارسال کننده";
            this.cmbHesab_DGBardasht_Az_Hesab.Name = "cmbHesab_DGBardasht_Az_Hesab";
            this.cmbHesab_DGBardasht_Az_Hesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbHesab_DGBardasht_Az_Hesab.Width = 240;
            // 
            // CodeHesab_DGBardasht_Az_Hesab
            // 
            this.CodeHesab_DGBardasht_Az_Hesab.DataPropertyName = "CodeHesab_DGBardasht_Az_Hesab";
            this.CodeHesab_DGBardasht_Az_Hesab.HeaderText = "کد سرفصل بانک";
            this.CodeHesab_DGBardasht_Az_Hesab.Name = "CodeHesab_DGBardasht_Az_Hesab";
            this.CodeHesab_DGBardasht_Az_Hesab.ReadOnly = true;
            this.CodeHesab_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeHesab_DGBardasht_Az_Hesab.Width = 110;
            // 
            // DC_PA_H_DGBardasht_Az_Hesab
            // 
            this.DC_PA_H_DGBardasht_Az_Hesab.DataPropertyName = "DC_PA_H_DGBardasht_Az_Hesab";
            this.DC_PA_H_DGBardasht_Az_Hesab.HeaderText = "شرح";
            this.DC_PA_H_DGBardasht_Az_Hesab.Name = "DC_PA_H_DGBardasht_Az_Hesab";
            // 
            // Karmozd_PA_H_DGBardasht_Az_Hesab
            // 
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.DataPropertyName = "Karmozd_PA_H_DGBardasht_Az_Hesab";
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.HeaderText = "مبلغ کارمزد";
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.MaxInputLength = 21;
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.Name = "Karmozd_PA_H_DGBardasht_Az_Hesab";
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Karmozd_PA_H_DGBardasht_Az_Hesab.Width = 90;
            // 
            // DBank_PA_H_DGBardasht_Az_Hesab
            // 
            this.DBank_PA_H_DGBardasht_Az_Hesab.DataPropertyName = "DBank_PA_H_DGBardasht_Az_Hesab";
            this.DBank_PA_H_DGBardasht_Az_Hesab.HeaderText = "بانک دریافت کننده";
            this.DBank_PA_H_DGBardasht_Az_Hesab.MaxInputLength = 100;
            this.DBank_PA_H_DGBardasht_Az_Hesab.Name = "DBank_PA_H_DGBardasht_Az_Hesab";
            this.DBank_PA_H_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DBank_PA_H_DGBardasht_Az_Hesab.Width = 120;
            // 
            // PA_NH_DGBardasht_Az_Hesab
            // 
            this.PA_NH_DGBardasht_Az_Hesab.DataPropertyName = "PA_NH_DGBardasht_Az_Hesab";
            this.PA_NH_DGBardasht_Az_Hesab.HeaderText = "شماره برداشت";
            this.PA_NH_DGBardasht_Az_Hesab.MaxInputLength = 50;
            this.PA_NH_DGBardasht_Az_Hesab.Name = "PA_NH_DGBardasht_Az_Hesab";
            this.PA_NH_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PA_NH_DGBardasht_Az_Hesab.Width = 95;
            // 
            // clmDel_DGBardasht_Az_Hesab
            // 
            this.clmDel_DGBardasht_Az_Hesab.DataPropertyName = "clmDel_DGBardasht_Az_Hesab";
            this.clmDel_DGBardasht_Az_Hesab.HeaderText = "حذف";
            this.clmDel_DGBardasht_Az_Hesab.Image = ((System.Drawing.Image)(resources.GetObject("clmDel_DGBardasht_Az_Hesab.Image")));
            this.clmDel_DGBardasht_Az_Hesab.Name = "clmDel_DGBardasht_Az_Hesab";
            this.clmDel_DGBardasht_Az_Hesab.ReadOnly = true;
            this.clmDel_DGBardasht_Az_Hesab.Width = 40;
            // 
            // ID_tbl_Hesab_DGBardasht_Az_Hesab
            // 
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.DataPropertyName = "ID_tbl_Hesab_DGBardasht_Az_Hesab";
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.HeaderText = "کد حساب بانکی";
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.Name = "ID_tbl_Hesab_DGBardasht_Az_Hesab";
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.ReadOnly = true;
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Hesab_DGBardasht_Az_Hesab.Visible = false;
            // 
            // ID_tbl_PA_H1
            // 
            this.ID_tbl_PA_H1.DataPropertyName = "ID_tbl_PA_H1";
            this.ID_tbl_PA_H1.HeaderText = "کد جدول برداشت از حساب";
            this.ID_tbl_PA_H1.Name = "ID_tbl_PA_H1";
            this.ID_tbl_PA_H1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage1.Controls.Add(this.dgS);
            this.tabPage1.Controls.Add(this.btnSarfasl1);
            this.tabPage1.Controls.Add(this.btnSarfasl);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(972, 280);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "        سایر       ";
            // 
            // dgS
            // 
            this.dgS.AllowUserToAddRows = false;
            this.dgS.AllowUserToResizeRows = false;
            this.dgS.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgS,
            this.Code_HsMt_S2_PA_Sayer,
            this.Name_Hesab_Sarfasl_Moein,
            this.Code_Hst_S2_PA_Sayer,
            this.Name_Hesab_Sarfasl,
            this.Desc_S2_PA_Sayer,
            this.Mblg_S2_PA_Sayer,
            this.clmDel_dgS,
            this.Name_tbl_Self_Hesab_S2_PA_Sayer,
            this.ID_tbl_Self_Hesab_S2_PA_Sayer,
            this.ID_tbl_PA_Sayer1});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgS.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgS.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgS.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgS.Location = new System.Drawing.Point(0, 41);
            this.dgS.MultiSelect = false;
            this.dgS.Name = "dgS";
            this.dgS.RowHeadersVisible = false;
            this.dgS.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgS.Size = new System.Drawing.Size(972, 239);
            this.dgS.StandardTab = true;
            this.dgS.TabIndex = 8;
            this.dgS.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgS_CellClick);
            this.dgS.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgS_CellDoubleClick);
            this.dgS.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgS_CellEndEdit);
            this.dgS.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgS_CellFormatting);
            this.dgS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgS_KeyDown);
            // 
            // clmRadif_dgS
            // 
            this.clmRadif_dgS.DataPropertyName = "clmRadif_dgS";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgS.DefaultCellStyle = dataGridViewCellStyle7;
            this.clmRadif_dgS.HeaderText = "ردیف";
            this.clmRadif_dgS.Name = "clmRadif_dgS";
            this.clmRadif_dgS.ReadOnly = true;
            this.clmRadif_dgS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgS.Width = 40;
            // 
            // Code_HsMt_S2_PA_Sayer
            // 
            this.Code_HsMt_S2_PA_Sayer.DataPropertyName = "Code_HsMt_S2_PA_Sayer";
            this.Code_HsMt_S2_PA_Sayer.HeaderText = "کد معین";
            this.Code_HsMt_S2_PA_Sayer.Name = "Code_HsMt_S2_PA_Sayer";
            this.Code_HsMt_S2_PA_Sayer.ReadOnly = true;
            this.Code_HsMt_S2_PA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsMt_S2_PA_Sayer.Width = 80;
            // 
            // Name_Hesab_Sarfasl_Moein
            // 
            this.Name_Hesab_Sarfasl_Moein.DataPropertyName = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.HeaderText = "نام معین";
            this.Name_Hesab_Sarfasl_Moein.Name = "Name_Hesab_Sarfasl_Moein";
            this.Name_Hesab_Sarfasl_Moein.ReadOnly = true;
            this.Name_Hesab_Sarfasl_Moein.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_Moein.Width = 150;
            // 
            // Code_Hst_S2_PA_Sayer
            // 
            this.Code_Hst_S2_PA_Sayer.DataPropertyName = "Code_Hst_S2_PA_Sayer";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hst_S2_PA_Sayer.DefaultCellStyle = dataGridViewCellStyle8;
            this.Code_Hst_S2_PA_Sayer.HeaderText = "کد تفصیل";
            this.Code_Hst_S2_PA_Sayer.Name = "Code_Hst_S2_PA_Sayer";
            this.Code_Hst_S2_PA_Sayer.ReadOnly = true;
            this.Code_Hst_S2_PA_Sayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hst_S2_PA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hst_S2_PA_Sayer.Width = 90;
            // 
            // Name_Hesab_Sarfasl
            // 
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = "نام تفصیل";
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl.Width = 180;
            // 
            // Desc_S2_PA_Sayer
            // 
            this.Desc_S2_PA_Sayer.DataPropertyName = "Desc_S2_PA_Sayer";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Desc_S2_PA_Sayer.DefaultCellStyle = dataGridViewCellStyle9;
            this.Desc_S2_PA_Sayer.HeaderText = "توضیح";
            this.Desc_S2_PA_Sayer.MaxInputLength = 300;
            this.Desc_S2_PA_Sayer.Name = "Desc_S2_PA_Sayer";
            this.Desc_S2_PA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Desc_S2_PA_Sayer.Width = 255;
            // 
            // Mblg_S2_PA_Sayer
            // 
            this.Mblg_S2_PA_Sayer.DataPropertyName = "Mblg_S2_PA_Sayer";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle10.NullValue = null;
            this.Mblg_S2_PA_Sayer.DefaultCellStyle = dataGridViewCellStyle10;
            this.Mblg_S2_PA_Sayer.HeaderText = "مبلغ";
            this.Mblg_S2_PA_Sayer.MaxInputLength = 21;
            this.Mblg_S2_PA_Sayer.Name = "Mblg_S2_PA_Sayer";
            this.Mblg_S2_PA_Sayer.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Mblg_S2_PA_Sayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mblg_S2_PA_Sayer.Width = 120;
            // 
            // clmDel_dgS
            // 
            this.clmDel_dgS.DataPropertyName = "clmDel_dgS";
            this.clmDel_dgS.HeaderText = "حذف";
            this.clmDel_dgS.Image = ((System.Drawing.Image)(resources.GetObject("clmDel_dgS.Image")));
            this.clmDel_dgS.Name = "clmDel_dgS";
            this.clmDel_dgS.ReadOnly = true;
            this.clmDel_dgS.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmDel_dgS.Width = 40;
            // 
            // Name_tbl_Self_Hesab_S2_PA_Sayer
            // 
            this.Name_tbl_Self_Hesab_S2_PA_Sayer.DataPropertyName = "Name_tbl_Self_Hesab_S2_PA_Sayer";
            this.Name_tbl_Self_Hesab_S2_PA_Sayer.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Self_Hesab_S2_PA_Sayer.Name = "Name_tbl_Self_Hesab_S2_PA_Sayer";
            this.Name_tbl_Self_Hesab_S2_PA_Sayer.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_PA_Sayer
            // 
            this.ID_tbl_Self_Hesab_S2_PA_Sayer.DataPropertyName = "ID_tbl_Self_Hesab_S2_PA_Sayer";
            this.ID_tbl_Self_Hesab_S2_PA_Sayer.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Self_Hesab_S2_PA_Sayer.Name = "ID_tbl_Self_Hesab_S2_PA_Sayer";
            this.ID_tbl_Self_Hesab_S2_PA_Sayer.Visible = false;
            // 
            // ID_tbl_PA_Sayer1
            // 
            this.ID_tbl_PA_Sayer1.DataPropertyName = "ID_tbl_PA_Sayer1";
            this.ID_tbl_PA_Sayer1.HeaderText = "آیدی جدول ریز دریافت به سایر";
            this.ID_tbl_PA_Sayer1.Name = "ID_tbl_PA_Sayer1";
            this.ID_tbl_PA_Sayer1.Visible = false;
            // 
            // btnSarfasl1
            // 
            this.btnSarfasl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSarfasl1.ForeColor = System.Drawing.Color.Black;
            this.btnSarfasl1.Image = ((System.Drawing.Image)(resources.GetObject("btnSarfasl1.Image")));
            this.btnSarfasl1.Location = new System.Drawing.Point(3, 6);
            this.btnSarfasl1.Name = "btnSarfasl1";
            this.btnSarfasl1.Size = new System.Drawing.Size(103, 29);
            this.btnSarfasl1.TabIndex = 7;
            this.btnSarfasl1.Text = "تعریف حساب";
            this.btnSarfasl1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSarfasl1.UseVisualStyleBackColor = true;
            this.btnSarfasl1.Click += new System.EventHandler(this.btnSarfasl1_Click);
            // 
            // btnSarfasl
            // 
            this.btnSarfasl.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSarfasl.ForeColor = System.Drawing.Color.Black;
            this.btnSarfasl.Image = ((System.Drawing.Image)(resources.GetObject("btnSarfasl.Image")));
            this.btnSarfasl.Location = new System.Drawing.Point(873, 6);
            this.btnSarfasl.Name = "btnSarfasl";
            this.btnSarfasl.Size = new System.Drawing.Size(82, 29);
            this.btnSarfasl.TabIndex = 6;
            this.btnSarfasl.Text = "جدید";
            this.btnSarfasl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSarfasl.UseVisualStyleBackColor = true;
            this.btnSarfasl.Click += new System.EventHandler(this.btnSarfasl_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(672, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 14);
            this.label16.TabIndex = 596;
            this.label16.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(908, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 14);
            this.label9.TabIndex = 593;
            this.label9.Text = "شرح :";
            // 
            // txtDate_PA
            // 
            this.txtDate_PA.ForeColor = System.Drawing.Color.Black;
            this.txtDate_PA.Location = new System.Drawing.Point(510, 8);
            this.txtDate_PA.Mask = "####/##/##";
            this.txtDate_PA.Name = "txtDate_PA";
            this.txtDate_PA.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_PA.Size = new System.Drawing.Size(81, 22);
            this.txtDate_PA.TabIndex = 2;
            this.txtDate_PA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDate_PA_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(593, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 14);
            this.label5.TabIndex = 592;
            this.label5.Text = "تاریخ پرداخت :";
            // 
            // T_J_PA
            // 
            this.T_J_PA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.T_J_PA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.T_J_PA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA.ForeColor = System.Drawing.Color.Maroon;
            this.T_J_PA.Location = new System.Drawing.Point(18, 10);
            this.T_J_PA.Name = "T_J_PA";
            this.T_J_PA.ReadOnly = true;
            this.T_J_PA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA.Size = new System.Drawing.Size(162, 15);
            this.T_J_PA.TabIndex = 603;
            this.T_J_PA.Text = "0";
            this.T_J_PA.TextChanged += new System.EventHandler(this.T_J_PA_TextChanged);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(722, 570);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(72, 50);
            this.btnDel.TabIndex = 8;
            this.btnDel.Text = "حذف (F4)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(909, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(88, 14);
            this.label19.TabIndex = 637;
            this.label19.Text = "شماره پرداخت :";
            // 
            // txtMablagh_Horof
            // 
            this.txtMablagh_Horof.Location = new System.Drawing.Point(55, 563);
            this.txtMablagh_Horof.MaxLength = 200;
            this.txtMablagh_Horof.Name = "txtMablagh_Horof";
            this.txtMablagh_Horof.ReadOnly = true;
            this.txtMablagh_Horof.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMablagh_Horof.Size = new System.Drawing.Size(18, 22);
            this.txtMablagh_Horof.TabIndex = 12;
            this.txtMablagh_Horof.Visible = false;
            // 
            // cmbN_PA1
            // 
            this.cmbN_PA1.Enabled = false;
            this.cmbN_PA1.FormattingEnabled = true;
            this.cmbN_PA1.Location = new System.Drawing.Point(772, 8);
            this.cmbN_PA1.Name = "cmbN_PA1";
            this.cmbN_PA1.Size = new System.Drawing.Size(136, 22);
            this.cmbN_PA1.TabIndex = 649;
            // 
            // txtID_tbl_S1
            // 
            this.txtID_tbl_S1.BackColor = System.Drawing.Color.White;
            this.txtID_tbl_S1.Location = new System.Drawing.Point(15, 8);
            this.txtID_tbl_S1.MaxLength = 50;
            this.txtID_tbl_S1.Name = "txtID_tbl_S1";
            this.txtID_tbl_S1.ReadOnly = true;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_S1.Size = new System.Drawing.Size(136, 22);
            this.txtID_tbl_S1.TabIndex = 1040;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(152, 11);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(105, 14);
            this.label25.TabIndex = 1039;
            this.label25.Text = "شماره عطف سند :";
            // 
            // txtDesc_PA
            // 
            this.txtDesc_PA.Location = new System.Drawing.Point(294, 141);
            this.txtDesc_PA.Name = "txtDesc_PA";
            this.txtDesc_PA.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDesc_PA.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDesc_PA.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDesc_PA.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDesc_PA.Size = new System.Drawing.Size(614, 22);
            this.txtDesc_PA.TabIndex = 1047;
            this.txtDesc_PA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDesc_PA_KeyDown);
            this.txtDesc_PA.Leave += new System.EventHandler(this.txtDesc_PA_Leave);
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPeyvast.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPeyvast.FlatAppearance.BorderSize = 0;
            this.btnPeyvast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(554, 570);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(64, 50);
            this.btnPeyvast.TabIndex = 1050;
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // 
            // dgDaryaft_Konandegan
            // 
            this.dgDaryaft_Konandegan.AllowUserToAddRows = false;
            this.dgDaryaft_Konandegan.AllowUserToResizeRows = false;
            this.dgDaryaft_Konandegan.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgDaryaft_Konandegan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgDaryaft_Konandegan.ColumnHeadersHeight = 27;
            this.dgDaryaft_Konandegan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgDaryaft_Konandegan,
            this.Code_HsMt_Riz_PA1,
            this.Name_HsMt_Riz_PA1,
            this.Code_Hst_Riz_PA1,
            this.Name_Hst_Riz_PA1,
            this.Mbg,
            this.clmDel_dgDaryaft_Konandegan,
            this.Name_tbl_Self_Hesab_Riz_PA1,
            this.ID_tbl_Self_Hesab_Riz_PA1,
            this.ID_tbl_Riz_PA1});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDaryaft_Konandegan.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgDaryaft_Konandegan.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgDaryaft_Konandegan.Location = new System.Drawing.Point(15, 36);
            this.dgDaryaft_Konandegan.MultiSelect = false;
            this.dgDaryaft_Konandegan.Name = "dgDaryaft_Konandegan";
            this.dgDaryaft_Konandegan.RowHeadersVisible = false;
            this.dgDaryaft_Konandegan.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgDaryaft_Konandegan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgDaryaft_Konandegan.Size = new System.Drawing.Size(893, 101);
            this.dgDaryaft_Konandegan.StandardTab = true;
            this.dgDaryaft_Konandegan.TabIndex = 1051;
            this.dgDaryaft_Konandegan.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDaryaft_Konandegan_CellClick);
            this.dgDaryaft_Konandegan.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDaryaft_Konandegan_CellDoubleClick);
            this.dgDaryaft_Konandegan.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDaryaft_Konandegan_CellEndEdit);
            this.dgDaryaft_Konandegan.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgDaryaft_Konandegan_CellFormatting);
            this.dgDaryaft_Konandegan.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgDaryaft_Konandegan_EditingControlShowing);
            this.dgDaryaft_Konandegan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgDaryaft_Konandegan_KeyDown);
            // 
            // clmRadif_dgDaryaft_Konandegan
            // 
            this.clmRadif_dgDaryaft_Konandegan.DataPropertyName = "clmRadif_dgDaryaft_Konandegan";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgDaryaft_Konandegan.DefaultCellStyle = dataGridViewCellStyle13;
            this.clmRadif_dgDaryaft_Konandegan.HeaderText = "ردیف";
            this.clmRadif_dgDaryaft_Konandegan.Name = "clmRadif_dgDaryaft_Konandegan";
            this.clmRadif_dgDaryaft_Konandegan.ReadOnly = true;
            this.clmRadif_dgDaryaft_Konandegan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgDaryaft_Konandegan.Width = 45;
            // 
            // Code_HsMt_Riz_PA1
            // 
            this.Code_HsMt_Riz_PA1.DataPropertyName = "Code_HsMt_Riz_PA1";
            this.Code_HsMt_Riz_PA1.HeaderText = "کد معین";
            this.Code_HsMt_Riz_PA1.Name = "Code_HsMt_Riz_PA1";
            this.Code_HsMt_Riz_PA1.ReadOnly = true;
            this.Code_HsMt_Riz_PA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Name_HsMt_Riz_PA1
            // 
            this.Name_HsMt_Riz_PA1.DataPropertyName = "Name_HsMt_Riz_PA1";
            this.Name_HsMt_Riz_PA1.HeaderText = "نام معین";
            this.Name_HsMt_Riz_PA1.Name = "Name_HsMt_Riz_PA1";
            this.Name_HsMt_Riz_PA1.ReadOnly = true;
            this.Name_HsMt_Riz_PA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_HsMt_Riz_PA1.Width = 180;
            // 
            // Code_Hst_Riz_PA1
            // 
            this.Code_Hst_Riz_PA1.DataPropertyName = "Code_Hst_Riz_PA1";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hst_Riz_PA1.DefaultCellStyle = dataGridViewCellStyle14;
            this.Code_Hst_Riz_PA1.HeaderText = "کد تفصیل";
            this.Code_Hst_Riz_PA1.Name = "Code_Hst_Riz_PA1";
            this.Code_Hst_Riz_PA1.ReadOnly = true;
            this.Code_Hst_Riz_PA1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hst_Riz_PA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hst_Riz_PA1.Width = 120;
            // 
            // Name_Hst_Riz_PA1
            // 
            this.Name_Hst_Riz_PA1.DataPropertyName = "Name_Hst_Riz_PA1";
            this.Name_Hst_Riz_PA1.HeaderText = "نام تفصیل";
            this.Name_Hst_Riz_PA1.Name = "Name_Hst_Riz_PA1";
            this.Name_Hst_Riz_PA1.ReadOnly = true;
            this.Name_Hst_Riz_PA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hst_Riz_PA1.Width = 270;
            // 
            // Mbg
            // 
            this.Mbg.DataPropertyName = "Mbg";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle15.NullValue = null;
            this.Mbg.DefaultCellStyle = dataGridViewCellStyle15;
            this.Mbg.HeaderText = "مبلغ";
            this.Mbg.MaxInputLength = 21;
            this.Mbg.Name = "Mbg";
            this.Mbg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Mbg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mbg.Width = 120;
            // 
            // clmDel_dgDaryaft_Konandegan
            // 
            this.clmDel_dgDaryaft_Konandegan.DataPropertyName = "clmDel_dgDaryaft_Konandegan";
            this.clmDel_dgDaryaft_Konandegan.HeaderText = "حذف";
            this.clmDel_dgDaryaft_Konandegan.Image = ((System.Drawing.Image)(resources.GetObject("clmDel_dgDaryaft_Konandegan.Image")));
            this.clmDel_dgDaryaft_Konandegan.Name = "clmDel_dgDaryaft_Konandegan";
            this.clmDel_dgDaryaft_Konandegan.ReadOnly = true;
            this.clmDel_dgDaryaft_Konandegan.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmDel_dgDaryaft_Konandegan.Width = 40;
            // 
            // Name_tbl_Self_Hesab_Riz_PA1
            // 
            this.Name_tbl_Self_Hesab_Riz_PA1.DataPropertyName = "Name_tbl_Self_Hesab_Riz_PA1";
            this.Name_tbl_Self_Hesab_Riz_PA1.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Self_Hesab_Riz_PA1.Name = "Name_tbl_Self_Hesab_Riz_PA1";
            this.Name_tbl_Self_Hesab_Riz_PA1.ReadOnly = true;
            this.Name_tbl_Self_Hesab_Riz_PA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_tbl_Self_Hesab_Riz_PA1.Visible = false;
            // 
            // ID_tbl_Self_Hesab_Riz_PA1
            // 
            this.ID_tbl_Self_Hesab_Riz_PA1.DataPropertyName = "ID_tbl_Self_Hesab_Riz_PA1";
            this.ID_tbl_Self_Hesab_Riz_PA1.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Self_Hesab_Riz_PA1.Name = "ID_tbl_Self_Hesab_Riz_PA1";
            this.ID_tbl_Self_Hesab_Riz_PA1.ReadOnly = true;
            this.ID_tbl_Self_Hesab_Riz_PA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Self_Hesab_Riz_PA1.Visible = false;
            // 
            // ID_tbl_Riz_PA1
            // 
            this.ID_tbl_Riz_PA1.DataPropertyName = "ID_tbl_Riz_PA1";
            this.ID_tbl_Riz_PA1.HeaderText = "کد جدول سند حسابداری زیر مجموعه";
            this.ID_tbl_Riz_PA1.Name = "ID_tbl_Riz_PA1";
            this.ID_tbl_Riz_PA1.ReadOnly = true;
            this.ID_tbl_Riz_PA1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID_tbl_Riz_PA1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Riz_PA1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(909, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 14);
            this.label1.TabIndex = 1052;
            this.label1.Text = "دریافت کنندگان :";
            // 
            // txtSum_mablagh
            // 
            this.txtSum_mablagh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSum_mablagh.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSum_mablagh.Location = new System.Drawing.Point(68, 141);
            this.txtSum_mablagh.MaxLength = 200;
            this.txtSum_mablagh.Name = "txtSum_mablagh";
            this.txtSum_mablagh.ReadOnly = true;
            this.txtSum_mablagh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSum_mablagh.Size = new System.Drawing.Size(123, 15);
            this.txtSum_mablagh.TabIndex = 1053;
            this.txtSum_mablagh.Text = "0";
            this.txtSum_mablagh.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Trans_Frm_Old_Khrj_Ch
            // 
            this.Trans_Frm_Old_Khrj_Ch.DataPropertyName = "Trans_Frm_Old_Khrj_Ch";
            this.Trans_Frm_Old_Khrj_Ch.HeaderText = "انتقال از سال قبل";
            this.Trans_Frm_Old_Khrj_Ch.Name = "Trans_Frm_Old_Khrj_Ch";
            this.Trans_Frm_Old_Khrj_Ch.Visible = false;
            // 
            // ID_tbl_Khrj_Ch
            // 
            this.ID_tbl_Khrj_Ch.DataPropertyName = "ID_tbl_Khrj_Ch";
            this.ID_tbl_Khrj_Ch.HeaderText = "آیدی جدول چک های خرج شده";
            this.ID_tbl_Khrj_Ch.Name = "ID_tbl_Khrj_Ch";
            this.ID_tbl_Khrj_Ch.Visible = false;
            // 
            // ID_tbl_Daryaft_Chek
            // 
            this.ID_tbl_Daryaft_Chek.DataPropertyName = "ID_tbl_Daryaft_Chek";
            this.ID_tbl_Daryaft_Chek.HeaderText = "آیدی چک دریافتی";
            this.ID_tbl_Daryaft_Chek.Name = "ID_tbl_Daryaft_Chek";
            this.ID_tbl_Daryaft_Chek.Visible = false;
            // 
            // ID_tbl_DA
            // 
            this.ID_tbl_DA.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA.Frozen = true;
            this.ID_tbl_DA.HeaderText = "شماره دریافت";
            this.ID_tbl_DA.Name = "ID_tbl_DA";
            this.ID_tbl_DA.Visible = false;
            // 
            // clmDel_DgKhrj_Ch
            // 
            this.clmDel_DgKhrj_Ch.DataPropertyName = "clmDel_DgKhrj_Ch";
            this.clmDel_DgKhrj_Ch.Frozen = true;
            this.clmDel_DgKhrj_Ch.HeaderText = "حذف";
            this.clmDel_DgKhrj_Ch.Image = ((System.Drawing.Image)(resources.GetObject("clmDel_DgKhrj_Ch.Image")));
            this.clmDel_DgKhrj_Ch.Name = "clmDel_DgKhrj_Ch";
            this.clmDel_DgKhrj_Ch.ReadOnly = true;
            this.clmDel_DgKhrj_Ch.Width = 35;
            // 
            // rdoPersian_V_Khrj_Ch
            // 
            this.rdoPersian_V_Khrj_Ch.DataPropertyName = "rdoPersian_V_Khrj_Ch";
            this.rdoPersian_V_Khrj_Ch.Frozen = true;
            this.rdoPersian_V_Khrj_Ch.HeaderText = "وضعیت";
            this.rdoPersian_V_Khrj_Ch.Name = "rdoPersian_V_Khrj_Ch";
            this.rdoPersian_V_Khrj_Ch.ReadOnly = true;
            this.rdoPersian_V_Khrj_Ch.Width = 125;
            // 
            // Dt_S_Chek
            // 
            this.Dt_S_Chek.DataPropertyName = "Dt_S_Chek";
            this.Dt_S_Chek.Frozen = true;
            this.Dt_S_Chek.HeaderText = "تاریخ سررسید";
            this.Dt_S_Chek.Name = "Dt_S_Chek";
            this.Dt_S_Chek.ReadOnly = true;
            this.Dt_S_Chek.Width = 105;
            // 
            // Dt_D_Chek
            // 
            this.Dt_D_Chek.DataPropertyName = "Dt_D_Chek";
            this.Dt_D_Chek.Frozen = true;
            this.Dt_D_Chek.HeaderText = "تاریخ دریافت";
            this.Dt_D_Chek.Name = "Dt_D_Chek";
            this.Dt_D_Chek.ReadOnly = true;
            this.Dt_D_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dt_D_Chek.Width = 105;
            // 
            // Mablagh_Chek
            // 
            this.Mablagh_Chek.DataPropertyName = "Mablagh_Chek";
            this.Mablagh_Chek.Frozen = true;
            this.Mablagh_Chek.HeaderText = "مبلغ";
            this.Mablagh_Chek.Name = "Mablagh_Chek";
            this.Mablagh_Chek.ReadOnly = true;
            this.Mablagh_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mablagh_Chek.Width = 135;
            // 
            // Code_TarafHesab_DgKhrj_Ch
            // 
            this.Code_TarafHesab_DgKhrj_Ch.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab_DgKhrj_Ch.Frozen = true;
            this.Code_TarafHesab_DgKhrj_Ch.HeaderText = "کد طرفحساب";
            this.Code_TarafHesab_DgKhrj_Ch.Name = "Code_TarafHesab_DgKhrj_Ch";
            this.Code_TarafHesab_DgKhrj_Ch.ReadOnly = true;
            this.Code_TarafHesab_DgKhrj_Ch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_TarafHesab_DgKhrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab_DgKhrj_Ch.Width = 110;
            // 
            // Name_TarafHesab_DgKhrj_Ch
            // 
            this.Name_TarafHesab_DgKhrj_Ch.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab_DgKhrj_Ch.Frozen = true;
            this.Name_TarafHesab_DgKhrj_Ch.HeaderText = "نام طرفحساب";
            this.Name_TarafHesab_DgKhrj_Ch.Name = "Name_TarafHesab_DgKhrj_Ch";
            this.Name_TarafHesab_DgKhrj_Ch.ReadOnly = true;
            this.Name_TarafHesab_DgKhrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_DgKhrj_Ch.Width = 190;
            // 
            // Shomare_Chek
            // 
            this.Shomare_Chek.DataPropertyName = "Shomare_Chek";
            this.Shomare_Chek.Frozen = true;
            this.Shomare_Chek.HeaderText = "شماره چک";
            this.Shomare_Chek.Name = "Shomare_Chek";
            this.Shomare_Chek.ReadOnly = true;
            this.Shomare_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Shomare_Chek.Width = 110;
            // 
            // clmRadif_DgKhrj_Ch
            // 
            this.clmRadif_DgKhrj_Ch.DataPropertyName = "clmRadif_DgKhrj_Ch";
            this.clmRadif_DgKhrj_Ch.Frozen = true;
            this.clmRadif_DgKhrj_Ch.HeaderText = "ردیف";
            this.clmRadif_DgKhrj_Ch.Name = "clmRadif_DgKhrj_Ch";
            this.clmRadif_DgKhrj_Ch.ReadOnly = true;
            this.clmRadif_DgKhrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DgKhrj_Ch.Width = 35;
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(1078, 4);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(17, 17);
            this.button8.TabIndex = 540;
            this.button8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button8.UseVisualStyleBackColor = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(822, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(136, 14);
            this.label13.TabIndex = 531;
            this.label13.Text = "جمع چک های پرداختنی :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(479, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(131, 14);
            this.label12.TabIndex = 542;
            this.label12.Text = "جمع برداشت از حساب :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(822, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(131, 14);
            this.label15.TabIndex = 544;
            this.label15.Text = "جمع برداشت از صندوق :";
            // 
            // T_J_PA_Chek
            // 
            this.T_J_PA_Chek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.T_J_PA_Chek.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA_Chek.Location = new System.Drawing.Point(647, 7);
            this.T_J_PA_Chek.MaxLength = 200;
            this.T_J_PA_Chek.Name = "T_J_PA_Chek";
            this.T_J_PA_Chek.ReadOnly = true;
            this.T_J_PA_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA_Chek.Size = new System.Drawing.Size(175, 15);
            this.T_J_PA_Chek.TabIndex = 576;
            this.T_J_PA_Chek.Text = "0";
            this.T_J_PA_Chek.TextChanged += new System.EventHandler(this.T_J_PA_Chek_TextChanged);
            // 
            // T_J_PA_H
            // 
            this.T_J_PA_H.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.T_J_PA_H.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA_H.Location = new System.Drawing.Point(314, 7);
            this.T_J_PA_H.MaxLength = 200;
            this.T_J_PA_H.Name = "T_J_PA_H";
            this.T_J_PA_H.ReadOnly = true;
            this.T_J_PA_H.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA_H.Size = new System.Drawing.Size(166, 15);
            this.T_J_PA_H.TabIndex = 577;
            this.T_J_PA_H.Text = "0";
            this.T_J_PA_H.TextChanged += new System.EventHandler(this.T_J_PA_H_TextChanged);
            // 
            // T_J_PA_S
            // 
            this.T_J_PA_S.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.T_J_PA_S.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA_S.Location = new System.Drawing.Point(647, 35);
            this.T_J_PA_S.MaxLength = 200;
            this.T_J_PA_S.Name = "T_J_PA_S";
            this.T_J_PA_S.ReadOnly = true;
            this.T_J_PA_S.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA_S.Size = new System.Drawing.Size(175, 15);
            this.T_J_PA_S.TabIndex = 578;
            this.T_J_PA_S.Text = "0";
            this.T_J_PA_S.TextChanged += new System.EventHandler(this.T_J_PA_S_TextChanged);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.ForeColor = System.Drawing.Color.Maroon;
            this.label6.Location = new System.Drawing.Point(637, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1, 55);
            this.label6.TabIndex = 580;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label20.Location = new System.Drawing.Point(479, 35);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 14);
            this.label20.TabIndex = 583;
            this.label20.Text = "جمع سایر :";
            // 
            // T_J_PA_Sayer
            // 
            this.T_J_PA_Sayer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.T_J_PA_Sayer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T_J_PA_Sayer.ForeColor = System.Drawing.SystemColors.WindowText;
            this.T_J_PA_Sayer.Location = new System.Drawing.Point(297, 35);
            this.T_J_PA_Sayer.MaxLength = 200;
            this.T_J_PA_Sayer.Name = "T_J_PA_Sayer";
            this.T_J_PA_Sayer.ReadOnly = true;
            this.T_J_PA_Sayer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_J_PA_Sayer.Size = new System.Drawing.Size(183, 15);
            this.T_J_PA_Sayer.TabIndex = 584;
            this.T_J_PA_Sayer.Text = "0";
            this.T_J_PA_Sayer.TextChanged += new System.EventHandler(this.T_J_PA_Sayer_TextChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.T_J_PA_Sayer);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.T_J_PA_S);
            this.panel3.Controls.Add(this.T_J_PA_H);
            this.panel3.Controls.Add(this.T_J_PA_Chek);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.T_J_PA);
            this.panel3.Location = new System.Drawing.Point(15, 497);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(977, 60);
            this.panel3.TabIndex = 602;
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label18.ForeColor = System.Drawing.Color.Maroon;
            this.label18.Location = new System.Drawing.Point(263, 3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(1, 55);
            this.label18.TabIndex = 581;
            // 
            // btnAdd_Daryaft_Konandegan
            // 
            this.btnAdd_Daryaft_Konandegan.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Daryaft_Konandegan.Image")));
            this.btnAdd_Daryaft_Konandegan.Location = new System.Drawing.Point(910, 62);
            this.btnAdd_Daryaft_Konandegan.Name = "btnAdd_Daryaft_Konandegan";
            this.btnAdd_Daryaft_Konandegan.Size = new System.Drawing.Size(21, 75);
            this.btnAdd_Daryaft_Konandegan.TabIndex = 1054;
            this.btnAdd_Daryaft_Konandegan.UseVisualStyleBackColor = true;
            this.btnAdd_Daryaft_Konandegan.Click += new System.EventHandler(this.btnAdd_Daryaft_Konandegan_Click);
            // 
            // frmPardakht1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 630);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.btnAdd_Daryaft_Konandegan);
            this.Controls.Add(this.txtSum_mablagh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgDaryaft_Konandegan);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.txtDesc_PA);
            this.Controls.Add(this.txtID_tbl_S1);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.cmbN_PA1);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.pictureEdit);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.chkUse_AvalD);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDate_PA);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMablagh_Horof);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPardakht1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " برگه پرداخت گروهی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPardakht1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPardakht1_FormClosed);
            this.Load += new System.EventHandler(this.frmPardakht1_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPardakht1_KeyDown);
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGChek)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGBardasht_Az_Hesab)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDaryaft_Konandegan)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
