using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {

       



        /// <summary>
        /// Must follow all other control setup, since it ends grid init and resumes layout.
        /// </summary>
        private void InitializeComponentPart8()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSettings));
            DataGridViewCellStyle dataGridViewCellStyle_Am1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle_Am1_1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle_Am1_2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle_Am2_1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle_Am2_2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle_Am2_3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10_1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14_1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14_2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14_3 = new DataGridViewCellStyle();

            dataGridViewCellStyle_Am1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle_Am1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle_Am1.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle_Am1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle_Am1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle_Am1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle_Am1.WrapMode = DataGridViewTriState.False;
            this.dgF_Am1.DefaultCellStyle = dataGridViewCellStyle_Am1;
            this.dgF_Am1.GridColor = Color.FromArgb(208, 215, 229);
            this.dgF_Am1.Location = new Point(3, 33);
            this.dgF_Am1.MultiSelect = false;
            this.dgF_Am1.Name = "dgF_Am1";
            this.dgF_Am1.RowHeadersVisible = false;
            this.dgF_Am1.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgF_Am1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgF_Am1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgF_Am1.Size = new Size(738, 22);
            this.dgF_Am1.StandardTab = true;
            this.dgF_Am1.TabIndex = 1149;
            this.dgF_Am1.CellDoubleClick += new DataGridViewCellEventHandler(this.dgF_Am1_CellDoubleClick);
            this.dgF_Am1.KeyDown += new KeyEventHandler(this.dgF_Am1_KeyDown);
            // 
            // Cd_Moen_F_Am1
            // 
            this.Cd_Moen_F_Am1.DataPropertyName = "Cd_Moen_F_Am1";
            this.Cd_Moen_F_Am1.HeaderText = "کد معین";
            this.Cd_Moen_F_Am1.Name = "Cd_Moen_F_Am1";
            this.Cd_Moen_F_Am1.ReadOnly = true;
            this.Cd_Moen_F_Am1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_F_Am1
            // 
            this.Nam_Moen_F_Am1.DataPropertyName = "Nam_Moen_F_Am1";
            this.Nam_Moen_F_Am1.HeaderText = "نام معین";
            this.Nam_Moen_F_Am1.Name = "Nam_Moen_F_Am1";
            this.Nam_Moen_F_Am1.ReadOnly = true;
            this.Nam_Moen_F_Am1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_F_Am1.Width = 223;
            // 
            // Cd_Tafsl_F_Am1
            // 
            this.Cd_Tafsl_F_Am1.DataPropertyName = "Cd_Tafsl_F_Am1";
            dataGridViewCellStyle_Am1_1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_F_Am1.DefaultCellStyle = dataGridViewCellStyle_Am1_1;
            this.Cd_Tafsl_F_Am1.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_F_Am1.Name = "Cd_Tafsl_F_Am1";
            this.Cd_Tafsl_F_Am1.ReadOnly = true;
            this.Cd_Tafsl_F_Am1.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_F_Am1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_F_Am1.Width = 120;
            // 
            // Nam_Tafsl_F_Am1
            // 
            this.Nam_Tafsl_F_Am1.DataPropertyName = "Nam_Tafsl_F_Am1";
            this.Nam_Tafsl_F_Am1.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_F_Am1.Name = "Nam_Tafsl_F_Am1";
            this.Nam_Tafsl_F_Am1.ReadOnly = true;
            this.Nam_Tafsl_F_Am1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_F_Am1.Width = 292;
            // 
            // Name_tbl_Hesab_F_Am1
            // 
            this.Name_tbl_Hesab_F_Am1.DataPropertyName = "Name_tbl_Hesab_F_Am1";
            this.Name_tbl_Hesab_F_Am1.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_F_Am1.Name = "Name_tbl_Hesab_F_Am1";
            this.Name_tbl_Hesab_F_Am1.Visible = false;
            // 
            // ID_tbl_Hesab_F_Am1
            // 
            this.ID_tbl_Hesab_F_Am1.DataPropertyName = "ID_tbl_Hesab_F_Am1";
            this.ID_tbl_Hesab_F_Am1.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_F_Am1.Name = "ID_tbl_Hesab_F_Am1";
            this.ID_tbl_Hesab_F_Am1.Visible = false;
            // 
            // tabPage10  تولید
            // 
            this.tabPage10.BackColor = Color.FromArgb(231, 234, 249);
            this.tabPage10.Controls.Add(this.label80);
            this.tabPage10.Controls.Add(this.dgBronSepari_Tld);
            this.tabPage10.Controls.Add(this.label18);
            this.tabPage10.Controls.Add(this.dgE_Sof_Tld);
            this.tabPage10.Controls.Add(this.label65);
            this.tabPage10.Controls.Add(this.dgHog_Tld);
            this.tabPage10.Controls.Add(this.label71);
            this.tabPage10.Controls.Add(this.label72);
            this.tabPage10.Controls.Add(this.label73);
            this.tabPage10.Controls.Add(this.label74);
            this.tabPage10.Controls.Add(this.label75);
            this.tabPage10.Controls.Add(this.dgJaryan_Tld);
            this.tabPage10.Location = new Point(4, 27);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new Size(944, 513);
            this.tabPage10.TabIndex = 15;
            this.tabPage10.Text = "     تولید    ";
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label80.Location = new Point(743, 201);
            this.label80.Name = "label80";
            this.label80.Size = new Size(103, 13);
            this.label80.TabIndex = 1168;
            this.label80.Text = "حساب برون سپاری :";
            // 
            // dgBronSepari_Tld
            // 
            this.dgBronSepari_Tld.AllowUserToAddRows = false;
            this.dgBronSepari_Tld.AllowUserToResizeRows = false;
            this.dgBronSepari_Tld.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBronSepari_Tld.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBronSepari_Tld.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBronSepari_Tld.ColumnHeadersVisible = false;
            this.dgBronSepari_Tld.Columns.AddRange(new DataGridViewColumn[] {
                this.Cd_Moen_BS_Tld,
                this.Nam_Moen_BS_Tld,
                this.Cd_Tafsl_BS_Tld,
                this.Nam_Tafsl_BS_Tld,
                this.Name_tbl_Hesab_BS_Tld,
                this.ID_tbl_Hesab_BS_Tld});
            dataGridViewCellStyle10_1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10_1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10_1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle10_1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10_1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10_1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10_1.WrapMode = DataGridViewTriState.False;
            this.dgBronSepari_Tld.DefaultCellStyle = dataGridViewCellStyle10_1;
            this.dgBronSepari_Tld.GridColor = Color.FromArgb(208, 215, 229);
            this.dgBronSepari_Tld.Location = new Point(3, 197);
            this.dgBronSepari_Tld.MultiSelect = false;
            this.dgBronSepari_Tld.Name = "dgBronSepari_Tld";
            this.dgBronSepari_Tld.RowHeadersVisible = false;
            this.dgBronSepari_Tld.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgBronSepari_Tld.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBronSepari_Tld.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgBronSepari_Tld.Size = new Size(738, 22);
            this.dgBronSepari_Tld.StandardTab = true;
            this.dgBronSepari_Tld.TabIndex = 1167;
            this.dgBronSepari_Tld.CellDoubleClick += new DataGridViewCellEventHandler(this.dgBronSepari_Tld_CellDoubleClick);
            this.dgBronSepari_Tld.KeyDown += new KeyEventHandler(this.dgBronSepari_Tld_KeyDown);
            // 
            // Cd_Moen_BS_Tld
            // 
            this.Cd_Moen_BS_Tld.DataPropertyName = "Cd_Moen_BS_Tld";
            this.Cd_Moen_BS_Tld.HeaderText = "کد معین";
            this.Cd_Moen_BS_Tld.Name = "Cd_Moen_BS_Tld";
            this.Cd_Moen_BS_Tld.ReadOnly = true;
            this.Cd_Moen_BS_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_BS_Tld
            // 
            this.Nam_Moen_BS_Tld.DataPropertyName = "Nam_Moen_BS_Tld";
            this.Nam_Moen_BS_Tld.HeaderText = "نام معین";
            this.Nam_Moen_BS_Tld.Name = "Nam_Moen_BS_Tld";
            this.Nam_Moen_BS_Tld.ReadOnly = true;
            this.Nam_Moen_BS_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_BS_Tld.Width = 223;
            // 
            // Cd_Tafsl_BS_Tld
            // 
            this.Cd_Tafsl_BS_Tld.DataPropertyName = "Cd_Tafsl_BS_Tld";
            dataGridViewCellStyle_Am1_2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_BS_Tld.DefaultCellStyle = dataGridViewCellStyle_Am1_2;
            this.Cd_Tafsl_BS_Tld.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_BS_Tld.Name = "Cd_Tafsl_BS_Tld";
            this.Cd_Tafsl_BS_Tld.ReadOnly = true;
            this.Cd_Tafsl_BS_Tld.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_BS_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_BS_Tld.Width = 120;
            // 
            // Nam_Tafsl_BS_Tld
            // 
            this.Nam_Tafsl_BS_Tld.DataPropertyName = "Nam_Tafsl_BS_Tld";
            this.Nam_Tafsl_BS_Tld.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_BS_Tld.Name = "Nam_Tafsl_BS_Tld";
            this.Nam_Tafsl_BS_Tld.ReadOnly = true;
            this.Nam_Tafsl_BS_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_BS_Tld.Width = 292;
            // 
            // Name_tbl_Hesab_BS_Tld
            // 
            this.Name_tbl_Hesab_BS_Tld.DataPropertyName = "Name_tbl_Hesab_BS_Tld";
            this.Name_tbl_Hesab_BS_Tld.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_BS_Tld.Name = "Name_tbl_Hesab_BS_Tld";
            this.Name_tbl_Hesab_BS_Tld.Visible = false;
            // 
            // ID_tbl_Hesab_BS_Tld
            // 
            this.ID_tbl_Hesab_BS_Tld.DataPropertyName = "ID_tbl_Hesab_BS_Tld";
            this.ID_tbl_Hesab_BS_Tld.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_BS_Tld.Name = "ID_tbl_Hesab_BS_Tld";
            this.ID_tbl_Hesab_BS_Tld.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label18.Location = new Point(693, 135);
            this.label18.Name = "label18";
            this.label18.Size = new Size(243, 13);
            this.label18.TabIndex = 1166;
            this.label18.Text = "حساب انتقال هزینه های ارسال به تولید سفارشی :";
            // 
            // dgE_Sof_Tld
            // 
            this.dgE_Sof_Tld.AllowUserToAddRows = false;
            this.dgE_Sof_Tld.AllowUserToResizeRows = false;
            this.dgE_Sof_Tld.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgE_Sof_Tld.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgE_Sof_Tld.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgE_Sof_Tld.ColumnHeadersVisible = false;
            this.dgE_Sof_Tld.Columns.AddRange(new DataGridViewColumn[] {
                this.Cd_Moen_E_Sof_Tld,
                this.Nam_Moen_E_Sof_Tld,
                this.Cd_Tafsl_E_Sof_Tld,
                this.Nam_Tafsl_E_Sof_Tld,
                this.Name_tbl_Hesab_E_Sof_Tld,
                this.ID_tbl_Hesab_E_Sof_Tld});
            dataGridViewCellStyle14_1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14_1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14_1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle14_1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14_1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14_1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14_1.WrapMode = DataGridViewTriState.False;
            this.dgE_Sof_Tld.DefaultCellStyle = dataGridViewCellStyle14_1;
            this.dgE_Sof_Tld.GridColor = Color.FromArgb(208, 215, 229);
            this.dgE_Sof_Tld.Location = new Point(3, 152);
            this.dgE_Sof_Tld.MultiSelect = false;
            this.dgE_Sof_Tld.Name = "dgE_Sof_Tld";
            this.dgE_Sof_Tld.RowHeadersVisible = false;
            this.dgE_Sof_Tld.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgE_Sof_Tld.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgE_Sof_Tld.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgE_Sof_Tld.Size = new Size(738, 22);
            this.dgE_Sof_Tld.StandardTab = true;
            this.dgE_Sof_Tld.TabIndex = 1165;
            // 
            // Cd_Moen_E_Sof_Tld
            // 
            this.Cd_Moen_E_Sof_Tld.DataPropertyName = "Cd_Moen_E_Sof_Tld";
            this.Cd_Moen_E_Sof_Tld.HeaderText = "کد معین";
            this.Cd_Moen_E_Sof_Tld.Name = "Cd_Moen_E_Sof_Tld";
            this.Cd_Moen_E_Sof_Tld.ReadOnly = true;
            this.Cd_Moen_E_Sof_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_E_Sof_Tld
            // 
            this.Nam_Moen_E_Sof_Tld.DataPropertyName = "Nam_Moen_E_Sof_Tld";
            this.Nam_Moen_E_Sof_Tld.HeaderText = "نام معین";
            this.Nam_Moen_E_Sof_Tld.Name = "Nam_Moen_E_Sof_Tld";
            this.Nam_Moen_E_Sof_Tld.ReadOnly = true;
            this.Nam_Moen_E_Sof_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_E_Sof_Tld.Width = 223;
            // 
            // Cd_Tafsl_E_Sof_Tld
            // 
            this.Cd_Tafsl_E_Sof_Tld.DataPropertyName = "Cd_Tafsl_E_Sof_Tld";
            dataGridViewCellStyle_Am2_1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_E_Sof_Tld.DefaultCellStyle = dataGridViewCellStyle_Am2_1;
            this.Cd_Tafsl_E_Sof_Tld.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_E_Sof_Tld.Name = "Cd_Tafsl_E_Sof_Tld";
            this.Cd_Tafsl_E_Sof_Tld.ReadOnly = true;
            this.Cd_Tafsl_E_Sof_Tld.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_E_Sof_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_E_Sof_Tld.Width = 120;
            // 
            // Nam_Tafsl_E_Sof_Tld
            // 
            this.Nam_Tafsl_E_Sof_Tld.DataPropertyName = "Nam_Tafsl_E_Sof_Tld";
            this.Nam_Tafsl_E_Sof_Tld.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_E_Sof_Tld.Name = "Nam_Tafsl_E_Sof_Tld";
            this.Nam_Tafsl_E_Sof_Tld.ReadOnly = true;
            this.Nam_Tafsl_E_Sof_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_E_Sof_Tld.Width = 292;
            // 
            // Name_tbl_Hesab_E_Sof_Tld
            // 
            this.Name_tbl_Hesab_E_Sof_Tld.DataPropertyName = "Name_tbl_Hesab_E_Sof_Tld";
            this.Name_tbl_Hesab_E_Sof_Tld.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_E_Sof_Tld.Name = "Name_tbl_Hesab_E_Sof_Tld";
            this.Name_tbl_Hesab_E_Sof_Tld.Visible = false;
            // 
            // ID_tbl_Hesab_E_Sof_Tld
            // 
            this.ID_tbl_Hesab_E_Sof_Tld.DataPropertyName = "ID_tbl_Hesab_E_Sof_Tld";
            this.ID_tbl_Hesab_E_Sof_Tld.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_E_Sof_Tld.Name = "ID_tbl_Hesab_E_Sof_Tld";
            this.ID_tbl_Hesab_E_Sof_Tld.Visible = false;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label65.Location = new Point(743, 88);
            this.label65.Name = "label65";
            this.label65.Size = new Size(119, 13);
            this.label65.TabIndex = 1164;
            this.label65.Text = "هزینه حقوق و دستمزد :";
            // 
            // dgHog_Tld
            // 
            this.dgHog_Tld.AllowUserToAddRows = false;
            this.dgHog_Tld.AllowUserToResizeRows = false;
            this.dgHog_Tld.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgHog_Tld.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgHog_Tld.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHog_Tld.ColumnHeadersVisible = false;
            this.dgHog_Tld.Columns.AddRange(new DataGridViewColumn[] {
                this.Cd_Moen_Hog_Tld,
                this.Nam_Moen_Hog_Tld,
                this.Cd_Tafsl_Hog_Tld,
                this.Nam_Tafsl_Hog_Tld,
                this.Name_tbl_Hesab_Hog_Tld,
                this.ID_tbl_Hesab_Hog_Tld});
            dataGridViewCellStyle14_2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14_2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14_2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle14_2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14_2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14_2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14_2.WrapMode = DataGridViewTriState.False;
            this.dgHog_Tld.DefaultCellStyle = dataGridViewCellStyle14_2;
            this.dgHog_Tld.GridColor = Color.FromArgb(208, 215, 229);
            this.dgHog_Tld.Location = new Point(3, 84);
            this.dgHog_Tld.MultiSelect = false;
            this.dgHog_Tld.Name = "dgHog_Tld";
            this.dgHog_Tld.RowHeadersVisible = false;
            this.dgHog_Tld.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgHog_Tld.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgHog_Tld.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgHog_Tld.Size = new Size(738, 22);
            this.dgHog_Tld.StandardTab = true;
            this.dgHog_Tld.TabIndex = 1163;
            this.dgHog_Tld.CellDoubleClick += new DataGridViewCellEventHandler(this.dgHog_Tld_CellDoubleClick);
            this.dgHog_Tld.KeyDown += new KeyEventHandler(this.dgHog_Tld_KeyDown);
            // 
            // Cd_Moen_Hog_Tld
            // 
            this.Cd_Moen_Hog_Tld.DataPropertyName = "Cd_Moen_Hog_Tld";
            this.Cd_Moen_Hog_Tld.HeaderText = "کد معین";
            this.Cd_Moen_Hog_Tld.Name = "Cd_Moen_Hog_Tld";
            this.Cd_Moen_Hog_Tld.ReadOnly = true;
            this.Cd_Moen_Hog_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Hog_Tld
            // 
            this.Nam_Moen_Hog_Tld.DataPropertyName = "Nam_Moen_Hog_Tld";
            this.Nam_Moen_Hog_Tld.HeaderText = "نام معین";
            this.Nam_Moen_Hog_Tld.Name = "Nam_Moen_Hog_Tld";
            this.Nam_Moen_Hog_Tld.ReadOnly = true;
            this.Nam_Moen_Hog_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Hog_Tld.Width = 223;
            // 
            // Cd_Tafsl_Hog_Tld
            // 
            this.Cd_Tafsl_Hog_Tld.DataPropertyName = "Cd_Tafsl_Hog_Tld";
            dataGridViewCellStyle_Am2_2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Hog_Tld.DefaultCellStyle = dataGridViewCellStyle_Am2_2;
            this.Cd_Tafsl_Hog_Tld.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Hog_Tld.Name = "Cd_Tafsl_Hog_Tld";
            this.Cd_Tafsl_Hog_Tld.ReadOnly = true;
            this.Cd_Tafsl_Hog_Tld.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_Hog_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Hog_Tld.Width = 120;
            // 
            // Nam_Tafsl_Hog_Tld
            // 
            this.Nam_Tafsl_Hog_Tld.DataPropertyName = "Nam_Tafsl_Hog_Tld";
            this.Nam_Tafsl_Hog_Tld.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Hog_Tld.Name = "Nam_Tafsl_Hog_Tld";
            this.Nam_Tafsl_Hog_Tld.ReadOnly = true;
            this.Nam_Tafsl_Hog_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Hog_Tld.Width = 292;
            // 
            // Name_tbl_Hesab_Hog_Tld
            // 
            this.Name_tbl_Hesab_Hog_Tld.DataPropertyName = "Name_tbl_Hesab_Hog_Tld";
            this.Name_tbl_Hesab_Hog_Tld.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Hog_Tld.Name = "Name_tbl_Hesab_Hog_Tld";
            this.Name_tbl_Hesab_Hog_Tld.Visible = false;
            // 
            // ID_tbl_Hesab_Hog_Tld
            // 
            this.ID_tbl_Hesab_Hog_Tld.DataPropertyName = "ID_tbl_Hesab_Hog_Tld";
            this.ID_tbl_Hesab_Hog_Tld.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Hog_Tld.Name = "ID_tbl_Hesab_Hog_Tld";
            this.ID_tbl_Hesab_Hog_Tld.Visible = false;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.label71.Location = new Point(743, 59);
            this.label71.Name = "label71";
            this.label71.Size = new Size(147, 13);
            this.label71.TabIndex = 1162;
            this.label71.Text = "حساب کالای در جریان ساخت :";
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.ForeColor = Color.Maroon;
            this.label72.Location = new Point(126, 37);
            this.label72.Name = "label72";
            this.label72.Size = new Size(56, 14);
            this.label72.TabIndex = 1161;
            this.label72.Text = "نام تفصیل";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.ForeColor = Color.Maroon;
            this.label73.Location = new Point(333, 37);
            this.label73.Name = "label73";
            this.label73.Size = new Size(55, 14);
            this.label73.TabIndex = 1160;
            this.label73.Text = "کد تفصیل";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.ForeColor = Color.Maroon;
            this.label74.Location = new Point(504, 37);
            this.label74.Name = "label74";
            this.label74.Size = new Size(50, 14);
            this.label74.TabIndex = 1159;
            this.label74.Text = "نام معین";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.ForeColor = Color.Maroon;
            this.label75.Location = new Point(663, 37);
            this.label75.Name = "label75";
            this.label75.Size = new Size(49, 14);
            this.label75.TabIndex = 1158;
            this.label75.Text = "کد معین";
            // 
            // dgJaryan_Tld
            // 
            this.dgJaryan_Tld.AllowUserToAddRows = false;
            this.dgJaryan_Tld.AllowUserToResizeRows = false;
            this.dgJaryan_Tld.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgJaryan_Tld.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgJaryan_Tld.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgJaryan_Tld.ColumnHeadersVisible = false;
            this.dgJaryan_Tld.Columns.AddRange(new DataGridViewColumn[] {
                this.Cd_Moen_Jaryan_Tld,
                this.Nam_Moen_Jaryan_Tld,
                this.Cd_Tafsl_Jaryan_Tld,
                this.Nam_Tafsl_Jaryan_Tld,
                this.Name_tbl_Hesab_Jaryan_Tld,
                this.ID_tbl_Hesab_Jaryan_Tld});
            dataGridViewCellStyle14_3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14_3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14_3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle14_3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14_3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14_3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14_3.WrapMode = DataGridViewTriState.False;
            this.dgJaryan_Tld.DefaultCellStyle = dataGridViewCellStyle14_3;
            this.dgJaryan_Tld.GridColor = Color.FromArgb(208, 215, 229);
            this.dgJaryan_Tld.Location = new Point(3, 55);
            this.dgJaryan_Tld.MultiSelect = false;
            this.dgJaryan_Tld.Name = "dgJaryan_Tld";
            this.dgJaryan_Tld.RowHeadersVisible = false;
            this.dgJaryan_Tld.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgJaryan_Tld.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgJaryan_Tld.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgJaryan_Tld.Size = new Size(738, 22);
            this.dgJaryan_Tld.StandardTab = true;
            this.dgJaryan_Tld.TabIndex = 1157;
            this.dgJaryan_Tld.CellDoubleClick += new DataGridViewCellEventHandler(this.dgJaryan_Tld_CellDoubleClick);
            this.dgJaryan_Tld.KeyDown += new KeyEventHandler(this.dgJaryan_Tld_KeyDown);
            // 
            // Cd_Moen_Jaryan_Tld
            // 
            this.Cd_Moen_Jaryan_Tld.DataPropertyName = "Cd_Moen_Jaryan_Tld";
            this.Cd_Moen_Jaryan_Tld.HeaderText = "کد معین";
            this.Cd_Moen_Jaryan_Tld.Name = "Cd_Moen_Jaryan_Tld";
            this.Cd_Moen_Jaryan_Tld.ReadOnly = true;
            this.Cd_Moen_Jaryan_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Jaryan_Tld
            // 
            this.Nam_Moen_Jaryan_Tld.DataPropertyName = "Nam_Moen_Jaryan_Tld";
            this.Nam_Moen_Jaryan_Tld.HeaderText = "نام معین";
            this.Nam_Moen_Jaryan_Tld.Name = "Nam_Moen_Jaryan_Tld";
            this.Nam_Moen_Jaryan_Tld.ReadOnly = true;
            this.Nam_Moen_Jaryan_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Jaryan_Tld.Width = 223;
            // 
            // Cd_Tafsl_Jaryan_Tld
            // 
            this.Cd_Tafsl_Jaryan_Tld.DataPropertyName = "Cd_Tafsl_Jaryan_Tld";
            dataGridViewCellStyle_Am2_3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Jaryan_Tld.DefaultCellStyle = dataGridViewCellStyle_Am2_3;
            this.Cd_Tafsl_Jaryan_Tld.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Jaryan_Tld.Name = "Cd_Tafsl_Jaryan_Tld";
            this.Cd_Tafsl_Jaryan_Tld.ReadOnly = true;
            this.Cd_Tafsl_Jaryan_Tld.Resizable = DataGridViewTriState.True;
            this.Cd_Tafsl_Jaryan_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Jaryan_Tld.Width = 120;
            // 
            // Nam_Tafsl_Jaryan_Tld
            // 
            this.Nam_Tafsl_Jaryan_Tld.DataPropertyName = "Nam_Tafsl_Jaryan_Tld";
            this.Nam_Tafsl_Jaryan_Tld.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Jaryan_Tld.Name = "Nam_Tafsl_Jaryan_Tld";
            this.Nam_Tafsl_Jaryan_Tld.ReadOnly = true;
            this.Nam_Tafsl_Jaryan_Tld.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Jaryan_Tld.Width = 292;
            // 
            // Name_tbl_Hesab_Jaryan_Tld
            // 
            this.Name_tbl_Hesab_Jaryan_Tld.DataPropertyName = "Name_tbl_Hesab_Jaryan_Tld";
            this.Name_tbl_Hesab_Jaryan_Tld.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Jaryan_Tld.Name = "Name_tbl_Hesab_Jaryan_Tld";
            this.Name_tbl_Hesab_Jaryan_Tld.Visible = false;
            // 
            // ID_tbl_Hesab_Jaryan_Tld
            // 
            this.ID_tbl_Hesab_Jaryan_Tld.DataPropertyName = "ID_tbl_Hesab_Jaryan_Tld";
            this.ID_tbl_Hesab_Jaryan_Tld.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Jaryan_Tld.Name = "ID_tbl_Hesab_Jaryan_Tld";
            this.ID_tbl_Hesab_Jaryan_Tld.Visible = false;
            // 
            // tabPage11 - پیامک ایمیل
            // 
            this.tabPage11.BackColor = Color.FromArgb(231, 234, 249);
            this.tabPage11.Controls.Add(this.groupPanel6);
            this.tabPage11.Location = new Point(4, 27);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new Padding(3);
            this.tabPage11.Size = new Size(944, 513);
            this.tabPage11.TabIndex = 16;
            this.tabPage11.Text = " پیامک ایمیل ";
            // 
            // groupPanel6
            // 
            this.groupPanel6.BackColor = Color.FromArgb(231, 234, 249);
            this.groupPanel6.CanvasColor = Color.FromArgb(231, 234, 249);
            this.groupPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel6.Controls.Add(this.chkEmailCustomer);
            this.groupPanel6.Controls.Add(this.chkSmsCustomer);
            this.groupPanel6.Controls.Add(this.chkEmailBoss);
            this.groupPanel6.Controls.Add(this.chkSmsBoss);
            this.groupPanel6.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel6.Location = new Point(35, 40);
            this.groupPanel6.Name = "groupPanel6";
            this.groupPanel6.Size = new Size(877, 118);
            // 
            // 
            // 
            this.groupPanel6.Style.BackColor = Color.FromArgb(231, 234, 249);
            this.groupPanel6.Style.BackColor2 = Color.FromArgb(231, 227, 231);
            this.groupPanel6.Style.BackColorGradientAngle = 90;
            this.groupPanel6.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderBottomWidth = 1;
            this.groupPanel6.Style.BorderColor = Color.Maroon;
            this.groupPanel6.Style.BorderColor2 = Color.Maroon;
            this.groupPanel6.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderLeftWidth = 1;
            this.groupPanel6.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderRightWidth = 1;
            this.groupPanel6.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel6.Style.BorderTopWidth = 1;
            this.groupPanel6.Style.CornerDiameter = 4;
            this.groupPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel6.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel6.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel6.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel6.TabIndex = 1152;
            this.groupPanel6.Text = "ارسال پیامک / ایمیل : بعد از ثبت           1- فاکتور 2- سند 3- دریافت 4 -پرداخت";
            // 
            // chkEmailCustomer
            // 
            this.chkEmailCustomer.AutoSize = true;
            this.chkEmailCustomer.BackColor = Color.Transparent;
            this.chkEmailCustomer.Font = new Font("Tahoma", 9F);
            this.chkEmailCustomer.ForeColor = Color.Black;
            this.chkEmailCustomer.Location = new Point(166, 58);
            this.chkEmailCustomer.Name = "chkEmailCustomer";
            this.chkEmailCustomer.Size = new Size(187, 18);
            this.chkEmailCustomer.TabIndex = 151;
            this.chkEmailCustomer.Text = "ارسال اتوماتیک ایمیل به مشتری";
            this.chkEmailCustomer.UseVisualStyleBackColor = false;
            // 
            // chkSmsCustomer
            // 
            this.chkSmsCustomer.AutoSize = true;
            this.chkSmsCustomer.BackColor = Color.Transparent;
            this.chkSmsCustomer.Font = new Font("Tahoma", 9F);
            this.chkSmsCustomer.ForeColor = Color.Black;
            this.chkSmsCustomer.Location = new Point(163, 26);
            this.chkSmsCustomer.Name = "chkSmsCustomer";
            this.chkSmsCustomer.Size = new Size(190, 18);
            this.chkSmsCustomer.TabIndex = 150;
            this.chkSmsCustomer.Text = "ارسال اتوماتیک پیامک به مشتری";
            this.chkSmsCustomer.UseVisualStyleBackColor = false;
            // 
            // chkEmailBoss
            // 
            this.chkEmailBoss.AutoSize = true;
            this.chkEmailBoss.BackColor = Color.Transparent;
            this.chkEmailBoss.Font = new Font("Tahoma", 9F);
            this.chkEmailBoss.ForeColor = Color.Black;
            this.chkEmailBoss.Location = new Point(463, 58);
            this.chkEmailBoss.Name = "chkEmailBoss";
            this.chkEmailBoss.Size = new Size(238, 18);
            this.chkEmailBoss.TabIndex = 149;
            this.chkEmailBoss.Text = "ارسال اتوماتیک ایمیل به مدیر عامل شرکت";
            this.chkEmailBoss.UseVisualStyleBackColor = false;
            // 
            // chkSmsBoss
            // 
            this.chkSmsBoss.AutoSize = true;
            this.chkSmsBoss.BackColor = Color.Transparent;
            this.chkSmsBoss.Font = new Font("Tahoma", 9F);
            this.chkSmsBoss.ForeColor = Color.Black;
            this.chkSmsBoss.Location = new Point(460, 26);
            this.chkSmsBoss.Name = "chkSmsBoss";
            this.chkSmsBoss.Size = new Size(241, 18);
            this.chkSmsBoss.TabIndex = 148;
            this.chkSmsBoss.Text = "ارسال اتوماتیک پیامک به مدیر عامل شرکت";
            this.chkSmsBoss.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.Font = new Font("2  Koodak", 9.5F, FontStyle.Bold);
            this.btnSave.ForeColor = Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new Point(4, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(124, 29);
            this.btnSave.TabIndex = 1133;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // chkTld_Cd_SayerTafsil
            // 
            this.chkTld_Cd_SayerTafsil.AutoSize = true;
            this.chkTld_Cd_SayerTafsil.ForeColor = Color.Black;
            this.chkTld_Cd_SayerTafsil.Location = new Point(547, 247);
            this.chkTld_Cd_SayerTafsil.Name = "chkTld_Cd_SayerTafsil";
            this.chkTld_Cd_SayerTafsil.Size = new Size(274, 18);
            this.chkTld_Cd_SayerTafsil.TabIndex = 148;
            this.chkTld_Cd_SayerTafsil.Text = "تولید کد اتوماتیک برای سایر تفصیل توسط سیستم";
            this.chkTld_Cd_SayerTafsil.UseVisualStyleBackColor = true;
            // 
            // frmSettings
            // 
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(952, 581);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabControl2);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSettings";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "تنظیمات";
            this.Load += new EventHandler(this.frmSettings_Load);
            this.KeyDown += new KeyEventHandler(this.frmSettings_KeyDown);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgE_Anb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEz_Anb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKsr_Anb)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPorsBzy_Khedmat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBargasht_Khedmat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPorsMojry_Khedmat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTakhfif_Khedmat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAvarez_Khedmat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMalyat_Khedmat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgDarAmad_Khedmat)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTkh_BKh_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAV_BKh_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMal_BKh_V)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTkh_BKh_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAV_BKh_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMal_BKh_D)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMMa_Kh_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTkh_Kh_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAV_Kh_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMal_Kh_V)).EndInit();
            this.groupPanel11.ResumeLayout(false);
            this.groupPanel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTkh_Kh_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAV_Kh_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMal_Kh_D)).EndInit();

            this.tabPage8.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBF_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgJayeze_F_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPors_F_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBah_F_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgF_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTkh_F_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAV_F_V)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMal_F_V)).EndInit();
            this.groupPanel7.ResumeLayout(false);
            this.groupPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBF_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgJayeze_F_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPors_F_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBah_F_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgF_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgTkh_F_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgAV_F_D)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgMal_F_D)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            this.groupPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgF_Am2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgF_Am1)).EndInit();
            this.tabPage10.ResumeLayout(false); // تولید
            this.tabPage10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBronSepari_Tld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgE_Sof_Tld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgHog_Tld)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgJaryan_Tld)).EndInit();
            this.tabPage11.ResumeLayout(false);  // پیام
            this.groupPanel6.ResumeLayout(false);
            this.groupPanel6.PerformLayout();
            this.ResumeLayout(false);

            

        }
    }
}
