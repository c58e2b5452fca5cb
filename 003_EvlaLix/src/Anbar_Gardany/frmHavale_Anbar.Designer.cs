namespace EvlaLix.Anbar_Gardany
{
    partial class frmHavale_Anbar
    {
        #region Windows Form Designer generated code
        // GENERATED-H12B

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
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // LState
            this.LState.Location = new System.Drawing.Point(830, 12);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(150, 24);
            // btnKardeks
            this.btnKardeks.Location = new System.Drawing.Point(630, 12);
            this.btnKardeks.Name = "btnKardeks";
            this.btnKardeks.Size = new System.Drawing.Size(150, 24);
            this.btnKardeks.Text = "کاردکس";
            this.btnKardeks.Click += new System.EventHandler(this.btnKardeks_Click);
            // btnNew
            this.btnNew.Location = new System.Drawing.Point(430, 12);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(150, 24);
            this.btnNew.Text = "جدید";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // btnPeyvast
            this.btnPeyvast.Location = new System.Drawing.Point(230, 12);
            this.btnPeyvast.Name = "btnPeyvast";
            this.btnPeyvast.Size = new System.Drawing.Size(150, 24);
            this.btnPeyvast.Text = "پیوست";
            this.btnPeyvast.Click += new System.EventHandler(this.btnPeyvast_Click);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(830, 42);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 24);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // cmbAnbar
            this.cmbAnbar.Location = new System.Drawing.Point(630, 42);
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Size = new System.Drawing.Size(150, 24);
            // cmbN_Typ_HV
            this.cmbN_Typ_HV.Location = new System.Drawing.Point(430, 42);
            this.cmbN_Typ_HV.Name = "cmbN_Typ_HV";
            this.cmbN_Typ_HV.Size = new System.Drawing.Size(150, 24);
            this.cmbN_Typ_HV.DropDown += new System.EventHandler(this.cmbN_Typ_HV_DropDown);
            this.cmbN_Typ_HV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbN_Typ_HV_KeyDown);
            this.cmbN_Typ_HV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbN_Typ_HV_KeyPress);
            // cmbTarafHesab_TahvilGirande
            this.cmbTarafHesab_TahvilGirande.Location = new System.Drawing.Point(230, 42);
            this.cmbTarafHesab_TahvilGirande.Name = "cmbTarafHesab_TahvilGirande";
            this.cmbTarafHesab_TahvilGirande.Size = new System.Drawing.Size(150, 24);
            this.cmbTarafHesab_TahvilGirande.TextChanged += new System.EventHandler(this.CmbTahvilDahande_TextChanged);
            this.cmbTarafHesab_TahvilGirande.DropDown += new System.EventHandler(this.CmbTahvilDahande_DropDown);
            this.cmbTarafHesab_TahvilGirande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbTahvilDahande_KeyDown);
            // cmbTyp_HV
            this.cmbTyp_HV.Location = new System.Drawing.Point(830, 72);
            this.cmbTyp_HV.Name = "cmbTyp_HV";
            this.cmbTyp_HV.Size = new System.Drawing.Size(150, 24);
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
            this.dg.Location = new System.Drawing.Point(12, 52);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 240);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            // lblCode_TarafHesab_TahvilGirande
            this.lblCode_TarafHesab_TahvilGirande.Location = new System.Drawing.Point(630, 72);
            this.lblCode_TarafHesab_TahvilGirande.Name = "lblCode_TarafHesab_TahvilGirande";
            this.lblCode_TarafHesab_TahvilGirande.Size = new System.Drawing.Size(150, 24);
            // pictureDel
            this.pictureDel.Location = new System.Drawing.Point(430, 72);
            this.pictureDel.Name = "pictureDel";
            this.pictureDel.Size = new System.Drawing.Size(150, 24);
            // txtDc_HV
            this.txtDc_HV.Location = new System.Drawing.Point(230, 72);
            this.txtDc_HV.Name = "txtDc_HV";
            this.txtDc_HV.Size = new System.Drawing.Size(150, 24);
            // txtDt_HV
            this.txtDt_HV.Location = new System.Drawing.Point(830, 102);
            this.txtDt_HV.Name = "txtDt_HV";
            this.txtDt_HV.Size = new System.Drawing.Size(150, 24);
            // txtID_Typ_HV
            this.txtID_Typ_HV.Location = new System.Drawing.Point(630, 102);
            this.txtID_Typ_HV.Name = "txtID_Typ_HV";
            this.txtID_Typ_HV.Size = new System.Drawing.Size(150, 24);
            // txtID_tbl_TarafHesab_TahvilGirande
            this.txtID_tbl_TarafHesab_TahvilGirande.Location = new System.Drawing.Point(430, 102);
            this.txtID_tbl_TarafHesab_TahvilGirande.Name = "txtID_tbl_TarafHesab_TahvilGirande";
            this.txtID_tbl_TarafHesab_TahvilGirande.Size = new System.Drawing.Size(150, 24);
            // txtN_HV
            this.txtN_HV.Location = new System.Drawing.Point(230, 102);
            this.txtN_HV.Name = "txtN_HV";
            this.txtN_HV.Size = new System.Drawing.Size(150, 24);
            // txtTedad_Asli
            this.txtTedad_Asli.Location = new System.Drawing.Point(830, 132);
            this.txtTedad_Asli.Name = "txtTedad_Asli";
            this.txtTedad_Asli.Size = new System.Drawing.Size(150, 24);
            // txtTedad_Farei
            this.txtTedad_Farei.Location = new System.Drawing.Point(630, 132);
            this.txtTedad_Farei.Name = "txtTedad_Farei";
            this.txtTedad_Farei.Size = new System.Drawing.Size(150, 24);
            // btnBack
            this.btnBack.Location = new System.Drawing.Point(430, 132);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(150, 24);
            this.btnBack.Text = "بازگشت";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // button1
            this.button1.Location = new System.Drawing.Point(230, 132);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 24);
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // clmRadif
            this.clmRadif.DataPropertyName = "clmRadif";
            this.clmRadif.HeaderText = "clmRadif";
            this.clmRadif.Name = "clmRadif";
            // Name_Kala
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "Name_Kala";
            this.Name_Kala.Name = "Name_Kala";
            // Code_Kala
            this.Code_Kala.DataPropertyName = "Code_Kala";
            this.Code_Kala.HeaderText = "Code_Kala";
            this.Code_Kala.Name = "Code_Kala";
            // Vahede_Name
            this.Vahede_Name.DataPropertyName = "Vahede_Name";
            this.Vahede_Name.HeaderText = "Vahede_Name";
            this.Vahede_Name.Name = "Vahede_Name";
            // V_Asl
            this.V_Asl.DataPropertyName = "V_Asl";
            this.V_Asl.HeaderText = "V_Asl";
            this.V_Asl.Name = "V_Asl";
            // V_Fare
            this.V_Fare.DataPropertyName = "V_Fare";
            this.V_Fare.HeaderText = "V_Fare";
            this.V_Fare.Name = "V_Fare";
            // Tedad
            this.Tedad.DataPropertyName = "Tedad";
            this.Tedad.HeaderText = "Tedad";
            this.Tedad.Name = "Tedad";
            // ClmDel
            this.ClmDel.DataPropertyName = "ClmDel";
            this.ClmDel.HeaderText = "ClmDel";
            this.ClmDel.Name = "ClmDel";
            // ID_tbl_Kala
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "ID_tbl_Kala";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            // ID_tblVahede_Kala
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
            // ID_tbl_F_Aglm_Rsd_HV
            this.ID_tbl_F_Aglm_Rsd_HV.DataPropertyName = "ID_tbl_F_Aglm_Rsd_HV";
            this.ID_tbl_F_Aglm_Rsd_HV.HeaderText = "ID_tbl_F_Aglm_Rsd_HV";
            this.ID_tbl_F_Aglm_Rsd_HV.Name = "ID_tbl_F_Aglm_Rsd_HV";
            // frmHavale_Anbar
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 492);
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
