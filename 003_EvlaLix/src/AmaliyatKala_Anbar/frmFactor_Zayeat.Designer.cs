namespace EvlaLix.AmaliyatKala_Anbar
{
    partial class frmFactor_Zayeat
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
            this.DG = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtPorsant_Bzy = new DorlaRex.Cyvivan_TexBoxs();
            this.TBagimande = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Khales_Radif = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMablagh_Koll = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.TMablagh_Maliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.TMablagh_Avarez = new DorlaRex.Cyvivan_TexBoxs();
            this.TCount_Kol_Mablagh2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDate_Factor = new System.Windows.Forms.MaskedTextBox();
            this.cmbNumber_Factor = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_TarafHesab_Bzy = new System.Windows.Forms.TextBox();
            this.cmbTarafHesab_Factor = new System.Windows.Forms.ComboBox();
            this.cmbAnbar = new System.Windows.Forms.ComboBox();
            this.txtID_tbl_TarafHesab = new System.Windows.Forms.TextBox();
            this.cmbBazaryab = new System.Windows.Forms.ComboBox();
            this.chkHaz_Shekan = new System.Windows.Forms.CheckBox();
            this.TMablagh_Takhfif_RadifHaye_KalaHa = new System.Windows.Forms.Label();
            this.TCount_Kol_Mablagh3 = new System.Windows.Forms.TextBox();
            this.THazine_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDev_Code_TarafHesab = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Darsad_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Megdar_Kala = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Radif_Megdar_Kala2 = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Nagdi_Darsad_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTakhfif_Nagdi_Megdar_Factor = new DorlaRex.Cyvivan_TexBoxs();
            this.txtMaliyat = new DorlaRex.Cyvivan_TexBoxs();
            this.txtAvarez = new DorlaRex.Cyvivan_TexBoxs();
            this.txtKol_Tedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
            this.txtJam_Takhfifat = new DorlaRex.Cyvivan_TexBoxs();
            this.cmbTyp_Haz = new System.Windows.Forms.ComboBox();
            this.chkArz = new System.Windows.Forms.CheckBox();
            this.LState = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            // 
            // DG
            // 
            this.DG.Name = "DG";
            this.DG.Location = new System.Drawing.Point(8, 8);
            this.DG.Size = new System.Drawing.Size(600, 200);
            this.DG.TabIndex = 0;
            this.DG.AllowUserToAddRows = false;
            foreach (string clm in new[] { "Name_Kala", "Name_Anbar", "Vahede_Name", "V_Asl", "V_Fare", "Tedad", "Tedad1", "Fi_Bed_Haz", "Mablagh_Kol_Radif",
                "Takhfif_Radif_Megdar_Kala", "Takhfif_Radif_Darsad_Kala", "Takhfif_Radif_Megdar_Kala2", "Takhfif_Radif_Darsad_Kala2", "Mablagh_PasAz_Takhfif_Radif",
                "Fi_Ba_Takh", "Fi_Ba_Haz", "M_P_AZ_TK_Haz", "MA_Radf_K", "AV_Radf_K", "M_AV_Radf_K", "Mablagh_Khales_Radif", "MO_Az_FO_Kala",
                "ID_tbl_Kala", "ID_tbl_Anbar", "ID_tblVahede_Kala", "ID_tbl_F_Aglm" })
                this.DG.Columns.Add(clm, clm);
            this.DG.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellEndEdit);
            // 
            // txtPorsant_Bzy
            // 
            this.txtPorsant_Bzy.Name = "txtPorsant_Bzy";
            this.txtPorsant_Bzy.Text = "0";
            this.txtPorsant_Bzy.Location = new System.Drawing.Point(614, 8);
            this.txtPorsant_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtPorsant_Bzy.TabIndex = 1;
            // 
            // TBagimande
            // 
            this.TBagimande.Name = "TBagimande";
            this.TBagimande.Text = "0";
            this.TBagimande.Location = new System.Drawing.Point(760, 8);
            this.TBagimande.Size = new System.Drawing.Size(140, 22);
            this.TBagimande.TabIndex = 2;
            // 
            // txtMablagh_Khales_Radif
            // 
            this.txtMablagh_Khales_Radif.Name = "txtMablagh_Khales_Radif";
            this.txtMablagh_Khales_Radif.Text = "0";
            this.txtMablagh_Khales_Radif.Location = new System.Drawing.Point(906, 8);
            this.txtMablagh_Khales_Radif.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Khales_Radif.TabIndex = 3;
            // 
            // txtMablagh_Koll
            // 
            this.txtMablagh_Koll.Name = "txtMablagh_Koll";
            this.txtMablagh_Koll.Text = "0";
            this.txtMablagh_Koll.Location = new System.Drawing.Point(1052, 8);
            this.txtMablagh_Koll.Size = new System.Drawing.Size(140, 22);
            this.txtMablagh_Koll.TabIndex = 4;
            // 
            // txtKol_Tedad_Farei
            // 
            this.txtKol_Tedad_Farei.Name = "txtKol_Tedad_Farei";
            this.txtKol_Tedad_Farei.Text = "0";
            this.txtKol_Tedad_Farei.Location = new System.Drawing.Point(8, 214);
            this.txtKol_Tedad_Farei.Size = new System.Drawing.Size(140, 22);
            this.txtKol_Tedad_Farei.TabIndex = 5;
            // 
            // TMablagh_Maliyat
            // 
            this.TMablagh_Maliyat.Name = "TMablagh_Maliyat";
            this.TMablagh_Maliyat.Text = "0";
            this.TMablagh_Maliyat.Location = new System.Drawing.Point(154, 214);
            this.TMablagh_Maliyat.Size = new System.Drawing.Size(140, 22);
            this.TMablagh_Maliyat.TabIndex = 6;
            // 
            // TMablagh_Avarez
            // 
            this.TMablagh_Avarez.Name = "TMablagh_Avarez";
            this.TMablagh_Avarez.Text = "0";
            this.TMablagh_Avarez.Location = new System.Drawing.Point(300, 214);
            this.TMablagh_Avarez.Size = new System.Drawing.Size(140, 22);
            this.TMablagh_Avarez.TabIndex = 7;
            // 
            // TCount_Kol_Mablagh2
            // 
            this.TCount_Kol_Mablagh2.Name = "TCount_Kol_Mablagh2";
            this.TCount_Kol_Mablagh2.Text = "0";
            this.TCount_Kol_Mablagh2.Location = new System.Drawing.Point(446, 214);
            this.TCount_Kol_Mablagh2.Size = new System.Drawing.Size(140, 22);
            this.TCount_Kol_Mablagh2.TabIndex = 8;
            // 
            // txtDate_Factor
            // 
            this.txtDate_Factor.Name = "txtDate_Factor";
            this.txtDate_Factor.Location = new System.Drawing.Point(592, 214);
            this.txtDate_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtDate_Factor.TabIndex = 9;
            // 
            // cmbNumber_Factor
            // 
            this.cmbNumber_Factor.Name = "cmbNumber_Factor";
            this.cmbNumber_Factor.Location = new System.Drawing.Point(738, 214);
            this.cmbNumber_Factor.Size = new System.Drawing.Size(140, 22);
            this.cmbNumber_Factor.TabIndex = 10;
            // 
            // txtID_tbl_TarafHesab_Bzy
            // 
            this.txtID_tbl_TarafHesab_Bzy.Name = "txtID_tbl_TarafHesab_Bzy";
            this.txtID_tbl_TarafHesab_Bzy.Location = new System.Drawing.Point(884, 214);
            this.txtID_tbl_TarafHesab_Bzy.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab_Bzy.TabIndex = 11;
            // 
            // cmbTarafHesab_Factor
            // 
            this.cmbTarafHesab_Factor.Name = "cmbTarafHesab_Factor";
            this.cmbTarafHesab_Factor.Location = new System.Drawing.Point(1030, 214);
            this.cmbTarafHesab_Factor.Size = new System.Drawing.Size(140, 22);
            this.cmbTarafHesab_Factor.TabIndex = 12;
            // 
            // cmbAnbar
            // 
            this.cmbAnbar.Name = "cmbAnbar";
            this.cmbAnbar.Location = new System.Drawing.Point(8, 242);
            this.cmbAnbar.Size = new System.Drawing.Size(140, 22);
            this.cmbAnbar.TabIndex = 13;
            // 
            // txtID_tbl_TarafHesab
            // 
            this.txtID_tbl_TarafHesab.Name = "txtID_tbl_TarafHesab";
            this.txtID_tbl_TarafHesab.Location = new System.Drawing.Point(154, 242);
            this.txtID_tbl_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtID_tbl_TarafHesab.TabIndex = 14;
            // 
            // cmbBazaryab
            // 
            this.cmbBazaryab.Name = "cmbBazaryab";
            this.cmbBazaryab.Location = new System.Drawing.Point(300, 242);
            this.cmbBazaryab.Size = new System.Drawing.Size(140, 22);
            this.cmbBazaryab.TabIndex = 15;
            // 
            // chkHaz_Shekan
            // 
            this.chkHaz_Shekan.Name = "chkHaz_Shekan";
            this.chkHaz_Shekan.Location = new System.Drawing.Point(446, 242);
            this.chkHaz_Shekan.Size = new System.Drawing.Size(100, 22);
            this.chkHaz_Shekan.TabIndex = 16;
            // 
            // TMablagh_Takhfif_RadifHaye_KalaHa
            // 
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Name = "TMablagh_Takhfif_RadifHaye_KalaHa";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Location = new System.Drawing.Point(552, 242);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.Size = new System.Drawing.Size(120, 22);
            this.TMablagh_Takhfif_RadifHaye_KalaHa.TabIndex = 17;
            // 
            // TCount_Kol_Mablagh3
            // 
            this.TCount_Kol_Mablagh3.Name = "TCount_Kol_Mablagh3";
            this.TCount_Kol_Mablagh3.Location = new System.Drawing.Point(678, 242);
            this.TCount_Kol_Mablagh3.Size = new System.Drawing.Size(140, 22);
            this.TCount_Kol_Mablagh3.TabIndex = 18;
            // 
            // THazine_Factor
            // 
            this.THazine_Factor.Name = "THazine_Factor";
            this.THazine_Factor.Text = "0";
            this.THazine_Factor.Location = new System.Drawing.Point(824, 242);
            this.THazine_Factor.Size = new System.Drawing.Size(140, 22);
            this.THazine_Factor.TabIndex = 19;
            // 
            // txtDev_Code_TarafHesab
            // 
            this.txtDev_Code_TarafHesab.Name = "txtDev_Code_TarafHesab";
            this.txtDev_Code_TarafHesab.Location = new System.Drawing.Point(970, 242);
            this.txtDev_Code_TarafHesab.Size = new System.Drawing.Size(140, 22);
            this.txtDev_Code_TarafHesab.TabIndex = 20;
            // 
            // txtTakhfif_Radif_Darsad_Kala
            // 
            this.txtTakhfif_Radif_Darsad_Kala.Name = "txtTakhfif_Radif_Darsad_Kala";
            this.txtTakhfif_Radif_Darsad_Kala.Text = "0";
            this.txtTakhfif_Radif_Darsad_Kala.Location = new System.Drawing.Point(8, 270);
            this.txtTakhfif_Radif_Darsad_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Darsad_Kala.TabIndex = 21;
            // 
            // txtTakhfif_Radif_Darsad_Kala2
            // 
            this.txtTakhfif_Radif_Darsad_Kala2.Name = "txtTakhfif_Radif_Darsad_Kala2";
            this.txtTakhfif_Radif_Darsad_Kala2.Text = "0";
            this.txtTakhfif_Radif_Darsad_Kala2.Location = new System.Drawing.Point(154, 270);
            this.txtTakhfif_Radif_Darsad_Kala2.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Darsad_Kala2.TabIndex = 22;
            // 
            // txtTakhfif_Radif_Megdar_Kala
            // 
            this.txtTakhfif_Radif_Megdar_Kala.Name = "txtTakhfif_Radif_Megdar_Kala";
            this.txtTakhfif_Radif_Megdar_Kala.Text = "0";
            this.txtTakhfif_Radif_Megdar_Kala.Location = new System.Drawing.Point(300, 270);
            this.txtTakhfif_Radif_Megdar_Kala.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Megdar_Kala.TabIndex = 23;
            // 
            // txtTakhfif_Radif_Megdar_Kala2
            // 
            this.txtTakhfif_Radif_Megdar_Kala2.Name = "txtTakhfif_Radif_Megdar_Kala2";
            this.txtTakhfif_Radif_Megdar_Kala2.Text = "0";
            this.txtTakhfif_Radif_Megdar_Kala2.Location = new System.Drawing.Point(446, 270);
            this.txtTakhfif_Radif_Megdar_Kala2.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Radif_Megdar_Kala2.TabIndex = 24;
            // 
            // txtTakhfif_Nagdi_Darsad_Factor
            // 
            this.txtTakhfif_Nagdi_Darsad_Factor.Name = "txtTakhfif_Nagdi_Darsad_Factor";
            this.txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Darsad_Factor.Location = new System.Drawing.Point(592, 270);
            this.txtTakhfif_Nagdi_Darsad_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Darsad_Factor.TabIndex = 25;
            // 
            // txtTakhfif_Nagdi_Megdar_Factor
            // 
            this.txtTakhfif_Nagdi_Megdar_Factor.Name = "txtTakhfif_Nagdi_Megdar_Factor";
            this.txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            this.txtTakhfif_Nagdi_Megdar_Factor.Location = new System.Drawing.Point(738, 270);
            this.txtTakhfif_Nagdi_Megdar_Factor.Size = new System.Drawing.Size(140, 22);
            this.txtTakhfif_Nagdi_Megdar_Factor.TabIndex = 26;
            // 
            // txtMaliyat
            // 
            this.txtMaliyat.Name = "txtMaliyat";
            this.txtMaliyat.Text = "0";
            this.txtMaliyat.Location = new System.Drawing.Point(884, 270);
            this.txtMaliyat.Size = new System.Drawing.Size(140, 22);
            this.txtMaliyat.TabIndex = 27;
            // 
            // txtAvarez
            // 
            this.txtAvarez.Name = "txtAvarez";
            this.txtAvarez.Text = "0";
            this.txtAvarez.Location = new System.Drawing.Point(1030, 270);
            this.txtAvarez.Size = new System.Drawing.Size(140, 22);
            this.txtAvarez.TabIndex = 28;
            // 
            // txtKol_Tedad_Asli
            // 
            this.txtKol_Tedad_Asli.Name = "txtKol_Tedad_Asli";
            this.txtKol_Tedad_Asli.Text = "0";
            this.txtKol_Tedad_Asli.Location = new System.Drawing.Point(8, 298);
            this.txtKol_Tedad_Asli.Size = new System.Drawing.Size(140, 22);
            this.txtKol_Tedad_Asli.TabIndex = 29;
            // 
            // txtJam_Takhfifat
            // 
            this.txtJam_Takhfifat.Name = "txtJam_Takhfifat";
            this.txtJam_Takhfifat.Text = "0";
            this.txtJam_Takhfifat.Location = new System.Drawing.Point(154, 298);
            this.txtJam_Takhfifat.Size = new System.Drawing.Size(140, 22);
            this.txtJam_Takhfifat.TabIndex = 30;
            // 
            // cmbTyp_Haz
            // 
            this.cmbTyp_Haz.Name = "cmbTyp_Haz";
            this.cmbTyp_Haz.Location = new System.Drawing.Point(300, 298);
            this.cmbTyp_Haz.Size = new System.Drawing.Size(140, 22);
            this.cmbTyp_Haz.TabIndex = 31;
            // 
            // chkArz
            // 
            this.chkArz.Name = "chkArz";
            this.chkArz.Location = new System.Drawing.Point(446, 298);
            this.chkArz.Size = new System.Drawing.Size(100, 22);
            this.chkArz.TabIndex = 32;
            // 
            // LState
            // 
            this.LState.Name = "LState";
            this.LState.Location = new System.Drawing.Point(552, 298);
            this.LState.Size = new System.Drawing.Size(120, 22);
            this.LState.TabIndex = 33;
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(678, 298);
            this.btnSave.Size = new System.Drawing.Size(100, 22);
            this.btnSave.TabIndex = 34;
            this.btnSave.Text = "ثبت (F2)";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmFactor_Zayeat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1220, 400);
            this.Controls.Add(this.DG);
            this.Controls.Add(this.txtPorsant_Bzy);
            this.Controls.Add(this.TBagimande);
            this.Controls.Add(this.txtMablagh_Khales_Radif);
            this.Controls.Add(this.txtMablagh_Koll);
            this.Controls.Add(this.txtKol_Tedad_Farei);
            this.Controls.Add(this.TMablagh_Maliyat);
            this.Controls.Add(this.TMablagh_Avarez);
            this.Controls.Add(this.TCount_Kol_Mablagh2);
            this.Controls.Add(this.txtDate_Factor);
            this.Controls.Add(this.cmbNumber_Factor);
            this.Controls.Add(this.txtID_tbl_TarafHesab_Bzy);
            this.Controls.Add(this.cmbTarafHesab_Factor);
            this.Controls.Add(this.cmbAnbar);
            this.Controls.Add(this.txtID_tbl_TarafHesab);
            this.Controls.Add(this.cmbBazaryab);
            this.Controls.Add(this.chkHaz_Shekan);
            this.Controls.Add(this.TMablagh_Takhfif_RadifHaye_KalaHa);
            this.Controls.Add(this.TCount_Kol_Mablagh3);
            this.Controls.Add(this.THazine_Factor);
            this.Controls.Add(this.txtDev_Code_TarafHesab);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala);
            this.Controls.Add(this.txtTakhfif_Radif_Darsad_Kala2);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala);
            this.Controls.Add(this.txtTakhfif_Radif_Megdar_Kala2);
            this.Controls.Add(this.txtTakhfif_Nagdi_Darsad_Factor);
            this.Controls.Add(this.txtTakhfif_Nagdi_Megdar_Factor);
            this.Controls.Add(this.txtMaliyat);
            this.Controls.Add(this.txtAvarez);
            this.Controls.Add(this.txtKol_Tedad_Asli);
            this.Controls.Add(this.txtJam_Takhfifat);
            this.Controls.Add(this.cmbTyp_Haz);
            this.Controls.Add(this.chkArz);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.btnSave);
            this.KeyPreview = true;
            this.Name = "frmFactor_Zayeat";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmFactor_Zayeat";
            this.Load += new System.EventHandler(this.frmFactor_Zayeat_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
    }
}
