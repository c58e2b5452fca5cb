using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public class frmDisk_Bime : Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisk_Bime));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.txtN = new DorlaRex.Cyvivan_TexBoxs();
            this.label1 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbMahaleKhedmat = new System.Windows.Forms.ComboBox();
            this.chkEzf = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath_File_BK = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.cmbBime = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.chkMashaghel = new System.Windows.Forms.CheckBox();
            this.txtDc = new DorlaRex.Cyvivan_TexBoxs();
            this.label4 = new System.Windows.Forms.Label();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selectt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CodeMelli_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_MshSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_MshSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karkard_K_Rz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MblgHog_P_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MblgHog_P_Mh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_ListBim_Mazaya = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_ListBim_Mazaya1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_ListBim_Mazaya2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Sahm_Bimeshode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Bime_Darman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnShow_Persenel = new System.Windows.Forms.Button();
            this.btnSelect_Path = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.chkSelectt = new System.Windows.Forms.CheckBox();
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.menuStrip2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            //
            // menuStrip2
            //
            this.menuStrip2.AutoSize = false;
            this.menuStrip2.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint,
            this.toolStripComboBox2,
            this.toolStripMenuItem9});
            this.menuStrip2.Location = new System.Drawing.Point(535, 509);
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.Size = new System.Drawing.Size(49, 39);
            this.menuStrip2.TabIndex = 1240;
            this.menuStrip2.Text = "menuStrip2";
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
            this.mnuPrint.Size = new System.Drawing.Size(43, 42);
            //
            // p1
            //
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(211, 22);
            this.p1.Text = "چاپ نامه دیسکت بیمه";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            //
            // p2
            //
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(211, 22);
            this.p2.Text = "چاپ لیست ریز بیمه";
            this.p2.Click += new System.EventHandler(this.p2_Click);
            //
            // toolStripComboBox2
            //
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 35);
            this.toolStripComboBox2.Visible = false;
            //
            // toolStripMenuItem9
            //
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(12, 35);
            //
            // txtN
            //
            this.txtN.Location = new System.Drawing.Point(502, 98);
            this.txtN.MaxLength = 12;
            this.txtN.Name = "txtN";
            this.txtN.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtN.Cyvivan_TexBoxs_IsDigit = true;
            this.txtN.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtN.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtN.Size = new System.Drawing.Size(236, 22);
            this.txtN.TabIndex = 1151;
            this.txtN.Text = "0";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(740, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 14);
            this.label1.TabIndex = 1150;
            this.label1.Text = "شماره لیست :";
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(823, 102);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 1149;
            this.label28.Text = "*";
            //
            // groupPanel1
            //
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.groupPanel1.Controls.Add(this.rdo12);
            this.groupPanel1.Controls.Add(this.rdo11);
            this.groupPanel1.Controls.Add(this.rdo10);
            this.groupPanel1.Controls.Add(this.rdo1);
            this.groupPanel1.Controls.Add(this.rdo8);
            this.groupPanel1.Controls.Add(this.rdo4);
            this.groupPanel1.Controls.Add(this.rdo9);
            this.groupPanel1.Controls.Add(this.rdo2);
            this.groupPanel1.Controls.Add(this.rdo5);
            this.groupPanel1.Controls.Add(this.rdo6);
            this.groupPanel1.Controls.Add(this.rdo7);
            this.groupPanel1.Controls.Add(this.rdo3);
            this.groupPanel1.Location = new System.Drawing.Point(12, 12);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(821, 75);
            // 
            // 
            // 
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
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 1148;
            this.groupPanel1.Text = "ماه";
            //
            // rdo12
            //
            this.rdo12.AutoSize = true;
            this.rdo12.Location = new System.Drawing.Point(39, 27);
            this.rdo12.Name = "rdo12";
            this.rdo12.Size = new System.Drawing.Size(57, 18);
            this.rdo12.TabIndex = 11;
            this.rdo12.Text = "اسفند";
            this.rdo12.UseVisualStyleBackColor = true;
            this.rdo12.CheckedChanged += new System.EventHandler(this.rdo12_CheckedChanged);
            //
            // rdo11
            //
            this.rdo11.AutoSize = true;
            this.rdo11.Location = new System.Drawing.Point(164, 27);
            this.rdo11.Name = "rdo11";
            this.rdo11.Size = new System.Drawing.Size(51, 18);
            this.rdo11.TabIndex = 10;
            this.rdo11.Text = "بهمن";
            this.rdo11.UseVisualStyleBackColor = true;
            this.rdo11.CheckedChanged += new System.EventHandler(this.rdo11_CheckedChanged);
            //
            // rdo10
            //
            this.rdo10.AutoSize = true;
            this.rdo10.Location = new System.Drawing.Point(289, 27);
            this.rdo10.Name = "rdo10";
            this.rdo10.Size = new System.Drawing.Size(41, 18);
            this.rdo10.TabIndex = 9;
            this.rdo10.Text = "دی";
            this.rdo10.UseVisualStyleBackColor = true;
            this.rdo10.CheckedChanged += new System.EventHandler(this.rdo10_CheckedChanged);
            //
            // rdo1
            //
            this.rdo1.AutoSize = true;
            this.rdo1.Checked = true;
            this.rdo1.Location = new System.Drawing.Point(733, 3);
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
            this.rdo8.Location = new System.Drawing.Point(633, 27);
            this.rdo8.Name = "rdo8";
            this.rdo8.Size = new System.Drawing.Size(43, 18);
            this.rdo8.TabIndex = 7;
            this.rdo8.Text = "آبان";
            this.rdo8.UseVisualStyleBackColor = true;
            this.rdo8.CheckedChanged += new System.EventHandler(this.rdo8_CheckedChanged);
            //
            // rdo4
            //
            this.rdo4.AutoSize = true;
            this.rdo4.Location = new System.Drawing.Point(293, 3);
            this.rdo4.Name = "rdo4";
            this.rdo4.Size = new System.Drawing.Size(37, 18);
            this.rdo4.TabIndex = 3;
            this.rdo4.Text = "تیر";
            this.rdo4.UseVisualStyleBackColor = true;
            this.rdo4.CheckedChanged += new System.EventHandler(this.rdo4_CheckedChanged);
            //
            // rdo9
            //
            this.rdo9.AutoSize = true;
            this.rdo9.Location = new System.Drawing.Point(498, 27);
            this.rdo9.Name = "rdo9";
            this.rdo9.Size = new System.Drawing.Size(38, 18);
            this.rdo9.TabIndex = 8;
            this.rdo9.Text = "آذر";
            this.rdo9.UseVisualStyleBackColor = true;
            this.rdo9.CheckedChanged += new System.EventHandler(this.rdo9_CheckedChanged);
            //
            // rdo2
            //
            this.rdo2.AutoSize = true;
            this.rdo2.Location = new System.Drawing.Point(600, 3);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(76, 18);
            this.rdo2.TabIndex = 1;
            this.rdo2.Text = "اردیبهشت";
            this.rdo2.UseVisualStyleBackColor = true;
            this.rdo2.CheckedChanged += new System.EventHandler(this.rdo2_CheckedChanged);
            //
            // rdo5
            //
            this.rdo5.AutoSize = true;
            this.rdo5.Location = new System.Drawing.Point(164, 3);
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
            this.rdo6.Location = new System.Drawing.Point(35, 3);
            this.rdo6.Name = "rdo6";
            this.rdo6.Size = new System.Drawing.Size(61, 18);
            this.rdo6.TabIndex = 5;
            this.rdo6.Text = "شهریور";
            this.rdo6.UseVisualStyleBackColor = true;
            this.rdo6.CheckedChanged += new System.EventHandler(this.rdo6_CheckedChanged);
            //
            // rdo7
            //
            this.rdo7.AutoSize = true;
            this.rdo7.Location = new System.Drawing.Point(752, 27);
            this.rdo7.Name = "rdo7";
            this.rdo7.Size = new System.Drawing.Size(43, 18);
            this.rdo7.TabIndex = 6;
            this.rdo7.Text = "مهر";
            this.rdo7.UseVisualStyleBackColor = true;
            this.rdo7.CheckedChanged += new System.EventHandler(this.rdo7_CheckedChanged);
            //
            // rdo3
            //
            this.rdo3.AutoSize = true;
            this.rdo3.Location = new System.Drawing.Point(483, 3);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(53, 18);
            this.rdo3.TabIndex = 2;
            this.rdo3.Text = "خرداد";
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.rdo3_CheckedChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(739, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 14);
            this.label2.TabIndex = 1153;
            this.label2.Text = "محل خدمت :";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(812, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 14);
            this.label3.TabIndex = 1152;
            this.label3.Text = "*";
            //
            // cmbMahaleKhedmat
            //
            this.cmbMahaleKhedmat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMahaleKhedmat.FormattingEnabled = true;
            this.cmbMahaleKhedmat.Location = new System.Drawing.Point(502, 134);
            this.cmbMahaleKhedmat.Name = "cmbMahaleKhedmat";
            this.cmbMahaleKhedmat.Size = new System.Drawing.Size(236, 22);
            this.cmbMahaleKhedmat.TabIndex = 1154;
            //
            // chkEzf
            //
            this.chkEzf.AutoSize = true;
            this.chkEzf.Location = new System.Drawing.Point(133, 166);
            this.chkEzf.Name = "chkEzf";
            this.chkEzf.Size = new System.Drawing.Size(256, 18);
            this.chkEzf.TabIndex = 1157;
            this.chkEzf.Text = "نمایش اضافه کاری غیر مشمول در لیست بیمه";
            this.chkEzf.UseVisualStyleBackColor = true;
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(819, 492);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 1161;
            this.label5.Text = "*";
            //
            // txtPath
            //
            this.txtPath.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtPath.Location = new System.Drawing.Point(39, 489);
            this.txtPath.MaxLength = 500;
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPath.Size = new System.Drawing.Size(739, 20);
            this.txtPath.TabIndex = 1158;
            //
            // lblPath_File_BK
            //
            this.lblPath_File_BK.AutoSize = true;
            this.lblPath_File_BK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblPath_File_BK.Location = new System.Drawing.Point(780, 493);
            this.lblPath_File_BK.Name = "lblPath_File_BK";
            this.lblPath_File_BK.Size = new System.Drawing.Size(41, 13);
            this.lblPath_File_BK.TabIndex = 1160;
            this.lblPath_File_BK.Text = "مسیر :";
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(443, 139);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(13, 13);
            this.label27.TabIndex = 1164;
            this.label27.Text = "*";
            //
            // cmbBime
            //
            this.cmbBime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBime.FormattingEnabled = true;
            this.cmbBime.Location = new System.Drawing.Point(12, 135);
            this.cmbBime.Name = "cmbBime";
            this.cmbBime.Size = new System.Drawing.Size(377, 22);
            this.cmbBime.TabIndex = 1163;
            //
            // label37
            //
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label37.Location = new System.Drawing.Point(391, 139);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(52, 13);
            this.label37.TabIndex = 1162;
            this.label37.Text = "نوع بیمه :";
            //
            // chkMashaghel
            //
            this.chkMashaghel.AutoSize = true;
            this.chkMashaghel.Location = new System.Drawing.Point(126, 195);
            this.chkMashaghel.Name = "chkMashaghel";
            this.chkMashaghel.Size = new System.Drawing.Size(263, 18);
            this.chkMashaghel.TabIndex = 1165;
            this.chkMashaghel.Text = "درج اطلاعات مشاغل سخت و زیان آور در لیست";
            this.chkMashaghel.UseVisualStyleBackColor = true;
            //
            // txtDc
            //
            this.txtDc.Location = new System.Drawing.Point(12, 98);
            this.txtDc.MaxLength = 100;
            this.txtDc.Name = "txtDc";
            this.txtDc.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDc.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDc.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDc.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtDc.Size = new System.Drawing.Size(377, 22);
            this.txtDc.TabIndex = 1166;
            this.txtDc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDc_KeyDown);
            this.txtDc.Leave += new System.EventHandler(this.txtDc_Leave);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(391, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 14);
            this.label4.TabIndex = 1167;
            this.label4.Text = "شرح :";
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
            this.Selectt,
            this.Code_TarafHesab,
            this.Name_TarafHesab,
            this.CodeMelli_TarafHesab,
            this.Nam_MshSzman,
            this.Cod_MshSzman,
            this.Karkard_K_Rz,
            this.MblgHog_P_Roz,
            this.MblgHog_P_Mh,
            this.Mbg_ListBim_Mazaya,
            this.Mbg_ListBim_Mazaya1,
            this.Mbg_ListBim_Mazaya2,
            this.Mbg_Sahm_Bimeshode,
            this.Mbg_Bime_Darman,
            this.ID_tbl_TarafHesab});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(12, 222);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(821, 262);
            this.dg.TabIndex = 1168;
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            //
            // clmRadif
            //
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 40;
            //
            // Selectt
            //
            this.Selectt.DataPropertyName = "Selectt";
            this.Selectt.HeaderText = "انتخاب";
            this.Selectt.Name = "Selectt";
            this.Selectt.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Selectt.Width = 40;
            //
            // Code_TarafHesab
            //
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرسنل";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab.Width = 75;
            //
            // Name_TarafHesab
            //
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام و نام خانوادگی";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 140;
            //
            // CodeMelli_TarafHesab
            //
            this.CodeMelli_TarafHesab.DataPropertyName = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab.HeaderText = "کد ملی\r\n";
            this.CodeMelli_TarafHesab.Name = "CodeMelli_TarafHesab";
            this.CodeMelli_TarafHesab.ReadOnly = true;
            this.CodeMelli_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CodeMelli_TarafHesab.Width = 80;
            //
            // Nam_MshSzman
            //
            this.Nam_MshSzman.DataPropertyName = "Nam_MshSzman";
            this.Nam_MshSzman.HeaderText = "نام شغل";
            this.Nam_MshSzman.Name = "Nam_MshSzman";
            this.Nam_MshSzman.ReadOnly = true;
            this.Nam_MshSzman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Nam_MshSzman.Width = 90;
            //
            // Cod_MshSzman
            //
            this.Cod_MshSzman.DataPropertyName = "Cod_MshSzman";
            this.Cod_MshSzman.HeaderText = "کد شغلی\r\n";
            this.Cod_MshSzman.Name = "Cod_MshSzman";
            this.Cod_MshSzman.ReadOnly = true;
            this.Cod_MshSzman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cod_MshSzman.Width = 80;
            //
            // Karkard_K_Rz
            //
            this.Karkard_K_Rz.DataPropertyName = "Karkard_K_Rz";
            this.Karkard_K_Rz.HeaderText = "تعداد روزهای کارکرد\r\n";
            this.Karkard_K_Rz.Name = "Karkard_K_Rz";
            this.Karkard_K_Rz.ReadOnly = true;
            this.Karkard_K_Rz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // MblgHog_P_Roz
            //
            this.MblgHog_P_Roz.DataPropertyName = "MblgHog_P_Roz";
            this.MblgHog_P_Roz.HeaderText = "دستمزد روزانه\r\n";
            this.MblgHog_P_Roz.Name = "MblgHog_P_Roz";
            this.MblgHog_P_Roz.ReadOnly = true;
            this.MblgHog_P_Roz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // MblgHog_P_Mh
            //
            this.MblgHog_P_Mh.DataPropertyName = "MblgHog_P_Mh";
            this.MblgHog_P_Mh.HeaderText = "دستمزد ماهانه\r\n";
            this.MblgHog_P_Mh.MaxInputLength = 21;
            this.MblgHog_P_Mh.Name = "MblgHog_P_Mh";
            this.MblgHog_P_Mh.ReadOnly = true;
            this.MblgHog_P_Mh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Mbg_ListBim_Mazaya
            //
            this.Mbg_ListBim_Mazaya.DataPropertyName = "Mbg_ListBim_Mazaya";
            this.Mbg_ListBim_Mazaya.HeaderText = "مزایای ماهانه\r\n";
            this.Mbg_ListBim_Mazaya.Name = "Mbg_ListBim_Mazaya";
            this.Mbg_ListBim_Mazaya.ReadOnly = true;
            this.Mbg_ListBim_Mazaya.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Mbg_ListBim_Mazaya1
            //
            this.Mbg_ListBim_Mazaya1.DataPropertyName = "Mbg_ListBim_Mazaya1";
            this.Mbg_ListBim_Mazaya1.HeaderText = "جمع دستمزد و مزایای ماهانه مشمول\r\n";
            this.Mbg_ListBim_Mazaya1.Name = "Mbg_ListBim_Mazaya1";
            this.Mbg_ListBim_Mazaya1.ReadOnly = true;
            this.Mbg_ListBim_Mazaya1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mbg_ListBim_Mazaya1.Width = 130;
            //
            // Mbg_ListBim_Mazaya2
            //
            this.Mbg_ListBim_Mazaya2.DataPropertyName = "Mbg_ListBim_Mazaya2";
            this.Mbg_ListBim_Mazaya2.HeaderText = "جمع کل دستمزد و مزایای ماهانه\r\n";
            this.Mbg_ListBim_Mazaya2.Name = "Mbg_ListBim_Mazaya2";
            this.Mbg_ListBim_Mazaya2.ReadOnly = true;
            this.Mbg_ListBim_Mazaya2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Mbg_Sahm_Bimeshode
            //
            this.Mbg_Sahm_Bimeshode.DataPropertyName = "Mbg_Sahm_Bimeshode";
            this.Mbg_Sahm_Bimeshode.HeaderText = "حق بیمه سهم بیمه شده\r\n";
            this.Mbg_Sahm_Bimeshode.Name = "Mbg_Sahm_Bimeshode";
            this.Mbg_Sahm_Bimeshode.ReadOnly = true;
            this.Mbg_Sahm_Bimeshode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // Mbg_Bime_Darman
            //
            this.Mbg_Bime_Darman.DataPropertyName = "Mbg_Bime_Darman";
            this.Mbg_Bime_Darman.HeaderText = "نرخ پورسانتاژ\r\n";
            this.Mbg_Bime_Darman.Name = "Mbg_Bime_Darman";
            this.Mbg_Bime_Darman.ReadOnly = true;
            this.Mbg_Bime_Darman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // ID_tbl_TarafHesab
            //
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.ReadOnly = true;
            this.ID_tbl_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_TarafHesab.Visible = false;
            //
            // btnShow_Persenel
            //
            this.btnShow_Persenel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnShow_Persenel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnShow_Persenel.Image = ((System.Drawing.Image)(resources.GetObject("btnShow_Persenel.Image")));
            this.btnShow_Persenel.Location = new System.Drawing.Point(502, 162);
            this.btnShow_Persenel.Name = "btnShow_Persenel";
            this.btnShow_Persenel.Size = new System.Drawing.Size(236, 51);
            this.btnShow_Persenel.TabIndex = 1169;
            this.btnShow_Persenel.Text = "نمایش لیست پرسنل  (F5)";
            this.btnShow_Persenel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnShow_Persenel.UseVisualStyleBackColor = true;
            this.btnShow_Persenel.Click += new System.EventHandler(this.btnShow_Persenel_Click);
            //
            // btnSelect_Path
            //
            this.btnSelect_Path.Image = ((System.Drawing.Image)(resources.GetObject("btnSelect_Path.Image")));
            this.btnSelect_Path.Location = new System.Drawing.Point(12, 489);
            this.btnSelect_Path.Name = "btnSelect_Path";
            this.btnSelect_Path.Size = new System.Drawing.Size(24, 22);
            this.btnSelect_Path.TabIndex = 1159;
            this.btnSelect_Path.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect_Path.UseVisualStyleBackColor = true;
            this.btnSelect_Path.Click += new System.EventHandler(this.btnSelect_Path_Click);
            //
            // btnBack
            //
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(503, 515);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(32, 30);
            this.btnBack.TabIndex = 1156;
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            //
            // btnSave
            //
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(589, 514);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(189, 30);
            this.btnSave.TabIndex = 1155;
            this.btnSave.Text = "ایجاد دیسکت بیمه  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // chkSelectt
            //
            this.chkSelectt.AutoSize = true;
            this.chkSelectt.Location = new System.Drawing.Point(767, 203);
            this.chkSelectt.Name = "chkSelectt";
            this.chkSelectt.Size = new System.Drawing.Size(15, 14);
            this.chkSelectt.TabIndex = 1170;
            this.chkSelectt.UseVisualStyleBackColor = true;
            this.chkSelectt.CheckedChanged += new System.EventHandler(this.chkSelectt_CheckedChanged);
            //
            // frmDisk_Bime
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(845, 550);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.chkSelectt);
            this.Controls.Add(this.btnShow_Persenel);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDc);
            this.Controls.Add(this.chkMashaghel);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cmbBime);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.btnSelect_Path);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.lblPath_File_BK);
            this.Controls.Add(this.chkEzf);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbMahaleKhedmat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtN);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.groupPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDisk_Bime";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تهیه دیسکت بیمه";
            this.Load += new System.EventHandler(this.frmDisk_Bime_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDisk_Bime_KeyDown);
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        private ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        private ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();
        private System.Data.DataTable dtList_MahaleKhedmat = new System.Data.DataTable();
        private System.Data.DataTable dtList_Bime = new System.Data.DataTable();
        private DataTable dtMahaleKhedmat = new System.Data.DataTable();
        private System.Data.DataTable dtBime = new System.Data.DataTable();
        private System.Data.DataTable dtList_Pesenel = new System.Data.DataTable();
        private System.Data.DataTable dtSearch = new System.Data.DataTable();

        private int Current_Index_Mah = 0;
        private string Current_Text_Mah = "";
        private bool Disket_Is_Sent = false;
        private int i = 0;
        private string Disk_Bime_Descript_KeyDown = "";

        public frmDisk_Bime() {
            InitializeComponent();
        }

        private void frmDisk_Bime_Load(object sender, EventArgs e) {
            try {
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;

                dtList_MahaleKhedmat = s1_class.select("select Nam_Mhl_Khdmt,ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt");
                cmbMahaleKhedmat.DataSource = dtList_MahaleKhedmat;
                cmbMahaleKhedmat.DisplayMember = "Nam_Mhl_Khdmt";
                cmbMahaleKhedmat.ValueMember = "ID_tbl_Mhl_Khdmt";

                dtList_Bime = s1_class.select("select Nam_Bime,ID_tbl_Bime from tbl_Bime");
                cmbBime.DataSource = dtList_Bime;
                cmbBime.DisplayMember = "Nam_Bime";
                cmbBime.ValueMember = "ID_tbl_Bime";
            }
            catch (Exception x) {
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private bool Check_Valid_Values() {
            try {
                if (Current_Index_Mah <= 0) {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ماه انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtPath.SelectAll();
                    return false;
                }

                if (txtN.Text.Trim() == "" || long.Parse(txtN.Text.Trim()) <= 0) {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره لیست بیمه وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtN.SelectAll();
                    return false;
                }

                if (cmbMahaleKhedmat.SelectedValue == null || cmbMahaleKhedmat.Text.Trim() == "") {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".محل خدمت وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbMahaleKhedmat.Focus();
                    return false;
                }
                else {
                    dtSearch = s1_class.select("select ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + long.Parse(cmbMahaleKhedmat.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count <= 0) {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".محل خدمت انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbMahaleKhedmat.Focus();
                        return false;
                    }
                }

                if (cmbBime.SelectedValue == null || cmbBime.Text.Trim() == "") {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بیمه وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbBime.Focus();
                    return false;
                }
                else {
                    dtSearch = s1_class.select("select ID_tbl_Bime from tbl_Bime where ID_tbl_Bime=" + long.Parse(cmbBime.SelectedValue.ToString()));
                    if (dtSearch.Rows.Count <= 0) {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".نوع بیمه انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbBime.Focus();
                        return false;
                    }
                }

                return true;
            }
            catch (Exception x) {
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        private void btnShow_Persenel_Click(object sender, EventArgs e) {
            try {
                Cursor = Cursors.WaitCursor;

                dg.Rows.Clear();
                if (Check_Valid_Values() == false) {
                    Cursor = Cursors.Default;
                    return;
                }

                dtList_Pesenel = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Disk_Bime_Malyat", "Select_P_D_B", long.Parse(cmbBime.SelectedValue.ToString()),
                    ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Sdr_Hkm.ID_tbl_Mhl_Khdmt=" + int.Parse(cmbMahaleKhedmat.SelectedValue.ToString()) + " and tbl_Moh_Hog.Mh=" + Current_Index_Mah.ToString(), "frmDisk_Bime");
                for (i = 0; i < dtList_Pesenel.Rows.Count; ++i) {
                    dg.Rows.Add("", false, dtList_Pesenel.Rows[i]["Code_TarafHesab"].ToString(), dtList_Pesenel.Rows[i]["Name_TarafHesab"].ToString(),
                        dtList_Pesenel.Rows[i]["CodeMelli_TarafHesab"].ToString(), dtList_Pesenel.Rows[i]["Nam_MshSzman"].ToString(), dtList_Pesenel.Rows[i]["Cod_MshSzman"].ToString(),
                        dtList_Pesenel.Rows[i]["Karkard_K_Rz"].ToString(), dtList_Pesenel.Rows[i]["MblgHog_P_Roz"].ToString(), dtList_Pesenel.Rows[i]["MblgHog_P_Mh"].ToString(),
                        dtList_Pesenel.Rows[i]["Mbg_ListBim_Mazaya"].ToString(), dtList_Pesenel.Rows[i]["Mbg_ListBim_Mazaya1"].ToString(), dtList_Pesenel.Rows[i]["Mbg_ListBim_Mazaya2"].ToString(),
                        dtList_Pesenel.Rows[i]["Mbg_Sahm_Bimeshode"].ToString(), dtList_Pesenel.Rows[i]["Mbg_Bime_Darman"].ToString(), dtList_Pesenel.Rows[i]["ID_tbl_TarafHesab"].ToString());
                }

                Cursor = Cursors.Default;
            }
            catch (Exception x) {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        private void chkSelectt_CheckedChanged(object sender, EventArgs e) {
            try {
                if (chkSelectt.Checked == true) {
                    for (i = 0; i < dg.Rows.Count; ++i) {
                        dg["Selectt", i].Value = true;
                    }
                }
                else {
                    for (i = 0; i < dg.Rows.Count; ++i) {
                        dg["Selectt", i].Value = false;
                    }
                }
            }
            catch (Exception x) {
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            try {
                dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                if (e.ColumnIndex == dg["MblgHog_P_Roz", e.RowIndex].ColumnIndex || e.ColumnIndex == dg["MblgHog_P_Mh", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dg["Mbg_ListBim_Mazaya", e.RowIndex].ColumnIndex || e.ColumnIndex == dg["Mbg_ListBim_Mazaya1", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dg["Mbg_ListBim_Mazaya2", e.RowIndex].ColumnIndex || e.ColumnIndex == dg["Mbg_Sahm_Bimeshode", e.RowIndex].ColumnIndex ||
                    e.ColumnIndex == dg["Mbg_Bime_Darman", e.RowIndex].ColumnIndex) {

                    if (e.Value != null && e.Value.ToString() != string.Empty)
                        e.Value = double.Parse(e.Value.ToString()).ToString("#,##0");
                }
            }
            catch (Exception) { }
        }

        private void btnSelect_Path_Click(object sender, EventArgs e) {
            try {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.ShowNewFolderButton = true;
                fbd.Description = "انتخاب مسیر جهت ایجاد دیسکت بیمه";
                if (fbd.ShowDialog() == DialogResult.OK) {
                    int n = fbd.SelectedPath.Length - 1;
                    if (fbd.SelectedPath.Substring(n, 1) == @"\")
                        txtPath.Text = fbd.SelectedPath;
                    else
                        txtPath.Text = fbd.SelectedPath + @"\";
                }
            }
            catch (Exception x) {
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnSave_Click(object sender, EventArgs e) {
            try {
                Cursor = Cursors.WaitCursor;

                if (Check_Valid_Values() == false) {
                    Cursor = Cursors.Default;
                    return;
                }

                bool _err_select = false;
                string clmDsw_Id = "";

                if (txtPath.Text.Trim() == "") {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر دیسکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtPath.SelectAll();
                    Cursor = Cursors.Default;
                    return;
                }

                if (Directory.Exists(txtPath.Text.Trim()) == false) {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر دیسکت وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtPath.SelectAll();
                    Cursor = Cursors.Default;
                    return;
                }

                for (i = 0; i < dg.Rows.Count; ++i) {
                    if (dg["Selectt", i].Value != null && dg["Selectt", i].Value.ToString() != "" && Convert.ToBoolean(dg["Selectt", i].Value.ToString())) {
                        dtSearch = s1_class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                        if (dtSearch.Rows.Count <= 0) {
                            Cursor = Cursors.Default;
                            FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()) == false) {
                            Cursor = Cursors.Default;
                            FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از لیست کارمندان سیستم خارج شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        if (Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()) == false) {
                            Cursor = Cursors.Default;
                            FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " به لیست سیاه رفته است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        dtSearch = s1_class.select(@"select N_Moh from tbl_Moh_Hog
                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog 
                                                 where tbl_Moh_Hog.Mh=" + Current_Index_Mah + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString()));
                        if (dtSearch.Rows.Count <= 0) {
                            string Mssgg = " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                            Mssgg += " برای ماه " + Current_Text_Mah + Environment.NewLine;
                            Mssgg += " محاسبه حقوق صورت نگرفته است " + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Mssgg, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            Cursor = Cursors.Default;
                            return;
                        }

                        if (clmDsw_Id == "")
                            clmDsw_Id = " and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                        else
                            clmDsw_Id += "," + long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                        _err_select = true;
                    }
                }

                if (_err_select == false) {
                    Cursor = Cursors.Default;
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پرسنلی جهت ارسال به دیسکت بیمه انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                clmDsw_Id += ")";

                Disket_Is_Sent = false;

                string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + txtPath.Text.Trim() + @";Extended Properties=dBase IV";
                File.Delete(Path.Combine(txtPath.Text.Trim(), "DSKKAR.DBF"));
                File.Delete(Path.Combine(txtPath.Text.Trim(), "DSKWOR.DBF"));
                using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(connectionString))
                using (System.Data.OleDb.OleDbCommand cmd = conn.CreateCommand()) {
                    conn.Open();

                    cmd.CommandText = @"CREATE TABLE DSKKAR (DSK_ID Character,DSK_NAME Character,
                                                                DSK_FARM Character,DSK_ADRS Character,
                                                                DSK_KIND Numeric,DSK_YY Numeric,
                                                                DSK_MM Numeric,DSK_LISTNO Character,
                                                                DSK_DISC Character,DSK_NUM Numeric,
                                                                DSK_TDD Numeric,DSK_TROOZ Numeric,
                                                                DSK_TMAH Numeric,DSK_TMAZ Numeric,
                                                                DSK_TMASH Numeric,DSK_TTOTL Numeric,
                                                                DSK_TBIME Numeric,DSK_TKOSO Numeric,
                                                                DSK_BIC Numeric,DSK_RATE Numeric,
                                                                DSK_PRATE Numeric,DSK_BIMH Numeric,
                                                                MON_PYM Character)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = @"insert into DSKKAR(DSK_ID,DSK_NAME,
                                                                DSK_FARM,DSK_ADRS,
                                                                DSK_KIND,DSK_YY,
                                                                DSK_MM,DSK_LISTNO,
                                                                DSK_DISC,DSK_NUM,
                                                                DSK_TDD,DSK_TROOZ,
                                                                DSK_TMAH,DSK_TMAZ,
                                                                DSK_TMASH,DSK_TTOTL,
                                                                DSK_TBIME,DSK_TKOSO,
                                                                DSK_BIC,DSK_RATE,
                                                                DSK_PRATE,DSK_BIMH,
                                                                MON_PYM) 
                                                        values(@_DSK_ID,@_DSK_NAME,
                                                                @_DSK_FARM,@_DSK_ADRS,
                                                                @_DSK_KIND,@_DSK_YY,
                                                                @_DSK_MM,@_DSK_LISTNO,
                                                                @_DSK_DISC,@_DSK_NUM,
                                                                @_DSK_TDD,@_DSK_TROOZ,
                                                                @_DSK_TMAH,@_DSK_TMAZ,
                                                                @_DSK_TMASH,@_DSK_TTOTL,
                                                                @_DSK_TBIME,@_DSK_TKOSO,
                                                                @_DSK_BIC,@_DSK_RATE,
                                                                @_DSK_PRATE,@_DSK_BIMH,
                                                                @_MON_PYM)";

                    dtMahaleKhedmat = s1_class.select(@"select * from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + int.Parse(cmbMahaleKhedmat.SelectedValue.ToString()));
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Disk_Bime_Malyat", "D_B", long.Parse(cmbBime.SelectedValue.ToString()),
                               ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Sdr_Hkm.ID_tbl_Mhl_Khdmt=" + int.Parse(cmbMahaleKhedmat.SelectedValue.ToString()) + " and tbl_Moh_Hog.Mh=" + Current_Index_Mah.ToString() + " " + clmDsw_Id, "frmDisk_Bime");
                    if (dtSearch.Rows[0]["Karkard_Rozane_Bime"].ToString() != "") {
                        cmd.Parameters.AddWithValue("@_DSK_ID", dtMahaleKhedmat.Rows[0]["Nu_Mhl_Khdmt"].ToString());

                        string str = dtMahaleKhedmat.Rows[0]["Nam_Mhl_Khdmt"].ToString();
                        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                        System.Text.Encoding iso = System.Text.Encoding.GetEncoding(65001);
                        byte[] utfBytes = iso.GetBytes(str);
                        str = iso.GetString(utfBytes);
                        cmd.Parameters.AddWithValue("@_DSK_NAME", str);

                        str = dtMahaleKhedmat.Rows[0]["Nam_Sherkat_Mhl_Khdmt"].ToString();
                        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                        iso = System.Text.Encoding.GetEncoding(65001);
                        utfBytes = iso.GetBytes(str);
                        str = iso.GetString(utfBytes);
                        cmd.Parameters.AddWithValue("@_DSK_FARM", str);

                        str = dtMahaleKhedmat.Rows[0]["Addres_Mhl_Khdmt"].ToString();
                        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                        iso = System.Text.Encoding.GetEncoding(65001);
                        utfBytes = iso.GetBytes(str);
                        str = iso.GetString(utfBytes);
                        cmd.Parameters.AddWithValue("@_DSK_ADRS", str);

                        cmd.Parameters.AddWithValue("@_DSK_KIND", "0");
                        cmd.Parameters.AddWithValue("@_DSK_YY", ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(2, 2));
                        cmd.Parameters.AddWithValue("@_DSK_MM", Current_Index_Mah);
                        cmd.Parameters.AddWithValue("@_DSK_LISTNO", txtN.Text);

                        str = txtDc.Text.Trim();
                        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
                        iso = System.Text.Encoding.GetEncoding(65001);
                        utfBytes = iso.GetBytes(str);
                        str = iso.GetString(utfBytes);
                        cmd.Parameters.AddWithValue("@_DSK_DISC", str);
                        cmd.Parameters.AddWithValue("@_DSK_NUM", dtSearch.Rows[0]["Countt"].ToString());

                        cmd.Parameters.AddWithValue("@_DSK_TDD", Math.Round(double.Parse(dtSearch.Rows[0]["Karkard_Rozane_Bime"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_TROOZ", Math.Round(double.Parse(dtSearch.Rows[0]["Mbg_Rozane_Bime"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_TMAH", Math.Round(double.Parse(dtSearch.Rows[0]["Mbg_Mahane_Bime"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_TMAZ", Math.Round(double.Parse(dtSearch.Rows[0]["Mbg_Mazaya_Mahane_Bime"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_TMASH", Math.Round(double.Parse(dtSearch.Rows[0]["Mbg_Dastmozd_Mahane_Mashmol_Bime"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_TTOTL", Math.Round(double.Parse(dtSearch.Rows[0]["Mbg_Dastmozd_Mahane_Mashmol_GMashmol_Bime"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_TBIME", Math.Round(double.Parse(dtSearch.Rows[0]["Mbg_Sahm_Bimeshode"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_TKOSO", Math.Round(double.Parse(dtSearch.Rows[0]["Mbg_Bime_Karfrma"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_BIC", Math.Round(double.Parse(dtSearch.Rows[0]["Mbg_Bime_Bikary"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_RATE", Math.Round(double.Parse(dtSearch.Rows[0]["Max_Hog_PRoz_Bime"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_PRATE", Math.Round(double.Parse(dtSearch.Rows[0]["Drsd_Bime_Darman"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSK_BIMH", Math.Round(double.Parse(dtSearch.Rows[0]["Drsd_Mashagel"].ToString())));
                        cmd.Parameters.AddWithValue("@_MON_PYM", dtMahaleKhedmat.Rows[0]["RdifP_Mhl_Khdmt"].ToString());
                        cmd.ExecuteNonQuery();
                    }
                    cmd.Parameters.Clear();

                    cmd.CommandText = @"CREATE TABLE DSKWOR (DSW_ID Character,DSW_YY Numeric,
                                                                DSW_MM Numeric,DSW_LISTNO Character,
                                                                DSW_ID1 Character(100),DSW_FNAME Character,
                                                                DSW_LNAME Character(100),DSW_DNAME Character,
                                                                DSW_IDNO Character(100),DSW_IDPLC Character,
                                                                DSW_IDATE Character(100),DSW_BDATE Character,
                                                                DSW_SEX Character(100),DSW_NAT Character,
                                                                DSW_OCP Character(100),DSW_SDATE Character,
                                                                DSW_EDATE Character(100),DSW_DD Numeric,
                                                                DSW_ROOZ Numeric,DSW_MAH Numeric,
                                                                DSW_MAZ Numeric,DSW_MASH Numeric,
                                                                DSW_TOTL Numeric,DSW_BIME Numeric,
                                                                DSW_PRATE Numeric,DSW_JOB Character,PER_NATCOD Character)";
                    cmd.ExecuteNonQuery();

                    dtList_Pesenel = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Disk_Bime_Malyat", "Select_P_D_B", long.Parse(cmbBime.SelectedValue.ToString()),
                                   ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Sdr_Hkm.ID_tbl_Mhl_Khdmt=" + int.Parse(cmbMahaleKhedmat.SelectedValue.ToString()) + " and tbl_Moh_Hog.Mh=" + Current_Index_Mah.ToString() + " " + clmDsw_Id, "frmDisk_Bime");
                    for (i = 0; i < dtList_Pesenel.Rows.Count; ++i) {
                        cmd.Parameters.Clear();

                        cmd.CommandText = @"insert into DSKWOR (DSW_ID,DSW_YY,
                                                                DSW_MM,DSW_LISTNO,
                                                                DSW_ID1,DSW_FNAME,
                                                                DSW_LNAME,DSW_DNAME,
                                                                DSW_IDNO,DSW_IDPLC,
                                                                DSW_IDATE,DSW_BDATE,
                                                                DSW_SEX,DSW_NAT,
                                                                DSW_OCP,DSW_SDATE,
                                                                DSW_EDATE,DSW_DD,
                                                                DSW_ROOZ,DSW_MAH,
                                                                DSW_MAZ,DSW_MASH,
                                                                DSW_TOTL,DSW_BIME,
                                                                DSW_PRATE,DSW_JOB,PER_NATCOD)
                                                        values(@_DSW_ID,@_DSW_YY,
                                                                @_DSW_MM,@_DSW_LISTNO,
                                                                @_DSW_ID1,@_DSW_FNAME,
                                                                @_DSW_LNAME,@_DSW_DNAME,
                                                                @_DSW_IDNO,@_DSW_IDPLC,
                                                                @_DSW_IDATE,@_DSW_BDATE,
                                                                @_DSW_SEX,@_DSW_NAT,
                                                                @_DSW_OCP,@_DSW_SDATE,
                                                                @_DSW_EDATE,@_DSW_DD,
                                                                @_DSW_ROOZ,@_DSW_MAH,
                                                                @_DSW_MAZ,@_DSW_MASH,
                                                                @_DSW_TOTL,@_DSW_BIME,
                                                                @_DSW_PRATE,@_DSW_JOB,@_PER_NATCOD)";

                        cmd.Parameters.AddWithValue("@_DSW_ID", dtMahaleKhedmat.Rows[0]["Nu_Mhl_Khdmt"].ToString());
                        cmd.Parameters.AddWithValue("@_DSW_YY", double.Parse(ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(2, 2).ToString()));
                        cmd.Parameters.AddWithValue("@_DSW_MM", Current_Index_Mah);
                        cmd.Parameters.AddWithValue("@_DSW_LISTNO", txtN.Text.Trim());

                        cmd.Parameters.AddWithValue("@_DSW_ID1", dtList_Pesenel.Rows[i]["Number_Bime_Karmand_TarafHesab"].ToString());
                        cmd.Parameters.AddWithValue("@_DSW_FNAME", dtList_Pesenel.Rows[i]["Name_TarafHesab"].ToString());
                        cmd.Parameters.AddWithValue("@_DSW_LNAME", dtList_Pesenel.Rows[i]["Name_TarafHesab"].ToString());
                        cmd.Parameters.AddWithValue("@_DSW_DNAME", dtList_Pesenel.Rows[i]["Fathername_Karmand_TarafHesab"].ToString());
                        cmd.Parameters.AddWithValue("@_DSW_IDNO", dtList_Pesenel.Rows[i]["Shomare_Shenasname_Karmand_TarafHesab"].ToString());

                        if (dtList_Pesenel.Rows[i]["Name_SharOstan_Sodor"].ToString().Trim() == "<انتخاب نشده>")
                            cmd.Parameters.AddWithValue("@_DSW_IDPLC", "");
                        else
                            cmd.Parameters.AddWithValue("@_DSW_IDPLC", dtList_Pesenel.Rows[i]["Name_SharOstan_Sodor"].ToString());

                        cmd.Parameters.AddWithValue("@_DSW_IDATE", "");

                        if (dtList_Pesenel.Rows[i]["BirthDay_TarafHesab"].ToString().Trim().Length < 10)
                            cmd.Parameters.AddWithValue("@_DSW_BDATE", "");
                        else
                            cmd.Parameters.AddWithValue("@_DSW_BDATE", dtList_Pesenel.Rows[i]["BirthDay_TarafHesab"].ToString());

                        if (dtList_Pesenel.Rows[i]["Jensyat_Karmand_TarafHesab"].ToString().Trim() == "<انتخاب نشده>")
                            cmd.Parameters.AddWithValue("@_DSW_SEX", "");
                        else
                            cmd.Parameters.AddWithValue("@_DSW_SEX", dtList_Pesenel.Rows[i]["Jensyat_Karmand_TarafHesab"].ToString());

                        cmd.Parameters.AddWithValue("@_DSW_NAT", dtList_Pesenel.Rows[i]["National_TarafHesab"].ToString());
                        cmd.Parameters.AddWithValue("@_DSW_OCP", dtList_Pesenel.Rows[i]["Nam_MshSzman"].ToString());

                        if (dtList_Pesenel.Rows[i]["Dt_Sdr"].ToString().Trim().Length < 10)
                            cmd.Parameters.AddWithValue("@_DSW_SDATE", "");
                        else
                            cmd.Parameters.AddWithValue("@_DSW_SDATE", dtList_Pesenel.Rows[i]["Dt_Sdr"].ToString());

                        if (dtList_Pesenel.Rows[i]["Dt_TSdr"].ToString().Trim().Length < 10)
                            cmd.Parameters.AddWithValue("@_DSW_EDATE", "");
                        else
                            cmd.Parameters.AddWithValue("@_DSW_EDATE", dtList_Pesenel.Rows[i]["Dt_TSdr"].ToString());

                        cmd.Parameters.AddWithValue("@_DSW_DD", Math.Round(double.Parse(dtList_Pesenel.Rows[i]["Karkard_K_Rz"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSW_ROOZ", Math.Round(double.Parse(dtList_Pesenel.Rows[i]["MblgHog_P_Roz"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSW_MAH", Math.Round(double.Parse(dtList_Pesenel.Rows[i]["MblgHog_P_Mh"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSW_MAZ", Math.Round(double.Parse(dtList_Pesenel.Rows[i]["Mbg_ListBim_Mazaya"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSW_MASH", Math.Round(double.Parse(dtList_Pesenel.Rows[i]["Mbg_ListBim_Mazaya1"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSW_TOTL", Math.Round(double.Parse(dtList_Pesenel.Rows[i]["Mbg_ListBim_Mazaya2"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSW_BIME", Math.Round(double.Parse(dtList_Pesenel.Rows[i]["Mbg_Sahm_Bimeshode"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSW_PRATE", Math.Round(double.Parse(dtList_Pesenel.Rows[i]["Mbg_Bime_Darman"].ToString())));
                        cmd.Parameters.AddWithValue("@_DSW_JOB", dtList_Pesenel.Rows[i]["Cod_MshSzman"].ToString());
                        cmd.Parameters.AddWithValue("@_PER_NATCOD", dtList_Pesenel.Rows[i]["CodeMelli_TarafHesab"].ToString());

                        cmd.ExecuteNonQuery();
                    }

                    conn.Close();
                }

                log_class._Log_Description = "";
                log_class._Log_Description += "*تهیه دیسکت بیمه*" + Environment.NewLine;
                log_class._Log_Description += "ماه:" + Current_Text_Mah + Environment.NewLine;
                log_class._Log_Description += "شماره لیست:" + txtN.Text + Environment.NewLine;
                log_class._Form_Name = "فرم دیسکت";
                log_class.insert();

                Disket_Is_Sent = true;

                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ".دیسکت بیمه با موفقیت ایجاد گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
            catch (Exception x) {
                Disket_Is_Sent = false;
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void Printt(int indexx) {
            try {
                string[] Parametrs = new string[15];
                for (i = 0; i < 15; ++i) {
                    Parametrs[i] = "";
                }

                if (indexx == 1) {
                    if (Disket_Is_Sent == true) {
                        Parametrs[0] = "چاپ نامه دیسکت بیمه";
                        Parametrs[1] = " لیست بیمه تامین اجتماعی شعبه " + cmbBime.Text;
                        Parametrs[2] = cmbMahaleKhedmat.Text;
                        Parametrs[3] = dtMahaleKhedmat.Rows[0]["Nu_Mhl_Khdmt"].ToString();
                        Parametrs[4] = Current_Text_Mah;
                        Parametrs[5] = ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4);
                        Parametrs[6] = "10";
                        Parametrs[7] = "5";
                        Parametrs[8] = "5";
                        Parametrs[9] = "";
                        Parametrs[10] = "";
                        Parametrs[11] = "";
                        Parametrs[12] = "";
                        Parametrs[13] = "";

                        Reports.frmReport f = new Reports.frmReport(dtSearch, Parametrs, "Bim");
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception x) {
                FarsiMessageBox.MsgBox.ShowMessage(0, x.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void p1_Click(object sender, EventArgs e) {
            Printt(1);
        }
        private void p2_Click(object sender, EventArgs e) {
            Printt(2);
        }
        private void btnBack_Click(object sender, EventArgs e) {
            Close();
        }
        private void rdo1_CheckedChanged(object sender, EventArgs e) {
            if (rdo1.Checked == true) {
                Current_Index_Mah = rdo1.TabIndex + 1;
                Current_Text_Mah = rdo1.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo2_CheckedChanged(object sender, EventArgs e) {
            if (rdo2.Checked == true) {
                Current_Index_Mah = rdo2.TabIndex + 1;
                Current_Text_Mah = rdo2.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo3_CheckedChanged(object sender, EventArgs e) {
            if (rdo3.Checked == true) {
                Current_Index_Mah = rdo3.TabIndex + 1;
                Current_Text_Mah = rdo3.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo4_CheckedChanged(object sender, EventArgs e) {
            if (rdo4.Checked == true) {
                Current_Index_Mah = rdo4.TabIndex + 1;
                Current_Text_Mah = rdo4.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo5_CheckedChanged(object sender, EventArgs e) {
            if (rdo5.Checked == true) {
                Current_Index_Mah = rdo5.TabIndex + 1;
                Current_Text_Mah = rdo5.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo6_CheckedChanged(object sender, EventArgs e) {
            if (rdo6.Checked == true) {
                Current_Index_Mah = rdo6.TabIndex + 1;
                Current_Text_Mah = rdo6.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo7_CheckedChanged(object sender, EventArgs e) {
            if (rdo7.Checked == true) {
                Current_Index_Mah = rdo7.TabIndex + 1;
                Current_Text_Mah = rdo7.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo8_CheckedChanged(object sender, EventArgs e) {
            if (rdo8.Checked == true) {
                Current_Index_Mah = rdo8.TabIndex + 1;
                Current_Text_Mah = rdo8.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo9_CheckedChanged(object sender, EventArgs e) {
            if (rdo9.Checked == true) {
                Current_Index_Mah = rdo9.TabIndex + 1;
                Current_Text_Mah = rdo9.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo10_CheckedChanged(object sender, EventArgs e) {
            if (rdo10.Checked == true) {
                Current_Index_Mah = rdo10.TabIndex + 1;
                Current_Text_Mah = rdo10.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo11_CheckedChanged(object sender, EventArgs e) {
            if (rdo11.Checked == true) {
                Current_Index_Mah = rdo11.TabIndex + 1;
                Current_Text_Mah = rdo11.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void rdo12_CheckedChanged(object sender, EventArgs e) {
            if (rdo12.Checked == true) {
                Current_Index_Mah = rdo12.TabIndex + 1;
                Current_Text_Mah = rdo12.Text;
                btnShow_Persenel_Click(null, null);
            }
        }
        private void frmDisk_Bime_KeyDown(object sender, KeyEventArgs e) {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S) {
                if (btnSave.Enabled == true)
                    btnSave_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        private void txtDc_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Space) {
                if (Disk_Bime_Descript_KeyDown == "Space") {
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = txtDc.Text.Trim();
                    Search_Select.frmSearch_Select_Descript f = new Search_Select.frmSearch_Select_Descript("Disk_Bime");
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.ShowDialog();
                    txtDc.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    Disk_Bime_Descript_KeyDown = "";
                }
                else
                    Disk_Bime_Descript_KeyDown = "Space";
            }
            else
                Disk_Bime_Descript_KeyDown = "";
        }
        private void txtDc_Leave(object sender, EventArgs e) {
            Disk_Bime_Descript_KeyDown = "";
        }

        #region Components

        private DorlaRex.Cyvivan_TexBoxs txtN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label28;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.RadioButton rdo12;
        private System.Windows.Forms.RadioButton rdo11;
        private System.Windows.Forms.RadioButton rdo10;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.RadioButton rdo8;
        private System.Windows.Forms.RadioButton rdo4;
        private System.Windows.Forms.RadioButton rdo9;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.RadioButton rdo5;
        private System.Windows.Forms.RadioButton rdo6;
        private System.Windows.Forms.RadioButton rdo7;
        private System.Windows.Forms.RadioButton rdo3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbMahaleKhedmat;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.CheckBox chkEzf;
        private System.Windows.Forms.Button btnSelect_Path;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblPath_File_BK;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cmbBime;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.CheckBox chkMashaghel;
        private DorlaRex.Cyvivan_TexBoxs txtDc;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selectt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn CodeMelli_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_MshSzman;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cod_MshSzman;
        private System.Windows.Forms.DataGridViewTextBoxColumn Karkard_K_Rz;
        private System.Windows.Forms.DataGridViewTextBoxColumn MblgHog_P_Roz;
        private System.Windows.Forms.DataGridViewTextBoxColumn MblgHog_P_Mh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_ListBim_Mazaya;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_ListBim_Mazaya1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_ListBim_Mazaya2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_Sahm_Bimeshode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_Bime_Darman;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.Button btnShow_Persenel;
        private System.Windows.Forms.CheckBox chkSelectt;
        private System.Windows.Forms.MenuStrip menuStrip2;
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripMenuItem p1;
        private System.Windows.Forms.ToolStripMenuItem p2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;

        #endregion Components
    }
}
