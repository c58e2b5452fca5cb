namespace EvlaLix
{
    namespace Anbar_Gardany
    {
        partial class frmReCreate_Bah_Kala
        {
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
                this.labelX2 = new DevComponents.DotNetBar.LabelX();
                this.label1 = new System.Windows.Forms.Label();
                this.txtBegin_Date = new System.Windows.Forms.MaskedTextBox();
                this.label2 = new System.Windows.Forms.Label();
                this.txtEnd_Date = new System.Windows.Forms.MaskedTextBox();
                this.label3 = new System.Windows.Forms.Label();
                this.cmbSort = new System.Windows.Forms.ComboBox();
                this.chkAll_Kala = new System.Windows.Forms.CheckBox();
                this.label4 = new System.Windows.Forms.Label();
                this.txtCode_Kala = new System.Windows.Forms.TextBox();
                this.label11 = new System.Windows.Forms.Label();
                this.cmbKala = new System.Windows.Forms.ComboBox();
                this.txtID_tbl_Kala = new System.Windows.Forms.TextBox();
                this.label5 = new System.Windows.Forms.Label();
                this.label17 = new System.Windows.Forms.Label();
                this.label48 = new System.Windows.Forms.Label();
                this.btnSave = new System.Windows.Forms.Button();
                this.btnCancel = new System.Windows.Forms.Button();
                this.btnPrint_List = new System.Windows.Forms.Button();
                this.btnExport_Excel = new System.Windows.Forms.Button();
                this.btnBack = new System.Windows.Forms.Button();
                this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
                this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Type_ReC_Bah = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Begin_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.End_Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Username = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Dt_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.Tm_C = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
                this.ID_tbl_ReC_Bah = new System.Windows.Forms.DataGridViewTextBoxColumn();
                this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
                ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
                this.SuspendLayout();
                // 
                // labelX2
                // 
                this.labelX2.Location = new System.Drawing.Point(12, 8);
                this.labelX2.Name = "labelX2";
                this.labelX2.Size = new System.Drawing.Size(400, 24);
                this.labelX2.TabIndex = 0;
                this.labelX2.Text = "بازسازی بهای تمام شده کالاها";
                // 
                // label1
                // 
                this.label1.AutoSize = true;
                this.label1.Location = new System.Drawing.Point(700, 44);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(80, 14);
                this.label1.TabIndex = 1;
                this.label1.Text = "از تاریخ :";
                // 
                // txtBegin_Date
                // 
                this.txtBegin_Date.Location = new System.Drawing.Point(590, 40);
                this.txtBegin_Date.Name = "txtBegin_Date";
                this.txtBegin_Date.Size = new System.Drawing.Size(100, 22);
                this.txtBegin_Date.TabIndex = 2;
                this.txtBegin_Date.Mask = "0000/00/00";
                // 
                // label2
                // 
                this.label2.AutoSize = true;
                this.label2.Location = new System.Drawing.Point(520, 44);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(70, 14);
                this.label2.TabIndex = 3;
                this.label2.Text = "تا تاریخ :";
                // 
                // txtEnd_Date
                // 
                this.txtEnd_Date.Location = new System.Drawing.Point(410, 40);
                this.txtEnd_Date.Name = "txtEnd_Date";
                this.txtEnd_Date.Size = new System.Drawing.Size(100, 22);
                this.txtEnd_Date.TabIndex = 4;
                this.txtEnd_Date.Mask = "0000/00/00";
                // 
                // label3
                // 
                this.label3.AutoSize = true;
                this.label3.Location = new System.Drawing.Point(320, 44);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(80, 14);
                this.label3.TabIndex = 5;
                this.label3.Text = "روش محاسبه :";
                // 
                // cmbSort
                // 
                this.cmbSort.Location = new System.Drawing.Point(170, 40);
                this.cmbSort.Name = "cmbSort";
                this.cmbSort.Size = new System.Drawing.Size(140, 22);
                this.cmbSort.TabIndex = 6;
                this.cmbSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.cmbSort.Items.AddRange(new object[] {
                "میانگین موزون"});
                // 
                // chkAll_Kala
                // 
                this.chkAll_Kala.Location = new System.Drawing.Point(700, 74);
                this.chkAll_Kala.Name = "chkAll_Kala";
                this.chkAll_Kala.Size = new System.Drawing.Size(100, 18);
                this.chkAll_Kala.TabIndex = 7;
                this.chkAll_Kala.Text = "همه کالاها";
                this.chkAll_Kala.CheckedChanged += new System.EventHandler(this.chkAll_Kala_CheckedChanged);
                // 
                // label4
                // 
                this.label4.AutoSize = true;
                this.label4.Location = new System.Drawing.Point(600, 76);
                this.label4.Name = "label4";
                this.label4.Size = new System.Drawing.Size(70, 14);
                this.label4.TabIndex = 8;
                this.label4.Text = "کد کالا :";
                // 
                // txtCode_Kala
                // 
                this.txtCode_Kala.Location = new System.Drawing.Point(490, 72);
                this.txtCode_Kala.Name = "txtCode_Kala";
                this.txtCode_Kala.Size = new System.Drawing.Size(100, 22);
                this.txtCode_Kala.TabIndex = 9;
                // 
                // label11
                // 
                this.label11.AutoSize = true;
                this.label11.Location = new System.Drawing.Point(420, 76);
                this.label11.Name = "label11";
                this.label11.Size = new System.Drawing.Size(60, 14);
                this.label11.TabIndex = 10;
                this.label11.Text = "نام کالا :";
                // 
                // cmbKala
                // 
                this.cmbKala.Location = new System.Drawing.Point(170, 72);
                this.cmbKala.Name = "cmbKala";
                this.cmbKala.Size = new System.Drawing.Size(240, 22);
                this.cmbKala.TabIndex = 11;
                this.cmbKala.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbKala_KeyDown);
                this.cmbKala.DropDown += new System.EventHandler(this.cmbKala_DropDown);
                this.cmbKala.TextChanged += new System.EventHandler(this.cmbKala_TextChanged);
                // 
                // txtID_tbl_Kala
                // 
                this.txtID_tbl_Kala.Location = new System.Drawing.Point(100, 72);
                this.txtID_tbl_Kala.Name = "txtID_tbl_Kala";
                this.txtID_tbl_Kala.Size = new System.Drawing.Size(60, 22);
                this.txtID_tbl_Kala.TabIndex = 12;
                this.txtID_tbl_Kala.Visible = false;
                // 
                // label5
                // 
                this.label5.AutoSize = true;
                this.label5.Location = new System.Drawing.Point(12, 44);
                this.label5.Name = "label5";
                this.label5.Size = new System.Drawing.Size(10, 14);
                this.label5.TabIndex = 13;
                this.label5.Visible = false;
                // 
                // label17
                // 
                this.label17.AutoSize = true;
                this.label17.Location = new System.Drawing.Point(12, 60);
                this.label17.Name = "label17";
                this.label17.Size = new System.Drawing.Size(10, 14);
                this.label17.TabIndex = 14;
                this.label17.Visible = false;
                // 
                // label48
                // 
                this.label48.AutoSize = true;
                this.label48.Location = new System.Drawing.Point(12, 76);
                this.label48.Name = "label48";
                this.label48.Size = new System.Drawing.Size(10, 14);
                this.label48.TabIndex = 15;
                this.label48.Visible = false;
                // 
                // btnSave
                // 
                this.btnSave.Location = new System.Drawing.Point(12, 104);
                this.btnSave.Name = "btnSave";
                this.btnSave.Size = new System.Drawing.Size(100, 28);
                this.btnSave.TabIndex = 16;
                this.btnSave.Text = "بازسازی";
                this.btnSave.UseVisualStyleBackColor = true;
                this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
                // 
                // btnCancel
                // 
                this.btnCancel.Location = new System.Drawing.Point(118, 104);
                this.btnCancel.Name = "btnCancel";
                this.btnCancel.Size = new System.Drawing.Size(100, 28);
                this.btnCancel.TabIndex = 17;
                this.btnCancel.Text = "انصراف";
                this.btnCancel.UseVisualStyleBackColor = true;
                // 
                // btnPrint_List
                // 
                this.btnPrint_List.Location = new System.Drawing.Point(224, 104);
                this.btnPrint_List.Name = "btnPrint_List";
                this.btnPrint_List.Size = new System.Drawing.Size(100, 28);
                this.btnPrint_List.TabIndex = 18;
                this.btnPrint_List.Text = "چاپ";
                this.btnPrint_List.UseVisualStyleBackColor = true;
                // 
                // btnExport_Excel
                // 
                this.btnExport_Excel.Location = new System.Drawing.Point(330, 104);
                this.btnExport_Excel.Name = "btnExport_Excel";
                this.btnExport_Excel.Size = new System.Drawing.Size(100, 28);
                this.btnExport_Excel.TabIndex = 19;
                this.btnExport_Excel.Text = "اکسل";
                this.btnExport_Excel.UseVisualStyleBackColor = true;
                // 
                // btnBack
                // 
                this.btnBack.Location = new System.Drawing.Point(436, 104);
                this.btnBack.Name = "btnBack";
                this.btnBack.Size = new System.Drawing.Size(100, 28);
                this.btnBack.TabIndex = 20;
                this.btnBack.Text = "بازگشت";
                this.btnBack.UseVisualStyleBackColor = true;
                // 
                // dg
                // 
                this.dg.AllowUserToAddRows = false;
                this.dg.AllowUserToDeleteRows = false;
                this.dg.AutoGenerateColumns = false;
                this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.clmRadif,
                this.Type_ReC_Bah,
                this.Begin_Date,
                this.End_Date,
                this.Username,
                this.Dt_C,
                this.Tm_C,
                this.clmDel,
                this.ID_tbl_ReC_Bah});
                this.dg.Location = new System.Drawing.Point(12, 140);
                this.dg.Name = "dg";
                this.dg.ReadOnly = true;
                this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
                this.dg.MultiSelect = false;
                this.dg.Size = new System.Drawing.Size(776, 300);
                this.dg.TabIndex = 21;
                this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
                this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
                // 
                // clmRadif
                // 
                this.clmRadif.HeaderText = "ردیف";
                this.clmRadif.Name = "clmRadif";
                this.clmRadif.ReadOnly = true;
                // 
                // Type_ReC_Bah
                // 
                this.Type_ReC_Bah.DataPropertyName = "Type_ReC_Bah";
                this.Type_ReC_Bah.HeaderText = "نوع";
                this.Type_ReC_Bah.Name = "Type_ReC_Bah";
                this.Type_ReC_Bah.ReadOnly = true;
                // 
                // Begin_Date
                // 
                this.Begin_Date.DataPropertyName = "Begin_Date";
                this.Begin_Date.HeaderText = "از تاریخ";
                this.Begin_Date.Name = "Begin_Date";
                this.Begin_Date.ReadOnly = true;
                // 
                // End_Date
                // 
                this.End_Date.DataPropertyName = "End_Date";
                this.End_Date.HeaderText = "تا تاریخ";
                this.End_Date.Name = "End_Date";
                this.End_Date.ReadOnly = true;
                // 
                // Username
                // 
                this.Username.DataPropertyName = "Username";
                this.Username.HeaderText = "کاربر";
                this.Username.Name = "Username";
                this.Username.ReadOnly = true;
                // 
                // Dt_C
                // 
                this.Dt_C.DataPropertyName = "Dt_C";
                this.Dt_C.HeaderText = "تاریخ ثبت";
                this.Dt_C.Name = "Dt_C";
                this.Dt_C.ReadOnly = true;
                // 
                // Tm_C
                // 
                this.Tm_C.DataPropertyName = "Tm_C";
                this.Tm_C.HeaderText = "ساعت ثبت";
                this.Tm_C.Name = "Tm_C";
                this.Tm_C.ReadOnly = true;
                // 
                // clmDel
                // 
                this.clmDel.HeaderText = "حذف";
                this.clmDel.Name = "clmDel";
                this.clmDel.ReadOnly = true;
                // 
                // ID_tbl_ReC_Bah
                // 
                this.ID_tbl_ReC_Bah.DataPropertyName = "ID_tbl_ReC_Bah";
                this.ID_tbl_ReC_Bah.HeaderText = "کد جدول بهای تمام شده";
                this.ID_tbl_ReC_Bah.Name = "ID_tbl_ReC_Bah";
                this.ID_tbl_ReC_Bah.ReadOnly = true;
                this.ID_tbl_ReC_Bah.Visible = false;
                // 
                // frmReCreate_Bah_Kala
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(800, 452);
                this.Controls.Add(this.labelX2);
                this.Controls.Add(this.label1);
                this.Controls.Add(this.txtBegin_Date);
                this.Controls.Add(this.label2);
                this.Controls.Add(this.txtEnd_Date);
                this.Controls.Add(this.label3);
                this.Controls.Add(this.cmbSort);
                this.Controls.Add(this.chkAll_Kala);
                this.Controls.Add(this.label4);
                this.Controls.Add(this.txtCode_Kala);
                this.Controls.Add(this.label11);
                this.Controls.Add(this.cmbKala);
                this.Controls.Add(this.txtID_tbl_Kala);
                this.Controls.Add(this.label5);
                this.Controls.Add(this.label17);
                this.Controls.Add(this.label48);
                this.Controls.Add(this.btnSave);
                this.Controls.Add(this.btnCancel);
                this.Controls.Add(this.btnPrint_List);
                this.Controls.Add(this.btnExport_Excel);
                this.Controls.Add(this.btnBack);
                this.Controls.Add(this.dg);
                this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
                this.KeyPreview = true;
                this.Name = "frmReCreate_Bah_Kala";
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.ShowIcon = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "بازسازی بهای تمام شده کالاها";
                this.Load += new System.EventHandler(this.frmReCreate_Bah_Kala_Load);
                ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
                this.ResumeLayout(false);
                this.PerformLayout();
            }
        }
    }
}
