namespace EvlaLix.Amaliyat_Maly
{
    partial class frmList_Daryaft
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
            this.ID_tbl_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Typ_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_HsMt_S2_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type_Tafsir_In_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mbg_Arz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dt_C_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tm_C_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dc_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_to_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.M_to_S_Az = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Sandog = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dat_To_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.N_R_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DC_To_S = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_DA_Ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_DA_K = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_DA_H = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_DA_H_Az = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_DA_Sayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_DA_Sayer_Az = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_DA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_DA_Az = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Use_AvalD = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.C_B_frm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_S1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Trans_Frm_Old_DA = new System.Windows.Forms.DataGridViewCheckBoxColumn();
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
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ID_tbl_DA, this.ID_tbl_TarafHesab, this.Typ_DA, this.Code_HsMt_S2_DA, this.Type_Tafsir_In_Sayer, this.ID_tbl_Arz, this.Mbg_Arz, this.Dt_DA, this.Dt_C_DA, this.Tm_C_DA, this.Dc_DA, this.M_to_S, this.M_to_S_Az, this.ID_tbl_Sandog, this.Dat_To_S, this.N_R_S, this.DC_To_S, this.J_DA_Ch, this.J_DA_K, this.J_DA_H, this.J_DA_H_Az, this.J_DA_Sayer, this.J_DA_Sayer_Az, this.J_DA, this.J_DA_Az, this.Use_AvalD, this.C_B_frm, this.ID_tbl_S1, this.Trans_Frm_Old_DA, this.ID_tbl_SalMaly, this.ID_tbl_Users, this.Dt_Up, this.Tm_Up, this.ID_tbl_Users_Up });
            this.ID_tbl_DA.DataPropertyName = "ID_tbl_DA";
            this.ID_tbl_DA.HeaderText = "شماره دریافت";
            this.ID_tbl_DA.Name = "ID_tbl_DA";
            this.ID_tbl_TarafHesab.DataPropertyName = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.HeaderText = "آیدی طرفحساب";
            this.ID_tbl_TarafHesab.Name = "ID_tbl_TarafHesab";
            this.ID_tbl_TarafHesab.Visible = false;
            this.Typ_DA.DataPropertyName = "Typ_DA";
            this.Typ_DA.HeaderText = "نوع دریافت";
            this.Typ_DA.Name = "Typ_DA";
            this.Code_HsMt_S2_DA.DataPropertyName = "Code_HsMt_S2_DA";
            this.Code_HsMt_S2_DA.HeaderText = "کد حساب";
            this.Code_HsMt_S2_DA.Name = "Code_HsMt_S2_DA";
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
            this.Dt_DA.DataPropertyName = "Dt_DA";
            this.Dt_DA.HeaderText = "تاریخ";
            this.Dt_DA.Name = "Dt_DA";
            this.Dt_C_DA.DataPropertyName = "Dt_C_DA";
            this.Dt_C_DA.HeaderText = "تاریخ ایجاد";
            this.Dt_C_DA.Name = "Dt_C_DA";
            this.Tm_C_DA.DataPropertyName = "Tm_C_DA";
            this.Tm_C_DA.HeaderText = "ساعت ایجاد";
            this.Tm_C_DA.Name = "Tm_C_DA";
            this.Dc_DA.DataPropertyName = "Dc_DA";
            this.Dc_DA.HeaderText = "شرح";
            this.Dc_DA.Name = "Dc_DA";
            this.M_to_S.DataPropertyName = "M_to_S";
            this.M_to_S.HeaderText = "واریز به صندوق";
            this.M_to_S.Name = "M_to_S";
            this.M_to_S_Az.DataPropertyName = "M_to_S_Az";
            this.M_to_S_Az.HeaderText = "واریز ارزی به صندوق";
            this.M_to_S_Az.Name = "M_to_S_Az";
            this.ID_tbl_Sandog.DataPropertyName = "ID_tbl_Sandog";
            this.ID_tbl_Sandog.HeaderText = "آیدی صندوق";
            this.ID_tbl_Sandog.Name = "ID_tbl_Sandog";
            this.ID_tbl_Sandog.Visible = false;
            this.Dat_To_S.DataPropertyName = "Dat_To_S";
            this.Dat_To_S.HeaderText = "تاریخ واریز به صندوق";
            this.Dat_To_S.Name = "Dat_To_S";
            this.N_R_S.DataPropertyName = "N_R_S";
            this.N_R_S.HeaderText = "شماره رسید صندوق";
            this.N_R_S.Name = "N_R_S";
            this.DC_To_S.DataPropertyName = "DC_To_S";
            this.DC_To_S.HeaderText = "شرح واریز به صندوق";
            this.DC_To_S.Name = "DC_To_S";
            this.J_DA_Ch.DataPropertyName = "J_DA_Ch";
            this.J_DA_Ch.HeaderText = "جمع چک ها";
            this.J_DA_Ch.Name = "J_DA_Ch";
            this.J_DA_K.DataPropertyName = "J_DA_K";
            this.J_DA_K.HeaderText = "جمع کارتخوان";
            this.J_DA_K.Name = "J_DA_K";
            this.J_DA_H.DataPropertyName = "J_DA_H";
            this.J_DA_H.HeaderText = "جمع واریز به حساب";
            this.J_DA_H.Name = "J_DA_H";
            this.J_DA_H_Az.DataPropertyName = "J_DA_H_Az";
            this.J_DA_H_Az.HeaderText = "جمع ارزی واریز به حساب";
            this.J_DA_H_Az.Name = "J_DA_H_Az";
            this.J_DA_Sayer.DataPropertyName = "J_DA_Sayer";
            this.J_DA_Sayer.HeaderText = "جمع سایر";
            this.J_DA_Sayer.Name = "J_DA_Sayer";
            this.J_DA_Sayer_Az.DataPropertyName = "J_DA_Sayer_Az";
            this.J_DA_Sayer_Az.HeaderText = "جمع ارزی سایر";
            this.J_DA_Sayer_Az.Name = "J_DA_Sayer_Az";
            this.J_DA.DataPropertyName = "J_DA";
            this.J_DA.HeaderText = "جمع دریافت";
            this.J_DA.Name = "J_DA";
            this.J_DA_Az.DataPropertyName = "J_DA_Az";
            this.J_DA_Az.HeaderText = "جمع ارزی دریافت";
            this.J_DA_Az.Name = "J_DA_Az";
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
            this.Trans_Frm_Old_DA.DataPropertyName = "Trans_Frm_Old_DA";
            this.Trans_Frm_Old_DA.HeaderText = "انتقال از سال قبل";
            this.Trans_Frm_Old_DA.Name = "Trans_Frm_Old_DA";
            this.Trans_Frm_Old_DA.Visible = false;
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
            // frmList_Daryaft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmList_Daryaft";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "لیست رسید های دریافت";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmList_Daryaft_FormClosed);
            this.Load += new System.EventHandler(this.frmList_Daryaft_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmList_Daryaft_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnRefresh;
        private DevComponents.DotNetBar.Controls.DataGridViewX dg;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_TarafHesab;
        private System.Windows.Forms.DataGridViewTextBoxColumn Typ_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_HsMt_S2_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type_Tafsir_In_Sayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mbg_Arz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_C_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_C_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dc_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_to_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn M_to_S_Az;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Sandog;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dat_To_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn N_R_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn DC_To_S;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_DA_Ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_DA_K;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_DA_H;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_DA_H_Az;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_DA_Sayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_DA_Sayer_Az;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn J_DA_Az;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Use_AvalD;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_B_frm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_S1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Trans_Frm_Old_DA;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_SalMaly;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dt_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tm_Up;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Users_Up;
    }
}
