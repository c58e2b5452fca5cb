namespace EvlaLix.Reports
{
    partial class frmReport_TarafHesab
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport_TarafHesab));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("گزارش صورتحساب طرفحساب با جزئیات کامل");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("لیست طرفحسابهایی که مانده بدهکار دارند");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("لیست طرفحسابهایی که مانده بستانکار دارند\r\n");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("لیست طرفحسابهایی که تسویه حساب کرده اند");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("لیست طرفحسابهایی که شرکت هیچ فروشی به آنها نداشته");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("لیست طرفحسابهایی که شرکت هیچ خریدی از آنها نداشته");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("لیست طرفحسابهایی که شرکت به آنها فروش داشته-ترتیب صعودی");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("لیست طرفحسابهایی که شرکت از آنها خریدداشته-ترتیب صعودی");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("لیست طرفحسابهایی که هیچ خرید / فروشی نداشته اند");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("================================================");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("گزارش ریز فروش کالا بر اساس طرفحساب");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش کالا بر اساس طرفحساب");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش کالا بر اساس مشتری- به تفکیک کالا ");
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("گزارش سود فروش بر اساس طرفحساب");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("گزارش ریز خرید کالا بر اساس طرفحساب ");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("گزارش تجمیعی خرید کالا بر اساس طرفحساب ");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("گزارش ریز فروش خدمات - بر اساس طرفحساب ");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("گزارش تجمیعی فروش خدمات - بر اساس طرفحساب ");
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.btnSet_Date1 = new System.Windows.Forms.Button();
            this.btnDel_Date1 = new System.Windows.Forms.Button();
            this.btnSet_Date2 = new System.Windows.Forms.Button();
            this.btnDel_Date2 = new System.Windows.Forms.Button();
            this.cmbUser = new System.Windows.Forms.ComboBox();
            this.chkUser = new System.Windows.Forms.CheckBox();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.cmbTaraf_Hesab = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chkGroup = new System.Windows.Forms.CheckBox();
            this.chkOstan = new System.Windows.Forms.CheckBox();
            this.chkShahrostan = new System.Windows.Forms.CheckBox();
            this.cmbShahrostan = new System.Windows.Forms.ComboBox();
            this.cmbOstan1 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.PrintList = new System.Windows.Forms.TreeView();
            this.btnEcell = new System.Windows.Forms.Button();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.chkAnbar = new System.Windows.Forms.CheckBox();
            this.txtID_tbl_Kala = new System.Windows.Forms.TextBox();
            this.cmbName_Kala = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDesc = new DorlaRex.Cyvivan_TexBoxs();
            this.SuspendLayout();
            // 
            // txtDate2
            // 
            this.txtDate2.ForeColor = System.Drawing.Color.Black;
            this.txtDate2.Location = new System.Drawing.Point(70, 27);
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2.Size = new System.Drawing.Size(78, 22);
            this.txtDate2.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(154, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 14);
            this.label10.TabIndex = 1187;
            this.label10.Text = "تا تاریخ :";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(347, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(52, 14);
            this.label15.TabIndex = 1186;
            this.label15.Text = " از تاریخ :";
            // 
            // txtDate1
            // 
            this.txtDate1.ForeColor = System.Drawing.Color.Black;
            this.txtDate1.Location = new System.Drawing.Point(259, 27);
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1.Size = new System.Drawing.Size(82, 22);
            this.txtDate1.TabIndex = 1;
            // 
            // btnSet_Date1
            // 
            this.btnSet_Date1.Image = ((System.Drawing.Image)(resources.GetObject("btnSet_Date1.Image")));
            this.btnSet_Date1.Location = new System.Drawing.Point(211, 27);
            this.btnSet_Date1.Name = "btnSet_Date1";
            this.btnSet_Date1.Size = new System.Drawing.Size(23, 24);
            this.btnSet_Date1.TabIndex = 1192;
            this.btnSet_Date1.UseVisualStyleBackColor = true;
            this.btnSet_Date1.Click += new System.EventHandler(this.btnSet_Date1_Click);
            // 
            // btnDel_Date1
            // 
            this.btnDel_Date1.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Date1.Image")));
            this.btnDel_Date1.Location = new System.Drawing.Point(235, 27);
            this.btnDel_Date1.Name = "btnDel_Date1";
            this.btnDel_Date1.Size = new System.Drawing.Size(22, 24);
            this.btnDel_Date1.TabIndex = 1191;
            this.btnDel_Date1.UseVisualStyleBackColor = true;
            this.btnDel_Date1.Click += new System.EventHandler(this.btnDel_Date1_Click);
            // 
            // btnSet_Date2
            // 
            this.btnSet_Date2.Image = ((System.Drawing.Image)(resources.GetObject("btnSet_Date2.Image")));
            this.btnSet_Date2.Location = new System.Drawing.Point(21, 26);
            this.btnSet_Date2.Name = "btnSet_Date2";
            this.btnSet_Date2.Size = new System.Drawing.Size(23, 24);
            this.btnSet_Date2.TabIndex = 1190;
            this.btnSet_Date2.UseVisualStyleBackColor = true;
            this.btnSet_Date2.Click += new System.EventHandler(this.btnSet_Date2_Click);
            // 
            // btnDel_Date2
            // 
            this.btnDel_Date2.Image = ((System.Drawing.Image)(resources.GetObject("btnDel_Date2.Image")));
            this.btnDel_Date2.Location = new System.Drawing.Point(45, 26);
            this.btnDel_Date2.Name = "btnDel_Date2";
            this.btnDel_Date2.Size = new System.Drawing.Size(22, 24);
            this.btnDel_Date2.TabIndex = 1189;
            this.btnDel_Date2.UseVisualStyleBackColor = true;
            this.btnDel_Date2.Click += new System.EventHandler(this.btnDel_Date2_Click);
            // 
            // cmbUser
            // 
            this.cmbUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUser.Enabled = false;
            this.cmbUser.ForeColor = System.Drawing.Color.Black;
            this.cmbUser.FormattingEnabled = true;
            this.cmbUser.Items.AddRange(new object[] {
            "جستجو بر اساس فرستنده",
            "جستجو بر اساس گیرنده",
            "جستجو بر اساس موضوع نامه",
            "جستجو بر اساس متن نامه"});
            this.cmbUser.Location = new System.Drawing.Point(21, 183);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new System.Drawing.Size(320, 22);
            this.cmbUser.TabIndex = 8;
            // 
            // chkUser
            // 
            this.chkUser.AutoSize = true;
            this.chkUser.ForeColor = System.Drawing.Color.Black;
            this.chkUser.Location = new System.Drawing.Point(344, 185);
            this.chkUser.Name = "chkUser";
            this.chkUser.Size = new System.Drawing.Size(101, 18);
            this.chkUser.TabIndex = 7;
            this.chkUser.Text = "کاربر سیستم :";
            this.chkUser.UseVisualStyleBackColor = true;
            this.chkUser.CheckedChanged += new System.EventHandler(this.chkUser_CheckedChanged);
            // 
            // cmbGroup
            // 
            this.cmbGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.Enabled = false;
            this.cmbGroup.ForeColor = System.Drawing.Color.Black;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(21, 114);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(320, 22);
            this.cmbGroup.TabIndex = 5;
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(246, 73);
            this.txtID_tbl_TarafHesab.MaxLength = 150;
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.ReadOnly = true;
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 1204;
            this.txtID_tbl_TarafHesab.Text = "0";
            this.txtID_tbl_TarafHesab.Visible = false;
            // 
            // cmbTaraf_Hesab
            // 
            this.cmbTaraf_Hesab.FormattingEnabled = true;
            this.cmbTaraf_Hesab.Location = new System.Drawing.Point(21, 73);
            this.cmbTaraf_Hesab.Name = "cmbTaraf_Hesab";
            this.cmbTaraf_Hesab.Size = new System.Drawing.Size(320, 22);
            this.cmbTaraf_Hesab.TabIndex = 3;
            this.cmbTaraf_Hesab.DropDown += new System.EventHandler(this.cmbTaraf_Hesab_DropDown);
            this.cmbTaraf_Hesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTaraf_Hesab_KeyDown);
            this.cmbTaraf_Hesab.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbTaraf_Hesab_KeyPress);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(347, 76);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 14);
            this.label16.TabIndex = 1202;
            this.label16.Text = "طرفحساب فاکتور :";
            // 
            // chkGroup
            // 
            this.chkGroup.AutoSize = true;
            this.chkGroup.ForeColor = System.Drawing.Color.Black;
            this.chkGroup.Location = new System.Drawing.Point(344, 116);
            this.chkGroup.Name = "chkGroup";
            this.chkGroup.Size = new System.Drawing.Size(113, 18);
            this.chkGroup.TabIndex = 4;
            this.chkGroup.Text = "گروه طرفحساب :";
            this.chkGroup.UseVisualStyleBackColor = true;
            this.chkGroup.CheckedChanged += new System.EventHandler(this.chkGroup_CheckedChanged);
            // 
            // chkOstan
            // 
            this.chkOstan.AutoSize = true;
            this.chkOstan.ForeColor = System.Drawing.Color.Black;
            this.chkOstan.Location = new System.Drawing.Point(347, 227);
            this.chkOstan.Name = "chkOstan";
            this.chkOstan.Size = new System.Drawing.Size(65, 18);
            this.chkOstan.TabIndex = 9;
            this.chkOstan.Text = "استان :";
            this.chkOstan.UseVisualStyleBackColor = true;
            this.chkOstan.CheckedChanged += new System.EventHandler(this.chkOstan_CheckedChanged);
            // 
            // chkShahrostan
            // 
            this.chkShahrostan.AutoSize = true;
            this.chkShahrostan.ForeColor = System.Drawing.Color.Black;
            this.chkShahrostan.Location = new System.Drawing.Point(347, 269);
            this.chkShahrostan.Name = "chkShahrostan";
            this.chkShahrostan.Size = new System.Drawing.Size(86, 18);
            this.chkShahrostan.TabIndex = 11;
            this.chkShahrostan.Text = "شهرستان :";
            this.chkShahrostan.UseVisualStyleBackColor = true;
            this.chkShahrostan.CheckedChanged += new System.EventHandler(this.chkShahrostan_CheckedChanged);
            // 
            // cmbShahrostan
            // 
            this.cmbShahrostan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbShahrostan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbShahrostan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShahrostan.Enabled = false;
            this.cmbShahrostan.ForeColor = System.Drawing.Color.Black;
            this.cmbShahrostan.FormattingEnabled = true;
            this.cmbShahrostan.Location = new System.Drawing.Point(21, 267);
            this.cmbShahrostan.Name = "cmbShahrostan";
            this.cmbShahrostan.Size = new System.Drawing.Size(320, 22);
            this.cmbShahrostan.TabIndex = 12;
            // 
            // cmbOstan1
            // 
            this.cmbOstan1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbOstan1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbOstan1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOstan1.Enabled = false;
            this.cmbOstan1.ForeColor = System.Drawing.Color.Black;
            this.cmbOstan1.FormattingEnabled = true;
            this.cmbOstan1.Location = new System.Drawing.Point(21, 223);
            this.cmbOstan1.Name = "cmbOstan1";
            this.cmbOstan1.Size = new System.Drawing.Size(320, 22);
            this.cmbOstan1.TabIndex = 10;
            this.cmbOstan1.SelectedIndexChanged += new System.EventHandler(this.cmbOstan1_SelectedIndexChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(347, 406);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 14);
            this.label18.TabIndex = 1212;
            this.label18.Text = "مرتب سازی :";
            // 
            // cmbSort
            // 
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.ForeColor = System.Drawing.Color.Black;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "بدون مرتب سازی",
            "مرتب سازی بر اساس شماره",
            "مرتب سازی بر اساس تاریخ",
            "مرتب سازی بر اساس مبلغ صعودی",
            "مرتب سازی بر اساس مبلغ نزولی"});
            this.cmbSort.Location = new System.Drawing.Point(21, 403);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(320, 22);
            this.cmbSort.TabIndex = 16;
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("B Yekan", 11F);
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(21, 433);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(436, 63);
            this.btnPrint.TabIndex = 17;
            this.btnPrint.Text = "چاپ گزارش";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // PrintList
            // 
            this.PrintList.Dock = System.Windows.Forms.DockStyle.Right;
            this.PrintList.ItemHeight = 30;
            this.PrintList.Location = new System.Drawing.Point(470, 0);
            this.PrintList.Margin = new System.Windows.Forms.Padding(10);
            this.PrintList.Name = "PrintList";
            treeNode1.Name = "Sorathesab_TarafHesab";
            treeNode1.NodeFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            treeNode1.Text = "گزارش صورتحساب طرفحساب با جزئیات کامل";
            treeNode2.Name = "Taraf_Mnd_Bed";
            treeNode2.Text = "لیست طرفحسابهایی که مانده بدهکار دارند";
            treeNode3.Name = "Taraf_Mnd_Bes";
            treeNode3.Text = "لیست طرفحسابهایی که مانده بستانکار دارند\r\n";
            treeNode4.Name = "Taraf_Mnd_Bed_Bes";
            treeNode4.Text = "لیست طرفحسابهایی که تسویه حساب کرده اند";
            treeNode5.Name = "tbl_FF_Taraf_Not_F_Khrd";
            treeNode5.Text = "لیست طرفحسابهایی که شرکت هیچ فروشی به آنها نداشته";
            treeNode6.Name = "tbl_F_Kh_Taraf_Not_F_Khrd";
            treeNode6.Text = "لیست طرفحسابهایی که شرکت هیچ خریدی از آنها نداشته";
            treeNode7.Name = "Taraf_Top_F";
            treeNode7.Text = "لیست طرفحسابهایی که شرکت به آنها فروش داشته-ترتیب صعودی";
            treeNode8.Name = "Taraf_Top_Khrd";
            treeNode8.Text = "لیست طرفحسابهایی که شرکت از آنها خریدداشته-ترتیب صعودی";
            treeNode9.Name = "Taraf_not";
            treeNode9.Text = "لیست طرفحسابهایی که هیچ خرید / فروشی نداشته اند";
            treeNode10.Name = "Node2";
            treeNode10.Text = "================================================";
            treeNode11.Name = "Riz_Forosh_Ba_Msh";
            treeNode11.Text = "گزارش ریز فروش کالا بر اساس طرفحساب";
            treeNode12.Name = "Tajm_Forosh_Ba_Msh";
            treeNode12.Text = "گزارش تجمیعی فروش کالا بر اساس طرفحساب";
            treeNode13.Name = "Tajm_Forosh_Ba_Msh_Tafkik_Kala";
            treeNode13.Text = "گزارش تجمیعی فروش کالا بر اساس مشتری- به تفکیک کالا ";
            treeNode14.Name = "Sod_Ba_Msh";
            treeNode14.Text = "گزارش سود فروش بر اساس طرفحساب";
            treeNode15.Name = "Riz_Kharid_Ba_Tamin";
            treeNode15.Text = "گزارش ریز خرید کالا بر اساس طرفحساب ";
            treeNode16.Name = "Tajm_Kharid_Ba_Tamin";
            treeNode16.Text = "گزارش تجمیعی خرید کالا بر اساس طرفحساب ";
            treeNode17.Name = "Riz_Forosh_Khed_Ba_Msh";
            treeNode17.Text = "گزارش ریز فروش خدمات - بر اساس طرفحساب ";
            treeNode18.Name = "Tajm_Forosh_Khed_Ba_Msh";
            treeNode18.Text = "گزارش تجمیعی فروش خدمات - بر اساس طرفحساب ";
            this.PrintList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12,
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18});
            this.PrintList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.PrintList.RightToLeftLayout = true;
            this.PrintList.Size = new System.Drawing.Size(475, 575);
            this.PrintList.TabIndex = 0;
            this.PrintList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.PrintList_AfterSelect);
            // 
            // btnEcell
            // 
            this.btnEcell.Font = new System.Drawing.Font("B Yekan", 11F);
            this.btnEcell.Image = ((System.Drawing.Image)(resources.GetObject("btnEcell.Image")));
            this.btnEcell.Location = new System.Drawing.Point(21, 502);
            this.btnEcell.Name = "btnEcell";
            this.btnEcell.Size = new System.Drawing.Size(436, 63);
            this.btnEcell.TabIndex = 18;
            this.btnEcell.Text = "خروجی اکسل";
            this.btnEcell.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEcell.UseVisualStyleBackColor = true;
            this.btnEcell.Click += new System.EventHandler(this.btnEcell_Click);
            // 
            // cmbAnbar
            // 
            this.cmbAnbar.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbAnbar.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbAnbar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnbar.Enabled = false;
            this.cmbAnbar.ForeColor = System.Drawing.Color.Black;
            this.cmbAnbar.FormattingEnabled = true;
            this.cmbAnbar.Location = new System.Drawing.Point(21, 359);
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Size = new System.Drawing.Size(320, 22);
            this.cmbAnbar.TabIndex = 15;
            // 
            // chkAnbar
            // 
            this.chkAnbar.AutoSize = true;
            this.chkAnbar.ForeColor = System.Drawing.Color.Black;
            this.chkAnbar.Location = new System.Drawing.Point(347, 361);
            this.chkAnbar.Name = "chkAnbar";
            this.chkAnbar.Size = new System.Drawing.Size(52, 18);
            this.chkAnbar.TabIndex = 14;
            this.chkAnbar.Text = "انبار :";
            this.chkAnbar.UseVisualStyleBackColor = true;
            this.chkAnbar.CheckedChanged += new System.EventHandler(this.chkAnbar_CheckedChanged);
            // 
            // txtID_tbl_Kala
            // 
            this.txtID_tbl_Kala.Location = new System.Drawing.Point(246, 314);
            this.txtID_tbl_Kala.MaxLength = 150;
            this.txtID_tbl_Kala.Name = "txtID_tbl_Kala";
            this.txtID_tbl_Kala.ReadOnly = true;
            this.txtID_tbl_Kala.Size = new System.Drawing.Size(20, 22);
            this.txtID_tbl_Kala.TabIndex = 1222;
            this.txtID_tbl_Kala.Text = "0";
            this.txtID_tbl_Kala.Visible = false;
            // 
            // cmbName_Kala
            // 
            this.cmbName_Kala.FormattingEnabled = true;
            this.cmbName_Kala.Location = new System.Drawing.Point(21, 314);
            this.cmbName_Kala.Name = "cmbName_Kala";
            this.cmbName_Kala.Size = new System.Drawing.Size(320, 22);
            this.cmbName_Kala.TabIndex = 13;
            this.cmbName_Kala.DropDown += new System.EventHandler(this.cmbName_Kala_DropDown);
            this.cmbName_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Kala_KeyDown);
            this.cmbName_Kala.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Kala_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(347, 317);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 14);
            this.label1.TabIndex = 1220;
            this.label1.Text = "کالا :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(347, 152);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 14);
            this.label2.TabIndex = 1223;
            this.label2.Text = "شرح :";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(21, 149);
            this.txtDesc.MaxLength = 500;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtDesc.Cyvivan_TexBoxs_IsDigit = false;
            this.txtDesc.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtDesc.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = true;
            this.txtDesc.Size = new System.Drawing.Size(320, 22);
            this.txtDesc.TabIndex = 6;
            // 
            // frmReport_TarafHesab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 575);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtID_tbl_Kala);
            this.Controls.Add(this.cmbName_Kala);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbAnbar);
            this.Controls.Add(this.chkAnbar);
            this.Controls.Add(this.btnEcell);
            this.Controls.Add(this.PrintList);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbSort);
            this.Controls.Add(this.cmbOstan1);
            this.Controls.Add(this.cmbShahrostan);
            this.Controls.Add(this.chkShahrostan);
            this.Controls.Add(this.chkOstan);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.cmbTaraf_Hesab);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.chkGroup);
            this.Controls.Add(this.cmbUser);
            this.Controls.Add(this.chkUser);
            this.Controls.Add(this.btnSet_Date1);
            this.Controls.Add(this.btnDel_Date1);
            this.Controls.Add(this.btnSet_Date2);
            this.Controls.Add(this.btnDel_Date2);
            this.Controls.Add(this.txtDate2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtDate1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "frmReport_TarafHesab";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "گزارشات طرفحساب / صورتحساب طرفحساب";
            this.Load += new System.EventHandler(this.frmReport_TarafHesab_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReport_TarafHesab_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSet_Date1;
        private System.Windows.Forms.Button btnDel_Date1;
        private System.Windows.Forms.Button btnSet_Date2;
        private System.Windows.Forms.Button btnDel_Date2;
        private System.Windows.Forms.MaskedTextBox txtDate2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.MaskedTextBox txtDate1;
        private System.Windows.Forms.ComboBox cmbUser;
        private System.Windows.Forms.CheckBox chkUser;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.TextBox txtID_tbl_TarafHesab;
        private System.Windows.Forms.ComboBox cmbTaraf_Hesab;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chkGroup;
        private System.Windows.Forms.CheckBox chkOstan;
        private System.Windows.Forms.CheckBox chkShahrostan;
        private System.Windows.Forms.ComboBox cmbOstan;
        private System.Windows.Forms.ComboBox cmbShahrostan;
        private System.Windows.Forms.ComboBox cmbOstan1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.TreeView PrintList;
        private System.Windows.Forms.Button btnEcell;
        private System.Windows.Forms.ComboBox cmbAnbar;
        private System.Windows.Forms.CheckBox chkAnbar;
        private System.Windows.Forms.TextBox txtID_tbl_Kala;
        private System.Windows.Forms.ComboBox cmbName_Kala;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DorlaRex.Cyvivan_TexBoxs txtDesc;
    }
}
