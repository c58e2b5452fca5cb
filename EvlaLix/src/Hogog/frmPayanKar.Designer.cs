using System.Drawing;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace EvlaLix.Hogog
{
    public partial class frmPayanKar: Form
    {
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private DataGridViewTextBoxColumn clmRadif;
        private DataGridViewTextBoxColumn Code_TarafHesab;
        private DataGridViewTextBoxColumn Name_TarafHesab;
        private DataGridViewTextBoxColumn Auto_Karkard;
        private DataGridViewTextBoxColumn NoAuto_Karkard;
        private DataGridViewTextBoxColumn Mbg;
        private DataGridViewTextBoxColumn Ghibt;
        private DataGridViewCheckBoxColumn Ksr_Ghyb;
        private DataGridViewTextBoxColumn Morkhs_Bed_Hog;
        private DataGridViewCheckBoxColumn Ksr_Mkhs_Bed_Hog;
        private DataGridViewTextBoxColumn Kasr_Kar;
        private DataGridViewCheckBoxColumn Ksr_Sat;
        private DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private DataGridViewTextBoxColumn ID_tbl_Sdr_Hkm;
        private DataGridViewTextBoxColumn ID_tbl_VSzman;
        private DataGridViewTextBoxColumn ID_tbl_Aglm_Pyk;
        private System.Windows.Forms.Button btnPeyvast;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnPardakht1;
        private GroupPanel Group_Mah;
        private RadioButton rdo12;
        private RadioButton rdo11;
        private RadioButton rdo10;
        private RadioButton rdo1;
        private RadioButton rdo8;
        private RadioButton rdo4;
        private RadioButton rdo9;
        private RadioButton rdo2;
        private RadioButton rdo5;
        private RadioButton rdo6;
        private RadioButton rdo7;
        private RadioButton rdo3;
        private GroupPanel Group_Type;
        private RadioButton rdoZkh;
        private RadioButton rdoPA;
        private Button btnMohasebe;
        private TextBox txtID_tbl_TarafHesab;
        private ComboBox cmbName_TarafHesab;
        private CheckBox chkTarafHesab;
        private Label lblCode_TarafHesab;
        private Label label28;
        private MaskedTextBox txtDt;
        private Label label15;
        private PictureBox pictureDel;
        private CheckBox chkKsr_Ghyb;

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPayanKar));
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Auto_Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoAuto_Karkard = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ghibt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ksr_Ghyb = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Morkhs_Bed_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ksr_Mkhs_Bed_Hog = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Kasr_Kar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ksr_Sat = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sdr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_VSzman = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Aglm_Pyk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnPardakht1 = new System.Windows.Forms.Button();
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
            this.Group_Type = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rdoZkh = new System.Windows.Forms.RadioButton();
            this.rdoPA = new System.Windows.Forms.RadioButton();
            this.btnMohasebe = new System.Windows.Forms.Button();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.cmbName_TarafHesab = new System.Windows.Forms.ComboBox();
            this.chkTarafHesab = new System.Windows.Forms.CheckBox();
            this.lblCode_TarafHesab = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtDt = new System.Windows.Forms.MaskedTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.chkKsr_Ghyb = new System.Windows.Forms.CheckBox();
            this.txtN_Pyk = new DorlaRex.Cyvivan_TexBoxs();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.btnView_Sanad = new System.Windows.Forms.Button();
            this.btnDel_Row = new System.Windows.Forms.Button();
            this.chkKsr_Mkhs_Bed_Hog = new System.Windows.Forms.CheckBox();
            this.chkKsr_Sat = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtGhibt = new System.Windows.Forms.TextBox();
            this.txtKasr_Kar = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAuto_Karkard = new System.Windows.Forms.TextBox();
            this.txtNoAuto_Karkard = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSum_Mablagh = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.button8 = new System.Windows.Forms.Button();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.MenuStrip menu1 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.Group_Mah.SuspendLayout();
            this.Group_Type.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).BeginInit();
            this.panel3.SuspendLayout();
            menu1.SuspendLayout();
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
            this.Auto_Karkard,
            this.NoAuto_Karkard,
            this.Mbg,
            this.Ghibt,
            this.Ksr_Ghyb,
            this.Morkhs_Bed_Hog,
            this.Ksr_Mkhs_Bed_Hog,
            this.Kasr_Kar,
            this.Ksr_Sat,
            this.ID_tbl_TarafHesab,
            this.ID_tbl_Sdr_Hkm,
            this.ID_tbl_VSzman,
            this.ID_tbl_Aglm_Pyk});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(6, 123);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1021, 364);
            this.dg.TabIndex = 6;
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            this.dg.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dg_EditingControlShowing);
            this.dg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg_KeyDown);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.clmRadif.Width = 35;
            // 
            // Code_TarafHesab
            // 
            this.Code_TarafHesab.DataPropertyName = "Code_TarafHesab";
            this.Code_TarafHesab.HeaderText = "کد پرسنل";
            this.Code_TarafHesab.Name = "Code_TarafHesab";
            this.Code_TarafHesab.ReadOnly = true;
            this.Code_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Code_TarafHesab.Width = 90;
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "نام و نام خانوادگی";
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.ReadOnly = true;
            this.Name_TarafHesab.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Name_TarafHesab.Width = 220;
            // 
            // Auto_Karkard
            // 
            this.Auto_Karkard.DataPropertyName = "Auto_Karkard";
            this.Auto_Karkard.HeaderText = "کارکرد محاسبه شده(به ساعت)";
            this.Auto_Karkard.Name = "Auto_Karkard";
            this.Auto_Karkard.ReadOnly = true;
            this.Auto_Karkard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Auto_Karkard.Width = 110;
            // 
            // NoAuto_Karkard
            // 
            this.NoAuto_Karkard.DataPropertyName = "NoAuto_Karkard";
            this.NoAuto_Karkard.HeaderText = "کارکرد نهایی محاسبه شده(به ساعت)";
            this.NoAuto_Karkard.Name = "NoAuto_Karkard";
            this.NoAuto_Karkard.ReadOnly = true;
            this.NoAuto_Karkard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NoAuto_Karkard.Width = 130;
            // 
            // Mbg
            // 
            this.Mbg.DataPropertyName = "Mbg";
            this.Mbg.HeaderText = "مبلغ";
            this.Mbg.MaxInputLength = 21;
            this.Mbg.Name = "Mbg";
            this.Mbg.ReadOnly = true;
            this.Mbg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mbg.Width = 120;
            // 
            // Ghibt
            // 
            this.Ghibt.DataPropertyName = "Ghibt";
            this.Ghibt.HeaderText = "جمع غیبت(به ساعت)";
            this.Ghibt.Name = "Ghibt";
            this.Ghibt.ReadOnly = true;
            this.Ghibt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Ksr_Ghyb
            // 
            this.Ksr_Ghyb.DataPropertyName = "Ksr_Ghyb";
            this.Ksr_Ghyb.HeaderText = "کسر غیبت از پایانکار";
            this.Ksr_Ghyb.Name = "Ksr_Ghyb";
            this.Ksr_Ghyb.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Morkhs_Bed_Hog
            // 
            this.Morkhs_Bed_Hog.DataPropertyName = "Morkhs_Bed_Hog";
            this.Morkhs_Bed_Hog.HeaderText = "جمع مرخصی بدون حقوق(به ساعت)";
            this.Morkhs_Bed_Hog.Name = "Morkhs_Bed_Hog";
            this.Morkhs_Bed_Hog.ReadOnly = true;
            this.Morkhs_Bed_Hog.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Ksr_Mkhs_Bed_Hog
            // 
            this.Ksr_Mkhs_Bed_Hog.DataPropertyName = "Ksr_Mkhs_Bed_Hog";
            this.Ksr_Mkhs_Bed_Hog.HeaderText = "کسر مرخصی بدون حقوق از پایانکار";
            this.Ksr_Mkhs_Bed_Hog.Name = "Ksr_Mkhs_Bed_Hog";
            this.Ksr_Mkhs_Bed_Hog.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Kasr_Kar
            // 
            this.Kasr_Kar.DataPropertyName = "Kasr_Kar";
            this.Kasr_Kar.HeaderText = "جمع کسر کار(به ساعت)";
            this.Kasr_Kar.Name = "Kasr_Kar";
            this.Kasr_Kar.ReadOnly = true;
            this.Kasr_Kar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Ksr_Sat
            // 
            this.Ksr_Sat.DataPropertyName = "Ksr_Sat";
            this.Ksr_Sat.HeaderText = "کسر کار ساعتی از پایانکار";
            this.Ksr_Sat.Name = "Ksr_Sat";
            this.Ksr_Sat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            this.ID_tbl_Sdr_Hkm.HeaderText = "آیدی حکمی که مبلغ پرسنل از روی آن محاسبه میشود";
            this.ID_tbl_Sdr_Hkm.Name = "ID_tbl_Sdr_Hkm";
            this.ID_tbl_Sdr_Hkm.ReadOnly = true;
            this.ID_tbl_Sdr_Hkm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Sdr_Hkm.Visible = false;
            // 
            // ID_tbl_VSzman
            // 
            this.ID_tbl_VSzman.DataPropertyName = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.HeaderText = "آیدی سازمان که حکم برای پرسنل ثبت شده برای ثبت سند کاربرد دارد";
            this.ID_tbl_VSzman.Name = "ID_tbl_VSzman";
            this.ID_tbl_VSzman.ReadOnly = true;
            this.ID_tbl_VSzman.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_VSzman.Visible = false;
            // 
            // ID_tbl_Aglm_Pyk
            // 
            this.ID_tbl_Aglm_Pyk.DataPropertyName = "ID_tbl_Aglm_Pyk";
            this.ID_tbl_Aglm_Pyk.HeaderText = "ایدی ریز پرسنل پایانکار";
            this.ID_tbl_Aglm_Pyk.Name = "ID_tbl_Aglm_Pyk";
            this.ID_tbl_Aglm_Pyk.ReadOnly = true;
            this.ID_tbl_Aglm_Pyk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Aglm_Pyk.Visible = false;
            this.ID_tbl_Aglm_Pyk.Width = 130;
            // 
            // btnPeyvast
            // 
            this.btnPeyvast.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPeyvast.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPeyvast.Image = ((System.Drawing.Image)(resources.GetObject("btnPeyvast.Image")));
            this.btnPeyvast.Location = new System.Drawing.Point(813, 554);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(96, 30);
            this.btnPeyvast.TabIndex = 8;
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
            this.btnBack.Location = new System.Drawing.Point(383, 554);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(113, 30);
            this.btnBack.TabIndex = 11;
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
            this.btnSave.Location = new System.Drawing.Point(914, 554);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(107, 30);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "ثبت  (Ctrl+S)";
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDel
            // 
            this.btnDel.Enabled = false;
            this.btnDel.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(715, 554);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(93, 30);
            this.btnDel.TabIndex = 9;
            this.btnDel.Text = "حذف (F4)";
            this.btnDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnPardakht1
            // 
            this.btnPardakht1.Enabled = false;
            this.btnPardakht1.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPardakht1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPardakht1.Image = ((System.Drawing.Image)(resources.GetObject("btnPardakht1.Image")));
            this.btnPardakht1.Location = new System.Drawing.Point(502, 554);
            this.btnPardakht1.Name = "btnPardakht1";
            this.btnPardakht1.Size = new System.Drawing.Size(108, 30);
            this.btnPardakht1.TabIndex = 10;
            this.btnPardakht1.Text = "پرداخت (F6)";
            this.btnPardakht1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPardakht1.UseVisualStyleBackColor = true;
            this.btnPardakht1.Click += new System.EventHandler(this.btnPardakht1_Click);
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
            this.Group_Mah.Location = new System.Drawing.Point(420, 6);
            this.Group_Mah.Name = "Group_Mah";
            this.Group_Mah.Size = new System.Drawing.Size(600, 75);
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
            this.Group_Mah.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.Group_Mah.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.Group_Mah.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Mah.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Mah.TabIndex = 0;
            this.Group_Mah.Text = "تـــــــا مـــــاه";
            // 
            // rdo12
            // 
            this.rdo12.AutoSize = true;
            this.rdo12.Location = new System.Drawing.Point(23, 28);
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
            this.rdo11.Location = new System.Drawing.Point(125, 28);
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
            this.rdo10.Location = new System.Drawing.Point(217, 28);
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
            this.rdo1.Location = new System.Drawing.Point(509, 4);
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
            this.rdo8.Location = new System.Drawing.Point(434, 28);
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
            this.rdo4.Location = new System.Drawing.Point(221, 4);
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
            this.rdo9.Location = new System.Drawing.Point(337, 28);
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
            this.rdo2.Location = new System.Drawing.Point(401, 4);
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
            this.rdo5.Location = new System.Drawing.Point(125, 4);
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
            this.rdo6.Location = new System.Drawing.Point(19, 4);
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
            this.rdo7.Location = new System.Drawing.Point(528, 28);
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
            this.rdo3.Location = new System.Drawing.Point(322, 4);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(53, 18);
            this.rdo3.TabIndex = 2;
            this.rdo3.Text = "خرداد";
            this.rdo3.UseVisualStyleBackColor = true;
            this.rdo3.CheckedChanged += new System.EventHandler(this.rdo3_CheckedChanged);
            // 
            // Group_Type
            // 
            this.Group_Type.CanvasColor = System.Drawing.SystemColors.Control;
            this.Group_Type.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.Group_Type.Controls.Add(this.rdoZkh);
            this.Group_Type.Controls.Add(this.rdoPA);
            this.Group_Type.Location = new System.Drawing.Point(255, 6);
            this.Group_Type.Name = "Group_Type";
            this.Group_Type.Size = new System.Drawing.Size(150, 75);
            this.Group_Type.Style.BackColorGradientAngle = 90;
            this.Group_Type.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Type.Style.BorderBottomWidth = 1;
            this.Group_Type.Style.BorderColor = System.Drawing.Color.Maroon;
            this.Group_Type.Style.BorderColor2 = System.Drawing.Color.Maroon;
            this.Group_Type.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Type.Style.BorderLeftWidth = 1;
            this.Group_Type.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Type.Style.BorderRightWidth = 1;
            this.Group_Type.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.Group_Type.Style.BorderTopWidth = 1;
            this.Group_Type.Style.CornerDiameter = 4;
            this.Group_Type.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.Group_Type.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.Group_Type.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.Group_Type.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.Group_Type.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Type.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Group_Type.TabIndex = 1;
            this.Group_Type.Text = "نوع";
            // 
            // rdoZkh
            // 
            this.rdoZkh.AutoSize = true;
            this.rdoZkh.Checked = true;
            this.rdoZkh.Location = new System.Drawing.Point(28, 3);
            this.rdoZkh.Name = "rdoZkh";
            this.rdoZkh.Size = new System.Drawing.Size(89, 18);
            this.rdoZkh.TabIndex = 0;
            this.rdoZkh.TabStop = true;
            this.rdoZkh.Text = "ذخیره پایانکار";
            this.rdoZkh.UseVisualStyleBackColor = true;
            this.rdoZkh.CheckedChanged += new System.EventHandler(this.rdoZkh_CheckedChanged);
            // 
            // rdoPA
            // 
            this.rdoPA.AutoSize = true;
            this.rdoPA.Location = new System.Drawing.Point(21, 30);
            this.rdoPA.Name = "rdoPA";
            this.rdoPA.Size = new System.Drawing.Size(96, 18);
            this.rdoPA.TabIndex = 6;
            this.rdoPA.Text = "پرداخت پایانکار";
            this.rdoPA.UseVisualStyleBackColor = true;
            this.rdoPA.CheckedChanged += new System.EventHandler(this.rdoPA_CheckedChanged);
            // 
            // btnMohasebe
            // 
            this.btnMohasebe.Font = new System.Drawing.Font("2  Koodak", 10F, System.Drawing.FontStyle.Bold);
            this.btnMohasebe.ForeColor = System.Drawing.Color.Maroon;
            this.btnMohasebe.Location = new System.Drawing.Point(340, 86);
            this.btnMohasebe.Name = "btnMohasebe";
            this.btnMohasebe.Size = new System.Drawing.Size(233, 34);
            this.btnMohasebe.TabIndex = 4;
            this.btnMohasebe.Text = "محاسبه پایانکار توسط سیستم";
            this.btnMohasebe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMohasebe.UseVisualStyleBackColor = true;
            this.btnMohasebe.Click += new System.EventHandler(this.btnMohasebe_Click);
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(781, 95);
            this.txtID_tbl_TarafHesab.MaxLength = 150;
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.ReadOnly = true;
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 1177;
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.Visible = false;
            // 
            // cmbName_TarafHesab
            // 
            this.cmbName_TarafHesab.Enabled = false;
            this.cmbName_TarafHesab.FormattingEnabled = true;
            this.cmbName_TarafHesab.Location = new System.Drawing.Point(650, 95);
            this.cmbName_TarafHesab.Name = "cmbName_TarafHesab";
            this.cmbName_TarafHesab.Size = new System.Drawing.Size(226, 22);
            this.cmbName_TarafHesab.TabIndex = 1173;
            this.cmbName_TarafHesab.DropDown += new System.EventHandler(this.cmbName_TarafHesab_DropDown);
            this.cmbName_TarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_TarafHesab_KeyDown);
            this.cmbName_TarafHesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_TarafHesab_KeyPress);
            // 
            // chkTarafHesab
            // 
            this.chkTarafHesab.AutoSize = true;
            this.chkTarafHesab.Location = new System.Drawing.Point(877, 97);
            this.chkTarafHesab.Name = "chkTarafHesab";
            this.chkTarafHesab.Size = new System.Drawing.Size(143, 18);
            this.chkTarafHesab.TabIndex = 1179;
            this.chkTarafHesab.Text = "پایانکار پرسنل انتخابی :";
            this.chkTarafHesab.UseVisualStyleBackColor = true;
            this.chkTarafHesab.CheckedChanged += new System.EventHandler(this.chkTarafHesab_CheckedChanged);
            // 
            // lblCode_TarafHesab
            // 
            this.lblCode_TarafHesab.ForeColor = System.Drawing.Color.Maroon;
            this.lblCode_TarafHesab.Location = new System.Drawing.Point(570, 99);
            this.lblCode_TarafHesab.Name = "lblCode_TarafHesab";
            this.lblCode_TarafHesab.Size = new System.Drawing.Size(73, 14);
            this.lblCode_TarafHesab.TabIndex = 1175;
            this.lblCode_TarafHesab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(299, 99);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(13, 13);
            this.label28.TabIndex = 1182;
            this.label28.Text = "*";
            // 
            // txtDt
            // 
            this.txtDt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtDt.ForeColor = System.Drawing.Color.Black;
            this.txtDt.Location = new System.Drawing.Point(190, 95);
            this.txtDt.Mask = "####/##/##";
            this.txtDt.Name = "txtDt";
            this.txtDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDt.Size = new System.Drawing.Size(73, 22);
            this.txtDt.TabIndex = 1180;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label15.Location = new System.Drawing.Point(264, 98);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(37, 14);
            this.label15.TabIndex = 1181;
            this.label15.Text = "تاریخ :";
            // 
            // pictureDel
            // 
            this.pictureDel.Image = ((System.Drawing.Image)(resources.GetObject("pictureDel.Image")));
            this.pictureDel.Location = new System.Drawing.Point(12, 348);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureDel.TabIndex = 1183;
            this.pictureDel.TabStop = false;
            this.pictureDel.Visible = false;
            // 
            // chkKsr_Ghyb
            // 
            this.chkKsr_Ghyb.AutoSize = true;
            this.chkKsr_Ghyb.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.chkKsr_Ghyb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.chkKsr_Ghyb.Location = new System.Drawing.Point(90, 12);
            this.chkKsr_Ghyb.Name = "chkKsr_Ghyb";
            this.chkKsr_Ghyb.Size = new System.Drawing.Size(142, 27);
            this.chkKsr_Ghyb.TabIndex = 1186;
            this.chkKsr_Ghyb.Text = "کسر غیبت تمامی ردیف ها";
            this.chkKsr_Ghyb.UseVisualStyleBackColor = true;
            this.chkKsr_Ghyb.CheckedChanged += new System.EventHandler(this.chkKsr_Ghyb_CheckedChanged);
            // 
            // txtN_Pyk
            // 
            this.txtN_Pyk.Location = new System.Drawing.Point(48, 95);
            this.txtN_Pyk.MaxLength = 300;
            this.txtN_Pyk.Name = "txtN_Pyk";
            this.txtN_Pyk.ReadOnly = true;
            this.txtN_Pyk.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtN_Pyk.Cyvivan_TexBoxs_IsDigit = false;
            this.txtN_Pyk.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtN_Pyk.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtN_Pyk.Size = new System.Drawing.Size(70, 22);
            this.txtN_Pyk.TabIndex = 1187;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(118, 99);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(48, 14);
            this.label36.TabIndex = 1188;
            this.label36.Text = "شماره :";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Red;
            this.label37.Location = new System.Drawing.Point(164, 99);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(14, 14);
            this.label37.TabIndex = 1189;
            this.label37.Text = "*";
            // 
            // btnView_Sanad
            // 
            this.btnView_Sanad.Enabled = false;
            this.btnView_Sanad.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnView_Sanad.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnView_Sanad.Image = ((System.Drawing.Image)(resources.GetObject("btnView_Sanad.Image")));
            this.btnView_Sanad.Location = new System.Drawing.Point(616, 554);
            this.btnView_Sanad.Name = "btnView_Sanad";
            this.btnView_Sanad.Size = new System.Drawing.Size(93, 30);
            this.btnView_Sanad.TabIndex = 1171;
            this.btnView_Sanad.Text = "مشاهده سند";
            this.btnView_Sanad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnView_Sanad.UseVisualStyleBackColor = true;
            this.btnView_Sanad.Click += new System.EventHandler(this.btnView_Sanad_Click);
            // 
            // btnDel_Row
            // 
            this.btnDel_Row.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Row.Image")));
            this.btnDel_Row.Location = new System.Drawing.Point(6, 87);
            this.btnDel_Row.Name = "btnDel_Row";
            this.btnDel_Row.Size = new System.Drawing.Size(34, 33);
            this.btnDel_Row.TabIndex = 1190;
            this.btnDel_Row.UseVisualStyleBackColor = true;
            this.btnDel_Row.Click += new System.EventHandler(this.btnDel_Row_Click);
            // 
            // chkKsr_Mkhs_Bed_Hog
            // 
            this.chkKsr_Mkhs_Bed_Hog.AutoSize = true;
            this.chkKsr_Mkhs_Bed_Hog.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.chkKsr_Mkhs_Bed_Hog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.chkKsr_Mkhs_Bed_Hog.Location = new System.Drawing.Point(25, 34);
            this.chkKsr_Mkhs_Bed_Hog.Name = "chkKsr_Mkhs_Bed_Hog";
            this.chkKsr_Mkhs_Bed_Hog.Size = new System.Drawing.Size(207, 27);
            this.chkKsr_Mkhs_Bed_Hog.TabIndex = 1191;
            this.chkKsr_Mkhs_Bed_Hog.Text = "کسر مرخصی بدون حقوق تمامی ردیف ها";
            this.chkKsr_Mkhs_Bed_Hog.UseVisualStyleBackColor = true;
            this.chkKsr_Mkhs_Bed_Hog.CheckedChanged += new System.EventHandler(this.chkKsr_Mkhs_Bed_Hog_CheckedChanged);
            // 
            // chkKsr_Sat
            // 
            this.chkKsr_Sat.AutoSize = true;
            this.chkKsr_Sat.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.chkKsr_Sat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.chkKsr_Sat.Location = new System.Drawing.Point(45, 57);
            this.chkKsr_Sat.Name = "chkKsr_Sat";
            this.chkKsr_Sat.Size = new System.Drawing.Size(187, 27);
            this.chkKsr_Sat.TabIndex = 1192;
            this.chkKsr_Sat.Text = "کسر، کسر کار ساعتی تمامی ردیف ها";
            this.chkKsr_Sat.UseVisualStyleBackColor = true;
            this.chkKsr_Sat.CheckedChanged += new System.EventHandler(this.chkKsr_Sat_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.panel3.Controls.Add(this.txtGhibt);
            this.panel3.Controls.Add(this.txtKasr_Kar);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.txtAuto_Karkard);
            this.panel3.Controls.Add(this.txtNoAuto_Karkard);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtSum_Mablagh);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Location = new System.Drawing.Point(6, 491);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1021, 58);
            this.panel3.TabIndex = 1193;
            // 
            // txtGhibt
            // 
            this.txtGhibt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtGhibt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtGhibt.ForeColor = System.Drawing.Color.Maroon;
            this.txtGhibt.Location = new System.Drawing.Point(333, 9);
            this.txtGhibt.MaxLength = 200;
            this.txtGhibt.Name = "txtGhibt";
            this.txtGhibt.ReadOnly = true;
            this.txtGhibt.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGhibt.Size = new System.Drawing.Size(189, 15);
            this.txtGhibt.TabIndex = 590;
            this.txtGhibt.Text = "0";
            // 
            // txtKasr_Kar
            // 
            this.txtKasr_Kar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtKasr_Kar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKasr_Kar.ForeColor = System.Drawing.Color.Maroon;
            this.txtKasr_Kar.Location = new System.Drawing.Point(333, 34);
            this.txtKasr_Kar.MaxLength = 200;
            this.txtKasr_Kar.Name = "txtKasr_Kar";
            this.txtKasr_Kar.ReadOnly = true;
            this.txtKasr_Kar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtKasr_Kar.Size = new System.Drawing.Size(189, 15);
            this.txtKasr_Kar.TabIndex = 589;
            this.txtKasr_Kar.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(524, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(99, 14);
            this.label5.TabIndex = 588;
            this.label5.Text = "غیبت(به ساعت) :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(524, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 14);
            this.label6.TabIndex = 587;
            this.label6.Text = "کسرکار(به ساعت) :";
            // 
            // txtAuto_Karkard
            // 
            this.txtAuto_Karkard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtAuto_Karkard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAuto_Karkard.ForeColor = System.Drawing.Color.Maroon;
            this.txtAuto_Karkard.Location = new System.Drawing.Point(640, 8);
            this.txtAuto_Karkard.MaxLength = 200;
            this.txtAuto_Karkard.Name = "txtAuto_Karkard";
            this.txtAuto_Karkard.ReadOnly = true;
            this.txtAuto_Karkard.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAuto_Karkard.Size = new System.Drawing.Size(163, 15);
            this.txtAuto_Karkard.TabIndex = 586;
            this.txtAuto_Karkard.Text = "0";
            // 
            // txtNoAuto_Karkard
            // 
            this.txtNoAuto_Karkard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtNoAuto_Karkard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoAuto_Karkard.ForeColor = System.Drawing.Color.Maroon;
            this.txtNoAuto_Karkard.Location = new System.Drawing.Point(640, 33);
            this.txtNoAuto_Karkard.MaxLength = 200;
            this.txtNoAuto_Karkard.Name = "txtNoAuto_Karkard";
            this.txtNoAuto_Karkard.ReadOnly = true;
            this.txtNoAuto_Karkard.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtNoAuto_Karkard.Size = new System.Drawing.Size(163, 15);
            this.txtNoAuto_Karkard.TabIndex = 585;
            this.txtNoAuto_Karkard.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(807, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(178, 14);
            this.label2.TabIndex = 584;
            this.label2.Text = "کارکرد محاسبه شده(به ساعت) :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(807, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(211, 14);
            this.label3.TabIndex = 583;
            this.label3.Text = "کارکرد نهایی محاسبه شده(به ساعت) :";
            // 
            // txtSum_Mablagh
            // 
            this.txtSum_Mablagh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))), ((int)(((byte)(241)))));
            this.txtSum_Mablagh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSum_Mablagh.ForeColor = System.Drawing.Color.Maroon;
            this.txtSum_Mablagh.Location = new System.Drawing.Point(6, 8);
            this.txtSum_Mablagh.MaxLength = 200;
            this.txtSum_Mablagh.Name = "txtSum_Mablagh";
            this.txtSum_Mablagh.ReadOnly = true;
            this.txtSum_Mablagh.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSum_Mablagh.Size = new System.Drawing.Size(169, 15);
            this.txtSum_Mablagh.TabIndex = 582;
            this.txtSum_Mablagh.Text = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label20.Location = new System.Drawing.Point(174, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(36, 14);
            this.label20.TabIndex = 581;
            this.label20.Text = "مبلغ :";
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Transparent;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button8.FlatAppearance.BorderSize = 0;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Location = new System.Drawing.Point(1078, 4);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(17, 17);
            this.button8.TabIndex = 540;
            this.button8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button8.UseVisualStyleBackColor = false;
            // 
            // menu1
            // 
            menu1.AutoSize = false;
            menu1.BackColor = System.Drawing.Color.Transparent;
            menu1.Dock = System.Windows.Forms.DockStyle.None;
            menu1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            menu1.ImageScalingSize = new System.Drawing.Size(20, 20);
            menu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrint,
            this.toolStripComboBox2,
            this.toolStripMenuItem9});
            menu1.Location = new System.Drawing.Point(331, 548);
            menu1.Name = "menuStrip2";
            menu1.Size = new System.Drawing.Size(49, 39);
            menu1.TabIndex = 1240;
            menu1.Text = "menuStrip2";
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
            this.p1.Size = new System.Drawing.Size(180, 22);
            this.p1.Text = "چاپ 1";
            this.p1.Click += new System.EventHandler(this.p1_Click);
            // 
            // p2
            // 
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(180, 22);
            this.p2.Text = "چاپ 2";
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
            // frmPayanKar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1032, 590);
            this.Controls.Add(menu1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.chkKsr_Sat);
            this.Controls.Add(this.chkKsr_Mkhs_Bed_Hog);
            this.Controls.Add(this.btnDel_Row);
            this.Controls.Add(this.txtN_Pyk);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.chkKsr_Ghyb);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtDt);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.chkTarafHesab);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.cmbName_TarafHesab);
            this.Controls.Add(this.btnView_Sanad);
            this.Controls.Add(this.btnMohasebe);
            this.Controls.Add(this.Group_Type);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnPardakht1);
            this.Controls.Add(this.Group_Mah);
            this.Controls.Add(this.lblCode_TarafHesab);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmPayanKar";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پـــایـــانــکـــار";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPayanKar_FormClosing);
            this.Load += new System.EventHandler(this.frmPayanKar_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPayanKar_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.Group_Mah.ResumeLayout(false);
            this.Group_Mah.PerformLayout();
            this.Group_Type.ResumeLayout(false);
            this.Group_Type.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureDel)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            menu1.ResumeLayout(false);
            menu1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
