namespace EvlaLix.Hogog
{
    partial class frmSabt_Karkard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSabt_Karkard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnDel = new System.Windows.Forms.Button();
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
            this.btnBack = new System.Windows.Forms.Button();
            this.Group_Search = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoMohasebe_TarafHesab = new System.Windows.Forms.RadioButton();
            this.rdoNo_Mohasebe_TarafHesab = new System.Windows.Forms.RadioButton();
            this.rdoAll_TarafHesab = new System.Windows.Forms.RadioButton();
            this.txtN_Sabt_Karkard = new DorlaRex.Cyvivan_TexBoxs();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtN_Sabt_Karkard1 = new DorlaRex.Cyvivan_TexBoxs();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sdr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karkard_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karkard_Sat = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karkard_K_Rz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Karkard_Roz_Bim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EzefKar_Sat_Sat = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.EzefKar_Tatil_Sat = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Kar_Tatil_Sat = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Ezef_Tld_Sat = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Mamor_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mamor_Sat = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Morkhs_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Morkhs_Sat = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.M_R_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_R_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Zkh_Morkhs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ghibt_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bimary_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Takhir_Sat = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Kasr_Kar_Sat = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Kasr_Kar_Sat_Bedon_Tamas = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.Baz_Kh_Morkhs_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sat_Baz_Kh_Morkhs = new DevComponents.DotNetBar.Controls.DataGridViewMaskedTextBoxAdvColumn();
            this.ID_tbl_Aglm_Sabt_Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).BeginInit();
            this.Group_Mah.SuspendLayout();
            this.Group_Search.SuspendLayout();
            this.SuspendLayout();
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
            this.ID_tbl_TarafHesab,
            this.ID_tbl_Sdr_Hkm,
            this.Nam_VSzman,
            this.ID_tbl_VSzman,
            this.Karkard_Roz,
            this.Karkard_Sat,
            this.Karkard,
            this.Karkard_K_Rz,
            this.Karkard_Roz_Bim,
            this.EzefKar_Sat_Sat,
            this.EzefKar_Tatil_Sat,
            this.Kar_Tatil_Sat,
            this.Ezef_Tld_Sat,
            this.Mamor_Roz,
            this.Mamor_Sat,
            this.Morkhs_Roz,
            this.Morkhs_Sat,
            this.M_R_S,
            this.M_R_S1,
            this.Zkh_Morkhs,
            this.Ghibt_Roz,
            this.Bimary_Roz,
            this.Takhir_Sat,
            this.Kasr_Kar_Sat,
            this.Kasr_Kar_Sat_Bedon_Tamas,
            this.Baz_Kh_Morkhs_Roz,
            this.Sat_Baz_Kh_Morkhs,
            this.ID_tbl_Aglm_Sabt_Karkard});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(1, 177);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1071, 378);
            this.dg.TabIndex = 606;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            this.dg.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dg_EditingControlShowing);
            this.dg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg_KeyDown);
            // 
            // btnCopy
            // 
            this.btnCopy.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
            this.btnCopy.Location = new System.Drawing.Point(365, 563);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(201, 33);
            this.btnCopy.TabIndex = 607;
            this.btnCopy.Text = "کپی لیست کارکرد پرسنل از شماره";
            this.btnCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Row.Image")));
            this.btnDel_Row.Location = new System.Drawing.Point(13, 138);
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Size = new System.Drawing.Size(34, 33);
            this.btnDel_Row.TabIndex = 1050;
            this.btnDel_Row.UseVisualStyleBackColor = true;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            this.btnDel_Row.MouseHover += new System.EventHandler(this.btnDel_Row_MouseHover);
            // 
            // btnAdd_Row
            // 
            this.btnAdd_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd_Row.Image")));
            this.btnAdd_Row.Location = new System.Drawing.Point(49, 138);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(34, 33);
            this.btnAdd_Row.TabIndex = 1049;
            this.btnAdd_Row.UseVisualStyleBackColor = true;
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            this.btnAdd_Row.MouseHover += new System.EventHandler(this.btnAdd_Row_MouseHover);
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(593, 563);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(34, 33);
            this.btnPrint_List.TabIndex = 1111;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(629, 563);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(34, 33);
            this.btnExport_Excel.TabIndex = 1112;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(955, 563);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 33);
            this.btnSave.TabIndex = 1113;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseHover += new System.EventHandler(this.btnSave_MouseHover);
            // 
            // pictureDel
            // 
            this.pictureDel.Image = ((System.Drawing.Image)(resources.GetObject("pictureDel.Image")));
            this.pictureDel.Location = new System.Drawing.Point(12, 331);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureDel.TabIndex = 1114;
            this.pictureDel.TabStop = false;
            this.pictureDel.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(785, 563);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(164, 33);
            this.btnDel.TabIndex = 1115;
            this.btnDel.Text = "حذف کامل کارکرد (F4)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            this.btnDel.MouseHover += new System.EventHandler(this.btnDel_MouseHover);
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
            this.Group_Mah.Location = new System.Drawing.Point(220, 9);
            this.Group_Mah.Name = "Group_Mah";
            this.Group_Mah.Size = new System.Drawing.Size(839, 59);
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
            this.Group_Mah.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Mah.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Mah.TabIndex = 1117;
            this.Group_Mah.Text = "ماه";
            // 
            // rdo12
            // 
            this.rdo12.AutoSize = true;
            this.rdo12.Location = new System.Drawing.Point(26, 8);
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
            this.rdo11.Location = new System.Drawing.Point(102, 8);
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
            this.rdo10.Location = new System.Drawing.Point(169, 8);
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
            this.rdo1.Location = new System.Drawing.Point(752, 8);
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
            this.rdo8.Location = new System.Drawing.Point(300, 8);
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
            this.rdo4.Location = new System.Drawing.Point(559, 8);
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
            this.rdo9.Location = new System.Drawing.Point(236, 8);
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
            this.rdo2.Location = new System.Drawing.Point(672, 8);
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
            this.rdo5.Location = new System.Drawing.Point(488, 8);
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
            this.rdo6.Location = new System.Drawing.Point(415, 8);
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
            this.rdo7.Location = new System.Drawing.Point(356, 8);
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
            this.rdo3.Location = new System.Drawing.Point(614, 8);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(53, 18);
            this.rdo3.TabIndex = 3;
            this.rdo3.Text = "خرداد";
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.rdo3_CheckedChanged);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.Location = new System.Drawing.Point(669, 563);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(110, 33);
            this.btnBack.TabIndex = 1123;
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // Group_Search
            // 
            this.Group_Search.CanvasColor = System.Drawing.SystemColors.Control;
            this.Group_Search.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.Group_Search.Controls.Add(this.rdoMohasebe_TarafHesab);
            this.Group_Search.Controls.Add(this.rdoNo_Mohasebe_TarafHesab);
            this.Group_Search.Controls.Add(this.rdoAll_TarafHesab);
            this.Group_Search.Location = new System.Drawing.Point(220, 74);
            this.Group_Search.Name = "Group_Search";
            this.Group_Search.Size = new System.Drawing.Size(839, 97);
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
            this.Group_Search.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Search.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Search.TabIndex = 1127;
            this.Group_Search.Text = "نمایش پرسنل";
            // 
            // rdoMohasebe_TarafHesab
            // 
            this.rdoMohasebe_TarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoMohasebe_TarafHesab.AutoSize = true;
            this.rdoMohasebe_TarafHesab.Location = new System.Drawing.Point(201, 53);
            this.rdoMohasebe_TarafHesab.Name = "rdoMohasebe_TarafHesab";
            this.rdoMohasebe_TarafHesab.Size = new System.Drawing.Size(613, 18);
            this.rdoMohasebe_TarafHesab.TabIndex = 2;
            this.rdoMohasebe_TarafHesab.Text = "نمایش همه پرسنل دارای حکم جهت ثبت کارکرد (پرسنل هایی که کارکردشان برای ماه انتخ" +
    "اب شده، ثبت شده است)";
            this.rdoMohasebe_TarafHesab.UseVisualStyleBackColor = true;
            this.rdoMohasebe_TarafHesab.CheckedChanged += new System.EventHandler(this.rdoMohasebe_TarafHesab_CheckedChanged);
            // 
            // rdoNo_Mohasebe_TarafHesab
            // 
            this.rdoNo_Mohasebe_TarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoNo_Mohasebe_TarafHesab.AutoSize = true;
            this.rdoNo_Mohasebe_TarafHesab.Checked = true;
            this.rdoNo_Mohasebe_TarafHesab.Location = new System.Drawing.Point(197, 5);
            this.rdoNo_Mohasebe_TarafHesab.Name = "rdoNo_Mohasebe_TarafHesab";
            this.rdoNo_Mohasebe_TarafHesab.Size = new System.Drawing.Size(617, 18);
            this.rdoNo_Mohasebe_TarafHesab.TabIndex = 1;
            this.rdoNo_Mohasebe_TarafHesab.TabStop = true;
            this.rdoNo_Mohasebe_TarafHesab.Text = "نمایش همه پرسنل دارای حکم جهت ثبت کارکرد (پرسنل هایی که کارکردشان برای ماه انتخ" +
    "اب شده، ثبت نشده است)";
            this.rdoNo_Mohasebe_TarafHesab.UseVisualStyleBackColor = true;
            this.rdoNo_Mohasebe_TarafHesab.CheckedChanged += new System.EventHandler(this.rdoNo_Mohasebe_TarafHesab_CheckedChanged);
            // 
            // rdoAll_TarafHesab
            // 
            this.rdoAll_TarafHesab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rdoAll_TarafHesab.AutoSize = true;
            this.rdoAll_TarafHesab.Location = new System.Drawing.Point(436, 29);
            this.rdoAll_TarafHesab.Name = "rdoAll_TarafHesab";
            this.rdoAll_TarafHesab.Size = new System.Drawing.Size(378, 18);
            this.rdoAll_TarafHesab.TabIndex = 0;
            this.rdoAll_TarafHesab.Text = "نمایش همه پرسنل دارای حکم جهت ثبت کارکرد، برای ماه انتخاب شده";
            this.rdoAll_TarafHesab.UseVisualStyleBackColor = true;
            this.rdoAll_TarafHesab.CheckedChanged += new System.EventHandler(this.rdoAll_TarafHesab_CheckedChanged);
            // 
            // txtN_Sabt_Karkard
            // 
            this.txtN_Sabt_Karkard.Location = new System.Drawing.Point(13, 53);
            this.txtN_Sabt_Karkard.MaxLength = 300;
            this.txtN_Sabt_Karkard.Name = "txtN_Sabt_Karkard";
            this.txtN_Sabt_Karkard.ReadOnly = true;
            this.txtN_Sabt_Karkard.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtN_Sabt_Karkard.Cyvivan_TexBoxs_IsDigit = false;
            this.txtN_Sabt_Karkard.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtN_Sabt_Karkard.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtN_Sabt_Karkard.Size = new System.Drawing.Size(122, 22);
            this.txtN_Sabt_Karkard.TabIndex = 1199;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(136, 57);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(48, 14);
            this.label36.TabIndex = 1200;
            this.label36.Text = "شماره :";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Red;
            this.label37.Location = new System.Drawing.Point(182, 57);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(14, 14);
            this.label37.TabIndex = 1201;
            this.label37.Text = "*";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(172, 27);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(13, 13);
            this.label28.TabIndex = 1198;
            this.label28.Text = "*";
            // 
            // txtDt
            // 
            this.txtDt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtDt.ForeColor = System.Drawing.Color.Black;
            this.txtDt.Location = new System.Drawing.Point(13, 23);
            this.txtDt.Mask = "####/##/##";
            this.txtDt.Name = "txtDt";
            this.txtDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt.Size = new System.Drawing.Size(122, 22);
            this.txtDt.TabIndex = 1196;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label15.Location = new System.Drawing.Point(136, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 14);
            this.label15.TabIndex = 1197;
            this.label15.Text = "تاریخ :";
            // 
            // txtN_Sabt_Karkard1
            // 
            this.txtN_Sabt_Karkard1.Location = new System.Drawing.Point(287, 569);
            this.txtN_Sabt_Karkard1.MaxLength = 300;
            this.txtN_Sabt_Karkard1.Name = "txtN_Sabt_Karkard1";
            this.txtN_Sabt_Karkard1.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtN_Sabt_Karkard1.Cyvivan_TexBoxs_IsDigit = true;
            this.txtN_Sabt_Karkard1.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtN_Sabt_Karkard1.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtN_Sabt_Karkard1.Size = new System.Drawing.Size(72, 22);
            this.txtN_Sabt_Karkard1.TabIndex = 1202;
            this.txtN_Sabt_Karkard1.Text = "0";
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
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرسنل";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab.Width = 85;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام و نام خانوادگی";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 130;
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
            // ID_tbl_Sdr_Hkm
            // 
            this.ID_tbl_Sdr_Hkm.DataPropertyName = "ID_tbl_Sdr_Hkm";
            this.ID_tbl_Sdr_Hkm.HeaderText = "آیدی صدور حکم طرفحساب";
            this.ID_tbl_Sdr_Hkm.Name = "ID_tbl_Sdr_Hkm";
            this.ID_tbl_Sdr_Hkm.ReadOnly = true;
            this.ID_tbl_Sdr_Hkm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Sdr_Hkm.Visible = false;
            // 
            // Nam_VSzman
            // 
            this.Nam_VSzman.DataPropertyName = "Nam_VSzman";
            this.Nam_VSzman.HeaderText = "واحد سازمانی";
            this.Nam_VSzman.Name = "Nam_VSzman";
            this.Nam_VSzman.ReadOnly = true;
            this.Nam_VSzman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ID_tbl_VSzman
            // 
            this.ID_tbl_VSzman.DataPropertyName = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.HeaderText = "آیدی واحد سازمان";
            this.ID_tbl_VSzman.Name = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.ReadOnly = true;
            this.ID_tbl_VSzman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_VSzman.Visible = false;
            // 
            // Karkard_Roz
            // 
            this.Karkard_Roz.DataPropertyName = "Karkard_Roz";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Karkard_Roz.DefaultCellStyle = dataGridViewCellStyle3;
            this.Karkard_Roz.HeaderText = "کارکرد(روز)";
            this.Karkard_Roz.MaxInputLength = 7;
            this.Karkard_Roz.Name = "Karkard_Roz";
            this.Karkard_Roz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Karkard_Roz.Width = 85;
            // 
            // Karkard_Sat
            // 
            this.Karkard_Sat.BackColor = System.Drawing.SystemColors.Window;
            this.Karkard_Sat.BackgroundStyle.Class = "DataGridViewBorder";
            this.Karkard_Sat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Karkard_Sat.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.Karkard_Sat.DataPropertyName = "Karkard_Sat";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Karkard_Sat.DefaultCellStyle = dataGridViewCellStyle4;
            this.Karkard_Sat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Karkard_Sat.HeaderText = "کارکرد(ساعت)";
            this.Karkard_Sat.HidePromptOnLeave = true;
            this.Karkard_Sat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Karkard_Sat.Mask = "###:##";
            this.Karkard_Sat.Name = "Karkard_Sat";
            this.Karkard_Sat.PasswordChar = '\0';
            this.Karkard_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Karkard_Sat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Karkard_Sat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Karkard_Sat.Text = "   :";
            this.Karkard_Sat.Width = 85;
            // 
            // Karkard
            // 
            this.Karkard.DataPropertyName = "Karkard";
            this.Karkard.HeaderText = "کارکرد کامل پرسنل به ساعت";
            this.Karkard.Name = "Karkard";
            this.Karkard.Visible = false;
            // 
            // Karkard_K_Rz
            // 
            this.Karkard_K_Rz.DataPropertyName = "Karkard_K_Rz";
            this.Karkard_K_Rz.HeaderText = "کارکرد کامل پرسنل به روز";
            this.Karkard_K_Rz.Name = "Karkard_K_Rz";
            this.Karkard_K_Rz.Visible = false;
            // 
            // Karkard_Roz_Bim
            // 
            this.Karkard_Roz_Bim.DataPropertyName = "Karkard_Roz_Bim";
            this.Karkard_Roz_Bim.HeaderText = "کارکرد(روز) بیمه/مالیات";
            this.Karkard_Roz_Bim.MaxInputLength = 7;
            this.Karkard_Roz_Bim.Name = "Karkard_Roz_Bim";
            this.Karkard_Roz_Bim.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // EzefKar_Sat_Sat
            // 
            this.EzefKar_Sat_Sat.BackColor = System.Drawing.SystemColors.Window;
            this.EzefKar_Sat_Sat.BackgroundStyle.Class = "DataGridViewBorder";
            this.EzefKar_Sat_Sat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EzefKar_Sat_Sat.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.EzefKar_Sat_Sat.DataPropertyName = "EzefKar_Sat_Sat";
            this.EzefKar_Sat_Sat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EzefKar_Sat_Sat.HeaderText = "اضافه کاری روز عادی(به ساعت)";
            this.EzefKar_Sat_Sat.HidePromptOnLeave = true;
            this.EzefKar_Sat_Sat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.EzefKar_Sat_Sat.Mask = "###:##";
            this.EzefKar_Sat_Sat.Name = "EzefKar_Sat_Sat";
            this.EzefKar_Sat_Sat.PasswordChar = '\0';
            this.EzefKar_Sat_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EzefKar_Sat_Sat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EzefKar_Sat_Sat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EzefKar_Sat_Sat.Text = "   :";
            // 
            // EzefKar_Tatil_Sat
            // 
            this.EzefKar_Tatil_Sat.BackColor = System.Drawing.SystemColors.Window;
            this.EzefKar_Tatil_Sat.BackgroundStyle.Class = "DataGridViewBorder";
            this.EzefKar_Tatil_Sat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.EzefKar_Tatil_Sat.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.EzefKar_Tatil_Sat.DataPropertyName = "EzefKar_Tatil_Sat";
            this.EzefKar_Tatil_Sat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.EzefKar_Tatil_Sat.HeaderText = "اضافه کاری روزهای تعطیلی(به ساعت)";
            this.EzefKar_Tatil_Sat.HidePromptOnLeave = true;
            this.EzefKar_Tatil_Sat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.EzefKar_Tatil_Sat.Mask = "###:##";
            this.EzefKar_Tatil_Sat.Name = "EzefKar_Tatil_Sat";
            this.EzefKar_Tatil_Sat.PasswordChar = '\0';
            this.EzefKar_Tatil_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EzefKar_Tatil_Sat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.EzefKar_Tatil_Sat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EzefKar_Tatil_Sat.Text = "   :";
            // 
            // Kar_Tatil_Sat
            // 
            this.Kar_Tatil_Sat.BackColor = System.Drawing.SystemColors.Window;
            this.Kar_Tatil_Sat.BackgroundStyle.Class = "DataGridViewBorder";
            this.Kar_Tatil_Sat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Kar_Tatil_Sat.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.Kar_Tatil_Sat.DataPropertyName = "Kar_Tatil_Sat";
            this.Kar_Tatil_Sat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Kar_Tatil_Sat.HeaderText = "کارکرد روزهای تعطیلی(به ساعت)";
            this.Kar_Tatil_Sat.HidePromptOnLeave = true;
            this.Kar_Tatil_Sat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Kar_Tatil_Sat.Mask = "###:##";
            this.Kar_Tatil_Sat.Name = "Kar_Tatil_Sat";
            this.Kar_Tatil_Sat.PasswordChar = '\0';
            this.Kar_Tatil_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Kar_Tatil_Sat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Kar_Tatil_Sat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Kar_Tatil_Sat.Text = "   :";
            // 
            // Ezef_Tld_Sat
            // 
            this.Ezef_Tld_Sat.BackColor = System.Drawing.SystemColors.Window;
            this.Ezef_Tld_Sat.BackgroundStyle.Class = "DataGridViewBorder";
            this.Ezef_Tld_Sat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Ezef_Tld_Sat.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.Ezef_Tld_Sat.DataPropertyName = "Ezef_Tld_Sat";
            this.Ezef_Tld_Sat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Ezef_Tld_Sat.HeaderText = "اضافه تولید(ساعت)";
            this.Ezef_Tld_Sat.HidePromptOnLeave = true;
            this.Ezef_Tld_Sat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Ezef_Tld_Sat.Mask = "###:##";
            this.Ezef_Tld_Sat.Name = "Ezef_Tld_Sat";
            this.Ezef_Tld_Sat.PasswordChar = '\0';
            this.Ezef_Tld_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Ezef_Tld_Sat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Ezef_Tld_Sat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Ezef_Tld_Sat.Text = "   :";
            // 
            // Mamor_Roz
            // 
            this.Mamor_Roz.DataPropertyName = "Mamor_Roz";
            this.Mamor_Roz.HeaderText = "ماموریت روزانه";
            this.Mamor_Roz.MaxInputLength = 7;
            this.Mamor_Roz.Name = "Mamor_Roz";
            this.Mamor_Roz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Mamor_Sat
            // 
            this.Mamor_Sat.BackColor = System.Drawing.SystemColors.Window;
            this.Mamor_Sat.BackgroundStyle.Class = "DataGridViewBorder";
            this.Mamor_Sat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Mamor_Sat.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.Mamor_Sat.DataPropertyName = "Mamor_Sat";
            this.Mamor_Sat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Mamor_Sat.HeaderText = "ماموریت ساعتی";
            this.Mamor_Sat.HidePromptOnLeave = true;
            this.Mamor_Sat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Mamor_Sat.Mask = "###:##";
            this.Mamor_Sat.Name = "Mamor_Sat";
            this.Mamor_Sat.PasswordChar = '\0';
            this.Mamor_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Mamor_Sat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Mamor_Sat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mamor_Sat.Text = "   :";
            // 
            // Morkhs_Roz
            // 
            this.Morkhs_Roz.DataPropertyName = "Morkhs_Roz";
            this.Morkhs_Roz.HeaderText = "مرخصی با حقوق ماهانه(روز)";
            this.Morkhs_Roz.MaxInputLength = 7;
            this.Morkhs_Roz.Name = "Morkhs_Roz";
            this.Morkhs_Roz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Morkhs_Sat
            // 
            this.Morkhs_Sat.BackColor = System.Drawing.SystemColors.Window;
            this.Morkhs_Sat.BackgroundStyle.Class = "DataGridViewBorder";
            this.Morkhs_Sat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Morkhs_Sat.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.Morkhs_Sat.DataPropertyName = "Morkhs_Sat";
            this.Morkhs_Sat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Morkhs_Sat.HeaderText = "مرخصی با حقوق ماهانه(ساعتی)";
            this.Morkhs_Sat.HidePromptOnLeave = true;
            this.Morkhs_Sat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Morkhs_Sat.Mask = "###:##";
            this.Morkhs_Sat.Name = "Morkhs_Sat";
            this.Morkhs_Sat.PasswordChar = '\0';
            this.Morkhs_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Morkhs_Sat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Morkhs_Sat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Morkhs_Sat.Text = "   :";
            // 
            // M_R_S
            // 
            this.M_R_S.DataPropertyName = "M_R_S";
            this.M_R_S.HeaderText = "مرخصی کامل با حقوق به روز";
            this.M_R_S.Name = "M_R_S";
            this.M_R_S.Visible = false;
            // 
            // M_R_S1
            // 
            this.M_R_S1.DataPropertyName = "M_R_S1";
            this.M_R_S1.HeaderText = "مرخصی کامل با حقوق به ساعت";
            this.M_R_S1.Name = "M_R_S1";
            this.M_R_S1.Visible = false;
            // 
            // Zkh_Morkhs
            // 
            this.Zkh_Morkhs.DataPropertyName = "Zkh_Morkhs";
            this.Zkh_Morkhs.HeaderText = "مقدار مانده مرخصی";
            this.Zkh_Morkhs.Name = "Zkh_Morkhs";
            this.Zkh_Morkhs.Visible = false;
            // 
            // Ghibt_Roz
            // 
            this.Ghibt_Roz.DataPropertyName = "Ghibt_Roz";
            this.Ghibt_Roz.HeaderText = "غیبت(روز)";
            this.Ghibt_Roz.MaxInputLength = 7;
            this.Ghibt_Roz.Name = "Ghibt_Roz";
            this.Ghibt_Roz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Bimary_Roz
            // 
            this.Bimary_Roz.DataPropertyName = "Bimary_Roz";
            this.Bimary_Roz.HeaderText = "بیماری(روز)";
            this.Bimary_Roz.MaxInputLength = 7;
            this.Bimary_Roz.Name = "Bimary_Roz";
            this.Bimary_Roz.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Takhir_Sat
            // 
            this.Takhir_Sat.BackColor = System.Drawing.SystemColors.Window;
            this.Takhir_Sat.BackgroundStyle.Class = "DataGridViewBorder";
            this.Takhir_Sat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Takhir_Sat.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.Takhir_Sat.DataPropertyName = "Takhir_Sat";
            this.Takhir_Sat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Takhir_Sat.HeaderText = "تاخیر(ساعت)";
            this.Takhir_Sat.HidePromptOnLeave = true;
            this.Takhir_Sat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Takhir_Sat.Mask = "###:##";
            this.Takhir_Sat.Name = "Takhir_Sat";
            this.Takhir_Sat.PasswordChar = '\0';
            this.Takhir_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Takhir_Sat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Takhir_Sat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Takhir_Sat.Text = "   :";
            // 
            // Kasr_Kar_Sat
            // 
            this.Kasr_Kar_Sat.BackColor = System.Drawing.SystemColors.Window;
            this.Kasr_Kar_Sat.BackgroundStyle.Class = "DataGridViewBorder";
            this.Kasr_Kar_Sat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Kasr_Kar_Sat.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.Kasr_Kar_Sat.DataPropertyName = "Kasr_Kar_Sat";
            this.Kasr_Kar_Sat.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Kasr_Kar_Sat.HeaderText = "کسر کار(ساعت)";
            this.Kasr_Kar_Sat.HidePromptOnLeave = true;
            this.Kasr_Kar_Sat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Kasr_Kar_Sat.Mask = "###:##";
            this.Kasr_Kar_Sat.Name = "Kasr_Kar_Sat";
            this.Kasr_Kar_Sat.PasswordChar = '\0';
            this.Kasr_Kar_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Kasr_Kar_Sat.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Kasr_Kar_Sat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Kasr_Kar_Sat.Text = "   :";
            // 
            // Kasr_Kar_Sat_Bedon_Tamas
            // 
            this.Kasr_Kar_Sat_Bedon_Tamas.BackColor = System.Drawing.SystemColors.Window;
            this.Kasr_Kar_Sat_Bedon_Tamas.BackgroundStyle.Class = "DataGridViewBorder";
            this.Kasr_Kar_Sat_Bedon_Tamas.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Kasr_Kar_Sat_Bedon_Tamas.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.Kasr_Kar_Sat_Bedon_Tamas.DataPropertyName = "Kasr_Kar_Sat_Bedon_Tamas";
            this.Kasr_Kar_Sat_Bedon_Tamas.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Kasr_Kar_Sat_Bedon_Tamas.HeaderText = "کسر کار بدون تماس(ساعت)";
            this.Kasr_Kar_Sat_Bedon_Tamas.HidePromptOnLeave = true;
            this.Kasr_Kar_Sat_Bedon_Tamas.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Kasr_Kar_Sat_Bedon_Tamas.Mask = "###:##";
            this.Kasr_Kar_Sat_Bedon_Tamas.Name = "Kasr_Kar_Sat_Bedon_Tamas";
            this.Kasr_Kar_Sat_Bedon_Tamas.PasswordChar = '\0';
            this.Kasr_Kar_Sat_Bedon_Tamas.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Kasr_Kar_Sat_Bedon_Tamas.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Kasr_Kar_Sat_Bedon_Tamas.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Kasr_Kar_Sat_Bedon_Tamas.Text = "   :";
            // 
            // Baz_Kh_Morkhs_Roz
            // 
            this.Baz_Kh_Morkhs_Roz.DataPropertyName = "Baz_Kh_Morkhs_Roz";
            this.Baz_Kh_Morkhs_Roz.HeaderText = "تعداد روزهای باز خرید مرخصی";
            this.Baz_Kh_Morkhs_Roz.Name = "Baz_Kh_Morkhs_Roz";
            // 
            // Sat_Baz_Kh_Morkhs
            // 
            this.Sat_Baz_Kh_Morkhs.BackColor = System.Drawing.SystemColors.Window;
            this.Sat_Baz_Kh_Morkhs.BackgroundStyle.Class = "DataGridViewBorder";
            this.Sat_Baz_Kh_Morkhs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Sat_Baz_Kh_Morkhs.Culture = new System.Globalization.CultureInfo("fa-IR");
            this.Sat_Baz_Kh_Morkhs.DataPropertyName = "Sat_Baz_Kh_Morkhs";
            this.Sat_Baz_Kh_Morkhs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Sat_Baz_Kh_Morkhs.HeaderText = "ساعت مرخصی باز خرید شده";
            this.Sat_Baz_Kh_Morkhs.HidePromptOnLeave = true;
            this.Sat_Baz_Kh_Morkhs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Sat_Baz_Kh_Morkhs.Mask = "###:##";
            this.Sat_Baz_Kh_Morkhs.Name = "Sat_Baz_Kh_Morkhs";
            this.Sat_Baz_Kh_Morkhs.PasswordChar = '\0';
            this.Sat_Baz_Kh_Morkhs.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Sat_Baz_Kh_Morkhs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Sat_Baz_Kh_Morkhs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Sat_Baz_Kh_Morkhs.Text = "   :";
            // 
            // ID_tbl_Aglm_Sabt_Karkard
            // 
            this.ID_tbl_Aglm_Sabt_Karkard.DataPropertyName = "ID_tbl_Aglm_Sabt_Karkard";
            this.ID_tbl_Aglm_Sabt_Karkard.HeaderText = "ایدی ریز ثبت کارکرد";
            this.ID_tbl_Aglm_Sabt_Karkard.Name = "ID_tbl_Aglm_Sabt_Karkard";
            this.ID_tbl_Aglm_Sabt_Karkard.Visible = false;
            // 
            // frmSabt_Karkard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1074, 602);
            this.Controls.Add(this.txtN_Sabt_Karkard1);
            this.Controls.Add(this.txtN_Sabt_Karkard);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.Group_Search);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.Group_Mah);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.btnExport_Excel);
            this.Controls.Add(this.btnDel_Row);
            this.Controls.Add(this.btnAdd_Row);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.dg);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmSabt_Karkard";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ثبت کارکرد پرسنل";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSabt_Karkard_FormClosing);
            this.Load += new System.EventHandler(this.frmSabt_Karkard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSabt_Karkard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).EndInit();
            this.Group_Mah.ResumeLayout(false);
            this.Group_Mah.PerformLayout();
            this.Group_Search.ResumeLayout(false);
            this.Group_Search.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
