namespace EvlaLix.Anbar_Gardany
{
    public partial class frmRasid_Anbar : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle styleHeader = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleDefaultCell = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleRows = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRasid_Anbar));
            System.Windows.Forms.DataGridViewCellStyle customClmTedad = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleHeaderSearch = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleDefaultCellSearch = new System.Windows.Forms.DataGridViewCellStyle();

            this.label17 = new System.Windows.Forms.Label();
            this.txtDt_Rsd = new System.Windows.Forms.MaskedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbN_Typ_Rsd = new System.Windows.Forms.ComboBox();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblCode_Anbar = new System.Windows.Forms.Label();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm_Rsd_HV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.LState = new System.Windows.Forms.Label();
            this.btnKardeks = new System.Windows.Forms.Button();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.txtID_tbl_Khod = new System.Windows.Forms.TextBox();
            this.cmbHamlKonande = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtID_tbl_TarafHesab_TahvilDahande = new System.Windows.Forms.TextBox();
            this.CmbTahvilDahande = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCode_TarafHesab_HamlKonande = new System.Windows.Forms.Label();
            this.lblCode_TarafHesab_TahvilDahande = new System.Windows.Forms.Label();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.txtTedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
            this.label20 = new System.Windows.Forms.Label();
            this.txtTedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnRefresh_Anbar = new System.Windows.Forms.Button();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtTedad_Sofaresh = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.T1 = new System.Windows.Forms.TextBox();
            this.T4 = new System.Windows.Forms.TextBox();
            this.txtSearch = new DorlaRex.Cyvivan_TexBoxs();
            this.L4 = new System.Windows.Forms.Label();
            this.T3 = new System.Windows.Forms.TextBox();
            this.L3 = new System.Windows.Forms.Label();
            this.T2 = new System.Windows.Forms.TextBox();
            this.L2 = new System.Windows.Forms.Label();
            this.T7 = new System.Windows.Forms.TextBox();
            this.L7 = new System.Windows.Forms.Label();
            this.T6 = new System.Windows.Forms.TextBox();
            this.L6 = new System.Windows.Forms.Label();
            this.T5 = new System.Windows.Forms.TextBox();
            this.L5 = new System.Windows.Forms.Label();
            this.btnClean_Refresh_Search_Kala = new System.Windows.Forms.Button();
            this.LblMain_Group = new System.Windows.Forms.Label();
            this.DGSearch = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Name_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala_DGSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSelected_ID_tbl_G_Tee_Selected = new System.Windows.Forms.TextBox();
            this.btnSelect_GroupKala = new System.Windows.Forms.Button();
            this.txtKala_Selected_Group = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtDc_Rsd = new DorlaRex.Cyvivan_TexBoxs();
            this.txtN_Rsd = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_Typ_Rsd = new System.Windows.Forms.TextBox();
            this.cmbTyp_Rsd = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            
            System.Windows.Forms.MenuStrip menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();

            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).BeginInit();
            menuStrip2.SuspendLayout();
            this.SuspendLayout();

            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(131, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 14);
            this.label17.TabIndex = 846;
            this.label17.Text = "*";

            //
            // txtDt_Rsd
            //
            this.txtDt_Rsd.ForeColor = System.Drawing.Color.Black;
            this.txtDt_Rsd.Location = new System.Drawing.Point(10, 15);
            this.txtDt_Rsd.Mask = "####/##/##";
            this.txtDt_Rsd.Name = "txtDt_Rsd";
            this.txtDt_Rsd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt_Rsd.Size = new System.Drawing.Size(85, 22);
            this.txtDt_Rsd.TabIndex = 2;
            this.txtDt_Rsd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDt_Rsd_KeyDown);

            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(96, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 14);
            this.label9.TabIndex = 842;
            this.label9.Text = "تاریخ :";

            //
            // cmbN_Typ_Rsd
            //
            this.cmbN_Typ_Rsd.ForeColor = System.Drawing.Color.Black;
            this.cmbN_Typ_Rsd.FormattingEnabled = true;
            this.cmbN_Typ_Rsd.Location = new System.Drawing.Point(207, 105);
            this.cmbN_Typ_Rsd.MaxLength = 18;
            this.cmbN_Typ_Rsd.Name = "cmbN_Typ_Rsd";
            this.cmbN_Typ_Rsd.Size = new System.Drawing.Size(205, 22);
            this.cmbN_Typ_Rsd.TabIndex = 7;
            this.cmbN_Typ_Rsd.Text = "0";
            this.cmbN_Typ_Rsd.DropDown += new System.EventHandler(this.cmbN_F_Rsd_DropDown);
            this.cmbN_Typ_Rsd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbN_F_Rsd_KeyDown);
            this.cmbN_Typ_Rsd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbN_F_Rsd_KeyPress);

            //
            // cmbAnbar
            //
            this.cmbAnbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnbar.ForeColor = System.Drawing.Color.Black;
            this.cmbAnbar.FormattingEnabled = true;
            this.cmbAnbar.Location = new System.Drawing.Point(233, 15);
            this.cmbAnbar.MaxLength = 150;
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Size = new System.Drawing.Size(179, 22);
            this.cmbAnbar.TabIndex = 1;
            this.cmbAnbar.SelectedIndexChanged += new System.EventHandler(this.cmbAnbar_SelectedIndexChanged);
            this.cmbAnbar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAnbar_KeyDown);

            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(412, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 14);
            this.label1.TabIndex = 855;
            this.label1.Text = "انبار :";

            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(443, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 857;
            this.label3.Text = "*";

            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(698, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(79, 14);
            this.label5.TabIndex = 859;
            this.label5.Text = "شماره رسید :";

            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(775, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 860;
            this.label6.Text = "*";

            //
            // lblCode_Anbar
            //
            this.lblCode_Anbar.ForeColor = System.Drawing.Color.Maroon;
            this.lblCode_Anbar.Location = new System.Drawing.Point(152, 17);
            this.lblCode_Anbar.Name = "lblCode_Anbar";
            this.lblCode_Anbar.Size = new System.Drawing.Size(52, 17);
            this.lblCode_Anbar.TabIndex = 873;

            //
            // dg
            //
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToResizeRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            styleHeader.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            styleHeader.BackColor = System.Drawing.SystemColors.Control;
            styleHeader.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            styleHeader.ForeColor = System.Drawing.SystemColors.WindowText;
            styleHeader.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            styleHeader.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            styleHeader.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = styleHeader;
            this.dg.ColumnHeadersHeight = 25;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Name_Kala,
            this.Code_Kala,
            this.Vahede_Name,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.ClmDel,
            this.ID_tbl_Kala,
            this.ID_tblVahede_Kala,
            this.ID_tbl_F_Aglm_Rsd_HV});
            styleDefaultCell.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            styleDefaultCell.BackColor = System.Drawing.SystemColors.Window;
            styleDefaultCell.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            styleDefaultCell.ForeColor = System.Drawing.SystemColors.ControlText;
            styleDefaultCell.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            styleDefaultCell.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            styleDefaultCell.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = styleDefaultCell;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(7, 134);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            styleRows.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.dg.RowsDefaultCellStyle = styleRows;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(778, 343);
            this.dg.TabIndex = 16;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            this.dg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg_KeyDown);

            //
            // clmRadif
            //
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 35;

            //
            // Name_Kala
            //
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            this.Name_Kala.ReadOnly = true;
            this.Name_Kala.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Kala.Width = 170;

            //
            // Code_Kala
            //
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            this.Code_Kala.ReadOnly = true;
            this.Code_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Kala.Width = 90;

            //
            // Vahede_Name
            //
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            this.Vahede_Name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Vahede_Name.Width = 110;

            //
            // V_Asl
            //
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.MaxInputLength = 16;
            this.V_Asl.Name = "V_Asl";
            this.V_Asl.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.V_Asl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            //
            // V_Fare
            //
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.Name = "V_Fare";
            this.V_Fare.ReadOnly = true;
            this.V_Fare.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

            //
            // Tedad
            //
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد کل";
            this.Tedad.Name = "Tedad";
            this.Tedad.ReadOnly = true;
            this.Tedad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tedad.Width = 120;

            //
            // ClmDel
            //
            this.ClmDel.DataPropertyName = "ClmDel";
            this.ClmDel.HeaderText = "حذف";
            this.ClmDel.Image = ((System.Drawing.Image)(resources.GetObject("ClmDel.Image")));
            this.ClmDel.Name = "ClmDel";
            this.ClmDel.ReadOnly = true;
            this.ClmDel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ClmDel.Width = 35;

            //
            // ID_tbl_Kala
            //
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "کد جدول کالا";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.ReadOnly = true;
            this.ID_tbl_Kala.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Kala.Visible = false;

            //
            // ID_tblVahede_Kala
            //
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            customClmTedad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.ID_tblVahede_Kala.DefaultCellStyle = customClmTedad;
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID_tblVahede_Kala.Visible = false;
            this.ID_tblVahede_Kala.Width = 60;

            //
            // ID_tbl_F_Aglm_Rsd_HV
            //
            this.ID_tbl_F_Aglm_Rsd_HV.DataPropertyName = "ID_tbl_F_Aglm_Rsd_HV";
            this.ID_tbl_F_Aglm_Rsd_HV.HeaderText = "کد جدول اقلام";
            this.ID_tbl_F_Aglm_Rsd_HV.Name = "ID_tbl_F_Aglm_Rsd_HV";
            this.ID_tbl_F_Aglm_Rsd_HV.Visible = false;

            //
            // btnBack
            //
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(139, 511);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(102, 52);
            this.btnBack.TabIndex = 14;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);

            //
            // btnSave
            //
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(572, 507);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(99, 52);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = " ثبت (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            //
            // LState
            //
            this.LState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LState.AutoSize = true;
            this.LState.Font = new System.Drawing.Font("2  Koodak", 13F, System.Drawing.FontStyle.Bold);
            this.LState.ForeColor = System.Drawing.Color.Navy;
            this.LState.Location = new System.Drawing.Point(12, 515);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(0, 31);
            this.LState.TabIndex = 879;

            //
            // btnKardeks
            //
            this.btnKardeks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKardeks.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnKardeks.FlatAppearance.BorderSize = 0;
            this.btnKardeks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKardeks.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnKardeks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnKardeks.Image = ((System.Drawing.Image)(resources.GetObject("btnKardeks.Image")));
            this.btnKardeks.Location = new System.Drawing.Point(429, 511);
            this.btnKardeks.Name = "btnKardeks";
            this.btnKardeks.Size = new System.Drawing.Size(132, 53);
            this.btnKardeks.TabIndex = 11;
            this.btnKardeks.Text = "کاردکس کالا(Ctrl + K)";
            this.btnKardeks.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnKardeks.Click += new System.EventHandler(this.btnKardeks_Click);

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
            this.btnPeyvast.Location = new System.Drawing.Point(249, 511);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(78, 51);
            this.btnPeyvast.TabIndex = 13;
            this.btnPeyvast.Text = "پیوست(F8)";
            this.btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);

            //
            // txtID_tbl_Khod
            //
            this.txtID_tbl_Khod.Location = new System.Drawing.Point(355, 46);
            this.txtID_tbl_Khod.Name = "txtID_tbl_Khod";
            this.txtID_tbl_Khod.ReadOnly = true;
            this.txtID_tbl_Khod.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_Khod.TabIndex = 897;
            this.txtID_tbl_Khod.Text = "0";
            this.txtID_tbl_Khod.Visible = false;

            //
            // cmbHamlKonande
            //
            this.cmbHamlKonande.ForeColor = System.Drawing.Color.Black;
            this.cmbHamlKonande.FormattingEnabled = true;
            this.cmbHamlKonande.Location = new System.Drawing.Point(207, 46);
            this.cmbHamlKonande.MaxLength = 150;
            this.cmbHamlKonande.Name = "cmbHamlKonande";
            this.cmbHamlKonande.Size = new System.Drawing.Size(205, 22);
            this.cmbHamlKonande.TabIndex = 4;
            this.cmbHamlKonande.DropDown += new System.EventHandler(this.cmbHamlKonande_DropDown);
            this.cmbHamlKonande.TextChanged += new System.EventHandler(this.cmbHamlKonande_TextChanged);
            this.cmbHamlKonande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbHamlKonande_KeyDown);

            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(414, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 14);
            this.label8.TabIndex = 896;
            this.label8.Text = "حمل کننده :";

            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(776, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 14);
            this.label2.TabIndex = 893;
            this.label2.Text = "*";

            //
            // txtID_tbl_TarafHesab_TahvilDahande
            //
            this.txtID_tbl_TarafHesab_TahvilDahande.Location = new System.Drawing.Point(620, 46);
            this.txtID_tbl_TarafHesab_TahvilDahande.Name = "txtID_tbl_TarafHesab_TahvilDahande";
            this.txtID_tbl_TarafHesab_TahvilDahande.ReadOnly = true;
            this.txtID_tbl_TarafHesab_TahvilDahande.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_TarafHesab_TahvilDahande.TabIndex = 892;
            this.txtID_tbl_TarafHesab_TahvilDahande.Text = "0";
            this.txtID_tbl_TarafHesab_TahvilDahande.Visible = false;

            //
            // CmbTahvilDahande
            //
            this.CmbTahvilDahande.ForeColor = System.Drawing.Color.Black;
            this.CmbTahvilDahande.FormattingEnabled = true;
            this.CmbTahvilDahande.Location = new System.Drawing.Point(539, 46);
            this.CmbTahvilDahande.MaxLength = 150;
            this.CmbTahvilDahande.Name = "CmbTahvilDahande";
            this.CmbTahvilDahande.Size = new System.Drawing.Size(160, 22);
            this.CmbTahvilDahande.TabIndex = 3;
            this.CmbTahvilDahande.DropDown += new System.EventHandler(this.CmbTahvilDahande_DropDown);
            this.CmbTahvilDahande.TextChanged += new System.EventHandler(this.CmbTahvilDahande_TextChanged);
            this.CmbTahvilDahande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbTahvilDahande_KeyDown);

            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(699, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(78, 14);
            this.label11.TabIndex = 891;
            this.label11.Text = "تحویل دهنده :";

            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(700, 79);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 14);
            this.label7.TabIndex = 6;
            this.label7.Text = "شرح :";

            //
            // lblCode_TarafHesab_HamlKonande
            //
            this.lblCode_TarafHesab_HamlKonande.ForeColor = System.Drawing.Color.Maroon;
            this.lblCode_TarafHesab_HamlKonande.Location = new System.Drawing.Point(127, 48);
            this.lblCode_TarafHesab_HamlKonande.Name = "lblCode_TarafHesab_HamlKonande";
            this.lblCode_TarafHesab_HamlKonande.Size = new System.Drawing.Size(76, 16);
            this.lblCode_TarafHesab_HamlKonande.TabIndex = 903;

            //
            // lblCode_TarafHesab_TahvilDahande
            //
            this.lblCode_TarafHesab_TahvilDahande.ForeColor = System.Drawing.Color.Maroon;
            this.lblCode_TarafHesab_TahvilDahande.Location = new System.Drawing.Point(478, 48);
            this.lblCode_TarafHesab_TahvilDahande.Name = "lblCode_TarafHesab_TahvilDahande";
            this.lblCode_TarafHesab_TahvilDahande.Size = new System.Drawing.Size(57, 16);
            this.lblCode_TarafHesab_TahvilDahande.TabIndex = 904;

            //
            // pictureDel
            //
            this.pictureDel.Image = ((System.Drawing.Image)(resources.GetObject("pictureDel.Image")));
            this.pictureDel.Location = new System.Drawing.Point(21, 483);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureDel.TabIndex = 906;
            this.pictureDel.TabStop = false;
            this.pictureDel.Visible = false;

            //
            // panel3
            //
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.txtTedad_Asli);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.txtTedad_Farei);
            this.panel3.Location = new System.Drawing.Point(7, 478);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(778, 29);
            this.panel3.TabIndex = 927;

            //
            // button1
            //
            this.button1.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.button1.ForeColor = System.Drawing.Color.Black;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Location = new System.Drawing.Point(744, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(27, 25);
            this.button1.TabIndex = 1114;
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);

            //
            // txtTedad_Asli
            //
            this.txtTedad_Asli.Location = new System.Drawing.Point(179, 4);
            this.txtTedad_Asli.Name = "txtTedad_Asli";
            this.txtTedad_Asli.ReadOnly = true;
            this.txtTedad_Asli.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_Asli.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTedad_Asli.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTedad_Asli.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_Asli.Size = new System.Drawing.Size(125, 22);
            this.txtTedad_Asli.TabIndex = 1113;

            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.label20.Location = new System.Drawing.Point(304, 7);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(40, 14);
            this.label20.TabIndex = 928;
            this.label20.Text = "تعداد :";

            //
            // txtTedad_Farei
            //
            this.txtTedad_Farei.Location = new System.Drawing.Point(50, 4);
            this.txtTedad_Farei.Name = "txtTedad_Farei";
            this.txtTedad_Farei.ReadOnly = true;
            this.txtTedad_Farei.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTedad_Farei.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTedad_Farei.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTedad_Farei.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTedad_Farei.Size = new System.Drawing.Size(125, 22);
            this.txtTedad_Farei.TabIndex = 1112;

            //
            // btnNew
            //
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNew.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(677, 509);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(106, 53);
            this.btnNew.TabIndex = 9;
            this.btnNew.Text = "جدید(Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);

            //
            // btnRefresh_Anbar
            //
            this.btnRefresh_Anbar.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.btnRefresh_Anbar.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh_Anbar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh_Anbar.Image")));
            this.btnRefresh_Anbar.Location = new System.Drawing.Point(207, 15);
            this.btnRefresh_Anbar.Name = "btnRefresh_Anbar";
            this.btnRefresh_Anbar.Size = new System.Drawing.Size(24, 24);
            this.btnRefresh_Anbar.TabIndex = 1110;
            this.btnRefresh_Anbar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefresh_Anbar.UseVisualStyleBackColor = true;
            this.btnRefresh_Anbar.Click += new System.EventHandler(this.btnRefresh_Anbar_Click);

            //
            // groupPanel1
            //
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.groupPanel1.Controls.Add(this.txtTedad_Sofaresh);
            this.groupPanel1.Controls.Add(this.label39);
            this.groupPanel1.Controls.Add(this.label14);
            this.groupPanel1.Controls.Add(this.T1);
            this.groupPanel1.Controls.Add(this.T4);
            this.groupPanel1.Controls.Add(this.txtSearch);
            this.groupPanel1.Controls.Add(this.L4);
            this.groupPanel1.Controls.Add(this.T3);
            this.groupPanel1.Controls.Add(this.L3);
            this.groupPanel1.Controls.Add(this.T2);
            this.groupPanel1.Controls.Add(this.L2);
            this.groupPanel1.Controls.Add(this.T7);
            this.groupPanel1.Controls.Add(this.L7);
            this.groupPanel1.Controls.Add(this.T6);
            this.groupPanel1.Controls.Add(this.L6);
            this.groupPanel1.Controls.Add(this.T5);
            this.groupPanel1.Controls.Add(this.L5);
            this.groupPanel1.Controls.Add(this.btnClean_Refresh_Search_Kala);
            this.groupPanel1.Controls.Add(this.LblMain_Group);
            this.groupPanel1.Controls.Add(this.DGSearch);
            this.groupPanel1.Controls.Add(this.txtSelected_ID_tbl_G_Tee_Selected);
            this.groupPanel1.Controls.Add(this.btnSelect_GroupKala);
            this.groupPanel1.Controls.Add(this.txtKala_Selected_Group);
            this.groupPanel1.Controls.Add(this.btnAdd);
            this.groupPanel1.Location = new System.Drawing.Point(794, 10);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(209, 544);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 15;
            this.groupPanel1.Text = "جستجو";

            //
            // txtTedad_Sofaresh
            //
            this.txtTedad_Sofaresh.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.txtTedad_Sofaresh.ForeColor = System.Drawing.Color.Black;
            this.txtTedad_Sofaresh.Location = new System.Drawing.Point(5, 446);
            this.txtTedad_Sofaresh.Name = "txtTedad_Sofaresh";
            this.txtTedad_Sofaresh.ReadOnly = true;
            this.txtTedad_Sofaresh.Size = new System.Drawing.Size(115, 20);
            this.txtTedad_Sofaresh.TabIndex = 10;
            this.txtTedad_Sofaresh.TextChanged += new System.EventHandler(this.txtTedad_Sofaresh_TextChanged);

            //
            // label39
            //
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(122, 449);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(77, 13);
            this.label39.TabIndex = 420;
            this.label39.Text = "تعداد سفارش :";

            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(82, 401);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(109, 13);
            this.label14.TabIndex = 418;
            this.label14.Text = "موجودی انبار اتنخابی :";

            //
            // T1
            //
            this.T1.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.T1.ForeColor = System.Drawing.Color.Black;
            this.T1.Location = new System.Drawing.Point(5, 324);
            this.T1.Name = "T1";
            this.T1.ReadOnly = true;
            this.T1.Size = new System.Drawing.Size(116, 20);
            this.T1.TabIndex = 5;

            //
            // T4
            //
            this.T4.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.T4.ForeColor = System.Drawing.Color.Black;
            this.T4.Location = new System.Drawing.Point(5, 398);
            this.T4.Name = "T4";
            this.T4.ReadOnly = true;
            this.T4.Size = new System.Drawing.Size(76, 20);
            this.T4.TabIndex = 8;
            this.T4.TextChanged += new System.EventHandler(this.T4_TextChanged);

            //
            // txtSearch
            //
            this.txtSearch.Location = new System.Drawing.Point(5, 77);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearch.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearch.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearch.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtSearch.Size = new System.Drawing.Size(189, 22);
            this.txtSearch.TabIndex = 0;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);

            //
            // L4
            //
            this.L4.AutoSize = true;
            this.L4.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.L4.ForeColor = System.Drawing.Color.Black;
            this.L4.Location = new System.Drawing.Point(82, 375);
            this.L4.Name = "L4";
            this.L4.Size = new System.Drawing.Size(122, 13);
            this.L4.TabIndex = 417;
            this.L4.Text = "موجودی انبار پیش فرض :";

            //
            // T3
            //
            this.T3.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.T3.ForeColor = System.Drawing.Color.Black;
            this.T3.Location = new System.Drawing.Point(5, 374);
            this.T3.Name = "T3";
            this.T3.ReadOnly = true;
            this.T3.Size = new System.Drawing.Size(76, 20);
            this.T3.TabIndex = 7;
            this.T3.TextChanged += new System.EventHandler(this.T3_TextChanged);

            //
            // L3
            //
            this.L3.AutoSize = true;
            this.L3.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.L3.ForeColor = System.Drawing.Color.Black;
            this.L3.Location = new System.Drawing.Point(122, 352);
            this.L3.Name = "L3";
            this.L3.Size = new System.Drawing.Size(72, 13);
            this.L3.TabIndex = 416;
            this.L3.Text = "حداکثر مقدار :";

            //
            // T2
            //
            this.T2.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.T2.ForeColor = System.Drawing.Color.Black;
            this.T2.Location = new System.Drawing.Point(5, 349);
            this.T2.Name = "T2";
            this.T2.ReadOnly = true;
            this.T2.Size = new System.Drawing.Size(115, 20);
            this.T2.TabIndex = 6;

            //
            // L2
            //
            this.L2.AutoSize = true;
            this.L2.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.L2.ForeColor = System.Drawing.Color.Black;
            this.L2.Location = new System.Drawing.Point(122, 327);
            this.L2.Name = "L2";
            this.L2.Size = new System.Drawing.Size(71, 13);
            this.L2.TabIndex = 415;
            this.L2.Text = "حداقل مقدار :";

            //
            // T7
            //
            this.T7.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.T7.ForeColor = System.Drawing.Color.Black;
            this.T7.Location = new System.Drawing.Point(5, 497);
            this.T7.Name = "T7";
            this.T7.ReadOnly = true;
            this.T7.Size = new System.Drawing.Size(115, 20);
            this.T7.TabIndex = 12;

            //
            // L7
            //
            this.L7.AutoSize = true;
            this.L7.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.L7.ForeColor = System.Drawing.Color.Black;
            this.L7.Location = new System.Drawing.Point(122, 500);
            this.L7.Name = "L7";
            this.L7.Size = new System.Drawing.Size(71, 13);
            this.L7.TabIndex = 410;
            this.L7.Text = "آ.قیمت خرید :";

            //
            // T6
            //
            this.T6.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.T6.ForeColor = System.Drawing.Color.Black;
            this.T6.Location = new System.Drawing.Point(5, 472);
            this.T6.Name = "T6";
            this.T6.ReadOnly = true;
            this.T6.Size = new System.Drawing.Size(115, 20);
            this.T6.TabIndex = 11;

            //
            // L6
            //
            this.L6.AutoSize = true;
            this.L6.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.L6.ForeColor = System.Drawing.Color.Black;
            this.L6.Location = new System.Drawing.Point(122, 475);
            this.L6.Name = "L6";
            this.L6.Size = new System.Drawing.Size(78, 13);
            this.L6.TabIndex = 409;
            this.L6.Text = "آ.قیمت فروش :";

            //
            // T5
            //
            this.T5.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.T5.ForeColor = System.Drawing.Color.Black;
            this.T5.Location = new System.Drawing.Point(5, 422);
            this.T5.Name = "T5";
            this.T5.ReadOnly = true;
            this.T5.Size = new System.Drawing.Size(115, 20);
            this.T5.TabIndex = 9;
            this.T5.TextChanged += new System.EventHandler(this.T5_TextChanged);

            //
            // L5
            //
            this.L5.AutoSize = true;
            this.L5.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.L5.ForeColor = System.Drawing.Color.Black;
            this.L5.Location = new System.Drawing.Point(122, 425);
            this.L5.Name = "L5";
            this.L5.Size = new System.Drawing.Size(86, 13);
            this.L5.TabIndex = 408;
            this.L5.Text = " موجودی انبارها :";

            //
            // btnClean_Refresh_Search_Kala
            //
            this.btnClean_Refresh_Search_Kala.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.btnClean_Refresh_Search_Kala.ForeColor = System.Drawing.Color.Black;
            this.btnClean_Refresh_Search_Kala.Image = ((System.Drawing.Image)(resources.GetObject("btnClean_Refresh_Search_Kala.Image")));
            this.btnClean_Refresh_Search_Kala.Location = new System.Drawing.Point(170, 54);
            this.btnClean_Refresh_Search_Kala.Name = "btnClean_Refresh_Search_Kala";
            this.btnClean_Refresh_Search_Kala.Size = new System.Drawing.Size(24, 20);
            this.btnClean_Refresh_Search_Kala.TabIndex = 4;
            this.btnClean_Refresh_Search_Kala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClean_Refresh_Search_Kala.UseVisualStyleBackColor = true;
            this.btnClean_Refresh_Search_Kala.Click += new System.EventHandler(this.btnClean_Refresh_Search_Kala_Click);
            this.btnClean_Refresh_Search_Kala.MouseHover += new System.EventHandler(this.btnClean_Refresh_Search_Kala_MouseHover);

            //
            // LblMain_Group
            //
            this.LblMain_Group.AutoSize = true;
            this.LblMain_Group.Font = new System.Drawing.Font("Tahoma", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.LblMain_Group.ForeColor = System.Drawing.Color.Black;
            this.LblMain_Group.Location = new System.Drawing.Point(165, -1);
            this.LblMain_Group.Name = "LblMain_Group";
            this.LblMain_Group.Size = new System.Drawing.Size(34, 13);
            this.LblMain_Group.TabIndex = 290;
            this.LblMain_Group.Text = "گروه :";

            //
            // DGSearch
            //
            this.DGSearch.AllowUserToAddRows = false;
            this.DGSearch.AllowUserToResizeColumns = false;
            this.DGSearch.AllowUserToResizeRows = false;
            this.DGSearch.BackgroundColor = System.Drawing.SystemColors.Window;
            styleHeaderSearch.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            styleHeaderSearch.BackColor = System.Drawing.SystemColors.Control;
            styleHeaderSearch.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            styleHeaderSearch.ForeColor = System.Drawing.SystemColors.WindowText;
            styleHeaderSearch.Padding = new System.Windows.Forms.Padding(5);
            styleHeaderSearch.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            styleHeaderSearch.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            styleHeaderSearch.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGSearch.ColumnHeadersDefaultCellStyle = styleHeaderSearch;
            this.DGSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSearch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_Kala_DGSearch,
            this.Code_Kala_DGSearch,
            this.ID_tbl_Kala_DGSearch});
            styleDefaultCellSearch.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            styleDefaultCellSearch.BackColor = System.Drawing.SystemColors.Window;
            styleDefaultCellSearch.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            styleDefaultCellSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            styleDefaultCellSearch.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            styleDefaultCellSearch.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            styleDefaultCellSearch.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGSearch.DefaultCellStyle = styleDefaultCellSearch;
            this.DGSearch.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGSearch.Location = new System.Drawing.Point(5, 102);
            this.DGSearch.MultiSelect = false;
            this.DGSearch.Name = "DGSearch";
            this.DGSearch.ReadOnly = true;
            this.DGSearch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.DGSearch.RowHeadersVisible = false;
            this.DGSearch.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGSearch.Size = new System.Drawing.Size(189, 216);
            this.DGSearch.TabIndex = 1;
            this.DGSearch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGSearch_CellClick);
            this.DGSearch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGSearch_CellDoubleClick);

            //
            // Name_Kala_DGSearch
            //
            this.Name_Kala_DGSearch.DataPropertyName = "Name_Kala_DGSearch";
            this.Name_Kala_DGSearch.HeaderText = "نام کالا";
            this.Name_Kala_DGSearch.MaxInputLength = 0;
            this.Name_Kala_DGSearch.Name = "Name_Kala_DGSearch";
            this.Name_Kala_DGSearch.ReadOnly = true;
            this.Name_Kala_DGSearch.Width = 140;

            //
            // Code_Kala_DGSearch
            //
            this.Code_Kala_DGSearch.DataPropertyName = "Code_Kala_DGSearch";
            this.Code_Kala_DGSearch.HeaderText = "کد";
            this.Code_Kala_DGSearch.Name = "Code_Kala_DGSearch";
            this.Code_Kala_DGSearch.ReadOnly = true;

            //
            // ID_tbl_Kala_DGSearch
            //
            this.ID_tbl_Kala_DGSearch.DataPropertyName = "ID_tbl_Kala_DGSearch";
            this.ID_tbl_Kala_DGSearch.HeaderText = "کد جدول کالا";
            this.ID_tbl_Kala_DGSearch.Name = "ID_tbl_Kala_DGSearch";
            this.ID_tbl_Kala_DGSearch.ReadOnly = true;
            this.ID_tbl_Kala_DGSearch.Visible = false;

            //
            // txtSelected_ID_tbl_G_Tee_Selected
            //
            this.txtSelected_ID_tbl_G_Tee_Selected.Location = new System.Drawing.Point(12, 33);
            this.txtSelected_ID_tbl_G_Tee_Selected.Name = "txtSelected_ID_tbl_G_Tee_Selected";
            this.txtSelected_ID_tbl_G_Tee_Selected.ReadOnly = true;
            this.txtSelected_ID_tbl_G_Tee_Selected.Size = new System.Drawing.Size(12, 22);
            this.txtSelected_ID_tbl_G_Tee_Selected.TabIndex = 393;
            this.txtSelected_ID_tbl_G_Tee_Selected.Text = "0";
            this.txtSelected_ID_tbl_G_Tee_Selected.Visible = false;

            //
            // btnSelect_GroupKala
            //
            this.btnSelect_GroupKala.ForeColor = System.Drawing.Color.Black;
            this.btnSelect_GroupKala.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_GroupKala.Image")));
            this.btnSelect_GroupKala.Location = new System.Drawing.Point(170, 14);
            this.btnSelect_GroupKala.Name = "btnSelect_GroupKala";
            this.btnSelect_GroupKala.Size = new System.Drawing.Size(24, 20);
            this.btnSelect_GroupKala.TabIndex = 2;
            this.btnSelect_GroupKala.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect_GroupKala.UseVisualStyleBackColor = true;
            this.btnSelect_GroupKala.Click += new System.EventHandler(this.btnSelect_GroupKala_Click);
            this.btnSelect_GroupKala.MouseHover += new System.EventHandler(this.btnSelect_GroupKala_MouseHover);

            //
            // txtKala_Selected_Group
            //
            this.txtKala_Selected_Group.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.txtKala_Selected_Group.ForeColor = System.Drawing.Color.Black;
            this.txtKala_Selected_Group.Location = new System.Drawing.Point(5, 7);
            this.txtKala_Selected_Group.Multiline = true;
            this.txtKala_Selected_Group.Name = "txtKala_Selected_Group";
            this.txtKala_Selected_Group.ReadOnly = true;
            this.txtKala_Selected_Group.Size = new System.Drawing.Size(157, 65);
            this.txtKala_Selected_Group.TabIndex = 291;

            //
            // btnAdd
            //
            this.btnAdd.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.Location = new System.Drawing.Point(170, 34);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(24, 20);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseHover += new System.EventHandler(this.btnAdd_MouseHover);

            //
            // toolTip1
            //
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;

            //
            // txtDc_Rsd
            //
            this.txtDc_Rsd.Location = new System.Drawing.Point(10, 76);
            this.txtDc_Rsd.MaxLength = 300;
            this.txtDc_Rsd.Name = "txtDc_Rsd";
            this.txtDc_Rsd.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDc_Rsd.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDc_Rsd.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDc_Rsd.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDc_Rsd.Size = new System.Drawing.Size(689, 22);
            this.txtDc_Rsd.TabIndex = 5;
            this.txtDc_Rsd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDc_Rsd_KeyDown);


            //
            // txtN_Rsd
            //
            this.txtN_Rsd.Enabled = false;
            this.txtN_Rsd.Location = new System.Drawing.Point(539, 15);
            this.txtN_Rsd.Name = "txtN_Rsd";
            this.txtN_Rsd.ReadOnly = true;
            this.txtN_Rsd.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtN_Rsd.Cyvivan_TexBoxs_IsDigit = false;
            this.txtN_Rsd.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtN_Rsd.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtN_Rsd.Size = new System.Drawing.Size(160, 22);
            this.txtN_Rsd.TabIndex = 0;
            this.txtN_Rsd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtN_Rsd_KeyDown);

            //
            // txtID_Typ_Rsd
            //
            this.txtID_Typ_Rsd.Location = new System.Drawing.Point(364, 105);
            this.txtID_Typ_Rsd.Name = "txtID_Typ_Rsd";
            this.txtID_Typ_Rsd.ReadOnly = true;
            this.txtID_Typ_Rsd.Size = new System.Drawing.Size(12, 22);
            this.txtID_Typ_Rsd.TabIndex = 1118;
            this.txtID_Typ_Rsd.Text = "0";
            this.txtID_Typ_Rsd.Visible = false;

            //
            // cmbTyp_Rsd
            //
            this.cmbTyp_Rsd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp_Rsd.ForeColor = System.Drawing.Color.Black;
            this.cmbTyp_Rsd.FormattingEnabled = true;
            this.cmbTyp_Rsd.Items.AddRange(new object[] { "فاکتور خرید داخلی", "فاکتور خرید وارداتی", "دریافت از تولید مرحله ای", "دریافت از تولید سقارشی", "دریافت از انتقال بین انبار" });
            this.cmbTyp_Rsd.Location = new System.Drawing.Point(539, 106);
            this.cmbTyp_Rsd.MaxLength = 150;
            this.cmbTyp_Rsd.Name = "cmbTyp_Rsd";
            this.cmbTyp_Rsd.Size = new System.Drawing.Size(160, 22);
            this.cmbTyp_Rsd.TabIndex = 6;
            this.cmbTyp_Rsd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTyp_Rsd_KeyDown);

            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(699, 108);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 14);
            this.label13.TabIndex = 1121;
            this.label13.Text = "نوع رسید :";

            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(412, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 14);
            this.label4.TabIndex = 1122;
            this.label4.Text = "انتخاب نوع :";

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
            menuStrip2.Location = new System.Drawing.Point(344, 509);
            menuStrip2.Name = "menuStrip2";
            menuStrip2.Size = new System.Drawing.Size(68, 47);
            menuStrip2.TabIndex = 1127;
            menuStrip2.Text = "menuStrip2";

            //
            // mnuPrint
            //
            this.mnuPrint.AutoSize = false;
            this.mnuPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.p1,
            this.p2});
            this.mnuPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuPrint.Image")));
            this.mnuPrint.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mnuPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Size = new System.Drawing.Size(62, 50);

            //
            // p1
            //
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(180, 22);
            this.p1.Text = "چاپ A4";
            this.p1.Click += new System.EventHandler(this.p1_Click);

            //
            // p2
            //
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(180, 22);
            this.p2.Text = "چاپ A5";
            this.p2.Click += new System.EventHandler(this.p2_Click);

            //
            // toolStripComboBox2
            //
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 43);
            this.toolStripComboBox2.Visible = false;

            //
            // toolStripMenuItem9
            //
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 43);

            //
            // frmRasid_Anbar
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1015, 566);
            this.Controls.Add(menuStrip2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbTyp_Rsd);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtID_Typ_Rsd);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.txtN_Rsd);
            this.Controls.Add(this.txtDc_Rsd);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.btnRefresh_Anbar);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblCode_TarafHesab_HamlKonande);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtID_tbl_Khod);
            this.Controls.Add(this.cmbHamlKonande);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtID_tbl_TarafHesab_TahvilDahande);
            this.Controls.Add(this.CmbTahvilDahande);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btnKardeks);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.lblCode_Anbar);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbAnbar);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbN_Typ_Rsd);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtDt_Rsd);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblCode_TarafHesab_TahvilDahande);
            this.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular))), ((System.Drawing.GraphicsUnit)((System.Drawing.GraphicsUnit.Point))), ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmRasid_Anbar";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "رسید انبار (تعدادی)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRasid_Anbar_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRasid_Anbar_FormClosed);
            this.Load += new System.EventHandler(this.frmRasid_Anbar_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRasid_Anbar_KeyDown);
            
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSearch)).EndInit();
            menuStrip2.ResumeLayout(false);
            menuStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
