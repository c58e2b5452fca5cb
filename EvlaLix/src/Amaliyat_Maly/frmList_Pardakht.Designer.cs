namespace EvlaLix.Amaliyat_Maly
{
    partial class frmList_Pardakht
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
            this.btnNew = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.ID_tbl_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Tafsir_In_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_C_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_C_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Desc_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Frm_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_Frm_S_Az = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dat_T_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_R_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DC_Frm_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_PA_Chek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_PA_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_PA_H_Az = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_PA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_PA_Sayer_Az = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_PA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_PA_Az = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Use_AvalD = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.C_B_frm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trans_Frm_Old_PA = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID_tbl_SalMaly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Users = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Users_Up = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(12, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 28);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "جدید";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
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
            this.dg.ReadOnly = true;
            this.dg.AllowUserToAddRows = false;
            this.dg.AllowUserToDeleteRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID_tbl_PA, this.ID_tbl_TarafHesab, this.Typ_PA, this.Code_HsMt_S2_PA, this.Type_Tafsir_In_Sayer, this.ID_tbl_Arz, this.Mbg_Arz, this.Date_PA, this.Dt_C_PA, this.Tm_C_PA, this.Desc_PA, this.M_Frm_S, this.M_Frm_S_Az, this.ID_tbl_Sandog, this.Dat_T_S, this.N_R_S, this.DC_Frm_S, this.J_PA_Chek, this.J_PA_H, this.J_PA_H_Az, this.J_PA_Sayer, this.J_PA_Sayer_Az, this.J_PA, this.J_PA_Az, this.Use_AvalD, this.C_B_frm, this.ID_tbl_S1, this.Trans_Frm_Old_PA, this.ID_tbl_SalMaly, this.ID_tbl_Users, this.Dt_Up, this.Tm_Up, this.ID_tbl_Users_Up });
            this.ID_tbl_PA.DataPropertyName = "ID_tbl_PA";
            this.ID_tbl_PA.HeaderText = "شماره پرداخت";
            this.ID_tbl_PA.Name = "ID_tbl_PA";
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.Visible = false;
            this.Typ_PA.DataPropertyName = "Typ_PA";
            this.Typ_PA.HeaderText = "نوع پرداخت";
            this.Typ_PA.Name = "Typ_PA";
            this.Code_HsMt_S2_PA.DataPropertyName = "Code_HsMt_S2_PA";
            this.Code_HsMt_S2_PA.HeaderText = "کد حساب";
            this.Code_HsMt_S2_PA.Name = "Code_HsMt_S2_PA";
            this.Type_Tafsir_In_Sayer.DataPropertyName = "Type_Tafsir_In_Sayer";
            this.Type_Tafsir_In_Sayer.HeaderText = "نوع تفصیل";
            this.Type_Tafsir_In_Sayer.Name = "Type_Tafsir_In_Sayer";
            this.Type_Tafsir_In_Sayer.Visible = false;
            this.ID_tbl_Arz.DataPropertyName = "ID_tbl_Arz";
            this.ID_tbl_Arz.HeaderText = "آیدی ارز";
            this.ID_tbl_Arz.Name = "ID_tbl_Arz";
            this.ID_tbl_Arz.Visible = false;
            this.Mbg_Arz.DataPropertyName = "Mbg_Arz";
            this.Mbg_Arz.HeaderText = "نرخ ارز";
            this.Mbg_Arz.Name = "Mbg_Arz";
            this.Date_PA.DataPropertyName = "Date_PA";
            this.Date_PA.HeaderText = "تاریخ";
            this.Date_PA.Name = "Date_PA";
            this.Dt_C_PA.DataPropertyName = "Dt_C_PA";
            this.Dt_C_PA.HeaderText = "تاریخ ایجاد";
            this.Dt_C_PA.Name = "Dt_C_PA";
            this.Tm_C_PA.DataPropertyName = "Tm_C_PA";
            this.Tm_C_PA.HeaderText = "ساعت ایجاد";
            this.Tm_C_PA.Name = "Tm_C_PA";
            this.Desc_PA.DataPropertyName = "Desc_PA";
            this.Desc_PA.HeaderText = "شرح";
            this.Desc_PA.Name = "Desc_PA";
            this.M_Frm_S.DataPropertyName = "M_Frm_S";
            this.M_Frm_S.HeaderText = "برداشت از صندوق";
            this.M_Frm_S.Name = "M_Frm_S";
            this.M_Frm_S_Az.DataPropertyName = "M_Frm_S_Az";
            this.M_Frm_S_Az.HeaderText = "برداشت ارزی از صندوق";
            this.M_Frm_S_Az.Name = "M_Frm_S_Az";
            this.ID_tbl_Sandog.DataPropertyName = "ID_tbl_Sandog";
            this.ID_tbl_Sandog.HeaderText = "آیدی صندوق";
            this.ID_tbl_Sandog.Name = "ID_tbl_Sandog";
            this.ID_tbl_Sandog.Visible = false;
            this.Dat_T_S.DataPropertyName = "Dat_T_S";
            this.Dat_T_S.HeaderText = "تاریخ برداشت از صندوق";
            this.Dat_T_S.Name = "Dat_T_S";
            this.N_R_S.DataPropertyName = "N_R_S";
            this.N_R_S.HeaderText = "شماره رسید صندوق";
            this.N_R_S.Name = "N_R_S";
            this.DC_Frm_S.DataPropertyName = "DC_Frm_S";
            this.DC_Frm_S.HeaderText = "شرح برداشت از صندوق";
            this.DC_Frm_S.Name = "DC_Frm_S";
            this.J_PA_Chek.DataPropertyName = "J_PA_Chek";
            this.J_PA_Chek.HeaderText = "جمع چک ها";
            this.J_PA_Chek.Name = "J_PA_Chek";
            this.J_PA_H.DataPropertyName = "J_PA_H";
            this.J_PA_H.HeaderText = "جمع برداشت از حساب";
            this.J_PA_H.Name = "J_PA_H";
            this.J_PA_H_Az.DataPropertyName = "J_PA_H_Az";
            this.J_PA_H_Az.HeaderText = "جمع ارزی برداشت از حساب";
            this.J_PA_H_Az.Name = "J_PA_H_Az";
            this.J_PA_Sayer.DataPropertyName = "J_PA_Sayer";
            this.J_PA_Sayer.HeaderText = "جمع سایر";
            this.J_PA_Sayer.Name = "J_PA_Sayer";
            this.J_PA_Sayer_Az.DataPropertyName = "J_PA_Sayer_Az";
            this.J_PA_Sayer_Az.HeaderText = "جمع ارزی سایر";
            this.J_PA_Sayer_Az.Name = "J_PA_Sayer_Az";
            this.J_PA.DataPropertyName = "J_PA";
            this.J_PA.HeaderText = "جمع پرداخت";
            this.J_PA.Name = "J_PA";
            this.J_PA_Az.DataPropertyName = "J_PA_Az";
            this.J_PA_Az.HeaderText = "جمع ارزی پرداخت";
            this.J_PA_Az.Name = "J_PA_Az";
            this.Use_AvalD.DataPropertyName = "Use_AvalD";
            this.Use_AvalD.HeaderText = "اول دوره";
            this.Use_AvalD.Name = "Use_AvalD";
            this.C_B_frm.DataPropertyName = "C_B_frm";
            this.C_B_frm.HeaderText = "فرم ثبت کننده";
            this.C_B_frm.Name = "C_B_frm";
            this.C_B_frm.Visible = false;
            this.ID_tbl_S1.DataPropertyName = "ID_tbl_S1";
            this.ID_tbl_S1.HeaderText = "عطف سند";
            this.ID_tbl_S1.Name = "ID_tbl_S1";
            this.Trans_Frm_Old_PA.DataPropertyName = "Trans_Frm_Old_PA";
            this.Trans_Frm_Old_PA.HeaderText = "انتقال از سال قبل";
            this.Trans_Frm_Old_PA.Name = "Trans_Frm_Old_PA";
            this.Trans_Frm_Old_PA.Visible = false;
            this.ID_tbl_SalMaly.DataPropertyName = "ID_tbl_SalMaly";
            this.ID_tbl_SalMaly.HeaderText = "آیدی سال مالی";
            this.ID_tbl_SalMaly.Name = "ID_tbl_SalMaly";
            this.ID_tbl_SalMaly.Visible = false;
            this.ID_tbl_Users.DataPropertyName = "ID_tbl_Users";
            this.ID_tbl_Users.HeaderText = "آیدی کاربر";
            this.ID_tbl_Users.Name = "ID_tbl_Users";
            this.ID_tbl_Users.Visible = false;
            this.Dt_Up.DataPropertyName = "Dt_Up";
            this.Dt_Up.HeaderText = "تاریخ ویرایش";
            this.Dt_Up.Name = "Dt_Up";
            this.Dt_Up.Visible = false;
            this.Tm_Up.DataPropertyName = "Tm_Up";
            this.Tm_Up.HeaderText = "ساعت ویرایش";
            this.Tm_Up.Name = "Tm_Up";
            this.Tm_Up.Visible = false;
            this.ID_tbl_Users_Up.DataPropertyName = "ID_tbl_Users_Up";
            this.ID_tbl_Users_Up.HeaderText = "آیدی کاربر ویرایش";
            this.ID_tbl_Users_Up.Name = "ID_tbl_Users_Up";
            this.ID_tbl_Users_Up.Visible = false;
            this.dg.Location = new System.Drawing.Point(0, 44);
            this.dg.Name = "dg";
            this.dg.Size = new System.Drawing.Size(800, 406);
            this.dg.TabIndex = 1;
            this.dg.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellDoubleClick);
            // 
            // frmList_Pardakht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmList_Pardakht";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست رسید های پرداخت";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Pardakht_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Pardakht_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Pardakht_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_HsMt_S2_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Tafsir_In_Sayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_C_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_C_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Desc_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_Frm_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_Frm_S_Az;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sandog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dat_T_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_R_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn DC_Frm_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_PA_Chek;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_PA_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_PA_H_Az;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_PA_Sayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_PA_Sayer_Az;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_PA_Az;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Use_AvalD;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_B_frm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Trans_Frm_Old_PA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SalMaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users_Up;
    }
}
