namespace EvlaLix.Hogog
{
    partial class frmHokm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dg = new EvlaLix.Grid_DataTable();
            this.clmID_tbl_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmNam_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmCod_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSat_Kar_Yek_Rz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSat_Kar_Yek_Rz1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSat_Kar_Yek_Rz_Kaml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSg_Mks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSg_Mks_Mh_D = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSg_Mks_Mh_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSg_Mks_Mh_M = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSg_Mks_Mh_Kaml = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ezaf_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ezaf_Kar_Tatil_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Kar_Tatil_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ezaf_Tld_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ksr_Kr_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Morkhs_Bed_Hog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ghibt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Ghibt_Mohas_Bim = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Mamor_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmZar_Mamor_Sat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTd_Sgf_Eyd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTd_Rz_Eyd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTd_Rz_PyK = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmEydi_Zar_Kar_Roz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmEydi_Zar_Morkhs_Estlj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_Users = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmDt_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTm_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_Users_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgJadval = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.clmID_tbl_Aglm_JD_St_Kr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmID_tbl_JD_Sat_Kr_Hkm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmMh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmRz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmJome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmGJome = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTd_Rz_Kar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmJM_Sat_Kar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgJadval)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "ذخیره";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(118, 8);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(100, 28);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "بروز رسانی";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dg
            // 
            this.dg.AllowUserToAddRows = true;
            this.dg.AllowUserToDeleteRows = true;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmID_tbl_Hkm,
            this.clmNam_Hkm,
            this.clmCod_Hkm,
            this.clmSat_Kar_Yek_Rz,
            this.clmSat_Kar_Yek_Rz1,
            this.clmSat_Kar_Yek_Rz_Kaml,
            this.clmSg_Mks,
            this.clmSg_Mks_Mh_D,
            this.clmSg_Mks_Mh_H,
            this.clmSg_Mks_Mh_M,
            this.clmSg_Mks_Mh_Kaml,
            this.clmZar_Ezaf_Sat,
            this.clmZar_Ezaf_Kar_Tatil_Sat,
            this.clmZar_Kar_Tatil_Sat,
            this.clmZar_Ezaf_Tld_Sat,
            this.clmZar_Ksr_Kr_Sat,
            this.clmZar_Morkhs_Bed_Hog,
            this.clmZar_Ghibt,
            this.clmZar_Ghibt_Mohas_Bim,
            this.clmZar_Mamor_Roz,
            this.clmZar_Mamor_Sat,
            this.clmTd_Sgf_Eyd,
            this.clmTd_Rz_Eyd,
            this.clmTd_Rz_PyK,
            this.clmEydi_Zar_Kar_Roz,
            this.clmEydi_Zar_Morkhs_Estlj,
            this.clmID_tbl_Users,
            this.clmDt_Up,
            this.clmTm_Up,
            this.clmID_tbl_Users_Up});
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            this.dg.CurrentCellChanged += new System.EventHandler(this.dg_CurrentCellChanged);
            // 
            // dgJadval: the working-hours table of the current decree kind, one row a month
            // 
            this.dgJadval.AllowUserToAddRows = false;
            this.dgJadval.AllowUserToDeleteRows = false;
            this.dgJadval.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgJadval.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgJadval.Location = new System.Drawing.Point(0, 250);
            this.dgJadval.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmID_tbl_Aglm_JD_St_Kr_Hkm,
            this.clmID_tbl_JD_Sat_Kr_Hkm,
            this.clmMh,
            this.clmRz,
            this.clmJome,
            this.clmGJome,
            this.clmTd_Rz_Kar,
            this.clmJM_Sat_Kar});
            this.dgJadval.Name = "dgJadval";
            this.dgJadval.Size = new System.Drawing.Size(800, 200);
            this.dgJadval.TabIndex = 2;
            // 
            // clmID_tbl_Hkm
            // 
            this.clmID_tbl_Hkm.DataPropertyName = "ID_tbl_Hkm";
            this.clmID_tbl_Hkm.HeaderText = "آیدی حکم";
            this.clmID_tbl_Hkm.Visible = false;
            this.clmID_tbl_Hkm.Name = "ID_tbl_Hkm";
            // 
            // clmNam_Hkm
            // 
            this.clmNam_Hkm.DataPropertyName = "Nam_Hkm";
            this.clmNam_Hkm.HeaderText = "نوع حکم";
            this.clmNam_Hkm.Name = "Nam_Hkm";
            // 
            // clmCod_Hkm
            // 
            this.clmCod_Hkm.DataPropertyName = "Cod_Hkm";
            this.clmCod_Hkm.HeaderText = "کد حکم";
            this.clmCod_Hkm.Name = "Cod_Hkm";
            // 
            // clmSat_Kar_Yek_Rz
            // 
            this.clmSat_Kar_Yek_Rz.DataPropertyName = "Sat_Kar_Yek_Rz";
            this.clmSat_Kar_Yek_Rz.HeaderText = "ساعت کاری یک روز (ساعت)";
            this.clmSat_Kar_Yek_Rz.Name = "Sat_Kar_Yek_Rz";
            // 
            // clmSat_Kar_Yek_Rz1
            // 
            this.clmSat_Kar_Yek_Rz1.DataPropertyName = "Sat_Kar_Yek_Rz1";
            this.clmSat_Kar_Yek_Rz1.HeaderText = "ساعت کاری یک روز (دقیقه)";
            this.clmSat_Kar_Yek_Rz1.Name = "Sat_Kar_Yek_Rz1";
            // 
            // clmSat_Kar_Yek_Rz_Kaml
            // 
            this.clmSat_Kar_Yek_Rz_Kaml.DataPropertyName = "Sat_Kar_Yek_Rz_Kaml";
            this.clmSat_Kar_Yek_Rz_Kaml.HeaderText = "ساعت دقیق کاری یک روز در حکم";
            this.clmSat_Kar_Yek_Rz_Kaml.Name = "Sat_Kar_Yek_Rz_Kaml";
            // 
            // clmSg_Mks
            // 
            this.clmSg_Mks.DataPropertyName = "Sg_Mks";
            this.clmSg_Mks.HeaderText = "سقف مرخصی";
            this.clmSg_Mks.Name = "Sg_Mks";
            // 
            // clmSg_Mks_Mh_D
            // 
            this.clmSg_Mks_Mh_D.DataPropertyName = "Sg_Mks_Mh_D";
            this.clmSg_Mks_Mh_D.HeaderText = "سقف مرخصی ماهانه (روز)";
            this.clmSg_Mks_Mh_D.Name = "Sg_Mks_Mh_D";
            // 
            // clmSg_Mks_Mh_H
            // 
            this.clmSg_Mks_Mh_H.DataPropertyName = "Sg_Mks_Mh_H";
            this.clmSg_Mks_Mh_H.HeaderText = "سقف مرخصی ماهانه (ساعت)";
            this.clmSg_Mks_Mh_H.Name = "Sg_Mks_Mh_H";
            // 
            // clmSg_Mks_Mh_M
            // 
            this.clmSg_Mks_Mh_M.DataPropertyName = "Sg_Mks_Mh_M";
            this.clmSg_Mks_Mh_M.HeaderText = "سقف مرخصی ماهانه (دقیقه)";
            this.clmSg_Mks_Mh_M.Name = "Sg_Mks_Mh_M";
            // 
            // clmSg_Mks_Mh_Kaml
            // 
            this.clmSg_Mks_Mh_Kaml.DataPropertyName = "Sg_Mks_Mh_Kaml";
            this.clmSg_Mks_Mh_Kaml.HeaderText = "سقف دقیق مرخصی ماهانه";
            this.clmSg_Mks_Mh_Kaml.Name = "Sg_Mks_Mh_Kaml";
            // 
            // clmZar_Ezaf_Sat
            // 
            this.clmZar_Ezaf_Sat.DataPropertyName = "Zar_Ezaf_Sat";
            this.clmZar_Ezaf_Sat.HeaderText = "ضریب اضافه کار ساعتی";
            this.clmZar_Ezaf_Sat.Name = "Zar_Ezaf_Sat";
            // 
            // clmZar_Ezaf_Kar_Tatil_Sat
            // 
            this.clmZar_Ezaf_Kar_Tatil_Sat.DataPropertyName = "Zar_Ezaf_Kar_Tatil_Sat";
            this.clmZar_Ezaf_Kar_Tatil_Sat.HeaderText = "ضریب اضافه کار تعطیل ساعتی";
            this.clmZar_Ezaf_Kar_Tatil_Sat.Name = "Zar_Ezaf_Kar_Tatil_Sat";
            // 
            // clmZar_Kar_Tatil_Sat
            // 
            this.clmZar_Kar_Tatil_Sat.DataPropertyName = "Zar_Kar_Tatil_Sat";
            this.clmZar_Kar_Tatil_Sat.HeaderText = "ضریب تعطیل کاری ساعتی";
            this.clmZar_Kar_Tatil_Sat.Name = "Zar_Kar_Tatil_Sat";
            // 
            // clmZar_Ezaf_Tld_Sat
            // 
            this.clmZar_Ezaf_Tld_Sat.DataPropertyName = "Zar_Ezaf_Tld_Sat";
            this.clmZar_Ezaf_Tld_Sat.HeaderText = "ضریب اضافه تولید ساعتی";
            this.clmZar_Ezaf_Tld_Sat.Name = "Zar_Ezaf_Tld_Sat";
            // 
            // clmZar_Ksr_Kr_Sat
            // 
            this.clmZar_Ksr_Kr_Sat.DataPropertyName = "Zar_Ksr_Kr_Sat";
            this.clmZar_Ksr_Kr_Sat.HeaderText = "ضریب کسر کار ساعتی";
            this.clmZar_Ksr_Kr_Sat.Name = "Zar_Ksr_Kr_Sat";
            // 
            // clmZar_Morkhs_Bed_Hog
            // 
            this.clmZar_Morkhs_Bed_Hog.DataPropertyName = "Zar_Morkhs_Bed_Hog";
            this.clmZar_Morkhs_Bed_Hog.HeaderText = "ضریب مرخصی بدون حقوق";
            this.clmZar_Morkhs_Bed_Hog.Name = "Zar_Morkhs_Bed_Hog";
            // 
            // clmZar_Ghibt
            // 
            this.clmZar_Ghibt.DataPropertyName = "Zar_Ghibt";
            this.clmZar_Ghibt.HeaderText = "ضریب غیبت";
            this.clmZar_Ghibt.Name = "Zar_Ghibt";
            // 
            // clmZar_Ghibt_Mohas_Bim
            // 
            this.clmZar_Ghibt_Mohas_Bim.DataPropertyName = "Zar_Ghibt_Mohas_Bim";
            this.clmZar_Ghibt_Mohas_Bim.HeaderText = "ضریب غیبت در محاسبه بیمه";
            this.clmZar_Ghibt_Mohas_Bim.Name = "Zar_Ghibt_Mohas_Bim";
            // 
            // clmZar_Mamor_Roz
            // 
            this.clmZar_Mamor_Roz.DataPropertyName = "Zar_Mamor_Roz";
            this.clmZar_Mamor_Roz.HeaderText = "ضریب ماموریت روزانه";
            this.clmZar_Mamor_Roz.Name = "Zar_Mamor_Roz";
            // 
            // clmZar_Mamor_Sat
            // 
            this.clmZar_Mamor_Sat.DataPropertyName = "Zar_Mamor_Sat";
            this.clmZar_Mamor_Sat.HeaderText = "ضریب ماموریت ساعتی";
            this.clmZar_Mamor_Sat.Name = "Zar_Mamor_Sat";
            // 
            // clmTd_Sgf_Eyd
            // 
            this.clmTd_Sgf_Eyd.DataPropertyName = "Td_Sgf_Eyd";
            this.clmTd_Sgf_Eyd.HeaderText = "سقف عیدی (برابر حداقل حقوق)";
            this.clmTd_Sgf_Eyd.Name = "Td_Sgf_Eyd";
            // 
            // clmTd_Rz_Eyd
            // 
            this.clmTd_Rz_Eyd.DataPropertyName = "Td_Rz_Eyd";
            this.clmTd_Rz_Eyd.HeaderText = "تعداد روز عیدی";
            this.clmTd_Rz_Eyd.Name = "Td_Rz_Eyd";
            // 
            // clmTd_Rz_PyK
            // 
            this.clmTd_Rz_PyK.DataPropertyName = "Td_Rz_PyK";
            this.clmTd_Rz_PyK.HeaderText = "تعداد روز پایانکار";
            this.clmTd_Rz_PyK.Name = "Td_Rz_PyK";
            // 
            // clmEydi_Zar_Kar_Roz
            // 
            this.clmEydi_Zar_Kar_Roz.DataPropertyName = "Eydi_Zar_Kar_Roz";
            this.clmEydi_Zar_Kar_Roz.HeaderText = "ضریب عیدی روز کارکرد";
            this.clmEydi_Zar_Kar_Roz.Name = "Eydi_Zar_Kar_Roz";
            // 
            // clmEydi_Zar_Morkhs_Estlj
            // 
            this.clmEydi_Zar_Morkhs_Estlj.DataPropertyName = "Eydi_Zar_Morkhs_Estlj";
            this.clmEydi_Zar_Morkhs_Estlj.HeaderText = "ضریب عیدی مرخصی استحقاقی";
            this.clmEydi_Zar_Morkhs_Estlj.Name = "Eydi_Zar_Morkhs_Estlj";
            // 
            // clmID_tbl_Users
            // 
            this.clmID_tbl_Users.DataPropertyName = "ID_tbl_Users";
            this.clmID_tbl_Users.HeaderText = "کد جدول کاربر";
            this.clmID_tbl_Users.Visible = false;
            this.clmID_tbl_Users.Name = "ID_tbl_Users";
            // 
            // clmDt_Up
            // 
            this.clmDt_Up.DataPropertyName = "Dt_Up";
            this.clmDt_Up.HeaderText = "تاریخ آخرین ویرایش";
            this.clmDt_Up.Visible = false;
            this.clmDt_Up.Name = "Dt_Up";
            // 
            // clmTm_Up
            // 
            this.clmTm_Up.DataPropertyName = "Tm_Up";
            this.clmTm_Up.HeaderText = "ساعت آخرین ویرایش";
            this.clmTm_Up.Visible = false;
            this.clmTm_Up.Name = "Tm_Up";
            // 
            // clmID_tbl_Users_Up
            // 
            this.clmID_tbl_Users_Up.DataPropertyName = "ID_tbl_Users_Up";
            this.clmID_tbl_Users_Up.HeaderText = "کد جدول کاربر آخرین ویرایش";
            this.clmID_tbl_Users_Up.Visible = false;
            this.clmID_tbl_Users_Up.Name = "ID_tbl_Users_Up";
            // 
            // clmID_tbl_Aglm_JD_St_Kr_Hkm
            // 
            this.clmID_tbl_Aglm_JD_St_Kr_Hkm.DataPropertyName = "ID_tbl_Aglm_JD_St_Kr_Hkm";
            this.clmID_tbl_Aglm_JD_St_Kr_Hkm.HeaderText = "آیدی ردیف جدول";
            this.clmID_tbl_Aglm_JD_St_Kr_Hkm.Name = "ID_tbl_Aglm_JD_St_Kr_Hkm";
            // 
            // clmID_tbl_JD_Sat_Kr_Hkm
            // 
            this.clmID_tbl_JD_Sat_Kr_Hkm.DataPropertyName = "ID_tbl_JD_Sat_Kr_Hkm";
            this.clmID_tbl_JD_Sat_Kr_Hkm.HeaderText = "آیدی جدول ساعات کاری";
            this.clmID_tbl_JD_Sat_Kr_Hkm.Name = "ID_tbl_JD_Sat_Kr_Hkm";
            // 
            // clmMh
            // 
            this.clmMh.DataPropertyName = "Mh";
            this.clmMh.HeaderText = "ماه";
            this.clmMh.Name = "Mh";
            // 
            // clmRz
            // 
            this.clmRz.DataPropertyName = "Rz";
            this.clmRz.HeaderText = "تعداد روز ماه";
            this.clmRz.Name = "Rz";
            // 
            // clmJome
            // 
            this.clmJome.DataPropertyName = "Jome";
            this.clmJome.HeaderText = "تعداد جمعه ها";
            this.clmJome.Name = "Jome";
            // 
            // clmGJome
            // 
            this.clmGJome.DataPropertyName = "GJome";
            this.clmGJome.HeaderText = "تعطیلات غیر جمعه";
            this.clmGJome.Name = "GJome";
            // 
            // clmTd_Rz_Kar
            // 
            this.clmTd_Rz_Kar.DataPropertyName = "Td_Rz_Kar";
            this.clmTd_Rz_Kar.HeaderText = "تعداد روز کاری";
            this.clmTd_Rz_Kar.Name = "Td_Rz_Kar";
            // 
            // clmJM_Sat_Kar
            // 
            this.clmJM_Sat_Kar.DataPropertyName = "JM_Sat_Kar";
            this.clmJM_Sat_Kar.HeaderText = "جمع ساعت کاری";
            this.clmJM_Sat_Kar.Name = "JM_Sat_Kar";
            // 
            // frmHokm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.dgJadval);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmHokm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انواع حکم";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmHokm_FormClosed);
            this.Load += new System.EventHandler(this.frmHokm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHokm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgJadval)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRefresh;
        private EvlaLix.Grid_DataTable dg;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgJadval;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmNam_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmCod_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSat_Kar_Yek_Rz;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSat_Kar_Yek_Rz1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSat_Kar_Yek_Rz_Kaml;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSg_Mks;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSg_Mks_Mh_D;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSg_Mks_Mh_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSg_Mks_Mh_M;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSg_Mks_Mh_Kaml;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ezaf_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ezaf_Kar_Tatil_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Kar_Tatil_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ezaf_Tld_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ksr_Kr_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Morkhs_Bed_Hog;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ghibt;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Ghibt_Mohas_Bim;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Mamor_Roz;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmZar_Mamor_Sat;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTd_Sgf_Eyd;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTd_Rz_Eyd;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTd_Rz_PyK;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmEydi_Zar_Kar_Roz;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmEydi_Zar_Morkhs_Estlj;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Users;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDt_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTm_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Users_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_Aglm_JD_St_Kr_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmID_tbl_JD_Sat_Kr_Hkm;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmMh;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmRz;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmJome;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmGJome;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTd_Rz_Kar;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmJM_Sat_Kar;
    }
}
