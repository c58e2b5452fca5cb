/*
 * Builds a four-tab right-to-left form where each tab pairs entry fields and save/new buttons with
 * a search box and a read-only grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Linq.Expressions;

namespace EvlaLix.Hogog
{
    public partial class frmMahale_Sazeman : Form
    {
        /// <summary>
        /// Layout stays suspended and grids stay in BeginInit until every child is added, then all
        /// resume together.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMahale_Sazeman));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab4 = new System.Windows.Forms.TabPage();
            this.txtCode_Eg_Mel = new DorlaRex.Cyvivan_TexBoxs();
            this.lblCode_Egtesadi_Melli = new System.Windows.Forms.Label();
            this.txtNam_Sherkat_Mhl_Khdmt = new DorlaRex.Cyvivan_TexBoxs();
            this.label25 = new System.Windows.Forms.Label();
            this.cmbTyp_Hog_K = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbTyp_K = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbSt_Mhl_Khdmt = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtTel_Mhl_Khdmt = new DorlaRex.Cyvivan_TexBoxs();
            this.label30 = new System.Windows.Forms.Label();
            this.txtCodeP_Mhl_Khdmt = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNuP_Mhl_Khdmt = new DorlaRex.Cyvivan_TexBoxs();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtAddres_Mhl_Khdmt = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNamK_Mhl_Khdmt = new DorlaRex.Cyvivan_TexBoxs();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtRdifP_Mhl_Khdmt = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNu_Mhl_Khdm = new DorlaRex.Cyvivan_TexBoxs();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCod_Mhl_Khdmt = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_Mhl_Khdmt = new DorlaRex.Cyvivan_TexBoxs();
            this.label8 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.cmbSearch_MahaleKhedmat = new System.Windows.Forms.ComboBox();
            this.txtSearch_MahaleKhedmat = new DorlaRex.Cyvivan_TexBoxs();
            this.dgMahaleKhedmat = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_Mhl_Khdmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Mhl_Khdmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Mhl_Khdmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel_MahaleKhedmat = new System.Windows.Forms.Button();
            this.btnSave_MahaleKhedmat = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.btnHesab = new System.Windows.Forms.Button();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbType_Rste_Drayi_VSzman = new System.Windows.Forms.ComboBox();
            this.txtCod_VSzman = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_VSzman = new DorlaRex.Cyvivan_TexBoxs();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbSearch_Vahedhaye_Sazemany = new System.Windows.Forms.ComboBox();
            this.txtSearch_Vahedhaye_Sazemany = new DorlaRex.Cyvivan_TexBoxs();
            this.dgVahedhaye_Sazemany = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Rste_Drayi_VSzman1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel_Vahedhaye_Sazemany = new System.Windows.Forms.Button();
            this.btnSave_Vahedhaye_Sazemany = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.txtCod_MshSzman = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_MshSzman = new DorlaRex.Cyvivan_TexBoxs();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cmbSearch_Mashagel_Sazemany = new System.Windows.Forms.ComboBox();
            this.txtSearch_Mashagel_Sazemany = new DorlaRex.Cyvivan_TexBoxs();
            this.dgMashagel_Sazemany = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_MshSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_MshSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_MshSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel_Mashagel_Sazemany = new System.Windows.Forms.Button();
            this.btnSave_Mashagel_Sazemany = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCod_Rsht = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNam_Rsht = new DorlaRex.Cyvivan_TexBoxs();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cmbSearch_Reshte_Tahsily = new System.Windows.Forms.ComboBox();
            this.txtSearch_Reshte_Tahsily = new DorlaRex.Cyvivan_TexBoxs();
            this.dgReshte_Tahsily = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cod_Rsht = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Rsht = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Rsht = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel_Reshte_Tahsily = new System.Windows.Forms.Button();
            this.btnSave_Reshte_Tahsily = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabControl1.SuspendLayout();
            this.tab4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMahaleKhedmat)).BeginInit();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVahedhaye_Sazemany)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMashagel_Sazemany)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReshte_Tahsily)).BeginInit();
            this.SuspendLayout();
            // tabControl1
            this.tabControl1.Controls.Add(this.tab4);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tabControl1.ItemSize = new System.Drawing.Size(87, 24);
            this.tabControl1.Location = new System.Drawing.Point(6, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(887, 568);
            this.tabControl1.TabIndex = 2;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // tab4
            this.tab4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tab4.Controls.Add(this.txtCode_Eg_Mel);
            this.tab4.Controls.Add(this.lblCode_Egtesadi_Melli);
            this.tab4.Controls.Add(this.txtNam_Sherkat_Mhl_Khdmt);
            this.tab4.Controls.Add(this.label25);
            this.tab4.Controls.Add(this.cmbTyp_Hog_K);
            this.tab4.Controls.Add(this.label22);
            this.tab4.Controls.Add(this.cmbTyp_K);
            this.tab4.Controls.Add(this.label19);
            this.tab4.Controls.Add(this.cmbSt_Mhl_Khdmt);
            this.tab4.Controls.Add(this.label33);
            this.tab4.Controls.Add(this.txtTel_Mhl_Khdmt);
            this.tab4.Controls.Add(this.label30);
            this.tab4.Controls.Add(this.txtCodeP_Mhl_Khdmt);
            this.tab4.Controls.Add(this.txtNuP_Mhl_Khdmt);
            this.tab4.Controls.Add(this.label26);
            this.tab4.Controls.Add(this.label27);
            this.tab4.Controls.Add(this.txtAddres_Mhl_Khdmt);
            this.tab4.Controls.Add(this.txtNamK_Mhl_Khdmt);
            this.tab4.Controls.Add(this.label23);
            this.tab4.Controls.Add(this.label24);
            this.tab4.Controls.Add(this.txtRdifP_Mhl_Khdmt);
            this.tab4.Controls.Add(this.txtNu_Mhl_Khdm);
            this.tab4.Controls.Add(this.label20);
            this.tab4.Controls.Add(this.label21);
            this.tab4.Controls.Add(this.label5);
            this.tab4.Controls.Add(this.txtCod_Mhl_Khdmt);
            this.tab4.Controls.Add(this.txtNam_Mhl_Khdmt);
            this.tab4.Controls.Add(this.label8);
            this.tab4.Controls.Add(this.label17);
            this.tab4.Controls.Add(this.label18);
            this.tab4.Controls.Add(this.labelX4);
            this.tab4.Controls.Add(this.cmbSearch_MahaleKhedmat);
            this.tab4.Controls.Add(this.txtSearch_MahaleKhedmat);
            this.tab4.Controls.Add(this.dgMahaleKhedmat);
            this.tab4.Controls.Add(this.btnCancel_MahaleKhedmat);
            this.tab4.Controls.Add(this.btnSave_MahaleKhedmat);
            this.tab4.Location = new System.Drawing.Point(4, 28);
            this.tab4.Name = "tab4";
            this.tab4.Size = new System.Drawing.Size(879, 536);
            this.tab4.TabIndex = 5;
            this.tab4.Text = "   محل های خدمت / کارگاه   ";
            // txtCode_Eg_Mel
            this.txtCode_Eg_Mel.Location = new System.Drawing.Point(16, 129);
            this.txtCode_Eg_Mel.MaxLength = 12;
            this.txtCode_Eg_Mel.Name = "txtCode_Eg_Mel";
            this.txtCode_Eg_Mel.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCode_Eg_Mel.Cyvivan_TexBoxs_IsDigit = true;
            this.txtCode_Eg_Mel.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCode_Eg_Mel.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCode_Eg_Mel.Size = new System.Drawing.Size(239, 22);
            this.txtCode_Eg_Mel.TabIndex = 9;
            // lblCode_Egtesadi_Melli
            this.lblCode_Egtesadi_Melli.AutoSize = true;
            this.lblCode_Egtesadi_Melli.Location = new System.Drawing.Point(256, 133);
            this.lblCode_Egtesadi_Melli.Name = "lblCode_Egtesadi_Melli";
            this.lblCode_Egtesadi_Melli.Size = new System.Drawing.Size(73, 14);
            this.lblCode_Egtesadi_Melli.TabIndex = 936;
            this.lblCode_Egtesadi_Melli.Text = "کد اقتصادی :";
            // txtNam_Sherkat_Mhl_Khdmt
            this.txtNam_Sherkat_Mhl_Khdmt.Enabled = false;
            this.txtNam_Sherkat_Mhl_Khdmt.Location = new System.Drawing.Point(418, 128);
            this.txtNam_Sherkat_Mhl_Khdmt.MaxLength = 50;
            this.txtNam_Sherkat_Mhl_Khdmt.Name = "txtNam_Sherkat_Mhl_Khdmt";
            this.txtNam_Sherkat_Mhl_Khdmt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_Sherkat_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_Sherkat_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_Sherkat_Mhl_Khdmt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNam_Sherkat_Mhl_Khdmt.Size = new System.Drawing.Size(318, 22);
            this.txtNam_Sherkat_Mhl_Khdmt.TabIndex = 8;
            // label25
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(737, 132);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(138, 14);
            this.label25.TabIndex = 934;
            this.label25.Text = "نام پرداخت کننده شرکت :";
            // cmbTyp_Hog_K
            this.cmbTyp_Hog_K.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTyp_Hog_K.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTyp_Hog_K.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp_Hog_K.Enabled = false;
            this.cmbTyp_Hog_K.ForeColor = System.Drawing.Color.Black;
            this.cmbTyp_Hog_K.FormattingEnabled = true;
            this.cmbTyp_Hog_K.Items.AddRange(new object[] {
            "وزارتخانه",
            "موسسه دولتی",
            "شرکت دولتی",
            "سایر دستگاههای دولتی",
            "نهادهای عمومی غیر دولتی",
            "بخش خصوصی",
            "سایر پرداخت کنندگان حقوق"});
            this.cmbTyp_Hog_K.Location = new System.Drawing.Point(16, 72);
            this.cmbTyp_Hog_K.Name = "cmbTyp_Hog_K";
            this.cmbTyp_Hog_K.Size = new System.Drawing.Size(239, 22);
            this.cmbTyp_Hog_K.TabIndex = 5;
            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(256, 75);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(108, 14);
            this.label22.TabIndex = 932;
            this.label22.Text = "نوع حقوقی کارفرما :";
            // cmbTyp_K
            this.cmbTyp_K.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTyp_K.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTyp_K.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTyp_K.ForeColor = System.Drawing.Color.Black;
            this.cmbTyp_K.FormattingEnabled = true;
            this.cmbTyp_K.Items.AddRange(new object[] {
            "حقیقی",
            "حقوقی"});
            this.cmbTyp_K.Location = new System.Drawing.Point(418, 72);
            this.cmbTyp_K.Name = "cmbTyp_K";
            this.cmbTyp_K.Size = new System.Drawing.Size(318, 22);
            this.cmbTyp_K.TabIndex = 4;
            this.cmbTyp_K.SelectedIndexChanged += new System.EventHandler(this.cmbTyp_K_SelectedIndexChanged);
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(737, 75);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 14);
            this.label19.TabIndex = 930;
            this.label19.Text = "نوع کارفرما :";
            // cmbSt_Mhl_Khdmt
            this.cmbSt_Mhl_Khdmt.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSt_Mhl_Khdmt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSt_Mhl_Khdmt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSt_Mhl_Khdmt.ForeColor = System.Drawing.Color.Black;
            this.cmbSt_Mhl_Khdmt.FormattingEnabled = true;
            this.cmbSt_Mhl_Khdmt.Items.AddRange(new object[] {
            "عادی",
            "مناطق کمتر توسعه یافته",
            "مناطق آزاد تجاری"});
            this.cmbSt_Mhl_Khdmt.Location = new System.Drawing.Point(418, 185);
            this.cmbSt_Mhl_Khdmt.Name = "cmbSt_Mhl_Khdmt";
            this.cmbSt_Mhl_Khdmt.Size = new System.Drawing.Size(318, 22);
            this.cmbSt_Mhl_Khdmt.TabIndex = 12;
            // label33
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(737, 188);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(113, 14);
            this.label33.TabIndex = 928;
            this.label33.Text = "وضعیت محل خدمت :";
            // txtTel_Mhl_Khdmt
            this.txtTel_Mhl_Khdmt.Location = new System.Drawing.Point(16, 185);
            this.txtTel_Mhl_Khdmt.MaxLength = 20;
            this.txtTel_Mhl_Khdmt.Name = "txtTel_Mhl_Khdmt";
            this.txtTel_Mhl_Khdmt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTel_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit = true;
            this.txtTel_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTel_Mhl_Khdmt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTel_Mhl_Khdmt.Size = new System.Drawing.Size(239, 22);
            this.txtTel_Mhl_Khdmt.TabIndex = 13;
            // label30
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(256, 189);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(74, 14);
            this.label30.TabIndex = 923;
            this.label30.Text = "شماره تلفن :";
            // txtCodeP_Mhl_Khdmt
            this.txtCodeP_Mhl_Khdmt.Location = new System.Drawing.Point(16, 158);
            this.txtCodeP_Mhl_Khdmt.MaxLength = 10;
            this.txtCodeP_Mhl_Khdmt.Name = "txtCodeP_Mhl_Khdmt";
            this.txtCodeP_Mhl_Khdmt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCodeP_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit = true;
            this.txtCodeP_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCodeP_Mhl_Khdmt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCodeP_Mhl_Khdmt.Size = new System.Drawing.Size(239, 22);
            this.txtCodeP_Mhl_Khdmt.TabIndex = 11;
            // txtNuP_Mhl_Khdmt
            this.txtNuP_Mhl_Khdmt.Location = new System.Drawing.Point(16, 100);
            this.txtNuP_Mhl_Khdmt.MaxLength = 12;
            this.txtNuP_Mhl_Khdmt.Name = "txtNuP_Mhl_Khdmt";
            this.txtNuP_Mhl_Khdmt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNuP_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit = true;
            this.txtNuP_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNuP_Mhl_Khdmt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNuP_Mhl_Khdmt.Size = new System.Drawing.Size(239, 22);
            this.txtNuP_Mhl_Khdmt.TabIndex = 7;
            // label26
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(256, 162);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 14);
            this.label26.TabIndex = 919;
            this.label26.Text = "کد پستی :";
            // label27
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(256, 104);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(148, 14);
            this.label27.TabIndex = 918;
            this.label27.Text = "شماره پرونده دارایی(TFN) :";
            // txtAddres_Mhl_Khdmt
            this.txtAddres_Mhl_Khdmt.Location = new System.Drawing.Point(418, 156);
            this.txtAddres_Mhl_Khdmt.MaxLength = 150;
            this.txtAddres_Mhl_Khdmt.Name = "txtAddres_Mhl_Khdmt";
            this.txtAddres_Mhl_Khdmt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtAddres_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit = false;
            this.txtAddres_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtAddres_Mhl_Khdmt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtAddres_Mhl_Khdmt.Size = new System.Drawing.Size(318, 22);
            this.txtAddres_Mhl_Khdmt.TabIndex = 10;
            // txtNamK_Mhl_Khdmt
            this.txtNamK_Mhl_Khdmt.Enabled = false;
            this.txtNamK_Mhl_Khdmt.Location = new System.Drawing.Point(418, 100);
            this.txtNamK_Mhl_Khdmt.MaxLength = 15;
            this.txtNamK_Mhl_Khdmt.Name = "txtNamK_Mhl_Khdmt";
            this.txtNamK_Mhl_Khdmt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNamK_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNamK_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNamK_Mhl_Khdmt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNamK_Mhl_Khdmt.Size = new System.Drawing.Size(318, 22);
            this.txtNamK_Mhl_Khdmt.TabIndex = 6;
            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(737, 160);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 14);
            this.label23.TabIndex = 914;
            this.label23.Text = "آدرس کارگاه :";
            // label24
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(737, 104);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(138, 14);
            this.label24.TabIndex = 913;
            this.label24.Text = "نام پرداخت کننده کارفرما :";
            // txtRdifP_Mhl_Khdmt
            this.txtRdifP_Mhl_Khdmt.Location = new System.Drawing.Point(16, 45);
            this.txtRdifP_Mhl_Khdmt.MaxLength = 50;
            this.txtRdifP_Mhl_Khdmt.Name = "txtRdifP_Mhl_Khdmt";
            this.txtRdifP_Mhl_Khdmt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtRdifP_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit = false;
            this.txtRdifP_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtRdifP_Mhl_Khdmt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtRdifP_Mhl_Khdmt.Size = new System.Drawing.Size(239, 22);
            this.txtRdifP_Mhl_Khdmt.TabIndex = 3;
            // txtNu_Mhl_Khdm
            this.txtNu_Mhl_Khdm.Location = new System.Drawing.Point(418, 44);
            this.txtNu_Mhl_Khdm.MaxLength = 50;
            this.txtNu_Mhl_Khdm.Name = "txtNu_Mhl_Khdm";
            this.txtNu_Mhl_Khdm.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNu_Mhl_Khdm.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNu_Mhl_Khdm.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNu_Mhl_Khdm.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNu_Mhl_Khdm.Size = new System.Drawing.Size(318, 22);
            this.txtNu_Mhl_Khdm.TabIndex = 2;
            // label20
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(256, 49);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(69, 14);
            this.label20.TabIndex = 909;
            this.label20.Text = "ردیف پیمان :";
            // label21
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(737, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(113, 14);
            this.label21.TabIndex = 908;
            this.label21.Text = "شماره کارگاه(بیمه) :";
            // label5
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(284, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 905;
            this.label5.Text = "*";
            // txtCod_Mhl_Khdmt
            this.txtCod_Mhl_Khdmt.Location = new System.Drawing.Point(16, 17);
            this.txtCod_Mhl_Khdmt.Name = "txtCod_Mhl_Khdmt";
            this.txtCod_Mhl_Khdmt.ReadOnly = true;
            this.txtCod_Mhl_Khdmt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCod_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCod_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCod_Mhl_Khdmt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCod_Mhl_Khdmt.Size = new System.Drawing.Size(239, 22);
            this.txtCod_Mhl_Khdmt.TabIndex = 1;
            // txtNam_Mhl_Khdmt
            this.txtNam_Mhl_Khdmt.BackColor = System.Drawing.Color.White;
            this.txtNam_Mhl_Khdmt.Location = new System.Drawing.Point(418, 16);
            this.txtNam_Mhl_Khdmt.MaxLength = 300;
            this.txtNam_Mhl_Khdmt.Name = "txtNam_Mhl_Khdmt";
            this.txtNam_Mhl_Khdmt.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_Mhl_Khdmt.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_Mhl_Khdmt.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNam_Mhl_Khdmt.Size = new System.Drawing.Size(318, 22);
            this.txtNam_Mhl_Khdmt.TabIndex = 0;
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(256, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 14);
            this.label8.TabIndex = 904;
            this.label8.Text = "کد :";
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(738, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 14);
            this.label17.TabIndex = 902;
            this.label17.Text = " نام کارگاه :";
            // label18
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(801, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(14, 14);
            this.label18.TabIndex = 903;
            this.label18.Text = "*";
            // labelX4
            this.labelX4.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX4.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX4.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX4.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX4.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX4.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX4.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX4.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX4.Location = new System.Drawing.Point(14, 220);
            this.labelX4.Name = "labelX4";
            this.labelX4.SingleLineColor = System.Drawing.Color.Red;
            this.labelX4.Size = new System.Drawing.Size(850, 1);
            this.labelX4.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.labelX4.TabIndex = 901;
            // cmbSearch_MahaleKhedmat
            this.cmbSearch_MahaleKhedmat.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch_MahaleKhedmat.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch_MahaleKhedmat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_MahaleKhedmat.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_MahaleKhedmat.FormattingEnabled = true;
            this.cmbSearch_MahaleKhedmat.Items.AddRange(new object[] {
            "جستجو با نام وام"});
            this.cmbSearch_MahaleKhedmat.Location = new System.Drawing.Point(129, 231);
            this.cmbSearch_MahaleKhedmat.Name = "cmbSearch_MahaleKhedmat";
            this.cmbSearch_MahaleKhedmat.Size = new System.Drawing.Size(190, 22);
            this.cmbSearch_MahaleKhedmat.TabIndex = 16;
            // txtSearch_MahaleKhedmat
            this.txtSearch_MahaleKhedmat.BackColor = System.Drawing.Color.White;
            this.txtSearch_MahaleKhedmat.Location = new System.Drawing.Point(12, 231);
            this.txtSearch_MahaleKhedmat.Name = "txtSearch_MahaleKhedmat";
            this.txtSearch_MahaleKhedmat.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearch_MahaleKhedmat.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearch_MahaleKhedmat.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearch_MahaleKhedmat.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearch_MahaleKhedmat.Size = new System.Drawing.Size(114, 22);
            this.txtSearch_MahaleKhedmat.TabIndex = 17;
            this.txtSearch_MahaleKhedmat.TextChanged += new System.EventHandler(this.txtSearch_MahaleKhedmat_TextChanged);
            // dgMahaleKhedmat
            this.dgMahaleKhedmat.AllowUserToAddRows = false;
            this.dgMahaleKhedmat.AllowUserToResizeRows = false;
            this.dgMahaleKhedmat.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMahaleKhedmat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgMahaleKhedmat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMahaleKhedmat.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif1,
            this.Cod_Mhl_Khdmt,
            this.Nam_Mhl_Khdmt,
            this.clmDel1,
            this.ID_tbl_Mhl_Khdmt});
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMahaleKhedmat.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgMahaleKhedmat.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgMahaleKhedmat.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMahaleKhedmat.Location = new System.Drawing.Point(0, 273);
            this.dgMahaleKhedmat.MultiSelect = false;
            this.dgMahaleKhedmat.Name = "dgMahaleKhedmat";
            this.dgMahaleKhedmat.ReadOnly = true;
            this.dgMahaleKhedmat.RowHeadersVisible = false;
            this.dgMahaleKhedmat.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMahaleKhedmat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMahaleKhedmat.Size = new System.Drawing.Size(879, 263);
            this.dgMahaleKhedmat.TabIndex = 18;
            this.dgMahaleKhedmat.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMahaleKhedmat_CellClick);
            this.dgMahaleKhedmat.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMahaleKhedmat_CellFormatting);
            // clmRadif1
            this.clmRadif1.DataPropertyName = "clmRadif1";
            this.clmRadif1.HeaderText = "ردیف";
            this.clmRadif1.Name = "clmRadif1";
            this.clmRadif1.ReadOnly = true;
            this.clmRadif1.Width = 40;
            // Cod_Mhl_Khdmt
            this.Cod_Mhl_Khdmt.DataPropertyName = "Cod_Mhl_Khdmt";
            this.Cod_Mhl_Khdmt.HeaderText = "کـــــد";
            this.Cod_Mhl_Khdmt.Name = "Cod_Mhl_Khdmt";
            this.Cod_Mhl_Khdmt.ReadOnly = true;
            this.Cod_Mhl_Khdmt.Width = 150;
            // Nam_Mhl_Khdmt
            this.Nam_Mhl_Khdmt.DataPropertyName = "Nam_Mhl_Khdmt";
            this.Nam_Mhl_Khdmt.HeaderText = "نــــــام";
            this.Nam_Mhl_Khdmt.MaxInputLength = 300;
            this.Nam_Mhl_Khdmt.Name = "Nam_Mhl_Khdmt";
            this.Nam_Mhl_Khdmt.ReadOnly = true;
            this.Nam_Mhl_Khdmt.Width = 610;
            // clmDel1
            this.clmDel1.DataPropertyName = "clmDel1";
            this.clmDel1.HeaderText = "حذف";
            this.clmDel1.Image = ((System.Drawing.Image)(resources.GetObject("clmDel1.Image")));
            this.clmDel1.Name = "clmDel1";
            this.clmDel1.ReadOnly = true;
            this.clmDel1.Width = 40;
            // ID_tbl_Mhl_Khdmt
            this.ID_tbl_Mhl_Khdmt.DataPropertyName = "ID_tbl_Mhl_Khdmt";
            this.ID_tbl_Mhl_Khdmt.HeaderText = "آیدی جدول";
            this.ID_tbl_Mhl_Khdmt.Name = "ID_tbl_Mhl_Khdmt";
            this.ID_tbl_Mhl_Khdmt.ReadOnly = true;
            this.ID_tbl_Mhl_Khdmt.Visible = false;
            // btnCancel_MahaleKhedmat
            this.btnCancel_MahaleKhedmat.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_MahaleKhedmat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel_MahaleKhedmat.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_MahaleKhedmat.Image")));
            this.btnCancel_MahaleKhedmat.Location = new System.Drawing.Point(635, 228);
            this.btnCancel_MahaleKhedmat.Name = "btnCancel_MahaleKhedmat";
            this.btnCancel_MahaleKhedmat.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_MahaleKhedmat.TabIndex = 15;
            this.btnCancel_MahaleKhedmat.Text = "جدید (Ctrl+N)";
            this.btnCancel_MahaleKhedmat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_MahaleKhedmat.UseVisualStyleBackColor = true;
            this.btnCancel_MahaleKhedmat.Click += new System.EventHandler(this.btnCancel_MahaleKhedmat_Click);
            // btnSave_MahaleKhedmat
            this.btnSave_MahaleKhedmat.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_MahaleKhedmat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave_MahaleKhedmat.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_MahaleKhedmat.Image")));
            this.btnSave_MahaleKhedmat.Location = new System.Drawing.Point(758, 228);
            this.btnSave_MahaleKhedmat.Name = "btnSave_MahaleKhedmat";
            this.btnSave_MahaleKhedmat.Size = new System.Drawing.Size(107, 30);
            this.btnSave_MahaleKhedmat.TabIndex = 14;
            this.btnSave_MahaleKhedmat.Text = "ثبت  (Ctrl+S)";
            this.btnSave_MahaleKhedmat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_MahaleKhedmat.UseVisualStyleBackColor = true;
            this.btnSave_MahaleKhedmat.Click += new System.EventHandler(this.btnSave_MahaleKhedmat_Click);
            // tabPage9
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage9.Controls.Add(this.btnHesab);
            this.tabPage9.Controls.Add(this.labelX1);
            this.tabPage9.Controls.Add(this.label7);
            this.tabPage9.Controls.Add(this.label6);
            this.tabPage9.Controls.Add(this.label13);
            this.tabPage9.Controls.Add(this.cmbType_Rste_Drayi_VSzman);
            this.tabPage9.Controls.Add(this.txtCod_VSzman);
            this.tabPage9.Controls.Add(this.txtNam_VSzman);
            this.tabPage9.Controls.Add(this.label14);
            this.tabPage9.Controls.Add(this.label15);
            this.tabPage9.Controls.Add(this.label16);
            this.tabPage9.Controls.Add(this.cmbSearch_Vahedhaye_Sazemany);
            this.tabPage9.Controls.Add(this.txtSearch_Vahedhaye_Sazemany);
            this.tabPage9.Controls.Add(this.dgVahedhaye_Sazemany);
            this.tabPage9.Controls.Add(this.btnCancel_Vahedhaye_Sazemany);
            this.tabPage9.Controls.Add(this.btnSave_Vahedhaye_Sazemany);
            this.tabPage9.Location = new System.Drawing.Point(4, 28);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(879, 536);
            this.tabPage9.TabIndex = 4;
            this.tabPage9.Text = "     واحد سازمانی    ";
            // btnHesab
            this.btnHesab.Enabled = false;
            this.btnHesab.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnHesab.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnHesab.Location = new System.Drawing.Point(162, 52);
            this.btnHesab.Name = "btnHesab";
            this.btnHesab.Size = new System.Drawing.Size(273, 30);
            this.btnHesab.TabIndex = 8;
            this.btnHesab.Text = "ثبت کد های حسابداری مربوط به واحد سازمانی";
            this.btnHesab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHesab.UseVisualStyleBackColor = true;
            this.btnHesab.Click += new System.EventHandler(this.btnHesab_Click);
            // labelX1
            this.labelX1.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX1.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX1.Location = new System.Drawing.Point(14, 104);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = System.Drawing.Color.Red;
            this.labelX1.Size = new System.Drawing.Size(850, 1);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.labelX1.TabIndex = 894;
            // label7
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(848, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 14);
            this.label7.TabIndex = 893;
            this.label7.Text = "*";
            // label6
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(463, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 14);
            this.label6.TabIndex = 892;
            this.label6.Text = "*";
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(771, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 14);
            this.label13.TabIndex = 891;
            this.label13.Text = "رسته دارایی :";
            // cmbType_Rste_Drayi_VSzman
            this.cmbType_Rste_Drayi_VSzman.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbType_Rste_Drayi_VSzman.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbType_Rste_Drayi_VSzman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_Rste_Drayi_VSzman.ForeColor = System.Drawing.Color.Black;
            this.cmbType_Rste_Drayi_VSzman.FormattingEnabled = true;
            this.cmbType_Rste_Drayi_VSzman.Items.AddRange(new object[] {
            "سایر",
            "اداری مالی",
            "آموزشی و فرهنگی",
            "امور اجتماعی",
            "فن آوری اطلاعات",
            "بهداشت و درمان",
            "فنی و مهندسی",
            "خدمات",
            "کشاورزی و محیط زیست",
            "بازاریابی و فروش",
            "حراست و نگهبانی",
            "کارگری",
            "ترابری",
            "تولیدی",
            "کنترل کیفی",
            "تحقیقات",
            "انبارداری",
            "قضات",
            "اعظاء هیئت علمی دانشگاهها و موسسات"});
            this.cmbType_Rste_Drayi_VSzman.Location = new System.Drawing.Point(498, 55);
            this.cmbType_Rste_Drayi_VSzman.Name = "cmbType_Rste_Drayi_VSzman";
            this.cmbType_Rste_Drayi_VSzman.Size = new System.Drawing.Size(273, 22);
            this.cmbType_Rste_Drayi_VSzman.TabIndex = 2;
            // txtCod_VSzman
            this.txtCod_VSzman.Location = new System.Drawing.Point(162, 23);
            this.txtCod_VSzman.Name = "txtCod_VSzman";
            this.txtCod_VSzman.ReadOnly = true;
            this.txtCod_VSzman.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCod_VSzman.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCod_VSzman.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCod_VSzman.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCod_VSzman.Size = new System.Drawing.Size(273, 22);
            this.txtCod_VSzman.TabIndex = 1;
            // txtNam_VSzman
            this.txtNam_VSzman.BackColor = System.Drawing.Color.LightYellow;
            this.txtNam_VSzman.Location = new System.Drawing.Point(498, 23);
            this.txtNam_VSzman.MaxLength = 300;
            this.txtNam_VSzman.Name = "txtNam_VSzman";
            this.txtNam_VSzman.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_VSzman.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_VSzman.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_VSzman.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNam_VSzman.Size = new System.Drawing.Size(273, 22);
            this.txtNam_VSzman.TabIndex = 0;
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(435, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 14);
            this.label14.TabIndex = 887;
            this.label14.Text = "کد :";
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(771, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(29, 14);
            this.label15.TabIndex = 885;
            this.label15.Text = "نام :";
            // label16
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(802, 27);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 14);
            this.label16.TabIndex = 886;
            this.label16.Text = "*";
            // cmbSearch_Vahedhaye_Sazemany
            this.cmbSearch_Vahedhaye_Sazemany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch_Vahedhaye_Sazemany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch_Vahedhaye_Sazemany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Vahedhaye_Sazemany.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_Vahedhaye_Sazemany.FormattingEnabled = true;
            this.cmbSearch_Vahedhaye_Sazemany.Items.AddRange(new object[] {
            "جستجو با نام واحد سازمانی"});
            this.cmbSearch_Vahedhaye_Sazemany.Location = new System.Drawing.Point(124, 112);
            this.cmbSearch_Vahedhaye_Sazemany.Name = "cmbSearch_Vahedhaye_Sazemany";
            this.cmbSearch_Vahedhaye_Sazemany.Size = new System.Drawing.Size(244, 22);
            this.cmbSearch_Vahedhaye_Sazemany.TabIndex = 5;
            // txtSearch_Vahedhaye_Sazemany
            this.txtSearch_Vahedhaye_Sazemany.BackColor = System.Drawing.Color.White;
            this.txtSearch_Vahedhaye_Sazemany.Location = new System.Drawing.Point(7, 112);
            this.txtSearch_Vahedhaye_Sazemany.Name = "txtSearch_Vahedhaye_Sazemany";
            this.txtSearch_Vahedhaye_Sazemany.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearch_Vahedhaye_Sazemany.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearch_Vahedhaye_Sazemany.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearch_Vahedhaye_Sazemany.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearch_Vahedhaye_Sazemany.Size = new System.Drawing.Size(114, 22);
            this.txtSearch_Vahedhaye_Sazemany.TabIndex = 6;
            this.txtSearch_Vahedhaye_Sazemany.TextChanged += new System.EventHandler(this.txtSearch_Vahedhaye_Sazemany_TextChanged);
            // dgVahedhaye_Sazemany
            this.dgVahedhaye_Sazemany.AllowUserToAddRows = false;
            this.dgVahedhaye_Sazemany.AllowUserToResizeRows = false;
            this.dgVahedhaye_Sazemany.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgVahedhaye_Sazemany.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dgVahedhaye_Sazemany.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgVahedhaye_Sazemany.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif2,
            this.Cod_VSzman,
            this.Nam_VSzman,
            this.Type_Rste_Drayi_VSzman1,
            this.clmDel2,
            this.ID_tbl_VSzman});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgVahedhaye_Sazemany.DefaultCellStyle = dataGridViewCellStyle14;
            this.dgVahedhaye_Sazemany.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgVahedhaye_Sazemany.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgVahedhaye_Sazemany.Location = new System.Drawing.Point(0, 148);
            this.dgVahedhaye_Sazemany.MultiSelect = false;
            this.dgVahedhaye_Sazemany.Name = "dgVahedhaye_Sazemany";
            this.dgVahedhaye_Sazemany.ReadOnly = true;
            this.dgVahedhaye_Sazemany.RowHeadersVisible = false;
            this.dgVahedhaye_Sazemany.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgVahedhaye_Sazemany.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgVahedhaye_Sazemany.Size = new System.Drawing.Size(879, 388);
            this.dgVahedhaye_Sazemany.TabIndex = 7;
            this.dgVahedhaye_Sazemany.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgVahedhaye_Sazemany_CellClick);
            this.dgVahedhaye_Sazemany.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgVahedhaye_Sazemany_CellFormatting);
            // clmRadif2
            this.clmRadif2.DataPropertyName = "clmRadif2";
            this.clmRadif2.HeaderText = "ردیف";
            this.clmRadif2.Name = "clmRadif2";
            this.clmRadif2.ReadOnly = true;
            this.clmRadif2.Width = 40;
            // Cod_VSzman
            this.Cod_VSzman.DataPropertyName = "Cod_VSzman";
            this.Cod_VSzman.HeaderText = "کد";
            this.Cod_VSzman.Name = "Cod_VSzman";
            this.Cod_VSzman.ReadOnly = true;
            this.Cod_VSzman.Width = 120;
            // Nam_VSzman
            this.Nam_VSzman.DataPropertyName = "Nam_VSzman";
            this.Nam_VSzman.HeaderText = "نــــــام";
            this.Nam_VSzman.MaxInputLength = 300;
            this.Nam_VSzman.Name = "Nam_VSzman";
            this.Nam_VSzman.ReadOnly = true;
            this.Nam_VSzman.Width = 330;
            // Type_Rste_Drayi_VSzman1
            this.Type_Rste_Drayi_VSzman1.DataPropertyName = "Type_Rste_Drayi_VSzman1";
            this.Type_Rste_Drayi_VSzman1.HeaderText = "رسته";
            this.Type_Rste_Drayi_VSzman1.Name = "Type_Rste_Drayi_VSzman1";
            this.Type_Rste_Drayi_VSzman1.ReadOnly = true;
            this.Type_Rste_Drayi_VSzman1.Width = 330;
            // clmDel2
            this.clmDel2.DataPropertyName = "clmDel2";
            this.clmDel2.HeaderText = "حذف";
            this.clmDel2.Image = ((System.Drawing.Image)(resources.GetObject("clmDel2.Image")));
            this.clmDel2.Name = "clmDel2";
            this.clmDel2.ReadOnly = true;
            this.clmDel2.Width = 40;
            // ID_tbl_VSzman
            this.ID_tbl_VSzman.DataPropertyName = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.HeaderText = "آیدی جدول";
            this.ID_tbl_VSzman.Name = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.ReadOnly = true;
            this.ID_tbl_VSzman.Visible = false;
            // btnCancel_Vahedhaye_Sazemany
            this.btnCancel_Vahedhaye_Sazemany.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_Vahedhaye_Sazemany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel_Vahedhaye_Sazemany.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_Vahedhaye_Sazemany.Image")));
            this.btnCancel_Vahedhaye_Sazemany.Location = new System.Drawing.Point(634, 112);
            this.btnCancel_Vahedhaye_Sazemany.Name = "btnCancel_Vahedhaye_Sazemany";
            this.btnCancel_Vahedhaye_Sazemany.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_Vahedhaye_Sazemany.TabIndex = 4;
            this.btnCancel_Vahedhaye_Sazemany.Text = "جدید (Ctrl+N)";
            this.btnCancel_Vahedhaye_Sazemany.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_Vahedhaye_Sazemany.UseVisualStyleBackColor = true;
            this.btnCancel_Vahedhaye_Sazemany.Click += new System.EventHandler(this.btnCancel_Vahedhaye_Sazemany_Click);
            // btnSave_Vahedhaye_Sazemany
            this.btnSave_Vahedhaye_Sazemany.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_Vahedhaye_Sazemany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave_Vahedhaye_Sazemany.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_Vahedhaye_Sazemany.Image")));
            this.btnSave_Vahedhaye_Sazemany.Location = new System.Drawing.Point(757, 112);
            this.btnSave_Vahedhaye_Sazemany.Name = "btnSave_Vahedhaye_Sazemany";
            this.btnSave_Vahedhaye_Sazemany.Size = new System.Drawing.Size(107, 30);
            this.btnSave_Vahedhaye_Sazemany.TabIndex = 3;
            this.btnSave_Vahedhaye_Sazemany.Text = "ثبت  (Ctrl+S)";
            this.btnSave_Vahedhaye_Sazemany.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_Vahedhaye_Sazemany.UseVisualStyleBackColor = true;
            this.btnSave_Vahedhaye_Sazemany.Click += new System.EventHandler(this.btnSave_Vahedhaye_Sazemany_Click);
            // tabPage1
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.txtCod_MshSzman);
            this.tabPage1.Controls.Add(this.txtNam_MshSzman);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.labelX3);
            this.tabPage1.Controls.Add(this.cmbSearch_Mashagel_Sazemany);
            this.tabPage1.Controls.Add(this.txtSearch_Mashagel_Sazemany);
            this.tabPage1.Controls.Add(this.dgMashagel_Sazemany);
            this.tabPage1.Controls.Add(this.btnCancel_Mashagel_Sazemany);
            this.tabPage1.Controls.Add(this.btnSave_Mashagel_Sazemany);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(879, 536);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "     مشاغل سازمانی    ";
            // label9
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(416, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 14);
            this.label9.TabIndex = 898;
            this.label9.Text = "*";
            // txtCod_MshSzman
            this.txtCod_MshSzman.Location = new System.Drawing.Point(248, 21);
            this.txtCod_MshSzman.Name = "txtCod_MshSzman";
            this.txtCod_MshSzman.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCod_MshSzman.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCod_MshSzman.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCod_MshSzman.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCod_MshSzman.Size = new System.Drawing.Size(136, 22);
            this.txtCod_MshSzman.TabIndex = 1;
            // txtNam_MshSzman
            this.txtNam_MshSzman.BackColor = System.Drawing.Color.LightYellow;
            this.txtNam_MshSzman.Location = new System.Drawing.Point(491, 19);
            this.txtNam_MshSzman.MaxLength = 300;
            this.txtNam_MshSzman.Name = "txtNam_MshSzman";
            this.txtNam_MshSzman.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_MshSzman.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_MshSzman.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_MshSzman.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNam_MshSzman.Size = new System.Drawing.Size(301, 22);
            this.txtNam_MshSzman.TabIndex = 0;
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(388, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 14);
            this.label10.TabIndex = 897;
            this.label10.Text = "کد :";
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(793, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 14);
            this.label11.TabIndex = 895;
            this.label11.Text = "نام :";
            // label12
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(824, 23);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 14);
            this.label12.TabIndex = 896;
            this.label12.Text = "*";
            // labelX3
            this.labelX3.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX3.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX3.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX3.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX3.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX3.Location = new System.Drawing.Point(11, 64);
            this.labelX3.Name = "labelX3";
            this.labelX3.SingleLineColor = System.Drawing.Color.Red;
            this.labelX3.Size = new System.Drawing.Size(850, 1);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.labelX3.TabIndex = 882;
            // cmbSearch_Mashagel_Sazemany
            this.cmbSearch_Mashagel_Sazemany.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch_Mashagel_Sazemany.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch_Mashagel_Sazemany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Mashagel_Sazemany.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_Mashagel_Sazemany.FormattingEnabled = true;
            this.cmbSearch_Mashagel_Sazemany.Items.AddRange(new object[] {
            "جستجو با نام مشاغل سازمانی"});
            this.cmbSearch_Mashagel_Sazemany.Location = new System.Drawing.Point(126, 75);
            this.cmbSearch_Mashagel_Sazemany.Name = "cmbSearch_Mashagel_Sazemany";
            this.cmbSearch_Mashagel_Sazemany.Size = new System.Drawing.Size(190, 22);
            this.cmbSearch_Mashagel_Sazemany.TabIndex = 4;
            // txtSearch_Mashagel_Sazemany
            this.txtSearch_Mashagel_Sazemany.BackColor = System.Drawing.Color.White;
            this.txtSearch_Mashagel_Sazemany.Location = new System.Drawing.Point(9, 75);
            this.txtSearch_Mashagel_Sazemany.Name = "txtSearch_Mashagel_Sazemany";
            this.txtSearch_Mashagel_Sazemany.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearch_Mashagel_Sazemany.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearch_Mashagel_Sazemany.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearch_Mashagel_Sazemany.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearch_Mashagel_Sazemany.Size = new System.Drawing.Size(114, 22);
            this.txtSearch_Mashagel_Sazemany.TabIndex = 5;
            this.txtSearch_Mashagel_Sazemany.TextChanged += new System.EventHandler(this.txtSearch_Mashagel_Sazemany_TextChanged);
            // dgMashagel_Sazemany
            this.dgMashagel_Sazemany.AllowUserToAddRows = false;
            this.dgMashagel_Sazemany.AllowUserToResizeRows = false;
            this.dgMashagel_Sazemany.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMashagel_Sazemany.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dgMashagel_Sazemany.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMashagel_Sazemany.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif3,
            this.Cod_MshSzman,
            this.Nam_MshSzman,
            this.clmDel3,
            this.ID_tbl_MshSzman});
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMashagel_Sazemany.DefaultCellStyle = dataGridViewCellStyle16;
            this.dgMashagel_Sazemany.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgMashagel_Sazemany.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgMashagel_Sazemany.Location = new System.Drawing.Point(3, 124);
            this.dgMashagel_Sazemany.MultiSelect = false;
            this.dgMashagel_Sazemany.Name = "dgMashagel_Sazemany";
            this.dgMashagel_Sazemany.ReadOnly = true;
            this.dgMashagel_Sazemany.RowHeadersVisible = false;
            this.dgMashagel_Sazemany.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgMashagel_Sazemany.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMashagel_Sazemany.Size = new System.Drawing.Size(873, 409);
            this.dgMashagel_Sazemany.TabIndex = 6;
            this.dgMashagel_Sazemany.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMashagel_Sazemany_CellClick);
            this.dgMashagel_Sazemany.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgMashagel_Sazemany_CellFormatting);
            // clmRadif3
            this.clmRadif3.DataPropertyName = "clmRadif3";
            this.clmRadif3.HeaderText = "ردیف";
            this.clmRadif3.Name = "clmRadif3";
            this.clmRadif3.ReadOnly = true;
            this.clmRadif3.Width = 40;
            // Cod_MshSzman
            this.Cod_MshSzman.DataPropertyName = "Cod_MshSzman";
            this.Cod_MshSzman.HeaderText = "کـــــد";
            this.Cod_MshSzman.Name = "Cod_MshSzman";
            this.Cod_MshSzman.ReadOnly = true;
            this.Cod_MshSzman.Width = 150;
            // Nam_MshSzman
            this.Nam_MshSzman.DataPropertyName = "Nam_MshSzman";
            this.Nam_MshSzman.HeaderText = "نــــــام";
            this.Nam_MshSzman.MaxInputLength = 300;
            this.Nam_MshSzman.Name = "Nam_MshSzman";
            this.Nam_MshSzman.ReadOnly = true;
            this.Nam_MshSzman.Width = 600;
            // clmDel3
            this.clmDel3.DataPropertyName = "clmDel3";
            this.clmDel3.HeaderText = "حذف";
            this.clmDel3.Image = ((System.Drawing.Image)(resources.GetObject("clmDel3.Image")));
            this.clmDel3.Name = "clmDel3";
            this.clmDel3.ReadOnly = true;
            this.clmDel3.Width = 40;
            // ID_tbl_MshSzman
            this.ID_tbl_MshSzman.DataPropertyName = "ID_tbl_MshSzman";
            this.ID_tbl_MshSzman.HeaderText = "آیدی جدول";
            this.ID_tbl_MshSzman.Name = "ID_tbl_MshSzman";
            this.ID_tbl_MshSzman.ReadOnly = true;
            this.ID_tbl_MshSzman.Visible = false;
            // btnCancel_Mashagel_Sazemany
            this.btnCancel_Mashagel_Sazemany.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_Mashagel_Sazemany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel_Mashagel_Sazemany.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_Mashagel_Sazemany.Image")));
            this.btnCancel_Mashagel_Sazemany.Location = new System.Drawing.Point(632, 72);
            this.btnCancel_Mashagel_Sazemany.Name = "btnCancel_Mashagel_Sazemany";
            this.btnCancel_Mashagel_Sazemany.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_Mashagel_Sazemany.TabIndex = 3;
            this.btnCancel_Mashagel_Sazemany.Text = "جدید (Ctrl+N)";
            this.btnCancel_Mashagel_Sazemany.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_Mashagel_Sazemany.UseVisualStyleBackColor = true;
            this.btnCancel_Mashagel_Sazemany.Click += new System.EventHandler(this.btnCancel_Mashagel_Sazemany_Click);
            // btnSave_Mashagel_Sazemany
            this.btnSave_Mashagel_Sazemany.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_Mashagel_Sazemany.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave_Mashagel_Sazemany.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_Mashagel_Sazemany.Image")));
            this.btnSave_Mashagel_Sazemany.Location = new System.Drawing.Point(755, 72);
            this.btnSave_Mashagel_Sazemany.Name = "btnSave_Mashagel_Sazemany";
            this.btnSave_Mashagel_Sazemany.Size = new System.Drawing.Size(107, 30);
            this.btnSave_Mashagel_Sazemany.TabIndex = 2;
            this.btnSave_Mashagel_Sazemany.Text = "ثبت  (Ctrl+S)";
            this.btnSave_Mashagel_Sazemany.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_Mashagel_Sazemany.UseVisualStyleBackColor = true;
            this.btnSave_Mashagel_Sazemany.Click += new System.EventHandler(this.btnSave_Mashagel_Sazemany_Click);
            // tabPage2
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.txtCod_Rsht);
            this.tabPage2.Controls.Add(this.txtNam_Rsht);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.labelX2);
            this.tabPage2.Controls.Add(this.cmbSearch_Reshte_Tahsily);
            this.tabPage2.Controls.Add(this.txtSearch_Reshte_Tahsily);
            this.tabPage2.Controls.Add(this.dgReshte_Tahsily);
            this.tabPage2.Controls.Add(this.btnCancel_Reshte_Tahsily);
            this.tabPage2.Controls.Add(this.btnSave_Reshte_Tahsily);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(879, 536);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "     رشته تحصیلی    ";
            // label1
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(416, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 909;
            this.label1.Text = "*";
            // txtCod_Rsht
            this.txtCod_Rsht.Location = new System.Drawing.Point(103, 15);
            this.txtCod_Rsht.Name = "txtCod_Rsht";
            this.txtCod_Rsht.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCod_Rsht.Cyvivan_TexBoxs_IsDigit = false;
            this.txtCod_Rsht.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCod_Rsht.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCod_Rsht.Size = new System.Drawing.Size(284, 22);
            this.txtCod_Rsht.TabIndex = 1;
            // txtNam_Rsht
            this.txtNam_Rsht.BackColor = System.Drawing.Color.White;
            this.txtNam_Rsht.Location = new System.Drawing.Point(491, 14);
            this.txtNam_Rsht.MaxLength = 300;
            this.txtNam_Rsht.Name = "txtNam_Rsht";
            this.txtNam_Rsht.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNam_Rsht.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNam_Rsht.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNam_Rsht.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNam_Rsht.Size = new System.Drawing.Size(301, 22);
            this.txtNam_Rsht.TabIndex = 0;
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(388, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 14);
            this.label2.TabIndex = 908;
            this.label2.Text = "کد :";
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(793, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 14);
            this.label3.TabIndex = 906;
            this.label3.Text = "نام :";
            // label4
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(824, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 14);
            this.label4.TabIndex = 907;
            this.label4.Text = "*";
            // labelX2
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarCaptionBackground;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Location = new System.Drawing.Point(11, 59);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(850, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManager;
            this.labelX2.TabIndex = 903;
            // cmbSearch_Reshte_Tahsily
            this.cmbSearch_Reshte_Tahsily.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch_Reshte_Tahsily.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch_Reshte_Tahsily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch_Reshte_Tahsily.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch_Reshte_Tahsily.FormattingEnabled = true;
            this.cmbSearch_Reshte_Tahsily.Items.AddRange(new object[] {
            "جستجو با نام رشته تحصیلی"});
            this.cmbSearch_Reshte_Tahsily.Location = new System.Drawing.Point(126, 70);
            this.cmbSearch_Reshte_Tahsily.Name = "cmbSearch_Reshte_Tahsily";
            this.cmbSearch_Reshte_Tahsily.Size = new System.Drawing.Size(190, 22);
            this.cmbSearch_Reshte_Tahsily.TabIndex = 4;
            // txtSearch_Reshte_Tahsily
            this.txtSearch_Reshte_Tahsily.BackColor = System.Drawing.Color.LightYellow;
            this.txtSearch_Reshte_Tahsily.Location = new System.Drawing.Point(9, 70);
            this.txtSearch_Reshte_Tahsily.Name = "txtSearch_Reshte_Tahsily";
            this.txtSearch_Reshte_Tahsily.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtSearch_Reshte_Tahsily.Cyvivan_TexBoxs_IsDigit = false;
            this.txtSearch_Reshte_Tahsily.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtSearch_Reshte_Tahsily.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtSearch_Reshte_Tahsily.Size = new System.Drawing.Size(114, 22);
            this.txtSearch_Reshte_Tahsily.TabIndex = 5;
            this.txtSearch_Reshte_Tahsily.TextChanged += new System.EventHandler(this.txtSearch_Reshte_Tahsily_TextChanged);
            // dgReshte_Tahsily
            this.dgReshte_Tahsily.AllowUserToAddRows = false;
            this.dgReshte_Tahsily.AllowUserToResizeRows = false;
            this.dgReshte_Tahsily.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgReshte_Tahsily.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.dgReshte_Tahsily.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgReshte_Tahsily.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif4,
            this.Cod_Rsht,
            this.Nam_Rsht,
            this.clmDel4,
            this.ID_tbl_Rsht});
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgReshte_Tahsily.DefaultCellStyle = dataGridViewCellStyle18;
            this.dgReshte_Tahsily.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgReshte_Tahsily.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgReshte_Tahsily.Location = new System.Drawing.Point(3, 119);
            this.dgReshte_Tahsily.MultiSelect = false;
            this.dgReshte_Tahsily.Name = "dgReshte_Tahsily";
            this.dgReshte_Tahsily.ReadOnly = true;
            this.dgReshte_Tahsily.RowHeadersVisible = false;
            this.dgReshte_Tahsily.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgReshte_Tahsily.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgReshte_Tahsily.Size = new System.Drawing.Size(873, 414);
            this.dgReshte_Tahsily.TabIndex = 6;
            this.dgReshte_Tahsily.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgReshte_Tahsily_CellClick);
            this.dgReshte_Tahsily.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgReshte_Tahsily_CellFormatting);
            // clmRadif4
            this.clmRadif4.DataPropertyName = "clmRadif4";
            this.clmRadif4.HeaderText = "ردیف";
            this.clmRadif4.Name = "clmRadif4";
            this.clmRadif4.ReadOnly = true;
            this.clmRadif4.Width = 40;
            // Cod_Rsht
            this.Cod_Rsht.DataPropertyName = "Cod_Rsht";
            this.Cod_Rsht.HeaderText = "کـــــد";
            this.Cod_Rsht.Name = "Cod_Rsht";
            this.Cod_Rsht.ReadOnly = true;
            this.Cod_Rsht.Width = 150;
            // Nam_Rsht
            this.Nam_Rsht.DataPropertyName = "Nam_Rsht";
            this.Nam_Rsht.HeaderText = "نــــــام";
            this.Nam_Rsht.MaxInputLength = 300;
            this.Nam_Rsht.Name = "Nam_Rsht";
            this.Nam_Rsht.ReadOnly = true;
            this.Nam_Rsht.Width = 600;
            // clmDel4
            this.clmDel4.DataPropertyName = "clmDel4";
            this.clmDel4.HeaderText = "حذف";
            this.clmDel4.Image = ((System.Drawing.Image)(resources.GetObject("clmDel4.Image")));
            this.clmDel4.Name = "clmDel4";
            this.clmDel4.ReadOnly = true;
            this.clmDel4.Width = 40;
            // ID_tbl_Rsht
            this.ID_tbl_Rsht.DataPropertyName = "ID_tbl_Rsht";
            this.ID_tbl_Rsht.HeaderText = "آیدی جدول";
            this.ID_tbl_Rsht.Name = "ID_tbl_Rsht";
            this.ID_tbl_Rsht.ReadOnly = true;
            this.ID_tbl_Rsht.Visible = false;
            // btnCancel_Reshte_Tahsily
            this.btnCancel_Reshte_Tahsily.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCancel_Reshte_Tahsily.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCancel_Reshte_Tahsily.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel_Reshte_Tahsily.Image")));
            this.btnCancel_Reshte_Tahsily.Location = new System.Drawing.Point(632, 67);
            this.btnCancel_Reshte_Tahsily.Name = "btnCancel_Reshte_Tahsily";
            this.btnCancel_Reshte_Tahsily.Size = new System.Drawing.Size(117, 30);
            this.btnCancel_Reshte_Tahsily.TabIndex = 3;
            this.btnCancel_Reshte_Tahsily.Text = "جدید (Ctrl+N)";
            this.btnCancel_Reshte_Tahsily.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel_Reshte_Tahsily.UseVisualStyleBackColor = true;
            this.btnCancel_Reshte_Tahsily.Click += new System.EventHandler(this.btnCancel_Reshte_Tahsily_Click);
            // btnSave_Reshte_Tahsily
            this.btnSave_Reshte_Tahsily.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave_Reshte_Tahsily.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave_Reshte_Tahsily.Image = ((System.Drawing.Image)(resources.GetObject("btnSave_Reshte_Tahsily.Image")));
            this.btnSave_Reshte_Tahsily.Location = new System.Drawing.Point(755, 67);
            this.btnSave_Reshte_Tahsily.Name = "btnSave_Reshte_Tahsily";
            this.btnSave_Reshte_Tahsily.Size = new System.Drawing.Size(107, 30);
            this.btnSave_Reshte_Tahsily.TabIndex = 2;
            this.btnSave_Reshte_Tahsily.Text = "ثبت  (Ctrl+S)";
            this.btnSave_Reshte_Tahsily.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave_Reshte_Tahsily.UseVisualStyleBackColor = true;
            this.btnSave_Reshte_Tahsily.Click += new System.EventHandler(this.btnSave_Reshte_Tahsily_Click);
            // dataGridViewImageColumn1
            this.dataGridViewImageColumn1.DataPropertyName = "clmDel1";
            this.dataGridViewImageColumn1.HeaderText = "حذف";
            this.dataGridViewImageColumn1.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 40;
            // dataGridViewImageColumn2
            this.dataGridViewImageColumn2.DataPropertyName = "clmDel2";
            this.dataGridViewImageColumn2.HeaderText = "حذف";
            this.dataGridViewImageColumn2.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 40;
            // dataGridViewImageColumn3
            this.dataGridViewImageColumn3.DataPropertyName = "clmDel3";
            this.dataGridViewImageColumn3.HeaderText = "حذف";
            this.dataGridViewImageColumn3.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn3.Image")));
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Width = 40;
            // dataGridViewImageColumn4
            this.dataGridViewImageColumn4.DataPropertyName = "clmDel1";
            this.dataGridViewImageColumn4.HeaderText = "حذف";
            this.dataGridViewImageColumn4.Image = ((System.Drawing.Image)(resources.GetObject("dataGridViewImageColumn4.Image")));
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.Width = 40;
            // frmMahale_Sazeman
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 582);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMahale_Sazeman";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعاریف پایه";
            this.Load += new System.EventHandler(this.frmMahale_Sazeman_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMahale_Sazeman_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tab4.ResumeLayout(false);
            this.tab4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMahaleKhedmat)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgVahedhaye_Sazemany)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMashagel_Sazemany)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReshte_Tahsily)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
