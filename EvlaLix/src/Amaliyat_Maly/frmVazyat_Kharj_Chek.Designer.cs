namespace EvlaLix.Amaliyat_Maly
{
    partial class frmVazyat_Kharj_Chek
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVazyat_Kharj_Chek));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoBargashti = new System.Windows.Forms.RadioButton();
            this.rdoKhrj_Shode = new System.Windows.Forms.RadioButton();
            this.TMablagh_Chek = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTaraf_Hesab = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TN_Chek = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TCode_TarafHesab = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.T_ID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.DGSabege_Chek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.TDate_Saresid_Chek = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TDate_Pardakht_Chek = new System.Windows.Forms.MaskedTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDate_Sabt_Sanad = new System.Windows.Forms.MaskedTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dat_V_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tim_V_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoPersian_V_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_V_Khrj_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trans_Frm_Old = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSabege_Chek)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(706, 337);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(112, 27);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(35, 0, 0);
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(594, 337);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 27);
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.rdoBargashti);
            this.groupPanel1.Controls.Add(this.rdoKhrj_Shode);
            this.groupPanel1.Location = new System.Drawing.Point(54, 11);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(134, 114);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 7;
            this.groupPanel1.Text = "وضعیت چک";
            // 
            // rdoBargashti
            // 
            this.rdoBargashti.AutoSize = true;
            this.rdoBargashti.Location = new System.Drawing.Point(35, 58);
            this.rdoBargashti.Name = "rdoBargashti";
            this.rdoBargashti.Size = new System.Drawing.Size(68, 18);
            this.rdoBargashti.TabIndex = 8;
            this.rdoBargashti.Text = "برگشتی";
            this.rdoBargashti.UseVisualStyleBackColor = true;
            this.rdoBargashti.CheckedChanged += new System.EventHandler(this.rdoBargashti_CheckedChanged);
            // 
            // rdoKhrj_Shode
            // 
            this.rdoKhrj_Shode.AutoSize = true;
            this.rdoKhrj_Shode.Location = new System.Drawing.Point(4, 19);
            this.rdoKhrj_Shode.Name = "rdoKhrj_Shode";
            this.rdoKhrj_Shode.Size = new System.Drawing.Size(116, 18);
            this.rdoKhrj_Shode.TabIndex = 6;
            this.rdoKhrj_Shode.Text = "خرج به طرفحساب";
            this.rdoKhrj_Shode.UseVisualStyleBackColor = true;
            this.rdoKhrj_Shode.CheckedChanged += new System.EventHandler(this.rdoKhrj_Shode_CheckedChanged);
            // 
            // TMablagh_Chek
            // 
            this.TMablagh_Chek.Location = new System.Drawing.Point(558, 103);
            this.TMablagh_Chek.MaxLength = 23;
            this.TMablagh_Chek.Name = "TMablagh_Chek";
            this.TMablagh_Chek.ReadOnly = true;
            this.TMablagh_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TMablagh_Chek.ShortcutsEnabled = false;
            this.TMablagh_Chek.Size = new System.Drawing.Size(177, 22);
            this.TMablagh_Chek.TabIndex = 3;
            this.TMablagh_Chek.Text = "0";
            this.TMablagh_Chek.TextChanged += new System.EventHandler(this.TMablagh_Chek_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(735, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 14);
            this.label3.TabIndex = 526;
            this.label3.Text = "مبلغ چک :";
            // 
            // cmbTaraf_Hesab
            // 
            this.cmbTaraf_Hesab.Enabled = false;
            this.cmbTaraf_Hesab.FormattingEnabled = true;
            this.cmbTaraf_Hesab.Location = new System.Drawing.Point(558, 20);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.Size = new System.Drawing.Size(177, 22);
            this.cmbTaraf_Hesab.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(736, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 14);
            this.label2.TabIndex = 520;
            this.label2.Text = "دریافت کننده :";
            // 
            // TN_Chek
            // 
            this.TN_Chek.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.TN_Chek.Location = new System.Drawing.Point(558, 61);
            this.TN_Chek.MaxLength = 9;
            this.TN_Chek.Name = "TN_Chek";
            this.TN_Chek.ReadOnly = true;
            this.TN_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TN_Chek.Size = new System.Drawing.Size(177, 25);
            this.TN_Chek.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(736, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 548;
            this.label1.Text = "شماره چک :";
            // 
            // TCode_TarafHesab
            // 
            this.TCode_TarafHesab.Location = new System.Drawing.Point(282, 20);
            this.TCode_TarafHesab.MaxLength = 23;
            this.TCode_TarafHesab.Name = "TCode_TarafHesab";
            this.TCode_TarafHesab.ReadOnly = true;
            this.TCode_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TCode_TarafHesab.Size = new System.Drawing.Size(134, 22);
            this.TCode_TarafHesab.TabIndex = 565;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(418, 23);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(96, 14);
            this.label24.TabIndex = 566;
            this.label24.Text = "کد دریافت کننده :";
            // 
            // T_ID_tbl_TarafHesab
            // 
            this.T_ID_tbl_TarafHesab.Location = new System.Drawing.Point(520, 23);
            this.T_ID_tbl_TarafHesab.MaxLength = 200;
            this.T_ID_tbl_TarafHesab.Name = "T_ID_tbl_TarafHesab";
            this.T_ID_tbl_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_ID_tbl_TarafHesab.Size = new System.Drawing.Size(29, 22);
            this.T_ID_tbl_TarafHesab.TabIndex = 582;
            this.T_ID_tbl_TarafHesab.Visible = false;
            // 
            // pictureDel
            // 
            this.pictureDel.Image = ((System.Drawing.Image)(resources.GetObject("pictureDel.Image")));
            this.pictureDel.Location = new System.Drawing.Point(9, 337);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureDel.TabIndex = 589;
            this.pictureDel.TabStop = false;
            this.pictureDel.Visible = false;
            // 
            // DGSabege_Chek
            // 
            this.DGSabege_Chek.AllowUserToAddRows = false;
            this.DGSabege_Chek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGSabege_Chek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGSabege_Chek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSabege_Chek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_Hesab_Sarfasl,
            this.Code_Hesab_Sarfasl,
            this.Dat_V_Khrj_Ch,
            this.Tim_V_Khrj_Ch,
            this.rdoPersian_V_Khrj_Ch,
            this.Username,
            this.ID_tbl_S1,
            this.clmDel,
            this.ID_tbl_V_Khrj_Ch,
            this.Trans_Frm_Old});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGSabege_Chek.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGSabege_Chek.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.DGSabege_Chek.Location = new System.Drawing.Point(9, 184);
            this.DGSabege_Chek.MultiSelect = false;
            this.DGSabege_Chek.Name = "DGSabege_Chek";
            this.DGSabege_Chek.ReadOnly = true;
            this.DGSabege_Chek.RowHeadersVisible = false;
            this.DGSabege_Chek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGSabege_Chek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGSabege_Chek.Size = new System.Drawing.Size(809, 147);
            this.DGSabege_Chek.TabIndex = 10;
            this.DGSabege_Chek.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGSabege_Chek_CellClick);
            // 
            // TDate_Saresid_Chek
            // 
            this.TDate_Saresid_Chek.ForeColor = System.Drawing.Color.Black;
            this.TDate_Saresid_Chek.Location = new System.Drawing.Point(283, 103);
            this.TDate_Saresid_Chek.Mask = "####/##/##";
            this.TDate_Saresid_Chek.Name = "TDate_Saresid_Chek";
            this.TDate_Saresid_Chek.ReadOnly = true;
            this.TDate_Saresid_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate_Saresid_Chek.Size = new System.Drawing.Size(134, 22);
            this.TDate_Saresid_Chek.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(417, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 14);
            this.label4.TabIndex = 591;
            this.label4.Text = "تاریخ سررسید :";
            // 
            // TDate_Pardakht_Chek
            // 
            this.TDate_Pardakht_Chek.ForeColor = System.Drawing.Color.Black;
            this.TDate_Pardakht_Chek.Location = new System.Drawing.Point(283, 61);
            this.TDate_Pardakht_Chek.Mask = "####/##/##";
            this.TDate_Pardakht_Chek.Name = "TDate_Pardakht_Chek";
            this.TDate_Pardakht_Chek.ReadOnly = true;
            this.TDate_Pardakht_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate_Pardakht_Chek.Size = new System.Drawing.Size(134, 22);
            this.TDate_Pardakht_Chek.TabIndex = 4;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(417, 65);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 14);
            this.label26.TabIndex = 594;
            this.label26.Text = "تاریخ پرداخت :";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX2.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX2.Location = new System.Drawing.Point(8, 167);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(808, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 841;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(601, 143);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(14, 14);
            this.label18.TabIndex = 852;
            this.label18.Text = "*";
            // 
            // txtDate_Sabt_Sanad
            // 
            this.txtDate_Sabt_Sanad.ForeColor = System.Drawing.Color.Black;
            this.txtDate_Sabt_Sanad.Location = new System.Drawing.Point(283, 139);
            this.txtDate_Sabt_Sanad.Mask = "####/##/##";
            this.txtDate_Sabt_Sanad.Name = "txtDate_Sabt_Sanad";
            this.txtDate_Sabt_Sanad.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_Sabt_Sanad.Size = new System.Drawing.Size(134, 22);
            this.txtDate_Sabt_Sanad.TabIndex = 850;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(420, 143);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(181, 14);
            this.label19.TabIndex = 851;
            this.label19.Text = "تاریخ تغییر وضیعت جهت ثبت سند :";
            // 
            // Name_Hesab_Sarfasl
            // 
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = " دریافت کننده چک / خرج چک در قسمت";
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl.Width = 220;
            // 
            // Code_Hesab_Sarfasl
            // 
            this.Code_Hesab_Sarfasl.DataPropertyName = "Code_Hesab_Sarfasl";
            this.Code_Hesab_Sarfasl.HeaderText = "کد دریافت کننده چک / خرج چک در قسمت";
            this.Code_Hesab_Sarfasl.Name = "Code_Hesab_Sarfasl";
            this.Code_Hesab_Sarfasl.ReadOnly = true;
            this.Code_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl.Visible = false;
            // 
            // Dat_V_Khrj_Ch
            // 
            this.Dat_V_Khrj_Ch.DataPropertyName = "Dat_V_Khrj_Ch";
            this.Dat_V_Khrj_Ch.HeaderText = "تاریخ تغییر";
            this.Dat_V_Khrj_Ch.Name = "Dat_V_Khrj_Ch";
            this.Dat_V_Khrj_Ch.ReadOnly = true;
            this.Dat_V_Khrj_Ch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Dat_V_Khrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Tim_V_Khrj_Ch
            // 
            this.Tim_V_Khrj_Ch.DataPropertyName = "Tim_V_Khrj_Ch";
            this.Tim_V_Khrj_Ch.HeaderText = "ساعت تغییر";
            this.Tim_V_Khrj_Ch.Name = "Tim_V_Khrj_Ch";
            this.Tim_V_Khrj_Ch.ReadOnly = true;
            this.Tim_V_Khrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Tim_V_Khrj_Ch.Width = 90;
            // 
            // rdoPersian_V_Khrj_Ch
            // 
            this.rdoPersian_V_Khrj_Ch.DataPropertyName = "rdoPersian_V_Khrj_Ch";
            this.rdoPersian_V_Khrj_Ch.HeaderText = "وضعیت";
            this.rdoPersian_V_Khrj_Ch.Name = "rdoPersian_V_Khrj_Ch";
            this.rdoPersian_V_Khrj_Ch.ReadOnly = true;
            this.rdoPersian_V_Khrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rdoPersian_V_Khrj_Ch.Width = 120;
            // 
            // Username
            // 
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Username.Width = 130;
            // 
            // ID_tbl_S1
            // 
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.Width = 90;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmDel.Width = 45;
            // 
            // ID_tbl_V_Khrj_Ch
            // 
            this.ID_tbl_V_Khrj_Ch.DataPropertyName = "ID_tbl_V_Khrj_Ch";
            this.ID_tbl_V_Khrj_Ch.HeaderText = "کد جدول نگهدارنده وضعیت چک";
            this.ID_tbl_V_Khrj_Ch.Name = "ID_tbl_V_Khrj_Ch";
            this.ID_tbl_V_Khrj_Ch.ReadOnly = true;
            this.ID_tbl_V_Khrj_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_V_Khrj_Ch.Visible = false;
            // 
            // Trans_Frm_Old
            // 
            this.Trans_Frm_Old.DataPropertyName = "Trans_Frm_Old";
            this.Trans_Frm_Old.HeaderText = "انتقال وضعیت از سال قبل";
            this.Trans_Frm_Old.Name = "Trans_Frm_Old";
            this.Trans_Frm_Old.ReadOnly = true;
            this.Trans_Frm_Old.Visible = false;
            // 
            // frmVazyat_Kharj_Chek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 374);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtDate_Sabt_Sanad);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.TDate_Pardakht_Chek);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.TDate_Saresid_Chek);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.DGSabege_Chek);
            this.Controls.Add(this.T_ID_tbl_TarafHesab);
            this.Controls.Add(this.TCode_TarafHesab);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.TN_Chek);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.TMablagh_Chek);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbTaraf_Hesab);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVazyat_Kharj_Chek";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "چک پرداختنی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVazyat_Kharj_Chek_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVazyat_Kharj_Chek_FormClosed);
            this.Load += new System.EventHandler(this.frmVazyat_Kharj_Chek_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmVazyat_Kharj_Chek_KeyDown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DGSabege_Chek)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBack;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.TextBox TMablagh_Chek;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTaraf_Hesab;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TN_Chek;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TCode_TarafHesab;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox T_ID_tbl_TarafHesab;
        private System.Windows.Forms.PictureBox pictureDel;
        private DevComponents.DotNetBar.Controls.DataGridViewX DGSabege_Chek;
        private System.Windows.Forms.MaskedTextBox TDate_Saresid_Chek;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.MaskedTextBox TDate_Pardakht_Chek;
        private System.Windows.Forms.Label label26;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.RadioButton rdoKhrj_Shode;
        private System.Windows.Forms.RadioButton rdoBargashti;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.MaskedTextBox txtDate_Sabt_Sanad;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Hesab_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Hesab_Sarfasl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dat_V_Khrj_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tim_V_Khrj_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn rdoPersian_V_Khrj_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_V_Khrj_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Trans_Frm_Old;
    }
}
