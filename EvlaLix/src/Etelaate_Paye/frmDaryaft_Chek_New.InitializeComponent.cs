namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : System.Windows.Forms.Form
    {

        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDaryaft_Chek_New));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSave = new System.Windows.Forms.Button();
            this.TDate_Saresid_Chek = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.rdoTazmini = new System.Windows.Forms.RadioButton();
            this.rdoBatel_Shode = new System.Windows.Forms.RadioButton();
            this.rdoEntegali = new System.Windows.Forms.RadioButton();
            this.rdoNagdi = new System.Windows.Forms.RadioButton();
            this.rdoBargashti = new System.Windows.Forms.RadioButton();
            this.rdoDar_Jarayan = new System.Windows.Forms.RadioButton();
            this.rdoPas_Nashode = new System.Windows.Forms.RadioButton();
            this.rdoPas_Shode = new System.Windows.Forms.RadioButton();
            this.btnBack = new System.Windows.Forms.Button();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.TMablagh_Chek = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TShomare_Chek = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbTaraf_Hesab = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TDesc_Chek = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TPN = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.TNumber_Hesab_Chek = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnAdd_Banch_Bank_Chek = new System.Windows.Forms.Button();
            this.cmbBanch_Bank_Chek = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnAdd_Bank_Chek = new System.Windows.Forms.Button();
            this.cmbBank_Chek = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TSerial_Chek = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbType_TarafHesab = new System.Windows.Forms.ComboBox();
            this.lblType_TarafHesab = new System.Windows.Forms.Label();
            this.T_ID_tbl_TarafHesab1 = new System.Windows.Forms.TextBox();
            this.cmbName_Hesab_Daryaft_Konande = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.TCode_Hesab_Daryaft_Konande = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.Shomare_Vagozari = new System.Windows.Forms.TextBox();
            this.lblShomare_Vagozari = new System.Windows.Forms.Label();
            this.TCode_TarafHesab = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.T_ID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.DGSabege_Chek = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.Name_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Hesab_Sarfasl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_V_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time_V_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rdoPersian_V_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_V_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Use_AvalD_V_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trans_Frm_Old = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.btnSabege_Shomare_Chek = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label5 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.TDate_Daryaft_Chek = new System.Windows.Forms.MaskedTextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.label18 = new System.Windows.Forms.Label();
            this.txtDate_Sabt_Sanad = new System.Windows.Forms.MaskedTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSabege_Chek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).BeginInit();
            this.SuspendLayout();
            // btnSave
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(615, 612);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(119, 29);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // TDate_Saresid_Chek
            this.TDate_Saresid_Chek.ForeColor = System.Drawing.Color.Black;
            this.TDate_Saresid_Chek.Location = new System.Drawing.Point(12, 51);
            this.TDate_Saresid_Chek.Mask = "####/##/##";
            this.TDate_Saresid_Chek.Name = "TDate_Saresid_Chek";
            this.TDate_Saresid_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate_Saresid_Chek.Size = new System.Drawing.Size(80, 22);
            this.TDate_Saresid_Chek.TabIndex = 2;
            this.TDate_Saresid_Chek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDate_Saresid_Chek_KeyDown);
            // label10
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(693, 87);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(14, 14);
            this.label10.TabIndex = 503;
            this.label10.Text = "*";
            // label8
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(704, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(14, 14);
            this.label8.TabIndex = 502;
            this.label8.Text = "*";
            // rdoTazmini
            this.rdoTazmini.AutoSize = true;
            this.rdoTazmini.Location = new System.Drawing.Point(28, 78);
            this.rdoTazmini.Name = "rdoTazmini";
            this.rdoTazmini.Size = new System.Drawing.Size(64, 18);
            this.rdoTazmini.TabIndex = 7;
            this.rdoTazmini.Text = "تضمینی";
            this.rdoTazmini.UseVisualStyleBackColor = true;
            this.rdoTazmini.CheckedChanged += new System.EventHandler(this.rdoTazmini_CheckedChanged);
            // rdoBatel_Shode
            this.rdoBatel_Shode.AutoSize = true;
            this.rdoBatel_Shode.Location = new System.Drawing.Point(171, 78);
            this.rdoBatel_Shode.Name = "rdoBatel_Shode";
            this.rdoBatel_Shode.Size = new System.Drawing.Size(78, 18);
            this.rdoBatel_Shode.TabIndex = 6;
            this.rdoBatel_Shode.Text = "باطل شده";
            this.rdoBatel_Shode.UseVisualStyleBackColor = true;
            this.rdoBatel_Shode.CheckedChanged += new System.EventHandler(this.rdoBatel_Shode_CheckedChanged);
            // rdoEntegali
            this.rdoEntegali.AutoSize = true;
            this.rdoEntegali.Location = new System.Drawing.Point(32, 54);
            this.rdoEntegali.Name = "rdoEntegali";
            this.rdoEntegali.Size = new System.Drawing.Size(60, 18);
            this.rdoEntegali.TabIndex = 5;
            this.rdoEntegali.Text = "انتقالی";
            this.rdoEntegali.UseVisualStyleBackColor = true;
            this.rdoEntegali.CheckedChanged += new System.EventHandler(this.rdoEntegali_CheckedChanged);
            // rdoNagdi
            this.rdoNagdi.AutoSize = true;
            this.rdoNagdi.Location = new System.Drawing.Point(10, 30);
            this.rdoNagdi.Name = "rdoNagdi";
            this.rdoNagdi.Size = new System.Drawing.Size(82, 18);
            this.rdoNagdi.TabIndex = 3;
            this.rdoNagdi.Text = "وصول نقدی";
            this.rdoNagdi.UseVisualStyleBackColor = true;
            this.rdoNagdi.CheckedChanged += new System.EventHandler(this.rdoNagdi_CheckedChanged);
            // rdoBargashti
            this.rdoBargashti.AutoSize = true;
            this.rdoBargashti.Location = new System.Drawing.Point(182, 30);
            this.rdoBargashti.Name = "rdoBargashti";
            this.rdoBargashti.Size = new System.Drawing.Size(68, 18);
            this.rdoBargashti.TabIndex = 2;
            this.rdoBargashti.Text = "برگشتی";
            this.rdoBargashti.UseVisualStyleBackColor = true;
            this.rdoBargashti.CheckedChanged += new System.EventHandler(this.rdoBargashti_CheckedChanged);
            // rdoDar_Jarayan
            this.rdoDar_Jarayan.AutoSize = true;
            this.rdoDar_Jarayan.Location = new System.Drawing.Point(182, 54);
            this.rdoDar_Jarayan.Name = "rdoDar_Jarayan";
            this.rdoDar_Jarayan.Size = new System.Drawing.Size(67, 18);
            this.rdoDar_Jarayan.TabIndex = 4;
            this.rdoDar_Jarayan.Text = "در جریان";
            this.rdoDar_Jarayan.UseVisualStyleBackColor = true;
            this.rdoDar_Jarayan.CheckedChanged += new System.EventHandler(this.rdoDar_Jarayan_CheckedChanged);
            // rdoPas_Nashode
            this.rdoPas_Nashode.AutoSize = true;
            this.rdoPas_Nashode.Location = new System.Drawing.Point(13, 7);
            this.rdoPas_Nashode.Name = "rdoPas_Nashode";
            this.rdoPas_Nashode.Size = new System.Drawing.Size(80, 18);
            this.rdoPas_Nashode.TabIndex = 1;
            this.rdoPas_Nashode.Text = "پاس نشده";
            this.rdoPas_Nashode.UseVisualStyleBackColor = true;
            this.rdoPas_Nashode.CheckedChanged += new System.EventHandler(this.rdoPas_Nashode_CheckedChanged);
            // rdoPas_Shode
            this.rdoPas_Shode.AutoSize = true;
            this.rdoPas_Shode.Location = new System.Drawing.Point(174, 7);
            this.rdoPas_Shode.Name = "rdoPas_Shode";
            this.rdoPas_Shode.Size = new System.Drawing.Size(76, 18);
            this.rdoPas_Shode.TabIndex = 0;
            this.rdoPas_Shode.Text = "پاس شده";
            this.rdoPas_Shode.UseVisualStyleBackColor = true;
            this.rdoPas_Shode.CheckedChanged += new System.EventHandler(this.rdoPas_Shode_CheckedChanged);
            // btnBack
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(499, 612);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(110, 29);
            this.btnBack.TabIndex = 15;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // groupPanel1
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.rdoTazmini);
            this.groupPanel1.Controls.Add(this.rdoBatel_Shode);
            this.groupPanel1.Controls.Add(this.rdoEntegali);
            this.groupPanel1.Controls.Add(this.rdoNagdi);
            this.groupPanel1.Controls.Add(this.rdoBargashti);
            this.groupPanel1.Controls.Add(this.rdoDar_Jarayan);
            this.groupPanel1.Controls.Add(this.rdoPas_Nashode);
            this.groupPanel1.Controls.Add(this.rdoPas_Shode);
            this.groupPanel1.Location = new System.Drawing.Point(428, 297);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(314, 126);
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
            this.groupPanel1.TabIndex = 12;
            this.groupPanel1.Text = "وضعیت چک";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(93, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 14);
            this.label4.TabIndex = 494;
            this.label4.Text = "تاریخ سررسید :";
            // TMablagh_Chek
            this.TMablagh_Chek.Location = new System.Drawing.Point(428, 84);
            this.TMablagh_Chek.MaxLength = 23;
            this.TMablagh_Chek.Name = "TMablagh_Chek";
            this.TMablagh_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TMablagh_Chek.ShortcutsEnabled = false;
            this.TMablagh_Chek.Size = new System.Drawing.Size(207, 22);
            this.TMablagh_Chek.TabIndex = 3;
            this.TMablagh_Chek.TextChanged += new System.EventHandler(this.TMablagh_Chek_TextChanged);
            this.TMablagh_Chek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TMablagh_Chek_KeyDown);
            this.TMablagh_Chek.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TMablagh_Chek_KeyPress);
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(635, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 14);
            this.label3.TabIndex = 491;
            this.label3.Text = "مبلغ چک :";
            // TShomare_Chek
            this.TShomare_Chek.Location = new System.Drawing.Point(428, 51);
            this.TShomare_Chek.MaxLength = 9;
            this.TShomare_Chek.Name = "TShomare_Chek";
            this.TShomare_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TShomare_Chek.ShortcutsEnabled = false;
            this.TShomare_Chek.Size = new System.Drawing.Size(207, 22);
            this.TShomare_Chek.TabIndex = 0;
            this.TShomare_Chek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TShomare_Chek_KeyDown);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(635, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 489;
            this.label1.Text = "شماره چک :";
            // cmbTaraf_Hesab
            this.cmbTaraf_Hesab.Enabled = false;
            this.cmbTaraf_Hesab.FormattingEnabled = true;
            this.cmbTaraf_Hesab.Location = new System.Drawing.Point(428, 18);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.Size = new System.Drawing.Size(207, 22);
            this.cmbTaraf_Hesab.TabIndex = 0;
            this.cmbTaraf_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTaraf_Hesab_KeyDown);
            this.cmbTaraf_Hesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTaraf_Hesab_KeyPress);
            // label28
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(715, 21);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(14, 14);
            this.label28.TabIndex = 486;
            this.label28.Text = "*";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(635, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 14);
            this.label2.TabIndex = 485;
            this.label2.Text = "پرداخت کننده :";
            // TDesc_Chek
            this.TDesc_Chek.Location = new System.Drawing.Point(12, 203);
            this.TDesc_Chek.MaxLength = 200;
            this.TDesc_Chek.Name = "TDesc_Chek";
            this.TDesc_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TDesc_Chek.Size = new System.Drawing.Size(623, 22);
            this.TDesc_Chek.TabIndex = 11;
            this.TDesc_Chek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDesc_Chek_KeyDown);
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(634, 206);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 513;
            this.label9.Text = "شرح چک :";
            // TPN
            this.TPN.Location = new System.Drawing.Point(428, 118);
            this.TPN.MaxLength = 50;
            this.TPN.Name = "TPN";
            this.TPN.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TPN.ShortcutsEnabled = false;
            this.TPN.Size = new System.Drawing.Size(207, 22);
            this.TPN.TabIndex = 5;
            this.TPN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TPN_KeyDown);
            this.TPN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TPN_KeyPress);
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(635, 121);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(67, 14);
            this.label14.TabIndex = 520;
            this.label14.Text = "پشت نمره :";
            // label15
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(703, 121);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 14);
            this.label15.TabIndex = 524;
            this.label15.Text = "*";
            // TNumber_Hesab_Chek
            this.TNumber_Hesab_Chek.Location = new System.Drawing.Point(41, 84);
            this.TNumber_Hesab_Chek.MaxLength = 23;
            this.TNumber_Hesab_Chek.Name = "TNumber_Hesab_Chek";
            this.TNumber_Hesab_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TNumber_Hesab_Chek.ShortcutsEnabled = false;
            this.TNumber_Hesab_Chek.Size = new System.Drawing.Size(179, 22);
            this.TNumber_Hesab_Chek.TabIndex = 4;
            this.TNumber_Hesab_Chek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TNumber_Hesab_Chek_KeyDown);
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(220, 87);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(111, 14);
            this.label17.TabIndex = 527;
            this.label17.Text = "شماره حساب چک :";
            // btnAdd_Banch_Bank_Chek
            this.btnAdd_Banch_Bank_Chek.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Banch_Bank_Chek.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Banch_Bank_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Banch_Bank_Chek.Image")));
            this.btnAdd_Banch_Bank_Chek.Location = new System.Drawing.Point(12, 172);
            this.btnAdd_Banch_Bank_Chek.Name = "btnAdd_Banch_Bank_Chek";
            this.btnAdd_Banch_Bank_Chek.Size = new System.Drawing.Size(28, 24);
            this.btnAdd_Banch_Bank_Chek.TabIndex = 10;
            this.btnAdd_Banch_Bank_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Banch_Bank_Chek.UseVisualStyleBackColor = true;
            this.btnAdd_Banch_Bank_Chek.Click += new System.EventHandler(this.btnAdd_Banch_Bank_Chek_Click);
            // cmbBanch_Bank_Chek
            this.cmbBanch_Bank_Chek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBanch_Bank_Chek.FormattingEnabled = true;
            this.cmbBanch_Bank_Chek.Location = new System.Drawing.Point(41, 173);
            this.cmbBanch_Bank_Chek.Name = "cmbBanch_Bank_Chek";
            this.cmbBanch_Bank_Chek.Size = new System.Drawing.Size(179, 22);
            this.cmbBanch_Bank_Chek.TabIndex = 9;
            this.cmbBanch_Bank_Chek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBanch_Bank_Chek_KeyDown);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(220, 176);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(44, 14);
            this.label13.TabIndex = 532;
            this.label13.Text = "شعبه :";
            // btnAdd_Bank_Chek
            this.btnAdd_Bank_Chek.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAdd_Bank_Chek.ForeColor = System.Drawing.Color.Black;
            this.btnAdd_Bank_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Bank_Chek.Image")));
            this.btnAdd_Bank_Chek.Location = new System.Drawing.Point(428, 173);
            this.btnAdd_Bank_Chek.Name = "btnAdd_Bank_Chek";
            this.btnAdd_Bank_Chek.Size = new System.Drawing.Size(27, 24);
            this.btnAdd_Bank_Chek.TabIndex = 8;
            this.btnAdd_Bank_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAdd_Bank_Chek.UseVisualStyleBackColor = true;
            this.btnAdd_Bank_Chek.Click += new System.EventHandler(this.btnAdd_Bank_Chek_Click);
            // cmbBank_Chek
            this.cmbBank_Chek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBank_Chek.FormattingEnabled = true;
            this.cmbBank_Chek.Location = new System.Drawing.Point(457, 174);
            this.cmbBank_Chek.Name = "cmbBank_Chek";
            this.cmbBank_Chek.Size = new System.Drawing.Size(178, 22);
            this.cmbBank_Chek.TabIndex = 7;
            this.cmbBank_Chek.SelectedIndexChanged += new System.EventHandler(this.cmbBank_Chek_SelectedIndexChanged);
            this.cmbBank_Chek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBank_Chek_KeyDown);
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(635, 178);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(37, 14);
            this.label11.TabIndex = 530;
            this.label11.Text = "بانک :";
            // TSerial_Chek
            this.TSerial_Chek.Location = new System.Drawing.Point(12, 118);
            this.TSerial_Chek.MaxLength = 50;
            this.TSerial_Chek.Name = "TSerial_Chek";
            this.TSerial_Chek.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.TSerial_Chek.Size = new System.Drawing.Size(208, 22);
            this.TSerial_Chek.TabIndex = 6;
            this.TSerial_Chek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TSerial_Chek_KeyDown);
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(220, 121);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(71, 14);
            this.label12.TabIndex = 536;
            this.label12.Text = "سریال چک :";
            // groupPanel2
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.cmbType_TarafHesab);
            this.groupPanel2.Controls.Add(this.lblType_TarafHesab);
            this.groupPanel2.Controls.Add(this.T_ID_tbl_TarafHesab1);
            this.groupPanel2.Controls.Add(this.cmbName_Hesab_Daryaft_Konande);
            this.groupPanel2.Controls.Add(this.label23);
            this.groupPanel2.Controls.Add(this.TCode_Hesab_Daryaft_Konande);
            this.groupPanel2.Controls.Add(this.label22);
            this.groupPanel2.Controls.Add(this.Shomare_Vagozari);
            this.groupPanel2.Controls.Add(this.lblShomare_Vagozari);
            this.groupPanel2.Location = new System.Drawing.Point(13, 297);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(391, 126);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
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
            this.groupPanel2.TabIndex = 13;
            this.groupPanel2.Text = "دریافت کننده چک / خرج چک به قسمت";
            // cmbType_TarafHesab
            this.cmbType_TarafHesab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType_TarafHesab.FormattingEnabled = true;
            this.cmbType_TarafHesab.Items.AddRange(new object[] {
            "انتقال به مشتری",
            "انتقال به تامین کننده",
            "انتقال به کارمند"});
            this.cmbType_TarafHesab.Location = new System.Drawing.Point(3, 12);
            this.cmbType_TarafHesab.Name = "cmbType_TarafHesab";
            this.cmbType_TarafHesab.Size = new System.Drawing.Size(220, 22);
            this.cmbType_TarafHesab.TabIndex = 0;
            this.cmbType_TarafHesab.Visible = false;
            this.cmbType_TarafHesab.SelectedIndexChanged += new System.EventHandler(this.cmbType_TarafHesab_SelectedIndexChanged);
            // lblType_TarafHesab
            this.lblType_TarafHesab.AutoSize = true;
            this.lblType_TarafHesab.Location = new System.Drawing.Point(223, 15);
            this.lblType_TarafHesab.Name = "lblType_TarafHesab";
            this.lblType_TarafHesab.Size = new System.Drawing.Size(87, 14);
            this.lblType_TarafHesab.TabIndex = 647;
            this.lblType_TarafHesab.Text = "نوع طرفحساب :";
            this.lblType_TarafHesab.Visible = false;
            // T_ID_tbl_TarafHesab1
            this.T_ID_tbl_TarafHesab1.Enabled = false;
            this.T_ID_tbl_TarafHesab1.Location = new System.Drawing.Point(108, 44);
            this.T_ID_tbl_TarafHesab1.MaxLength = 200;
            this.T_ID_tbl_TarafHesab1.Name = "T_ID_tbl_TarafHesab1";
            this.T_ID_tbl_TarafHesab1.ReadOnly = true;
            this.T_ID_tbl_TarafHesab1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_ID_tbl_TarafHesab1.Size = new System.Drawing.Size(20, 22);
            this.T_ID_tbl_TarafHesab1.TabIndex = 587;
            this.T_ID_tbl_TarafHesab1.Visible = false;
            // cmbName_Hesab_Daryaft_Konande
            this.cmbName_Hesab_Daryaft_Konande.ForeColor = System.Drawing.Color.Black;
            this.cmbName_Hesab_Daryaft_Konande.FormattingEnabled = true;
            this.cmbName_Hesab_Daryaft_Konande.Location = new System.Drawing.Point(3, 44);
            this.cmbName_Hesab_Daryaft_Konande.Name = "cmbName_Hesab_Daryaft_Konande";
            this.cmbName_Hesab_Daryaft_Konande.Size = new System.Drawing.Size(220, 22);
            this.cmbName_Hesab_Daryaft_Konande.TabIndex = 1;
            this.cmbName_Hesab_Daryaft_Konande.DropDown += new System.EventHandler(this.cmbName_Hesab_Daryaft_Konande_DropDown);
            this.cmbName_Hesab_Daryaft_Konande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Hesab_Daryaft_Konande_KeyDown);
            this.cmbName_Hesab_Daryaft_Konande.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Hesab_Daryaft_Konande_KeyPress);
            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(224, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(103, 14);
            this.label23.TabIndex = 585;
            this.label23.Text = "دریافت کننده چک :";
            // TCode_Hesab_Daryaft_Konande
            this.TCode_Hesab_Daryaft_Konande.Location = new System.Drawing.Point(3, 74);
            this.TCode_Hesab_Daryaft_Konande.MaxLength = 150;
            this.TCode_Hesab_Daryaft_Konande.Name = "TCode_Hesab_Daryaft_Konande";
            this.TCode_Hesab_Daryaft_Konande.ReadOnly = true;
            this.TCode_Hesab_Daryaft_Konande.Size = new System.Drawing.Size(220, 22);
            this.TCode_Hesab_Daryaft_Konande.TabIndex = 584;
            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(224, 77);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(135, 14);
            this.label22.TabIndex = 586;
            this.label22.Text = "کد حساب دریافت کننده :";
            // Shomare_Vagozari
            this.Shomare_Vagozari.Location = new System.Drawing.Point(3, 12);
            this.Shomare_Vagozari.MaxLength = 15;
            this.Shomare_Vagozari.Name = "Shomare_Vagozari";
            this.Shomare_Vagozari.ReadOnly = true;
            this.Shomare_Vagozari.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Shomare_Vagozari.Size = new System.Drawing.Size(220, 22);
            this.Shomare_Vagozari.TabIndex = 2;
            // lblShomare_Vagozari
            this.lblShomare_Vagozari.AutoSize = true;
            this.lblShomare_Vagozari.Location = new System.Drawing.Point(223, 15);
            this.lblShomare_Vagozari.Name = "lblShomare_Vagozari";
            this.lblShomare_Vagozari.Size = new System.Drawing.Size(86, 14);
            this.lblShomare_Vagozari.TabIndex = 547;
            this.lblShomare_Vagozari.Text = "شماره واگذاری:";
            // TCode_TarafHesab
            this.TCode_TarafHesab.Location = new System.Drawing.Point(12, 18);
            this.TCode_TarafHesab.MaxLength = 23;
            this.TCode_TarafHesab.Name = "TCode_TarafHesab";
            this.TCode_TarafHesab.ReadOnly = true;
            this.TCode_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TCode_TarafHesab.Size = new System.Drawing.Size(208, 22);
            this.TCode_TarafHesab.TabIndex = 546;
            // label24
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(220, 21);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(99, 14);
            this.label24.TabIndex = 547;
            this.label24.Text = "کد پرداخت کننده :";
            // TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek
            this.TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Location = new System.Drawing.Point(336, 238);
            this.TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.MaxLength = 150;
            this.TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Name = "TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek";
            this.TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.ReadOnly = true;
            this.TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Size = new System.Drawing.Size(90, 22);
            this.TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.TabIndex = 551;
            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(635, 241);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 14);
            this.label7.TabIndex = 549;
            this.label7.Text = "نام حساب اسناد :";
            // TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek
            this.TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Location = new System.Drawing.Point(428, 238);
            this.TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.MaxLength = 150;
            this.TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Name = "TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek";
            this.TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.ReadOnly = true;
            this.TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Size = new System.Drawing.Size(207, 22);
            this.TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.TabIndex = 552;
            // label25
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(177, 53);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(14, 14);
            this.label25.TabIndex = 554;
            this.label25.Text = "*";
            // T_ID_tbl_TarafHesab
            this.T_ID_tbl_TarafHesab.Location = new System.Drawing.Point(538, 18);
            this.T_ID_tbl_TarafHesab.MaxLength = 200;
            this.T_ID_tbl_TarafHesab.Name = "T_ID_tbl_TarafHesab";
            this.T_ID_tbl_TarafHesab.ReadOnly = true;
            this.T_ID_tbl_TarafHesab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.T_ID_tbl_TarafHesab.Size = new System.Drawing.Size(10, 22);
            this.T_ID_tbl_TarafHesab.TabIndex = 581;
            this.T_ID_tbl_TarafHesab.Visible = false;
            // DGSabege_Chek
            this.DGSabege_Chek.AllowUserToAddRows = false;
            this.DGSabege_Chek.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGSabege_Chek.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.DGSabege_Chek.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSabege_Chek.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name_Hesab_Sarfasl,
            this.Code_Hesab_Sarfasl,
            this.Date_V_Ch,
            this.Time_V_Ch,
            this.rdoPersian_V_Ch,
            this.Username,
            this.ID_tbl_S1,
            this.clmDel,
            this.ID_tbl_V_Ch,
            this.Use_AvalD_V_Ch,
            this.Trans_Frm_Old});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGSabege_Chek.DefaultCellStyle = dataGridViewCellStyle5;
            this.DGSabege_Chek.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.DGSabege_Chek.Location = new System.Drawing.Point(12, 457);
            this.DGSabege_Chek.MultiSelect = false;
            this.DGSabege_Chek.Name = "DGSabege_Chek";
            this.DGSabege_Chek.ReadOnly = true;
            this.DGSabege_Chek.RowHeadersVisible = false;
            this.DGSabege_Chek.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DGSabege_Chek.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.DGSabege_Chek.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DGSabege_Chek.Size = new System.Drawing.Size(730, 147);
            this.DGSabege_Chek.TabIndex = 16;
            this.DGSabege_Chek.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGSabege_Chek_CellClick);
            // Name_Hesab_Sarfasl
            this.Name_Hesab_Sarfasl.DataPropertyName = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.HeaderText = " دریافت کننده چک / خرج چک در قسمت";
            this.Name_Hesab_Sarfasl.Name = "Name_Hesab_Sarfasl";
            this.Name_Hesab_Sarfasl.ReadOnly = true;
            this.Name_Hesab_Sarfasl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_Hesab_Sarfasl.Width = 200;
            // Code_Hesab_Sarfasl
            this.Code_Hesab_Sarfasl.DataPropertyName = "Code_Hesab_Sarfasl";
            this.Code_Hesab_Sarfasl.HeaderText = "کد دریافت کننده چک / خرج چک در قسمت";
            this.Code_Hesab_Sarfasl.Name = "Code_Hesab_Sarfasl";
            this.Code_Hesab_Sarfasl.ReadOnly = true;
            this.Code_Hesab_Sarfasl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_Hesab_Sarfasl.Visible = false;
            // Date_V_Ch
            this.Date_V_Ch.DataPropertyName = "Date_V_Ch";
            this.Date_V_Ch.HeaderText = "تاریخ تغییر";
            this.Date_V_Ch.Name = "Date_V_Ch";
            this.Date_V_Ch.ReadOnly = true;
            this.Date_V_Ch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Date_V_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Date_V_Ch.Width = 85;
            // Time_V_Ch
            this.Time_V_Ch.DataPropertyName = "Time_V_Ch";
            this.Time_V_Ch.HeaderText = "ساعت تغییر";
            this.Time_V_Ch.Name = "Time_V_Ch";
            this.Time_V_Ch.ReadOnly = true;
            this.Time_V_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Time_V_Ch.Width = 85;
            // rdoPersian_V_Ch
            this.rdoPersian_V_Ch.DataPropertyName = "rdoPersian_V_Ch";
            this.rdoPersian_V_Ch.HeaderText = "وضعیت";
            this.rdoPersian_V_Ch.Name = "rdoPersian_V_Ch";
            this.rdoPersian_V_Ch.ReadOnly = true;
            this.rdoPersian_V_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.rdoPersian_V_Ch.Width = 110;
            // Username
            this.Username.DataPropertyName = "Username";
            this.Username.HeaderText = "کاربر سیستم";
            this.Username.Name = "Username";
            this.Username.ReadOnly = true;
            this.Username.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // ID_tbl_S1
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.ID_tbl_S1.ReadOnly = true;
            this.ID_tbl_S1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // clmDel
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmDel.Width = 40;
            // ID_tbl_V_Ch
            this.ID_tbl_V_Ch.DataPropertyName = "ID_tbl_V_Ch";
            this.ID_tbl_V_Ch.HeaderText = "کد جدول نگهدارنده وضعیت چک";
            this.ID_tbl_V_Ch.Name = "ID_tbl_V_Ch";
            this.ID_tbl_V_Ch.ReadOnly = true;
            this.ID_tbl_V_Ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_V_Ch.Visible = false;
            // Use_AvalD_V_Ch
            this.Use_AvalD_V_Ch.DataPropertyName = "Use_AvalD_V_Ch";
            this.Use_AvalD_V_Ch.HeaderText = "وضعیت چک مربوط به اول دوره اولین سال مالی است یا نه";
            this.Use_AvalD_V_Ch.Name = "Use_AvalD_V_Ch";
            this.Use_AvalD_V_Ch.ReadOnly = true;
            this.Use_AvalD_V_Ch.Visible = false;
            // Trans_Frm_Old
            this.Trans_Frm_Old.DataPropertyName = "Trans_Frm_Old";
            this.Trans_Frm_Old.HeaderText = "انتقال وضعیت از سال قبل";
            this.Trans_Frm_Old.Name = "Trans_Frm_Old";
            this.Trans_Frm_Old.ReadOnly = true;
            this.Trans_Frm_Old.Visible = false;
            // pictureDel
            this.pictureDel.Image = ((System.Drawing.Image)(resources.GetObject("pictureDel.Image")));
            this.pictureDel.Location = new System.Drawing.Point(12, 610);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureDel.TabIndex = 583;
            this.pictureDel.TabStop = false;
            this.pictureDel.Visible = false;
            // btnSabege_Shomare_Chek
            this.btnSabege_Shomare_Chek.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSabege_Shomare_Chek.ForeColor = System.Drawing.Color.Black;
            this.btnSabege_Shomare_Chek.Image = ((System.Drawing.Image)(resources.GetObject("btnSabege_Shomare_Chek.Image")));
            this.btnSabege_Shomare_Chek.Location = new System.Drawing.Point(12, 80);
            this.btnSabege_Shomare_Chek.Name = "btnSabege_Shomare_Chek";
            this.btnSabege_Shomare_Chek.Size = new System.Drawing.Size(28, 29);
            this.btnSabege_Shomare_Chek.TabIndex = 7;
            this.btnSabege_Shomare_Chek.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSabege_Shomare_Chek.UseVisualStyleBackColor = true;
            this.btnSabege_Shomare_Chek.Click += new System.EventHandler(this.btnSabege_Shomare_Chek_Click);
            this.btnSabege_Shomare_Chek.MouseHover += new System.EventHandler(this.btnSabege_Shomare_Chek_MouseHover);
            // toolTip1
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // label5
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(289, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 14);
            this.label5.TabIndex = 584;
            this.label5.Text = "*";
            // label16
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(360, 53);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 14);
            this.label16.TabIndex = 587;
            this.label16.Text = "*";
            // TDate_Daryaft_Chek
            this.TDate_Daryaft_Chek.ForeColor = System.Drawing.Color.Black;
            this.TDate_Daryaft_Chek.Location = new System.Drawing.Point(208, 51);
            this.TDate_Daryaft_Chek.Mask = "####/##/##";
            this.TDate_Daryaft_Chek.Name = "TDate_Daryaft_Chek";
            this.TDate_Daryaft_Chek.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.TDate_Daryaft_Chek.Size = new System.Drawing.Size(80, 22);
            this.TDate_Daryaft_Chek.TabIndex = 1;
            this.TDate_Daryaft_Chek.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TDate_Daryaft_Chek_KeyDown);
            // label26
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(288, 54);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(74, 14);
            this.label26.TabIndex = 586;
            this.label26.Text = "تاریخ دریافت :";
            // labelX1
            this.labelX1.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX1.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX1.Location = new System.Drawing.Point(12, 153);
            this.labelX1.Name = "labelX1";
            this.labelX1.SingleLineColor = System.Drawing.Color.Red;
            this.labelX1.Size = new System.Drawing.Size(725, 1);
            this.labelX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX1.TabIndex = 837;
            // labelX2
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
            this.labelX2.Location = new System.Drawing.Point(12, 274);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(725, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 838;
            // labelX3
            this.labelX3.BackgroundStyle.BackColor = System.Drawing.Color.Maroon;
            this.labelX3.BackgroundStyle.BackColor2 = System.Drawing.Color.DarkOrange;
            this.labelX3.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX3.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.labelX3.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.BackgroundStyle.TextShadowOffset = new System.Drawing.Point(3, 3);
            this.labelX3.Location = new System.Drawing.Point(12, 441);
            this.labelX3.Name = "labelX3";
            this.labelX3.SingleLineColor = System.Drawing.Color.Red;
            this.labelX3.Size = new System.Drawing.Size(725, 1);
            this.labelX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX3.TabIndex = 839;
            // label18
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(270, 242);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(14, 14);
            this.label18.TabIndex = 849;
            this.label18.Text = "*";
            // txtDate_Sabt_Sanad
            this.txtDate_Sabt_Sanad.ForeColor = System.Drawing.Color.Black;
            this.txtDate_Sabt_Sanad.Location = new System.Drawing.Point(13, 238);
            this.txtDate_Sabt_Sanad.Mask = "####/##/##";
            this.txtDate_Sabt_Sanad.Name = "txtDate_Sabt_Sanad";
            this.txtDate_Sabt_Sanad.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate_Sabt_Sanad.Size = new System.Drawing.Size(79, 22);
            this.txtDate_Sabt_Sanad.TabIndex = 847;
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(93, 242);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(177, 14);
            this.label19.TabIndex = 848;
            this.label19.Text = "تاریخ تغییر وضعت جهت ثبت سند :";
            // frmDaryaft_Chek_New
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 650);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtDate_Sabt_Sanad);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.TDate_Daryaft_Chek);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btnSabege_Shomare_Chek);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.DGSabege_Chek);
            this.Controls.Add(this.T_ID_tbl_TarafHesab);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek);
            this.Controls.Add(this.TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TCode_TarafHesab);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.TSerial_Chek);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnAdd_Banch_Bank_Chek);
            this.Controls.Add(this.cmbBanch_Bank_Chek);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.btnAdd_Bank_Chek);
            this.Controls.Add(this.cmbBank_Chek);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TNumber_Hesab_Chek);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.TPN);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.TDesc_Chek);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.TDate_Saresid_Chek);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TMablagh_Chek);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TShomare_Chek);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbTaraf_Hesab);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDaryaft_Chek_New";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "چک دریافتنی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDaryaft_Chek_New_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDaryaft_Chek_New_FormClosed);
            this.Load += new System.EventHandler(this.frmDaryaft_Chek_New_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDaryaft_Chek_New_KeyDown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGSabege_Chek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
