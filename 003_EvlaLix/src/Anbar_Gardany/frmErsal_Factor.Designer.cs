namespace EvlaLix.Anbar_Gardany
{
    partial class frmErsal_Factor
    {
        #region Windows Form Designer generated code
        // GENERATED-H12B

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbKhodro = new System.Windows.Forms.ComboBox();
            this.cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            this.cmbTarafHesab_TahvilDahande = new System.Windows.Forms.ComboBox();
            this.cmbTarafHesab_TahvilGirande = new System.Windows.Forms.ComboBox();
            this.cmbType_Factor = new System.Windows.Forms.ComboBox();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgFactor = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtCode_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDate_Daryaft = new System.Windows.Forms.MaskedTextBox();
            this.txtDate_Ersal = new System.Windows.Forms.MaskedTextBox();
            this.txtDc_Ers = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDesc_Kodro = new System.Windows.Forms.TextBox();
            this.txtHadaksar_Hajm_Ersal_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtHadaksar_Vazn_Ersal_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtID_tbl_Factor = new System.Windows.Forms.TextBox();
            this.txtID_tbl_Khod = new System.Windows.Forms.TextBox();
            this.txtID_tbl_TarafHesab_TahvilDahande = new System.Windows.Forms.TextBox();
            this.txtID_tbl_TarafHesab_TahvilGirande = new System.Windows.Forms.TextBox();
            this.txtJ_Haj_Ers = new System.Windows.Forms.TextBox();
            this.txtJ_Vz_Ers = new System.Windows.Forms.TextBox();
            this.txtName_Ranande = new DorlaRex.Cyvivan_TexBoxs();
            this.txtNumber_Ers = new System.Windows.Forms.TextBox();
            this.txtShomare_Pelak_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTedad_Ers = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTime_Daryaft = new System.Windows.Forms.TextBox();
            this.txtTime_Ersal = new System.Windows.Forms.TextBox();
            this.txtVazn_Kodro = new DorlaRex.Cyvivan_TexBoxs();
            this.btnBack = new System.Windows.Forms.Button();
            this.ID_tbl_F = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Factor_EN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Factor_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_Ers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad_Bar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Ers_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFactor)).BeginInit();
            this.SuspendLayout();
            // btnDel
            this.btnDel.Location = new System.Drawing.Point(830, 12);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(150, 24);
            this.btnDel.Text = "حذف";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(630, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 24);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // cmbKhodro
            this.cmbKhodro.Location = new System.Drawing.Point(430, 12);
            this.cmbKhodro.Name = "cmbKhodro";
            this.cmbKhodro.Size = new System.Drawing.Size(150, 24);
            this.cmbKhodro.SelectedIndexChanged += new System.EventHandler(this.cmbKhodro_SelectedIndexChanged);
            // cmbNumber_Factor
            this.cmbNumber_Factor.Location = new System.Drawing.Point(230, 12);
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Size = new System.Drawing.Size(150, 24);
            this.cmbNumber_Factor.SelectedIndexChanged += new System.EventHandler(this.cmbNumber_Factor_SelectedIndexChanged);
            // cmbTarafHesab_TahvilDahande
            this.cmbTarafHesab_TahvilDahande.Location = new System.Drawing.Point(830, 42);
            this.cmbTarafHesab_TahvilDahande.Name = "cmbTarafHesab_TahvilDahande";
            this.cmbTarafHesab_TahvilDahande.Size = new System.Drawing.Size(150, 24);
            this.cmbTarafHesab_TahvilDahande.SelectedIndexChanged += new System.EventHandler(this.cmbTarafHesab_TahvilDahande_SelectedIndexChanged);
            // cmbTarafHesab_TahvilGirande
            this.cmbTarafHesab_TahvilGirande.Location = new System.Drawing.Point(630, 42);
            this.cmbTarafHesab_TahvilGirande.Name = "cmbTarafHesab_TahvilGirande";
            this.cmbTarafHesab_TahvilGirande.Size = new System.Drawing.Size(150, 24);
            this.cmbTarafHesab_TahvilGirande.SelectedIndexChanged += new System.EventHandler(this.cmbTarafHesab_TahvilGirande_SelectedIndexChanged);
            // cmbType_Factor
            this.cmbType_Factor.Location = new System.Drawing.Point(430, 42);
            this.cmbType_Factor.Name = "cmbType_Factor";
            this.cmbType_Factor.Size = new System.Drawing.Size(150, 24);
            this.cmbType_Factor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbType_Factor_KeyDown);
            this.cmbType_Factor.SelectedIndexChanged += new System.EventHandler(this.cmbType_Factor_SelectedIndexChanged);
            // dg
            this.dg.AllowUserToAddRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID_tbl_F,
            this.Type_Factor_EN,
            this.Type_Factor_PA,
            this.ID_tbl_Kala,
            this.ID_tbl_Anbar,
            this.ID_tblVahede_Kala,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.Tedad_Ers,
            this.Tedad_Bar,
            this.ID_tbl_F_Aglm,
            this.ID_tbl_Ers_Aglm,
            this.Name_Anbar,
            this.Name_Kala});
            this.dg.Location = new System.Drawing.Point(12, 52);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 240);
            // dgFactor
            this.dgFactor.AllowUserToAddRows = false;
            this.dgFactor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFactor.Location = new System.Drawing.Point(12, 342);
            this.dgFactor.Name = "dgFactor";
            this.dgFactor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dgFactor.Size = new System.Drawing.Size(960, 240);
            // txtCode_Kodro
            this.txtCode_Kodro.Location = new System.Drawing.Point(230, 42);
            this.txtCode_Kodro.Name = "txtCode_Kodro";
            this.txtCode_Kodro.Size = new System.Drawing.Size(150, 24);
            // txtDate_Daryaft
            this.txtDate_Daryaft.Location = new System.Drawing.Point(830, 72);
            this.txtDate_Daryaft.Name = "txtDate_Daryaft";
            this.txtDate_Daryaft.Size = new System.Drawing.Size(150, 24);
            this.txtDate_Daryaft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_Daryaft_KeyDown);
            // txtDate_Ersal
            this.txtDate_Ersal.Location = new System.Drawing.Point(630, 72);
            this.txtDate_Ersal.Name = "txtDate_Ersal";
            this.txtDate_Ersal.Size = new System.Drawing.Size(150, 24);
            this.txtDate_Ersal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_Ersal_KeyDown);
            // txtDc_Ers
            this.txtDc_Ers.Location = new System.Drawing.Point(430, 72);
            this.txtDc_Ers.Name = "txtDc_Ers";
            this.txtDc_Ers.Size = new System.Drawing.Size(150, 24);
            this.txtDc_Ers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDc_Ers_KeyDown);
            // txtDesc_Kodro
            this.txtDesc_Kodro.Location = new System.Drawing.Point(230, 72);
            this.txtDesc_Kodro.Name = "txtDesc_Kodro";
            this.txtDesc_Kodro.Size = new System.Drawing.Size(150, 24);
            // txtHadaksar_Hajm_Ersal_Kodro
            this.txtHadaksar_Hajm_Ersal_Kodro.Location = new System.Drawing.Point(830, 102);
            this.txtHadaksar_Hajm_Ersal_Kodro.Name = "txtHadaksar_Hajm_Ersal_Kodro";
            this.txtHadaksar_Hajm_Ersal_Kodro.Size = new System.Drawing.Size(150, 24);
            // txtHadaksar_Vazn_Ersal_Kodro
            this.txtHadaksar_Vazn_Ersal_Kodro.Location = new System.Drawing.Point(630, 102);
            this.txtHadaksar_Vazn_Ersal_Kodro.Name = "txtHadaksar_Vazn_Ersal_Kodro";
            this.txtHadaksar_Vazn_Ersal_Kodro.Size = new System.Drawing.Size(150, 24);
            // txtID_tbl_Factor
            this.txtID_tbl_Factor.Location = new System.Drawing.Point(430, 102);
            this.txtID_tbl_Factor.Name = "txtID_tbl_Factor";
            this.txtID_tbl_Factor.Size = new System.Drawing.Size(150, 24);
            // txtID_tbl_Khod
            this.txtID_tbl_Khod.Location = new System.Drawing.Point(230, 102);
            this.txtID_tbl_Khod.Name = "txtID_tbl_Khod";
            this.txtID_tbl_Khod.Size = new System.Drawing.Size(150, 24);
            // txtID_tbl_TarafHesab_TahvilDahande
            this.txtID_tbl_TarafHesab_TahvilDahande.Location = new System.Drawing.Point(830, 132);
            this.txtID_tbl_TarafHesab_TahvilDahande.Name = "txtID_tbl_TarafHesab_TahvilDahande";
            this.txtID_tbl_TarafHesab_TahvilDahande.Size = new System.Drawing.Size(150, 24);
            // txtID_tbl_TarafHesab_TahvilGirande
            this.txtID_tbl_TarafHesab_TahvilGirande.Location = new System.Drawing.Point(630, 132);
            this.txtID_tbl_TarafHesab_TahvilGirande.Name = "txtID_tbl_TarafHesab_TahvilGirande";
            this.txtID_tbl_TarafHesab_TahvilGirande.Size = new System.Drawing.Size(150, 24);
            // txtJ_Haj_Ers
            this.txtJ_Haj_Ers.Location = new System.Drawing.Point(430, 132);
            this.txtJ_Haj_Ers.Name = "txtJ_Haj_Ers";
            this.txtJ_Haj_Ers.Size = new System.Drawing.Size(150, 24);
            this.txtJ_Haj_Ers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtJ_Haj_Ers_KeyDown);
            // txtJ_Vz_Ers
            this.txtJ_Vz_Ers.Location = new System.Drawing.Point(230, 132);
            this.txtJ_Vz_Ers.Name = "txtJ_Vz_Ers";
            this.txtJ_Vz_Ers.Size = new System.Drawing.Size(150, 24);
            this.txtJ_Vz_Ers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtJ_Vz_Ers_KeyDown);
            // txtName_Ranande
            this.txtName_Ranande.Location = new System.Drawing.Point(830, 162);
            this.txtName_Ranande.Name = "txtName_Ranande";
            this.txtName_Ranande.Size = new System.Drawing.Size(150, 24);
            // txtNumber_Ers
            this.txtNumber_Ers.Location = new System.Drawing.Point(630, 162);
            this.txtNumber_Ers.Name = "txtNumber_Ers";
            this.txtNumber_Ers.Size = new System.Drawing.Size(150, 24);
            // txtShomare_Pelak_Kodro
            this.txtShomare_Pelak_Kodro.Location = new System.Drawing.Point(430, 162);
            this.txtShomare_Pelak_Kodro.Name = "txtShomare_Pelak_Kodro";
            this.txtShomare_Pelak_Kodro.Size = new System.Drawing.Size(150, 24);
            // txtTedad_Ers
            this.txtTedad_Ers.Location = new System.Drawing.Point(230, 162);
            this.txtTedad_Ers.Name = "txtTedad_Ers";
            this.txtTedad_Ers.Size = new System.Drawing.Size(150, 24);
            // txtTime_Daryaft
            this.txtTime_Daryaft.Location = new System.Drawing.Point(830, 192);
            this.txtTime_Daryaft.Name = "txtTime_Daryaft";
            this.txtTime_Daryaft.Size = new System.Drawing.Size(150, 24);
            this.txtTime_Daryaft.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime_Daryaft_KeyDown);
            // txtTime_Ersal
            this.txtTime_Ersal.Location = new System.Drawing.Point(630, 192);
            this.txtTime_Ersal.Name = "txtTime_Ersal";
            this.txtTime_Ersal.Size = new System.Drawing.Size(150, 24);
            this.txtTime_Ersal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTime_Ersal_KeyDown);
            // txtVazn_Kodro
            this.txtVazn_Kodro.Location = new System.Drawing.Point(430, 192);
            this.txtVazn_Kodro.Name = "txtVazn_Kodro";
            this.txtVazn_Kodro.Size = new System.Drawing.Size(150, 24);
            // btnBack
            this.btnBack.Location = new System.Drawing.Point(230, 192);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(150, 24);
            this.btnBack.Text = "بازگشت";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // ID_tbl_F
            this.ID_tbl_F.DataPropertyName = "ID_tbl_F";
            this.ID_tbl_F.HeaderText = "ID_tbl_F";
            this.ID_tbl_F.Name = "ID_tbl_F";
            // Type_Factor_EN
            this.Type_Factor_EN.DataPropertyName = "Type_Factor_EN";
            this.Type_Factor_EN.HeaderText = "Type_Factor_EN";
            this.Type_Factor_EN.Name = "Type_Factor_EN";
            // Type_Factor_PA
            this.Type_Factor_PA.DataPropertyName = "Type_Factor_PA";
            this.Type_Factor_PA.HeaderText = "Type_Factor_PA";
            this.Type_Factor_PA.Name = "Type_Factor_PA";
            // ID_tbl_Kala
            this.ID_tbl_Kala.DataPropertyName = "ID_tbl_Kala";
            this.ID_tbl_Kala.HeaderText = "ID_tbl_Kala";
            this.ID_tbl_Kala.Name = "ID_tbl_Kala";
            // ID_tbl_Anbar
            this.ID_tbl_Anbar.DataPropertyName = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.HeaderText = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.Name = "ID_tbl_Anbar";
            // ID_tblVahede_Kala
            this.ID_tblVahede_Kala.DataPropertyName = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.HeaderText = "ID_tblVahede_Kala";
            this.ID_tblVahede_Kala.Name = "ID_tblVahede_Kala";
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
            // Tedad_Ers
            this.Tedad_Ers.DataPropertyName = "Tedad_Ers";
            this.Tedad_Ers.HeaderText = "Tedad_Ers";
            this.Tedad_Ers.Name = "Tedad_Ers";
            // Tedad_Bar
            this.Tedad_Bar.DataPropertyName = "Tedad_Bar";
            this.Tedad_Bar.HeaderText = "Tedad_Bar";
            this.Tedad_Bar.Name = "Tedad_Bar";
            // ID_tbl_F_Aglm
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            // ID_tbl_Ers_Aglm
            this.ID_tbl_Ers_Aglm.DataPropertyName = "ID_tbl_Ers_Aglm";
            this.ID_tbl_Ers_Aglm.HeaderText = "ID_tbl_Ers_Aglm";
            this.ID_tbl_Ers_Aglm.Name = "ID_tbl_Ers_Aglm";
            // Name_Anbar
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            this.Name_Anbar.HeaderText = "Name_Anbar";
            this.Name_Anbar.Name = "Name_Anbar";
            // Name_Kala
            this.Name_Kala.DataPropertyName = "Name_Kala";
            this.Name_Kala.HeaderText = "Name_Kala";
            this.Name_Kala.Name = "Name_Kala";
            // frmErsal_Factor
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 652);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbKhodro);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.cmbTarafHesab_TahvilDahande);
            this.Controls.Add(this.cmbTarafHesab_TahvilGirande);
            this.Controls.Add(this.cmbType_Factor);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.dgFactor);
            this.Controls.Add(this.txtCode_Kodro);
            this.Controls.Add(this.txtDate_Daryaft);
            this.Controls.Add(this.txtDate_Ersal);
            this.Controls.Add(this.txtDc_Ers);
            this.Controls.Add(this.txtDesc_Kodro);
            this.Controls.Add(this.txtHadaksar_Hajm_Ersal_Kodro);
            this.Controls.Add(this.txtHadaksar_Vazn_Ersal_Kodro);
            this.Controls.Add(this.txtID_tbl_Factor);
            this.Controls.Add(this.txtID_tbl_Khod);
            this.Controls.Add(this.txtID_tbl_TarafHesab_TahvilDahande);
            this.Controls.Add(this.txtID_tbl_TarafHesab_TahvilGirande);
            this.Controls.Add(this.txtJ_Haj_Ers);
            this.Controls.Add(this.txtJ_Vz_Ers);
            this.Controls.Add(this.txtName_Ranande);
            this.Controls.Add(this.txtNumber_Ers);
            this.Controls.Add(this.txtShomare_Pelak_Kodro);
            this.Controls.Add(this.txtTedad_Ers);
            this.Controls.Add(this.txtTime_Daryaft);
            this.Controls.Add(this.txtTime_Ersal);
            this.Controls.Add(this.txtVazn_Kodro);
            this.Controls.Add(this.btnBack);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmErsal_Factor";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ارسال کالا";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmErsal_Factor_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmErsal_Factor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmErsal_Factor_FormClosed);
            this.Load += new System.EventHandler(this.frmErsal_Factor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgFactor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Button btnBack;

        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Factor_EN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Factor_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad_Ers;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad_Bar;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Ers_Aglm;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
    }
}
