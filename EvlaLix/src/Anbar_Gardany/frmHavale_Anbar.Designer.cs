namespace EvlaLix.Anbar_Gardany
{
    partial class frmHavale_Anbar
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.LState = new System.Windows.Forms.Label();
            this.btnKardeks = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnPeyvast = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.cmbN_Typ_HV = new System.Windows.Forms.ComboBox();
            this.cmbTarafHesab_TahvilGirande = new System.Windows.Forms.ComboBox();
            this.cmbTyp_HV = new System.Windows.Forms.ComboBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.lblCode_TarafHesab_TahvilGirande = new System.Windows.Forms.Label();
            this.pictureDel = new System.Windows.Forms.PictureBox();
            this.txtDc_HV = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDt_HV = new System.Windows.Forms.MaskedTextBox();
            this.txtID_Typ_HV = new System.Windows.Forms.TextBox();
            this.txtID_tbl_TarafHesab_TahvilGirande = new System.Windows.Forms.TextBox();
            this.txtN_HV = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.btnBack = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClmDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm_Rsd_HV = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblN_HV = new System.Windows.Forms.Label();
            this.lblAnbar = new System.Windows.Forms.Label();
            this.lblDt_HV = new System.Windows.Forms.Label();
            this.lblTarafHesab_TahvilGirande = new System.Windows.Forms.Label();
            this.lblDc_HV = new System.Windows.Forms.Label();
            this.lblTyp_HV = new System.Windows.Forms.Label();
            this.lblN_Typ_HV = new System.Windows.Forms.Label();
            this.lblTedad_Asli = new System.Windows.Forms.Label();
            this.lblTedad_Farei = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // LState
            this.LState.Location = new System.Drawing.Point(174, 482);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(150, 20);
            // btnKardeks
            this.btnKardeks.Location = new System.Drawing.Point(498, 476);
            this.btnKardeks.Name = "btnKardeks";
            this.btnKardeks.Size = new System.Drawing.Size(150, 30);
            this.btnKardeks.Text = "کاردکس";
            this.btnKardeks.Click += new System.EventHandler(this.btnKardeks_Click);
            // btnNew
            this.btnNew.Location = new System.Drawing.Point(660, 476);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(150, 30);
            this.btnNew.Text = "جدید";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // btnPeyvast
            this.btnPeyvast.Location = new System.Drawing.Point(336, 476);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(150, 30);
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(822, 476);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 30);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // cmbAnbar
            this.cmbAnbar.Location = new System.Drawing.Point(325, 12);
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Size = new System.Drawing.Size(190, 22);
            // cmbN_Typ_HV
            this.cmbN_Typ_HV.Location = new System.Drawing.Point(325, 102);
            this.cmbN_Typ_HV.Name = "cmbN_Typ_HV";
            this.cmbN_Typ_HV.Size = new System.Drawing.Size(190, 22);
            this.cmbN_Typ_HV.Text = "0";
            this.cmbN_Typ_HV.DropDown += new System.EventHandler(this.cmbN_Typ_HV_DropDown);
            this.cmbN_Typ_HV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbN_Typ_HV_KeyDown);
            this.cmbN_Typ_HV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbN_Typ_HV_KeyPress);
            // cmbTarafHesab_TahvilGirande
            this.cmbTarafHesab_TahvilGirande.Location = new System.Drawing.Point(645, 42);
            this.cmbTarafHesab_TahvilGirande.Name = "cmbTarafHesab_TahvilGirande";
            this.cmbTarafHesab_TahvilGirande.Size = new System.Drawing.Size(190, 22);
            this.cmbTarafHesab_TahvilGirande.TextChanged += new System.EventHandler(this.CmbTahvilDahande_TextChanged);
            this.cmbTarafHesab_TahvilGirande.DropDown += new System.EventHandler(this.CmbTahvilDahande_DropDown);
            this.cmbTarafHesab_TahvilGirande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbTahvilDahande_KeyDown);
            // cmbTyp_HV
            this.cmbTyp_HV.Location = new System.Drawing.Point(645, 102);
            this.cmbTyp_HV.Name = "cmbTyp_HV";
            this.cmbTyp_HV.Size = new System.Drawing.Size(190, 22);
            // dg
            this.dg.AllowUserToAddRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Name_Kala,
            this.Code_Kala,
            this.Vahede_Name,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.ClmDel,
            this.ID_tbl_Kala,
            this.ID_tblVahede_Kala,
            this.ID_tbl_F_Aglm_Rsd_HV});
            this.dg.Location = new System.Drawing.Point(12, 134);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 300);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            // lblCode_TarafHesab_TahvilGirande
            this.lblCode_TarafHesab_TahvilGirande.Location = new System.Drawing.Point(540, 46);
            this.lblCode_TarafHesab_TahvilGirande.Name = "lblCode_TarafHesab_TahvilGirande";
            this.lblCode_TarafHesab_TahvilGirande.Size = new System.Drawing.Size(100, 16);
            // pictureDel
            this.pictureDel.Location = new System.Drawing.Point(12, 476);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(16, 16);
            this.pictureDel.Visible = false;
            // txtDc_HV
            this.txtDc_HV.Location = new System.Drawing.Point(12, 72);
            this.txtDc_HV.Name = "txtDc_HV";
            this.txtDc_HV.Size = new System.Drawing.Size(823, 22);
            // txtDt_HV
            this.txtDt_HV.Location = new System.Drawing.Point(12, 12);
            this.txtDt_HV.Name = "txtDt_HV";
            this.txtDt_HV.Mask = "####/##/##";
            this.txtDt_HV.Size = new System.Drawing.Size(180, 22);
            // txtID_Typ_HV
            this.txtID_Typ_HV.Location = new System.Drawing.Point(310, 102);
            this.txtID_Typ_HV.Name = "txtID_Typ_HV";
            this.txtID_Typ_HV.Size = new System.Drawing.Size(12, 22);
            this.txtID_Typ_HV.Visible = false;
            // txtID_tbl_TarafHesab_TahvilGirande
            this.txtID_tbl_TarafHesab_TahvilGirande.Location = new System.Drawing.Point(525, 42);
            this.txtID_tbl_TarafHesab_TahvilGirande.Name = "txtID_tbl_TarafHesab_TahvilGirande";
            this.txtID_tbl_TarafHesab_TahvilGirande.Size = new System.Drawing.Size(12, 22);
            this.txtID_tbl_TarafHesab_TahvilGirande.Visible = false;
            // txtN_HV
            this.txtN_HV.Location = new System.Drawing.Point(645, 12);
            this.txtN_HV.Name = "txtN_HV";
            this.txtN_HV.Size = new System.Drawing.Size(190, 22);
            // txtTedad_Asli
            this.txtTedad_Asli.Location = new System.Drawing.Point(325, 441);
            this.txtTedad_Asli.Name = "txtTedad_Asli";
            this.txtTedad_Asli.Size = new System.Drawing.Size(190, 22);
            // txtTedad_Farei
            this.txtTedad_Farei.Location = new System.Drawing.Point(12, 441);
            this.txtTedad_Farei.Name = "txtTedad_Farei";
            this.txtTedad_Farei.Size = new System.Drawing.Size(180, 22);
            // btnBack
            this.btnBack.Location = new System.Drawing.Point(12, 476);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(150, 30);
            this.btnBack.Text = "بازگشت";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // button1
            this.button1.Location = new System.Drawing.Point(822, 439);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 26);
            this.button1.Text = "ردیف جدید";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // lblN_HV
            this.lblN_HV.AutoSize = true;
            this.lblN_HV.Location = new System.Drawing.Point(838, 16);
            this.lblN_HV.Name = "lblN_HV";
            this.lblN_HV.Text = "شماره حواله :";
            // lblAnbar
            this.lblAnbar.AutoSize = true;
            this.lblAnbar.Location = new System.Drawing.Point(518, 16);
            this.lblAnbar.Name = "lblAnbar";
            this.lblAnbar.Text = "انبار :";
            // lblDt_HV
            this.lblDt_HV.AutoSize = true;
            this.lblDt_HV.Location = new System.Drawing.Point(195, 16);
            this.lblDt_HV.Name = "lblDt_HV";
            this.lblDt_HV.Text = "تاریخ :";
            // lblTarafHesab_TahvilGirande
            this.lblTarafHesab_TahvilGirande.AutoSize = true;
            this.lblTarafHesab_TahvilGirande.Location = new System.Drawing.Point(838, 46);
            this.lblTarafHesab_TahvilGirande.Name = "lblTarafHesab_TahvilGirande";
            this.lblTarafHesab_TahvilGirande.Text = "تحویل گیرنده :";
            // lblDc_HV
            this.lblDc_HV.AutoSize = true;
            this.lblDc_HV.Location = new System.Drawing.Point(838, 76);
            this.lblDc_HV.Name = "lblDc_HV";
            this.lblDc_HV.Text = "شرح :";
            // lblTyp_HV
            this.lblTyp_HV.AutoSize = true;
            this.lblTyp_HV.Location = new System.Drawing.Point(838, 106);
            this.lblTyp_HV.Name = "lblTyp_HV";
            this.lblTyp_HV.Text = "نوع حواله :";
            // lblN_Typ_HV
            this.lblN_Typ_HV.AutoSize = true;
            this.lblN_Typ_HV.Location = new System.Drawing.Point(518, 106);
            this.lblN_Typ_HV.Name = "lblN_Typ_HV";
            this.lblN_Typ_HV.Text = "انتخاب نوع :";
            // lblTedad_Asli
            this.lblTedad_Asli.AutoSize = true;
            this.lblTedad_Asli.Location = new System.Drawing.Point(518, 445);
            this.lblTedad_Asli.Name = "lblTedad_Asli";
            this.lblTedad_Asli.Text = "جمع واحد اصلی :";
            // lblTedad_Farei
            this.lblTedad_Farei.AutoSize = true;
            this.lblTedad_Farei.Location = new System.Drawing.Point(195, 445);
            this.lblTedad_Farei.Name = "lblTedad_Farei";
            this.lblTedad_Farei.Text = "جمع تعداد کل :";
            // clmRadif
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "ردیف";
            this.clmRadif.Name = "clmRadif";
            // Name_Kala
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "نام کالا";
            this.Name_Kala.Name = "Name_Kala";
            // Code_Kala
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "کد کالا";
            this.Code_Kala.Name = "Code_Kala";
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
            // ClmDel
            this.ClmDel.DataPropertyName = "ClmDel";
            this.ClmDel.HeaderText = "حذف";
            this.ClmDel.Name = "ClmDel";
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
            // ID_tbl_F_Aglm_Rsd_HV
            this.ID_tbl_F_Aglm_Rsd_HV.DataPropertyName = "ID_tbl_F_Aglm_Rsd_HV";
            this.ID_tbl_F_Aglm_Rsd_HV.HeaderText = "کد جدول اقلام";
            this.ID_tbl_F_Aglm_Rsd_HV.Name = "ID_tbl_F_Aglm_Rsd_HV";
            this.ID_tbl_F_Aglm_Rsd_HV.Visible = false;
            // frmHavale_Anbar
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 518);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.btnKardeks);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnPeyvast);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbAnbar);
            this.Controls.Add(this.cmbN_Typ_HV);
            this.Controls.Add(this.cmbTarafHesab_TahvilGirande);
            this.Controls.Add(this.cmbTyp_HV);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.lblCode_TarafHesab_TahvilGirande);
            this.Controls.Add(this.pictureDel);
            this.Controls.Add(this.txtDc_HV);
            this.Controls.Add(this.txtDt_HV);
            this.Controls.Add(this.txtID_Typ_HV);
            this.Controls.Add(this.txtID_tbl_TarafHesab_TahvilGirande);
            this.Controls.Add(this.txtN_HV);
            this.Controls.Add(this.txtTedad_Asli);
            this.Controls.Add(this.txtTedad_Farei);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.lblN_HV);
            this.Controls.Add(this.lblAnbar);
            this.Controls.Add(this.lblDt_HV);
            this.Controls.Add(this.lblTarafHesab_TahvilGirande);
            this.Controls.Add(this.lblDc_HV);
            this.Controls.Add(this.lblTyp_HV);
            this.Controls.Add(this.lblN_Typ_HV);
            this.Controls.Add(this.lblTedad_Asli);
            this.Controls.Add(this.lblTedad_Farei);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmHavale_Anbar";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "حواله انبار";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHavale_Anbar_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmHavale_Anbar_FormClosed);
            this.Load += new System.EventHandler(this.frmHavale_Anbar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button button1;

        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala;
        private System.Windows.Forms.DataGridViewComboBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewImageColumn ClmDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm_Rsd_HV;
    }
}
