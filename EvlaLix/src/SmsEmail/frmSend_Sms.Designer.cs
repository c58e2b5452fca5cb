namespace EvlaLix.SmsEmail
{
    partial class frmSend_Sms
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSend_Sms));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtNumber_WebService = new DorlaRex.Cyvivan_TexBoxs();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbWebService = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblCounter = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMatn = new DorlaRex.Cyvivan_TexBoxs();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTmpSms = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cmbSearch1 = new System.Windows.Forms.ComboBox();
            this.btnSearch1 = new System.Windows.Forms.Button();
            this.cmbSearch = new System.Windows.Forms.ComboBox();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Selectt = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State_Send = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.btnClear_dg = new System.Windows.Forms.Button();
            this.btnExcell = new System.Windows.Forms.Button();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtMbg2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMbg1 = new DorlaRex.Cyvivan_TexBoxs();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.txtCount_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTm = new DorlaRex.Cyvivan_TexBoxs();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.txtNumber_WebService);
            this.groupPanel2.Controls.Add(this.label2);
            this.groupPanel2.Controls.Add(this.cmbWebService);
            this.groupPanel2.Controls.Add(this.label1);
            this.groupPanel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel2.Location = new System.Drawing.Point(6, 14);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(368, 98);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.DarkBlue;
            this.groupPanel2.Style.BorderColor2 = System.Drawing.Color.DarkBlue;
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
            this.groupPanel2.TabIndex = 388;
            this.groupPanel2.Text = "انتخاب وب سرویس";
            // 
            // txtNumber_WebService
            // 
            this.txtNumber_WebService.Location = new System.Drawing.Point(4, 40);
            this.txtNumber_WebService.MaxLength = 200;
            this.txtNumber_WebService.Name = "txtNumber_WebService";
            this.txtNumber_WebService.ReadOnly = true;
            this.txtNumber_WebService.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_WebService.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_WebService.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_WebService.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_WebService.Size = new System.Drawing.Size(248, 22);
            this.txtNumber_WebService.TabIndex = 413;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(253, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 14);
            this.label2.TabIndex = 414;
            this.label2.Text = "شماره ارسال :";
            // 
            // cmbWebService
            // 
            this.cmbWebService.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbWebService.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbWebService.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWebService.ForeColor = System.Drawing.Color.Black;
            this.cmbWebService.FormattingEnabled = true;
            this.cmbWebService.Location = new System.Drawing.Point(4, 9);
            this.cmbWebService.Name = "cmbWebService";
            this.cmbWebService.Size = new System.Drawing.Size(248, 22);
            this.cmbWebService.TabIndex = 411;
            this.cmbWebService.SelectedIndexChanged += new System.EventHandler(this.cmbWebService_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(254, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 14);
            this.label1.TabIndex = 412;
            this.label1.Text = "وب سرویس :";
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.lblCounter);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.txtMatn);
            this.groupPanel1.Controls.Add(this.label3);
            this.groupPanel1.Controls.Add(this.cmbTmpSms);
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel1.Location = new System.Drawing.Point(6, 137);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(368, 195);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.DarkBlue;
            this.groupPanel1.Style.BorderColor2 = System.Drawing.Color.DarkBlue;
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
            this.groupPanel1.TabIndex = 389;
            this.groupPanel1.Text = "متن پیامک";
            // 
            // lblCounter
            // 
            this.lblCounter.BackColor = System.Drawing.Color.Transparent;
            this.lblCounter.ForeColor = System.Drawing.Color.Maroon;
            this.lblCounter.Location = new System.Drawing.Point(295, 155);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(57, 14);
            this.lblCounter.TabIndex = 416;
            this.lblCounter.Text = "0";
            this.lblCounter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Maroon;
            this.label5.Location = new System.Drawing.Point(291, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 14);
            this.label5.TabIndex = 415;
            this.label5.Text = "تعداد کاراکتر";
            // 
            // txtMatn
            // 
            this.txtMatn.Location = new System.Drawing.Point(3, 40);
            this.txtMatn.MaxLength = 500;
            this.txtMatn.Multiline = true;
            this.txtMatn.Name = "txtMatn";
            this.txtMatn.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMatn.Cyvivan_TexBoxs_IsDigit = false;
            this.txtMatn.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMatn.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtMatn.Size = new System.Drawing.Size(248, 129);
            this.txtMatn.TabIndex = 413;
            this.txtMatn.TextChanged += new System.EventHandler(this.txtMatn_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(252, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 14);
            this.label3.TabIndex = 414;
            this.label3.Text = "متن پیام :";
            // 
            // cmbTmpSms
            // 
            this.cmbTmpSms.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbTmpSms.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbTmpSms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTmpSms.ForeColor = System.Drawing.Color.Black;
            this.cmbTmpSms.FormattingEnabled = true;
            this.cmbTmpSms.Location = new System.Drawing.Point(4, 9);
            this.cmbTmpSms.Name = "cmbTmpSms";
            this.cmbTmpSms.Size = new System.Drawing.Size(248, 22);
            this.cmbTmpSms.TabIndex = 411;
            this.cmbTmpSms.SelectedIndexChanged += new System.EventHandler(this.cmbTmpSms_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(253, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 14);
            this.label4.TabIndex = 412;
            this.label4.Text = "پیامک پیش فرض :";
            // 
            // groupPanel3
            // 
            this.groupPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.cmbSearch1);
            this.groupPanel3.Controls.Add(this.btnSearch1);
            this.groupPanel3.Controls.Add(this.cmbSearch);
            this.groupPanel3.Controls.Add(this.chkSelect);
            this.groupPanel3.Controls.Add(this.dg);
            this.groupPanel3.Controls.Add(this.label13);
            this.groupPanel3.Controls.Add(this.btnClear_dg);
            this.groupPanel3.Controls.Add(this.btnExcell);
            this.groupPanel3.Controls.Add(this.btnDel_Row);
            this.groupPanel3.Controls.Add(this.btnAdd_Row);
            this.groupPanel3.Controls.Add(this.btnSearch);
            this.groupPanel3.Controls.Add(this.txtMbg2);
            this.groupPanel3.Controls.Add(this.txtMbg1);
            this.groupPanel3.Controls.Add(this.label7);
            this.groupPanel3.Controls.Add(this.label8);
            this.groupPanel3.Controls.Add(this.label6);
            this.groupPanel3.Controls.Add(this.label9);
            this.groupPanel3.Controls.Add(this.txtDate2);
            this.groupPanel3.Controls.Add(this.txtDate1);
            this.groupPanel3.Controls.Add(this.txtCount_Factor);
            this.groupPanel3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupPanel3.Location = new System.Drawing.Point(384, 14);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(694, 542);
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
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
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 390;
            this.groupPanel3.Text = "گیرندگان";
            // 
            // cmbSearch1
            // 
            this.cmbSearch1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch1.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch1.FormattingEnabled = true;
            this.cmbSearch1.Items.AddRange(new object[] {
            "لیست طرفحساب های فاکتورهای فروش (بازه تاریخی / مبلغی تعیین شده)",
            "لیست طرفحساب های فاکتورهای فروش دارای باقیمانده مبلغ (بازه تاریخی / مبلغی تعیین شده)",
            "لیست طرفحساب های پیش فاکتورهای فروش (بازه تاریخی / مبلغی تعیین شده)",
            "لیست طرفحساب های فاکتورهای خرید (بازه تاریخی / مبلغی تعیین شده)"});
            this.cmbSearch1.Location = new System.Drawing.Point(43, 33);
            this.cmbSearch1.Name = "cmbSearch1";
            this.cmbSearch1.Size = new System.Drawing.Size(636, 22);
            this.cmbSearch1.TabIndex = 1148;
            // 
            // btnSearch1
            // 
            this.btnSearch1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSearch1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSearch1.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch1.Image")));
            this.btnSearch1.Location = new System.Drawing.Point(3, 32);
            this.btnSearch1.Name = "btnSearch1";
            this.btnSearch1.Size = new System.Drawing.Size(33, 24);
            this.btnSearch1.TabIndex = 1147;
            this.btnSearch1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch1.UseVisualStyleBackColor = true;
            this.btnSearch1.Click += new System.EventHandler(this.btnSearch1_Click);
            this.btnSearch1.MouseHover += new System.EventHandler(this.btnSearch1_MouseHover);
            // 
            // cmbSearch
            // 
            this.cmbSearch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSearch.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearch.ForeColor = System.Drawing.Color.Black;
            this.cmbSearch.FormattingEnabled = true;
            this.cmbSearch.Items.AddRange(new object[] {
            "لیست همه طرفحساب های سیستم",
            "طرفحساب هایی که تاریخ تولدشان هست (بازه تاریخی تعیین شده)",
            "طرفحساب هایی که تاریخ ازدواجشان هست (بازه تاریخی تعیین شده)",
            "طرفحساب هایی که مانده بدهکار دارند (بازه تاریخی تعیین شده)",
            "طرفحساب هایی که مانده بستانکار دارند (بازه تاریخی تعیین شده)",
            "طرفحساب هایی که مانده صفر دارند(تسویه کرده اند - بازه تاریخی تعیین شده)",
            "طرفحساب هایی که هیچ معامله ای با شرکت انجام نداده اند (بازه تاریخی تعیین شده)",
            "طرفحساب هایی که شرکت از آنها خرید کرده است (بازه تاریخی/مبلغی تعیین شده)",
            "طرفحساب هایی که شرکت به آنها فروش داشته است (بازه تاریخی/مبلغی تعیین شده)",
            "طرفحساب هایی که شرکت به آنها به تعداد مشخص شده روبرو _ فاکتور فروش داشته است (بازه تاریخی/مبلغی تعیین شده)"});
            this.cmbSearch.Location = new System.Drawing.Point(43, 3);
            this.cmbSearch.Name = "cmbSearch";
            this.cmbSearch.Size = new System.Drawing.Size(636, 22);
            this.cmbSearch.TabIndex = 1146;
            this.cmbSearch.SelectedIndexChanged += new System.EventHandler(this.cmbSearch_SelectedIndexChanged);
            // 
            // chkSelect
            // 
            this.chkSelect.AutoSize = true;
            this.chkSelect.BackColor = System.Drawing.Color.Transparent;
            this.chkSelect.Location = new System.Drawing.Point(606, 131);
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.Size = new System.Drawing.Size(15, 14);
            this.chkSelect.TabIndex = 1145;
            this.chkSelect.UseVisualStyleBackColor = false;
            this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif1,
            this.Selectt,
            this.NG,
            this.TG,
            this.State_Send});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(0, 149);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(688, 370);
            this.dg.TabIndex = 502;
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif1
            // 
            this.clmRadif1.DataPropertyName = "clmRadif1";
            this.clmRadif1.HeaderText = "ردیف";
            this.clmRadif1.Name = "clmRadif1";
            this.clmRadif1.ReadOnly = true;
            this.clmRadif1.Width = 50;
            // 
            // Selectt
            // 
            this.Selectt.DataPropertyName = "Selectt";
            this.Selectt.HeaderText = "انتخاب";
            this.Selectt.Name = "Selectt";
            this.Selectt.Width = 45;
            // 
            // NG
            // 
            this.NG.DataPropertyName = "NG";
            this.NG.HeaderText = "نام گیرنده";
            this.NG.MaxInputLength = 150;
            this.NG.Name = "NG";
            this.NG.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.NG.Width = 260;
            // 
            // TG
            // 
            this.TG.DataPropertyName = "TG";
            this.TG.HeaderText = "تلفن گیرنده";
            this.TG.MaxInputLength = 11;
            this.TG.Name = "TG";
            this.TG.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TG.Width = 200;
            // 
            // State_Send
            // 
            this.State_Send.DataPropertyName = "State_Send";
            this.State_Send.HeaderText = "وضعیت ارسال";
            this.State_Send.Name = "State_Send";
            this.State_Send.ReadOnly = true;
            this.State_Send.Width = 120;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.label13.Location = new System.Drawing.Point(7, 125);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(137, 13);
            this.label13.TabIndex = 1144;
            this.label13.Text = "فرمت فایل اکسل: نام - تلفن";
            // 
            // btnClear_dg
            // 
            this.btnClear_dg.Image = ((System.Drawing.Image)(resources.GetObject("btnClear_dg.Image")));
            this.btnClear_dg.Location = new System.Drawing.Point(195, 118);
            this.btnClear_dg.Name = "btnClear_dg";
            this.btnClear_dg.Size = new System.Drawing.Size(26, 27);
            this.btnClear_dg.TabIndex = 927;
            this.btnClear_dg.UseVisualStyleBackColor = true;
            this.btnClear_dg.Click += new System.EventHandler(this.btnClear_dg_Click);
            this.btnClear_dg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnClear_dg_MouseMove);
            // 
            // btnExcell
            // 
            this.btnExcell.Image = ((System.Drawing.Image)(resources.GetObject("btnExcell.Image")));
            this.btnExcell.Location = new System.Drawing.Point(145, 118);
            this.btnExcell.Name = "btnExcell";
            this.btnExcell.Size = new System.Drawing.Size(26, 27);
            this.btnExcell.TabIndex = 926;
            this.btnExcell.UseVisualStyleBackColor = true;
            this.btnExcell.Click += new System.EventHandler(this.btnExcell_Click);
            this.btnExcell.MouseHover += new System.EventHandler(this.btnExcell_MouseHover);
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Row.Image")));
            this.btnDel_Row.Location = new System.Drawing.Point(227, 118);
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Size = new System.Drawing.Size(27, 27);
            this.btnDel_Row.TabIndex = 925;
            this.btnDel_Row.UseVisualStyleBackColor = true;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            this.btnDel_Row.MouseHover += new System.EventHandler(this.btnDel_Row_MouseHover);
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Row.Image")));
            this.btnAdd_Row.Location = new System.Drawing.Point(258, 118);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(26, 27);
            this.btnAdd_Row.TabIndex = 924;
            this.btnAdd_Row.UseVisualStyleBackColor = true;
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            this.btnAdd_Row.MouseHover += new System.EventHandler(this.btnAdd_Row_MouseHover);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSearch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(3, 2);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(33, 24);
            this.btnSearch.TabIndex = 501;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            this.btnSearch.MouseHover += new System.EventHandler(this.btnSearch_MouseHover);
            // 
            // txtMbg2
            // 
            this.txtMbg2.Location = new System.Drawing.Point(269, 92);
            this.txtMbg2.MaxLength = 200;
            this.txtMbg2.Name = "txtMbg2";
            this.txtMbg2.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMbg2.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMbg2.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMbg2.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMbg2.Size = new System.Drawing.Size(150, 22);
            this.txtMbg2.TabIndex = 500;
            this.txtMbg2.Text = "0";
            // 
            // txtMbg1
            // 
            this.txtMbg1.Location = new System.Drawing.Point(481, 92);
            this.txtMbg1.MaxLength = 200;
            this.txtMbg1.Name = "txtMbg1";
            this.txtMbg1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtMbg1.Cyvivan_TexBoxs_IsDigit = true;
            this.txtMbg1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtMbg1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtMbg1.Size = new System.Drawing.Size(153, 22);
            this.txtMbg1.TabIndex = 499;
            this.txtMbg1.Text = "0";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(638, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 14);
            this.label7.TabIndex = 498;
            this.label7.Text = "از مبلغ :";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(423, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(47, 14);
            this.label8.TabIndex = 497;
            this.label8.Text = "تا مبلغ :";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(638, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 14);
            this.label6.TabIndex = 496;
            this.label6.Text = "از تاریخ :";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(423, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 14);
            this.label9.TabIndex = 494;
            this.label9.Text = "تا تاریخ :";
            // 
            // txtDate2
            // 
            this.txtDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDate2.ForeColor = System.Drawing.Color.Black;
            this.txtDate2.Location = new System.Drawing.Point(269, 64);
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2.Size = new System.Drawing.Size(150, 22);
            this.txtDate2.TabIndex = 495;
            // 
            // txtDate1
            // 
            this.txtDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDate1.ForeColor = System.Drawing.Color.Black;
            this.txtDate1.Location = new System.Drawing.Point(481, 64);
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1.Size = new System.Drawing.Size(153, 22);
            this.txtDate1.TabIndex = 493;
            // 
            // txtCount_Factor
            // 
            this.txtCount_Factor.Location = new System.Drawing.Point(163, 64);
            this.txtCount_Factor.MaxLength = 200;
            this.txtCount_Factor.Name = "txtCount_Factor";
            this.txtCount_Factor.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtCount_Factor.Cyvivan_TexBoxs_IsDigit = true;
            this.txtCount_Factor.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtCount_Factor.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtCount_Factor.Size = new System.Drawing.Size(39, 22);
            this.txtCount_Factor.TabIndex = 9;
            this.txtCount_Factor.Text = "0";
            this.txtCount_Factor.Visible = false;
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(108, 520);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(126, 36);
            this.btnBack.TabIndex = 392;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(240, 520);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(134, 36);
            this.btnSave.TabIndex = 391;
            this.btnSave.Text = "ارسال  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(332, 353);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 14);
            this.label16.TabIndex = 566;
            this.label16.Text = "*";
            // 
            // txtDt
            // 
            this.txtDt.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDt.ForeColor = System.Drawing.Color.Black;
            this.txtDt.Location = new System.Drawing.Point(177, 350);
            this.txtDt.Mask = "####/##/##";
            this.txtDt.Name = "txtDt";
            this.txtDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt.Size = new System.Drawing.Size(83, 22);
            this.txtDt.TabIndex = 564;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label10.Location = new System.Drawing.Point(260, 353);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 14);
            this.label10.TabIndex = 565;
            this.label10.Text = "تاریخ ارسال :";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(341, 381);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 14);
            this.label11.TabIndex = 569;
            this.label11.Text = "*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label12.Location = new System.Drawing.Point(260, 381);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 14);
            this.label12.TabIndex = 568;
            this.label12.Text = "ساعت ارسال :";
            // 
            // txtTm
            // 
            this.txtTm.Location = new System.Drawing.Point(177, 378);
            this.txtTm.MaxLength = 200;
            this.txtTm.Name = "txtTm";
            this.txtTm.ReadOnly = true;
            this.txtTm.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtTm.Cyvivan_TexBoxs_IsDigit = false;
            this.txtTm.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtTm.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtTm.Size = new System.Drawing.Size(84, 20);
            this.txtTm.TabIndex = 570;
            // 
            // frmSend_Sms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 561);
            this.Controls.Add(this.txtTm);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupPanel2);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSend_Sms";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال پیامک";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSend_Sms_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSend_Sms_FormClosed);
            this.Load += new System.EventHandler(this.frmSend_Sms_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSend_Sms_KeyDown);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.ComboBox cmbWebService;
        private System.Windows.Forms.Label label1;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_WebService;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DorlaRex.Cyvivan_TexBoxs txtMatn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTmpSms;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblCounter;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private DorlaRex.Cyvivan_TexBoxs txtCount_Factor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox txtDate1;
        private System.Windows.Forms.Label label6;
        private DorlaRex.Cyvivan_TexBoxs txtMbg2;
        private DorlaRex.Cyvivan_TexBoxs txtMbg1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnSearch;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.Button btnDel_Row;
        private System.Windows.Forms.Button btnAdd_Row;
        private System.Windows.Forms.Button btnExcell;
        private System.Windows.Forms.Button btnClear_dg;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox chkSelect;
        private System.Windows.Forms.ComboBox cmbSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Selectt;
        private System.Windows.Forms.DataGridViewTextBoxColumn NG;
        private System.Windows.Forms.DataGridViewTextBoxColumn TG;
        private System.Windows.Forms.DataGridViewTextBoxColumn State_Send;
        private System.Windows.Forms.ComboBox cmbSearch1;
        private System.Windows.Forms.Button btnSearch1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.MaskedTextBox txtDt;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private DorlaRex.Cyvivan_TexBoxs txtTm;
    }
}
