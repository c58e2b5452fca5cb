using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Purchase-invoice tab layout; each account grid hides its table-name and id columns.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            #region Layout:
            // label13
            label13.AutoSize = true;
            label13.ForeColor = System.Drawing.Color.Black;
            label13.Location = new System.Drawing.Point(725, 44);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(170, 14);
            label13.TabIndex = 431;
            label13.Text = " حساب درآمد فاکتور های خدمت";
            // tabPage7
            tabPage7.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            tabPage7.Controls.Add(this.groupPanel3);
            tabPage7.Controls.Add(this.groupPanel2);
            tabPage7.Controls.Add(this.groupPanel1);
            tabPage7.Controls.Add(this.groupPanel11);
            tabPage7.Location = new System.Drawing.Point(4, 27);
            tabPage7.Name = "tabPage7";
            tabPage7.Size = new System.Drawing.Size(944, 513);
            tabPage7.TabIndex = 12;
            tabPage7.Text = "  فاکتور خرید  ";
            // groupPanel3
            this.groupPanel3.CanvasColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.label32);
            this.groupPanel3.Controls.Add(this.dgTkh_BKh_V);
            this.groupPanel3.Controls.Add(this.label41);
            this.groupPanel3.Controls.Add(this.dgAV_BKh_V);
            this.groupPanel3.Controls.Add(this.label42);
            this.groupPanel3.Controls.Add(this.dgMal_BKh_V);
            this.groupPanel3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel3.Location = new System.Drawing.Point(6, 396);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(877, 109);
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 227, 231);
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel3.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 1152;
            this.groupPanel3.Text = "حساب های برگشت از خرید وارداتی";
            // label32
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label32.Location = new System.Drawing.Point(747, 65);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(110, 13);
            this.label32.TabIndex = 1158;
            this.label32.Text = "حساب تخفیفات خرید :";
            // dgTkh_BKh_V
            this.dgTkh_BKh_V.AllowUserToAddRows = false;
            this.dgTkh_BKh_V.AllowUserToResizeRows = false;
            this.dgTkh_BKh_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTkh_BKh_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgTkh_BKh_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTkh_BKh_V.ColumnHeadersVisible = false;
            this.dgTkh_BKh_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Tkh_BKh_V,
            this.Nam_Moen_Tkh_BKh_V,
            this.Cd_Tafsl_Tkh_BKh_V,
            this.Nam_Tafsl_Tkh_BKh_V,
            this.Name_tbl_Hesab_Tkh_BKh_V,
            this.ID_tbl_Hesab_Tkh_BKh_V});
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTkh_BKh_V.DefaultCellStyle = dataGridViewCellStyle17;
            this.dgTkh_BKh_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTkh_BKh_V.Location = new System.Drawing.Point(3, 61);
            this.dgTkh_BKh_V.MultiSelect = false;
            this.dgTkh_BKh_V.Name = "dgTkh_BKh_V";
            this.dgTkh_BKh_V.RowHeadersVisible = false;
            this.dgTkh_BKh_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTkh_BKh_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgTkh_BKh_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTkh_BKh_V.Size = new System.Drawing.Size(738, 22);
            this.dgTkh_BKh_V.StandardTab = true;
            this.dgTkh_BKh_V.TabIndex = 1157;
            this.dgTkh_BKh_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTkh_BKh_V_CellDoubleClick);
            this.dgTkh_BKh_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTkh_BKh_V_KeyDown);
            // Cd_Moen_Tkh_BKh_V
            this.Cd_Moen_Tkh_BKh_V.DataPropertyName = "Cd_Moen_Tkh_BKh_V";
            this.Cd_Moen_Tkh_BKh_V.HeaderText = "کد معین";
            this.Cd_Moen_Tkh_BKh_V.Name = "Cd_Moen_Tkh_BKh_V";
            this.Cd_Moen_Tkh_BKh_V.ReadOnly = true;
            this.Cd_Moen_Tkh_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Nam_Moen_Tkh_BKh_V
            this.Nam_Moen_Tkh_BKh_V.DataPropertyName = "Nam_Moen_Tkh_BKh_V";
            this.Nam_Moen_Tkh_BKh_V.HeaderText = "نام معین";
            this.Nam_Moen_Tkh_BKh_V.Name = "Nam_Moen_Tkh_BKh_V";
            this.Nam_Moen_Tkh_BKh_V.ReadOnly = true;
            this.Nam_Moen_Tkh_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Tkh_BKh_V.Width = 223;
            // Cd_Tafsl_Tkh_BKh_V
            this.Cd_Tafsl_Tkh_BKh_V.DataPropertyName = "Cd_Tafsl_Tkh_BKh_V";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Tkh_BKh_V.DefaultCellStyle = dataGridViewCellStyle18;
            this.Cd_Tafsl_Tkh_BKh_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Tkh_BKh_V.Name = "Cd_Tafsl_Tkh_BKh_V";
            this.Cd_Tafsl_Tkh_BKh_V.ReadOnly = true;
            this.Cd_Tafsl_Tkh_BKh_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Tkh_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Tkh_BKh_V.Width = 120;
            // Nam_Tafsl_Tkh_BKh_V
            this.Nam_Tafsl_Tkh_BKh_V.DataPropertyName = "Nam_Tafsl_Tkh_BKh_V";
            this.Nam_Tafsl_Tkh_BKh_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Tkh_BKh_V.Name = "Nam_Tafsl_Tkh_BKh_V";
            this.Nam_Tafsl_Tkh_BKh_V.ReadOnly = true;
            this.Nam_Tafsl_Tkh_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Tkh_BKh_V.Width = 292;
            // Name_tbl_Hesab_Tkh_BKh_V
            this.Name_tbl_Hesab_Tkh_BKh_V.DataPropertyName = "Name_tbl_Hesab_Tkh_BKh_V";
            this.Name_tbl_Hesab_Tkh_BKh_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Tkh_BKh_V.Name = "Name_tbl_Hesab_Tkh_BKh_V";
            this.Name_tbl_Hesab_Tkh_BKh_V.Visible = false;
            // ID_tbl_Hesab_Tkh_BKh_V
            this.ID_tbl_Hesab_Tkh_BKh_V.DataPropertyName = "ID_tbl_Hesab_Tkh_BKh_V";
            this.ID_tbl_Hesab_Tkh_BKh_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Tkh_BKh_V.Name = "ID_tbl_Hesab_Tkh_BKh_V";
            this.ID_tbl_Hesab_Tkh_BKh_V.Visible = false;
            // label41
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label41.Location = new System.Drawing.Point(747, 39);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(104, 13);
            this.label41.TabIndex = 1156;
            this.label41.Text = "حساب عوارض خرید :";
            // dgAV_BKh_V
            this.dgAV_BKh_V.AllowUserToAddRows = false;
            this.dgAV_BKh_V.AllowUserToResizeRows = false;
            this.dgAV_BKh_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgAV_BKh_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgAV_BKh_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAV_BKh_V.ColumnHeadersVisible = false;
            this.dgAV_BKh_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_AV_BKh_V,
            this.Nam_Moen_AV_BKh_V,
            this.Cd_Tafsl_AV_BKh_V,
            this.Nam_Tafsl_AV_BKh_V,
            this.Name_tbl_Hesab_AV_BKh_V,
            this.ID_tbl_Hesab_AV_BKh_V});
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAV_BKh_V.DefaultCellStyle = dataGridViewCellStyle19;
            this.dgAV_BKh_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgAV_BKh_V.Location = new System.Drawing.Point(3, 35);
            this.dgAV_BKh_V.MultiSelect = false;
            this.dgAV_BKh_V.Name = "dgAV_BKh_V";
            this.dgAV_BKh_V.RowHeadersVisible = false;
            this.dgAV_BKh_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgAV_BKh_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgAV_BKh_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgAV_BKh_V.Size = new System.Drawing.Size(738, 22);
            this.dgAV_BKh_V.StandardTab = true;
            this.dgAV_BKh_V.TabIndex = 1155;
            this.dgAV_BKh_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAV_BKh_V_CellDoubleClick);
            this.dgAV_BKh_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgAV_BKh_V_KeyDown);
            // Cd_Moen_AV_BKh_V
            this.Cd_Moen_AV_BKh_V.DataPropertyName = "Cd_Moen_AV_BKh_V";
            this.Cd_Moen_AV_BKh_V.HeaderText = "کد معین";
            this.Cd_Moen_AV_BKh_V.Name = "Cd_Moen_AV_BKh_V";
            this.Cd_Moen_AV_BKh_V.ReadOnly = true;
            this.Cd_Moen_AV_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Nam_Moen_AV_BKh_V
            this.Nam_Moen_AV_BKh_V.DataPropertyName = "Nam_Moen_AV_BKh_V";
            this.Nam_Moen_AV_BKh_V.HeaderText = "نام معین";
            this.Nam_Moen_AV_BKh_V.Name = "Nam_Moen_AV_BKh_V";
            this.Nam_Moen_AV_BKh_V.ReadOnly = true;
            this.Nam_Moen_AV_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_AV_BKh_V.Width = 223;
            // Cd_Tafsl_AV_BKh_V
            this.Cd_Tafsl_AV_BKh_V.DataPropertyName = "Cd_Tafsl_AV_BKh_V";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_AV_BKh_V.DefaultCellStyle = dataGridViewCellStyle20;
            this.Cd_Tafsl_AV_BKh_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_AV_BKh_V.Name = "Cd_Tafsl_AV_BKh_V";
            this.Cd_Tafsl_AV_BKh_V.ReadOnly = true;
            this.Cd_Tafsl_AV_BKh_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_AV_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_AV_BKh_V.Width = 120;
            // Nam_Tafsl_AV_BKh_V
            this.Nam_Tafsl_AV_BKh_V.DataPropertyName = "Nam_Tafsl_AV_BKh_V";
            this.Nam_Tafsl_AV_BKh_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_AV_BKh_V.Name = "Nam_Tafsl_AV_BKh_V";
            this.Nam_Tafsl_AV_BKh_V.ReadOnly = true;
            this.Nam_Tafsl_AV_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_AV_BKh_V.Width = 292;
            // Name_tbl_Hesab_AV_BKh_V
            this.Name_tbl_Hesab_AV_BKh_V.DataPropertyName = "Name_tbl_Hesab_AV_BKh_V";
            this.Name_tbl_Hesab_AV_BKh_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_AV_BKh_V.Name = "Name_tbl_Hesab_AV_BKh_V";
            this.Name_tbl_Hesab_AV_BKh_V.Visible = false;
            // ID_tbl_Hesab_AV_BKh_V
            this.ID_tbl_Hesab_AV_BKh_V.DataPropertyName = "ID_tbl_Hesab_AV_BKh_V";
            this.ID_tbl_Hesab_AV_BKh_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_AV_BKh_V.Name = "ID_tbl_Hesab_AV_BKh_V";
            this.ID_tbl_Hesab_AV_BKh_V.Visible = false;
            // label42
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label42.Location = new System.Drawing.Point(747, 13);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(100, 13);
            this.label42.TabIndex = 1154;
            this.label42.Text = "حساب مالیات خرید :";
            // dgMal_BKh_V
            this.dgMal_BKh_V.AllowUserToAddRows = false;
            this.dgMal_BKh_V.AllowUserToResizeRows = false;
            this.dgMal_BKh_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMal_BKh_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMal_BKh_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMal_BKh_V.ColumnHeadersVisible = false;
            this.dgMal_BKh_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Mal_BKh_V,
            this.Nam_Moen_Mal_BKh_V,
            this.Cd_Tafsl_Mal_BKh_V,
            this.Nam_Tafsl_Mal_BKh_V,
            this.Name_tbl_Hesab_Mal_BKh_V,
            this.ID_tbl_Hesab_Mal_BKh_V});
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMal_BKh_V.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgMal_BKh_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMal_BKh_V.Location = new System.Drawing.Point(3, 9);
            this.dgMal_BKh_V.MultiSelect = false;
            this.dgMal_BKh_V.Name = "dgMal_BKh_V";
            this.dgMal_BKh_V.RowHeadersVisible = false;
            this.dgMal_BKh_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMal_BKh_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgMal_BKh_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMal_BKh_V.Size = new System.Drawing.Size(738, 22);
            this.dgMal_BKh_V.StandardTab = true;
            this.dgMal_BKh_V.TabIndex = 1149;
            this.dgMal_BKh_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMal_BKh_V_CellDoubleClick);
            this.dgMal_BKh_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMal_BKh_V_KeyDown);
            // Cd_Moen_Mal_BKh_V
            this.Cd_Moen_Mal_BKh_V.DataPropertyName = "Cd_Moen_Mal_BKh_V";
            this.Cd_Moen_Mal_BKh_V.HeaderText = "کد معین";
            this.Cd_Moen_Mal_BKh_V.Name = "Cd_Moen_Mal_BKh_V";
            this.Cd_Moen_Mal_BKh_V.ReadOnly = true;
            this.Cd_Moen_Mal_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Nam_Moen_Mal_BKh_V
            this.Nam_Moen_Mal_BKh_V.DataPropertyName = "Nam_Moen_Mal_BKh_V";
            this.Nam_Moen_Mal_BKh_V.HeaderText = "نام معین";
            this.Nam_Moen_Mal_BKh_V.Name = "Nam_Moen_Mal_BKh_V";
            this.Nam_Moen_Mal_BKh_V.ReadOnly = true;
            this.Nam_Moen_Mal_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Mal_BKh_V.Width = 223;
            // Cd_Tafsl_Mal_BKh_V
            this.Cd_Tafsl_Mal_BKh_V.DataPropertyName = "Cd_Tafsl_Mal_BKh_V";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Mal_BKh_V.DefaultCellStyle = dataGridViewCellStyle22;
            this.Cd_Tafsl_Mal_BKh_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Mal_BKh_V.Name = "Cd_Tafsl_Mal_BKh_V";
            this.Cd_Tafsl_Mal_BKh_V.ReadOnly = true;
            this.Cd_Tafsl_Mal_BKh_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Mal_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Mal_BKh_V.Width = 120;
            // Nam_Tafsl_Mal_BKh_V
            this.Nam_Tafsl_Mal_BKh_V.DataPropertyName = "Nam_Tafsl_Mal_BKh_V";
            this.Nam_Tafsl_Mal_BKh_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Mal_BKh_V.Name = "Nam_Tafsl_Mal_BKh_V";
            this.Nam_Tafsl_Mal_BKh_V.ReadOnly = true;
            this.Nam_Tafsl_Mal_BKh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Mal_BKh_V.Width = 292;
            // Name_tbl_Hesab_Mal_BKh_V
            this.Name_tbl_Hesab_Mal_BKh_V.DataPropertyName = "Name_tbl_Hesab_Mal_BKh_V";
            this.Name_tbl_Hesab_Mal_BKh_V.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Mal_BKh_V.Name = "Name_tbl_Hesab_Mal_BKh_V";
            this.Name_tbl_Hesab_Mal_BKh_V.Visible = false;
            // ID_tbl_Hesab_Mal_BKh_V
            this.ID_tbl_Hesab_Mal_BKh_V.DataPropertyName = "ID_tbl_Hesab_Mal_BKh_V";
            this.ID_tbl_Hesab_Mal_BKh_V.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Mal_BKh_V.Name = "ID_tbl_Hesab_Mal_BKh_V";
            this.ID_tbl_Hesab_Mal_BKh_V.Visible = false;
            // groupPanel2
            this.groupPanel2.CanvasColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.dgTkh_BKh_D);
            this.groupPanel2.Controls.Add(this.dgAV_BKh_D);
            this.groupPanel2.Controls.Add(this.dgMal_BKh_D);
            this.groupPanel2.Controls.Add(this.label29);
            this.groupPanel2.Controls.Add(this.label30);
            this.groupPanel2.Controls.Add(this.label31);
            this.groupPanel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel2.Location = new System.Drawing.Point(6, 139);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(877, 108);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 227, 231);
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
            this.groupPanel2.TabIndex = 1151;
            this.groupPanel2.Text = "حساب های برگشت از خرید داخلی";
            // dgTkh_BKh_D
            this.dgTkh_BKh_D.AllowUserToAddRows = false;
            this.dgTkh_BKh_D.AllowUserToResizeRows = false;
            this.dgTkh_BKh_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTkh_BKh_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgTkh_BKh_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTkh_BKh_D.ColumnHeadersVisible = false;
            this.dgTkh_BKh_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Tkh_BKh_D,
            this.Nam_Moen_Tkh_BKh_D,
            this.Cd_Tafsl_Tkh_BKh_D,
            this.Nam_Tafsl_Tkh_BKh_D,
            this.Name_tbl_Hesab_Tkh_BKh_D,
            this.ID_tbl_Hesab_Tkh_BKh_D});
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTkh_BKh_D.DefaultCellStyle = dataGridViewCellStyle23;
            this.dgTkh_BKh_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTkh_BKh_D.Location = new System.Drawing.Point(3, 61);
            this.dgTkh_BKh_D.MultiSelect = false;
            this.dgTkh_BKh_D.Name = "dgTkh_BKh_D";
            this.dgTkh_BKh_D.RowHeadersVisible = false;
            this.dgTkh_BKh_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTkh_BKh_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgTkh_BKh_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTkh_BKh_D.Size = new System.Drawing.Size(738, 22);
            this.dgTkh_BKh_D.StandardTab = true;
            this.dgTkh_BKh_D.TabIndex = 1161;
            this.dgTkh_BKh_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTkh_BKh_D_CellDoubleClick);
            this.dgTkh_BKh_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTkh_BKh_D_KeyDown);
            // Cd_Moen_Tkh_BKh_D
            this.Cd_Moen_Tkh_BKh_D.DataPropertyName = "Cd_Moen_Tkh_BKh_D";
            this.Cd_Moen_Tkh_BKh_D.HeaderText = "کد معین";
            this.Cd_Moen_Tkh_BKh_D.Name = "Cd_Moen_Tkh_BKh_D";
            this.Cd_Moen_Tkh_BKh_D.ReadOnly = true;
            this.Cd_Moen_Tkh_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Nam_Moen_Tkh_BKh_D
            this.Nam_Moen_Tkh_BKh_D.DataPropertyName = "Nam_Moen_Tkh_BKh_D";
            this.Nam_Moen_Tkh_BKh_D.HeaderText = "نام معین";
            this.Nam_Moen_Tkh_BKh_D.Name = "Nam_Moen_Tkh_BKh_D";
            this.Nam_Moen_Tkh_BKh_D.ReadOnly = true;
            this.Nam_Moen_Tkh_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Tkh_BKh_D.Width = 223;
            // Cd_Tafsl_Tkh_BKh_D
            this.Cd_Tafsl_Tkh_BKh_D.DataPropertyName = "Cd_Tafsl_Tkh_BKh_D";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Tkh_BKh_D.DefaultCellStyle = dataGridViewCellStyle24;
            this.Cd_Tafsl_Tkh_BKh_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Tkh_BKh_D.Name = "Cd_Tafsl_Tkh_BKh_D";
            this.Cd_Tafsl_Tkh_BKh_D.ReadOnly = true;
            this.Cd_Tafsl_Tkh_BKh_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Tkh_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Tkh_BKh_D.Width = 120;
            // Nam_Tafsl_Tkh_BKh_D
            this.Nam_Tafsl_Tkh_BKh_D.DataPropertyName = "Nam_Tafsl_Tkh_BKh_D";
            this.Nam_Tafsl_Tkh_BKh_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Tkh_BKh_D.Name = "Nam_Tafsl_Tkh_BKh_D";
            this.Nam_Tafsl_Tkh_BKh_D.ReadOnly = true;
            this.Nam_Tafsl_Tkh_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Tkh_BKh_D.Width = 292;
            // Name_tbl_Hesab_Tkh_BKh_D
            this.Name_tbl_Hesab_Tkh_BKh_D.DataPropertyName = "Name_tbl_Hesab_Tkh_BKh_D";
            this.Name_tbl_Hesab_Tkh_BKh_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Tkh_BKh_D.Name = "Name_tbl_Hesab_Tkh_BKh_D";
            this.Name_tbl_Hesab_Tkh_BKh_D.Visible = false;
            // ID_tbl_Hesab_Tkh_BKh_D
            this.ID_tbl_Hesab_Tkh_BKh_D.DataPropertyName = "ID_tbl_Hesab_Tkh_BKh_D";
            this.ID_tbl_Hesab_Tkh_BKh_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Tkh_BKh_D.Name = "ID_tbl_Hesab_Tkh_BKh_D";
            this.ID_tbl_Hesab_Tkh_BKh_D.Visible = false;
            // dgAV_BKh_D
            this.dgAV_BKh_D.AllowUserToAddRows = false;
            this.dgAV_BKh_D.AllowUserToResizeRows = false;
            this.dgAV_BKh_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgAV_BKh_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgAV_BKh_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAV_BKh_D.ColumnHeadersVisible = false;
            this.dgAV_BKh_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_AV_BKh_D,
            this.Nam_Moen_AV_BKh_D,
            this.Cd_Tafsl_AV_BKh_D,
            this.Nam_Tafsl_AV_BKh_D,
            this.Name_tbl_Hesab_AV_BKh_D,
            this.ID_tbl_Hesab_AV_BKh_D});
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAV_BKh_D.DefaultCellStyle = dataGridViewCellStyle25;
            this.dgAV_BKh_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgAV_BKh_D.Location = new System.Drawing.Point(3, 35);
            this.dgAV_BKh_D.MultiSelect = false;
            this.dgAV_BKh_D.Name = "dgAV_BKh_D";
            this.dgAV_BKh_D.RowHeadersVisible = false;
            this.dgAV_BKh_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgAV_BKh_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgAV_BKh_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgAV_BKh_D.Size = new System.Drawing.Size(738, 22);
            this.dgAV_BKh_D.StandardTab = true;
            this.dgAV_BKh_D.TabIndex = 1160;
            this.dgAV_BKh_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAV_BKh_D_CellDoubleClick);
            this.dgAV_BKh_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgAV_BKh_D_KeyDown);
            // Cd_Moen_AV_BKh_D
            this.Cd_Moen_AV_BKh_D.DataPropertyName = "Cd_Moen_AV_BKh_D";
            this.Cd_Moen_AV_BKh_D.HeaderText = "کد معین";
            this.Cd_Moen_AV_BKh_D.Name = "Cd_Moen_AV_BKh_D";
            this.Cd_Moen_AV_BKh_D.ReadOnly = true;
            this.Cd_Moen_AV_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Nam_Moen_AV_BKh_D
            this.Nam_Moen_AV_BKh_D.DataPropertyName = "Nam_Moen_AV_BKh_D";
            this.Nam_Moen_AV_BKh_D.HeaderText = "نام معین";
            this.Nam_Moen_AV_BKh_D.Name = "Nam_Moen_AV_BKh_D";
            this.Nam_Moen_AV_BKh_D.ReadOnly = true;
            this.Nam_Moen_AV_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_AV_BKh_D.Width = 223;
            // Cd_Tafsl_AV_BKh_D
            this.Cd_Tafsl_AV_BKh_D.DataPropertyName = "Cd_Tafsl_AV_BKh_D";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_AV_BKh_D.DefaultCellStyle = dataGridViewCellStyle26;
            this.Cd_Tafsl_AV_BKh_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_AV_BKh_D.Name = "Cd_Tafsl_AV_BKh_D";
            this.Cd_Tafsl_AV_BKh_D.ReadOnly = true;
            this.Cd_Tafsl_AV_BKh_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_AV_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_AV_BKh_D.Width = 120;
            // Nam_Tafsl_AV_BKh_D
            this.Nam_Tafsl_AV_BKh_D.DataPropertyName = "Nam_Tafsl_AV_BKh_D";
            this.Nam_Tafsl_AV_BKh_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_AV_BKh_D.Name = "Nam_Tafsl_AV_BKh_D";
            this.Nam_Tafsl_AV_BKh_D.ReadOnly = true;
            this.Nam_Tafsl_AV_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_AV_BKh_D.Width = 292;
            // Name_tbl_Hesab_AV_BKh_D
            this.Name_tbl_Hesab_AV_BKh_D.DataPropertyName = "Name_tbl_Hesab_AV_BKh_D";
            this.Name_tbl_Hesab_AV_BKh_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_AV_BKh_D.Name = "Name_tbl_Hesab_AV_BKh_D";
            this.Name_tbl_Hesab_AV_BKh_D.Visible = false;
            // ID_tbl_Hesab_AV_BKh_D
            this.ID_tbl_Hesab_AV_BKh_D.DataPropertyName = "ID_tbl_Hesab_AV_BKh_D";
            this.ID_tbl_Hesab_AV_BKh_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_AV_BKh_D.Name = "ID_tbl_Hesab_AV_BKh_D";
            this.ID_tbl_Hesab_AV_BKh_D.Visible = false;
            // dgMal_BKh_D
            this.dgMal_BKh_D.AllowUserToAddRows = false;
            this.dgMal_BKh_D.AllowUserToResizeRows = false;
            this.dgMal_BKh_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMal_BKh_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMal_BKh_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMal_BKh_D.ColumnHeadersVisible = false;
            this.dgMal_BKh_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Mal_BKh_D,
            this.Nam_Moen_Mal_BKh_D,
            this.Cd_Tafsl_Mal_BKh_D,
            this.Nam_Tafsl_Mal_BKh_D,
            this.Name_tbl_Hesab_Mal_BKh_D,
            this.ID_tbl_Hesab_Mal_BKh_D});
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMal_BKh_D.DefaultCellStyle = dataGridViewCellStyle27;
            this.dgMal_BKh_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMal_BKh_D.Location = new System.Drawing.Point(3, 9);
            this.dgMal_BKh_D.MultiSelect = false;
            this.dgMal_BKh_D.Name = "dgMal_BKh_D";
            this.dgMal_BKh_D.RowHeadersVisible = false;
            this.dgMal_BKh_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMal_BKh_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgMal_BKh_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMal_BKh_D.Size = new System.Drawing.Size(738, 22);
            this.dgMal_BKh_D.StandardTab = true;
            this.dgMal_BKh_D.TabIndex = 1159;
            this.dgMal_BKh_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMal_BKh_D_CellDoubleClick);
            this.dgMal_BKh_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMal_BKh_D_KeyDown);
            // Cd_Moen_Mal_BKh_D
            this.Cd_Moen_Mal_BKh_D.DataPropertyName = "Cd_Moen_Mal_BKh_D";
            this.Cd_Moen_Mal_BKh_D.HeaderText = "کد معین";
            this.Cd_Moen_Mal_BKh_D.Name = "Cd_Moen_Mal_BKh_D";
            this.Cd_Moen_Mal_BKh_D.ReadOnly = true;
            this.Cd_Moen_Mal_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Nam_Moen_Mal_BKh_D
            this.Nam_Moen_Mal_BKh_D.DataPropertyName = "Nam_Moen_Mal_BKh_D";
            this.Nam_Moen_Mal_BKh_D.HeaderText = "نام معین";
            this.Nam_Moen_Mal_BKh_D.Name = "Nam_Moen_Mal_BKh_D";
            this.Nam_Moen_Mal_BKh_D.ReadOnly = true;
            this.Nam_Moen_Mal_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Mal_BKh_D.Width = 223;
            // Cd_Tafsl_Mal_BKh_D
            this.Cd_Tafsl_Mal_BKh_D.DataPropertyName = "Cd_Tafsl_Mal_BKh_D";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Mal_BKh_D.DefaultCellStyle = dataGridViewCellStyle28;
            this.Cd_Tafsl_Mal_BKh_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Mal_BKh_D.Name = "Cd_Tafsl_Mal_BKh_D";
            this.Cd_Tafsl_Mal_BKh_D.ReadOnly = true;
            this.Cd_Tafsl_Mal_BKh_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Mal_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Mal_BKh_D.Width = 120;
            // Nam_Tafsl_Mal_BKh_D
            this.Nam_Tafsl_Mal_BKh_D.DataPropertyName = "Nam_Tafsl_Mal_BKh_D";
            this.Nam_Tafsl_Mal_BKh_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Mal_BKh_D.Name = "Nam_Tafsl_Mal_BKh_D";
            this.Nam_Tafsl_Mal_BKh_D.ReadOnly = true;
            this.Nam_Tafsl_Mal_BKh_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Mal_BKh_D.Width = 292;
            // Name_tbl_Hesab_Mal_BKh_D
            this.Name_tbl_Hesab_Mal_BKh_D.DataPropertyName = "Name_tbl_Hesab_Mal_BKh_D";
            this.Name_tbl_Hesab_Mal_BKh_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Mal_BKh_D.Name = "Name_tbl_Hesab_Mal_BKh_D";
            this.Name_tbl_Hesab_Mal_BKh_D.Visible = false;
            // ID_tbl_Hesab_Mal_BKh_D
            this.ID_tbl_Hesab_Mal_BKh_D.DataPropertyName = "ID_tbl_Hesab_Mal_BKh_D";
            this.ID_tbl_Hesab_Mal_BKh_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Mal_BKh_D.Name = "ID_tbl_Hesab_Mal_BKh_D";
            this.ID_tbl_Hesab_Mal_BKh_D.Visible = false;
            // label29
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label29.Location = new System.Drawing.Point(747, 65);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(110, 13);
            this.label29.TabIndex = 1158;
            this.label29.Text = "حساب تخفیفات خرید :";
            // label30
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label30.Location = new System.Drawing.Point(747, 39);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(104, 13);
            this.label30.TabIndex = 1156;
            this.label30.Text = "حساب عوارض خرید :";
            // label31
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label31.Location = new System.Drawing.Point(747, 13);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(100, 13);
            this.label31.TabIndex = 1154;
            this.label31.Text = "حساب مالیات خرید :";
            // groupPanel1
            this.groupPanel1.CanvasColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.label36);
            this.groupPanel1.Controls.Add(this.dgMMa_Kh_V);
            this.groupPanel1.Controls.Add(this.label26);
            this.groupPanel1.Controls.Add(this.dgTkh_Kh_V);
            this.groupPanel1.Controls.Add(this.label27);
            this.groupPanel1.Controls.Add(this.dgAV_Kh_V);
            this.groupPanel1.Controls.Add(this.label28);
            this.groupPanel1.Controls.Add(this.dgMal_Kh_V);
            this.groupPanel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel1.Location = new System.Drawing.Point(6, 261);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(877, 129);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(231, 234, 249);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(231, 227, 231);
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
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 1150;
            this.groupPanel1.Text = "حساب های خرید وارداتی";
            // label36
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label36.Location = new System.Drawing.Point(747, 89);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(123, 13);
            this.label36.TabIndex = 1160;
            this.label36.Text = "حساب مالیات عملکردی :";
            // dgMMa_Kh_V
            this.dgMMa_Kh_V.AllowUserToAddRows = false;
            this.dgMMa_Kh_V.AllowUserToResizeRows = false;
            this.dgMMa_Kh_V.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMMa_Kh_V.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMMa_Kh_V.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMMa_Kh_V.ColumnHeadersVisible = false;
            this.dgMMa_Kh_V.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_MMa_Kh_V,
            this.Nam_Moen_MMa_Kh_V,
            this.Cd_Tafsl_MMa_Kh_V,
            this.Nam_Tafsl_MMa_Kh_V,
            this.Name_tbl_Hesab_MMa_Kh_V,
            this.ID_tbl_Hesab_MMa_Kh_V});
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle29.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMMa_Kh_V.DefaultCellStyle = dataGridViewCellStyle29;
            this.dgMMa_Kh_V.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMMa_Kh_V.Location = new System.Drawing.Point(3, 85);
            this.dgMMa_Kh_V.MultiSelect = false;
            this.dgMMa_Kh_V.Name = "dgMMa_Kh_V";
            this.dgMMa_Kh_V.RowHeadersVisible = false;
            this.dgMMa_Kh_V.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMMa_Kh_V.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgMMa_Kh_V.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMMa_Kh_V.Size = new System.Drawing.Size(738, 22);
            this.dgMMa_Kh_V.StandardTab = true;
            this.dgMMa_Kh_V.TabIndex = 1159;
            this.dgMMa_Kh_V.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMMa_Kh_V_CellDoubleClick);
            this.dgMMa_Kh_V.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMMa_Kh_V_KeyDown);
            // Cd_Moen_MMa_Kh_V
            this.Cd_Moen_MMa_Kh_V.DataPropertyName = "Cd_Moen_MMa_Kh_V";
            this.Cd_Moen_MMa_Kh_V.HeaderText = "کد معین";
            this.Cd_Moen_MMa_Kh_V.Name = "Cd_Moen_MMa_Kh_V";
            this.Cd_Moen_MMa_Kh_V.ReadOnly = true;
            this.Cd_Moen_MMa_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Nam_Moen_MMa_Kh_V
            this.Nam_Moen_MMa_Kh_V.DataPropertyName = "Nam_Moen_MMa_Kh_V";
            this.Nam_Moen_MMa_Kh_V.HeaderText = "نام معین";
            this.Nam_Moen_MMa_Kh_V.Name = "Nam_Moen_MMa_Kh_V";
            this.Nam_Moen_MMa_Kh_V.ReadOnly = true;
            this.Nam_Moen_MMa_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_MMa_Kh_V.Width = 223;
            // Cd_Tafsl_MMa_Kh_V
            this.Cd_Tafsl_MMa_Kh_V.DataPropertyName = "Cd_Tafsl_MMa_Kh_V";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_MMa_Kh_V.DefaultCellStyle = dataGridViewCellStyle30;
            this.Cd_Tafsl_MMa_Kh_V.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_MMa_Kh_V.Name = "Cd_Tafsl_MMa_Kh_V";
            this.Cd_Tafsl_MMa_Kh_V.ReadOnly = true;
            this.Cd_Tafsl_MMa_Kh_V.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_MMa_Kh_V.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_MMa_Kh_V.Width = 120;
            // Nam_Tafsl_MMa_Kh_V
            this.Nam_Tafsl_MMa_Kh_V.DataPropertyName = "Nam_Tafsl_MMa_Kh_V";
            this.Nam_Tafsl_MMa_Kh_V.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_MMa_Kh_V.Name = "Nam_Tafsl_MMa_Kh_V";
            #endregion
        }
    }
}
