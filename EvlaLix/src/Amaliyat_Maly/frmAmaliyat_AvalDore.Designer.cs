namespace EvlaLix.Amaliyat_Maly
{
    partial class frmAmaliyat_AvalDore
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAmaliyat_AvalDore));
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.MaskedTextBox();
            this.btnBack = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.txtJBes_Pchek = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJBed_Pchek = new DorlaRex.Cyvivan_TexBoxs();
            this.DGPardakht_Chek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Moein_Pardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_DGPardakht_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGPardakht_Chek_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGPardakht_Chek_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtJBes_Sandog = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJBed_Sandog = new DorlaRex.Cyvivan_TexBoxs();
            this.DGSandog = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGSandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Tafsil_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Moein_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGSandog_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGSandog_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.txtJBes_Dchek = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJBed_Dchek = new DorlaRex.Cyvivan_TexBoxs();
            this.DGDaryaft_Chek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGDaryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_DGDaryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Moein_Daryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_DGDaryaft_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGDaryaft_Chek_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGDaryaft_Chek_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tabb = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtJBes_Hesab = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJBed_Hesab = new DorlaRex.Cyvivan_TexBoxs();
            this.DGBank = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGBank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Tafsil_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Moein_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGBank_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGBank_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtJBes_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJBed_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.DGKala = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGKala_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKala_Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKala_Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKala_Code_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKala_Name_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKala_Kala_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKala_Kala_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKala_ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKala_Avl_ID_tbl_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mogayese_Shode_Ast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtJBes_Moshtary = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJBed_Moshtary = new DorlaRex.Cyvivan_TexBoxs();
            this.DGKharidar = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGKharidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_DGKharidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_DGKharidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKharidar_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKharidar_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_DGKharidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_DGKharidar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.txtJBes_TaminKonande = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJBed_TaminKonande = new DorlaRex.Cyvivan_TexBoxs();
            this.DGTaminKonande = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGTaminKonande = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_DGTaminKonande = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_DGTaminKonande = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGTaminKonande_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGTaminKonande_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_DGTaminKonande = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_DGTaminKonande = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.txtJBes_Karmand = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJBed_Karmand = new DorlaRex.Cyvivan_TexBoxs();
            this.DGKarmand = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGKarmand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_DGKarmand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_DGKarmand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKarmand_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGKarmand_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab_DGKarmand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab_DGKarmand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.txtJBes_Sarmaye = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJBed_Sarmaye = new DorlaRex.Cyvivan_TexBoxs();
            this.DGSarmayeh = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif_DGSarmayeh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Tafsil_SA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl_Moein_SA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab_SA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGSarmayeh_Bedehkar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGSarmayeh_Bestankar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_SA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.txtDate_Create = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtDesc = new DorlaRex.Cyvivan_TexBoxs();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGPardakht_Chek)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSandog)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGDaryaft_Chek)).BeginInit();
            this.Tabb.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGBank)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGKala)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGKharidar)).BeginInit();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGTaminKonande)).BeginInit();
            this.tabPage10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGKarmand)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSarmayeh)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(362, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 14);
            this.label7.TabIndex = 476;
            this.label7.Text = "تاریخ :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(789, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 14);
            this.label5.TabIndex = 472;
            this.label5.Text = "توضیحات :";
            // 
            // txtDate
            // 
            this.txtDate.ForeColor = System.Drawing.Color.Black;
            this.txtDate.Location = new System.Drawing.Point(288, 23);
            this.txtDate.Mask = "####/##/##";
            this.txtDate.Name = "txtDate";
            this.txtDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate.Size = new System.Drawing.Size(72, 22);
            this.txtDate.TabIndex = 1;
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(288, 51);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(115, 30);
            this.btnBack.TabIndex = 5;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage7.Controls.Add(this.txtJBes_Pchek);
            this.tabPage7.Controls.Add(this.txtJBed_Pchek);
            this.tabPage7.Controls.Add(this.DGPardakht_Chek);
            this.tabPage7.Location = new System.Drawing.Point(4, 27);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(883, 385);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = " چک های پرداختنی ";
            // 
            // txtJBes_Pchek
            // 
            this.txtJBes_Pchek.Location = new System.Drawing.Point(17, 358);
            this.txtJBes_Pchek.Name = "txtJBes_Pchek";
            this.txtJBes_Pchek.ReadOnly = true;
            this.txtJBes_Pchek.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBes_Pchek.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBes_Pchek.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBes_Pchek.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBes_Pchek.Size = new System.Drawing.Size(185, 22);
            this.txtJBes_Pchek.TabIndex = 389;
            this.txtJBes_Pchek.Text = "0";
            this.txtJBes_Pchek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJBed_Pchek
            // 
            this.txtJBed_Pchek.Location = new System.Drawing.Point(208, 358);
            this.txtJBed_Pchek.Name = "txtJBed_Pchek";
            this.txtJBed_Pchek.ReadOnly = true;
            this.txtJBed_Pchek.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBed_Pchek.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBed_Pchek.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBed_Pchek.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBed_Pchek.Size = new System.Drawing.Size(185, 22);
            this.txtJBed_Pchek.TabIndex = 388;
            this.txtJBed_Pchek.Text = "0";
            this.txtJBed_Pchek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGPardakht_Chek
            // 
            this.DGPardakht_Chek.AllowUserToAddRows = false;
            this.DGPardakht_Chek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGPardakht_Chek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGPardakht_Chek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGPardakht_Chek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGPardakht_Chek,
            this.Code_Hesab_Sarfasl_DGPardakht_Chek,
            this.Code_Hesab_Sarfasl_Moein_Pardakht_Chek,
            this.Name_Hesab_Sarfasl_DGPardakht_Chek,
            this.DGPardakht_Chek_Bedehkar,
            this.DGPardakht_Chek_Bestankar,
            this.ID_tbl_PA,
            this.Typ_PA});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGPardakht_Chek.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGPardakht_Chek.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGPardakht_Chek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGPardakht_Chek.Location = new System.Drawing.Point(0, 0);
            this.DGPardakht_Chek.MultiSelect = false;
            this.DGPardakht_Chek.Name = "DGPardakht_Chek";
            this.DGPardakht_Chek.ReadOnly = true;
            this.DGPardakht_Chek.RowHeadersVisible = false;
            this.DGPardakht_Chek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGPardakht_Chek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGPardakht_Chek.Size = new System.Drawing.Size(883, 353);
            this.DGPardakht_Chek.TabIndex = 384;
            this.DGPardakht_Chek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGPardakht_Chek_CellDoubleClick);
            this.DGPardakht_Chek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGPardakht_Chek_CellFormatting);
            this.DGPardakht_Chek.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGPardakht_Chek_CellPainting);
            // 
            // clmRadif_DGPardakht_Chek
            // 
            this.clmRadif_DGPardakht_Chek.DataPropertyName = "clmRadif_DGPardakht_Chek";
            this.clmRadif_DGPardakht_Chek.HeaderText = "ردیف";
            this.clmRadif_DGPardakht_Chek.Name = "clmRadif_DGPardakht_Chek";
            this.clmRadif_DGPardakht_Chek.ReadOnly = true;
            this.clmRadif_DGPardakht_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGPardakht_Chek.Width = 45;
            // 
            // Code_Hesab_Sarfasl_DGPardakht_Chek
            // 
            this.Code_Hesab_Sarfasl_DGPardakht_Chek.DataPropertyName = "Code_Hesab_Sarfasl_DGPardakht_Chek";
            this.Code_Hesab_Sarfasl_DGPardakht_Chek.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_DGPardakht_Chek.Name = "Code_Hesab_Sarfasl_DGPardakht_Chek";
            this.Code_Hesab_Sarfasl_DGPardakht_Chek.ReadOnly = true;
            this.Code_Hesab_Sarfasl_DGPardakht_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_DGPardakht_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_DGPardakht_Chek.Width = 150;
            // 
            // Code_Hesab_Sarfasl_Moein_Pardakht_Chek
            // 
            this.Code_Hesab_Sarfasl_Moein_Pardakht_Chek.DataPropertyName = "Code_Hesab_Sarfasl_Moein_Pardakht_Chek";
            this.Code_Hesab_Sarfasl_Moein_Pardakht_Chek.HeaderText = "معین سرفصل انتخاب شده";
            this.Code_Hesab_Sarfasl_Moein_Pardakht_Chek.Name = "Code_Hesab_Sarfasl_Moein_Pardakht_Chek";
            this.Code_Hesab_Sarfasl_Moein_Pardakht_Chek.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Moein_Pardakht_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_Moein_Pardakht_Chek.Visible = false;
            // 
            // Name_Hesab_Sarfasl_DGPardakht_Chek
            // 
            this.Name_Hesab_Sarfasl_DGPardakht_Chek.DataPropertyName = "Name_Hesab_Sarfasl_DGPardakht_Chek";
            this.Name_Hesab_Sarfasl_DGPardakht_Chek.HeaderText = "نام سرفصل";
            this.Name_Hesab_Sarfasl_DGPardakht_Chek.Name = "Name_Hesab_Sarfasl_DGPardakht_Chek";
            this.Name_Hesab_Sarfasl_DGPardakht_Chek.ReadOnly = true;
            this.Name_Hesab_Sarfasl_DGPardakht_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Hesab_Sarfasl_DGPardakht_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_DGPardakht_Chek.Width = 300;
            // 
            // DGPardakht_Chek_Bedehkar
            // 
            this.DGPardakht_Chek_Bedehkar.DataPropertyName = "DGPardakht_Chek_Bedehkar";
            this.DGPardakht_Chek_Bedehkar.HeaderText = "مانده بدهکار";
            this.DGPardakht_Chek_Bedehkar.Name = "DGPardakht_Chek_Bedehkar";
            this.DGPardakht_Chek_Bedehkar.ReadOnly = true;
            this.DGPardakht_Chek_Bedehkar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGPardakht_Chek_Bedehkar.Width = 185;
            // 
            // DGPardakht_Chek_Bestankar
            // 
            this.DGPardakht_Chek_Bestankar.DataPropertyName = "DGPardakht_Chek_Bestankar";
            this.DGPardakht_Chek_Bestankar.HeaderText = "مانده بستانکار";
            this.DGPardakht_Chek_Bestankar.Name = "DGPardakht_Chek_Bestankar";
            this.DGPardakht_Chek_Bestankar.ReadOnly = true;
            this.DGPardakht_Chek_Bestankar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGPardakht_Chek_Bestankar.Width = 185;
            // 
            // ID_tbl_PA
            // 
            this.ID_tbl_PA.DataPropertyName = "ID_tbl_PA";
            this.ID_tbl_PA.HeaderText = "کد جدول چک های پرداختنی";
            this.ID_tbl_PA.Name = "ID_tbl_PA";
            this.ID_tbl_PA.ReadOnly = true;
            this.ID_tbl_PA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_PA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_PA.Visible = false;
            this.ID_tbl_PA.Width = 45;
            // 
            // Typ_PA
            // 
            this.Typ_PA.DataPropertyName = "Typ_PA";
            this.Typ_PA.HeaderText = "نو ع پرداخت چک ازچه کسی";
            this.Typ_PA.Name = "Typ_PA";
            this.Typ_PA.ReadOnly = true;
            this.Typ_PA.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage1.Controls.Add(this.txtJBes_Sandog);
            this.tabPage1.Controls.Add(this.txtJBed_Sandog);
            this.tabPage1.Controls.Add(this.DGSandog);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(883, 385);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "  صندوق ها  ";
            // 
            // txtJBes_Sandog
            // 
            this.txtJBes_Sandog.Location = new System.Drawing.Point(17, 358);
            this.txtJBes_Sandog.Name = "txtJBes_Sandog";
            this.txtJBes_Sandog.ReadOnly = true;
            this.txtJBes_Sandog.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBes_Sandog.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBes_Sandog.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBes_Sandog.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBes_Sandog.Size = new System.Drawing.Size(185, 22);
            this.txtJBes_Sandog.TabIndex = 389;
            this.txtJBes_Sandog.Text = "0";
            this.txtJBes_Sandog.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJBed_Sandog
            // 
            this.txtJBed_Sandog.Location = new System.Drawing.Point(208, 358);
            this.txtJBed_Sandog.Name = "txtJBed_Sandog";
            this.txtJBed_Sandog.ReadOnly = true;
            this.txtJBed_Sandog.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBed_Sandog.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBed_Sandog.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBed_Sandog.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBed_Sandog.Size = new System.Drawing.Size(185, 22);
            this.txtJBed_Sandog.TabIndex = 388;
            this.txtJBed_Sandog.Text = "0";
            this.txtJBed_Sandog.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGSandog
            // 
            this.DGSandog.AllowUserToAddRows = false;
            this.DGSandog.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGSandog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGSandog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSandog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGSandog,
            this.Code_Hesab_Sarfasl_Tafsil_Sandog,
            this.Code_Hesab_Sarfasl_Moein_Sandog,
            this.Name_Sandog,
            this.DGSandog_Bedehkar,
            this.DGSandog_Bestankar,
            this.ID_tbl_Sandog});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGSandog.DefaultCellStyle = dataGridViewCellStyle4;
            this.DGSandog.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGSandog.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGSandog.Location = new System.Drawing.Point(0, 0);
            this.DGSandog.MultiSelect = false;
            this.DGSandog.Name = "DGSandog";
            this.DGSandog.ReadOnly = true;
            this.DGSandog.RowHeadersVisible = false;
            this.DGSandog.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGSandog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGSandog.Size = new System.Drawing.Size(883, 353);
            this.DGSandog.TabIndex = 0;
            this.DGSandog.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGSandog_CellDoubleClick);
            this.DGSandog.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGSandog_CellFormatting);
            // 
            // clmRadif_DGSandog
            // 
            this.clmRadif_DGSandog.DataPropertyName = "clmRadif_DGSandog";
            this.clmRadif_DGSandog.HeaderText = "ردیف";
            this.clmRadif_DGSandog.Name = "clmRadif_DGSandog";
            this.clmRadif_DGSandog.ReadOnly = true;
            this.clmRadif_DGSandog.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGSandog.Width = 45;
            // 
            // Code_Hesab_Sarfasl_Tafsil_Sandog
            // 
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.DataPropertyName = "Code_Hesab_Sarfasl_Tafsil_Sandog";
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.Name = "Code_Hesab_Sarfasl_Tafsil_Sandog";
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_Tafsil_Sandog.Width = 150;
            // 
            // Code_Hesab_Sarfasl_Moein_Sandog
            // 
            this.Code_Hesab_Sarfasl_Moein_Sandog.DataPropertyName = "Code_Hesab_Sarfasl_Moein_Sandog";
            this.Code_Hesab_Sarfasl_Moein_Sandog.HeaderText = "کد معین صندوق";
            this.Code_Hesab_Sarfasl_Moein_Sandog.Name = "Code_Hesab_Sarfasl_Moein_Sandog";
            this.Code_Hesab_Sarfasl_Moein_Sandog.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Moein_Sandog.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_Moein_Sandog.Visible = false;
            // 
            // Name_Sandog
            // 
            this.Name_Sandog.DataPropertyName = "Name_Sandog";
            this.Name_Sandog.HeaderText = "نام سرفصل";
            this.Name_Sandog.Name = "Name_Sandog";
            this.Name_Sandog.ReadOnly = true;
            this.Name_Sandog.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Sandog.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Sandog.Width = 300;
            // 
            // DGSandog_Bedehkar
            // 
            this.DGSandog_Bedehkar.DataPropertyName = "DGSandog_Bedehkar";
            this.DGSandog_Bedehkar.HeaderText = "مانده بدهکار";
            this.DGSandog_Bedehkar.Name = "DGSandog_Bedehkar";
            this.DGSandog_Bedehkar.ReadOnly = true;
            this.DGSandog_Bedehkar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGSandog_Bedehkar.Width = 185;
            // 
            // DGSandog_Bestankar
            // 
            this.DGSandog_Bestankar.DataPropertyName = "DGSandog_Bestankar";
            this.DGSandog_Bestankar.HeaderText = "مانده بستانکار";
            this.DGSandog_Bestankar.Name = "DGSandog_Bestankar";
            this.DGSandog_Bestankar.ReadOnly = true;
            this.DGSandog_Bestankar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGSandog_Bestankar.Width = 185;
            // 
            // ID_tbl_Sandog
            // 
            this.ID_tbl_Sandog.DataPropertyName = "ID_tbl_Sandog";
            this.ID_tbl_Sandog.HeaderText = "کد جدول صندوق";
            this.ID_tbl_Sandog.Name = "ID_tbl_Sandog";
            this.ID_tbl_Sandog.ReadOnly = true;
            this.ID_tbl_Sandog.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_Sandog.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Sandog.Visible = false;
            this.ID_tbl_Sandog.Width = 45;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage6.Controls.Add(this.txtJBes_Dchek);
            this.tabPage6.Controls.Add(this.txtJBed_Dchek);
            this.tabPage6.Controls.Add(this.DGDaryaft_Chek);
            this.tabPage6.Location = new System.Drawing.Point(4, 27);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(883, 385);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = " چک های دریافتنی ";
            // 
            // txtJBes_Dchek
            // 
            this.txtJBes_Dchek.Location = new System.Drawing.Point(17, 358);
            this.txtJBes_Dchek.Name = "txtJBes_Dchek";
            this.txtJBes_Dchek.ReadOnly = true;
            this.txtJBes_Dchek.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBes_Dchek.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBes_Dchek.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBes_Dchek.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBes_Dchek.Size = new System.Drawing.Size(185, 22);
            this.txtJBes_Dchek.TabIndex = 389;
            this.txtJBes_Dchek.Text = "0";
            this.txtJBes_Dchek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJBed_Dchek
            // 
            this.txtJBed_Dchek.Location = new System.Drawing.Point(208, 358);
            this.txtJBed_Dchek.Name = "txtJBed_Dchek";
            this.txtJBed_Dchek.ReadOnly = true;
            this.txtJBed_Dchek.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBed_Dchek.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBed_Dchek.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBed_Dchek.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBed_Dchek.Size = new System.Drawing.Size(185, 22);
            this.txtJBed_Dchek.TabIndex = 388;
            this.txtJBed_Dchek.Text = "0";
            this.txtJBed_Dchek.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGDaryaft_Chek
            // 
            this.DGDaryaft_Chek.AllowUserToAddRows = false;
            this.DGDaryaft_Chek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGDaryaft_Chek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.DGDaryaft_Chek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGDaryaft_Chek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGDaryaft_Chek,
            this.Code_Hesab_Sarfasl_DGDaryaft_Chek,
            this.Code_Hesab_Sarfasl_Moein_Daryaft_Chek,
            this.Name_Hesab_Sarfasl_DGDaryaft_Chek,
            this.DGDaryaft_Chek_Bedehkar,
            this.DGDaryaft_Chek_Bestankar,
            this.ID_tbl_DA,
            this.Typ_DA});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGDaryaft_Chek.DefaultCellStyle = dataGridViewCellStyle6;
            this.DGDaryaft_Chek.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGDaryaft_Chek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGDaryaft_Chek.Location = new System.Drawing.Point(0, 0);
            this.DGDaryaft_Chek.MultiSelect = false;
            this.DGDaryaft_Chek.Name = "DGDaryaft_Chek";
            this.DGDaryaft_Chek.ReadOnly = true;
            this.DGDaryaft_Chek.RowHeadersVisible = false;
            this.DGDaryaft_Chek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGDaryaft_Chek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGDaryaft_Chek.Size = new System.Drawing.Size(883, 353);
            this.DGDaryaft_Chek.TabIndex = 384;
            this.DGDaryaft_Chek.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGDaryaft_Chek_CellDoubleClick);
            this.DGDaryaft_Chek.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGDaryaft_Chek_CellFormatting);
            // 
            // clmRadif_DGDaryaft_Chek
            // 
            this.clmRadif_DGDaryaft_Chek.DataPropertyName = "clmRadif_DGDaryaft_Chek";
            this.clmRadif_DGDaryaft_Chek.HeaderText = "ردیف";
            this.clmRadif_DGDaryaft_Chek.Name = "clmRadif_DGDaryaft_Chek";
            this.clmRadif_DGDaryaft_Chek.ReadOnly = true;
            this.clmRadif_DGDaryaft_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGDaryaft_Chek.Width = 45;
            // 
            // Code_Hesab_Sarfasl_DGDaryaft_Chek
            // 
            this.Code_Hesab_Sarfasl_DGDaryaft_Chek.DataPropertyName = "Code_Hesab_Sarfasl_DGDaryaft_Chek";
            this.Code_Hesab_Sarfasl_DGDaryaft_Chek.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_DGDaryaft_Chek.Name = "Code_Hesab_Sarfasl_DGDaryaft_Chek";
            this.Code_Hesab_Sarfasl_DGDaryaft_Chek.ReadOnly = true;
            this.Code_Hesab_Sarfasl_DGDaryaft_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_DGDaryaft_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_DGDaryaft_Chek.Width = 150;
            // 
            // Code_Hesab_Sarfasl_Moein_Daryaft_Chek
            // 
            this.Code_Hesab_Sarfasl_Moein_Daryaft_Chek.DataPropertyName = "Code_Hesab_Sarfasl_Moein_Daryaft_Chek";
            this.Code_Hesab_Sarfasl_Moein_Daryaft_Chek.HeaderText = "کد معین تفصیل انتخاب شده";
            this.Code_Hesab_Sarfasl_Moein_Daryaft_Chek.Name = "Code_Hesab_Sarfasl_Moein_Daryaft_Chek";
            this.Code_Hesab_Sarfasl_Moein_Daryaft_Chek.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Moein_Daryaft_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_Moein_Daryaft_Chek.Visible = false;
            // 
            // Name_Hesab_Sarfasl_DGDaryaft_Chek
            // 
            this.Name_Hesab_Sarfasl_DGDaryaft_Chek.DataPropertyName = "Name_Hesab_Sarfasl_DGDaryaft_Chek";
            this.Name_Hesab_Sarfasl_DGDaryaft_Chek.HeaderText = "نام سرفصل";
            this.Name_Hesab_Sarfasl_DGDaryaft_Chek.Name = "Name_Hesab_Sarfasl_DGDaryaft_Chek";
            this.Name_Hesab_Sarfasl_DGDaryaft_Chek.ReadOnly = true;
            this.Name_Hesab_Sarfasl_DGDaryaft_Chek.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Hesab_Sarfasl_DGDaryaft_Chek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl_DGDaryaft_Chek.Width = 300;
            // 
            // DGDaryaft_Chek_Bedehkar
            // 
            this.DGDaryaft_Chek_Bedehkar.DataPropertyName = "DGDaryaft_Chek_Bedehkar";
            this.DGDaryaft_Chek_Bedehkar.HeaderText = "مانده بدهکار";
            this.DGDaryaft_Chek_Bedehkar.Name = "DGDaryaft_Chek_Bedehkar";
            this.DGDaryaft_Chek_Bedehkar.ReadOnly = true;
            this.DGDaryaft_Chek_Bedehkar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGDaryaft_Chek_Bedehkar.Width = 185;
            // 
            // DGDaryaft_Chek_Bestankar
            // 
            this.DGDaryaft_Chek_Bestankar.DataPropertyName = "DGDaryaft_Chek_Bestankar";
            this.DGDaryaft_Chek_Bestankar.HeaderText = "مانده بستانکار";
            this.DGDaryaft_Chek_Bestankar.Name = "DGDaryaft_Chek_Bestankar";
            this.DGDaryaft_Chek_Bestankar.ReadOnly = true;
            this.DGDaryaft_Chek_Bestankar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGDaryaft_Chek_Bestankar.Width = 185;
            // 
            // ID_tbl_DA
            // 
            this.ID_tbl_DA.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA.HeaderText = "کد جدول چک های دریافتنی";
            this.ID_tbl_DA.Name = "ID_tbl_DA";
            this.ID_tbl_DA.ReadOnly = true;
            this.ID_tbl_DA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_DA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_DA.Visible = false;
            this.ID_tbl_DA.Width = 45;
            // 
            // Typ_DA
            // 
            this.Typ_DA.DataPropertyName = "Typ_DA";
            this.Typ_DA.HeaderText = "نو ع دریافت چک ازچه کسی";
            this.Typ_DA.Name = "Typ_DA";
            this.Typ_DA.ReadOnly = true;
            this.Typ_DA.Visible = false;
            // 
            // Tabb
            // 
            this.Tabb.Controls.Add(this.tabPage1);
            this.Tabb.Controls.Add(this.tabPage2);
            this.Tabb.Controls.Add(this.tabPage4);
            this.Tabb.Controls.Add(this.tabPage3);
            this.Tabb.Controls.Add(this.tabPage6);
            this.Tabb.Controls.Add(this.tabPage9);
            this.Tabb.Controls.Add(this.tabPage10);
            this.Tabb.Controls.Add(this.tabPage7);
            this.Tabb.Controls.Add(this.tabPage5);
            this.Tabb.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Tabb.ItemSize = new System.Drawing.Size(64, 23);
            this.Tabb.Location = new System.Drawing.Point(12, 87);
            this.Tabb.Name = "Tabb";
            this.Tabb.RightToLeftLayout = true;
            this.Tabb.SelectedIndex = 0;
            this.Tabb.Size = new System.Drawing.Size(891, 416);
            this.Tabb.TabIndex = 6;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage2.Controls.Add(this.txtJBes_Hesab);
            this.tabPage2.Controls.Add(this.txtJBed_Hesab);
            this.tabPage2.Controls.Add(this.DGBank);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(883, 385);
            this.tabPage2.TabIndex = 5;
            this.tabPage2.Text = "   بانک ها  ";
            // 
            // txtJBes_Hesab
            // 
            this.txtJBes_Hesab.Location = new System.Drawing.Point(17, 358);
            this.txtJBes_Hesab.Name = "txtJBes_Hesab";
            this.txtJBes_Hesab.ReadOnly = true;
            this.txtJBes_Hesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBes_Hesab.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBes_Hesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBes_Hesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBes_Hesab.Size = new System.Drawing.Size(185, 22);
            this.txtJBes_Hesab.TabIndex = 389;
            this.txtJBes_Hesab.Text = "0";
            this.txtJBes_Hesab.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJBed_Hesab
            // 
            this.txtJBed_Hesab.Location = new System.Drawing.Point(208, 358);
            this.txtJBed_Hesab.Name = "txtJBed_Hesab";
            this.txtJBed_Hesab.ReadOnly = true;
            this.txtJBed_Hesab.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBed_Hesab.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBed_Hesab.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBed_Hesab.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBed_Hesab.Size = new System.Drawing.Size(185, 22);
            this.txtJBed_Hesab.TabIndex = 388;
            this.txtJBed_Hesab.Text = "0";
            this.txtJBed_Hesab.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGBank
            // 
            this.DGBank.AllowUserToAddRows = false;
            this.DGBank.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGBank.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.DGBank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGBank.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGBank,
            this.Code_Hesab_Sarfasl_Tafsil_Hesab,
            this.Code_Hesab_Sarfasl_Moein_Hesab,
            this.Number_Hesab,
            this.DGBank_Bedehkar,
            this.DGBank_Bestankar,
            this.ID_tbl_Hesab});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGBank.DefaultCellStyle = dataGridViewCellStyle8;
            this.DGBank.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGBank.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGBank.Location = new System.Drawing.Point(0, 0);
            this.DGBank.MultiSelect = false;
            this.DGBank.Name = "DGBank";
            this.DGBank.ReadOnly = true;
            this.DGBank.RowHeadersVisible = false;
            this.DGBank.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGBank.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGBank.Size = new System.Drawing.Size(883, 353);
            this.DGBank.TabIndex = 384;
            this.DGBank.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGBank_CellDoubleClick);
            this.DGBank.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGBank_CellFormatting);
            // 
            // clmRadif_DGBank
            // 
            this.clmRadif_DGBank.DataPropertyName = "clmRadif_DGBank";
            this.clmRadif_DGBank.HeaderText = "ردیف";
            this.clmRadif_DGBank.Name = "clmRadif_DGBank";
            this.clmRadif_DGBank.ReadOnly = true;
            this.clmRadif_DGBank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGBank.Width = 45;
            // 
            // Code_Hesab_Sarfasl_Tafsil_Hesab
            // 
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.DataPropertyName = "Code_Hesab_Sarfasl_Tafsil_Hesab";
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.Name = "Code_Hesab_Sarfasl_Tafsil_Hesab";
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_Tafsil_Hesab.Width = 150;
            // 
            // Code_Hesab_Sarfasl_Moein_Hesab
            // 
            this.Code_Hesab_Sarfasl_Moein_Hesab.DataPropertyName = "Code_Hesab_Sarfasl_Moein_Hesab";
            this.Code_Hesab_Sarfasl_Moein_Hesab.HeaderText = "کد معین بانک";
            this.Code_Hesab_Sarfasl_Moein_Hesab.Name = "Code_Hesab_Sarfasl_Moein_Hesab";
            this.Code_Hesab_Sarfasl_Moein_Hesab.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Moein_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_Moein_Hesab.Visible = false;
            // 
            // Number_Hesab
            // 
            this.Number_Hesab.DataPropertyName = "Number_Hesab";
            this.Number_Hesab.HeaderText = "نام سرفصل";
            this.Number_Hesab.Name = "Number_Hesab";
            this.Number_Hesab.ReadOnly = true;
            this.Number_Hesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Number_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Number_Hesab.Width = 300;
            // 
            // DGBank_Bedehkar
            // 
            this.DGBank_Bedehkar.DataPropertyName = "DGBank_Bedehkar";
            this.DGBank_Bedehkar.HeaderText = "مانده بدهکار";
            this.DGBank_Bedehkar.Name = "DGBank_Bedehkar";
            this.DGBank_Bedehkar.ReadOnly = true;
            this.DGBank_Bedehkar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGBank_Bedehkar.Width = 185;
            // 
            // DGBank_Bestankar
            // 
            this.DGBank_Bestankar.DataPropertyName = "DGBank_Bestankar";
            this.DGBank_Bestankar.HeaderText = "مانده بستانکار";
            this.DGBank_Bestankar.Name = "DGBank_Bestankar";
            this.DGBank_Bestankar.ReadOnly = true;
            this.DGBank_Bestankar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGBank_Bestankar.Width = 185;
            // 
            // ID_tbl_Hesab
            // 
            this.ID_tbl_Hesab.DataPropertyName = "ID_tbl_Hesab";
            this.ID_tbl_Hesab.HeaderText = "کد جدول حساب بانکی";
            this.ID_tbl_Hesab.Name = "ID_tbl_Hesab";
            this.ID_tbl_Hesab.ReadOnly = true;
            this.ID_tbl_Hesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_Hesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Hesab.Visible = false;
            this.ID_tbl_Hesab.Width = 45;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage4.Controls.Add(this.txtJBes_Kala);
            this.tabPage4.Controls.Add(this.txtJBed_Kala);
            this.tabPage4.Controls.Add(this.DGKala);
            this.tabPage4.Location = new System.Drawing.Point(4, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(883, 385);
            this.tabPage4.TabIndex = 9;
            this.tabPage4.Text = "    کالا ها    ";
            // 
            // txtJBes_Kala
            // 
            this.txtJBes_Kala.Location = new System.Drawing.Point(17, 358);
            this.txtJBes_Kala.Name = "txtJBes_Kala";
            this.txtJBes_Kala.ReadOnly = true;
            this.txtJBes_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBes_Kala.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBes_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBes_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBes_Kala.Size = new System.Drawing.Size(185, 22);
            this.txtJBes_Kala.TabIndex = 389;
            this.txtJBes_Kala.Text = "0";
            this.txtJBes_Kala.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJBed_Kala
            // 
            this.txtJBed_Kala.Location = new System.Drawing.Point(208, 358);
            this.txtJBed_Kala.Name = "txtJBed_Kala";
            this.txtJBed_Kala.ReadOnly = true;
            this.txtJBed_Kala.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBed_Kala.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBed_Kala.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBed_Kala.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBed_Kala.Size = new System.Drawing.Size(185, 22);
            this.txtJBed_Kala.TabIndex = 388;
            this.txtJBed_Kala.Text = "0";
            this.txtJBed_Kala.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGKala
            // 
            this.DGKala.AllowUserToAddRows = false;
            this.DGKala.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGKala.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.DGKala.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGKala.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGKala_Kala,
            this.DGKala_Code_Kala,
            this.DGKala_Name_Kala,
            this.DGKala_Code_Anbar,
            this.DGKala_Name_Anbar,
            this.DGKala_Kala_Bedehkar,
            this.DGKala_Kala_Bestankar,
            this.DGKala_ID_tbl_Kala,
            this.DGKala_Avl_ID_tbl_Anbar,
            this.Mogayese_Shode_Ast});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGKala.DefaultCellStyle = dataGridViewCellStyle10;
            this.DGKala.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGKala.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGKala.Location = new System.Drawing.Point(0, 0);
            this.DGKala.MultiSelect = false;
            this.DGKala.Name = "DGKala";
            this.DGKala.ReadOnly = true;
            this.DGKala.RowHeadersVisible = false;
            this.DGKala.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGKala.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGKala.Size = new System.Drawing.Size(883, 353);
            this.DGKala.TabIndex = 385;
            this.DGKala.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGKala_CellDoubleClick);
            this.DGKala.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGKala_CellFormatting);
            // 
            // clmRadif_DGKala_Kala
            // 
            this.clmRadif_DGKala_Kala.DataPropertyName = "clmRadif_DGKala_Kala";
            this.clmRadif_DGKala_Kala.HeaderText = "ردیف";
            this.clmRadif_DGKala_Kala.Name = "clmRadif_DGKala_Kala";
            this.clmRadif_DGKala_Kala.ReadOnly = true;
            this.clmRadif_DGKala_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGKala_Kala.Width = 40;
            // 
            // DGKala_Code_Kala
            // 
            this.DGKala_Code_Kala.DataPropertyName = "DGKala_Code_Kala";
            this.DGKala_Code_Kala.HeaderText = "کد کالا";
            this.DGKala_Code_Kala.Name = "DGKala_Code_Kala";
            this.DGKala_Code_Kala.ReadOnly = true;
            this.DGKala_Code_Kala.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGKala_Code_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKala_Code_Kala.Width = 90;
            // 
            // DGKala_Name_Kala
            // 
            this.DGKala_Name_Kala.DataPropertyName = "DGKala_Name_Kala";
            this.DGKala_Name_Kala.HeaderText = "نام کالا";
            this.DGKala_Name_Kala.Name = "DGKala_Name_Kala";
            this.DGKala_Name_Kala.ReadOnly = true;
            this.DGKala_Name_Kala.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGKala_Name_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKala_Name_Kala.Width = 210;
            // 
            // DGKala_Code_Anbar
            // 
            this.DGKala_Code_Anbar.DataPropertyName = "DGKala_Code_Anbar";
            this.DGKala_Code_Anbar.HeaderText = "کد انبار کالا";
            this.DGKala_Code_Anbar.Name = "DGKala_Code_Anbar";
            this.DGKala_Code_Anbar.ReadOnly = true;
            this.DGKala_Code_Anbar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DGKala_Name_Anbar
            // 
            this.DGKala_Name_Anbar.DataPropertyName = "DGKala_Name_Anbar";
            this.DGKala_Name_Anbar.HeaderText = "نام انبار کالا";
            this.DGKala_Name_Anbar.Name = "DGKala_Name_Anbar";
            this.DGKala_Name_Anbar.ReadOnly = true;
            this.DGKala_Name_Anbar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKala_Name_Anbar.Width = 190;
            // 
            // DGKala_Kala_Bedehkar
            // 
            this.DGKala_Kala_Bedehkar.DataPropertyName = "DGKala_Kala_Bedehkar";
            this.DGKala_Kala_Bedehkar.HeaderText = "مانده بدهکار";
            this.DGKala_Kala_Bedehkar.Name = "DGKala_Kala_Bedehkar";
            this.DGKala_Kala_Bedehkar.ReadOnly = true;
            this.DGKala_Kala_Bedehkar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKala_Kala_Bedehkar.Width = 120;
            // 
            // DGKala_Kala_Bestankar
            // 
            this.DGKala_Kala_Bestankar.DataPropertyName = "DGKala_Kala_Bestankar";
            this.DGKala_Kala_Bestankar.HeaderText = "مانده بستانکار";
            this.DGKala_Kala_Bestankar.Name = "DGKala_Kala_Bestankar";
            this.DGKala_Kala_Bestankar.ReadOnly = true;
            this.DGKala_Kala_Bestankar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKala_Kala_Bestankar.Width = 120;
            // 
            // DGKala_ID_tbl_Kala
            // 
            this.DGKala_ID_tbl_Kala.DataPropertyName = "DGKala_ID_tbl_Kala";
            this.DGKala_ID_tbl_Kala.HeaderText = "کد جدول کالا";
            this.DGKala_ID_tbl_Kala.Name = "DGKala_ID_tbl_Kala";
            this.DGKala_ID_tbl_Kala.ReadOnly = true;
            this.DGKala_ID_tbl_Kala.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DGKala_ID_tbl_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKala_ID_tbl_Kala.Visible = false;
            this.DGKala_ID_tbl_Kala.Width = 45;
            // 
            // DGKala_Avl_ID_tbl_Anbar
            // 
            this.DGKala_Avl_ID_tbl_Anbar.DataPropertyName = "DGKala_Avl_ID_tbl_Anbar";
            this.DGKala_Avl_ID_tbl_Anbar.HeaderText = "کد جدول انبار";
            this.DGKala_Avl_ID_tbl_Anbar.Name = "DGKala_Avl_ID_tbl_Anbar";
            this.DGKala_Avl_ID_tbl_Anbar.ReadOnly = true;
            this.DGKala_Avl_ID_tbl_Anbar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKala_Avl_ID_tbl_Anbar.Visible = false;
            // 
            // Mogayese_Shode_Ast
            // 
            this.Mogayese_Shode_Ast.DataPropertyName = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.HeaderText = "فیلد در هنگام ثبت سند افتتاحیه جهت بررسی انبارهای یکسان کالا ها کاربرد دارد";
            this.Mogayese_Shode_Ast.Name = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.ReadOnly = true;
            this.Mogayese_Shode_Ast.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mogayese_Shode_Ast.Visible = false;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage3.Controls.Add(this.txtJBes_Moshtary);
            this.tabPage3.Controls.Add(this.txtJBed_Moshtary);
            this.tabPage3.Controls.Add(this.DGKharidar);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(883, 385);
            this.tabPage3.TabIndex = 6;
            this.tabPage3.Text = "  مشتریان  ";
            // 
            // txtJBes_Moshtary
            // 
            this.txtJBes_Moshtary.Location = new System.Drawing.Point(17, 358);
            this.txtJBes_Moshtary.Name = "txtJBes_Moshtary";
            this.txtJBes_Moshtary.ReadOnly = true;
            this.txtJBes_Moshtary.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBes_Moshtary.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBes_Moshtary.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBes_Moshtary.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBes_Moshtary.Size = new System.Drawing.Size(185, 22);
            this.txtJBes_Moshtary.TabIndex = 389;
            this.txtJBes_Moshtary.Text = "0";
            this.txtJBes_Moshtary.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJBed_Moshtary
            // 
            this.txtJBed_Moshtary.Location = new System.Drawing.Point(208, 358);
            this.txtJBed_Moshtary.Name = "txtJBed_Moshtary";
            this.txtJBed_Moshtary.ReadOnly = true;
            this.txtJBed_Moshtary.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBed_Moshtary.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBed_Moshtary.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBed_Moshtary.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBed_Moshtary.Size = new System.Drawing.Size(185, 22);
            this.txtJBed_Moshtary.TabIndex = 388;
            this.txtJBed_Moshtary.Text = "0";
            this.txtJBed_Moshtary.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGKharidar
            // 
            this.DGKharidar.AllowUserToAddRows = false;
            this.DGKharidar.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGKharidar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.DGKharidar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGKharidar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGKharidar,
            this.Code_Hesab_Sarfasl_DGKharidar,
            this.Name_TarafHesab_DGKharidar,
            this.DGKharidar_Bedehkar,
            this.DGKharidar_Bestankar,
            this.ID_tbl_TarafHesab_DGKharidar,
            this.Code_TarafHesab_DGKharidar});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGKharidar.DefaultCellStyle = dataGridViewCellStyle12;
            this.DGKharidar.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGKharidar.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGKharidar.Location = new System.Drawing.Point(0, 0);
            this.DGKharidar.MultiSelect = false;
            this.DGKharidar.Name = "DGKharidar";
            this.DGKharidar.ReadOnly = true;
            this.DGKharidar.RowHeadersVisible = false;
            this.DGKharidar.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGKharidar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGKharidar.Size = new System.Drawing.Size(883, 353);
            this.DGKharidar.TabIndex = 384;
            this.DGKharidar.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGKharidar_CellDoubleClick);
            this.DGKharidar.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGKharidar_CellFormatting);
            this.DGKharidar.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGKharidar_CellPainting);
            // 
            // clmRadif_DGKharidar
            // 
            this.clmRadif_DGKharidar.DataPropertyName = "clmRadif_DGKharidar";
            this.clmRadif_DGKharidar.HeaderText = "ردیف";
            this.clmRadif_DGKharidar.Name = "clmRadif_DGKharidar";
            this.clmRadif_DGKharidar.ReadOnly = true;
            this.clmRadif_DGKharidar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGKharidar.Width = 45;
            // 
            // Code_Hesab_Sarfasl_DGKharidar
            // 
            this.Code_Hesab_Sarfasl_DGKharidar.DataPropertyName = "Code_Hesab_Sarfasl_DGKharidar";
            this.Code_Hesab_Sarfasl_DGKharidar.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_DGKharidar.Name = "Code_Hesab_Sarfasl_DGKharidar";
            this.Code_Hesab_Sarfasl_DGKharidar.ReadOnly = true;
            this.Code_Hesab_Sarfasl_DGKharidar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_DGKharidar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_DGKharidar.Width = 150;
            // 
            // Name_TarafHesab_DGKharidar
            // 
            this.Name_TarafHesab_DGKharidar.DataPropertyName = "Name_TarafHesab_DGKharidar";
            this.Name_TarafHesab_DGKharidar.HeaderText = "نام سرفصل";
            this.Name_TarafHesab_DGKharidar.Name = "Name_TarafHesab_DGKharidar";
            this.Name_TarafHesab_DGKharidar.ReadOnly = true;
            this.Name_TarafHesab_DGKharidar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab_DGKharidar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_DGKharidar.Width = 300;
            // 
            // DGKharidar_Bedehkar
            // 
            this.DGKharidar_Bedehkar.DataPropertyName = "DGKharidar_Bedehkar";
            this.DGKharidar_Bedehkar.HeaderText = "مانده بدهکار";
            this.DGKharidar_Bedehkar.Name = "DGKharidar_Bedehkar";
            this.DGKharidar_Bedehkar.ReadOnly = true;
            this.DGKharidar_Bedehkar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKharidar_Bedehkar.Width = 185;
            // 
            // DGKharidar_Bestankar
            // 
            this.DGKharidar_Bestankar.DataPropertyName = "DGKharidar_Bestankar";
            this.DGKharidar_Bestankar.HeaderText = "مانده بستانکار";
            this.DGKharidar_Bestankar.Name = "DGKharidar_Bestankar";
            this.DGKharidar_Bestankar.ReadOnly = true;
            this.DGKharidar_Bestankar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKharidar_Bestankar.Width = 185;
            // 
            // ID_tbl_TarafHesab_DGKharidar
            // 
            this.ID_tbl_TarafHesab_DGKharidar.DataPropertyName = "ID_tbl_TarafHesab_DGKharidar";
            this.ID_tbl_TarafHesab_DGKharidar.HeaderText = "کد جدول طرف حساب خریدار";
            this.ID_tbl_TarafHesab_DGKharidar.Name = "ID_tbl_TarafHesab_DGKharidar";
            this.ID_tbl_TarafHesab_DGKharidar.ReadOnly = true;
            this.ID_tbl_TarafHesab_DGKharidar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_TarafHesab_DGKharidar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab_DGKharidar.Visible = false;
            this.ID_tbl_TarafHesab_DGKharidar.Width = 45;
            // 
            // Code_TarafHesab_DGKharidar
            // 
            this.Code_TarafHesab_DGKharidar.DataPropertyName = "Code_TarafHesab_DGKharidar";
            this.Code_TarafHesab_DGKharidar.HeaderText = "کد طرف حساب";
            this.Code_TarafHesab_DGKharidar.Name = "Code_TarafHesab_DGKharidar";
            this.Code_TarafHesab_DGKharidar.ReadOnly = true;
            this.Code_TarafHesab_DGKharidar.Visible = false;
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage9.Controls.Add(this.txtJBes_TaminKonande);
            this.tabPage9.Controls.Add(this.txtJBed_TaminKonande);
            this.tabPage9.Controls.Add(this.DGTaminKonande);
            this.tabPage9.Location = new System.Drawing.Point(4, 27);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(883, 385);
            this.tabPage9.TabIndex = 10;
            this.tabPage9.Text = "  تامین کنندگان  ";
            // 
            // txtJBes_TaminKonande
            // 
            this.txtJBes_TaminKonande.Location = new System.Drawing.Point(17, 358);
            this.txtJBes_TaminKonande.Name = "txtJBes_TaminKonande";
            this.txtJBes_TaminKonande.ReadOnly = true;
            this.txtJBes_TaminKonande.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBes_TaminKonande.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBes_TaminKonande.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBes_TaminKonande.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBes_TaminKonande.Size = new System.Drawing.Size(185, 22);
            this.txtJBes_TaminKonande.TabIndex = 389;
            this.txtJBes_TaminKonande.Text = "0";
            this.txtJBes_TaminKonande.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJBed_TaminKonande
            // 
            this.txtJBed_TaminKonande.Location = new System.Drawing.Point(208, 358);
            this.txtJBed_TaminKonande.Name = "txtJBed_TaminKonande";
            this.txtJBed_TaminKonande.ReadOnly = true;
            this.txtJBed_TaminKonande.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBed_TaminKonande.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBed_TaminKonande.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBed_TaminKonande.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBed_TaminKonande.Size = new System.Drawing.Size(185, 22);
            this.txtJBed_TaminKonande.TabIndex = 388;
            this.txtJBed_TaminKonande.Text = "0";
            this.txtJBed_TaminKonande.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGTaminKonande
            // 
            this.DGTaminKonande.AllowUserToAddRows = false;
            this.DGTaminKonande.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGTaminKonande.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.DGTaminKonande.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGTaminKonande.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGTaminKonande,
            this.Code_Hesab_Sarfasl_DGTaminKonande,
            this.Name_TarafHesab_DGTaminKonande,
            this.DGTaminKonande_Bedehkar,
            this.DGTaminKonande_Bestankar,
            this.ID_tbl_TarafHesab_DGTaminKonande,
            this.Code_TarafHesab_DGTaminKonande});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGTaminKonande.DefaultCellStyle = dataGridViewCellStyle14;
            this.DGTaminKonande.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGTaminKonande.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGTaminKonande.Location = new System.Drawing.Point(0, 0);
            this.DGTaminKonande.MultiSelect = false;
            this.DGTaminKonande.Name = "DGTaminKonande";
            this.DGTaminKonande.ReadOnly = true;
            this.DGTaminKonande.RowHeadersVisible = false;
            this.DGTaminKonande.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGTaminKonande.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGTaminKonande.Size = new System.Drawing.Size(883, 353);
            this.DGTaminKonande.TabIndex = 385;
            this.DGTaminKonande.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGTaminKonande_CellDoubleClick);
            this.DGTaminKonande.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGTaminKonande_CellFormatting);
            this.DGTaminKonande.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGTaminKonande_CellPainting);
            // 
            // clmRadif_DGTaminKonande
            // 
            this.clmRadif_DGTaminKonande.DataPropertyName = "clmRadif_DGTaminKonande";
            this.clmRadif_DGTaminKonande.HeaderText = "ردیف";
            this.clmRadif_DGTaminKonande.Name = "clmRadif_DGTaminKonande";
            this.clmRadif_DGTaminKonande.ReadOnly = true;
            this.clmRadif_DGTaminKonande.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRadif_DGTaminKonande.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGTaminKonande.Width = 45;
            // 
            // Code_Hesab_Sarfasl_DGTaminKonande
            // 
            this.Code_Hesab_Sarfasl_DGTaminKonande.DataPropertyName = "Code_Hesab_Sarfasl_DGTaminKonande";
            this.Code_Hesab_Sarfasl_DGTaminKonande.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_DGTaminKonande.Name = "Code_Hesab_Sarfasl_DGTaminKonande";
            this.Code_Hesab_Sarfasl_DGTaminKonande.ReadOnly = true;
            this.Code_Hesab_Sarfasl_DGTaminKonande.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Code_Hesab_Sarfasl_DGTaminKonande.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_DGTaminKonande.Width = 150;
            // 
            // Name_TarafHesab_DGTaminKonande
            // 
            this.Name_TarafHesab_DGTaminKonande.DataPropertyName = "Name_TarafHesab_DGTaminKonande";
            this.Name_TarafHesab_DGTaminKonande.HeaderText = "نام سرفصل";
            this.Name_TarafHesab_DGTaminKonande.Name = "Name_TarafHesab_DGTaminKonande";
            this.Name_TarafHesab_DGTaminKonande.ReadOnly = true;
            this.Name_TarafHesab_DGTaminKonande.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab_DGTaminKonande.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_DGTaminKonande.Width = 300;
            // 
            // DGTaminKonande_Bedehkar
            // 
            this.DGTaminKonande_Bedehkar.DataPropertyName = "DGTaminKonande_Bedehkar";
            this.DGTaminKonande_Bedehkar.HeaderText = "مانده بدهکار";
            this.DGTaminKonande_Bedehkar.Name = "DGTaminKonande_Bedehkar";
            this.DGTaminKonande_Bedehkar.ReadOnly = true;
            this.DGTaminKonande_Bedehkar.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGTaminKonande_Bedehkar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGTaminKonande_Bedehkar.Width = 185;
            // 
            // DGTaminKonande_Bestankar
            // 
            this.DGTaminKonande_Bestankar.DataPropertyName = "DGTaminKonande_Bestankar";
            this.DGTaminKonande_Bestankar.HeaderText = "مانده بستانکار";
            this.DGTaminKonande_Bestankar.Name = "DGTaminKonande_Bestankar";
            this.DGTaminKonande_Bestankar.ReadOnly = true;
            this.DGTaminKonande_Bestankar.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGTaminKonande_Bestankar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGTaminKonande_Bestankar.Width = 185;
            // 
            // ID_tbl_TarafHesab_DGTaminKonande
            // 
            this.ID_tbl_TarafHesab_DGTaminKonande.DataPropertyName = "ID_tbl_TarafHesab_DGTaminKonande";
            this.ID_tbl_TarafHesab_DGTaminKonande.HeaderText = "کد جدول طرف حساب تامین کننده";
            this.ID_tbl_TarafHesab_DGTaminKonande.Name = "ID_tbl_TarafHesab_DGTaminKonande";
            this.ID_tbl_TarafHesab_DGTaminKonande.ReadOnly = true;
            this.ID_tbl_TarafHesab_DGTaminKonande.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_TarafHesab_DGTaminKonande.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab_DGTaminKonande.Visible = false;
            this.ID_tbl_TarafHesab_DGTaminKonande.Width = 45;
            // 
            // Code_TarafHesab_DGTaminKonande
            // 
            this.Code_TarafHesab_DGTaminKonande.DataPropertyName = "Code_TarafHesab_DGTaminKonande";
            this.Code_TarafHesab_DGTaminKonande.HeaderText = "کد طرف حساب";
            this.Code_TarafHesab_DGTaminKonande.Name = "Code_TarafHesab_DGTaminKonande";
            this.Code_TarafHesab_DGTaminKonande.ReadOnly = true;
            this.Code_TarafHesab_DGTaminKonande.Visible = false;
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage10.Controls.Add(this.txtJBes_Karmand);
            this.tabPage10.Controls.Add(this.txtJBed_Karmand);
            this.tabPage10.Controls.Add(this.DGKarmand);
            this.tabPage10.Location = new System.Drawing.Point(4, 27);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(883, 385);
            this.tabPage10.TabIndex = 11;
            this.tabPage10.Text = " بازاریاب ها/کارمندان  ";
            // 
            // txtJBes_Karmand
            // 
            this.txtJBes_Karmand.Location = new System.Drawing.Point(17, 358);
            this.txtJBes_Karmand.Name = "txtJBes_Karmand";
            this.txtJBes_Karmand.ReadOnly = true;
            this.txtJBes_Karmand.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBes_Karmand.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBes_Karmand.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBes_Karmand.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBes_Karmand.Size = new System.Drawing.Size(185, 22);
            this.txtJBes_Karmand.TabIndex = 389;
            this.txtJBes_Karmand.Text = "0";
            this.txtJBes_Karmand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJBed_Karmand
            // 
            this.txtJBed_Karmand.Location = new System.Drawing.Point(208, 358);
            this.txtJBed_Karmand.Name = "txtJBed_Karmand";
            this.txtJBed_Karmand.ReadOnly = true;
            this.txtJBed_Karmand.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBed_Karmand.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBed_Karmand.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBed_Karmand.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBed_Karmand.Size = new System.Drawing.Size(185, 22);
            this.txtJBed_Karmand.TabIndex = 388;
            this.txtJBed_Karmand.Text = "0";
            this.txtJBed_Karmand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGKarmand
            // 
            this.DGKarmand.AllowUserToAddRows = false;
            this.DGKarmand.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGKarmand.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.DGKarmand.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGKarmand.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGKarmand,
            this.Code_Hesab_Sarfasl_DGKarmand,
            this.Name_TarafHesab_DGKarmand,
            this.DGKarmand_Bedehkar,
            this.DGKarmand_Bestankar,
            this.ID_tbl_TarafHesab_DGKarmand,
            this.Code_TarafHesab_DGKarmand});
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGKarmand.DefaultCellStyle = dataGridViewCellStyle16;
            this.DGKarmand.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGKarmand.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGKarmand.Location = new System.Drawing.Point(0, 0);
            this.DGKarmand.MultiSelect = false;
            this.DGKarmand.Name = "DGKarmand";
            this.DGKarmand.ReadOnly = true;
            this.DGKarmand.RowHeadersVisible = false;
            this.DGKarmand.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGKarmand.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGKarmand.Size = new System.Drawing.Size(883, 353);
            this.DGKarmand.TabIndex = 385;
            this.DGKarmand.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGKarmand_CellDoubleClick);
            this.DGKarmand.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGKarmand_CellFormatting);
            this.DGKarmand.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGKarmand_CellPainting);
            // 
            // clmRadif_DGKarmand
            // 
            this.clmRadif_DGKarmand.DataPropertyName = "clmRadif_DGKarmand";
            this.clmRadif_DGKarmand.HeaderText = "ردیف";
            this.clmRadif_DGKarmand.Name = "clmRadif_DGKarmand";
            this.clmRadif_DGKarmand.ReadOnly = true;
            this.clmRadif_DGKarmand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGKarmand.Width = 45;
            // 
            // Code_Hesab_Sarfasl_DGKarmand
            // 
            this.Code_Hesab_Sarfasl_DGKarmand.DataPropertyName = "Code_Hesab_Sarfasl_DGKarmand";
            this.Code_Hesab_Sarfasl_DGKarmand.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_DGKarmand.Name = "Code_Hesab_Sarfasl_DGKarmand";
            this.Code_Hesab_Sarfasl_DGKarmand.ReadOnly = true;
            this.Code_Hesab_Sarfasl_DGKarmand.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Code_Hesab_Sarfasl_DGKarmand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_DGKarmand.Width = 150;
            // 
            // Name_TarafHesab_DGKarmand
            // 
            this.Name_TarafHesab_DGKarmand.DataPropertyName = "Name_TarafHesab_DGKarmand";
            this.Name_TarafHesab_DGKarmand.HeaderText = "نام سرفصل";
            this.Name_TarafHesab_DGKarmand.Name = "Name_TarafHesab_DGKarmand";
            this.Name_TarafHesab_DGKarmand.ReadOnly = true;
            this.Name_TarafHesab_DGKarmand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab_DGKarmand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_DGKarmand.Width = 300;
            // 
            // DGKarmand_Bedehkar
            // 
            this.DGKarmand_Bedehkar.DataPropertyName = "DGKarmand_Bedehkar";
            this.DGKarmand_Bedehkar.HeaderText = "مانده بدهکار";
            this.DGKarmand_Bedehkar.Name = "DGKarmand_Bedehkar";
            this.DGKarmand_Bedehkar.ReadOnly = true;
            this.DGKarmand_Bedehkar.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGKarmand_Bedehkar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKarmand_Bedehkar.Width = 185;
            // 
            // DGKarmand_Bestankar
            // 
            this.DGKarmand_Bestankar.DataPropertyName = "DGKarmand_Bestankar";
            this.DGKarmand_Bestankar.HeaderText = "مانده بستانکار";
            this.DGKarmand_Bestankar.Name = "DGKarmand_Bestankar";
            this.DGKarmand_Bestankar.ReadOnly = true;
            this.DGKarmand_Bestankar.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DGKarmand_Bestankar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGKarmand_Bestankar.Width = 185;
            // 
            // ID_tbl_TarafHesab_DGKarmand
            // 
            this.ID_tbl_TarafHesab_DGKarmand.DataPropertyName = "ID_tbl_TarafHesab_DGKarmand";
            this.ID_tbl_TarafHesab_DGKarmand.HeaderText = "کد جدول طرف حساب بازاریاب";
            this.ID_tbl_TarafHesab_DGKarmand.Name = "ID_tbl_TarafHesab_DGKarmand";
            this.ID_tbl_TarafHesab_DGKarmand.ReadOnly = true;
            this.ID_tbl_TarafHesab_DGKarmand.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_TarafHesab_DGKarmand.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab_DGKarmand.Visible = false;
            this.ID_tbl_TarafHesab_DGKarmand.Width = 45;
            // 
            // Code_TarafHesab_DGKarmand
            // 
            this.Code_TarafHesab_DGKarmand.DataPropertyName = "Code_TarafHesab_DGKarmand";
            this.Code_TarafHesab_DGKarmand.HeaderText = "کد طرف حساب";
            this.Code_TarafHesab_DGKarmand.Name = "Code_TarafHesab_DGKarmand";
            this.Code_TarafHesab_DGKarmand.ReadOnly = true;
            this.Code_TarafHesab_DGKarmand.Visible = false;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage5.Controls.Add(this.txtJBes_Sarmaye);
            this.tabPage5.Controls.Add(this.txtJBed_Sarmaye);
            this.tabPage5.Controls.Add(this.DGSarmayeh);
            this.tabPage5.Location = new System.Drawing.Point(4, 27);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(883, 385);
            this.tabPage5.TabIndex = 7;
            this.tabPage5.Text = " صاحبان سرمایه ";
            // 
            // txtJBes_Sarmaye
            // 
            this.txtJBes_Sarmaye.Location = new System.Drawing.Point(17, 358);
            this.txtJBes_Sarmaye.Name = "txtJBes_Sarmaye";
            this.txtJBes_Sarmaye.ReadOnly = true;
            this.txtJBes_Sarmaye.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBes_Sarmaye.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBes_Sarmaye.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBes_Sarmaye.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBes_Sarmaye.Size = new System.Drawing.Size(185, 22);
            this.txtJBes_Sarmaye.TabIndex = 387;
            this.txtJBes_Sarmaye.Text = "0";
            this.txtJBes_Sarmaye.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtJBed_Sarmaye
            // 
            this.txtJBed_Sarmaye.Location = new System.Drawing.Point(208, 358);
            this.txtJBed_Sarmaye.Name = "txtJBed_Sarmaye";
            this.txtJBed_Sarmaye.ReadOnly = true;
            this.txtJBed_Sarmaye.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtJBed_Sarmaye.Cyvivan_TexBoxs_IsDigit = true;
            this.txtJBed_Sarmaye.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtJBed_Sarmaye.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtJBed_Sarmaye.Size = new System.Drawing.Size(185, 22);
            this.txtJBed_Sarmaye.TabIndex = 386;
            this.txtJBed_Sarmaye.Text = "0";
            this.txtJBed_Sarmaye.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // DGSarmayeh
            // 
            this.DGSarmayeh.AllowUserToAddRows = false;
            this.DGSarmayeh.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGSarmayeh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.DGSarmayeh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSarmayeh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_DGSarmayeh,
            this.Code_Hesab_Sarfasl_Tafsil_SA,
            this.Code_Hesab_Sarfasl_Moein_SA,
            this.Name_TarafHesab_SA,
            this.DGSarmayeh_Bedehkar,
            this.DGSarmayeh_Bestankar,
            this.ID_tbl_SA});
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGSarmayeh.DefaultCellStyle = dataGridViewCellStyle18;
            this.DGSarmayeh.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGSarmayeh.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGSarmayeh.Location = new System.Drawing.Point(0, 0);
            this.DGSarmayeh.MultiSelect = false;
            this.DGSarmayeh.Name = "DGSarmayeh";
            this.DGSarmayeh.ReadOnly = true;
            this.DGSarmayeh.RowHeadersVisible = false;
            this.DGSarmayeh.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGSarmayeh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGSarmayeh.Size = new System.Drawing.Size(883, 353);
            this.DGSarmayeh.TabIndex = 384;
            this.DGSarmayeh.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGSarmayeh_CellDoubleClick);
            this.DGSarmayeh.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DGSarmayeh_CellFormatting);
            this.DGSarmayeh.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DGSarmayeh_CellPainting);
            // 
            // clmRadif_DGSarmayeh
            // 
            this.clmRadif_DGSarmayeh.DataPropertyName = "clmRadif_DGSarmayeh";
            this.clmRadif_DGSarmayeh.HeaderText = "ردیف";
            this.clmRadif_DGSarmayeh.Name = "clmRadif_DGSarmayeh";
            this.clmRadif_DGSarmayeh.ReadOnly = true;
            this.clmRadif_DGSarmayeh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_DGSarmayeh.Width = 45;
            // 
            // Code_Hesab_Sarfasl_Tafsil_SA
            // 
            this.Code_Hesab_Sarfasl_Tafsil_SA.DataPropertyName = "Code_Hesab_Sarfasl_Tafsil_SA";
            this.Code_Hesab_Sarfasl_Tafsil_SA.HeaderText = "کد سرفصل";
            this.Code_Hesab_Sarfasl_Tafsil_SA.Name = "Code_Hesab_Sarfasl_Tafsil_SA";
            this.Code_Hesab_Sarfasl_Tafsil_SA.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Tafsil_SA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hesab_Sarfasl_Tafsil_SA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_Tafsil_SA.Width = 150;
            // 
            // Code_Hesab_Sarfasl_Moein_SA
            // 
            this.Code_Hesab_Sarfasl_Moein_SA.DataPropertyName = "Code_Hesab_Sarfasl_Moein_SA";
            this.Code_Hesab_Sarfasl_Moein_SA.HeaderText = "کد معین سرفص انتخاب شده";
            this.Code_Hesab_Sarfasl_Moein_SA.Name = "Code_Hesab_Sarfasl_Moein_SA";
            this.Code_Hesab_Sarfasl_Moein_SA.ReadOnly = true;
            this.Code_Hesab_Sarfasl_Moein_SA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl_Moein_SA.Visible = false;
            // 
            // Name_TarafHesab_SA
            // 
            this.Name_TarafHesab_SA.DataPropertyName = "Name_TarafHesab_SA";
            this.Name_TarafHesab_SA.HeaderText = "نام سرفصل";
            this.Name_TarafHesab_SA.Name = "Name_TarafHesab_SA";
            this.Name_TarafHesab_SA.ReadOnly = true;
            this.Name_TarafHesab_SA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_TarafHesab_SA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab_SA.Width = 300;
            // 
            // DGSarmayeh_Bedehkar
            // 
            this.DGSarmayeh_Bedehkar.DataPropertyName = "DGSarmayeh_Bedehkar";
            this.DGSarmayeh_Bedehkar.HeaderText = "مانده بدهکار";
            this.DGSarmayeh_Bedehkar.Name = "DGSarmayeh_Bedehkar";
            this.DGSarmayeh_Bedehkar.ReadOnly = true;
            this.DGSarmayeh_Bedehkar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGSarmayeh_Bedehkar.Width = 185;
            // 
            // DGSarmayeh_Bestankar
            // 
            this.DGSarmayeh_Bestankar.DataPropertyName = "DGSarmayeh_Bestankar";
            this.DGSarmayeh_Bestankar.HeaderText = "مانده بستانکار";
            this.DGSarmayeh_Bestankar.Name = "DGSarmayeh_Bestankar";
            this.DGSarmayeh_Bestankar.ReadOnly = true;
            this.DGSarmayeh_Bestankar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DGSarmayeh_Bestankar.Width = 185;
            // 
            // ID_tbl_SA
            // 
            this.ID_tbl_SA.DataPropertyName = "ID_tbl_SA";
            this.ID_tbl_SA.HeaderText = "کد جدول سرمایه";
            this.ID_tbl_SA.Name = "ID_tbl_SA";
            this.ID_tbl_SA.ReadOnly = true;
            this.ID_tbl_SA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_SA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_SA.Visible = false;
            this.ID_tbl_SA.Width = 45;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(656, 51);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(132, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "صدور سند (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnView
            // 
            this.btnView.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnView.Image = ((System.Drawing.Image)(resources.GetObject("btnView.Image")));
            this.btnView.Location = new System.Drawing.Point(519, 51);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(135, 30);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "نمایش سند (F3)";
            this.btnView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnDel
            // 
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(418, 51);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(100, 30);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "حذف سند";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(148, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 14);
            this.label8.TabIndex = 646;
            this.label8.Text = "تاریخ ایجاد :";
            // 
            // txtDate_Create
            // 
            this.txtDate_Create.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDate_Create.Enabled = false;
            this.txtDate_Create.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txtDate_Create.Location = new System.Drawing.Point(12, 20);
            this.txtDate_Create.Multiline = true;
            this.txtDate_Create.Name = "txtDate_Create";
            this.txtDate_Create.ReadOnly = true;
            this.txtDate_Create.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDate_Create.Size = new System.Drawing.Size(136, 24);
            this.txtDate_Create.TabIndex = 645;
            this.txtDate_Create.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(148, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 14);
            this.label1.TabIndex = 644;
            this.label1.Text = "کاربر سیستم :";
            // 
            // txtUserName
            // 
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUserName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtUserName.Location = new System.Drawing.Point(16, 54);
            this.txtUserName.MaxLength = 9;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtUserName.Size = new System.Drawing.Size(132, 15);
            this.txtUserName.TabIndex = 643;
            this.txtUserName.Text = "Admin";
            // 
            // txtDesc
            // 
            this.txtDesc.BackColor = System.Drawing.Color.White;
            this.txtDesc.Location = new System.Drawing.Point(418, 23);
            this.txtDesc.MaxLength = 300;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDesc.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDesc.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDesc.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDesc.Size = new System.Drawing.Size(370, 22);
            this.txtDesc.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(845, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 652;
            this.label2.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(399, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 653;
            this.label3.Text = "*";
            // 
            // frmAmaliyat_AvalDore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(911, 506);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtDate_Create);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.Tabb);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAmaliyat_AvalDore";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "عملیات اول دوره";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAmaliyat_AvalDore_FormClosed);
            this.Load += new System.EventHandler(this.frmAmaliyat_AvalDore_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAmaliyat_AvalDore_KeyDown);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGPardakht_Chek)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSandog)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGDaryaft_Chek)).EndInit();
            this.Tabb.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGBank)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGKala)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGKharidar)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGTaminKonande)).EndInit();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGKarmand)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSarmayeh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
