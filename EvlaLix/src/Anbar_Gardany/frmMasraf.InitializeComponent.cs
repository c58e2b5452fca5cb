/*
 * Lays out the consumption slip form. The top holds the header boxes and a one-row expense-account
 * grid, dg1. The middle holds the item grid, dg, with hidden id columns, and the bottom holds the
 * total boxes and the save button. It wires Load, dg.CellEndEdit, dg1.CellDoubleClick and the save
 * click. The column Names are the keys that the Methods part uses to index both grids.
 */
namespace EvlaLix.Anbar_Gardany
{
    partial class frmMasraf
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.LState = new System.Windows.Forms.Label();
            this.dg = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dg1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtDc_Masraf = new DorlaRex.Cyvivan_TexBoxs();
            this.txtDt_Masraf = new System.Windows.Forms.MaskedTextBox();
            this.txtN_Masraf = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTedad_Asli = new DorlaRex.Cyvivan_TexBoxs();
            this.txtTedad_Farei = new DorlaRex.Cyvivan_TexBoxs();
            this.btnSave = new System.Windows.Forms.Button();
            this.clmRadif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Code_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Vahede_Name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Name_Anbar = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.V_Asl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.V_Fare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tedad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mablagh_Bah_Radif = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tblVahede_Kala = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Anbar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Aglm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mogayese_Shode_Ast = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Moen_Masraf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cd_Tafsl_Masraf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_tbl_Hesab_Masraf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_Hesab_Masraf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Tafsl_Masraf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nam_Moen_Masraf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblN_Masraf = new System.Windows.Forms.Label();
            this.lblDt_Masraf = new System.Windows.Forms.Label();
            this.lblDc_Masraf = new System.Windows.Forms.Label();
            this.lblHesab_Masraf = new System.Windows.Forms.Label();
            this.lblTedad_Asli = new System.Windows.Forms.Label();
            this.lblTedad_Farei = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).BeginInit();
            this.SuspendLayout();
            // LState
            this.LState.Location = new System.Drawing.Point(12, 514);
            this.LState.Name = "LState";
            this.LState.Size = new System.Drawing.Size(474, 20);
            // dg
            this.dg.AllowUserToAddRows = false;
            this.dg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmRadif,
            this.Code_Kala,
            this.Name_Kala,
            this.Vahede_Name,
            this.Name_Anbar,
            this.V_Asl,
            this.V_Fare,
            this.Tedad,
            this.Fi,
            this.Mablagh_Bah_Radif,
            this.ID_tbl_Kala,
            this.ID_tblVahede_Kala,
            this.ID_tbl_Anbar,
            this.ID_tbl_F_Aglm,
            this.Mogayese_Shode_Ast});
            this.dg.Location = new System.Drawing.Point(12, 140);
            this.dg.Name = "dg";
            this.dg.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg.Size = new System.Drawing.Size(960, 330);
            this.dg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_CellEndEdit);
            // dg1
            this.dg1.AllowUserToAddRows = false;
            this.dg1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cd_Moen_Masraf,
            this.Nam_Moen_Masraf,
            this.Cd_Tafsl_Masraf,
            this.Nam_Tafsl_Masraf,
            this.Name_tbl_Hesab_Masraf,
            this.ID_tbl_Hesab_Masraf});
            this.dg1.Location = new System.Drawing.Point(12, 72);
            this.dg1.Name = "dg1";
            this.dg1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.dg1.Size = new System.Drawing.Size(823, 60);
            this.dg1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg1_CellDoubleClick);
            // txtDc_Masraf
            this.txtDc_Masraf.Location = new System.Drawing.Point(12, 42);
            this.txtDc_Masraf.Name = "txtDc_Masraf";
            this.txtDc_Masraf.Size = new System.Drawing.Size(823, 22);
            // txtDt_Masraf
            this.txtDt_Masraf.Location = new System.Drawing.Point(325, 12);
            this.txtDt_Masraf.Name = "txtDt_Masraf";
            this.txtDt_Masraf.Mask = "####/##/##";
            this.txtDt_Masraf.Size = new System.Drawing.Size(190, 22);
            // txtN_Masraf
            this.txtN_Masraf.Location = new System.Drawing.Point(645, 12);
            this.txtN_Masraf.Name = "txtN_Masraf";
            this.txtN_Masraf.Size = new System.Drawing.Size(190, 22);
            // txtTedad_Asli
            this.txtTedad_Asli.Location = new System.Drawing.Point(325, 477);
            this.txtTedad_Asli.Name = "txtTedad_Asli";
            this.txtTedad_Asli.Size = new System.Drawing.Size(190, 22);
            // txtTedad_Farei
            this.txtTedad_Farei.Location = new System.Drawing.Point(12, 477);
            this.txtTedad_Farei.Name = "txtTedad_Farei";
            this.txtTedad_Farei.Size = new System.Drawing.Size(180, 22);
            // btnSave
            this.btnSave.Location = new System.Drawing.Point(822, 508);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 30);
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // lblN_Masraf
            this.lblN_Masraf.AutoSize = true;
            this.lblN_Masraf.Location = new System.Drawing.Point(838, 16);
            this.lblN_Masraf.Name = "lblN_Masraf";
            this.lblN_Masraf.Text = "شماره برگه مصرف :";
            // lblDt_Masraf
            this.lblDt_Masraf.AutoSize = true;
            this.lblDt_Masraf.Location = new System.Drawing.Point(518, 16);
            this.lblDt_Masraf.Name = "lblDt_Masraf";
            this.lblDt_Masraf.Text = "تاریخ :";
            // lblDc_Masraf
            this.lblDc_Masraf.AutoSize = true;
            this.lblDc_Masraf.Location = new System.Drawing.Point(838, 46);
            this.lblDc_Masraf.Name = "lblDc_Masraf";
            this.lblDc_Masraf.Text = "شرح :";
            // lblHesab_Masraf
            this.lblHesab_Masraf.AutoSize = true;
            this.lblHesab_Masraf.Location = new System.Drawing.Point(838, 76);
            this.lblHesab_Masraf.Name = "lblHesab_Masraf";
            this.lblHesab_Masraf.Text = "حساب مصرف :";
            // lblTedad_Asli
            this.lblTedad_Asli.AutoSize = true;
            this.lblTedad_Asli.Location = new System.Drawing.Point(518, 481);
            this.lblTedad_Asli.Name = "lblTedad_Asli";
            this.lblTedad_Asli.Text = "جمع واحد اصلی :";
            // lblTedad_Farei
            this.lblTedad_Farei.AutoSize = true;
            this.lblTedad_Farei.Location = new System.Drawing.Point(195, 481);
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
            // Name_Anbar
            this.Name_Anbar.DataPropertyName = "Name_Anbar";
            this.Name_Anbar.HeaderText = "انبار";
            this.Name_Anbar.Name = "Name_Anbar";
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
            // Fi
            this.Fi.DataPropertyName = "Fi";
            this.Fi.HeaderText = "فی";
            this.Fi.Name = "Fi";
            // Mablagh_Bah_Radif
            this.Mablagh_Bah_Radif.DataPropertyName = "Mablagh_Bah_Radif";
            this.Mablagh_Bah_Radif.HeaderText = "مبلغ بهای تمام شده ردیف";
            this.Mablagh_Bah_Radif.Name = "Mablagh_Bah_Radif";
            this.Mablagh_Bah_Radif.Width = 160;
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
            // ID_tbl_Anbar
            this.ID_tbl_Anbar.DataPropertyName = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.HeaderText = "کد جدول انبار";
            this.ID_tbl_Anbar.Name = "ID_tbl_Anbar";
            this.ID_tbl_Anbar.Visible = false;
            // ID_tbl_F_Aglm
            this.ID_tbl_F_Aglm.DataPropertyName = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.HeaderText = "کد جدول اقلام";
            this.ID_tbl_F_Aglm.Name = "ID_tbl_F_Aglm";
            this.ID_tbl_F_Aglm.Visible = false;
            // Mogayese_Shode_Ast
            this.Mogayese_Shode_Ast.DataPropertyName = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.HeaderText = "فیلد در هنگام ثبت سند جهت بررسی انبارهای یکسان کالا ها کاربرد دارد";
            this.Mogayese_Shode_Ast.Name = "Mogayese_Shode_Ast";
            this.Mogayese_Shode_Ast.Visible = false;
            // Cd_Moen_Masraf
            this.Cd_Moen_Masraf.DataPropertyName = "Cd_Moen_Masraf";
            this.Cd_Moen_Masraf.HeaderText = "کد معین مصرف";
            this.Cd_Moen_Masraf.Name = "Cd_Moen_Masraf";
            // Cd_Tafsl_Masraf
            this.Cd_Tafsl_Masraf.DataPropertyName = "Cd_Tafsl_Masraf";
            this.Cd_Tafsl_Masraf.HeaderText = "کد تفصیل مصرف";
            this.Cd_Tafsl_Masraf.Name = "Cd_Tafsl_Masraf";
            // Name_tbl_Hesab_Masraf
            this.Name_tbl_Hesab_Masraf.DataPropertyName = "Name_tbl_Hesab_Masraf";
            this.Name_tbl_Hesab_Masraf.HeaderText = "جدول حساب مصرف";
            this.Name_tbl_Hesab_Masraf.Name = "Name_tbl_Hesab_Masraf";
            this.Name_tbl_Hesab_Masraf.Visible = false;
            // ID_tbl_Hesab_Masraf
            this.ID_tbl_Hesab_Masraf.DataPropertyName = "ID_tbl_Hesab_Masraf";
            this.ID_tbl_Hesab_Masraf.HeaderText = "آیدی حساب مصرف";
            this.ID_tbl_Hesab_Masraf.Name = "ID_tbl_Hesab_Masraf";
            this.ID_tbl_Hesab_Masraf.Visible = false;
            // Nam_Tafsl_Masraf
            this.Nam_Tafsl_Masraf.DataPropertyName = "Nam_Tafsl_Masraf";
            this.Nam_Tafsl_Masraf.HeaderText = "نام تفصیل مصرف";
            this.Nam_Tafsl_Masraf.Name = "Nam_Tafsl_Masraf";
            // Nam_Moen_Masraf
            this.Nam_Moen_Masraf.DataPropertyName = "Nam_Moen_Masraf";
            this.Nam_Moen_Masraf.HeaderText = "نام معین مصرف";
            this.Nam_Moen_Masraf.Name = "Nam_Moen_Masraf";
            // frmMasraf
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 550);
            this.Controls.Add(this.LState);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.dg1);
            this.Controls.Add(this.txtDc_Masraf);
            this.Controls.Add(this.txtDt_Masraf);
            this.Controls.Add(this.txtN_Masraf);
            this.Controls.Add(this.txtTedad_Asli);
            this.Controls.Add(this.txtTedad_Farei);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblN_Masraf);
            this.Controls.Add(this.lblDt_Masraf);
            this.Controls.Add(this.lblDc_Masraf);
            this.Controls.Add(this.lblHesab_Masraf);
            this.Controls.Add(this.lblTedad_Asli);
            this.Controls.Add(this.lblTedad_Farei);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "frmMasraf";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "برگه مصرف";
            this.Load += new System.EventHandler(this.frmMasraf_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dg1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        /// <summary>
        /// Its Click runs btnSave_Click.
        /// </summary>
        private System.Windows.Forms.Button btnSave;

        private System.Windows.Forms.DataGridViewTextBoxColumn clmRadif;
        private System.Windows.Forms.DataGridViewTextBoxColumn Code_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_Kala;
        /// <summary>
        /// Load_Dt_Rasid fills only the id behind this unit column, ID_tblVahede_Kala, and never
        /// this combo cell itself.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn Vahede_Name;
        private System.Windows.Forms.DataGridViewComboBoxColumn Name_Anbar;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Asl;
        private System.Windows.Forms.DataGridViewTextBoxColumn V_Fare;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tedad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fi;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mablagh_Bah_Radif;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tblVahede_Kala;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Anbar;
        /// <summary>
        /// Empty for rows not yet saved; Chek_Mojodi_Kala_IS_Exist_In_Selected_Anaber reads empty
        /// as 0, meaning no stored quantity.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_F_Aglm;
        /// <summary>
        /// Load_Dt_Rasid sets "False" here for every loaded row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Mogayese_Shode_Ast;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Moen_Masraf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cd_Tafsl_Masraf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name_tbl_Hesab_Masraf;
        /// <summary>
        /// frmMasraf_Load sets "0" here for a new slip.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID_tbl_Hesab_Masraf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Tafsl_Masraf;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nam_Moen_Masraf;
    }
}
