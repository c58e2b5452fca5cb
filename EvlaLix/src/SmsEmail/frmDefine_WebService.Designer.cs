namespace EvlaLix.SmsEmail
{
    partial class frmDefine_WebService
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefine_WebService));
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSave = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtNumber_WebService = new DorlaRex.Cyvivan_TexBoxs();
            this.txtPassword_WebService = new DorlaRex.Cyvivan_TexBoxs();
            this.txtUsername_WebService = new DorlaRex.Cyvivan_TexBoxs();
            this.txtName_WebService = new DorlaRex.Cyvivan_TexBoxs();
            this.chkDefault_WebService = new System.Windows.Forms.CheckBox();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_WebService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Username_WebService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Password_WebService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number_WebService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Default_WebService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_WebService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Name_WebService,
            this.Username_WebService,
            this.Password_WebService,
            this.Number_WebService,
            this.Default_WebService,
            this.clmDel,
            this.ID_tbl_WebService});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(12, 12);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(811, 295);
            this.dg.TabIndex = 7;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(716, 313);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 29);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(598, 313);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(115, 29);
            this.btnNew.TabIndex = 5;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(714, 398);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 14);
            this.label2.TabIndex = 386;
            this.label2.Text = "شماره ارسال :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(350, 398);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 387;
            this.label3.Text = "رمز عبور :";
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(486, 313);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(108, 29);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(714, 370);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(93, 14);
            this.label29.TabIndex = 428;
            this.label29.Text = "نام وب سرویس :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(349, 370);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 14);
            this.label5.TabIndex = 433;
            this.label5.Text = "نام کاربری :";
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
            this.labelX2.Location = new System.Drawing.Point(14, 350);
            this.labelX2.Name = "labelX2";
            this.labelX2.SingleLineColor = System.Drawing.Color.Red;
            this.labelX2.Size = new System.Drawing.Size(805, 1);
            this.labelX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.labelX2.TabIndex = 841;
            // 
            // txtNumber_WebService
            // 
            this.txtNumber_WebService.Location = new System.Drawing.Point(457, 395);
            this.txtNumber_WebService.MaxLength = 200;
            this.txtNumber_WebService.Name = "txtNumber_WebService";
            this.txtNumber_WebService.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtNumber_WebService.Cyvivan_TexBoxs_IsDigit = false;
            this.txtNumber_WebService.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtNumber_WebService.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtNumber_WebService.Size = new System.Drawing.Size(256, 22);
            this.txtNumber_WebService.TabIndex = 2;
            // 
            // txtPassword_WebService
            // 
            this.txtPassword_WebService.Location = new System.Drawing.Point(65, 395);
            this.txtPassword_WebService.MaxLength = 200;
            this.txtPassword_WebService.Name = "txtPassword_WebService";
            this.txtPassword_WebService.PasswordChar = '*';
            this.txtPassword_WebService.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtPassword_WebService.Cyvivan_TexBoxs_IsDigit = false;
            this.txtPassword_WebService.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtPassword_WebService.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtPassword_WebService.Size = new System.Drawing.Size(284, 22);
            this.txtPassword_WebService.TabIndex = 3;
            // 
            // txtUsername_WebService
            // 
            this.txtUsername_WebService.Location = new System.Drawing.Point(65, 367);
            this.txtUsername_WebService.MaxLength = 200;
            this.txtUsername_WebService.Name = "txtUsername_WebService";
            this.txtUsername_WebService.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtUsername_WebService.Cyvivan_TexBoxs_IsDigit = false;
            this.txtUsername_WebService.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtUsername_WebService.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtUsername_WebService.Size = new System.Drawing.Size(284, 22);
            this.txtUsername_WebService.TabIndex = 1;
            // 
            // txtName_WebService
            // 
            this.txtName_WebService.Enabled = false;
            this.txtName_WebService.Location = new System.Drawing.Point(457, 367);
            this.txtName_WebService.MaxLength = 200;
            this.txtName_WebService.Name = "txtName_WebService";
            this.txtName_WebService.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtName_WebService.Cyvivan_TexBoxs_IsDigit = false;
            this.txtName_WebService.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtName_WebService.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtName_WebService.Size = new System.Drawing.Size(256, 22);
            this.txtName_WebService.TabIndex = 0;
            // 
            // chkDefault_WebService
            // 
            this.chkDefault_WebService.AutoSize = true;
            this.chkDefault_WebService.ForeColor = System.Drawing.Color.Maroon;
            this.chkDefault_WebService.Location = new System.Drawing.Point(457, 429);
            this.chkDefault_WebService.Name = "chkDefault_WebService";
            this.chkDefault_WebService.Size = new System.Drawing.Size(256, 18);
            this.chkDefault_WebService.TabIndex = 842;
            this.chkDefault_WebService.Text = "تنظیم به عنوان وب سرویس پیامکی پیش فرض";
            this.chkDefault_WebService.UseVisualStyleBackColor = true;
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // Name_WebService
            // 
            this.Name_WebService.DataPropertyName = "Name_WebService";
            this.Name_WebService.HeaderText = "نام وب سرویس";
            this.Name_WebService.Name = "Name_WebService";
            this.Name_WebService.ReadOnly = true;
            this.Name_WebService.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_WebService.Width = 230;
            // 
            // Username_WebService
            // 
            this.Username_WebService.DataPropertyName = "Username_WebService";
            this.Username_WebService.HeaderText = "نام کاربری";
            this.Username_WebService.Name = "Username_WebService";
            this.Username_WebService.ReadOnly = true;
            this.Username_WebService.Width = 210;
            // 
            // Password_WebService
            // 
            this.Password_WebService.DataPropertyName = "Password_WebService";
            this.Password_WebService.HeaderText = "رمز عبور";
            this.Password_WebService.Name = "Password_WebService";
            this.Password_WebService.ReadOnly = true;
            this.Password_WebService.Visible = false;
            this.Password_WebService.Width = 210;
            // 
            // Number_WebService
            // 
            this.Number_WebService.DataPropertyName = "Number_WebService";
            this.Number_WebService.HeaderText = "شماره ارسال پیامک";
            this.Number_WebService.Name = "Number_WebService";
            this.Number_WebService.ReadOnly = true;
            this.Number_WebService.Width = 200;
            // 
            // Default_WebService
            // 
            this.Default_WebService.DataPropertyName = "Default_WebService";
            this.Default_WebService.HeaderText = "پیش فرض";
            this.Default_WebService.Name = "Default_WebService";
            this.Default_WebService.ReadOnly = true;
            this.Default_WebService.Width = 110;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.clmDel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.clmDel.Visible = false;
            this.clmDel.Width = 40;
            // 
            // ID_tbl_WebService
            // 
            this.ID_tbl_WebService.DataPropertyName = "ID_tbl_WebService";
            this.ID_tbl_WebService.HeaderText = "ایدی";
            this.ID_tbl_WebService.Name = "ID_tbl_WebService";
            this.ID_tbl_WebService.ReadOnly = true;
            this.ID_tbl_WebService.Visible = false;
            // 
            // frmDefine_WebService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 458);
            this.Controls.Add(this.chkDefault_WebService);
            this.Controls.Add(this.txtName_WebService);
            this.Controls.Add(this.txtUsername_WebService);
            this.Controls.Add(this.txtPassword_WebService);
            this.Controls.Add(this.txtNumber_WebService);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDefine_WebService";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "تعریف وب سرویس های ارسال پیامک";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDefine_Project_FormClosed);
            this.Load += new System.EventHandler(this.frmDefine_Project_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDefine_Project_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label5;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DorlaRex.Cyvivan_TexBoxs txtNumber_WebService;
        private DorlaRex.Cyvivan_TexBoxs txtPassword_WebService;
        private DorlaRex.Cyvivan_TexBoxs txtUsername_WebService;
        private DorlaRex.Cyvivan_TexBoxs txtName_WebService;
        private System.Windows.Forms.CheckBox chkDefault_WebService;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_WebService;
        private System.Windows.Forms.DataGridViewTextBoxColumn Username_WebService;
        private System.Windows.Forms.DataGridViewTextBoxColumn Password_WebService;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number_WebService;
        private System.Windows.Forms.DataGridViewTextBoxColumn Default_WebService;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_WebService;
    }
}
