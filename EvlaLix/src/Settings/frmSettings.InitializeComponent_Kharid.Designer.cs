namespace EvlaLix.Settings {
    public partial class frmSettings : System.Windows.Forms.Form {
        /// <summary>
        /// Each one-row grid hides two columns holding the picked detail account's table name and
        /// ID.
        /// </summary>
        void InitializeComponentPart5() {
            //
            // Nam_Tafsl_MMa_Kh_V
            //
            this.Nam_Tafsl_MMa_Kh_V.ReadOnly = true;
            this.Nam_Tafsl_MMa_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_MMa_Kh_V.Width = 292;
            //
            // Name_tbl_Hesab_MMa_Kh_V
            //
            this.Name_tbl_Hesab_MMa_Kh_V.DataPropertyName = "Name_tbl_Hesab_MMa_Kh_V";
            this.Name_tbl_Hesab_MMa_Kh_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_MMa_Kh_V.Name = "Name_tbl_Hesab_MMa_Kh_V";
            this.Name_tbl_Hesab_MMa_Kh_V.Visible = false;
            //
            // ID_tbl_Hesab_MMa_Kh_V
            //
            this.ID_tbl_Hesab_MMa_Kh_V.DataPropertyName = "ID_tbl_Hesab_MMa_Kh_V";
            this.ID_tbl_Hesab_MMa_Kh_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_MMa_Kh_V.Name = "ID_tbl_Hesab_MMa_Kh_V";
            this.ID_tbl_Hesab_MMa_Kh_V.Visible = false;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label26.Location = new System.Drawing.Point(747, 64);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 13);
            this.label26.TabIndex = 1158;
            this.label26.Text = "حساب تخفیفات خرید :";
            //
            // dgTkh_Kh_V
            //
            this.dgTkh_Kh_V.AllowUserToAddRows = false;
            this.dgTkh_Kh_V.AllowUserToResizeRows = false;
            this.dgTkh_Kh_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTkh_Kh_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgTkh_Kh_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTkh_Kh_V.ColumnHeadersVisible = false;
            this.dgTkh_Kh_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Cd_Moen_Tkh_Kh_V, this.Nam_Moen_Tkh_Kh_V, this.Cd_Tafsl_Tkh_Kh_V, this.Nam_Tafsl_Tkh_Kh_V, this.Name_tbl_Hesab_Tkh_Kh_V, this.ID_tbl_Hesab_Tkh_Kh_V });
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTkh_Kh_V.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgTkh_Kh_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTkh_Kh_V.Location = new System.Drawing.Point(3, 60);
            this.dgTkh_Kh_V.MultiSelect = false;
            this.dgTkh_Kh_V.Name = "dgTkh_Kh_V";
            this.dgTkh_Kh_V.RowHeadersVisible = false;
            this.dgTkh_Kh_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTkh_Kh_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgTkh_Kh_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTkh_Kh_V.Size = new System.Drawing.Size(738, 22);
            this.dgTkh_Kh_V.StandardTab = true;
            this.dgTkh_Kh_V.TabIndex = 1157;
            this.dgTkh_Kh_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTkh_Kh_V_CellDoubleClick);
            this.dgTkh_Kh_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTkh_Kh_V_KeyDown);
            //
            // Cd_Moen_Tkh_Kh_V
            //
            this.Cd_Moen_Tkh_Kh_V.DataPropertyName = "Cd_Moen_Tkh_Kh_V";
            this.Cd_Moen_Tkh_Kh_V.HeaderText = "کد معین";
            this.Cd_Moen_Tkh_Kh_V.Name = "Cd_Moen_Tkh_Kh_V";
            this.Cd_Moen_Tkh_Kh_V.ReadOnly = true;
            this.Cd_Moen_Tkh_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Nam_Moen_Tkh_Kh_V
            //
            this.Nam_Moen_Tkh_Kh_V.DataPropertyName = "Nam_Moen_Tkh_Kh_V";
            this.Nam_Moen_Tkh_Kh_V.HeaderText = "نام معین";
            this.Nam_Moen_Tkh_Kh_V.Name = "Nam_Moen_Tkh_Kh_V";
            this.Nam_Moen_Tkh_Kh_V.ReadOnly = true;
            this.Nam_Moen_Tkh_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Tkh_Kh_V.Width = 223;
            //
            // Cd_Tafsl_Tkh_Kh_V
            //
            this.Cd_Tafsl_Tkh_Kh_V.DataPropertyName = "Cd_Tafsl_Tkh_Kh_V";
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Tkh_Kh_V.DefaultCellStyle = dataGridViewCellStyle8;
            this.Cd_Tafsl_Tkh_Kh_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Tkh_Kh_V.Name = "Cd_Tafsl_Tkh_Kh_V";
            this.Cd_Tafsl_Tkh_Kh_V.ReadOnly = true;
            this.Cd_Tafsl_Tkh_Kh_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Tkh_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Tkh_Kh_V.Width = 120;
            //
            // Nam_Tafsl_Tkh_Kh_V
            //
            this.Nam_Tafsl_Tkh_Kh_V.DataPropertyName = "Nam_Tafsl_Tkh_Kh_V";
            this.Nam_Tafsl_Tkh_Kh_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Tkh_Kh_V.Name = "Nam_Tafsl_Tkh_Kh_V";
            this.Nam_Tafsl_Tkh_Kh_V.ReadOnly = true;
            this.Nam_Tafsl_Tkh_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Tkh_Kh_V.Width = 292;
            //
            // Name_tbl_Hesab_Tkh_Kh_V
            //
            this.Name_tbl_Hesab_Tkh_Kh_V.DataPropertyName = "Name_tbl_Hesab_Tkh_Kh_V";
            this.Name_tbl_Hesab_Tkh_Kh_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Tkh_Kh_V.Name = "Name_tbl_Hesab_Tkh_Kh_V";
            this.Name_tbl_Hesab_Tkh_Kh_V.Visible = false;
            //
            // ID_tbl_Hesab_Tkh_Kh_V
            //
            this.ID_tbl_Hesab_Tkh_Kh_V.DataPropertyName = "ID_tbl_Hesab_Tkh_Kh_V";
            this.ID_tbl_Hesab_Tkh_Kh_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Tkh_Kh_V.Name = "ID_tbl_Hesab_Tkh_Kh_V";
            this.ID_tbl_Hesab_Tkh_Kh_V.Visible = false;
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label27.Location = new System.Drawing.Point(747, 39);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(104, 13);
            this.label27.TabIndex = 1156;
            this.label27.Text = "حساب عوارض خرید :";
            //
            // dgAV_Kh_V
            //
            this.dgAV_Kh_V.AllowUserToAddRows = false;
            this.dgAV_Kh_V.AllowUserToResizeRows = false;
            this.dgAV_Kh_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgAV_Kh_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgAV_Kh_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAV_Kh_V.ColumnHeadersVisible = false;
            this.dgAV_Kh_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Cd_Moen_AV_Kh_V, this.Nam_Moen_AV_Kh_V, this.Cd_Tafsl_AV_Kh_V, this.Nam_Tafsl_AV_Kh_V, this.Name_tbl_Hesab_AV_Kh_V, this.ID_tbl_Hesab_AV_Kh_V });
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAV_Kh_V.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgAV_Kh_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgAV_Kh_V.Location = new System.Drawing.Point(3, 35);
            this.dgAV_Kh_V.MultiSelect = false;
            this.dgAV_Kh_V.Name = "dgAV_Kh_V";
            this.dgAV_Kh_V.RowHeadersVisible = false;
            this.dgAV_Kh_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgAV_Kh_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgAV_Kh_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgAV_Kh_V.Size = new System.Drawing.Size(738, 22);
            this.dgAV_Kh_V.StandardTab = true;
            this.dgAV_Kh_V.TabIndex = 1155;
            this.dgAV_Kh_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAV_Kh_V_CellDoubleClick);
            this.dgAV_Kh_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgAV_Kh_V_KeyDown);
            //
            // Cd_Moen_AV_Kh_V
            //
            this.Cd_Moen_AV_Kh_V.DataPropertyName = "Cd_Moen_AV_Kh_V";
            this.Cd_Moen_AV_Kh_V.HeaderText = "کد معین";
            this.Cd_Moen_AV_Kh_V.Name = "Cd_Moen_AV_Kh_V";
            this.Cd_Moen_AV_Kh_V.ReadOnly = true;
            this.Cd_Moen_AV_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Nam_Moen_AV_Kh_V
            //
            this.Nam_Moen_AV_Kh_V.DataPropertyName = "Nam_Moen_AV_Kh_V";
            this.Nam_Moen_AV_Kh_V.HeaderText = "نام معین";
            this.Nam_Moen_AV_Kh_V.Name = "Nam_Moen_AV_Kh_V";
            this.Nam_Moen_AV_Kh_V.ReadOnly = true;
            this.Nam_Moen_AV_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_AV_Kh_V.Width = 223;
            //
            // Cd_Tafsl_AV_Kh_V
            //
            this.Cd_Tafsl_AV_Kh_V.DataPropertyName = "Cd_Tafsl_AV_Kh_V";
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_AV_Kh_V.DefaultCellStyle = dataGridViewCellStyle10;
            this.Cd_Tafsl_AV_Kh_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_AV_Kh_V.Name = "Cd_Tafsl_AV_Kh_V";
            this.Cd_Tafsl_AV_Kh_V.ReadOnly = true;
            this.Cd_Tafsl_AV_Kh_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_AV_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_AV_Kh_V.Width = 120;
            //
            // Nam_Tafsl_AV_Kh_V
            //
            this.Nam_Tafsl_AV_Kh_V.DataPropertyName = "Nam_Tafsl_AV_Kh_V";
            this.Nam_Tafsl_AV_Kh_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_AV_Kh_V.Name = "Nam_Tafsl_AV_Kh_V";
            this.Nam_Tafsl_AV_Kh_V.ReadOnly = true;
            this.Nam_Tafsl_AV_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_AV_Kh_V.Width = 292;
            //
            // Name_tbl_Hesab_AV_Kh_V
            //
            this.Name_tbl_Hesab_AV_Kh_V.DataPropertyName = "Name_tbl_Hesab_AV_Kh_V";
            this.Name_tbl_Hesab_AV_Kh_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_AV_Kh_V.Name = "Name_tbl_Hesab_AV_Kh_V";
            this.Name_tbl_Hesab_AV_Kh_V.Visible = false;
            //
            // ID_tbl_Hesab_AV_Kh_V
            //
            this.ID_tbl_Hesab_AV_Kh_V.DataPropertyName = "ID_tbl_Hesab_AV_Kh_V";
            this.ID_tbl_Hesab_AV_Kh_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_AV_Kh_V.Name = "ID_tbl_Hesab_AV_Kh_V";
            this.ID_tbl_Hesab_AV_Kh_V.Visible = false;
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label28.Location = new System.Drawing.Point(747, 13);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(100, 13);
            this.label28.TabIndex = 1154;
            this.label28.Text = "حساب مالیات خرید :";
            //
            // dgMal_Kh_V
            //
            this.dgMal_Kh_V.AllowUserToAddRows = false;
            this.dgMal_Kh_V.AllowUserToResizeRows = false;
            this.dgMal_Kh_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMal_Kh_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMal_Kh_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMal_Kh_V.ColumnHeadersVisible = false;
            this.dgMal_Kh_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Cd_Moen_Mal_Kh_V, this.Nam_Moen_Mal_Kh_V, this.Cd_Tafsl_Mal_Kh_V, this.Nam_Tafsl_Mal_Kh_V, this.Name_tbl_Hesab_Mal_Kh_V, this.ID_tbl_Hesab_Mal_Kh_V });
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMal_Kh_V.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgMal_Kh_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMal_Kh_V.Location = new System.Drawing.Point(3, 9);
            this.dgMal_Kh_V.MultiSelect = false;
            this.dgMal_Kh_V.Name = "dgMal_Kh_V";
            this.dgMal_Kh_V.RowHeadersVisible = false;
            this.dgMal_Kh_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMal_Kh_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgMal_Kh_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMal_Kh_V.Size = new System.Drawing.Size(738, 22);
            this.dgMal_Kh_V.StandardTab = true;
            this.dgMal_Kh_V.TabIndex = 1149;
            this.dgMal_Kh_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMal_Kh_V_CellDoubleClick);
            this.dgMal_Kh_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMal_Kh_V_KeyDown);
            //
            // Cd_Moen_Mal_Kh_V
            //
            this.Cd_Moen_Mal_Kh_V.DataPropertyName = "Cd_Moen_Mal_Kh_V";
            this.Cd_Moen_Mal_Kh_V.HeaderText = "کد معین";
            this.Cd_Moen_Mal_Kh_V.Name = "Cd_Moen_Mal_Kh_V";
            this.Cd_Moen_Mal_Kh_V.ReadOnly = true;
            this.Cd_Moen_Mal_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Nam_Moen_Mal_Kh_V
            //
            this.Nam_Moen_Mal_Kh_V.DataPropertyName = "Nam_Moen_Mal_Kh_V";
            this.Nam_Moen_Mal_Kh_V.HeaderText = "نام معین";
            this.Nam_Moen_Mal_Kh_V.Name = "Nam_Moen_Mal_Kh_V";
            this.Nam_Moen_Mal_Kh_V.ReadOnly = true;
            this.Nam_Moen_Mal_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Mal_Kh_V.Width = 223;
            //
            // Cd_Tafsl_Mal_Kh_V
            //
            this.Cd_Tafsl_Mal_Kh_V.DataPropertyName = "Cd_Tafsl_Mal_Kh_V";
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Mal_Kh_V.DefaultCellStyle = dataGridViewCellStyle14;
            this.Cd_Tafsl_Mal_Kh_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Mal_Kh_V.Name = "Cd_Tafsl_Mal_Kh_V";
            this.Cd_Tafsl_Mal_Kh_V.ReadOnly = true;
            this.Cd_Tafsl_Mal_Kh_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Mal_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Mal_Kh_V.Width = 120;
            //
            // Nam_Tafsl_Mal_Kh_V
            //
            this.Nam_Tafsl_Mal_Kh_V.DataPropertyName = "Nam_Tafsl_Mal_Kh_V";
            this.Nam_Tafsl_Mal_Kh_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Mal_Kh_V.Name = "Nam_Tafsl_Mal_Kh_V";
            this.Nam_Tafsl_Mal_Kh_V.ReadOnly = true;
            this.Nam_Tafsl_Mal_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Mal_Kh_V.Width = 292;
            //
            // Name_tbl_Hesab_Mal_Kh_V
            //
            this.Name_tbl_Hesab_Mal_Kh_V.DataPropertyName = "Name_tbl_Hesab_Mal_Kh_V";
            this.Name_tbl_Hesab_Mal_Kh_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Mal_Kh_V.Name = "Name_tbl_Hesab_Mal_Kh_V";
            this.Name_tbl_Hesab_Mal_Kh_V.Visible = false;
            //
            // ID_tbl_Hesab_Mal_Kh_V
            //
            this.ID_tbl_Hesab_Mal_Kh_V.DataPropertyName = "ID_tbl_Hesab_Mal_Kh_V";
            this.ID_tbl_Hesab_Mal_Kh_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Mal_Kh_V.Name = "ID_tbl_Hesab_Mal_Kh_V";
            this.ID_tbl_Hesab_Mal_Kh_V.Visible = false;
            //
            // groupPanel11
            //
            this.groupPanel11.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.groupPanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel11.Controls.Add(this.label25);
            this.groupPanel11.Controls.Add(this.dgTkh_Kh_D);
            this.groupPanel11.Controls.Add(this.label24);
            this.groupPanel11.Controls.Add(this.dgAV_Kh_D);
            this.groupPanel11.Controls.Add(this.label49);
            this.groupPanel11.Controls.Add(this.label14);
            this.groupPanel11.Controls.Add(this.label16);
            this.groupPanel11.Controls.Add(this.label19);
            this.groupPanel11.Controls.Add(this.label22);
            this.groupPanel11.Controls.Add(this.dgMal_Kh_D);
            this.groupPanel11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel11.Location = new System.Drawing.Point(6, 12);
            this.groupPanel11.Name = "groupPanel11";
            this.groupPanel11.Size = new System.Drawing.Size(877, 122);
            this.groupPanel11.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.groupPanel11.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(227)))), ((int)(((byte)(231)))));
            this.groupPanel11.Style.BackColorGradientAngle = 90;
            this.groupPanel11.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderBottomWidth = 1;
            this.groupPanel11.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel11.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel11.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderLeftWidth = 1;
            this.groupPanel11.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderRightWidth = 1;
            this.groupPanel11.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel11.Style.BorderTopWidth = 1;
            this.groupPanel11.Style.CornerDiameter = 4;
            this.groupPanel11.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel11.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel11.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel11.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel11.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel11.TabIndex = 1149;
            this.groupPanel11.Text = "حساب های خرید داخلی";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label25.Location = new System.Drawing.Point(747, 78);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 13);
            this.label25.TabIndex = 1158;
            this.label25.Text = "حساب تخفیفات خرید :";
            //
            // dgTkh_Kh_D
            //
            this.dgTkh_Kh_D.AllowUserToAddRows = false;
            this.dgTkh_Kh_D.AllowUserToResizeRows = false;
            this.dgTkh_Kh_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTkh_Kh_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgTkh_Kh_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTkh_Kh_D.ColumnHeadersVisible = false;
            this.dgTkh_Kh_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Cd_Moen_Tkh_Kh_D, this.Nam_Moen_Tkh_Kh_D, this.Cd_Tafsl_Tkh_Kh_D, this.Nam_Tafsl_Tkh_Kh_D, this.Name_tbl_Hesab_Tkh_Kh_D, this.ID_tbl_Hesab_Tkh_Kh_D });
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTkh_Kh_D.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgTkh_Kh_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTkh_Kh_D.Location = new System.Drawing.Point(3, 74);
            this.dgTkh_Kh_D.MultiSelect = false;
            this.dgTkh_Kh_D.Name = "dgTkh_Kh_D";
            this.dgTkh_Kh_D.RowHeadersVisible = false;
            this.dgTkh_Kh_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTkh_Kh_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgTkh_Kh_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTkh_Kh_D.Size = new System.Drawing.Size(738, 22);
            this.dgTkh_Kh_D.StandardTab = true;
            this.dgTkh_Kh_D.TabIndex = 1157;
            this.dgTkh_Kh_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTkh_Kh_D_CellDoubleClick);
            this.dgTkh_Kh_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTkh_Kh_D_KeyDown);
            //
            // Cd_Moen_Tkh_Kh_D
            //
            this.Cd_Moen_Tkh_Kh_D.DataPropertyName = "Cd_Moen_Tkh_Kh_D";
            this.Cd_Moen_Tkh_Kh_D.HeaderText = "کد معین";
            this.Cd_Moen_Tkh_Kh_D.Name = "Cd_Moen_Tkh_Kh_D";
            this.Cd_Moen_Tkh_Kh_D.ReadOnly = true;
            this.Cd_Moen_Tkh_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Nam_Moen_Tkh_Kh_D
            //
            this.Nam_Moen_Tkh_Kh_D.DataPropertyName = "Nam_Moen_Tkh_Kh_D";
            this.Nam_Moen_Tkh_Kh_D.HeaderText = "نام معین";
            this.Nam_Moen_Tkh_Kh_D.Name = "Nam_Moen_Tkh_Kh_D";
            this.Nam_Moen_Tkh_Kh_D.ReadOnly = true;
            this.Nam_Moen_Tkh_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Tkh_Kh_D.Width = 223;
            //
            // Cd_Tafsl_Tkh_Kh_D
            //
            this.Cd_Tafsl_Tkh_Kh_D.DataPropertyName = "Cd_Tafsl_Tkh_Kh_D";
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Tkh_Kh_D.DefaultCellStyle = dataGridViewCellStyle18;
            this.Cd_Tafsl_Tkh_Kh_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Tkh_Kh_D.Name = "Cd_Tafsl_Tkh_Kh_D";
            this.Cd_Tafsl_Tkh_Kh_D.ReadOnly = true;
            this.Cd_Tafsl_Tkh_Kh_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Tkh_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Tkh_Kh_D.Width = 120;
            //
            // Nam_Tafsl_Tkh_Kh_D
            //
            this.Nam_Tafsl_Tkh_Kh_D.DataPropertyName = "Nam_Tafsl_Tkh_Kh_D";
            this.Nam_Tafsl_Tkh_Kh_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Tkh_Kh_D.Name = "Nam_Tafsl_Tkh_Kh_D";
            this.Nam_Tafsl_Tkh_Kh_D.ReadOnly = true;
            this.Nam_Tafsl_Tkh_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Tkh_Kh_D.Width = 292;
            //
            // Name_tbl_Hesab_Tkh_Kh_D
            //
            this.Name_tbl_Hesab_Tkh_Kh_D.DataPropertyName = "Name_tbl_Hesab_Tkh_Kh_D";
            this.Name_tbl_Hesab_Tkh_Kh_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Tkh_Kh_D.Name = "Name_tbl_Hesab_Tkh_Kh_D";
            this.Name_tbl_Hesab_Tkh_Kh_D.Visible = false;
            //
            // ID_tbl_Hesab_Tkh_Kh_D
            //
            this.ID_tbl_Hesab_Tkh_Kh_D.DataPropertyName = "ID_tbl_Hesab_Tkh_Kh_D";
            this.ID_tbl_Hesab_Tkh_Kh_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Tkh_Kh_D.Name = "ID_tbl_Hesab_Tkh_Kh_D";
            this.ID_tbl_Hesab_Tkh_Kh_D.Visible = false;
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label24.Location = new System.Drawing.Point(747, 52);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(104, 13);
            this.label24.TabIndex = 1156;
            this.label24.Text = "حساب عوارض خرید :";
            //
            // dgAV_Kh_D
            //
            this.dgAV_Kh_D.AllowUserToAddRows = false;
            this.dgAV_Kh_D.AllowUserToResizeRows = false;
            this.dgAV_Kh_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgAV_Kh_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgAV_Kh_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAV_Kh_D.ColumnHeadersVisible = false;
            this.dgAV_Kh_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Cd_Moen_AV_Kh_D, this.Nam_Moen_AV_Kh_D, this.Cd_Tafsl_AV_Kh_D, this.Nam_Tafsl_AV_Kh_D, this.Name_tbl_Hesab_AV_Kh_D, this.ID_tbl_Hesab_AV_Kh_D });
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAV_Kh_D.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgAV_Kh_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgAV_Kh_D.Location = new System.Drawing.Point(3, 48);
            this.dgAV_Kh_D.MultiSelect = false;
            this.dgAV_Kh_D.Name = "dgAV_Kh_D";
            this.dgAV_Kh_D.RowHeadersVisible = false;
            this.dgAV_Kh_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgAV_Kh_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgAV_Kh_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgAV_Kh_D.Size = new System.Drawing.Size(738, 22);
            this.dgAV_Kh_D.StandardTab = true;
            this.dgAV_Kh_D.TabIndex = 1155;
            this.dgAV_Kh_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAV_Kh_D_CellDoubleClick);
            this.dgAV_Kh_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgAV_Kh_D_KeyDown);
            //
            // Cd_Moen_AV_Kh_D
            //
            this.Cd_Moen_AV_Kh_D.DataPropertyName = "Cd_Moen_AV_Kh_D";
            this.Cd_Moen_AV_Kh_D.HeaderText = "کد معین";
            this.Cd_Moen_AV_Kh_D.Name = "Cd_Moen_AV_Kh_D";
            this.Cd_Moen_AV_Kh_D.ReadOnly = true;
            this.Cd_Moen_AV_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Nam_Moen_AV_Kh_D
            //
            this.Nam_Moen_AV_Kh_D.DataPropertyName = "Nam_Moen_AV_Kh_D";
            this.Nam_Moen_AV_Kh_D.HeaderText = "نام معین";
            this.Nam_Moen_AV_Kh_D.Name = "Nam_Moen_AV_Kh_D";
            this.Nam_Moen_AV_Kh_D.ReadOnly = true;
            this.Nam_Moen_AV_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_AV_Kh_D.Width = 223;
            //
            // Cd_Tafsl_AV_Kh_D
            //
            this.Cd_Tafsl_AV_Kh_D.DataPropertyName = "Cd_Tafsl_AV_Kh_D";
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_AV_Kh_D.DefaultCellStyle = dataGridViewCellStyle20;
            this.Cd_Tafsl_AV_Kh_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_AV_Kh_D.Name = "Cd_Tafsl_AV_Kh_D";
            this.Cd_Tafsl_AV_Kh_D.ReadOnly = true;
            this.Cd_Tafsl_AV_Kh_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_AV_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_AV_Kh_D.Width = 120;
            //
            // Nam_Tafsl_AV_Kh_D
            //
            this.Nam_Tafsl_AV_Kh_D.DataPropertyName = "Nam_Tafsl_AV_Kh_D";
            this.Nam_Tafsl_AV_Kh_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_AV_Kh_D.Name = "Nam_Tafsl_AV_Kh_D";
            this.Nam_Tafsl_AV_Kh_D.ReadOnly = true;
            this.Nam_Tafsl_AV_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_AV_Kh_D.Width = 292;
            //
            // Name_tbl_Hesab_AV_Kh_D
            //
            this.Name_tbl_Hesab_AV_Kh_D.DataPropertyName = "Name_tbl_Hesab_AV_Kh_D";
            this.Name_tbl_Hesab_AV_Kh_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_AV_Kh_D.Name = "Name_tbl_Hesab_AV_Kh_D";
            this.Name_tbl_Hesab_AV_Kh_D.Visible = false;
            //
            // ID_tbl_Hesab_AV_Kh_D
            //
            this.ID_tbl_Hesab_AV_Kh_D.DataPropertyName = "ID_tbl_Hesab_AV_Kh_D";
            this.ID_tbl_Hesab_AV_Kh_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_AV_Kh_D.Name = "ID_tbl_Hesab_AV_Kh_D";
            this.ID_tbl_Hesab_AV_Kh_D.Visible = false;
            //
            // label49
            //
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label49.Location = new System.Drawing.Point(747, 26);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(100, 13);
            this.label49.TabIndex = 1154;
            this.label49.Text = "حساب مالیات خرید :";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Maroon;
            this.label14.Location = new System.Drawing.Point(127, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 1153;
            this.label14.Text = "نام تفصیل";
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Maroon;
            this.label16.Location = new System.Drawing.Point(334, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 13);
            this.label16.TabIndex = 1152;
            this.label16.Text = "کد تفصیل";
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.ForeColor = System.Drawing.Color.Maroon;
            this.label19.Location = new System.Drawing.Point(505, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 13);
            this.label19.TabIndex = 1151;
            this.label19.Text = "نام معین";
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Maroon;
            this.label22.Location = new System.Drawing.Point(664, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 13);
            this.label22.TabIndex = 1150;
            this.label22.Text = "کد معین";
            //
            // dgMal_Kh_D
            //
            this.dgMal_Kh_D.AllowUserToAddRows = false;
            this.dgMal_Kh_D.AllowUserToResizeRows = false;
            this.dgMal_Kh_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMal_Kh_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMal_Kh_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMal_Kh_D.ColumnHeadersVisible = false;
            this.dgMal_Kh_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Cd_Moen_Mal_Kh_D, this.Nam_Moen_Mal_Kh_D, this.Cd_Tafsl_Mal_Kh_D, this.Nam_Tafsl_Mal_Kh_D, this.Name_tbl_Hesab_Mal_Kh_D, this.ID_tbl_Hesab_Mal_Kh_D });
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMal_Kh_D.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgMal_Kh_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMal_Kh_D.Location = new System.Drawing.Point(3, 22);
            this.dgMal_Kh_D.MultiSelect = false;
            this.dgMal_Kh_D.Name = "dgMal_Kh_D";
            this.dgMal_Kh_D.RowHeadersVisible = false;
            this.dgMal_Kh_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMal_Kh_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgMal_Kh_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMal_Kh_D.Size = new System.Drawing.Size(738, 22);
            this.dgMal_Kh_D.StandardTab = true;
            this.dgMal_Kh_D.TabIndex = 1149;
            this.dgMal_Kh_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMal_Kh_D_CellDoubleClick);
            this.dgMal_Kh_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMal_Kh_D_KeyDown);
            //
            // Cd_Moen_Mal_Kh_D
            //
            this.Cd_Moen_Mal_Kh_D.DataPropertyName = "Cd_Moen_Mal_Kh_D";
            this.Cd_Moen_Mal_Kh_D.HeaderText = "کد معین";
            this.Cd_Moen_Mal_Kh_D.Name = "Cd_Moen_Mal_Kh_D";
            this.Cd_Moen_Mal_Kh_D.ReadOnly = true;
            this.Cd_Moen_Mal_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Nam_Moen_Mal_Kh_D
            //
            this.Nam_Moen_Mal_Kh_D.DataPropertyName = "Nam_Moen_Mal_Kh_D";
            this.Nam_Moen_Mal_Kh_D.HeaderText = "نام معین";
            this.Nam_Moen_Mal_Kh_D.Name = "Nam_Moen_Mal_Kh_D";
            this.Nam_Moen_Mal_Kh_D.ReadOnly = true;
            this.Nam_Moen_Mal_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Mal_Kh_D.Width = 223;
            //
            // Cd_Tafsl_Mal_Kh_D
            //
            this.Cd_Tafsl_Mal_Kh_D.DataPropertyName = "Cd_Tafsl_Mal_Kh_D";
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Mal_Kh_D.DefaultCellStyle = dataGridViewCellStyle22;
            this.Cd_Tafsl_Mal_Kh_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Mal_Kh_D.Name = "Cd_Tafsl_Mal_Kh_D";
            this.Cd_Tafsl_Mal_Kh_D.ReadOnly = true;
            this.Cd_Tafsl_Mal_Kh_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Mal_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Mal_Kh_D.Width = 120;
            //
            // Nam_Tafsl_Mal_Kh_D
            //
            this.Nam_Tafsl_Mal_Kh_D.DataPropertyName = "Nam_Tafsl_Mal_Kh_D";
            this.Nam_Tafsl_Mal_Kh_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Mal_Kh_D.Name = "Nam_Tafsl_Mal_Kh_D";
            this.Nam_Tafsl_Mal_Kh_D.ReadOnly = true;
            this.Nam_Tafsl_Mal_Kh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Mal_Kh_D.Width = 292;
            //
            // Name_tbl_Hesab_Mal_Kh_D
            //
            this.Name_tbl_Hesab_Mal_Kh_D.DataPropertyName = "Name_tbl_Hesab_Mal_Kh_D";
            this.Name_tbl_Hesab_Mal_Kh_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Mal_Kh_D.Name = "Name_tbl_Hesab_Mal_Kh_D";
            this.Name_tbl_Hesab_Mal_Kh_D.Visible = false;
            //
            // ID_tbl_Hesab_Mal_Kh_D
            //
            this.ID_tbl_Hesab_Mal_Kh_D.DataPropertyName = "ID_tbl_Hesab_Mal_Kh_D";
            this.ID_tbl_Hesab_Mal_Kh_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Mal_Kh_D.Name = "ID_tbl_Hesab_Mal_Kh_D";
            this.ID_tbl_Hesab_Mal_Kh_D.Visible = false;
            //
            // tabPage8
            //
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage8.Controls.Add(this.groupPanel4);
            this.tabPage8.Controls.Add(this.groupPanel7);
            this.tabPage8.Location = new System.Drawing.Point(4, 27);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(944, 513);
            this.tabPage8.TabIndex = 13;
            this.tabPage8.Text = " فاکتور فروش ";
            //
            // groupPanel4
            //
            this.groupPanel4.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.label47);
            this.groupPanel4.Controls.Add(this.dgBF_V);
            this.groupPanel4.Controls.Add(this.label48);
            this.groupPanel4.Controls.Add(this.dgJayeze_F_V);
            this.groupPanel4.Controls.Add(this.label50);
            this.groupPanel4.Controls.Add(this.dgPors_F_V);
            this.groupPanel4.Controls.Add(this.label51);
            this.groupPanel4.Controls.Add(this.dgBah_F_V);
            this.groupPanel4.Controls.Add(this.label52);
            this.groupPanel4.Controls.Add(this.dgF_V);
            this.groupPanel4.Controls.Add(this.label61);
            this.groupPanel4.Controls.Add(this.dgTkh_F_V);
            this.groupPanel4.Controls.Add(this.label62);
            this.groupPanel4.Controls.Add(this.dgAV_F_V);
            this.groupPanel4.Controls.Add(this.label63);
            this.groupPanel4.Controls.Add(this.dgMal_F_V);
            this.groupPanel4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel4.Location = new System.Drawing.Point(8, 268);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(877, 240);
            this.groupPanel4.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.groupPanel4.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(227)))), ((int)(((byte)(231)))));
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel4.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 1154;
            this.groupPanel4.Text = "حساب های فروش صادراتی";
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label47.Location = new System.Drawing.Point(747, 39);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(124, 13);
            this.label47.TabIndex = 1168;
            this.label47.Text = "حساب برگشت از فروش :";
            //
            // dgBF_V
            //
            this.dgBF_V.AllowUserToAddRows = false;
            this.dgBF_V.AllowUserToResizeRows = false;
            this.dgBF_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBF_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBF_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBF_V.ColumnHeadersVisible = false;
            this.dgBF_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Cd_Moen_BF_V, this.Nam_Moen_BF_V, this.Cd_Tafsl_BF_V, this.Nam_Tafsl_BF_V, this.Name_tbl_Hesab_BF_V, this.ID_tbl_Hesab_BF_V });
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBF_V.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgBF_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBF_V.Location = new System.Drawing.Point(3, 35);
            this.dgBF_V.MultiSelect = false;
            this.dgBF_V.Name = "dgBF_V";
            this.dgBF_V.RowHeadersVisible = false;
            this.dgBF_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBF_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBF_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBF_V.Size = new System.Drawing.Size(738, 22);
            this.dgBF_V.StandardTab = true;
            this.dgBF_V.TabIndex = 1167;
            this.dgBF_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBF_V_CellDoubleClick);
            this.dgBF_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgBF_V_KeyDown);
            //
            // Cd_Moen_BF_V
            //
            this.Cd_Moen_BF_V.DataPropertyName = "Cd_Moen_BF_V";
            this.Cd_Moen_BF_V.HeaderText = "کد معین";
            this.Cd_Moen_BF_V.Name = "Cd_Moen_BF_V";
            this.Cd_Moen_BF_V.ReadOnly = true;
            this.Cd_Moen_BF_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Nam_Moen_BF_V
            //
            this.Nam_Moen_BF_V.DataPropertyName = "Nam_Moen_BF_V";
            this.Nam_Moen_BF_V.HeaderText = "نام معین";
            this.Nam_Moen_BF_V.Name = "Nam_Moen_BF_V";
            this.Nam_Moen_BF_V.ReadOnly = true;
            this.Nam_Moen_BF_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_BF_V.Width = 223;
            //
            // Cd_Tafsl_BF_V
            //
            this.Cd_Tafsl_BF_V.DataPropertyName = "Cd_Tafsl_BF_V";
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_BF_V.DefaultCellStyle = dataGridViewCellStyle24;
            this.Cd_Tafsl_BF_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_BF_V.Name = "Cd_Tafsl_BF_V";
            this.Cd_Tafsl_BF_V.ReadOnly = true;
            this.Cd_Tafsl_BF_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_BF_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_BF_V.Width = 120;
            //
            // Nam_Tafsl_BF_V
            //
            this.Nam_Tafsl_BF_V.DataPropertyName = "Nam_Tafsl_BF_V";
            this.Nam_Tafsl_BF_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_BF_V.Name = "Nam_Tafsl_BF_V";
            this.Nam_Tafsl_BF_V.ReadOnly = true;
            this.Nam_Tafsl_BF_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_BF_V.Width = 292;
            //
            // Name_tbl_Hesab_BF_V
            //
            this.Name_tbl_Hesab_BF_V.DataPropertyName = "Name_tbl_Hesab_BF_V";
            this.Name_tbl_Hesab_BF_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_BF_V.Name = "Name_tbl_Hesab_BF_V";
            this.Name_tbl_Hesab_BF_V.Visible = false;
            //
            // ID_tbl_Hesab_BF_V
            //
            this.ID_tbl_Hesab_BF_V.DataPropertyName = "ID_tbl_Hesab_BF_V";
            this.ID_tbl_Hesab_BF_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_BF_V.Name = "ID_tbl_Hesab_BF_V";
            this.ID_tbl_Hesab_BF_V.Visible = false;
            //
            // label48
            //
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label48.Location = new System.Drawing.Point(747, 197);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(108, 13);
            this.label48.TabIndex = 1166;
            this.label48.Text = "حساب جوایز جنسی :";
            //
            // dgJayeze_F_V
            //
            this.dgJayeze_F_V.AllowUserToAddRows = false;
            this.dgJayeze_F_V.AllowUserToResizeRows = false;
        }
    }
}
