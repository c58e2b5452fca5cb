using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;

using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
using ClassLayer;
using DataLayer;

namespace EvlaLix.Settings
{
        public partial class frmSettings : Form
    {
        /// <summary>
        /// Service account grids hide their headers, so the maroon labels above serve as column
        /// titles.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // label82
            // 
            this.label82.TabIndex = 159;
            this.label82.Text = "چاپ پیش فرض برای فاکتورهای فروش / پیش فاکتور فروش :";
            // 
            // chkPrint_Farei
            // 
            this.chkPrint_Farei.AutoSize = true;
            this.chkPrint_Farei.Location = new System.Drawing.Point(26, 40);
            this.chkPrint_Farei.Name = "chkPrint_Farei";
            this.chkPrint_Farei.Size = new System.Drawing.Size(237, 18);
            this.chkPrint_Farei.TabIndex = 157;
            this.chkPrint_Farei.Text = "چاپ دو واحدی در فاکتورها و گزارشات انبار";
            this.chkPrint_Farei.UseVisualStyleBackColor = true;
            // 
            // chkEdit_Prints
            // 
            this.chkEdit_Prints.AutoSize = true;
            this.chkEdit_Prints.Location = new System.Drawing.Point(123, 64);
            this.chkEdit_Prints.Name = "chkEdit_Prints";
            this.chkEdit_Prints.Size = new System.Drawing.Size(140, 18);
            this.chkEdit_Prints.TabIndex = 155;
            this.chkEdit_Prints.Text = "امکان ویرایش گزارشات";
            this.chkEdit_Prints.UseVisualStyleBackColor = true;
            this.chkEdit_Prints.Visible = false;
            // 
            // chkPrint_Ostan_Tarafhesab
            // 
            this.chkPrint_Ostan_Tarafhesab.AutoSize = true;
            this.chkPrint_Ostan_Tarafhesab.Location = new System.Drawing.Point(357, 145);
            this.chkPrint_Ostan_Tarafhesab.Name = "chkPrint_Ostan_Tarafhesab";
            this.chkPrint_Ostan_Tarafhesab.Size = new System.Drawing.Size(455, 18);
            this.chkPrint_Ostan_Tarafhesab.TabIndex = 154;
            this.chkPrint_Ostan_Tarafhesab.Text = "چاپ نام استان و شهرستان تعیین شده در قسمت اصلی برای طرفحساب در فاکتور ها";
            this.chkPrint_Ostan_Tarafhesab.UseVisualStyleBackColor = true;
            // 
            // txtPrind_Desc1_Factor
            // 
            this.txtPrind_Desc1_Factor.Location = new System.Drawing.Point(26, 282);
            this.txtPrind_Desc1_Factor.Name = "txtPrind_Desc1_Factor";
            this.txtPrind_Desc1_Factor.Size = new System.Drawing.Size(506, 114);
            this.txtPrind_Desc1_Factor.TabIndex = 153;
            this.txtPrind_Desc1_Factor.Text = "";
            // 
            // chkPrind_Desc1_Factor
            // 
            this.chkPrind_Desc1_Factor.AutoSize = true;
            this.chkPrind_Desc1_Factor.ForeColor = System.Drawing.Color.Black;
            this.chkPrind_Desc1_Factor.Location = new System.Drawing.Point(533, 280);
            this.chkPrind_Desc1_Factor.Name = "chkPrind_Desc1_Factor";
            this.chkPrind_Desc1_Factor.Size = new System.Drawing.Size(279, 18);
            this.chkPrind_Desc1_Factor.TabIndex = 152;
            this.chkPrind_Desc1_Factor.Text = "چاپ توضیحات(1) در زیر فاکتورهای فروش و ضایعات";
            this.chkPrind_Desc1_Factor.UseVisualStyleBackColor = true;
            // 
            // chkPrint_Asnad_BeTartib_Bedon_Fasele
            // 
            this.chkPrint_Asnad_BeTartib_Bedon_Fasele.AutoSize = true;
            this.chkPrint_Asnad_BeTartib_Bedon_Fasele.Location = new System.Drawing.Point(348, 203);
            this.chkPrint_Asnad_BeTartib_Bedon_Fasele.Name = "chkPrint_Asnad_BeTartib_Bedon_Fasele";
            this.chkPrint_Asnad_BeTartib_Bedon_Fasele.Size = new System.Drawing.Size(464, 18);
            this.chkPrint_Asnad_BeTartib_Bedon_Fasele.TabIndex = 10;
            this.chkPrint_Asnad_BeTartib_Bedon_Fasele.Text = "چاپ اسناد حسابداری به ترتیب و بدون فاصله بهنگام گرفتن چاپ از منوی گزارشات اصلی";
            this.chkPrint_Asnad_BeTartib_Bedon_Fasele.UseVisualStyleBackColor = true;
            // 
            // chkPrint_Majzi
            // 
            this.chkPrint_Majzi.AutoSize = true;
            this.chkPrint_Majzi.Location = new System.Drawing.Point(521, 242);
            this.chkPrint_Majzi.Name = "chkPrint_Majzi";
            this.chkPrint_Majzi.Size = new System.Drawing.Size(291, 18);
            this.chkPrint_Majzi.TabIndex = 9;
            this.chkPrint_Majzi.Text = "چاپ آدرس شبکه های مجازی شرکت در زیر فاکتور ها";
            this.chkPrint_Majzi.UseVisualStyleBackColor = true;
            // 
            // chkPrint_NumberPage
            // 
            this.chkPrint_NumberPage.AutoSize = true;
            this.chkPrint_NumberPage.Location = new System.Drawing.Point(544, 64);
            this.chkPrint_NumberPage.Name = "chkPrint_NumberPage";
            this.chkPrint_NumberPage.Size = new System.Drawing.Size(268, 18);
            this.chkPrint_NumberPage.TabIndex = 8;
            this.chkPrint_NumberPage.Text = "چاپ شماره صفحه در گزارشات و تمامی چاپ ها";
            this.chkPrint_NumberPage.UseVisualStyleBackColor = true;
            // 
            // chkPrint_Atf_Sanad
            // 
            this.chkPrint_Atf_Sanad.AutoSize = true;
            this.chkPrint_Atf_Sanad.Location = new System.Drawing.Point(578, 179);
            this.chkPrint_Atf_Sanad.Name = "chkPrint_Atf_Sanad";
            this.chkPrint_Atf_Sanad.Size = new System.Drawing.Size(234, 18);
            this.chkPrint_Atf_Sanad.TabIndex = 7;
            this.chkPrint_Atf_Sanad.Text = "چاپ عطف سند در چاپ اسناد حسابداری";
            this.chkPrint_Atf_Sanad.UseVisualStyleBackColor = true;
            // 
            // chkPrint_Befor_Mande_Tarafhesab
            // 
            this.chkPrint_Befor_Mande_Tarafhesab.AutoSize = true;
            this.chkPrint_Befor_Mande_Tarafhesab.Location = new System.Drawing.Point(644, 122);
            this.chkPrint_Befor_Mande_Tarafhesab.Name = "chkPrint_Befor_Mande_Tarafhesab";
            this.chkPrint_Befor_Mande_Tarafhesab.Size = new System.Drawing.Size(168, 18);
            this.chkPrint_Befor_Mande_Tarafhesab.TabIndex = 6;
            this.chkPrint_Befor_Mande_Tarafhesab.Text = "چاپ مانده قبلی طرفحساب ";
            this.chkPrint_Befor_Mande_Tarafhesab.UseVisualStyleBackColor = true;
            // 
            // chkPrint_All_Mande_Tarafhesab
            // 
            this.chkPrint_All_Mande_Tarafhesab.AutoSize = true;
            this.chkPrint_All_Mande_Tarafhesab.Location = new System.Drawing.Point(594, 99);
            this.chkPrint_All_Mande_Tarafhesab.Name = "chkPrint_All_Mande_Tarafhesab";
            this.chkPrint_All_Mande_Tarafhesab.Size = new System.Drawing.Size(218, 18);
            this.chkPrint_All_Mande_Tarafhesab.TabIndex = 5;
            this.chkPrint_All_Mande_Tarafhesab.Text = "چاپ مانده طرفحساب کلی طرفحساب";
            this.chkPrint_All_Mande_Tarafhesab.UseVisualStyleBackColor = true;
            // 
            // chkPrint_Date
            // 
            this.chkPrint_Date.AutoSize = true;
            this.chkPrint_Date.Location = new System.Drawing.Point(552, 40);
            this.chkPrint_Date.Name = "chkPrint_Date";
            this.chkPrint_Date.Size = new System.Drawing.Size(260, 18);
            this.chkPrint_Date.TabIndex = 4;
            this.chkPrint_Date.Text = "چاپ تاریخ گزارش در گزارشات و تمامی چاپ ها";
            this.chkPrint_Date.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(249)))));
            this.tabPage6.Controls.Add(this.dgPorsBzy_Khedmat);
            this.tabPage6.Controls.Add(this.label81);
            this.tabPage6.Controls.Add(this.label76);
            this.tabPage6.Controls.Add(this.label77);
            this.tabPage6.Controls.Add(this.label78);
            this.tabPage6.Controls.Add(this.label79);
            this.tabPage6.Controls.Add(this.dgBargasht_Khedmat);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.dgPorsMojry_Khedmat);
            this.tabPage6.Controls.Add(this.label23);
            this.tabPage6.Controls.Add(this.dgTakhfif_Khedmat);
            this.tabPage6.Controls.Add(this.label21);
            this.tabPage6.Controls.Add(this.dgAvarez_Khedmat);
            this.tabPage6.Controls.Add(this.label17);
            this.tabPage6.Controls.Add(this.dgMalyat_Khedmat);
            this.tabPage6.Controls.Add(this.label15);
            this.tabPage6.Controls.Add(this.chkSbt_Snd_Pors_Khed);
            this.tabPage6.Controls.Add(this.dgDarAmad_Khedmat);
            this.tabPage6.Controls.Add(this.chkTld_Cd_Khed);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Location = new System.Drawing.Point(4, 27);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(944, 513);
            this.tabPage6.TabIndex = 11;
            this.tabPage6.Text = "   خدمات   ";
            // 
            // dgPorsBzy_Khedmat
            // 
            this.dgPorsBzy_Khedmat.AllowUserToAddRows = false;
            this.dgPorsBzy_Khedmat.AllowUserToResizeRows = false;
            this.dgPorsBzy_Khedmat.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgPorsBzy_Khedmat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgPorsBzy_Khedmat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPorsBzy_Khedmat.ColumnHeadersVisible = false;
            this.dgPorsBzy_Khedmat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Hesab_PorsBzy_Khed,
            this.Nam_Moen_Hesab_PorsBzy_Khed,
            this.Cd_Tafsl_Hesab_PorsBzy_Khed,
            this.Nam_Tafsl_Hesab_PorsBzy_Khed,
            this.Name_tbl_Hesab_PorsBzy_Khed,
            this.ID_tbl_Hesab_PorsBzy_Khed});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPorsBzy_Khedmat.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgPorsBzy_Khedmat.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgPorsBzy_Khedmat.Location = new System.Drawing.Point(3, 181);
            this.dgPorsBzy_Khedmat.MultiSelect = false;
            this.dgPorsBzy_Khedmat.Name = "dgPorsBzy_Khedmat";
            this.dgPorsBzy_Khedmat.RowHeadersVisible = false;
            this.dgPorsBzy_Khedmat.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgPorsBzy_Khedmat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgPorsBzy_Khedmat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgPorsBzy_Khedmat.Size = new System.Drawing.Size(720, 22);
            this.dgPorsBzy_Khedmat.StandardTab = true;
            this.dgPorsBzy_Khedmat.TabIndex = 1170;
            this.dgPorsBzy_Khedmat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPorsBzy_Khedmat_CellDoubleClick);
            this.dgPorsBzy_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgPorsBzy_Khedmat_KeyDown);
            // 
            // Cd_Moen_Hesab_PorsBzy_Khed
            // 
            this.Cd_Moen_Hesab_PorsBzy_Khed.DataPropertyName = "Cd_Moen_Hesab_PorsBzy_Khed";
            this.Cd_Moen_Hesab_PorsBzy_Khed.HeaderText = "کد معین";
            this.Cd_Moen_Hesab_PorsBzy_Khed.Name = "Cd_Moen_Hesab_PorsBzy_Khed";
            this.Cd_Moen_Hesab_PorsBzy_Khed.ReadOnly = true;
            this.Cd_Moen_Hesab_PorsBzy_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Hesab_PorsBzy_Khed
            // 
            this.Nam_Moen_Hesab_PorsBzy_Khed.DataPropertyName = "Nam_Moen_Hesab_PorsBzy_Khed";
            this.Nam_Moen_Hesab_PorsBzy_Khed.HeaderText = "نام معین";
            this.Nam_Moen_Hesab_PorsBzy_Khed.Name = "Nam_Moen_Hesab_PorsBzy_Khed";
            this.Nam_Moen_Hesab_PorsBzy_Khed.ReadOnly = true;
            this.Nam_Moen_Hesab_PorsBzy_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Hesab_PorsBzy_Khed.Width = 223;
            // 
            // Cd_Tafsl_Hesab_PorsBzy_Khed
            // 
            this.Cd_Tafsl_Hesab_PorsBzy_Khed.DataPropertyName = "Cd_Tafsl_Hesab_PorsBzy_Khed";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Hesab_PorsBzy_Khed.DefaultCellStyle = dataGridViewCellStyle1;
            this.Cd_Tafsl_Hesab_PorsBzy_Khed.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Hesab_PorsBzy_Khed.Name = "Cd_Tafsl_Hesab_PorsBzy_Khed";
            this.Cd_Tafsl_Hesab_PorsBzy_Khed.ReadOnly = true;
            this.Cd_Tafsl_Hesab_PorsBzy_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Hesab_PorsBzy_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Hesab_PorsBzy_Khed.Width = 120;
            // 
            // Nam_Tafsl_Hesab_PorsBzy_Khed
            // 
            this.Nam_Tafsl_Hesab_PorsBzy_Khed.DataPropertyName = "Nam_Tafsl_Hesab_PorsBzy_Khed";
            this.Nam_Tafsl_Hesab_PorsBzy_Khed.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Hesab_PorsBzy_Khed.Name = "Nam_Tafsl_Hesab_PorsBzy_Khed";
            this.Nam_Tafsl_Hesab_PorsBzy_Khed.ReadOnly = true;
            this.Nam_Tafsl_Hesab_PorsBzy_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Hesab_PorsBzy_Khed.Width = 292;
            // 
            // Name_tbl_Hesab_PorsBzy_Khed
            // 
            this.Name_tbl_Hesab_PorsBzy_Khed.DataPropertyName = "Name_tbl_Hesab_PorsBzy_Khed";
            this.Name_tbl_Hesab_PorsBzy_Khed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_PorsBzy_Khed.Name = "Name_tbl_Hesab_PorsBzy_Khed";
            this.Name_tbl_Hesab_PorsBzy_Khed.Visible = false;
            // 
            // ID_tbl_Hesab_PorsBzy_Khed
            // 
            this.ID_tbl_Hesab_PorsBzy_Khed.DataPropertyName = "ID_tbl_Hesab_PorsBzy_Khed";
            this.ID_tbl_Hesab_PorsBzy_Khed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_PorsBzy_Khed.Name = "ID_tbl_Hesab_PorsBzy_Khed";
            this.ID_tbl_Hesab_PorsBzy_Khed.Visible = false;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.ForeColor = System.Drawing.Color.Black;
            this.label81.Location = new System.Drawing.Point(725, 184);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(225, 14);
            this.label81.TabIndex = 1169;
            this.label81.Text = " حساب پورسانت بازاریاب فاکتور های خدمت";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.ForeColor = System.Drawing.Color.Maroon;
            this.label76.Location = new System.Drawing.Point(108, 24);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(56, 14);
            this.label76.TabIndex = 1168;
            this.label76.Text = "نام تفصیل";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.ForeColor = System.Drawing.Color.Maroon;
            this.label77.Location = new System.Drawing.Point(315, 24);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(55, 14);
            this.label77.TabIndex = 1167;
            this.label77.Text = "کد تفصیل";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.ForeColor = System.Drawing.Color.Maroon;
            this.label78.Location = new System.Drawing.Point(486, 24);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(50, 14);
            this.label78.TabIndex = 1166;
            this.label78.Text = "نام معین";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.ForeColor = System.Drawing.Color.Maroon;
            this.label79.Location = new System.Drawing.Point(645, 24);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(49, 14);
            this.label79.TabIndex = 1165;
            this.label79.Text = "کد معین";
            // 
            // dgBargasht_Khedmat
            // 
            this.dgBargasht_Khedmat.AllowUserToAddRows = false;
            this.dgBargasht_Khedmat.AllowUserToResizeRows = false;
            this.dgBargasht_Khedmat.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgBargasht_Khedmat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgBargasht_Khedmat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBargasht_Khedmat.ColumnHeadersVisible = false;
            this.dgBargasht_Khedmat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Hesab_Bargasht_Khed,
            this.Nam_Moen_Hesab_Bargasht_Khed,
            this.Cd_Tafsl_Hesab_Bargasht_Khed,
            this.Nam_Tafsl_Hesab_Bargasht_Khed,
            this.Name_tbl_Hesab_Bargasht_Khed,
            this.ID_tbl_Hesab_Bargasht_Khed});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgBargasht_Khedmat.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgBargasht_Khedmat.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgBargasht_Khedmat.Location = new System.Drawing.Point(3, 209);
            this.dgBargasht_Khedmat.MultiSelect = false;
            this.dgBargasht_Khedmat.Name = "dgBargasht_Khedmat";
            this.dgBargasht_Khedmat.RowHeadersVisible = false;
            this.dgBargasht_Khedmat.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgBargasht_Khedmat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBargasht_Khedmat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgBargasht_Khedmat.Size = new System.Drawing.Size(720, 22);
            this.dgBargasht_Khedmat.StandardTab = true;
            this.dgBargasht_Khedmat.TabIndex = 1138;
            this.dgBargasht_Khedmat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgBargasht_Khedmat_CellDoubleClick);
            this.dgBargasht_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgBargasht_Khedmat_KeyDown);
            // 
            // Cd_Moen_Hesab_Bargasht_Khed
            // 
            this.Cd_Moen_Hesab_Bargasht_Khed.DataPropertyName = "Cd_Moen_Hesab_Bargasht_Khed";
            this.Cd_Moen_Hesab_Bargasht_Khed.HeaderText = "کد معین";
            this.Cd_Moen_Hesab_Bargasht_Khed.Name = "Cd_Moen_Hesab_Bargasht_Khed";
            this.Cd_Moen_Hesab_Bargasht_Khed.ReadOnly = true;
            this.Cd_Moen_Hesab_Bargasht_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Hesab_Bargasht_Khed
            // 
            this.Nam_Moen_Hesab_Bargasht_Khed.DataPropertyName = "Nam_Moen_Hesab_Bargasht_Khed";
            this.Nam_Moen_Hesab_Bargasht_Khed.HeaderText = "نام معین";
            this.Nam_Moen_Hesab_Bargasht_Khed.Name = "Nam_Moen_Hesab_Bargasht_Khed";
            this.Nam_Moen_Hesab_Bargasht_Khed.ReadOnly = true;
            this.Nam_Moen_Hesab_Bargasht_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Hesab_Bargasht_Khed.Width = 223;
            // 
            // Cd_Tafsl_Hesab_Bargasht_Khed
            // 
            this.Cd_Tafsl_Hesab_Bargasht_Khed.DataPropertyName = "Cd_Tafsl_Hesab_Bargasht_Khed";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Hesab_Bargasht_Khed.DefaultCellStyle = dataGridViewCellStyle3;
            this.Cd_Tafsl_Hesab_Bargasht_Khed.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Hesab_Bargasht_Khed.Name = "Cd_Tafsl_Hesab_Bargasht_Khed";
            this.Cd_Tafsl_Hesab_Bargasht_Khed.ReadOnly = true;
            this.Cd_Tafsl_Hesab_Bargasht_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Hesab_Bargasht_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Hesab_Bargasht_Khed.Width = 120;
            // 
            // Nam_Tafsl_Hesab_Bargasht_Khed
            // 
            this.Nam_Tafsl_Hesab_Bargasht_Khed.DataPropertyName = "Nam_Tafsl_Hesab_Bargasht_Khed";
            this.Nam_Tafsl_Hesab_Bargasht_Khed.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Hesab_Bargasht_Khed.Name = "Nam_Tafsl_Hesab_Bargasht_Khed";
            this.Nam_Tafsl_Hesab_Bargasht_Khed.ReadOnly = true;
            this.Nam_Tafsl_Hesab_Bargasht_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Hesab_Bargasht_Khed.Width = 292;
            // 
            // Name_tbl_Hesab_Bargasht_Khed
            // 
            this.Name_tbl_Hesab_Bargasht_Khed.DataPropertyName = "Name_tbl_Hesab_Bargasht_Khed";
            this.Name_tbl_Hesab_Bargasht_Khed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Bargasht_Khed.Name = "Name_tbl_Hesab_Bargasht_Khed";
            this.Name_tbl_Hesab_Bargasht_Khed.Visible = false;
            // 
            // ID_tbl_Hesab_Bargasht_Khed
            // 
            this.ID_tbl_Hesab_Bargasht_Khed.DataPropertyName = "ID_tbl_Hesab_Bargasht_Khed";
            this.ID_tbl_Hesab_Bargasht_Khed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Bargasht_Khed.Name = "ID_tbl_Hesab_Bargasht_Khed";
            this.ID_tbl_Hesab_Bargasht_Khed.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(725, 212);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(193, 14);
            this.label12.TabIndex = 1137;
            this.label12.Text = " حساب برگشت از فاکتور های خدمت";
            // 
            // dgPorsMojry_Khedmat
            // 
            this.dgPorsMojry_Khedmat.AllowUserToAddRows = false;
            this.dgPorsMojry_Khedmat.AllowUserToResizeRows = false;
            this.dgPorsMojry_Khedmat.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgPorsMojry_Khedmat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgPorsMojry_Khedmat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPorsMojry_Khedmat.ColumnHeadersVisible = false;
            this.dgPorsMojry_Khedmat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Hesab_PorsMoj_Khed,
            this.Nam_Moen_Hesab_PorsMoj_Khed,
            this.Cd_Tafsl_Hesab_PorsMoj_Khed,
            this.Nam_Tafsl_Hesab_PorsMoj_Khed,
            this.Name_tbl_Hesab_PorsMoj_Khed,
            this.ID_tbl_Hesab_PorsMoj_Khed});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPorsMojry_Khedmat.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgPorsMojry_Khedmat.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgPorsMojry_Khedmat.Location = new System.Drawing.Point(3, 153);
            this.dgPorsMojry_Khedmat.MultiSelect = false;
            this.dgPorsMojry_Khedmat.Name = "dgPorsMojry_Khedmat";
            this.dgPorsMojry_Khedmat.RowHeadersVisible = false;
            this.dgPorsMojry_Khedmat.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgPorsMojry_Khedmat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgPorsMojry_Khedmat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgPorsMojry_Khedmat.Size = new System.Drawing.Size(720, 22);
            this.dgPorsMojry_Khedmat.StandardTab = true;
            this.dgPorsMojry_Khedmat.TabIndex = 1136;
            this.dgPorsMojry_Khedmat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPorsMojry_Khedmat_CellDoubleClick);
            this.dgPorsMojry_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgPorsMojry_Khedmat_KeyDown);
            // 
            // Cd_Moen_Hesab_PorsMoj_Khed
            // 
            this.Cd_Moen_Hesab_PorsMoj_Khed.DataPropertyName = "Cd_Moen_Hesab_PorsMoj_Khed";
            this.Cd_Moen_Hesab_PorsMoj_Khed.HeaderText = "کد معین";
            this.Cd_Moen_Hesab_PorsMoj_Khed.Name = "Cd_Moen_Hesab_PorsMoj_Khed";
            this.Cd_Moen_Hesab_PorsMoj_Khed.ReadOnly = true;
            this.Cd_Moen_Hesab_PorsMoj_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Hesab_PorsMoj_Khed
            // 
            this.Nam_Moen_Hesab_PorsMoj_Khed.DataPropertyName = "Nam_Moen_Hesab_PorsMoj_Khed";
            this.Nam_Moen_Hesab_PorsMoj_Khed.HeaderText = "نام معین";
            this.Nam_Moen_Hesab_PorsMoj_Khed.Name = "Nam_Moen_Hesab_PorsMoj_Khed";
            this.Nam_Moen_Hesab_PorsMoj_Khed.ReadOnly = true;
            this.Nam_Moen_Hesab_PorsMoj_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Hesab_PorsMoj_Khed.Width = 223;
            // 
            // Cd_Tafsl_Hesab_PorsMoj_Khed
            // 
            this.Cd_Tafsl_Hesab_PorsMoj_Khed.DataPropertyName = "Cd_Tafsl_Hesab_PorsMoj_Khed";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Hesab_PorsMoj_Khed.DefaultCellStyle = dataGridViewCellStyle5;
            this.Cd_Tafsl_Hesab_PorsMoj_Khed.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Hesab_PorsMoj_Khed.Name = "Cd_Tafsl_Hesab_PorsMoj_Khed";
            this.Cd_Tafsl_Hesab_PorsMoj_Khed.ReadOnly = true;
            this.Cd_Tafsl_Hesab_PorsMoj_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Hesab_PorsMoj_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Hesab_PorsMoj_Khed.Width = 120;
            // 
            // Nam_Tafsl_Hesab_PorsMoj_Khed
            // 
            this.Nam_Tafsl_Hesab_PorsMoj_Khed.DataPropertyName = "Nam_Tafsl_Hesab_PorsMoj_Khed";
            this.Nam_Tafsl_Hesab_PorsMoj_Khed.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Hesab_PorsMoj_Khed.Name = "Nam_Tafsl_Hesab_PorsMoj_Khed";
            this.Nam_Tafsl_Hesab_PorsMoj_Khed.ReadOnly = true;
            this.Nam_Tafsl_Hesab_PorsMoj_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Hesab_PorsMoj_Khed.Width = 292;
            // 
            // Name_tbl_Hesab_PorsMoj_Khed
            // 
            this.Name_tbl_Hesab_PorsMoj_Khed.DataPropertyName = "Name_tbl_Hesab_PorsMoj_Khed";
            this.Name_tbl_Hesab_PorsMoj_Khed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_PorsMoj_Khed.Name = "Name_tbl_Hesab_PorsMoj_Khed";
            this.Name_tbl_Hesab_PorsMoj_Khed.Visible = false;
            // 
            // ID_tbl_Hesab_PorsMoj_Khed
            // 
            this.ID_tbl_Hesab_PorsMoj_Khed.DataPropertyName = "ID_tbl_Hesab_PorsMoj_Khed";
            this.ID_tbl_Hesab_PorsMoj_Khed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_PorsMoj_Khed.Name = "ID_tbl_Hesab_PorsMoj_Khed";
            this.ID_tbl_Hesab_PorsMoj_Khed.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(725, 156);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(219, 14);
            this.label23.TabIndex = 1134;
            this.label23.Text = " حساب پورسانت مجری فاکتور های خدمت";
            // 
            // dgTakhfif_Khedmat
            // 
            this.dgTakhfif_Khedmat.AllowUserToAddRows = false;
            this.dgTakhfif_Khedmat.AllowUserToResizeRows = false;
            this.dgTakhfif_Khedmat.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgTakhfif_Khedmat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgTakhfif_Khedmat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTakhfif_Khedmat.ColumnHeadersVisible = false;
            this.dgTakhfif_Khedmat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Hesab_Tkhf_Khed,
            this.Nam_Moen_Hesab_Tkhf_Khed,
            this.Cd_Tafsl_Hesab_Tkhf_Khed,
            this.Nam_Tafsl_Hesab_Tkhf_Khed,
            this.Name_tbl_Hesab_Tkhf_Khed,
            this.ID_tbl_Hesab_Tkhf_Khed});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgTakhfif_Khedmat.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgTakhfif_Khedmat.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgTakhfif_Khedmat.Location = new System.Drawing.Point(3, 125);
            this.dgTakhfif_Khedmat.MultiSelect = false;
            this.dgTakhfif_Khedmat.Name = "dgTakhfif_Khedmat";
            this.dgTakhfif_Khedmat.RowHeadersVisible = false;
            this.dgTakhfif_Khedmat.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgTakhfif_Khedmat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgTakhfif_Khedmat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgTakhfif_Khedmat.Size = new System.Drawing.Size(720, 22);
            this.dgTakhfif_Khedmat.StandardTab = true;
            this.dgTakhfif_Khedmat.TabIndex = 1133;
            this.dgTakhfif_Khedmat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgTakhfif_Khedmat_CellDoubleClick);
            this.dgTakhfif_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgTakhfif_Khedmat_KeyDown);
            // 
            // Cd_Moen_Hesab_Tkhf_Khed
            // 
            this.Cd_Moen_Hesab_Tkhf_Khed.DataPropertyName = "Cd_Moen_Hesab_Tkhf_Khed";
            this.Cd_Moen_Hesab_Tkhf_Khed.HeaderText = "کد معین";
            this.Cd_Moen_Hesab_Tkhf_Khed.Name = "Cd_Moen_Hesab_Tkhf_Khed";
            this.Cd_Moen_Hesab_Tkhf_Khed.ReadOnly = true;
            this.Cd_Moen_Hesab_Tkhf_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Hesab_Tkhf_Khed
            // 
            this.Nam_Moen_Hesab_Tkhf_Khed.DataPropertyName = "Nam_Moen_Hesab_Tkhf_Khed";
            this.Nam_Moen_Hesab_Tkhf_Khed.HeaderText = "نام معین";
            this.Nam_Moen_Hesab_Tkhf_Khed.Name = "Nam_Moen_Hesab_Tkhf_Khed";
            this.Nam_Moen_Hesab_Tkhf_Khed.ReadOnly = true;
            this.Nam_Moen_Hesab_Tkhf_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Hesab_Tkhf_Khed.Width = 223;
            // 
            // Cd_Tafsl_Hesab_Tkhf_Khed
            // 
            this.Cd_Tafsl_Hesab_Tkhf_Khed.DataPropertyName = "Cd_Tafsl_Hesab_Tkhf_Khed";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Hesab_Tkhf_Khed.DefaultCellStyle = dataGridViewCellStyle7;
            this.Cd_Tafsl_Hesab_Tkhf_Khed.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Hesab_Tkhf_Khed.Name = "Cd_Tafsl_Hesab_Tkhf_Khed";
            this.Cd_Tafsl_Hesab_Tkhf_Khed.ReadOnly = true;
            this.Cd_Tafsl_Hesab_Tkhf_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Hesab_Tkhf_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Hesab_Tkhf_Khed.Width = 120;
            // 
            // Nam_Tafsl_Hesab_Tkhf_Khed
            // 
            this.Nam_Tafsl_Hesab_Tkhf_Khed.DataPropertyName = "Nam_Tafsl_Hesab_Tkhf_Khed";
            this.Nam_Tafsl_Hesab_Tkhf_Khed.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Hesab_Tkhf_Khed.Name = "Nam_Tafsl_Hesab_Tkhf_Khed";
            this.Nam_Tafsl_Hesab_Tkhf_Khed.ReadOnly = true;
            this.Nam_Tafsl_Hesab_Tkhf_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Hesab_Tkhf_Khed.Width = 292;
            // 
            // Name_tbl_Hesab_Tkhf_Khed
            // 
            this.Name_tbl_Hesab_Tkhf_Khed.DataPropertyName = "Name_tbl_Hesab_Tkhf_Khed";
            this.Name_tbl_Hesab_Tkhf_Khed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Tkhf_Khed.Name = "Name_tbl_Hesab_Tkhf_Khed";
            this.Name_tbl_Hesab_Tkhf_Khed.Visible = false;
            // 
            // ID_tbl_Hesab_Tkhf_Khed
            // 
            this.ID_tbl_Hesab_Tkhf_Khed.DataPropertyName = "ID_tbl_Hesab_Tkhf_Khed";
            this.ID_tbl_Hesab_Tkhf_Khed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Tkhf_Khed.Name = "ID_tbl_Hesab_Tkhf_Khed";
            this.ID_tbl_Hesab_Tkhf_Khed.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(725, 128);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(185, 14);
            this.label21.TabIndex = 1131;
            this.label21.Text = " حساب تخفیفات فاکتور های خدمت";
            // 
            // dgAvarez_Khedmat
            // 
            this.dgAvarez_Khedmat.AllowUserToAddRows = false;
            this.dgAvarez_Khedmat.AllowUserToResizeRows = false;
            this.dgAvarez_Khedmat.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgAvarez_Khedmat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgAvarez_Khedmat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAvarez_Khedmat.ColumnHeadersVisible = false;
            this.dgAvarez_Khedmat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Hesab_Av_Khed,
            this.Nam_Moen_Hesab_Av_Khed,
            this.Cd_Tafsl_Hesab_Av_Khed,
            this.Nam_Tafsl_Hesab_Av_Khed,
            this.Name_tbl_Hesab_Av_Khed,
            this.ID_tbl_Hesab_Av_Khed});
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAvarez_Khedmat.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgAvarez_Khedmat.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgAvarez_Khedmat.Location = new System.Drawing.Point(3, 97);
            this.dgAvarez_Khedmat.MultiSelect = false;
            this.dgAvarez_Khedmat.Name = "dgAvarez_Khedmat";
            this.dgAvarez_Khedmat.RowHeadersVisible = false;
            this.dgAvarez_Khedmat.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgAvarez_Khedmat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgAvarez_Khedmat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgAvarez_Khedmat.Size = new System.Drawing.Size(720, 22);
            this.dgAvarez_Khedmat.StandardTab = true;
            this.dgAvarez_Khedmat.TabIndex = 1130;
            this.dgAvarez_Khedmat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgAvarez_Khedmat_CellDoubleClick);
            this.dgAvarez_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgAvarez_Khedmat_KeyDown);
            // 
            // Cd_Moen_Hesab_Av_Khed
            // 
            this.Cd_Moen_Hesab_Av_Khed.DataPropertyName = "Cd_Moen_Hesab_Av_Khed";
            this.Cd_Moen_Hesab_Av_Khed.HeaderText = "کد معین";
            this.Cd_Moen_Hesab_Av_Khed.Name = "Cd_Moen_Hesab_Av_Khed";
            this.Cd_Moen_Hesab_Av_Khed.ReadOnly = true;
            this.Cd_Moen_Hesab_Av_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Hesab_Av_Khed
            // 
            this.Nam_Moen_Hesab_Av_Khed.DataPropertyName = "Nam_Moen_Hesab_Av_Khed";
            this.Nam_Moen_Hesab_Av_Khed.HeaderText = "نام معین";
            this.Nam_Moen_Hesab_Av_Khed.Name = "Nam_Moen_Hesab_Av_Khed";
            this.Nam_Moen_Hesab_Av_Khed.ReadOnly = true;
            this.Nam_Moen_Hesab_Av_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Hesab_Av_Khed.Width = 223;
            // 
            // Cd_Tafsl_Hesab_Av_Khed
            // 
            this.Cd_Tafsl_Hesab_Av_Khed.DataPropertyName = "Cd_Tafsl_Hesab_Av_Khed";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Hesab_Av_Khed.DefaultCellStyle = dataGridViewCellStyle9;
            this.Cd_Tafsl_Hesab_Av_Khed.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Hesab_Av_Khed.Name = "Cd_Tafsl_Hesab_Av_Khed";
            this.Cd_Tafsl_Hesab_Av_Khed.ReadOnly = true;
            this.Cd_Tafsl_Hesab_Av_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Hesab_Av_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Hesab_Av_Khed.Width = 120;
            // 
            // Nam_Tafsl_Hesab_Av_Khed
            // 
            this.Nam_Tafsl_Hesab_Av_Khed.DataPropertyName = "Nam_Tafsl_Hesab_Av_Khed";
            this.Nam_Tafsl_Hesab_Av_Khed.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Hesab_Av_Khed.Name = "Nam_Tafsl_Hesab_Av_Khed";
            this.Nam_Tafsl_Hesab_Av_Khed.ReadOnly = true;
            this.Nam_Tafsl_Hesab_Av_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Hesab_Av_Khed.Width = 292;
            // 
            // Name_tbl_Hesab_Av_Khed
            // 
            this.Name_tbl_Hesab_Av_Khed.DataPropertyName = "Name_tbl_Hesab_Av_Khed";
            this.Name_tbl_Hesab_Av_Khed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Av_Khed.Name = "Name_tbl_Hesab_Av_Khed";
            this.Name_tbl_Hesab_Av_Khed.Visible = false;
            // 
            // ID_tbl_Hesab_Av_Khed
            // 
            this.ID_tbl_Hesab_Av_Khed.DataPropertyName = "ID_tbl_Hesab_Av_Khed";
            this.ID_tbl_Hesab_Av_Khed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Av_Khed.Name = "ID_tbl_Hesab_Av_Khed";
            this.ID_tbl_Hesab_Av_Khed.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(725, 100);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(177, 14);
            this.label17.TabIndex = 1128;
            this.label17.Text = " حساب عوارض فاکتور های خدمت";
            // 
            // dgMalyat_Khedmat
            // 
            this.dgMalyat_Khedmat.AllowUserToAddRows = false;
            this.dgMalyat_Khedmat.AllowUserToResizeRows = false;
            this.dgMalyat_Khedmat.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgMalyat_Khedmat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgMalyat_Khedmat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMalyat_Khedmat.ColumnHeadersVisible = false;
            this.dgMalyat_Khedmat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Hesab_Mal_Khed,
            this.Nam_Moen_Hesab_Mal_Khed,
            this.Cd_Tafsl_Hesab_Mal_Khed,
            this.Nam_Tafsl_Hesab_Mal_Khed,
            this.Name_tbl_Hesab_Mal_Khed,
            this.ID_tbl_Hesab_Mal_Khed});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMalyat_Khedmat.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgMalyat_Khedmat.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMalyat_Khedmat.Location = new System.Drawing.Point(3, 69);
            this.dgMalyat_Khedmat.MultiSelect = false;
            this.dgMalyat_Khedmat.Name = "dgMalyat_Khedmat";
            this.dgMalyat_Khedmat.RowHeadersVisible = false;
            this.dgMalyat_Khedmat.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMalyat_Khedmat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgMalyat_Khedmat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMalyat_Khedmat.Size = new System.Drawing.Size(720, 22);
            this.dgMalyat_Khedmat.StandardTab = true;
            this.dgMalyat_Khedmat.TabIndex = 1127;
            this.dgMalyat_Khedmat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMalyat_Khedmat_CellDoubleClick);
            this.dgMalyat_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgMalyat_Khedmat_KeyDown);
            // 
            // Cd_Moen_Hesab_Mal_Khed
            // 
            this.Cd_Moen_Hesab_Mal_Khed.DataPropertyName = "Cd_Moen_Hesab_Mal_Khed\r\n";
            this.Cd_Moen_Hesab_Mal_Khed.HeaderText = "کد معین";
            this.Cd_Moen_Hesab_Mal_Khed.Name = "Cd_Moen_Hesab_Mal_Khed";
            this.Cd_Moen_Hesab_Mal_Khed.ReadOnly = true;
            this.Cd_Moen_Hesab_Mal_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Hesab_Mal_Khed
            // 
            this.Nam_Moen_Hesab_Mal_Khed.DataPropertyName = "Nam_Moen_Hesab_Mal_Khed\r\n";
            this.Nam_Moen_Hesab_Mal_Khed.HeaderText = "نام معین";
            this.Nam_Moen_Hesab_Mal_Khed.Name = "Nam_Moen_Hesab_Mal_Khed";
            this.Nam_Moen_Hesab_Mal_Khed.ReadOnly = true;
            this.Nam_Moen_Hesab_Mal_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Hesab_Mal_Khed.Width = 223;
            // 
            // Cd_Tafsl_Hesab_Mal_Khed
            // 
            this.Cd_Tafsl_Hesab_Mal_Khed.DataPropertyName = "Cd_Tafsl_Hesab_Mal_Khed";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Hesab_Mal_Khed.DefaultCellStyle = dataGridViewCellStyle11;
            this.Cd_Tafsl_Hesab_Mal_Khed.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Hesab_Mal_Khed.Name = "Cd_Tafsl_Hesab_Mal_Khed";
            this.Cd_Tafsl_Hesab_Mal_Khed.ReadOnly = true;
            this.Cd_Tafsl_Hesab_Mal_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Hesab_Mal_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Hesab_Mal_Khed.Width = 120;
            // 
            // Nam_Tafsl_Hesab_Mal_Khed
            // 
            this.Nam_Tafsl_Hesab_Mal_Khed.DataPropertyName = "Nam_Tafsl_Hesab_Mal_Khed";
            this.Nam_Tafsl_Hesab_Mal_Khed.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Hesab_Mal_Khed.Name = "Nam_Tafsl_Hesab_Mal_Khed";
            this.Nam_Tafsl_Hesab_Mal_Khed.ReadOnly = true;
            this.Nam_Tafsl_Hesab_Mal_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Hesab_Mal_Khed.Width = 292;
            // 
            // Name_tbl_Hesab_Mal_Khed
            // 
            this.Name_tbl_Hesab_Mal_Khed.DataPropertyName = "Name_tbl_Hesab_Mal_Khed";
            this.Name_tbl_Hesab_Mal_Khed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_Mal_Khed.Name = "Name_tbl_Hesab_Mal_Khed";
            this.Name_tbl_Hesab_Mal_Khed.Visible = false;
            // 
            // ID_tbl_Hesab_Mal_Khed
            // 
            this.ID_tbl_Hesab_Mal_Khed.DataPropertyName = "ID_tbl_Hesab_Mal_Khed";
            this.ID_tbl_Hesab_Mal_Khed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_Mal_Khed.Name = "ID_tbl_Hesab_Mal_Khed";
            this.ID_tbl_Hesab_Mal_Khed.Visible = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(725, 72);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(175, 14);
            this.label15.TabIndex = 1125;
            this.label15.Text = " حساب مالیات فاکتور های خدمت";
            // 
            // chkSbt_Snd_Pors_Khed
            // 
            this.chkSbt_Snd_Pors_Khed.AutoSize = true;
            this.chkSbt_Snd_Pors_Khed.ForeColor = System.Drawing.Color.Black;
            this.chkSbt_Snd_Pors_Khed.Location = new System.Drawing.Point(681, 277);
            this.chkSbt_Snd_Pors_Khed.Name = "chkSbt_Snd_Pors_Khed";
            this.chkSbt_Snd_Pors_Khed.Size = new System.Drawing.Size(211, 18);
            this.chkSbt_Snd_Pors_Khed.TabIndex = 1124;
            this.chkSbt_Snd_Pors_Khed.Text = "ثبت سند برای پورسانت مجری خدمت";
            this.chkSbt_Snd_Pors_Khed.UseVisualStyleBackColor = true;
            // 
            // dgDarAmad_Khedmat
            // 
            this.dgDarAmad_Khedmat.AllowUserToAddRows = false;
            this.dgDarAmad_Khedmat.AllowUserToResizeRows = false;
            this.dgDarAmad_Khedmat.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgDarAmad_Khedmat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgDarAmad_Khedmat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDarAmad_Khedmat.ColumnHeadersVisible = false;
            this.dgDarAmad_Khedmat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Hesab_DrAmad_Khed,
            this.Nam_Moen_Hesab_DrAmad_Khed,
            this.Cd_Tafsl_Hesab_DrAmad_Khed,
            this.Nam_Tafsl_Hesab_DrAmad_Khed,
            this.Name_tbl_Hesab_DrAmad_Khed,
            this.ID_tbl_Hesab_DrAmad_Khed});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgDarAmad_Khedmat.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgDarAmad_Khedmat.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgDarAmad_Khedmat.Location = new System.Drawing.Point(3, 41);
            this.dgDarAmad_Khedmat.MultiSelect = false;
            this.dgDarAmad_Khedmat.Name = "dgDarAmad_Khedmat";
            this.dgDarAmad_Khedmat.RowHeadersVisible = false;
            this.dgDarAmad_Khedmat.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgDarAmad_Khedmat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgDarAmad_Khedmat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgDarAmad_Khedmat.Size = new System.Drawing.Size(720, 22);
            this.dgDarAmad_Khedmat.StandardTab = true;
            this.dgDarAmad_Khedmat.TabIndex = 1123;
            this.dgDarAmad_Khedmat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDarAmad_Khedmat_CellDoubleClick);
            this.dgDarAmad_Khedmat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgDarAmad_Khedmat_KeyDown);
            // 
            // Cd_Moen_Hesab_DrAmad_Khed
            // 
            this.Cd_Moen_Hesab_DrAmad_Khed.DataPropertyName = "Cd_Moen_Hesab_DrAmad_Khed";
            this.Cd_Moen_Hesab_DrAmad_Khed.HeaderText = "کد معین";
            this.Cd_Moen_Hesab_DrAmad_Khed.Name = "Cd_Moen_Hesab_DrAmad_Khed";
            this.Cd_Moen_Hesab_DrAmad_Khed.ReadOnly = true;
            this.Cd_Moen_Hesab_DrAmad_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Nam_Moen_Hesab_DrAmad_Khed
            // 
            this.Nam_Moen_Hesab_DrAmad_Khed.DataPropertyName = "Nam_Moen_Hesab_DrAmad_Khed";
            this.Nam_Moen_Hesab_DrAmad_Khed.HeaderText = "نام معین";
            this.Nam_Moen_Hesab_DrAmad_Khed.Name = "Nam_Moen_Hesab_DrAmad_Khed";
            this.Nam_Moen_Hesab_DrAmad_Khed.ReadOnly = true;
            this.Nam_Moen_Hesab_DrAmad_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Moen_Hesab_DrAmad_Khed.Width = 223;
            // 
            // Cd_Tafsl_Hesab_DrAmad_Khed
            // 
            this.Cd_Tafsl_Hesab_DrAmad_Khed.DataPropertyName = "Cd_Tafsl_Hesab_DrAmad_Khed";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cd_Tafsl_Hesab_DrAmad_Khed.DefaultCellStyle = dataGridViewCellStyle13;
            this.Cd_Tafsl_Hesab_DrAmad_Khed.HeaderText = "کد تفصیل";
            this.Cd_Tafsl_Hesab_DrAmad_Khed.Name = "Cd_Tafsl_Hesab_DrAmad_Khed";
            this.Cd_Tafsl_Hesab_DrAmad_Khed.ReadOnly = true;
            this.Cd_Tafsl_Hesab_DrAmad_Khed.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Cd_Tafsl_Hesab_DrAmad_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cd_Tafsl_Hesab_DrAmad_Khed.Width = 120;
            // 
            // Nam_Tafsl_Hesab_DrAmad_Khed
            // 
            this.Nam_Tafsl_Hesab_DrAmad_Khed.DataPropertyName = "Nam_Tafsl_Hesab_DrAmad_Khed";
            this.Nam_Tafsl_Hesab_DrAmad_Khed.HeaderText = "نام تفصیل";
            this.Nam_Tafsl_Hesab_DrAmad_Khed.Name = "Nam_Tafsl_Hesab_DrAmad_Khed";
            this.Nam_Tafsl_Hesab_DrAmad_Khed.ReadOnly = true;
            this.Nam_Tafsl_Hesab_DrAmad_Khed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_Tafsl_Hesab_DrAmad_Khed.Width = 290;
            // 
            // Name_tbl_Hesab_DrAmad_Khed
            // 
            this.Name_tbl_Hesab_DrAmad_Khed.DataPropertyName = "Name_tbl_Hesab_DrAmad_Khed";
            this.Name_tbl_Hesab_DrAmad_Khed.HeaderText = "نام جدول پایگاه داده تفصیل انتخاب شده";
            this.Name_tbl_Hesab_DrAmad_Khed.Name = "Name_tbl_Hesab_DrAmad_Khed";
            this.Name_tbl_Hesab_DrAmad_Khed.Visible = false;
            // 
            // ID_tbl_Hesab_DrAmad_Khed
            // 
            this.ID_tbl_Hesab_DrAmad_Khed.DataPropertyName = "ID_tbl_Hesab_DrAmad_Khed";
            this.ID_tbl_Hesab_DrAmad_Khed.HeaderText = "آی دی جدول پایگاه داده تفصیل انتخاب شده";
            this.ID_tbl_Hesab_DrAmad_Khed.Name = "ID_tbl_Hesab_DrAmad_Khed";
            this.ID_tbl_Hesab_DrAmad_Khed.Visible = false;
            // 
            // chkTld_Cd_Khed
            // 
            this.chkTld_Cd_Khed.AutoSize = true;
            this.chkTld_Cd_Khed.ForeColor = System.Drawing.Color.Black;
            this.chkTld_Cd_Khed.Location = new System.Drawing.Point(645, 246);
            this.chkTld_Cd_Khed.Name = "chkTld_Cd_Khed";
            this.chkTld_Cd_Khed.Size = new System.Drawing.Size(247, 18);
            this.chkTld_Cd_Khed.TabIndex = 433;
            this.chkTld_Cd_Khed.Text = "تولید کد اتوماتیک برای خدمت توسط سیستم";
            this.chkTld_Cd_Khed.UseVisualStyleBackColor = true;
        }

    }
}
