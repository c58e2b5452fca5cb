namespace EvlaLix.Tolid
{
    partial class frmHaz_Send_Tld_Sofaresh
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHaz_Send_Tld_Sofaresh));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtNumber_Send_Tld_Sofaresh = new DorlaRex.Cyvivan_TexBoxs();
            this.label21 = new System.Windows.Forms.Label();
            this.txtID_tbl_Send_Tld_Sofaresh = new System.Windows.Forms.TextBox();
            this.cmbName_Project = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtID_tbl_S1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.MaskedTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDc = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDel_Haz = new System.Windows.Forms.Button();
            this.btnAdd_Haz = new System.Windows.Forms.Button();
            this.dgHaz = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnSanad = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.LState = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkMA = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtDMA = new DorlaRex.Cyvivan_TexBoxs();
            this.label17 = new System.Windows.Forms.Label();
            this.txtMA = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.txtID_tbl_Sarfasl_MA = new System.Windows.Forms.TextBox();
            this.LblCode_Hesab_MA = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbName_Hesab_MA = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtMblg_Haz = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dgTarafHesab_Hazine = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Code_HsMt_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Moein_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Tafsil_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Self_Hesab_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2_Bes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.clmRadif_dgHaz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl_Moein = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hst_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mblg_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Self_Hesab_S2_Bed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Aglm_Haz_STld = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNew = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)this.dgHaz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dgTarafHesab_Hazine).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNumber_Send_Tld_Sofaresh
            // 
            this.txtNumber_Send_Tld_Sofaresh.BackColor = System.Drawing.Color.White;
            this.txtNumber_Send_Tld_Sofaresh.Location = new System.Drawing.Point(225, 12);
            this.txtNumber_Send_Tld_Sofaresh.Name = "txtNumber_Send_Tld_Sofaresh";
            this.txtNumber_Send_Tld_Sofaresh.ReadOnly = true;
            this.txtNumber_Send_Tld_Sofaresh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_Send_Tld_Sofaresh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_Send_Tld_Sofaresh.Size = new System.Drawing.Size(97, 22);
            this.txtNumber_Send_Tld_Sofaresh.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(323, 15);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(123, 14);
            this.label21.TabIndex = 1030;
            this.label21.Text = "شماره ارسال به تولید :";
            // 
            // txtID_tbl_Send_Tld_Sofaresh
            // 
            this.txtID_tbl_Send_Tld_Sofaresh.Location = new System.Drawing.Point(684, 12);
            this.txtID_tbl_Send_Tld_Sofaresh.MaxLength = 200;
            this.txtID_tbl_Send_Tld_Sofaresh.Name = "txtID_tbl_Send_Tld_Sofaresh";
            this.txtID_tbl_Send_Tld_Sofaresh.ReadOnly = true;
            this.txtID_tbl_Send_Tld_Sofaresh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_tbl_Send_Tld_Sofaresh.Size = new System.Drawing.Size(16, 22);
            this.txtID_tbl_Send_Tld_Sofaresh.TabIndex = 1029;
            this.txtID_tbl_Send_Tld_Sofaresh.Text = "0";
            this.txtID_tbl_Send_Tld_Sofaresh.Visible = false;
            // 
            // cmbName_Project
            // 
            this.cmbName_Project.FormattingEnabled = true;
            this.cmbName_Project.Location = new System.Drawing.Point(452, 12);
            this.cmbName_Project.Name = "cmbName_Project";
            this.cmbName_Project.Size = new System.Drawing.Size(340, 22);
            this.cmbName_Project.TabIndex = 0;
            this.cmbName_Project.DropDown += new System.EventHandler(this.cmbName_Project_DropDown);
            this.cmbName_Project.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Project_KeyDown);
            this.cmbName_Project.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Project_KeyPress);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(793, 15);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(158, 14);
            this.label22.TabIndex = 1028;
            this.label22.Text = "نام ارسال به تولید سفارشی :";
            // 
            // txtID_tbl_S1
            // 
            this.txtID_tbl_S1.BackColor = System.Drawing.Color.White;
            this.txtID_tbl_S1.Location = new System.Drawing.Point(14, 40);
            this.txtID_tbl_S1.MaxLength = 50;
            this.txtID_tbl_S1.Name = "txtID_tbl_S1";
            this.txtID_tbl_S1.ReadOnly = true;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_S1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_S1.Size = new System.Drawing.Size(102, 22);
            this.txtID_tbl_S1.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(117, 43);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 14);
            this.label15.TabIndex = 1035;
            this.label15.Text = "شماره عطف سند :";
            // 
            // txtDt
            // 
            this.txtDt.ForeColor = System.Drawing.Color.Black;
            this.txtDt.Location = new System.Drawing.Point(14, 10);
            this.txtDt.Mask = "####/##/##";
            this.txtDt.Name = "txtDt";
            this.txtDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt.Size = new System.Drawing.Size(102, 22);
            this.txtDt.TabIndex = 2;
            this.txtDt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDt_KeyDown);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(153, 12);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 1033;
            this.label11.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(118, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 14);
            this.label6.TabIndex = 1032;
            this.label6.Text = "تاریخ :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(867, 104);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 14);
            this.label12.TabIndex = 1038;
            this.label12.Text = "شرح :";
            // 
            // txtDc
            // 
            this.txtDc.BackColor = System.Drawing.Color.White;
            this.txtDc.Location = new System.Drawing.Point(225, 101);
            this.txtDc.MaxLength = 300;
            this.txtDc.Name = "txtDc";
            this.txtDc.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDc.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDc.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDc.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDc.Size = new System.Drawing.Size(639, 22);
            this.txtDc.TabIndex = 4;
            this.txtDc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDc_KeyDown);
            this.txtDc.Leave += new System.EventHandler(this.txtDc_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(948, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 1044;
            this.label1.Text = "*";
            // 
            // btnDel_Haz
            // 
            this.btnDel_Haz.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Haz.Image")));
            this.btnDel_Haz.Location = new System.Drawing.Point(14, 98);
            this.btnDel_Haz.Name = "btnDel_Haz";
            this.btnDel_Haz.Size = new System.Drawing.Size(27, 27);
            this.btnDel_Haz.TabIndex = 13;
            this.btnDel_Haz.UseVisualStyleBackColor = true;
            this.btnDel_Haz.Click += new System.EventHandler(this.btnDel_Haz_Click);
            // 
            // btnAdd_Haz
            // 
            this.btnAdd_Haz.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Haz.Image")));
            this.btnAdd_Haz.Location = new System.Drawing.Point(43, 98);
            this.btnAdd_Haz.Name = "btnAdd_Haz";
            this.btnAdd_Haz.Size = new System.Drawing.Size(27, 27);
            this.btnAdd_Haz.TabIndex = 12;
            this.btnAdd_Haz.UseVisualStyleBackColor = true;
            this.btnAdd_Haz.Click += new System.EventHandler(this.btnAdd_Haz_Click);
            // 
            // dgHaz
            // 
            this.dgHaz.AllowUserToAddRows = false;
            this.dgHaz.AllowUserToResizeRows = false;
            this.dgHaz.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgHaz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHaz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHaz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif_dgHaz,
            this.Code_HsMt_S2_Bed,
            this.Name_Hesab_Sarfasl_Moein,
            this.Code_Hst_S2_Bed,
            this.Name_Hesab_Sarfasl,
            this.Dc_S2_Bed,
            this.Mblg_Bed,
            this.Name_tbl_Self_Hesab_S2_Bed,
            this.ID_tbl_Self_Hesab_S2_Bed,
            this.ID_tbl_Aglm_Haz_STld});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(64, 0, 0);
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgHaz.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgHaz.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgHaz.Location = new System.Drawing.Point(0, 132);
            this.dgHaz.MultiSelect = false;
            this.dgHaz.Name = "dgHaz";
            this.dgHaz.RowHeadersVisible = false;
            this.dgHaz.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgHaz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgHaz.Size = new System.Drawing.Size(991, 341);
            this.dgHaz.StandardTab = true;
            this.dgHaz.TabIndex = 5;
            this.dgHaz.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_CellDoubleClick);
            this.dgHaz.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHaz_CellEndEdit);
            this.dgHaz.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgHaz_CellFormatting);
            this.dgHaz.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgHaz_CurrentCellDirtyStateChanged);
            this.dgHaz.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgHaz_EditingControlShowing);
            this.dgHaz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgHaz_KeyDown);
            // 
            // clmRadif_dgHaz
            // 
            this.clmRadif_dgHaz.DataPropertyName = "clmRadif_dgHaz";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.clmRadif_dgHaz.DefaultCellStyle = dataGridViewCellStyle3;
            this.clmRadif_dgHaz.HeaderText = "ردیف";
            this.clmRadif_dgHaz.Name = "clmRadif_dgHaz";
            this.clmRadif_dgHaz.ReadOnly = true;
            this.clmRadif_dgHaz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif_dgHaz.Width = 40;
            // 
            // Code_HsMt_S2_Bed
            // 
            this.Code_HsMt_S2_Bed.DataPropertyName = "Code_HsMt_S2_Bed";
            this.Code_HsMt_S2_Bed.HeaderText = "کد معین";
            this.Code_HsMt_S2_Bed.Name = "Code_HsMt_S2_Bed";
            this.Code_HsMt_S2_Bed.ReadOnly = true;
            this.Code_HsMt_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsMt_S2_Bed.Width = 85;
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
            // Code_Hst_S2_Bed
            // 
            this.Code_Hst_S2_Bed.DataPropertyName = "Code_Hst_S2_Bed";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hst_S2_Bed.DefaultCellStyle = dataGridViewCellStyle4;
            this.Code_Hst_S2_Bed.HeaderText = "کد تفصیل";
            this.Code_Hst_S2_Bed.Name = "Code_Hst_S2_Bed";
            this.Code_Hst_S2_Bed.ReadOnly = true;
            this.Code_Hst_S2_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hst_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Name_Hesab_Sarfasl
            // 
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = "نام تفصیل";
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl.Width = 175;
            // 
            // Dc_S2_Bed
            // 
            this.Dc_S2_Bed.DataPropertyName = "Dc_S2_Bed";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Dc_S2_Bed.DefaultCellStyle = dataGridViewCellStyle5;
            this.Dc_S2_Bed.HeaderText = "توضیح";
            this.Dc_S2_Bed.MaxInputLength = 300;
            this.Dc_S2_Bed.Name = "Dc_S2_Bed";
            this.Dc_S2_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Dc_S2_Bed.Width = 270;
            // 
            // Mblg_Bed
            // 
            this.Mblg_Bed.DataPropertyName = "Mblg_Bed";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.NullValue = null;
            this.Mblg_Bed.DefaultCellStyle = dataGridViewCellStyle6;
            this.Mblg_Bed.HeaderText = "مبلغ بدهکار هزینه";
            this.Mblg_Bed.MaxInputLength = 21;
            this.Mblg_Bed.Name = "Mblg_Bed";
            this.Mblg_Bed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Mblg_Bed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mblg_Bed.Width = 130;
            // 
            // Name_tbl_Self_Hesab_S2_Bed
            // 
            this.Name_tbl_Self_Hesab_S2_Bed.DataPropertyName = "Name_tbl_Self_Hesab_S2_Bed";
            this.Name_tbl_Self_Hesab_S2_Bed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Self_Hesab_S2_Bed.Name = "Name_tbl_Self_Hesab_S2_Bed";
            this.Name_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_Bed
            // 
            this.ID_tbl_Self_Hesab_S2_Bed.DataPropertyName = "ID_tbl_Self_Hesab_S2_Bed";
            this.ID_tbl_Self_Hesab_S2_Bed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Self_Hesab_S2_Bed.Name = "ID_tbl_Self_Hesab_S2_Bed";
            this.ID_tbl_Self_Hesab_S2_Bed.Visible = false;
            // 
            // ID_tbl_Aglm_Haz_STld
            // 
            this.ID_tbl_Aglm_Haz_STld.DataPropertyName = "ID_tbl_Aglm_Haz_STld";
            this.ID_tbl_Aglm_Haz_STld.HeaderText = "ایدی اقلام هزینه";
            this.ID_tbl_Aglm_Haz_STld.Name = "ID_tbl_Aglm_Haz_STld";
            this.ID_tbl_Aglm_Haz_STld.Visible = false;
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(619, 559);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(93, 30);
            this.btnPeyvast.TabIndex = 7;
            this.btnPeyvast.Text = "پیوست (F8)";
            this.btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPeyvast.UseVisualStyleBackColor = true;
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // 
            // btnSanad
            // 
            this.btnSanad.Enabled = false;
            this.btnSanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSanad.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSanad.Image = ((System.Drawing.Image)(resources.GetObject("btnSanad.Image")));
            this.btnSanad.Location = new System.Drawing.Point(490, 559);
            this.btnSanad.Name = "btnSanad";
            this.btnSanad.Size = new System.Drawing.Size(125, 30);
            this.btnSanad.TabIndex = 8;
            this.btnSanad.Text = "نمایش سند (F3)";
            this.btnSanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSanad.UseVisualStyleBackColor = true;
            this.btnSanad.Click += new System.EventHandler(this.btnSanad_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(261, 559);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(107, 30);
            this.btnBack.TabIndex = 10;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(716, 559);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 30);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(374, 559);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(110, 30);
            this.btnDel.TabIndex = 9;
            this.btnDel.Text = "حذف(F4)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // LState
            // 
            this.LState.AutoSize = true;
            this.LState.BackColor = System.Drawing.Color.Transparent;
            this.LState.Font = new System.Drawing.Font("2  Koodak", 14F, System.Drawing.FontStyle.Bold);
            this.LState.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.LState.Location = new System.Drawing.Point(59, 517);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(0, 33);
            this.LState.TabIndex = 1057;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(851, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 1063;
            this.label3.Text = "*";
            // 
            // dgTarafHesab_Hazine
            // 
            this.dgTarafHesab_Hazine.AllowUserToAddRows = false;
            this.dgTarafHesab_Hazine.AllowUserToResizeRows = false;
            this.dgTarafHesab_Hazine.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTarafHesab_Hazine.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTarafHesab_Hazine.ColumnHeadersVisible = false;
            this.dgTarafHesab_Hazine.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Code_HsMt_S2_Bes,
            this.Name_Moein_Bes,
            this.Code_Hst_S2_Bes,
            this.Name_Tafsil_Bes,
            this.Name_tbl_Self_Hesab_S2_Bes,
            this.ID_tbl_Self_Hesab_S2_Bes});
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTarafHesab_Hazine.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgTarafHesab_Hazine.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgTarafHesab_Hazine.Location = new System.Drawing.Point(225, 70);
            this.dgTarafHesab_Hazine.MultiSelect = false;
            this.dgTarafHesab_Hazine.Name = "dgTarafHesab_Hazine";
            this.dgTarafHesab_Hazine.RowHeadersVisible = false;
            this.dgTarafHesab_Hazine.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTarafHesab_Hazine.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgTarafHesab_Hazine.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTarafHesab_Hazine.Size = new System.Drawing.Size(637, 24);
            this.dgTarafHesab_Hazine.StandardTab = true;
            this.dgTarafHesab_Hazine.TabIndex = 3;
            this.dgTarafHesab_Hazine.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTarafHesab_Hazine_CellDoubleClick);
            this.dgTarafHesab_Hazine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTarafHesab_Hazine_KeyDown);
            // 
            // Code_HsMt_S2_Bes
            // 
            this.Code_HsMt_S2_Bes.DataPropertyName = "Code_HsMt_S2_Bes";
            this.Code_HsMt_S2_Bes.HeaderText = "کد معین طرفحساب";
            this.Code_HsMt_S2_Bes.Name = "Code_HsMt_S2_Bes";
            this.Code_HsMt_S2_Bes.ReadOnly = true;
            this.Code_HsMt_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_HsMt_S2_Bes.Width = 115;
            // 
            // Name_Moein_Bes
            // 
            this.Name_Moein_Bes.DataPropertyName = "Name_Moein_Bes";
            this.Name_Moein_Bes.HeaderText = "نام معین طرفحساب";
            this.Name_Moein_Bes.Name = "Name_Moein_Bes";
            this.Name_Moein_Bes.ReadOnly = true;
            this.Name_Moein_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Moein_Bes.Width = 190;
            // 
            // Code_Hst_S2_Bes
            // 
            this.Code_Hst_S2_Bes.DataPropertyName = "Code_Hst_S2_Bes";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Code_Hst_S2_Bes.DefaultCellStyle = dataGridViewCellStyle2;
            this.Code_Hst_S2_Bes.HeaderText = "کد تفصیل طرفحساب";
            this.Code_Hst_S2_Bes.Name = "Code_Hst_S2_Bes";
            this.Code_Hst_S2_Bes.ReadOnly = true;
            this.Code_Hst_S2_Bes.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Code_Hst_S2_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hst_S2_Bes.Width = 120;
            // 
            // Name_Tafsil_Bes
            // 
            this.Name_Tafsil_Bes.DataPropertyName = "Name_Tafsil_Bes";
            this.Name_Tafsil_Bes.HeaderText = "نام تفصیل طرفحساب";
            this.Name_Tafsil_Bes.Name = "Name_Tafsil_Bes";
            this.Name_Tafsil_Bes.ReadOnly = true;
            this.Name_Tafsil_Bes.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Tafsil_Bes.Width = 210;
            // 
            // Name_tbl_Self_Hesab_S2_Bes
            // 
            this.Name_tbl_Self_Hesab_S2_Bes.DataPropertyName = "Name_tbl_Self_Hesab_S2_Bes";
            this.Name_tbl_Self_Hesab_S2_Bes.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Self_Hesab_S2_Bes.Name = "Name_tbl_Self_Hesab_S2_Bes";
            this.Name_tbl_Self_Hesab_S2_Bes.Visible = false;
            // 
            // ID_tbl_Self_Hesab_S2_Bes
            // 
            this.ID_tbl_Self_Hesab_S2_Bes.DataPropertyName = "ID_tbl_Self_Hesab_S2_Bes";
            this.ID_tbl_Self_Hesab_S2_Bes.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Self_Hesab_S2_Bes.Name = "ID_tbl_Self_Hesab_S2_Bes";
            this.ID_tbl_Self_Hesab_S2_Bes.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(865, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 14);
            this.label2.TabIndex = 1066;
            this.label2.Text = "طرفحساب هزینه :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(777, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 1067;
            this.label4.Text = "کد معین";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(634, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 14);
            this.label7.TabIndex = 1068;
            this.label7.Text = "نام معین";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(471, 53);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 14);
            this.label8.TabIndex = 1069;
            this.label8.Text = "کد تفصیل";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(317, 53);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 14);
            this.label9.TabIndex = 1070;
            this.label9.Text = "نام تفصیل";
            // 
            // chkMA
            // 
            this.chkMA.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkMA.AutoSize = true;
            this.chkMA.Font = new System.Drawing.Font("Tahoma", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.chkMA.ForeColor = System.Drawing.Color.Maroon;
            this.chkMA.Location = new System.Drawing.Point(530, 9);
            this.chkMA.Name = "chkMA";
            this.chkMA.Size = new System.Drawing.Size(199, 20);
            this.chkMA.TabIndex = 1071;
            this.chkMA.Text = "برگه هزینه شامل عوارض مالیات";
            this.chkMA.UseVisualStyleBackColor = true;
            this.chkMA.CheckedChanged += new System.EventHandler(this.chkMA_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            this.panel2.Controls.Add(this.txtDMA);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtMA);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txtID_tbl_Sarfasl_MA);
            this.panel2.Controls.Add(this.LblCode_Hesab_MA);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.cmbName_Hesab_MA);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.chkMA);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtMblg_Haz);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(0, 481);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(991, 69);
            this.panel2.TabIndex = 14;
            // 
            // txtDMA
            // 
            this.txtDMA.Location = new System.Drawing.Point(12, 41);
            this.txtDMA.MaxLength = 15;
            this.txtDMA.Name = "txtDMA";
            this.txtDMA.ReadOnly = true;
            this.txtDMA.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDMA.Cyvivan_TexBoxs_IsDigit = true;
            this.txtDMA.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDMA.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDMA.Size = new System.Drawing.Size(54, 22);
            this.txtDMA.TabIndex = 1076;
            this.txtDMA.Text = "0";
            this.txtDMA.Leave += new System.EventHandler(this.txtDMA_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(70, 44);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(114, 14);
            this.label17.TabIndex = 1074;
            this.label17.Text = "درصد مالیات/عوارض :";
            // 
            // txtMA
            // 
            this.txtMA.Location = new System.Drawing.Point(190, 41);
            this.txtMA.MaxLength = 15;
            this.txtMA.Name = "txtMA";
            this.txtMA.ReadOnly = true;
            this.txtMA.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMA.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMA.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMA.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMA.Size = new System.Drawing.Size(197, 22);
            this.txtMA.TabIndex = 1075;
            this.txtMA.Text = "0";
            this.txtMA.Leave += new System.EventHandler(this.txtMA_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(499, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 14);
            this.label10.TabIndex = 1078;
            this.label10.Text = "*";
            // 
            // txtID_tbl_Sarfasl_MA
            // 
            this.txtID_tbl_Sarfasl_MA.Location = new System.Drawing.Point(314, 8);
            this.txtID_tbl_Sarfasl_MA.MaxLength = 200;
            this.txtID_tbl_Sarfasl_MA.Name = "txtID_tbl_Sarfasl_MA";
            this.txtID_tbl_Sarfasl_MA.ReadOnly = true;
            this.txtID_tbl_Sarfasl_MA.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtID_tbl_Sarfasl_MA.Size = new System.Drawing.Size(16, 22);
            this.txtID_tbl_Sarfasl_MA.TabIndex = 1077;
            this.txtID_tbl_Sarfasl_MA.Text = "0";
            this.txtID_tbl_Sarfasl_MA.Visible = false;
            // 
            // LblCode_Hesab_MA
            // 
            this.LblCode_Hesab_MA.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.LblCode_Hesab_MA.ForeColor = System.Drawing.Color.Maroon;
            this.LblCode_Hesab_MA.Location = new System.Drawing.Point(12, 12);
            this.LblCode_Hesab_MA.Name = "LblCode_Hesab_MA";
            this.LblCode_Hesab_MA.Size = new System.Drawing.Size(104, 14);
            this.LblCode_Hesab_MA.TabIndex = 1076;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(511, 11);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 14);
            this.label14.TabIndex = 1075;
            this.label14.Text = "*";
            // 
            // cmbName_Hesab_MA
            // 
            this.cmbName_Hesab_MA.Enabled = false;
            this.cmbName_Hesab_MA.ForeColor = System.Drawing.Color.Black;
            this.cmbName_Hesab_MA.FormattingEnabled = true;
            this.cmbName_Hesab_MA.Location = new System.Drawing.Point(122, 8);
            this.cmbName_Hesab_MA.Name = "cmbName_Hesab_MA";
            this.cmbName_Hesab_MA.Size = new System.Drawing.Size(265, 22);
            this.cmbName_Hesab_MA.TabIndex = 1073;
            this.cmbName_Hesab_MA.DropDown += new System.EventHandler(this.cmbName_Hesab_MA_DropDown);
            this.cmbName_Hesab_MA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Hesab_MA_KeyDown);
            this.cmbName_Hesab_MA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Hesab_MA_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(390, 11);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(123, 14);
            this.label16.TabIndex = 1074;
            this.label16.Text = "حساب مالیات/عوارض :";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label13.Location = new System.Drawing.Point(390, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(109, 14);
            this.label13.TabIndex = 1062;
            this.label13.Text = "مبلغ مالیات/عوارض :";
            // 
            // txtMblg_Haz
            // 
            this.txtMblg_Haz.BackColor = System.Drawing.Color.FromArgb(227, 234, 241);
            this.txtMblg_Haz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMblg_Haz.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMblg_Haz.Location = new System.Drawing.Point(748, 11);
            this.txtMblg_Haz.MaxLength = 200;
            this.txtMblg_Haz.Name = "txtMblg_Haz";
            this.txtMblg_Haz.ReadOnly = true;
            this.txtMblg_Haz.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtMblg_Haz.Size = new System.Drawing.Size(154, 15);
            this.txtMblg_Haz.TabIndex = 1060;
            this.txtMblg_Haz.Text = "0";
            this.txtMblg_Haz.TextChanged += new System.EventHandler(this.txtMblg_Haz_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(902, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(84, 14);
            this.label5.TabIndex = 1059;
            this.label5.Text = "جمع هزینه ها :";
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(828, 558);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 32);
            this.btnNew.TabIndex = 1120;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // frmHaz_Send_Tld_Sofaresh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 597);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgTarafHesab_Hazine);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnSanad);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgHaz);
            this.Controls.Add(this.btnDel_Haz);
            this.Controls.Add(this.btnAdd_Haz);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtDc);
            this.Controls.Add(this.txtID_tbl_S1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtNumber_Send_Tld_Sofaresh);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtID_tbl_Send_Tld_Sofaresh);
            this.Controls.Add(this.cmbName_Project);
            this.Controls.Add(this.label22);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHaz_Send_Tld_Sofaresh";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ثبت هزینه برای ارسال به تولید سفارشی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmHaz_Send_Tld_Sofaresh_FormClosing);
            this.Load += new System.EventHandler(this.frmHaz_Send_Tld_Sofaresh_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHaz_Send_Tld_Sofaresh_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgHaz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTarafHesab_Hazine)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DorlaRex.Cyvivan_TexBoxs txtNumber_Send_Tld_Sofaresh;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtID_tbl_Send_Tld_Sofaresh;
        private System.Windows.Forms.ComboBox cmbName_Project;
        private System.Windows.Forms.Label label22;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_S1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.MaskedTextBox txtDt;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label12;
        private DorlaRex.Cyvivan_TexBoxs txtDc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDel_Haz;
        private System.Windows.Forms.Button btnAdd_Haz;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgHaz;
        private System.Windows.Forms.Button btnPeyvast;
        private System.Windows.Forms.Button btnSanad;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label LState;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkMA;
        private System.Windows.Forms.Panel panel2;
        private DorlaRex.Cyvivan_TexBoxs txtDMA;
        private System.Windows.Forms.Label label17;
        private DorlaRex.Cyvivan_TexBoxs txtMA;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtID_tbl_Sarfasl_MA;
        private System.Windows.Forms.Label LblCode_Hesab_MA;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cmbName_Hesab_MA;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtMblg_Haz;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgTarafHesab_Hazine;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_HsMt_S2_Bes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Moein_Bes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hst_S2_Bes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Tafsil_Bes;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2_Bes;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2_Bes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif_dgHaz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_HsMt_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl_Moein;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hst_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mblg_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Self_Hesab_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Self_Hesab_S2_Bed;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Aglm_Haz_STld;
        private System.Windows.Forms.Button btnNew;
    }
}
