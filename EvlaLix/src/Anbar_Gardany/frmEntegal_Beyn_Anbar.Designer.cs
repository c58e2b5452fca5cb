namespace EvlaLix.Anbar_Gardany
{
    partial class frmEntegal_Beyn_Anbar
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.LState = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnView = new System.Windows.Forms.Button();
            this.cmbAnbar_Mabda = new System.Windows.Forms.ComboBox();
            this.cmbAnbar_Magsad = new System.Windows.Forms.ComboBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtAtf_Sanad = new System.Windows.Forms.TextBox();
            this.txtDc_EAnb = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDt_Cr_EAnb = new System.Windows.Forms.MaskedTextBox();
            this.txtDt_EAnb = new System.Windows.Forms.MaskedTextBox();
            this.txtN_EAnb = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnAdd_Row = new System.Windows.Forms.Button();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblN_EAnb = new System.Windows.Forms.Label();
            this.lblDt_EAnb = new System.Windows.Forms.Label();
            this.lblDt_Cr_EAnb = new System.Windows.Forms.Label();
            this.lblAnbar_Mabda = new System.Windows.Forms.Label();
            this.lblAnbar_Magsad = new System.Windows.Forms.Label();
            this.lblAtf_Sanad = new System.Windows.Forms.Label();
            this.lblDc_EAnb = new System.Windows.Forms.Label();
            this.lblTedad_Asli = new System.Windows.Forms.Label();
            this.lblTedad_Farei = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // LState
            this.LState.Location = new System.Drawing.Point(12, 482);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(474, 20);
            // btnNew
            this.btnNew.Location = new System.Drawing.Point(660, 446);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(150, 30);
            this.btnNew.Text = "جدید";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // btnPeyvast
            this.btnPeyvast.Location = new System.Drawing.Point(174, 446);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(150, 30);
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // btnPrint
            this.btnPrint.Location = new System.Drawing.Point(336, 446);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(150, 30);
            this.btnPrint.Text = "چاپ";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(822, 446);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 30);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // btnView
            this.btnView.Location = new System.Drawing.Point(498, 446);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(150, 30);
            this.btnView.Text = "نمایش";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // cmbAnbar_Mabda
            this.cmbAnbar_Mabda.Location = new System.Drawing.Point(645, 42);
            this.cmbAnbar_Mabda.Name = "cmbAnbar_Mabda";
            this.cmbAnbar_Mabda.Size = new System.Drawing.Size(190, 22);
            // cmbAnbar_Magsad
            this.cmbAnbar_Magsad.Location = new System.Drawing.Point(325, 42);
            this.cmbAnbar_Magsad.Name = "cmbAnbar_Magsad";
            this.cmbAnbar_Magsad.Size = new System.Drawing.Size(190, 22);
            // dg
            this.dg.AllowUserToAddRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Kala,
            this.Name_Kala,
            this.Vahede_Name,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.ID_tbl_Kala,
            this.ID_tblVahede_Kala,
            this.ID_tbl_F_Aglm});
            this.dg.Location = new System.Drawing.Point(12, 104);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 300);
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            // txtAtf_Sanad
            this.txtAtf_Sanad.Location = new System.Drawing.Point(12, 42);
            this.txtAtf_Sanad.Name = "txtAtf_Sanad";
            this.txtAtf_Sanad.Size = new System.Drawing.Size(180, 22);
            // txtDc_EAnb
            this.txtDc_EAnb.Location = new System.Drawing.Point(12, 72);
            this.txtDc_EAnb.Name = "txtDc_EAnb";
            this.txtDc_EAnb.Size = new System.Drawing.Size(823, 22);
            // txtDt_Cr_EAnb
            this.txtDt_Cr_EAnb.Location = new System.Drawing.Point(12, 12);
            this.txtDt_Cr_EAnb.Name = "txtDt_Cr_EAnb";
            this.txtDt_Cr_EAnb.Size = new System.Drawing.Size(180, 22);
            // txtDt_EAnb
            this.txtDt_EAnb.Location = new System.Drawing.Point(325, 12);
            this.txtDt_EAnb.Name = "txtDt_EAnb";
            this.txtDt_EAnb.Mask = "####/##/##";
            this.txtDt_EAnb.Size = new System.Drawing.Size(190, 22);
            // txtN_EAnb
            this.txtN_EAnb.Location = new System.Drawing.Point(645, 12);
            this.txtN_EAnb.Name = "txtN_EAnb";
            this.txtN_EAnb.Size = new System.Drawing.Size(190, 22);
            // txtTedad_Asli
            this.txtTedad_Asli.Location = new System.Drawing.Point(325, 411);
            this.txtTedad_Asli.Name = "txtTedad_Asli";
            this.txtTedad_Asli.Size = new System.Drawing.Size(190, 22);
            // txtTedad_Farei
            this.txtTedad_Farei.Location = new System.Drawing.Point(12, 411);
            this.txtTedad_Farei.Name = "txtTedad_Farei";
            this.txtTedad_Farei.Size = new System.Drawing.Size(180, 22);
            // btnBack
            this.btnBack.Location = new System.Drawing.Point(12, 446);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(150, 30);
            this.btnBack.Text = "بازگشت";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // btnAdd_Row
            this.btnAdd_Row.Location = new System.Drawing.Point(822, 409);
            this.btnAdd_Row.Name = "btnAdd_Row";
            this.btnAdd_Row.Size = new System.Drawing.Size(150, 26);
            this.btnAdd_Row.Text = "ردیف جدید";
            this.btnAdd_Row.Click += new System.EventHandler(this.btnAdd_Row_Click);
            // lblN_EAnb
            this.lblN_EAnb.AutoSize = true;
            this.lblN_EAnb.Location = new System.Drawing.Point(838, 16);
            this.lblN_EAnb.Name = "lblN_EAnb";
            this.lblN_EAnb.Text = "شماره انتقال :";
            // lblDt_EAnb
            this.lblDt_EAnb.AutoSize = true;
            this.lblDt_EAnb.Location = new System.Drawing.Point(518, 16);
            this.lblDt_EAnb.Name = "lblDt_EAnb";
            this.lblDt_EAnb.Text = "تاریخ :";
            // lblDt_Cr_EAnb
            this.lblDt_Cr_EAnb.AutoSize = true;
            this.lblDt_Cr_EAnb.Location = new System.Drawing.Point(195, 16);
            this.lblDt_Cr_EAnb.Name = "lblDt_Cr_EAnb";
            this.lblDt_Cr_EAnb.Text = "تاریخ ایجاد :";
            // lblAnbar_Mabda
            this.lblAnbar_Mabda.AutoSize = true;
            this.lblAnbar_Mabda.Location = new System.Drawing.Point(838, 46);
            this.lblAnbar_Mabda.Name = "lblAnbar_Mabda";
            this.lblAnbar_Mabda.Text = "انبار مبدا :";
            // lblAnbar_Magsad
            this.lblAnbar_Magsad.AutoSize = true;
            this.lblAnbar_Magsad.Location = new System.Drawing.Point(518, 46);
            this.lblAnbar_Magsad.Name = "lblAnbar_Magsad";
            this.lblAnbar_Magsad.Text = "انبار مقصد :";
            // lblAtf_Sanad
            this.lblAtf_Sanad.AutoSize = true;
            this.lblAtf_Sanad.Location = new System.Drawing.Point(195, 46);
            this.lblAtf_Sanad.Name = "lblAtf_Sanad";
            this.lblAtf_Sanad.Text = "شماره عطف سند :";
            // lblDc_EAnb
            this.lblDc_EAnb.AutoSize = true;
            this.lblDc_EAnb.Location = new System.Drawing.Point(838, 76);
            this.lblDc_EAnb.Name = "lblDc_EAnb";
            this.lblDc_EAnb.Text = "شرح :";
            // lblTedad_Asli
            this.lblTedad_Asli.AutoSize = true;
            this.lblTedad_Asli.Location = new System.Drawing.Point(518, 415);
            this.lblTedad_Asli.Name = "lblTedad_Asli";
            this.lblTedad_Asli.Text = "جمع واحد اصلی :";
            // lblTedad_Farei
            this.lblTedad_Farei.AutoSize = true;
            this.lblTedad_Farei.Location = new System.Drawing.Point(195, 415);
            this.lblTedad_Farei.Name = "lblTedad_Farei";
            this.lblTedad_Farei.Text = "جمع تعداد کل :";
            // clmRadif
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            // Code_Kala
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
            // Name_Kala
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            // Vahede_Name
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "واحد سنجش";
            this.Vahede_Name.Name = "Vahede_Name";
            // V_Asl
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "واحد اصلی";
            this.V_Asl.Name = "V_Asl";
            // V_Fare
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "واحد فرعی";
            this.V_Fare.Name = "V_Fare";
            // Tedad
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "تعداد کل";
            this.Tedad.Name = "Tedad";
            // ID_tbl_Kala
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "کد جدول کالا";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            this.ID_tbl_Kala.Visible = false;
            // ID_tblVahede_Kala
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "کد جدول واحد سنجش انتخاب شده";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.Visible = false;
            // ID_tbl_F_Aglm
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "کد جدول اقلام";
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.Visible = false;
            // frmEntegal_Beyn_Anbar
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 508);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.cmbAnbar_Mabda);
            this.Controls.Add(this.cmbAnbar_Magsad);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.txtAtf_Sanad);
            this.Controls.Add(this.txtDc_EAnb);
            this.Controls.Add(this.txtDt_Cr_EAnb);
            this.Controls.Add(this.txtDt_EAnb);
            this.Controls.Add(this.txtN_EAnb);
            this.Controls.Add(this.txtTedad_Asli);
            this.Controls.Add(this.txtTedad_Farei);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnAdd_Row);
            this.Controls.Add(this.lblN_EAnb);
            this.Controls.Add(this.lblDt_EAnb);
            this.Controls.Add(this.lblDt_Cr_EAnb);
            this.Controls.Add(this.lblAnbar_Mabda);
            this.Controls.Add(this.lblAnbar_Magsad);
            this.Controls.Add(this.lblAtf_Sanad);
            this.Controls.Add(this.lblDc_EAnb);
            this.Controls.Add(this.lblTedad_Asli);
            this.Controls.Add(this.lblTedad_Farei);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmEntegal_Beyn_Anbar";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انتقال بین انبارها";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEntegal_Beyn_Anbar_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmEntegal_Beyn_Anbar_FormClosed);
            this.Load += new System.EventHandler(this.frmEntegal_Beyn_Anbar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnAdd_Row;

        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
        private System.Windows.Forms.DataGridViewComboBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm;
    }
}
