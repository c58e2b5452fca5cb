using DevComponents.DotNetBar;
namespace EvlaLix.Settings
{
    partial class frmSettings
    {

        private void InitializeComponentPart6()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgJayeze_F_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgJayeze_F_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgJayeze_F_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgJayeze_F_V.ColumnHeadersVisible = false;
            this.dgJayeze_F_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Jayeze_F_V,
            this.Nam_Moen_Jayeze_F_V,
            this.Cd_Tafsl_Jayeze_F_V,
            this.Nam_Tafsl_Jayeze_F_V,
            this.Name_tbl_Hesab_Jayeze_F_V,
            this.ID_tbl_Hesab_Jayeze_F_V});
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgJayeze_F_V.DefaultCellStyle = dataGridViewCellStyle31;
            this.dgJayeze_F_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgJayeze_F_V.Location = new System.Drawing.Point(3, 193);
            this.dgJayeze_F_V.MultiSelect = false;
            this.dgJayeze_F_V.Name = "dgJayeze_F_V";
            this.dgJayeze_F_V.RowHeadersVisible = false;
            this.dgJayeze_F_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgJayeze_F_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgJayeze_F_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgJayeze_F_V.Size = new System.Drawing.Size(738, 22);
            this.dgJayeze_F_V.StandardTab = true;
            this.dgJayeze_F_V.TabIndex = 1165;
            this.dgJayeze_F_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgJayeze_F_V_CellDoubleClick);
            this.dgJayeze_F_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgJayeze_F_V_KeyDown);
            // 
            // Cd_Moen_Jayeze_F_V
            // 
            this.Cd_Moen_Jayeze_F_V.DataPropertyName = "Cd_Moen_Jayeze_F_V";
            this.Cd_Moen_Jayeze_F_V.HeaderText = "کد معین";
            this.Cd_Moen_Jayeze_F_V.Name = "Cd_Moen_Jayeze_F_V";
            this.Cd_Moen_Jayeze_F_V.ReadOnly = true;
            this.Cd_Moen_Jayeze_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Jayeze_F_V
            // 
            this.Nam_Moen_Jayeze_F_V.DataPropertyName = "Nam_Moen_Jayeze_F_V";
            this.Nam_Moen_Jayeze_F_V.HeaderText = "نام معین";
            this.Nam_Moen_Jayeze_F_V.Name = "Nam_Moen_Jayeze_F_V";
            this.Nam_Moen_Jayeze_F_V.ReadOnly = true;
            this.Nam_Moen_Jayeze_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Jayeze_F_V.Width = 223;
            // 
            // Cd_Tafsl_Jayeze_F_V
            // 
            this.Cd_Tafsl_Jayeze_F_V.DataPropertyName = "Cd_Tafsl_Jayeze_F_V";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Jayeze_F_V.DefaultCellStyle = dataGridViewCellStyle35;
            this.Cd_Tafsl_Jayeze_F_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Jayeze_F_V.Name = "Cd_Tafsl_Jayeze_F_V";
            this.Cd_Tafsl_Jayeze_F_V.ReadOnly = true;
            this.Cd_Tafsl_Jayeze_F_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Jayeze_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Jayeze_F_V.Width = 120;
            // 
            // Nam_Tafsl_Jayeze_F_V
            // 
            this.Nam_Tafsl_Jayeze_F_V.DataPropertyName = "Nam_Tafsl_Jayeze_F_V";
            this.Nam_Tafsl_Jayeze_F_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Jayeze_F_V.Name = "Nam_Tafsl_Jayeze_F_V";
            this.Nam_Tafsl_Jayeze_F_V.ReadOnly = true;
            this.Nam_Tafsl_Jayeze_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Jayeze_F_V.Width = 292;
            // 
            // Name_tbl_Hesab_Jayeze_F_V
            // 
            this.Name_tbl_Hesab_Jayeze_F_V.DataPropertyName = "Name_tbl_Hesab_Jayeze_F_V";
            this.Name_tbl_Hesab_Jayeze_F_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Jayeze_F_V.Name = "Name_tbl_Hesab_Jayeze_F_V";
            this.Name_tbl_Hesab_Jayeze_F_V.Visible = false;
            // 
            // ID_tbl_Hesab_Jayeze_F_V
            // 
            this.ID_tbl_Hesab_Jayeze_F_V.DataPropertyName = "ID_tbl_Hesab_Jayeze_F_V";
            this.ID_tbl_Hesab_Jayeze_F_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Jayeze_F_V.Name = "ID_tbl_Hesab_Jayeze_F_V";
            this.ID_tbl_Hesab_Jayeze_F_V.Visible = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label50.Location = new System.Drawing.Point(747, 170);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(122, 13);
            this.label50.TabIndex = 1164;
            this.label50.Text = "حساب پورسانت بازاریاب :";
            // 
            // dgPors_F_V
            // 
            this.dgPors_F_V.AllowUserToAddRows = false;
            this.dgPors_F_V.AllowUserToResizeRows = false;
            this.dgPors_F_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgPors_F_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgPors_F_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPors_F_V.ColumnHeadersVisible = false;
            this.dgPors_F_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Pors_F_V,
            this.Nam_Moen_Pors_F_V,
            this.Cd_Tafsl_Pors_F_V,
            this.Nam_Tafsl_Pors_F_V,
            this.Name_tbl_Hesab_Pors_F_V,
            this.ID_tbl_Hesab_Pors_F_V});
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPors_F_V.DefaultCellStyle = dataGridViewCellStyle32;
            this.dgPors_F_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgPors_F_V.Location = new System.Drawing.Point(3, 166);
            this.dgPors_F_V.MultiSelect = false;
            this.dgPors_F_V.Name = "dgPors_F_V";
            this.dgPors_F_V.RowHeadersVisible = false;
            this.dgPors_F_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgPors_F_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgPors_F_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgPors_F_V.Size = new System.Drawing.Size(738, 22);
            this.dgPors_F_V.StandardTab = true;
            this.dgPors_F_V.TabIndex = 1163;
            this.dgPors_F_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPors_F_V_CellDoubleClick);
            this.dgPors_F_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgPors_F_V_KeyDown);
            // 
            // Cd_Moen_Pors_F_V
            // 
            this.Cd_Moen_Pors_F_V.DataPropertyName = "Cd_Moen_Pors_F_V";
            this.Cd_Moen_Pors_F_V.HeaderText = "کد معین";
            this.Cd_Moen_Pors_F_V.Name = "Cd_Moen_Pors_F_V";
            this.Cd_Moen_Pors_F_V.ReadOnly = true;
            this.Cd_Moen_Pors_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Pors_F_V
            // 
            this.Nam_Moen_Pors_F_V.DataPropertyName = "Nam_Moen_Pors_F_V";
            this.Nam_Moen_Pors_F_V.HeaderText = "نام معین";
            this.Nam_Moen_Pors_F_V.Name = "Nam_Moen_Pors_F_V";
            this.Nam_Moen_Pors_F_V.ReadOnly = true;
            this.Nam_Moen_Pors_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Pors_F_V.Width = 223;
            // 
            // Cd_Tafsl_Pors_F_V
            // 
            this.Cd_Tafsl_Pors_F_V.DataPropertyName = "Cd_Tafsl_Pors_F_V";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Pors_F_V.DefaultCellStyle = dataGridViewCellStyle36;
            this.Cd_Tafsl_Pors_F_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Pors_F_V.Name = "Cd_Tafsl_Pors_F_V";
            this.Cd_Tafsl_Pors_F_V.ReadOnly = true;
            this.Cd_Tafsl_Pors_F_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Pors_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Pors_F_V.Width = 120;
            // 
            // Nam_Tafsl_Pors_F_V
            // 
            this.Nam_Tafsl_Pors_F_V.DataPropertyName = "Nam_Tafsl_Pors_F_V";
            this.Nam_Tafsl_Pors_F_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Pors_F_V.Name = "Nam_Tafsl_Pors_F_V";
            this.Nam_Tafsl_Pors_F_V.ReadOnly = true;
            this.Nam_Tafsl_Pors_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Pors_F_V.Width = 292;
            // 
            // Name_tbl_Hesab_Pors_F_V
            // 
            this.Name_tbl_Hesab_Pors_F_V.DataPropertyName = "Name_tbl_Hesab_Pors_F_V";
            this.Name_tbl_Hesab_Pors_F_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Pors_F_V.Name = "Name_tbl_Hesab_Pors_F_V";
            this.Name_tbl_Hesab_Pors_F_V.Visible = false;
            // 
            // ID_tbl_Hesab_Pors_F_V
            // 
            this.ID_tbl_Hesab_Pors_F_V.DataPropertyName = "ID_tbl_Hesab_Pors_F_V";
            this.ID_tbl_Hesab_Pors_F_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Pors_F_V.Name = "ID_tbl_Hesab_Pors_F_V";
            this.ID_tbl_Hesab_Pors_F_V.Visible = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label51.Location = new System.Drawing.Point(747, 144);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(115, 13);
            this.label51.TabIndex = 1162;
            this.label51.Text = "بهای تمام شده فروش :";
            // 
            // dgBah_F_V
            // 
            this.dgBah_F_V.AllowUserToAddRows = false;
            this.dgBah_F_V.AllowUserToResizeRows = false;
            this.dgBah_F_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBah_F_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBah_F_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBah_F_V.ColumnHeadersVisible = false;
            this.dgBah_F_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Bah_F_V,
            this.Nam_Moen_Bah_F_V,
            this.Cd_Tafsl_Bah_F_V,
            this.Nam_Tafsl_Bah_F_V,
            this.Name_tbl_Hesab_Bah_F_V,
            this.ID_tbl_Hesab_Bah_F_V});
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle33.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle33.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle33.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle33.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBah_F_V.DefaultCellStyle = dataGridViewCellStyle33;
            this.dgBah_F_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBah_F_V.Location = new System.Drawing.Point(3, 140);
            this.dgBah_F_V.MultiSelect = false;
            this.dgBah_F_V.Name = "dgBah_F_V";
            this.dgBah_F_V.RowHeadersVisible = false;
            this.dgBah_F_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBah_F_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBah_F_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBah_F_V.Size = new System.Drawing.Size(738, 22);
            this.dgBah_F_V.StandardTab = true;
            this.dgBah_F_V.TabIndex = 1161;
            this.dgBah_F_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBah_F_V_CellDoubleClick);
            this.dgBah_F_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgBah_F_V_KeyDown);
            // 
            // Cd_Moen_Bah_F_V
            // 
            this.Cd_Moen_Bah_F_V.DataPropertyName = "Cd_Moen_Bah_F_V";
            this.Cd_Moen_Bah_F_V.HeaderText = "کد معین";
            this.Cd_Moen_Bah_F_V.Name = "Cd_Moen_Bah_F_V";
            this.Cd_Moen_Bah_F_V.ReadOnly = true;
            this.Cd_Moen_Bah_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Bah_F_V
            // 
            this.Nam_Moen_Bah_F_V.DataPropertyName = "Nam_Moen_Bah_F_V";
            this.Nam_Moen_Bah_F_V.HeaderText = "نام معین";
            this.Nam_Moen_Bah_F_V.Name = "Nam_Moen_Bah_F_V";
            this.Nam_Moen_Bah_F_V.ReadOnly = true;
            this.Nam_Moen_Bah_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Bah_F_V.Width = 223;
            // 
            // Cd_Tafsl_Bah_F_V
            // 
            this.Cd_Tafsl_Bah_F_V.DataPropertyName = "Cd_Tafsl_Bah_F_V";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Bah_F_V.DefaultCellStyle = dataGridViewCellStyle37;
            this.Cd_Tafsl_Bah_F_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Bah_F_V.Name = "Cd_Tafsl_Bah_F_V";
            this.Cd_Tafsl_Bah_F_V.ReadOnly = true;
            this.Cd_Tafsl_Bah_F_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Bah_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Bah_F_V.Width = 120;
            // 
            // Nam_Tafsl_Bah_F_V
            // 
            this.Nam_Tafsl_Bah_F_V.DataPropertyName = "Nam_Tafsl_Bah_F_V";
            this.Nam_Tafsl_Bah_F_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Bah_F_V.Name = "Nam_Tafsl_Bah_F_V";
            this.Nam_Tafsl_Bah_F_V.ReadOnly = true;
            this.Nam_Tafsl_Bah_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Bah_F_V.Width = 292;
            // 
            // Name_tbl_Hesab_Bah_F_V
            // 
            this.Name_tbl_Hesab_Bah_F_V.DataPropertyName = "Name_tbl_Hesab_Bah_F_V";
            this.Name_tbl_Hesab_Bah_F_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bah_F_V.Name = "Name_tbl_Hesab_Bah_F_V";
            this.Name_tbl_Hesab_Bah_F_V.Visible = false;
            // 
            // ID_tbl_Hesab_Bah_F_V
            // 
            this.ID_tbl_Hesab_Bah_F_V.DataPropertyName = "ID_tbl_Hesab_Bah_F_V";
            this.ID_tbl_Hesab_Bah_F_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bah_F_V.Name = "ID_tbl_Hesab_Bah_F_V";
            this.ID_tbl_Hesab_Bah_F_V.Visible = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label52.Location = new System.Drawing.Point(747, 13);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(76, 13);
            this.label52.TabIndex = 1160;
            this.label52.Text = "حساب فروش :";
            // 
            // dgF_V
            // 
            this.dgF_V.AllowUserToAddRows = false;
            this.dgF_V.AllowUserToResizeRows = false;
            this.dgF_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgF_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgF_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgF_V.ColumnHeadersVisible = false;
            this.dgF_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_F_V,
            this.Nam_Moen_F_V,
            this.Cd_Tafsl_F_V,
            this.Nam_Tafsl_F_V,
            this.Name_tbl_Hesab_F_V,
            this.ID_tbl_Hesab_F_V});
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgF_V.DefaultCellStyle = dataGridViewCellStyle34;
            this.dgF_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgF_V.Location = new System.Drawing.Point(3, 9);
            this.dgF_V.MultiSelect = false;
            this.dgF_V.Name = "dgF_V";
            this.dgF_V.RowHeadersVisible = false;
            this.dgF_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgF_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgF_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgF_V.Size = new System.Drawing.Size(738, 22);
            this.dgF_V.StandardTab = true;
            this.dgF_V.TabIndex = 1159;
            this.dgF_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgF_V_CellDoubleClick);
            this.dgF_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgF_V_KeyDown);
            // 
            // Cd_Moen_F_V
            // 
            this.Cd_Moen_F_V.DataPropertyName = "Cd_Moen_F_V";
            this.Cd_Moen_F_V.HeaderText = "کد معین";
            this.Cd_Moen_F_V.Name = "Cd_Moen_F_V";
            this.Cd_Moen_F_V.ReadOnly = true;
            this.Cd_Moen_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_F_V
            // 
            this.Nam_Moen_F_V.DataPropertyName = "Nam_Moen_F_V";
            this.Nam_Moen_F_V.HeaderText = "نام معین";
            this.Nam_Moen_F_V.Name = "Nam_Moen_F_V";
            this.Nam_Moen_F_V.ReadOnly = true;
            this.Nam_Moen_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_F_V.Width = 223;
            // 
            // Cd_Tafsl_F_V
            // 
            this.Cd_Tafsl_F_V.DataPropertyName = "Cd_Tafsl_F_V";
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_F_V.DefaultCellStyle = dataGridViewCellStyle38;
            this.Cd_Tafsl_F_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_F_V.Name = "Cd_Tafsl_F_V";
            this.Cd_Tafsl_F_V.ReadOnly = true;
            this.Cd_Tafsl_F_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_F_V.Width = 120;
            // 
            // Nam_Tafsl_F_V
            // 
            this.Nam_Tafsl_F_V.DataPropertyName = "Nam_Tafsl_F_V";
            this.Nam_Tafsl_F_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_F_V.Name = "Nam_Tafsl_F_V";
            this.Nam_Tafsl_F_V.ReadOnly = true;
            this.Nam_Tafsl_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_F_V.Width = 292;
            // 
            // Name_tbl_Hesab_F_V
            // 
            this.Name_tbl_Hesab_F_V.DataPropertyName = "Name_tbl_Hesab_F_V";
            this.Name_tbl_Hesab_F_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_F_V.Name = "Name_tbl_Hesab_F_V";
            this.Name_tbl_Hesab_F_V.Visible = false;
            // 
            // ID_tbl_Hesab_F_V
            // 
            this.ID_tbl_Hesab_F_V.DataPropertyName = "ID_tbl_Hesab_F_V";
            this.ID_tbl_Hesab_F_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_F_V.Name = "ID_tbl_Hesab_F_V";
            this.ID_tbl_Hesab_F_V.Visible = false;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.BackColor = System.Drawing.Color.Transparent;
            this.label61.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label61.Location = new System.Drawing.Point(747, 118);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(117, 13);
            this.label61.TabIndex = 1158;
            this.label61.Text = "حساب تخفیفات فروش :";
            // 
            // dgTkh_F_V
            // 
            this.dgTkh_F_V.AllowUserToAddRows = false;
            this.dgTkh_F_V.AllowUserToResizeRows = false;
            this.dgTkh_F_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTkh_F_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgTkh_F_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTkh_F_V.ColumnHeadersVisible = false;
            this.dgTkh_F_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Tkh_F_V,
            this.Nam_Moen_Tkh_F_V,
            this.Cd_Tafsl_Tkh_F_V,
            this.Nam_Tafsl_Tkh_F_V,
            this.Name_tbl_Hesab_Tkh_F_V,
            this.ID_tbl_Hesab_Tkh_F_V});
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTkh_F_V.DefaultCellStyle = dataGridViewCellStyle39;
            this.dgTkh_F_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTkh_F_V.Location = new System.Drawing.Point(3, 114);
            this.dgTkh_F_V.MultiSelect = false;
            this.dgTkh_F_V.Name = "dgTkh_F_V";
            this.dgTkh_F_V.RowHeadersVisible = false;
            this.dgTkh_F_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTkh_F_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgTkh_F_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTkh_F_V.Size = new System.Drawing.Size(738, 22);
            this.dgTkh_F_V.StandardTab = true;
            this.dgTkh_F_V.TabIndex = 1157;
            this.dgTkh_F_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTkh_F_V_CellDoubleClick);
            this.dgTkh_F_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTkh_F_V_KeyDown);
            // 
            // Cd_Moen_Tkh_F_V
            // 
            this.Cd_Moen_Tkh_F_V.DataPropertyName = "Cd_Moen_Tkh_F_V";
            this.Cd_Moen_Tkh_F_V.HeaderText = "کد معین";
            this.Cd_Moen_Tkh_F_V.Name = "Cd_Moen_Tkh_F_V";
            this.Cd_Moen_Tkh_F_V.ReadOnly = true;
            this.Cd_Moen_Tkh_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Tkh_F_V
            // 
            this.Nam_Moen_Tkh_F_V.DataPropertyName = "Nam_Moen_Tkh_F_V";
            this.Nam_Moen_Tkh_F_V.HeaderText = "نام معین";
            this.Nam_Moen_Tkh_F_V.Name = "Nam_Moen_Tkh_F_V";
            this.Nam_Moen_Tkh_F_V.ReadOnly = true;
            this.Nam_Moen_Tkh_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Tkh_F_V.Width = 223;
            // 
            // Cd_Tafsl_Tkh_F_V
            // 
            this.Cd_Tafsl_Tkh_F_V.DataPropertyName = "Cd_Tafsl_Tkh_F_V";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Tkh_F_V.DefaultCellStyle = dataGridViewCellStyle40;
            this.Cd_Tafsl_Tkh_F_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Tkh_F_V.Name = "Cd_Tafsl_Tkh_F_V";
            this.Cd_Tafsl_Tkh_F_V.ReadOnly = true;
            this.Cd_Tafsl_Tkh_F_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Tkh_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Tkh_F_V.Width = 120;
            // 
            // Nam_Tafsl_Tkh_F_V
            // 
            this.Nam_Tafsl_Tkh_F_V.DataPropertyName = "Nam_Tafsl_Tkh_F_V";
            this.Nam_Tafsl_Tkh_F_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Tkh_F_V.Name = "Nam_Tafsl_Tkh_F_V";
            this.Nam_Tafsl_Tkh_F_V.ReadOnly = true;
            this.Nam_Tafsl_Tkh_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Tkh_F_V.Width = 292;
            // 
            // Name_tbl_Hesab_Tkh_F_V
            // 
            this.Name_tbl_Hesab_Tkh_F_V.DataPropertyName = "Name_tbl_Hesab_Tkh_F_V";
            this.Name_tbl_Hesab_Tkh_F_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Tkh_F_V.Name = "Name_tbl_Hesab_Tkh_F_V";
            this.Name_tbl_Hesab_Tkh_F_V.Visible = false;
            // 
            // ID_tbl_Hesab_Tkh_F_V
            // 
            this.ID_tbl_Hesab_Tkh_F_V.DataPropertyName = "ID_tbl_Hesab_Tkh_F_V";
            this.ID_tbl_Hesab_Tkh_F_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Tkh_F_V.Name = "ID_tbl_Hesab_Tkh_F_V";
            this.ID_tbl_Hesab_Tkh_F_V.Visible = false;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label62.Location = new System.Drawing.Point(747, 92);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(111, 13);
            this.label62.TabIndex = 1156;
            this.label62.Text = "حساب عوارض فروش :";
            // 
            // dgAV_F_V
            // 
            this.dgAV_F_V.AllowUserToAddRows = false;
            this.dgAV_F_V.AllowUserToResizeRows = false;
            this.dgAV_F_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgAV_F_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgAV_F_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAV_F_V.ColumnHeadersVisible = false;
            this.dgAV_F_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_AV_F_V,
            this.Nam_Moen_AV_F_V,
            this.Cd_Tafsl_AV_F_V,
            this.Nam_Tafsl_AV_F_V,
            this.Name_tbl_Hesab_AV_F_V,
            this.ID_tbl_Hesab_AV_F_V});
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle41.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle41.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle41.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle41.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle41.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle41.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAV_F_V.DefaultCellStyle = dataGridViewCellStyle41;
            this.dgAV_F_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgAV_F_V.Location = new System.Drawing.Point(3, 88);
            this.dgAV_F_V.MultiSelect = false;
            this.dgAV_F_V.Name = "dgAV_F_V";
            this.dgAV_F_V.RowHeadersVisible = false;
            this.dgAV_F_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgAV_F_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgAV_F_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgAV_F_V.Size = new System.Drawing.Size(738, 22);
            this.dgAV_F_V.StandardTab = true;
            this.dgAV_F_V.TabIndex = 1155;
            this.dgAV_F_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAV_F_V_CellDoubleClick);
            this.dgAV_F_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgAV_F_V_KeyDown);
            // 
            // Cd_Moen_AV_F_V
            // 
            this.Cd_Moen_AV_F_V.DataPropertyName = "Cd_Moen_AV_F_V";
            this.Cd_Moen_AV_F_V.HeaderText = "کد معین";
            this.Cd_Moen_AV_F_V.Name = "Cd_Moen_AV_F_V";
            this.Cd_Moen_AV_F_V.ReadOnly = true;
            this.Cd_Moen_AV_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_AV_F_V
            // 
            this.Nam_Moen_AV_F_V.DataPropertyName = "Nam_Moen_AV_F_V";
            this.Nam_Moen_AV_F_V.HeaderText = "نام معین";
            this.Nam_Moen_AV_F_V.Name = "Nam_Moen_AV_F_V";
            this.Nam_Moen_AV_F_V.ReadOnly = true;
            this.Nam_Moen_AV_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_AV_F_V.Width = 223;
            // 
            // Cd_Tafsl_AV_F_V
            // 
            this.Cd_Tafsl_AV_F_V.DataPropertyName = "Cd_Tafsl_AV_F_V";
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_AV_F_V.DefaultCellStyle = dataGridViewCellStyle42;
            this.Cd_Tafsl_AV_F_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_AV_F_V.Name = "Cd_Tafsl_AV_F_V";
            this.Cd_Tafsl_AV_F_V.ReadOnly = true;
            this.Cd_Tafsl_AV_F_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_AV_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_AV_F_V.Width = 120;
            // 
            // Nam_Tafsl_AV_F_V
            // 
            this.Nam_Tafsl_AV_F_V.DataPropertyName = "Nam_Tafsl_AV_F_V";
            this.Nam_Tafsl_AV_F_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_AV_F_V.Name = "Nam_Tafsl_AV_F_V";
            this.Nam_Tafsl_AV_F_V.ReadOnly = true;
            this.Nam_Tafsl_AV_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_AV_F_V.Width = 292;
            // 
            // Name_tbl_Hesab_AV_F_V
            // 
            this.Name_tbl_Hesab_AV_F_V.DataPropertyName = "Name_tbl_Hesab_AV_F_V";
            this.Name_tbl_Hesab_AV_F_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_AV_F_V.Name = "Name_tbl_Hesab_AV_F_V";
            this.Name_tbl_Hesab_AV_F_V.Visible = false;
            // 
            // ID_tbl_Hesab_AV_F_V
            // 
            this.ID_tbl_Hesab_AV_F_V.DataPropertyName = "ID_tbl_Hesab_AV_F_V";
            this.ID_tbl_Hesab_AV_F_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_AV_F_V.Name = "ID_tbl_Hesab_AV_F_V";
            this.ID_tbl_Hesab_AV_F_V.Visible = false;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label63.Location = new System.Drawing.Point(747, 66);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(107, 13);
            this.label63.TabIndex = 1154;
            this.label63.Text = "حساب مالیات فروش :";
            // 
            // dgMal_F_V
            // 
            this.dgMal_F_V.AllowUserToAddRows = false;
            this.dgMal_F_V.AllowUserToResizeRows = false;
            this.dgMal_F_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMal_F_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMal_F_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMal_F_V.ColumnHeadersVisible = false;
            this.dgMal_F_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Mal_F_V,
            this.Nam_Moen_Mal_F_V,
            this.Cd_Tafsl_Mal_F_V,
            this.Nam_Tafsl_Mal_F_V,
            this.Name_tbl_Hesab_Mal_F_V,
            this.ID_tbl_Hesab_Mal_F_V});
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMal_F_V.DefaultCellStyle = dataGridViewCellStyle43;
            this.dgMal_F_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMal_F_V.Location = new System.Drawing.Point(3, 62);
            this.dgMal_F_V.MultiSelect = false;
            this.dgMal_F_V.Name = "dgMal_F_V";
            this.dgMal_F_V.RowHeadersVisible = false;
            this.dgMal_F_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMal_F_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgMal_F_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMal_F_V.Size = new System.Drawing.Size(738, 22);
            this.dgMal_F_V.StandardTab = true;
            this.dgMal_F_V.TabIndex = 1149;
            this.dgMal_F_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMal_F_V_CellDoubleClick);
            this.dgMal_F_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMal_F_V_KeyDown);
            // 
            // Cd_Moen_Mal_F_V
            // 
            this.Cd_Moen_Mal_F_V.DataPropertyName = "Cd_Moen_Mal_F_V";
            this.Cd_Moen_Mal_F_V.HeaderText = "کد معین";
            this.Cd_Moen_Mal_F_V.Name = "Cd_Moen_Mal_F_V";
            this.Cd_Moen_Mal_F_V.ReadOnly = true;
            this.Cd_Moen_Mal_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Mal_F_V
            // 
            this.Nam_Moen_Mal_F_V.DataPropertyName = "Nam_Moen_Mal_F_V";
            this.Nam_Moen_Mal_F_V.HeaderText = "نام معین";
            this.Nam_Moen_Mal_F_V.Name = "Nam_Moen_Mal_F_V";
            this.Nam_Moen_Mal_F_V.ReadOnly = true;
            this.Nam_Moen_Mal_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Mal_F_V.Width = 223;
            // 
            // Cd_Tafsl_Mal_F_V
            // 
            this.Cd_Tafsl_Mal_F_V.DataPropertyName = "Cd_Tafsl_Mal_F_V";
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Mal_F_V.DefaultCellStyle = dataGridViewCellStyle44;
            this.Cd_Tafsl_Mal_F_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Mal_F_V.Name = "Cd_Tafsl_Mal_F_V";
            this.Cd_Tafsl_Mal_F_V.ReadOnly = true;
            this.Cd_Tafsl_Mal_F_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Mal_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Mal_F_V.Width = 120;
            // 
            // Nam_Tafsl_Mal_F_V
            // 
            this.Nam_Tafsl_Mal_F_V.DataPropertyName = "Nam_Tafsl_Mal_F_V";
            this.Nam_Tafsl_Mal_F_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Mal_F_V.Name = "Nam_Tafsl_Mal_F_V";
            this.Nam_Tafsl_Mal_F_V.ReadOnly = true;
            this.Nam_Tafsl_Mal_F_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Mal_F_V.Width = 292;
            // 
            // Name_tbl_Hesab_Mal_F_V
            // 
            this.Name_tbl_Hesab_Mal_F_V.DataPropertyName = "Name_tbl_Hesab_Mal_F_V";
            this.Name_tbl_Hesab_Mal_F_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Mal_F_V.Name = "Name_tbl_Hesab_Mal_F_V";
            this.Name_tbl_Hesab_Mal_F_V.Visible = false;
            // 
            // ID_tbl_Hesab_Mal_F_V
            // 
            this.ID_tbl_Hesab_Mal_F_V.DataPropertyName = "ID_tbl_Hesab_Mal_F_V";
            this.ID_tbl_Hesab_Mal_F_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Mal_F_V.Name = "ID_tbl_Hesab_Mal_F_V";
            this.ID_tbl_Hesab_Mal_F_V.Visible = false;
            // 
            // groupPanel7
            // 
            this.groupPanel7.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.groupPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel7.Controls.Add(this.label46);
            this.groupPanel7.Controls.Add(this.dgBF_D);
            this.groupPanel7.Controls.Add(this.label45);
            this.groupPanel7.Controls.Add(this.dgJayeze_F_D);
            this.groupPanel7.Controls.Add(this.label44);
            this.groupPanel7.Controls.Add(this.dgPors_F_D);
            this.groupPanel7.Controls.Add(this.label43);
            this.groupPanel7.Controls.Add(this.dgBah_F_D);
            this.groupPanel7.Controls.Add(this.label60);
            this.groupPanel7.Controls.Add(this.dgF_D);
            this.groupPanel7.Controls.Add(this.label53);
            this.groupPanel7.Controls.Add(this.dgTkh_F_D);
            this.groupPanel7.Controls.Add(this.label54);
            this.groupPanel7.Controls.Add(this.dgAV_F_D);
            this.groupPanel7.Controls.Add(this.label55);
            this.groupPanel7.Controls.Add(this.label56);
            this.groupPanel7.Controls.Add(this.label57);
            this.groupPanel7.Controls.Add(this.label58);
            this.groupPanel7.Controls.Add(this.label59);
            this.groupPanel7.Controls.Add(this.dgMal_F_D);
            this.groupPanel7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel7.Location = new System.Drawing.Point(6, 6);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new System.Drawing.Size(877, 256);
            // 
            // 
            // 
            this.groupPanel7.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.groupPanel7.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(227)))), ((int)(((byte)(231)))));
            this.groupPanel7.Style.BackColorGradientAngle = 90;
            this.groupPanel7.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderBottomWidth = 1;
            this.groupPanel7.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel7.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel7.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderLeftWidth = 1;
            this.groupPanel7.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderRightWidth = 1;
            this.groupPanel7.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderTopWidth = 1;
            this.groupPanel7.Style.CornerDiameter = 4;
            this.groupPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel7.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel7.TabIndex = 1153;
            this.groupPanel7.Text = "حساب های فروش داخلی";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label46.Location = new System.Drawing.Point(747, 50);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(124, 13);
            this.label46.TabIndex = 1168;
            this.label46.Text = "حساب برگشت از فروش :";
            // 
            // dgBF_D
            // 
            this.dgBF_D.AllowUserToAddRows = false;
            this.dgBF_D.AllowUserToResizeRows = false;
            this.dgBF_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBF_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBF_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBF_D.ColumnHeadersVisible = false;
            this.dgBF_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_BF_D,
            this.Nam_Moen_BF_D,
            this.Cd_Tafsl_BF_D,
            this.Nam_Tafsl_BF_D,
            this.Name_tbl_Hesab_BF_D,
            this.ID_tbl_Hesab_BF_D});
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle45.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle45.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBF_D.DefaultCellStyle = dataGridViewCellStyle45;
            this.dgBF_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBF_D.Location = new System.Drawing.Point(3, 46);
            this.dgBF_D.MultiSelect = false;
            this.dgBF_D.Name = "dgBF_D";
            this.dgBF_D.RowHeadersVisible = false;
            this.dgBF_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBF_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBF_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBF_D.Size = new System.Drawing.Size(738, 22);
            this.dgBF_D.StandardTab = true;
            this.dgBF_D.TabIndex = 1167;
            this.dgBF_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBF_D_CellDoubleClick);
            this.dgBF_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgBF_D_KeyDown);
            // 
            // Cd_Moen_BF_D
            // 
            this.Cd_Moen_BF_D.DataPropertyName = "Cd_Moen_BF_D";
            this.Cd_Moen_BF_D.HeaderText = "کد معین";
            this.Cd_Moen_BF_D.Name = "Cd_Moen_BF_D";
            this.Cd_Moen_BF_D.ReadOnly = true;
            this.Cd_Moen_BF_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_BF_D
            // 
            this.Nam_Moen_BF_D.DataPropertyName = "Nam_Moen_BF_D";
            this.Nam_Moen_BF_D.HeaderText = "نام معین";
            this.Nam_Moen_BF_D.Name = "Nam_Moen_BF_D";
            this.Nam_Moen_BF_D.ReadOnly = true;
            this.Nam_Moen_BF_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_BF_D.Width = 223;
            // 
            // Cd_Tafsl_BF_D
            // 
            this.Cd_Tafsl_BF_D.DataPropertyName = "Cd_Tafsl_BF_D";
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_BF_D.DefaultCellStyle = dataGridViewCellStyle46;
            this.Cd_Tafsl_BF_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_BF_D.Name = "Cd_Tafsl_BF_D";
            this.Cd_Tafsl_BF_D.ReadOnly = true;
            this.Cd_Tafsl_BF_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_BF_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_BF_D.Width = 120;
            // 
            // Nam_Tafsl_BF_D
            // 
            this.Nam_Tafsl_BF_D.DataPropertyName = "Nam_Tafsl_BF_D";
            this.Nam_Tafsl_BF_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_BF_D.Name = "Nam_Tafsl_BF_D";
            this.Nam_Tafsl_BF_D.ReadOnly = true;
            this.Nam_Tafsl_BF_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_BF_D.Width = 292;
            // 
            // Name_tbl_Hesab_BF_D
            // 
            this.Name_tbl_Hesab_BF_D.DataPropertyName = "Name_tbl_Hesab_BF_D";
            this.Name_tbl_Hesab_BF_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_BF_D.Name = "Name_tbl_Hesab_BF_D";
            this.Name_tbl_Hesab_BF_D.Visible = false;
            // 
            // ID_tbl_Hesab_BF_D
            // 
            this.ID_tbl_Hesab_BF_D.DataPropertyName = "ID_tbl_Hesab_BF_D";
            this.ID_tbl_Hesab_BF_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_BF_D.Name = "ID_tbl_Hesab_BF_D";
            this.ID_tbl_Hesab_BF_D.Visible = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label45.Location = new System.Drawing.Point(747, 208);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(108, 13);
            this.label45.TabIndex = 1166;
            this.label45.Text = "حساب جوایز جنسی :";
            // 
            // dgJayeze_F_D
            // 
            this.dgJayeze_F_D.AllowUserToAddRows = false;
            this.dgJayeze_F_D.AllowUserToResizeRows = false;
            this.dgJayeze_F_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgJayeze_F_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgJayeze_F_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgJayeze_F_D.ColumnHeadersVisible = false;
            this.dgJayeze_F_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Jayeze_F_D,
            this.Nam_Moen_Jayeze_F_D,
            this.Cd_Tafsl_Jayeze_F_D,
            this.Nam_Tafsl_Jayeze_F_D,
            this.Name_tbl_Hesab_Jayeze_F_D,
            this.ID_tbl_Hesab_Jayeze_F_D});
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle47.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle47.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle47.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle47.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle47.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgJayeze_F_D.DefaultCellStyle = dataGridViewCellStyle47;
            this.dgJayeze_F_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
        }

    }

}
