using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Settings
{
    public partial class frmSettings : Form
    {
        /// <summary>
        /// Each account grid keeps the chosen sub-ledger's table name and ID in two hidden columns.
        /// </summary>
        private void InitializeComponentPart7()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgJayeze_F_D.Location = new System.Drawing.Point(3, 204);
            this.dgJayeze_F_D.MultiSelect = false;
            this.dgJayeze_F_D.Name = "dgJayeze_F_D";
            this.dgJayeze_F_D.RowHeadersVisible = false;
            this.dgJayeze_F_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgJayeze_F_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgJayeze_F_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgJayeze_F_D.Size = new System.Drawing.Size(738, 22);
            this.dgJayeze_F_D.StandardTab = true;
            this.dgJayeze_F_D.TabIndex = 1165;
            this.dgJayeze_F_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgJayeze_F_D_CellDoubleClick);
            this.dgJayeze_F_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgJayeze_F_D_KeyDown);
            // 
            // Cd_Moen_Jayeze_F_D
            // 
            this.Cd_Moen_Jayeze_F_D.DataPropertyName = "Cd_Moen_Jayeze_F_D";
            this.Cd_Moen_Jayeze_F_D.HeaderText = "کد معین";
            this.Cd_Moen_Jayeze_F_D.Name = "Cd_Moen_Jayeze_F_D";
            this.Cd_Moen_Jayeze_F_D.ReadOnly = true;
            this.Cd_Moen_Jayeze_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Jayeze_F_D
            // 
            this.Nam_Moen_Jayeze_F_D.DataPropertyName = "Nam_Moen_Jayeze_F_D";
            this.Nam_Moen_Jayeze_F_D.HeaderText = "نام معین";
            this.Nam_Moen_Jayeze_F_D.Name = "Nam_Moen_Jayeze_F_D";
            this.Nam_Moen_Jayeze_F_D.ReadOnly = true;
            this.Nam_Moen_Jayeze_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Jayeze_F_D.Width = 223;
            // 
            // Cd_Tafsl_Jayeze_F_D
            // 
            this.Cd_Tafsl_Jayeze_F_D.DataPropertyName = "Cd_Tafsl_Jayeze_F_D";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Jayeze_F_D.DefaultCellStyle = dataGridViewCellStyle29;
            this.Cd_Tafsl_Jayeze_F_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Jayeze_F_D.Name = "Cd_Tafsl_Jayeze_F_D";
            this.Cd_Tafsl_Jayeze_F_D.ReadOnly = true;
            this.Cd_Tafsl_Jayeze_F_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Jayeze_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Jayeze_F_D.Width = 120;
            // 
            // Nam_Tafsl_Jayeze_F_D
            // 
            this.Nam_Tafsl_Jayeze_F_D.DataPropertyName = "Nam_Tafsl_Jayeze_F_D";
            this.Nam_Tafsl_Jayeze_F_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Jayeze_F_D.Name = "Nam_Tafsl_Jayeze_F_D";
            this.Nam_Tafsl_Jayeze_F_D.ReadOnly = true;
            this.Nam_Tafsl_Jayeze_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Jayeze_F_D.Width = 292;
            // 
            // Name_tbl_Hesab_Jayeze_F_D
            // 
            this.Name_tbl_Hesab_Jayeze_F_D.DataPropertyName = "Name_tbl_Hesab_Jayeze_F_D";
            this.Name_tbl_Hesab_Jayeze_F_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Jayeze_F_D.Name = "Name_tbl_Hesab_Jayeze_F_D";
            this.Name_tbl_Hesab_Jayeze_F_D.Visible = false;
            // 
            // ID_tbl_Hesab_Jayeze_F_D
            // 
            this.ID_tbl_Hesab_Jayeze_F_D.DataPropertyName = "ID_tbl_Hesab_Jayeze_F_D";
            this.ID_tbl_Hesab_Jayeze_F_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Jayeze_F_D.Name = "ID_tbl_Hesab_Jayeze_F_D";
            this.ID_tbl_Hesab_Jayeze_F_D.Visible = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label44.Location = new System.Drawing.Point(747, 181);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(122, 13);
            this.label44.TabIndex = 1164;
            this.label44.Text = "حساب پورسانت بازاریاب :";
            // 
            // dgPors_F_D
            // 
            this.dgPors_F_D.AllowUserToAddRows = false;
            this.dgPors_F_D.AllowUserToResizeRows = false;
            this.dgPors_F_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgPors_F_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgPors_F_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPors_F_D.ColumnHeadersVisible = false;
            this.dgPors_F_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Pors_F_D,
            this.Nam_Moen_Pors_F_D,
            this.Cd_Tafsl_Pors_F_D,
            this.Nam_Tafsl_Pors_F_D,
            this.Name_tbl_Hesab_Pors_F_D,
            this.ID_tbl_Hesab_Pors_F_D});
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPors_F_D.DefaultCellStyle = dataGridViewCellStyle30;
            this.dgPors_F_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgPors_F_D.Location = new System.Drawing.Point(3, 177);
            this.dgPors_F_D.MultiSelect = false;
            this.dgPors_F_D.Name = "dgPors_F_D";
            this.dgPors_F_D.RowHeadersVisible = false;
            this.dgPors_F_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgPors_F_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgPors_F_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgPors_F_D.Size = new System.Drawing.Size(738, 22);
            this.dgPors_F_D.StandardTab = true;
            this.dgPors_F_D.TabIndex = 1163;
            this.dgPors_F_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPors_F_D_CellDoubleClick);
            this.dgPors_F_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgPors_F_D_KeyDown);
            // 
            // Cd_Moen_Pors_F_D
            // 
            this.Cd_Moen_Pors_F_D.DataPropertyName = "Cd_Moen_Pors_F_D";
            this.Cd_Moen_Pors_F_D.HeaderText = "کد معین";
            this.Cd_Moen_Pors_F_D.Name = "Cd_Moen_Pors_F_D";
            this.Cd_Moen_Pors_F_D.ReadOnly = true;
            this.Cd_Moen_Pors_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Pors_F_D
            // 
            this.Nam_Moen_Pors_F_D.DataPropertyName = "Nam_Moen_Pors_F_D";
            this.Nam_Moen_Pors_F_D.HeaderText = "نام معین";
            this.Nam_Moen_Pors_F_D.Name = "Nam_Moen_Pors_F_D";
            this.Nam_Moen_Pors_F_D.ReadOnly = true;
            this.Nam_Moen_Pors_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Pors_F_D.Width = 223;
            // 
            // Cd_Tafsl_Pors_F_D
            // 
            this.Cd_Tafsl_Pors_F_D.DataPropertyName = "Cd_Tafsl_Pors_F_D";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Pors_F_D.DefaultCellStyle = dataGridViewCellStyle31;
            this.Cd_Tafsl_Pors_F_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Pors_F_D.Name = "Cd_Tafsl_Pors_F_D";
            this.Cd_Tafsl_Pors_F_D.ReadOnly = true;
            this.Cd_Tafsl_Pors_F_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Pors_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Pors_F_D.Width = 120;
            // 
            // Nam_Tafsl_Pors_F_D
            // 
            this.Nam_Tafsl_Pors_F_D.DataPropertyName = "Nam_Tafsl_Pors_F_D";
            this.Nam_Tafsl_Pors_F_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Pors_F_D.Name = "Nam_Tafsl_Pors_F_D";
            this.Nam_Tafsl_Pors_F_D.ReadOnly = true;
            this.Nam_Tafsl_Pors_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Pors_F_D.Width = 292;
            // 
            // Name_tbl_Hesab_Pors_F_D
            // 
            this.Name_tbl_Hesab_Pors_F_D.DataPropertyName = "Name_tbl_Hesab_Pors_F_D";
            this.Name_tbl_Hesab_Pors_F_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Pors_F_D.Name = "Name_tbl_Hesab_Pors_F_D";
            this.Name_tbl_Hesab_Pors_F_D.Visible = false;
            // 
            // ID_tbl_Hesab_Pors_F_D
            // 
            this.ID_tbl_Hesab_Pors_F_D.DataPropertyName = "ID_tbl_Hesab_Pors_F_D";
            this.ID_tbl_Hesab_Pors_F_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Pors_F_D.Name = "ID_tbl_Hesab_Pors_F_D";
            this.ID_tbl_Hesab_Pors_F_D.Visible = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label43.Location = new System.Drawing.Point(747, 155);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(115, 13);
            this.label43.TabIndex = 1162;
            this.label43.Text = "بهای تمام شده فروش :";
            // 
            // dgBah_F_D
            // 
            this.dgBah_F_D.AllowUserToAddRows = false;
            this.dgBah_F_D.AllowUserToResizeRows = false;
            this.dgBah_F_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBah_F_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBah_F_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBah_F_D.ColumnHeadersVisible = false;
            this.dgBah_F_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Bah_F_D,
            this.Nam_Moen_Bah_F_D,
            this.Cd_Tafsl_Bah_F_D,
            this.Nam_Tafsl_Bah_F_D,
            this.Name_tbl_Hesab_Bah_F_D,
            this.ID_tbl_Hesab_Bah_F_D});
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBah_F_D.DefaultCellStyle = dataGridViewCellStyle32;
            this.dgBah_F_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBah_F_D.Location = new System.Drawing.Point(3, 151);
            this.dgBah_F_D.MultiSelect = false;
            this.dgBah_F_D.Name = "dgBah_F_D";
            this.dgBah_F_D.RowHeadersVisible = false;
            this.dgBah_F_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBah_F_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBah_F_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBah_F_D.Size = new System.Drawing.Size(738, 22);
            this.dgBah_F_D.StandardTab = true;
            this.dgBah_F_D.TabIndex = 1161;
            this.dgBah_F_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBah_F_D_CellDoubleClick);
            this.dgBah_F_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgBah_F_D_KeyDown);
            // 
            // Cd_Moen_Bah_F_D
            // 
            this.Cd_Moen_Bah_F_D.DataPropertyName = "Cd_Moen_Bah_F_D";
            this.Cd_Moen_Bah_F_D.HeaderText = "کد معین";
            this.Cd_Moen_Bah_F_D.Name = "Cd_Moen_Bah_F_D";
            this.Cd_Moen_Bah_F_D.ReadOnly = true;
            this.Cd_Moen_Bah_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Bah_F_D
            // 
            this.Nam_Moen_Bah_F_D.DataPropertyName = "Nam_Moen_Bah_F_D";
            this.Nam_Moen_Bah_F_D.HeaderText = "نام معین";
            this.Nam_Moen_Bah_F_D.Name = "Nam_Moen_Bah_F_D";
            this.Nam_Moen_Bah_F_D.ReadOnly = true;
            this.Nam_Moen_Bah_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Bah_F_D.Width = 223;
            // 
            // Cd_Tafsl_Bah_F_D
            // 
            this.Cd_Tafsl_Bah_F_D.DataPropertyName = "Cd_Tafsl_Bah_F_D";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Bah_F_D.DefaultCellStyle = dataGridViewCellStyle33;
            this.Cd_Tafsl_Bah_F_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Bah_F_D.Name = "Cd_Tafsl_Bah_F_D";
            this.Cd_Tafsl_Bah_F_D.ReadOnly = true;
            this.Cd_Tafsl_Bah_F_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Bah_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Bah_F_D.Width = 120;
            // 
            // Nam_Tafsl_Bah_F_D
            // 
            this.Nam_Tafsl_Bah_F_D.DataPropertyName = "Nam_Tafsl_Bah_F_D";
            this.Nam_Tafsl_Bah_F_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Bah_F_D.Name = "Nam_Tafsl_Bah_F_D";
            this.Nam_Tafsl_Bah_F_D.ReadOnly = true;
            this.Nam_Tafsl_Bah_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Bah_F_D.Width = 292;
            // 
            // Name_tbl_Hesab_Bah_F_D
            // 
            this.Name_tbl_Hesab_Bah_F_D.DataPropertyName = "Name_tbl_Hesab_Bah_F_D";
            this.Name_tbl_Hesab_Bah_F_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bah_F_D.Name = "Name_tbl_Hesab_Bah_F_D";
            this.Name_tbl_Hesab_Bah_F_D.Visible = false;
            // 
            // ID_tbl_Hesab_Bah_F_D
            // 
            this.ID_tbl_Hesab_Bah_F_D.DataPropertyName = "ID_tbl_Hesab_Bah_F_D";
            this.ID_tbl_Hesab_Bah_F_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bah_F_D.Name = "ID_tbl_Hesab_Bah_F_D";
            this.ID_tbl_Hesab_Bah_F_D.Visible = false;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label60.Location = new System.Drawing.Point(747, 24);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(76, 13);
            this.label60.TabIndex = 1160;
            this.label60.Text = "حساب فروش :";
            // 
            // dgF_D
            // 
            this.dgF_D.AllowUserToAddRows = false;
            this.dgF_D.AllowUserToResizeRows = false;
            this.dgF_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgF_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgF_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgF_D.ColumnHeadersVisible = false;
            this.dgF_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_F_D,
            this.Nam_Moen_F_D,
            this.Cd_Tafsl_F_D,
            this.Nam_Tafsl_F_D,
            this.Name_tbl_Hesab_F_D,
            this.ID_tbl_Hesab_F_D});
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgF_D.DefaultCellStyle = dataGridViewCellStyle34;
            this.dgF_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgF_D.Location = new System.Drawing.Point(3, 20);
            this.dgF_D.MultiSelect = false;
            this.dgF_D.Name = "dgF_D";
            this.dgF_D.RowHeadersVisible = false;
            this.dgF_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgF_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgF_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgF_D.Size = new System.Drawing.Size(738, 22);
            this.dgF_D.StandardTab = true;
            this.dgF_D.TabIndex = 1159;
            this.dgF_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgF_D_CellDoubleClick);
            this.dgF_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgF_D_KeyDown);
            // 
            // Cd_Moen_F_D
            // 
            this.Cd_Moen_F_D.DataPropertyName = "Cd_Moen_F_D";
            this.Cd_Moen_F_D.HeaderText = "کد معین";
            this.Cd_Moen_F_D.Name = "Cd_Moen_F_D";
            this.Cd_Moen_F_D.ReadOnly = true;
            this.Cd_Moen_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_F_D
            // 
            this.Nam_Moen_F_D.DataPropertyName = "Nam_Moen_F_D";
            this.Nam_Moen_F_D.HeaderText = "نام معین";
            this.Nam_Moen_F_D.Name = "Nam_Moen_F_D";
            this.Nam_Moen_F_D.ReadOnly = true;
            this.Nam_Moen_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_F_D.Width = 223;
            // 
            // Cd_Tafsl_F_D
            // 
            this.Cd_Tafsl_F_D.DataPropertyName = "Cd_Tafsl_F_D";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_F_D.DefaultCellStyle = dataGridViewCellStyle35;
            this.Cd_Tafsl_F_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_F_D.Name = "Cd_Tafsl_F_D";
            this.Cd_Tafsl_F_D.ReadOnly = true;
            this.Cd_Tafsl_F_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_F_D.Width = 120;
            // 
            // Nam_Tafsl_F_D
            // 
            this.Nam_Tafsl_F_D.DataPropertyName = "Nam_Tafsl_F_D";
            this.Nam_Tafsl_F_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_F_D.Name = "Nam_Tafsl_F_D";
            this.Nam_Tafsl_F_D.ReadOnly = true;
            this.Nam_Tafsl_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_F_D.Width = 292;
            // 
            // Name_tbl_Hesab_F_D
            // 
            this.Name_tbl_Hesab_F_D.DataPropertyName = "Name_tbl_Hesab_F_D";
            this.Name_tbl_Hesab_F_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_F_D.Name = "Name_tbl_Hesab_F_D";
            this.Name_tbl_Hesab_F_D.Visible = false;
            // 
            // ID_tbl_Hesab_F_D
            // 
            this.ID_tbl_Hesab_F_D.DataPropertyName = "ID_tbl_Hesab_F_D";
            this.ID_tbl_Hesab_F_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_F_D.Name = "ID_tbl_Hesab_F_D";
            this.ID_tbl_Hesab_F_D.Visible = false;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label53.Location = new System.Drawing.Point(747, 129);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(117, 13);
            this.label53.TabIndex = 1158;
            this.label53.Text = "حساب تخفیفات فروش :";
            // 
            // dgTkh_F_D
            // 
            this.dgTkh_F_D.AllowUserToAddRows = false;
            this.dgTkh_F_D.AllowUserToResizeRows = false;
            this.dgTkh_F_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTkh_F_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgTkh_F_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTkh_F_D.ColumnHeadersVisible = false;
            this.dgTkh_F_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Tkh_F_D,
            this.Nam_Moen_Tkh_F_D,
            this.Cd_Tafsl_Tkh_F_D,
            this.Nam_Tafsl_Tkh_F_D,
            this.Name_tbl_Hesab_Tkh_F_D,
            this.ID_tbl_Hesab_Tkh_F_D});
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle36.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle36.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle36.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle36.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle36.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle36.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTkh_F_D.DefaultCellStyle = dataGridViewCellStyle36;
            this.dgTkh_F_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTkh_F_D.Location = new System.Drawing.Point(3, 125);
            this.dgTkh_F_D.MultiSelect = false;
            this.dgTkh_F_D.Name = "dgTkh_F_D";
            this.dgTkh_F_D.RowHeadersVisible = false;
            this.dgTkh_F_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTkh_F_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgTkh_F_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTkh_F_D.Size = new System.Drawing.Size(738, 22);
            this.dgTkh_F_D.StandardTab = true;
            this.dgTkh_F_D.TabIndex = 1157;
            this.dgTkh_F_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTkh_F_D_CellDoubleClick);
            this.dgTkh_F_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTkh_F_D_KeyDown);
            // 
            // Cd_Moen_Tkh_F_D
            // 
            this.Cd_Moen_Tkh_F_D.DataPropertyName = "Cd_Moen_Tkh_F_D";
            this.Cd_Moen_Tkh_F_D.HeaderText = "کد معین";
            this.Cd_Moen_Tkh_F_D.Name = "Cd_Moen_Tkh_F_D";
            this.Cd_Moen_Tkh_F_D.ReadOnly = true;
            this.Cd_Moen_Tkh_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Tkh_F_D
            // 
            this.Nam_Moen_Tkh_F_D.DataPropertyName = "Nam_Moen_Tkh_F_D";
            this.Nam_Moen_Tkh_F_D.HeaderText = "نام معین";
            this.Nam_Moen_Tkh_F_D.Name = "Nam_Moen_Tkh_F_D";
            this.Nam_Moen_Tkh_F_D.ReadOnly = true;
            this.Nam_Moen_Tkh_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Tkh_F_D.Width = 223;
            // 
            // Cd_Tafsl_Tkh_F_D
            // 
            this.Cd_Tafsl_Tkh_F_D.DataPropertyName = "Cd_Tafsl_Tkh_F_D";
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Tkh_F_D.DefaultCellStyle = dataGridViewCellStyle37;
            this.Cd_Tafsl_Tkh_F_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Tkh_F_D.Name = "Cd_Tafsl_Tkh_F_D";
            this.Cd_Tafsl_Tkh_F_D.ReadOnly = true;
            this.Cd_Tafsl_Tkh_F_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Tkh_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Tkh_F_D.Width = 120;
            // 
            // Nam_Tafsl_Tkh_F_D
            // 
            this.Nam_Tafsl_Tkh_F_D.DataPropertyName = "Nam_Tafsl_Tkh_F_D";
            this.Nam_Tafsl_Tkh_F_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Tkh_F_D.Name = "Nam_Tafsl_Tkh_F_D";
            this.Nam_Tafsl_Tkh_F_D.ReadOnly = true;
            this.Nam_Tafsl_Tkh_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Tkh_F_D.Width = 292;
            // 
            // Name_tbl_Hesab_Tkh_F_D
            // 
            this.Name_tbl_Hesab_Tkh_F_D.DataPropertyName = "Name_tbl_Hesab_Tkh_F_D";
            this.Name_tbl_Hesab_Tkh_F_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Tkh_F_D.Name = "Name_tbl_Hesab_Tkh_F_D";
            this.Name_tbl_Hesab_Tkh_F_D.Visible = false;
            // 
            // ID_tbl_Hesab_Tkh_F_D
            // 
            this.ID_tbl_Hesab_Tkh_F_D.DataPropertyName = "ID_tbl_Hesab_Tkh_F_D";
            this.ID_tbl_Hesab_Tkh_F_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Tkh_F_D.Name = "ID_tbl_Hesab_Tkh_F_D";
            this.ID_tbl_Hesab_Tkh_F_D.Visible = false;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label54.Location = new System.Drawing.Point(747, 103);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(111, 13);
            this.label54.TabIndex = 1156;
            this.label54.Text = "حساب عوارض فروش :";
            // 
            // dgAV_F_D
            // 
            this.dgAV_F_D.AllowUserToAddRows = false;
            this.dgAV_F_D.AllowUserToResizeRows = false;
            this.dgAV_F_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgAV_F_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgAV_F_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAV_F_D.ColumnHeadersVisible = false;
            this.dgAV_F_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_AV_F_D,
            this.Nam_Moen_AV_F_D,
            this.Cd_Tafsl_AV_F_D,
            this.Nam_Tafsl_AV_F_D,
            this.Name_tbl_Hesab_AV_F_D,
            this.ID_tbl_Hesab_AV_F_D});
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAV_F_D.DefaultCellStyle = dataGridViewCellStyle38;
            this.dgAV_F_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgAV_F_D.Location = new System.Drawing.Point(3, 99);
            this.dgAV_F_D.MultiSelect = false;
            this.dgAV_F_D.Name = "dgAV_F_D";
            this.dgAV_F_D.RowHeadersVisible = false;
            this.dgAV_F_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgAV_F_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgAV_F_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgAV_F_D.Size = new System.Drawing.Size(738, 22);
            this.dgAV_F_D.StandardTab = true;
            this.dgAV_F_D.TabIndex = 1155;
            this.dgAV_F_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAV_F_D_CellDoubleClick);
            this.dgAV_F_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgAV_F_D_KeyDown);
            // 
            // Cd_Moen_AV_F_D
            // 
            this.Cd_Moen_AV_F_D.DataPropertyName = "Cd_Moen_AV_F_D";
            this.Cd_Moen_AV_F_D.HeaderText = "کد معین";
            this.Cd_Moen_AV_F_D.Name = "Cd_Moen_AV_F_D";
            this.Cd_Moen_AV_F_D.ReadOnly = true;
            this.Cd_Moen_AV_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_AV_F_D
            // 
            this.Nam_Moen_AV_F_D.DataPropertyName = "Nam_Moen_AV_F_D";
            this.Nam_Moen_AV_F_D.HeaderText = "نام معین";
            this.Nam_Moen_AV_F_D.Name = "Nam_Moen_AV_F_D";
            this.Nam_Moen_AV_F_D.ReadOnly = true;
            this.Nam_Moen_AV_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_AV_F_D.Width = 223;
            // 
            // Cd_Tafsl_AV_F_D
            // 
            this.Cd_Tafsl_AV_F_D.DataPropertyName = "Cd_Tafsl_AV_F_D";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_AV_F_D.DefaultCellStyle = dataGridViewCellStyle39;
            this.Cd_Tafsl_AV_F_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_AV_F_D.Name = "Cd_Tafsl_AV_F_D";
            this.Cd_Tafsl_AV_F_D.ReadOnly = true;
            this.Cd_Tafsl_AV_F_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_AV_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_AV_F_D.Width = 120;
            // 
            // Nam_Tafsl_AV_F_D
            // 
            this.Nam_Tafsl_AV_F_D.DataPropertyName = "Nam_Tafsl_AV_F_D";
            this.Nam_Tafsl_AV_F_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_AV_F_D.Name = "Nam_Tafsl_AV_F_D";
            this.Nam_Tafsl_AV_F_D.ReadOnly = true;
            this.Nam_Tafsl_AV_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_AV_F_D.Width = 292;
            // 
            // Name_tbl_Hesab_AV_F_D
            // 
            this.Name_tbl_Hesab_AV_F_D.DataPropertyName = "Name_tbl_Hesab_AV_F_D";
            this.Name_tbl_Hesab_AV_F_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_AV_F_D.Name = "Name_tbl_Hesab_AV_F_D";
            this.Name_tbl_Hesab_AV_F_D.Visible = false;
            // 
            // ID_tbl_Hesab_AV_F_D
            // 
            this.ID_tbl_Hesab_AV_F_D.DataPropertyName = "ID_tbl_Hesab_AV_F_D";
            this.ID_tbl_Hesab_AV_F_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_AV_F_D.Name = "ID_tbl_Hesab_AV_F_D";
            this.ID_tbl_Hesab_AV_F_D.Visible = false;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label55.Location = new System.Drawing.Point(747, 77);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(107, 13);
            this.label55.TabIndex = 1154;
            this.label55.Text = "حساب مالیات فروش :";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.ForeColor = System.Drawing.Color.Maroon;
            this.label56.Location = new System.Drawing.Point(127, 4);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(53, 13);
            this.label56.TabIndex = 1153;
            this.label56.Text = "نام تفصیل";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.ForeColor = System.Drawing.Color.Maroon;
            this.label57.Location = new System.Drawing.Point(334, 4);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(51, 13);
            this.label57.TabIndex = 1152;
            this.label57.Text = "کد تفصیل";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.ForeColor = System.Drawing.Color.Maroon;
            this.label58.Location = new System.Drawing.Point(505, 4);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(47, 13);
            this.label58.TabIndex = 1151;
            this.label58.Text = "نام معین";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.ForeColor = System.Drawing.Color.Maroon;
            this.label59.Location = new System.Drawing.Point(664, 4);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(45, 13);
            this.label59.TabIndex = 1150;
            this.label59.Text = "کد معین";
            // 
            // dgMal_F_D
            // 
            this.dgMal_F_D.AllowUserToAddRows = false;
            this.dgMal_F_D.AllowUserToResizeRows = false;
            this.dgMal_F_D.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMal_F_D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMal_F_D.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMal_F_D.ColumnHeadersVisible = false;
            this.dgMal_F_D.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Mal_F_D,
            this.Nam_Moen_Mal_F_D,
            this.Cd_Tafsl_Mal_F_D,
            this.Nam_Tafsl_Mal_F_D,
            this.Name_tbl_Hesab_Mal_F_D,
            this.ID_tbl_Hesab_Mal_F_D});
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle40.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle40.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle40.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle40.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle40.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle40.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMal_F_D.DefaultCellStyle = dataGridViewCellStyle40;
            this.dgMal_F_D.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMal_F_D.Location = new System.Drawing.Point(3, 73);
            this.dgMal_F_D.MultiSelect = false;
            this.dgMal_F_D.Name = "dgMal_F_D";
            this.dgMal_F_D.RowHeadersVisible = false;
            this.dgMal_F_D.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMal_F_D.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgMal_F_D.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMal_F_D.Size = new System.Drawing.Size(738, 22);
            this.dgMal_F_D.StandardTab = true;
            this.dgMal_F_D.TabIndex = 1149;
            this.dgMal_F_D.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMal_F_D_CellDoubleClick);
            this.dgMal_F_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMal_F_D_KeyDown);
            // 
            // Cd_Moen_Mal_F_D
            // 
            this.Cd_Moen_Mal_F_D.DataPropertyName = "Cd_Moen_Mal_F_D";
            this.Cd_Moen_Mal_F_D.HeaderText = "کد معین";
            this.Cd_Moen_Mal_F_D.Name = "Cd_Moen_Mal_F_D";
            this.Cd_Moen_Mal_F_D.ReadOnly = true;
            this.Cd_Moen_Mal_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Mal_F_D
            // 
            this.Nam_Moen_Mal_F_D.DataPropertyName = "Nam_Moen_Mal_F_D";
            this.Nam_Moen_Mal_F_D.HeaderText = "نام معین";
            this.Nam_Moen_Mal_F_D.Name = "Nam_Moen_Mal_F_D";
            this.Nam_Moen_Mal_F_D.ReadOnly = true;
            this.Nam_Moen_Mal_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Mal_F_D.Width = 223;
            // 
            // Cd_Tafsl_Mal_F_D
            // 
            this.Cd_Tafsl_Mal_F_D.DataPropertyName = "Cd_Tafsl_Mal_F_D";
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Mal_F_D.DefaultCellStyle = dataGridViewCellStyle41;
            this.Cd_Tafsl_Mal_F_D.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Mal_F_D.Name = "Cd_Tafsl_Mal_F_D";
            this.Cd_Tafsl_Mal_F_D.ReadOnly = true;
            this.Cd_Tafsl_Mal_F_D.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Mal_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Mal_F_D.Width = 120;
            // 
            // Nam_Tafsl_Mal_F_D
            // 
            this.Nam_Tafsl_Mal_F_D.DataPropertyName = "Nam_Tafsl_Mal_F_D";
            this.Nam_Tafsl_Mal_F_D.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Mal_F_D.Name = "Nam_Tafsl_Mal_F_D";
            this.Nam_Tafsl_Mal_F_D.ReadOnly = true;
            this.Nam_Tafsl_Mal_F_D.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Mal_F_D.Width = 292;
            // 
            // Name_tbl_Hesab_Mal_F_D
            // 
            this.Name_tbl_Hesab_Mal_F_D.DataPropertyName = "Name_tbl_Hesab_Mal_F_D";
            this.Name_tbl_Hesab_Mal_F_D.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Mal_F_D.Name = "Name_tbl_Hesab_Mal_F_D";
            this.Name_tbl_Hesab_Mal_F_D.Visible = false;
            // 
            // ID_tbl_Hesab_Mal_F_D
            // 
            this.ID_tbl_Hesab_Mal_F_D.DataPropertyName = "ID_tbl_Hesab_Mal_F_D";
            this.ID_tbl_Hesab_Mal_F_D.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Mal_F_D.Name = "ID_tbl_Hesab_Mal_F_D";
            this.ID_tbl_Hesab_Mal_F_D.Visible = false;
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage9.Controls.Add(this.groupPanel5);
            this.tabPage9.Location = new System.Drawing.Point(4, 27);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(944, 513);
            this.tabPage9.TabIndex = 14;
            this.tabPage9.Text = " فاکتور امانی/ضایعات ";
            // 
            // groupPanel5
            // 
            this.groupPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.groupPanel5.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.label64);
            this.groupPanel5.Controls.Add(this.dgF_Am2);
            this.groupPanel5.Controls.Add(this.label66);
            this.groupPanel5.Controls.Add(this.label67);
            this.groupPanel5.Controls.Add(this.label68);
            this.groupPanel5.Controls.Add(this.label69);
            this.groupPanel5.Controls.Add(this.label70);
            this.groupPanel5.Controls.Add(this.dgF_Am1);
            this.groupPanel5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel5.Location = new System.Drawing.Point(5, 38);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(877, 117);
            this.groupPanel5.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.groupPanel5.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(227)))), ((int)(((byte)(231)))));
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColor = System.Drawing.Color.Maroon;
            this.groupPanel5.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel5.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel5.TabIndex = 1150;
            this.groupPanel5.Text = "حساب های فاکتور های امانی";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label64.Location = new System.Drawing.Point(741, 70);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(134, 13);
            this.label64.TabIndex = 1156;
            this.label64.Text = "حساب امانی ما نزد دیگران :";
            // 
            // dgF_Am2
            // 
            this.dgF_Am2.AllowUserToAddRows = false;
            this.dgF_Am2.AllowUserToResizeRows = false;
            this.dgF_Am2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgF_Am2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgF_Am2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgF_Am2.ColumnHeadersVisible = false;
            this.dgF_Am2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_F_Am2,
            this.Nam_Moen_F_Am2,
            this.Cd_Tafsl_F_Am2,
            this.Nam_Tafsl_F_Am2,
            this.Name_tbl_Hesab_F_Am2,
            this.ID_tbl_Hesab_F_Am2});
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgF_Am2.DefaultCellStyle = dataGridViewCellStyle42;
            this.dgF_Am2.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgF_Am2.Location = new System.Drawing.Point(3, 67);
            this.dgF_Am2.MultiSelect = false;
            this.dgF_Am2.Name = "dgF_Am2";
            this.dgF_Am2.RowHeadersVisible = false;
            this.dgF_Am2.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgF_Am2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgF_Am2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgF_Am2.Size = new System.Drawing.Size(738, 22);
            this.dgF_Am2.StandardTab = true;
            this.dgF_Am2.TabIndex = 1155;
            this.dgF_Am2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgF_Am2_CellDoubleClick);
            this.dgF_Am2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgF_Am2_KeyDown);
            // 
            // Cd_Moen_F_Am2
            // 
            this.Cd_Moen_F_Am2.DataPropertyName = "Cd_Moen_F_Am2";
            this.Cd_Moen_F_Am2.HeaderText = "کد معین";
            this.Cd_Moen_F_Am2.Name = "Cd_Moen_F_Am2";
            this.Cd_Moen_F_Am2.ReadOnly = true;
            this.Cd_Moen_F_Am2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_F_Am2
            // 
            this.Nam_Moen_F_Am2.DataPropertyName = "Nam_Moen_F_Am2";
            this.Nam_Moen_F_Am2.HeaderText = "نام معین";
            this.Nam_Moen_F_Am2.Name = "Nam_Moen_F_Am2";
            this.Nam_Moen_F_Am2.ReadOnly = true;
            this.Nam_Moen_F_Am2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_F_Am2.Width = 223;
            // 
            // Cd_Tafsl_F_Am2
            // 
            this.Cd_Tafsl_F_Am2.DataPropertyName = "Cd_Tafsl_F_Am2";
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_F_Am2.DefaultCellStyle = dataGridViewCellStyle43;
            this.Cd_Tafsl_F_Am2.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_F_Am2.Name = "Cd_Tafsl_F_Am2";
            this.Cd_Tafsl_F_Am2.ReadOnly = true;
            this.Cd_Tafsl_F_Am2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_F_Am2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_F_Am2.Width = 120;
            // 
            // Nam_Tafsl_F_Am2
            // 
            this.Nam_Tafsl_F_Am2.DataPropertyName = "Nam_Tafsl_F_Am2";
            this.Nam_Tafsl_F_Am2.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_F_Am2.Name = "Nam_Tafsl_F_Am2";
            this.Nam_Tafsl_F_Am2.ReadOnly = true;
            this.Nam_Tafsl_F_Am2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_F_Am2.Width = 292;
            // 
            // Name_tbl_Hesab_F_Am2
            // 
            this.Name_tbl_Hesab_F_Am2.DataPropertyName = "Name_tbl_Hesab_F_Am2";
            this.Name_tbl_Hesab_F_Am2.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_F_Am2.Name = "Name_tbl_Hesab_F_Am2";
            this.Name_tbl_Hesab_F_Am2.Visible = false;
            // 
            // ID_tbl_Hesab_F_Am2
            // 
            this.ID_tbl_Hesab_F_Am2.DataPropertyName = "ID_tbl_Hesab_F_Am2";
            this.ID_tbl_Hesab_F_Am2.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_F_Am2.Name = "ID_tbl_Hesab_F_Am2";
            this.ID_tbl_Hesab_F_Am2.Visible = false;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label66.Location = new System.Drawing.Point(741, 37);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(134, 13);
            this.label66.TabIndex = 1154;
            this.label66.Text = "حساب امانی دیگران نزد ما :";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.ForeColor = System.Drawing.Color.Maroon;
            this.label67.Location = new System.Drawing.Point(127, 14);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(53, 13);
            this.label67.TabIndex = 1153;
            this.label67.Text = "نام تفصیل";
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.ForeColor = System.Drawing.Color.Maroon;
            this.label68.Location = new System.Drawing.Point(334, 14);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(51, 13);
            this.label68.TabIndex = 1152;
            this.label68.Text = "کد تفصیل";
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = System.Drawing.Color.Maroon;
            this.label69.Location = new System.Drawing.Point(505, 14);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(47, 13);
            this.label69.TabIndex = 1151;
            this.label69.Text = "نام معین";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.ForeColor = System.Drawing.Color.Maroon;
            this.label70.Location = new System.Drawing.Point(664, 14);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(45, 13);
            this.label70.TabIndex = 1150;
            this.label70.Text = "کد معین";
            // 
            // dgF_Am1
            // 
            this.dgF_Am1.AllowUserToAddRows = false;
            this.dgF_Am1.AllowUserToResizeRows = false;
            this.dgF_Am1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgF_Am1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgF_Am1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgF_Am1.ColumnHeadersVisible = false;
            this.dgF_Am1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_F_Am1,
            this.Nam_Moen_F_Am1,
            this.Cd_Tafsl_F_Am1,
            this.Nam_Tafsl_F_Am1,
            this.Name_tbl_Hesab_F_Am1,
            this.ID_tbl_Hesab_F_Am1});
        }
    }
}
