namespace EvlaLix.Settings
{
    partial class frmList_Company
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmList_Company));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnPrint_List = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_E_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NSabt_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tell1_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address1_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.Name_EComp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Comp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnNew = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnExport_Excel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrint_List
            // 
            this.btnPrint_List.Enabled = false;
            this.btnPrint_List.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint_List.Image")));
            this.btnPrint_List.Location = new System.Drawing.Point(5, 500);
            this.btnPrint_List.Name = "btnPrint_List";
            this.btnPrint_List.Size = new System.Drawing.Size(31, 33);
            this.btnPrint_List.TabIndex = 615;
            this.btnPrint_List.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrint_List.UseVisualStyleBackColor = true;
            this.btnPrint_List.Click += new System.EventHandler(this.btnPrint_List_Click);
            this.btnPrint_List.MouseHover += new System.EventHandler(this.btnPrint_List_MouseHover);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = false;
            this.dg.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(4);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Type_Comp,
            this.Name_Comp,
            this.Date_Comp,
            this.Code_E_Comp,
            this.NSabt_Comp,
            this.Tell1_Comp,
            this.Address1_Comp,
            this.clmDel,
            this.Name_EComp,
            this.ID_tbl_Comp});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dg.Location = new System.Drawing.Point(5, 12);
            this.dg.MultiSelect = false;
            this.dg.Name = "dg";
            this.dg.ReadOnly = true;
            this.dg.RowHeadersVisible = false;
            this.dg.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dg.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.dg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dg.Size = new System.Drawing.Size(1092, 482);
            this.dg.TabIndex = 617;
            this.dg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellClick);
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dg_CellFormatting);
            // 
            // clmRadif
            // 
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            this.clmRadif.ReadOnly = true;
            this.clmRadif.Width = 40;
            // 
            // Type_Comp
            // 
            this.Type_Comp.DataPropertyName = "Type_Comp";
            this.Type_Comp.HeaderText = "نوع";
            this.Type_Comp.Name = "Type_Comp";
            this.Type_Comp.ReadOnly = true;
            this.Type_Comp.Width = 80;
            // 
            // Name_Comp
            // 
            this.Name_Comp.DataPropertyName = "Name_Comp";
            this.Name_Comp.HeaderText = "نام شرکت";
            this.Name_Comp.Name = "Name_Comp";
            this.Name_Comp.ReadOnly = true;
            this.Name_Comp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Name_Comp.Width = 245;
            // 
            // Date_Comp
            // 
            this.Date_Comp.DataPropertyName = "Date_Comp";
            this.Date_Comp.HeaderText = "تاریخ";
            this.Date_Comp.Name = "Date_Comp";
            this.Date_Comp.ReadOnly = true;
            this.Date_Comp.Width = 90;
            // 
            // Code_E_Comp
            // 
            this.Code_E_Comp.DataPropertyName = "Code_E_Comp";
            this.Code_E_Comp.HeaderText = "کد اقتصادی";
            this.Code_E_Comp.Name = "Code_E_Comp";
            this.Code_E_Comp.ReadOnly = true;
            this.Code_E_Comp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // NSabt_Comp
            // 
            this.NSabt_Comp.DataPropertyName = "NSabt_Comp";
            this.NSabt_Comp.HeaderText = "شماره ثبت";
            this.NSabt_Comp.Name = "NSabt_Comp";
            this.NSabt_Comp.ReadOnly = true;
            // 
            // Tell1_Comp
            // 
            this.Tell1_Comp.DataPropertyName = "Tell1_Comp";
            this.Tell1_Comp.HeaderText = "تلفن 1";
            this.Tell1_Comp.Name = "Tell1_Comp";
            this.Tell1_Comp.ReadOnly = true;
            this.Tell1_Comp.Width = 90;
            // 
            // Address1_Comp
            // 
            this.Address1_Comp.DataPropertyName = "Address1_Comp";
            this.Address1_Comp.HeaderText = "آدرس 1";
            this.Address1_Comp.Name = "Address1_Comp";
            this.Address1_Comp.ReadOnly = true;
            this.Address1_Comp.Width = 300;
            // 
            // clmDel
            // 
            this.clmDel.DataPropertyName = "clmDel";
            this.clmDel.HeaderText = "حذف";
            this.clmDel.Image = ((System.Drawing.Image)(resources.GetObject("clmDel.Image")));
            this.clmDel.Name = "clmDel";
            this.clmDel.ReadOnly = true;
            this.clmDel.Width = 40;
            // 
            // Name_EComp
            // 
            this.Name_EComp.DataPropertyName = "Name_EComp";
            this.Name_EComp.HeaderText = "نام انگلیسی شرکت";
            this.Name_EComp.Name = "Name_EComp";
            this.Name_EComp.ReadOnly = true;
            this.Name_EComp.Visible = false;
            // 
            // ID_tbl_Comp
            // 
            this.ID_tbl_Comp.DataPropertyName = "ID_tbl_Comp";
            this.ID_tbl_Comp.HeaderText = "کد جدول شرکت";
            this.ID_tbl_Comp.Name = "ID_tbl_Comp";
            this.ID_tbl_Comp.ReadOnly = true;
            this.ID_tbl_Comp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ID_tbl_Comp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID_tbl_Comp.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 20;
            // 
            // btnNew
            // 
            this.btnNew.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Location = new System.Drawing.Point(977, 500);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 33);
            this.btnNew.TabIndex = 625;
            this.btnNew.Text = "جدید (Ctrl+N)";
            this.btnNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(74, 500);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(31, 33);
            this.btnRefresh.TabIndex = 621;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.MouseHover += new System.EventHandler(this.btnRefresh_MouseHover);
            // 
            // btnEdit
            // 
            this.btnEdit.Font = new System.Drawing.Font("2  Koodak", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.Location = new System.Drawing.Point(852, 500);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(121, 33);
            this.btnEdit.TabIndex = 614;
            this.btnEdit.Text = "ویرایش (F6)";
            this.btnEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnExport_Excel
            // 
            this.btnExport_Excel.Enabled = false;
            this.btnExport_Excel.Image = ((System.Drawing.Image)(resources.GetObject("btnExport_Excel.Image")));
            this.btnExport_Excel.Location = new System.Drawing.Point(40, 500);
            this.btnExport_Excel.Name = "btnExport_Excel";
            this.btnExport_Excel.Size = new System.Drawing.Size(31, 33);
            this.btnExport_Excel.TabIndex = 616;
            this.btnExport_Excel.UseVisualStyleBackColor = true;
            this.btnExport_Excel.Click += new System.EventHandler(this.btnExport_Excel_Click);
            this.btnExport_Excel.MouseHover += new System.EventHandler(this.btnExport_Excel_MouseHover);
            // 
            // frmList_Company
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1107, 538);
            this.Controls.Add(this.btnPrint_List);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnExport_Excel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmList_Company";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " شرکت های تعریف شده در سیستم";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Company_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Company_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Company_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnPrint_List;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnExport_Excel;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Comp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Comp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_Comp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_E_Comp;
        private System.Windows.Forms.DataGridViewTextBoxColumn NSabt_Comp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tell1_Comp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address1_Comp;
        private System.Windows.Forms.DataGridViewImageColumn clmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_EComp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Comp;
    }
}
