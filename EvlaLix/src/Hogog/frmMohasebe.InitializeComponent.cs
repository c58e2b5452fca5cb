/*
 * Builds the salary calculation form: a month picker, personnel filter options, a personnel grid
 * with two checkbox columns, and action buttons wired to handlers.
 */
using DorlaRex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmMohasebe : Form
    {
        /// <summary>
        /// The first month and the "not yet calculated" filter start checked, so the initial state
        /// is set before any handler runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMohasebe));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Group_Mah = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdo12 = new System.Windows.Forms.RadioButton();
            this.rdo11 = new System.Windows.Forms.RadioButton();
            this.rdo10 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.rdo8 = new System.Windows.Forms.RadioButton();
            this.rdo4 = new System.Windows.Forms.RadioButton();
            this.rdo9 = new System.Windows.Forms.RadioButton();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.rdo5 = new System.Windows.Forms.RadioButton();
            this.rdo6 = new System.Windows.Forms.RadioButton();
            this.rdo7 = new System.Windows.Forms.RadioButton();
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.Group_Search = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoMohasebe_TarafHesab = new System.Windows.Forms.RadioButton();
            this.rdoNo_Mohasebe_TarafHesab = new System.Windows.Forms.RadioButton();
            this.rdoAll_TarafHesab = new System.Windows.Forms.RadioButton();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ksr_Mos = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Select_TarafHesab = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Aglm_Moh_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtN_Moh = new DorlaRex.Cyvivan_TexBoxs();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnView_Sanad = new System.Windows.Forms.Button();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnMohasebe = new System.Windows.Forms.Button();
            this.btnDel_Sanad = new System.Windows.Forms.Button();
            this.btnDel_Mohasebe = new System.Windows.Forms.Button();
            this.btnSabt_Sanad = new System.Windows.Forms.Button();
            this.chkKsr_Mos = new System.Windows.Forms.CheckBox();
            this.chkSelect_TarafHesab = new System.Windows.Forms.CheckBox();
            this.Group_Mah.SuspendLayout();
            this.Group_Search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // Group_Mah
            // 
            this.Group_Mah.CanvasColor = System.Drawing.SystemColors.Control;
            this.Group_Mah.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.Group_Mah.Controls.Add(this.rdo12);
            this.Group_Mah.Controls.Add(this.rdo11);
            this.Group_Mah.Controls.Add(this.rdo10);
            this.Group_Mah.Controls.Add(this.rdo1);
            this.Group_Mah.Controls.Add(this.rdo8);
            this.Group_Mah.Controls.Add(this.rdo4);
            this.Group_Mah.Controls.Add(this.rdo9);
            this.Group_Mah.Controls.Add(this.rdo2);
            this.Group_Mah.Controls.Add(this.rdo5);
            this.Group_Mah.Controls.Add(this.rdo6);
            this.Group_Mah.Controls.Add(this.rdo7);
            this.Group_Mah.Controls.Add(this.rdo3);
            this.Group_Mah.Location = new System.Drawing.Point(193, 12);
            this.Group_Mah.Name = "Group_Mah";
            this.Group_Mah.Size = new System.Drawing.Size(650, 75);
            // 
            // 
            // 
            this.Group_Mah.Style.BackColorGradientAngle = 90;
            this.Group_Mah.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Mah.Style.BorderBottomWidth = 1;
            this.Group_Mah.Style.BorderColor = System.Drawing.Color.Maroon;
            this.Group_Mah.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.Group_Mah.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Mah.Style.BorderLeftWidth = 1;
            this.Group_Mah.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Mah.Style.BorderRightWidth = 1;
            this.Group_Mah.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Mah.Style.BorderTopWidth = 1;
            this.Group_Mah.Style.CornerDiameter = 4;
            this.Group_Mah.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.Group_Mah.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.Group_Mah.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Group_Mah.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.Group_Mah.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.Group_Mah.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Mah.TabIndex = 1121;
            this.Group_Mah.Text = "ماه";
            // 
            // rdo12
            // 
            this.rdo12.AutoSize = true;
            this.rdo12.Location = new System.Drawing.Point(13, 28);
            this.rdo12.Name = "rdo12";
            this.rdo12.Size = new System.Drawing.Size(57, 18);
            this.rdo12.TabIndex = 3;
            this.rdo12.Text = "اسفند";
            this.rdo12.UseVisualStyleBackColor = true;
            this.rdo12.CheckedChanged += new System.EventHandler(this.rdo12_CheckedChanged);
            // 
            // rdo11
            // 
            this.rdo11.AutoSize = true;
            this.rdo11.Location = new System.Drawing.Point(109, 28);
            this.rdo11.Name = "rdo11";
            this.rdo11.Size = new System.Drawing.Size(51, 18);
            this.rdo11.TabIndex = 4;
            this.rdo11.Text = "بهمن";
            this.rdo11.UseVisualStyleBackColor = true;
            this.rdo11.CheckedChanged += new System.EventHandler(this.rdo11_CheckedChanged);
            // 
            // rdo10
            // 
            this.rdo10.AutoSize = true;
            this.rdo10.Location = new System.Drawing.Point(210, 28);
            this.rdo10.Name = "rdo10";
            this.rdo10.Size = new System.Drawing.Size(41, 18);
            this.rdo10.TabIndex = 12;
            this.rdo10.Text = "دی";
            this.rdo10.UseVisualStyleBackColor = true;
            this.rdo10.CheckedChanged += new System.EventHandler(this.rdo10_CheckedChanged);
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.Checked = true;
            this.rdo1.Location = new System.Drawing.Point(569, 4);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(62, 18);
            this.rdo1.TabIndex = 0;
            this.rdo1.TabStop = true;
            this.rdo1.Text = "فروردین";
            this.rdo1.UseVisualStyleBackColor = true;
            this.rdo1.CheckedChanged += new System.EventHandler(this.rdo1_CheckedChanged);
            // 
            // rdo8
            // 
            this.rdo8.AutoSize = true;
            this.rdo8.Location = new System.Drawing.Point(486, 28);
            this.rdo8.Name = "rdo8";
            this.rdo8.Size = new System.Drawing.Size(43, 18);
            this.rdo8.TabIndex = 11;
            this.rdo8.Text = "آبان";
            this.rdo8.UseVisualStyleBackColor = true;
            this.rdo8.CheckedChanged += new System.EventHandler(this.rdo8_CheckedChanged);
            // 
            // rdo4
            // 
            this.rdo4.AutoSize = true;
            this.rdo4.Location = new System.Drawing.Point(214, 4);
            this.rdo4.Name = "rdo4";
            this.rdo4.Size = new System.Drawing.Size(37, 18);
            this.rdo4.TabIndex = 12;
            this.rdo4.Text = "تیر";
            this.rdo4.UseVisualStyleBackColor = true;
            this.rdo4.CheckedChanged += new System.EventHandler(this.rdo4_CheckedChanged);
            // 
            // rdo9
            // 
            this.rdo9.AutoSize = true;
            this.rdo9.Location = new System.Drawing.Point(364, 28);
            this.rdo9.Name = "rdo9";
            this.rdo9.Size = new System.Drawing.Size(38, 18);
            this.rdo9.TabIndex = 3;
            this.rdo9.Text = "آذر";
            this.rdo9.UseVisualStyleBackColor = true;
            this.rdo9.CheckedChanged += new System.EventHandler(this.rdo9_CheckedChanged);
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.Location = new System.Drawing.Point(453, 4);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(76, 18);
            this.rdo2.TabIndex = 11;
            this.rdo2.Text = "اردیبهشت";
            this.rdo2.UseVisualStyleBackColor = true;
            this.rdo2.CheckedChanged += new System.EventHandler(this.rdo2_CheckedChanged);
            // 
            // rdo5
            // 
            this.rdo5.AutoSize = true;
            this.rdo5.Location = new System.Drawing.Point(109, 4);
            this.rdo5.Name = "rdo5";
            this.rdo5.Size = new System.Drawing.Size(51, 18);
            this.rdo5.TabIndex = 4;
            this.rdo5.Text = "مرداد";
            this.rdo5.UseVisualStyleBackColor = true;
            this.rdo5.CheckedChanged += new System.EventHandler(this.rdo5_CheckedChanged);
            // 
            // rdo6
            // 
            this.rdo6.AutoSize = true;
            this.rdo6.Location = new System.Drawing.Point(9, 4);
            this.rdo6.Name = "rdo6";
            this.rdo6.Size = new System.Drawing.Size(61, 18);
            this.rdo6.TabIndex = 3;
            this.rdo6.Text = "شهریور";
            this.rdo6.UseVisualStyleBackColor = true;
            this.rdo6.CheckedChanged += new System.EventHandler(this.rdo6_CheckedChanged);
            // 
            // rdo7
            // 
            this.rdo7.AutoSize = true;
            this.rdo7.Location = new System.Drawing.Point(588, 28);
            this.rdo7.Name = "rdo7";
            this.rdo7.Size = new System.Drawing.Size(43, 18);
            this.rdo7.TabIndex = 0;
            this.rdo7.Text = "مهر";
            this.rdo7.UseVisualStyleBackColor = true;
            this.rdo7.CheckedChanged += new System.EventHandler(this.rdo7_CheckedChanged);
            // 
            // rdo3
            // 
            this.rdo3.AutoSize = true;
            this.rdo3.Location = new System.Drawing.Point(349, 4);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(53, 18);
            this.rdo3.TabIndex = 3;
            this.rdo3.Text = "خرداد";
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.rdo3_CheckedChanged);
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(169, 486);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(34, 32);
            this.btnExport_Excel.TabIndex = 1125;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            // 
            // Group_Search
            // 
            this.Group_Search.CanvasColor = System.Drawing.SystemColors.Control;
            this.Group_Search.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.Group_Search.Controls.Add(this.rdoMohasebe_TarafHesab);
            this.Group_Search.Controls.Add(this.rdoNo_Mohasebe_TarafHesab);
            this.Group_Search.Controls.Add(this.rdoAll_TarafHesab);
            this.Group_Search.Location = new System.Drawing.Point(12, 93);
            this.Group_Search.Name = "Group_Search";
            this.Group_Search.Size = new System.Drawing.Size(831, 97);
            // 
            // 
            // 
            this.Group_Search.Style.BackColorGradientAngle = 90;
            this.Group_Search.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Search.Style.BorderBottomWidth = 1;
            this.Group_Search.Style.BorderColor = System.Drawing.Color.Maroon;
            this.Group_Search.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.Group_Search.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Search.Style.BorderLeftWidth = 1;
            this.Group_Search.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Search.Style.BorderRightWidth = 1;
            this.Group_Search.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Search.Style.BorderTopWidth = 1;
            this.Group_Search.Style.CornerDiameter = 4;
            this.Group_Search.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.Group_Search.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.Group_Search.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.Group_Search.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.Group_Search.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.Group_Search.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Search.TabIndex = 1126;
            this.Group_Search.Text = "نمایش پرسنل";
            // 
            // rdoMohasebe_TarafHesab
            // 
            this.rdoMohasebe_TarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMohasebe_TarafHesab.AutoSize = true;
            this.rdoMohasebe_TarafHesab.Location = new System.Drawing.Point(119, 53);
            this.rdoMohasebe_TarafHesab.Name = "rdoMohasebe_TarafHesab";
            this.rdoMohasebe_TarafHesab.Size = new System.Drawing.Size(693, 18);
            this.rdoMohasebe_TarafHesab.TabIndex = 2;
            this.rdoMohasebe_TarafHesab.Text = "نمایش همه پرسنل دارای کارکرد برای ماه انتخاب شده جهت محاسبه حقوق (پرسنل هایی که" +
    " محاسبه حقوق شان انجام شده است)";
            this.rdoMohasebe_TarafHesab.UseVisualStyleBackColor = true;
            this.rdoMohasebe_TarafHesab.CheckedChanged += new System.EventHandler(this.rdoMohasebe_TarafHesab_CheckedChanged);
            // 
            // rdoNo_Mohasebe_TarafHesab
            // 
            this.rdoNo_Mohasebe_TarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoNo_Mohasebe_TarafHesab.AutoSize = true;
            this.rdoNo_Mohasebe_TarafHesab.Checked = true;
            this.rdoNo_Mohasebe_TarafHesab.Location = new System.Drawing.Point(115, 5);
            this.rdoNo_Mohasebe_TarafHesab.Name = "rdoNo_Mohasebe_TarafHesab";
            this.rdoNo_Mohasebe_TarafHesab.Size = new System.Drawing.Size(697, 18);
            this.rdoNo_Mohasebe_TarafHesab.TabIndex = 1;
            this.rdoNo_Mohasebe_TarafHesab.TabStop = true;
            this.rdoNo_Mohasebe_TarafHesab.Text = "نمایش همه پرسنل دارای کارکرد برای ماه انتخاب شده جهت محاسبه حقوق (پرسنل هایی که" +
    " محاسبه حقوق شان انجام نشده است)";
            this.rdoNo_Mohasebe_TarafHesab.UseVisualStyleBackColor = true;
            this.rdoNo_Mohasebe_TarafHesab.CheckedChanged += new System.EventHandler(this.rdoNo_Mohasebe_TarafHesab_CheckedChanged);
            // 
            // rdoAll_TarafHesab
            // 
            this.rdoAll_TarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAll_TarafHesab.AutoSize = true;
            this.rdoAll_TarafHesab.Location = new System.Drawing.Point(408, 29);
            this.rdoAll_TarafHesab.Name = "rdoAll_TarafHesab";
            this.rdoAll_TarafHesab.Size = new System.Drawing.Size(404, 18);
            this.rdoAll_TarafHesab.TabIndex = 0;
            this.rdoAll_TarafHesab.Text = "نمایش همه پرسنل دارای کارکرد برای ماه انتخاب شده جهت محاسبه حقوق";
            this.rdoAll_TarafHesab.UseVisualStyleBackColor = true;
            this.rdoAll_TarafHesab.CheckedChanged += new System.EventHandler(this.rdoAll_TarafHesab_CheckedChanged);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToResizeRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_TarafHesab,
            this.Name_TarafHesab,
            this.Ksr_Mos,
            this.Select_TarafHesab,
            this.ID_tbl_TarafHesab,
            this.ID_tbl_Aglm_Moh_Hog});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(12, 212);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(831, 270);
            this.dg.TabIndex = 1184;
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 50;
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرسنل";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab.Width = 120;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام و نام خانوادگی";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 350;
            // 
            // Ksr_Mos
            // 
            this.Ksr_Mos.DataPropertyName = "Ksr_Mos";
            this.Ksr_Mos.HeaderText = "کسر مساعده";
            this.Ksr_Mos.Name = "Ksr_Mos";
            this.Ksr_Mos.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Ksr_Mos.Width = 110;
            // 
            // Select_TarafHesab
            // 
            this.Select_TarafHesab.DataPropertyName = "Select_TarafHesab";
            this.Select_TarafHesab.HeaderText = "انتخاب پرسنل جهت محاسبه حقوق";
            this.Select_TarafHesab.Name = "Select_TarafHesab";
            this.Select_TarafHesab.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Select_TarafHesab.Width = 190;
            // 
            // ID_tbl_TarafHesab
            // 
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی جدول طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab.Visible = false;
            // 
            // ID_tbl_Aglm_Moh_Hog
            // 
            this.ID_tbl_Aglm_Moh_Hog.DataPropertyName = "ID_tbl_Aglm_Moh_Hog";
            this.ID_tbl_Aglm_Moh_Hog.HeaderText = "آیدی اقلام محاسبه حقوقو";
            this.ID_tbl_Aglm_Moh_Hog.Name = "ID_tbl_Aglm_Moh_Hog";
            this.ID_tbl_Aglm_Moh_Hog.Visible = false;
            // 
            // txtN_Moh
            // 
            this.txtN_Moh.Location = new System.Drawing.Point(12, 59);
            this.txtN_Moh.MaxLength = 300;
            this.txtN_Moh.Name = "txtN_Moh";
            this.txtN_Moh.ReadOnly = true;
            this.txtN_Moh.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtN_Moh.Cyvivan_TexBoxs_IsDigit = false;
            this.txtN_Moh.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtN_Moh.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtN_Moh.Size = new System.Drawing.Size(111, 22);
            this.txtN_Moh.TabIndex = 1193;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(123, 63);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(48, 14);
            this.label36.TabIndex = 1194;
            this.label36.Text = "شماره :";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Red;
            this.label37.Location = new System.Drawing.Point(169, 63);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(14, 14);
            this.label37.TabIndex = 1195;
            this.label37.Text = "*";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(159, 28);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(13, 13);
            this.label28.TabIndex = 1192;
            this.label28.Text = "*";
            // 
            // txtDt
            // 
            this.txtDt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtDt.ForeColor = System.Drawing.Color.Black;
            this.txtDt.Location = new System.Drawing.Point(12, 24);
            this.txtDt.Mask = "####/##/##";
            this.txtDt.Name = "txtDt";
            this.txtDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt.Size = new System.Drawing.Size(111, 22);
            this.txtDt.TabIndex = 1190;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label15.Location = new System.Drawing.Point(124, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 14);
            this.label15.TabIndex = 1191;
            this.label15.Text = "تاریخ :";
            // 
            // btnView_Sanad
            // 
            this.btnView_Sanad.Enabled = false;
            this.btnView_Sanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnView_Sanad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnView_Sanad.Image = ((System.Drawing.Image)(resources.GetObject("btnView_Sanad.Image")));
            this.btnView_Sanad.Location = new System.Drawing.Point(369, 529);
            this.btnView_Sanad.Name = "btnView_Sanad";
            this.btnView_Sanad.Size = new System.Drawing.Size(153, 30);
            this.btnView_Sanad.TabIndex = 1202;
            this.btnView_Sanad.Text = "مشاهده سند (F7)";
            this.btnView_Sanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnView_Sanad.UseVisualStyleBackColor = true;
            this.btnView_Sanad.Click += new System.EventHandler(this.btnView_Sanad_Click);
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(210, 489);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(153, 30);
            this.btnPeyvast.TabIndex = 1197;
            this.btnPeyvast.Text = "پیوست (F8)";
            this.btnPeyvast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPeyvast.UseVisualStyleBackColor = true;
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(210, 529);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(153, 30);
            this.btnBack.TabIndex = 1200;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnMohasebe
            // 
            this.btnMohasebe.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnMohasebe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMohasebe.Image = ((System.Drawing.Image)(resources.GetObject("btnMohasebe.Image")));
            this.btnMohasebe.Location = new System.Drawing.Point(690, 489);
            this.btnMohasebe.Name = "btnMohasebe";
            this.btnMohasebe.Size = new System.Drawing.Size(153, 30);
            this.btnMohasebe.TabIndex = 1196;
            this.btnMohasebe.Text = "محاسبه حقوق  (Ctrl+S)";
            this.btnMohasebe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMohasebe.UseVisualStyleBackColor = true;
            this.btnMohasebe.Click += new System.EventHandler(this.btnMohasebe_Click);
            // 
            // btnDel_Sanad
            // 
            this.btnDel_Sanad.Enabled = false;
            this.btnDel_Sanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel_Sanad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel_Sanad.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Sanad.Image")));
            this.btnDel_Sanad.Location = new System.Drawing.Point(528, 529);
            this.btnDel_Sanad.Name = "btnDel_Sanad";
            this.btnDel_Sanad.Size = new System.Drawing.Size(156, 30);
            this.btnDel_Sanad.TabIndex = 1198;
            this.btnDel_Sanad.Text = "حذف سند حقوق (F4)";
            this.btnDel_Sanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel_Sanad.UseVisualStyleBackColor = true;
            this.btnDel_Sanad.Click += new System.EventHandler(this.btnDel_Sanad_Click);
            // 
            // btnDel_Mohasebe
            // 
            this.btnDel_Mohasebe.Enabled = false;
            this.btnDel_Mohasebe.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel_Mohasebe.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel_Mohasebe.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Mohasebe.Image")));
            this.btnDel_Mohasebe.Location = new System.Drawing.Point(690, 529);
            this.btnDel_Mohasebe.Name = "btnDel_Mohasebe";
            this.btnDel_Mohasebe.Size = new System.Drawing.Size(153, 30);
            this.btnDel_Mohasebe.TabIndex = 1203;
            this.btnDel_Mohasebe.Text = "حذف محاسبه (Ctrl+D)";
            this.btnDel_Mohasebe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel_Mohasebe.UseVisualStyleBackColor = true;
            this.btnDel_Mohasebe.Click += new System.EventHandler(this.btnDel_Mohasebe_Click);
            // 
            // btnSabt_Sanad
            // 
            this.btnSabt_Sanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSabt_Sanad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSabt_Sanad.Image = ((System.Drawing.Image)(resources.GetObject("btnSabt_Sanad.Image")));
            this.btnSabt_Sanad.Location = new System.Drawing.Point(369, 489);
            this.btnSabt_Sanad.Name = "btnSabt_Sanad";
            this.btnSabt_Sanad.Size = new System.Drawing.Size(315, 30);
            this.btnSabt_Sanad.TabIndex = 1204;
            this.btnSabt_Sanad.Text = "ثبت سند حقوق  (F3)";
            this.btnSabt_Sanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSabt_Sanad.UseVisualStyleBackColor = true;
            this.btnSabt_Sanad.Click += new System.EventHandler(this.btnSabt_Sanad_Click);
            // 
            // chkKsr_Mos
            // 
            this.chkKsr_Mos.AutoSize = true;
            this.chkKsr_Mos.BackColor = System.Drawing.Color.Black;
            this.chkKsr_Mos.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.chkKsr_Mos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.chkKsr_Mos.Location = new System.Drawing.Point(260, 196);
            this.chkKsr_Mos.Name = "chkKsr_Mos";
            this.chkKsr_Mos.Size = new System.Drawing.Size(15, 14);
            this.chkKsr_Mos.TabIndex = 1205;
            this.chkKsr_Mos.UseVisualStyleBackColor = false;
            this.chkKsr_Mos.CheckedChanged += new System.EventHandler(this.chkKsr_Mos_CheckedChanged);
            // 
            // chkSelect_TarafHesab
            // 
            this.chkSelect_TarafHesab.AutoSize = true;
            this.chkSelect_TarafHesab.BackColor = System.Drawing.Color.Black;
            this.chkSelect_TarafHesab.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.chkSelect_TarafHesab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.chkSelect_TarafHesab.Location = new System.Drawing.Point(111, 196);
            this.chkSelect_TarafHesab.Name = "chkSelect_TarafHesab";
            this.chkSelect_TarafHesab.Size = new System.Drawing.Size(15, 14);
            this.chkSelect_TarafHesab.TabIndex = 1207;
            this.chkSelect_TarafHesab.UseVisualStyleBackColor = false;
            this.chkSelect_TarafHesab.CheckedChanged += new System.EventHandler(this.chkSelect_TarafHesab_CheckedChanged);
            // 
            // frmMohasebe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 566);
            this.Controls.Add(this.chkSelect_TarafHesab);
            this.Controls.Add(this.chkKsr_Mos);
            this.Controls.Add(this.btnSabt_Sanad);
            this.Controls.Add(this.btnDel_Mohasebe);
            this.Controls.Add(this.btnView_Sanad);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnMohasebe);
            this.Controls.Add(this.btnDel_Sanad);
            this.Controls.Add(this.txtN_Moh);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.Group_Search);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.Group_Mah);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMohasebe";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "محاسبه حقوق";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMohasebe_FormClosing);
            this.Load += new System.EventHandler(this.frmMohasebe_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMohasebe_KeyDown);
            this.Group_Mah.ResumeLayout(false);
            this.Group_Mah.PerformLayout();
            this.Group_Search.ResumeLayout(false);
            this.Group_Search.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
