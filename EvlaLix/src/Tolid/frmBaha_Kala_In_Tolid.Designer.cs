namespace EvlaLix.Tolid
{
    partial class frmBaha_Kala_In_Tolid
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBaha_Kala_In_Tolid));
            this.rdo3 = new System.Windows.Forms.RadioButton();
            this.rdo1 = new System.Windows.Forms.RadioButton();
            this.rdo4 = new System.Windows.Forms.RadioButton();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDate2 = new System.Windows.Forms.MaskedTextBox();
            this.txtDate1 = new System.Windows.Forms.MaskedTextBox();
            this.btnExport_Excel_Sabt_Karkard = new System.Windows.Forms.Button();
            this.txtID_tbl_Formol_Tld = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbFormol_Tld = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_Kala_Product = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbName_Kala = new System.Windows.Forms.ComboBox();
            this.cmbSort = new System.Windows.Forms.ComboBox();
            this.rdo2 = new System.Windows.Forms.RadioButton();
            this.cmbKhat_Tld = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // rdo3
            // 
            this.rdo3.AutoSize = true;
            this.rdo3.BackColor = System.Drawing.Color.Transparent;
            this.rdo3.ForeColor = System.Drawing.Color.Black;
            this.rdo3.Location = new System.Drawing.Point(151, 129);
            this.rdo3.Name = "rdo3";
            this.rdo3.Size = new System.Drawing.Size(464, 18);
            this.rdo3.TabIndex = 1;
            this.rdo3.Text = "خروجی اکسل جدول بهای تمام شده تولید؛  برای موادها - برای فرمول تولید انتخاب شده" +
    "";
            this.rdo3.UseVisualStyleBackColor = false;
            // 
            // rdo1
            // 
            this.rdo1.AutoSize = true;
            this.rdo1.BackColor = System.Drawing.Color.Transparent;
            this.rdo1.Checked = true;
            this.rdo1.ForeColor = System.Drawing.Color.Black;
            this.rdo1.Location = new System.Drawing.Point(282, 68);
            this.rdo1.Name = "rdo1";
            this.rdo1.Size = new System.Drawing.Size(333, 18);
            this.rdo1.TabIndex = 2;
            this.rdo1.TabStop = true;
            this.rdo1.Text = "خروجی اکسل جدول بهای تمام شده تولید؛  برای همه موادها";
            this.rdo1.UseVisualStyleBackColor = false;
            // 
            // rdo4
            // 
            this.rdo4.AutoSize = true;
            this.rdo4.BackColor = System.Drawing.Color.Transparent;
            this.rdo4.ForeColor = System.Drawing.Color.Black;
            this.rdo4.Location = new System.Drawing.Point(170, 159);
            this.rdo4.Name = "rdo4";
            this.rdo4.Size = new System.Drawing.Size(445, 18);
            this.rdo4.TabIndex = 3;
            this.rdo4.Text = "خروجی اکسل جدول بهای تمام شده تولید؛  برای موادها - برای محصول انتخاب شده";
            this.rdo4.UseVisualStyleBackColor = false;
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.ForeColor = System.Drawing.Color.Black;
            this.chkDate.Location = new System.Drawing.Point(556, 29);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(59, 18);
            this.chkDate.TabIndex = 10;
            this.chkDate.Text = "از تاریخ";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(415, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 14);
            this.label9.TabIndex = 12;
            this.label9.Text = "تا تاریخ";
            // 
            // txtDate2
            // 
            this.txtDate2.Enabled = false;
            this.txtDate2.ForeColor = System.Drawing.Color.Black;
            this.txtDate2.Location = new System.Drawing.Point(332, 27);
            this.txtDate2.Mask = "####/##/##";
            this.txtDate2.Name = "txtDate2";
            this.txtDate2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate2.Size = new System.Drawing.Size(79, 22);
            this.txtDate2.TabIndex = 13;
            // 
            // txtDate1
            // 
            this.txtDate1.Enabled = false;
            this.txtDate1.ForeColor = System.Drawing.Color.Black;
            this.txtDate1.Location = new System.Drawing.Point(461, 27);
            this.txtDate1.Mask = "####/##/##";
            this.txtDate1.Name = "txtDate1";
            this.txtDate1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDate1.Size = new System.Drawing.Size(79, 22);
            this.txtDate1.TabIndex = 11;
            // 
            // btnExport_Excel_Sabt_Karkard
            // 
            this.btnExport_Excel_Sabt_Karkard.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel_Sabt_Karkard.Image")));
            this.btnExport_Excel_Sabt_Karkard.Location = new System.Drawing.Point(7, 198);
            this.btnExport_Excel_Sabt_Karkard.Name = "btnExport_Excel_Sabt_Karkard";
            this.btnExport_Excel_Sabt_Karkard.Size = new System.Drawing.Size(608, 59);
            this.btnExport_Excel_Sabt_Karkard.TabIndex = 551;
            this.btnExport_Excel_Sabt_Karkard.UseVisualStyleBackColor = true;
            this.btnExport_Excel_Sabt_Karkard.Click += new System.EventHandler(this.btnExport_Excel_Sabt_Karkard_Click);
            // 
            // txtID_tbl_Formol_Tld
            // 
            this.txtID_tbl_Formol_Tld.Enabled = false;
            this.txtID_tbl_Formol_Tld.Location = new System.Drawing.Point(48, 128);
            this.txtID_tbl_Formol_Tld.Name = "txtID_tbl_Formol_Tld";
            this.txtID_tbl_Formol_Tld.ReadOnly = true;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Formol_Tld.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Formol_Tld.Size = new System.Drawing.Size(17, 22);
            this.txtID_tbl_Formol_Tld.TabIndex = 987;
            this.txtID_tbl_Formol_Tld.Text = "0";
            this.txtID_tbl_Formol_Tld.Visible = false;
            // 
            // cmbFormol_Tld
            // 
            this.cmbFormol_Tld.FormattingEnabled = true;
            this.cmbFormol_Tld.Location = new System.Drawing.Point(7, 128);
            this.cmbFormol_Tld.Name = "cmbFormol_Tld";
            this.cmbFormol_Tld.Size = new System.Drawing.Size(144, 22);
            this.cmbFormol_Tld.TabIndex = 988;
            this.cmbFormol_Tld.DropDown += new System.EventHandler(this.cmbFormol_Tld_DropDown);
            this.cmbFormol_Tld.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbFormol_Tld_KeyDown);
            this.cmbFormol_Tld.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFormol_Tld_KeyPress);
            // 
            // txtID_tbl_Kala_Product
            // 
            this.txtID_tbl_Kala_Product.Enabled = false;
            this.txtID_tbl_Kala_Product.Location = new System.Drawing.Point(48, 158);
            this.txtID_tbl_Kala_Product.Name = "txtID_tbl_Kala_Product";
            this.txtID_tbl_Kala_Product.ReadOnly = true;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_FocusColor = System.Drawing.Color.LightYellow;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsDigit_Float = false;
            this.txtID_tbl_Kala_Product.Cyvivan_TexBoxs_IsTextChange_To_ThreePart = false;
            this.txtID_tbl_Kala_Product.Size = new System.Drawing.Size(17, 22);
            this.txtID_tbl_Kala_Product.TabIndex = 989;
            this.txtID_tbl_Kala_Product.Text = "0";
            this.txtID_tbl_Kala_Product.Visible = false;
            // 
            // cmbName_Kala
            // 
            this.cmbName_Kala.FormattingEnabled = true;
            this.cmbName_Kala.Location = new System.Drawing.Point(7, 158);
            this.cmbName_Kala.Name = "cmbName_Kala";
            this.cmbName_Kala.Size = new System.Drawing.Size(144, 22);
            this.cmbName_Kala.TabIndex = 990;
            this.cmbName_Kala.DropDown += new System.EventHandler(this.cmbName_Kala_DropDown);
            this.cmbName_Kala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbName_Kala_KeyDown);
            this.cmbName_Kala.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbName_Kala_KeyPress);
            // 
            // cmbSort
            // 
            this.cmbSort.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSort.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSort.ForeColor = System.Drawing.Color.Black;
            this.cmbSort.FormattingEnabled = true;
            this.cmbSort.Items.AddRange(new object[] {
            "مرتب سازی بر اساس ثبت مواد در سیستم",
            "مرتب سازی بر اساس نام مواد",
            "مرتب سازی بر اساس کد مواد"});
            this.cmbSort.Location = new System.Drawing.Point(7, 27);
            this.cmbSort.Name = "cmbSort";
            this.cmbSort.Size = new System.Drawing.Size(319, 22);
            this.cmbSort.TabIndex = 991;
            // 
            // rdo2
            // 
            this.rdo2.AutoSize = true;
            this.rdo2.BackColor = System.Drawing.Color.Transparent;
            this.rdo2.ForeColor = System.Drawing.Color.Black;
            this.rdo2.Location = new System.Drawing.Point(164, 98);
            this.rdo2.Name = "rdo2";
            this.rdo2.Size = new System.Drawing.Size(451, 18);
            this.rdo2.TabIndex = 1;
            this.rdo2.Text = "خروجی اکسل جدول بهای تمام شده تولید؛  برای موادها - برای خط تولید انتخاب شده";
            this.rdo2.UseVisualStyleBackColor = false;
            // 
            // cmbKhat_Tld
            // 
            this.cmbKhat_Tld.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbKhat_Tld.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbKhat_Tld.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKhat_Tld.ForeColor = System.Drawing.Color.Black;
            this.cmbKhat_Tld.FormattingEnabled = true;
            this.cmbKhat_Tld.Location = new System.Drawing.Point(7, 97);
            this.cmbKhat_Tld.Name = "cmbKhat_Tld";
            this.cmbKhat_Tld.Size = new System.Drawing.Size(144, 22);
            this.cmbKhat_Tld.TabIndex = 992;
            // 
            // frmBaha_Kala_In_Tolid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 266);
            this.Controls.Add(this.cmbKhat_Tld);
            this.Controls.Add(this.cmbSort);
            this.Controls.Add(this.txtID_tbl_Kala_Product);
            this.Controls.Add(this.cmbName_Kala);
            this.Controls.Add(this.txtID_tbl_Formol_Tld);
            this.Controls.Add(this.cmbFormol_Tld);
            this.Controls.Add(this.btnExport_Excel_Sabt_Karkard);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDate2);
            this.Controls.Add(this.txtDate1);
            this.Controls.Add(this.rdo4);
            this.Controls.Add(this.rdo1);
            this.Controls.Add(this.rdo2);
            this.Controls.Add(this.rdo3);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "frmBaha_Kala_In_Tolid";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "خروجی اکسل جدول بهای تمام شده تولید برای موادها";
            this.Load += new System.EventHandler(this.frmBaha_Kala_In_Tolid_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rdo3;
        private System.Windows.Forms.RadioButton rdo1;
        private System.Windows.Forms.RadioButton rdo4;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MaskedTextBox txtDate2;
        private System.Windows.Forms.MaskedTextBox txtDate1;
        private System.Windows.Forms.Button btnExport_Excel_Sabt_Karkard;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Formol_Tld;
        private System.Windows.Forms.ComboBox cmbFormol_Tld;
        private DorlaRex.Cyvivan_TexBoxs txtID_tbl_Kala_Product;
        private System.Windows.Forms.ComboBox cmbName_Kala;
        private System.Windows.Forms.ComboBox cmbSort;
        private System.Windows.Forms.RadioButton rdo2;
        private System.Windows.Forms.ComboBox cmbKhat_Tld;
    }
}
