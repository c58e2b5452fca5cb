/*
 * Builds the invoice selection form's controls, grid columns and event wiring.
 */
namespace EvlaLix.Search_Select
{
    partial class frmSearch_For_Gest
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTarafHesab = new System.Windows.Forms.Label();
            this.lblMablagh = new System.Windows.Forms.Label();
            this.lblBagimande = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnBlank = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.txtBagimande = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.DG = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtMablagh = new System.Windows.Forms.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.N_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.J_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BAG_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Name_TarafHesab = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID_tbl_F_Kh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTarafHesab = new System.Windows.Forms.TextBox();
            this.rdoFactor_ErsalShode_BeTolid = new System.Windows.Forms.RadioButton();
            this.rdoFactor_ErsalNaShode_BeTolid = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Name = "btnBack";
            this.btnBack.Location = new System.Drawing.Point(144, 5);
            this.btnBack.Text = "بازگشت (Esc)";
            this.btnBack.Size = new System.Drawing.Size(100, 26);
            this.btnBack.TabIndex = 0;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnBack.MouseHover += new System.EventHandler(this.btnBack_MouseHover);
            // 
            // btnBlank
            // 
            this.btnBlank.Name = "btnBlank";
            this.btnBlank.Location = new System.Drawing.Point(250, 5);
            this.btnBlank.Text = "انتخاب خالی (Ctrl+B)";
            this.btnBlank.Size = new System.Drawing.Size(130, 26);
            this.btnBlank.TabIndex = 1;
            this.btnBlank.Click += new System.EventHandler(this.btnBlank_Click);
            this.btnBlank.MouseHover += new System.EventHandler(this.btnBlank_MouseHover);
            // 
            // btnNew
            // 
            this.btnNew.Name = "btnNew";
            this.btnNew.Location = new System.Drawing.Point(492, 5);
            this.btnNew.Text = "جدید (F5)";
            this.btnNew.Size = new System.Drawing.Size(100, 26);
            this.btnNew.TabIndex = 2;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNew.MouseHover += new System.EventHandler(this.btnNew_MouseHover);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Location = new System.Drawing.Point(598, 5);
            this.btnSave.Text = "انتخاب (F2)";
            this.btnSave.Size = new System.Drawing.Size(100, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseHover += new System.EventHandler(this.btnSave_MouseHover);
            // 
            // txtDate
            // 
            this.txtDate.Name = "txtDate";
            this.txtDate.Location = new System.Drawing.Point(380, 8);
            this.txtDate.Size = new System.Drawing.Size(110, 22);
            this.txtDate.TabIndex = 4;
            this.txtDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDate_KeyDown);
            this.txtDate.TextChanged += new System.EventHandler(this.txtDate_TextChanged);
            // 
            // txtBagimande
            // 
            this.txtBagimande.Name = "txtBagimande";
            this.txtBagimande.Location = new System.Drawing.Point(380, 36);
            this.txtBagimande.Size = new System.Drawing.Size(110, 22);
            this.txtBagimande.TabIndex = 5;
            this.txtBagimande.TextChanged += new System.EventHandler(this.txtBagimande_TextChanged);
            this.txtBagimande.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBagimande_KeyDown);
            // 
            // button8
            // 
            this.button8.Name = "button8";
            this.button8.Location = new System.Drawing.Point(8, 5);
            this.button8.Text = "جستجو";
            this.button8.Visible = false;
            this.button8.Size = new System.Drawing.Size(24, 26);
            this.button8.TabIndex = 6;
            // 
            // toolTip1
            // 
            // 
            // DG
            // 
            this.DG.Name = "DG";
            this.DG.Location = new System.Drawing.Point(8, 66);
            this.DG.Size = new System.Drawing.Size(704, 300);
            this.DG.TabIndex = 7;
            this.DG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.N_F_Kh,
                this.J_F_Kh,
                this.BAG_F_Kh,
                this.Name_TarafHesab,
                this.Date_F_Kh,
                this.ID_tbl_F_Kh});
            this.DG.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DG_CellDoubleClick);
            this.DG.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DG_CellFormatting);
            this.DG.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DG_KeyDown);
            // 
            // txtNumber
            // 
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Location = new System.Drawing.Point(560, 8);
            this.txtNumber.Size = new System.Drawing.Size(100, 22);
            this.txtNumber.TabIndex = 8;
            this.txtNumber.TextChanged += new System.EventHandler(this.txtNumber_TextChanged);
            this.txtNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNumber_KeyDown);
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Location = new System.Drawing.Point(8, 372);
            this.panel3.Size = new System.Drawing.Size(704, 36);
            this.panel3.TabIndex = 9;
            // 
            // txtMablagh
            // 
            this.txtMablagh.Name = "txtMablagh";
            this.txtMablagh.Location = new System.Drawing.Point(560, 36);
            this.txtMablagh.Size = new System.Drawing.Size(100, 22);
            this.txtMablagh.TabIndex = 10;
            this.txtMablagh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMablagh_KeyDown);
            this.txtMablagh.TextChanged += new System.EventHandler(this.txtMablagh_TextChanged);
            // 
            // btnEdit
            // 
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Location = new System.Drawing.Point(386, 5);
            this.btnEdit.Text = "ویرایش (F4)";
            this.btnEdit.Size = new System.Drawing.Size(100, 26);
            this.btnEdit.TabIndex = 11;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.MouseHover += new System.EventHandler(this.btnEdit_MouseHover);
            // 
            // N_F_Kh
            // 
            this.N_F_Kh.Name = "N_F_Kh";
            this.N_F_Kh.HeaderText = "شماره فاکتور";
            this.N_F_Kh.DataPropertyName = "N_F_Kh";
            // 
            // J_F_Kh
            // 
            this.J_F_Kh.Name = "J_F_Kh";
            this.J_F_Kh.HeaderText = "مبلغ فاکتور";
            this.J_F_Kh.DataPropertyName = "J_F_Kh";
            // 
            // BAG_F_Kh
            // 
            this.BAG_F_Kh.Name = "BAG_F_Kh";
            this.BAG_F_Kh.HeaderText = "باقیمانده";
            this.BAG_F_Kh.DataPropertyName = "BAG_F_Kh";
            // 
            // Name_TarafHesab
            // 
            this.Name_TarafHesab.Name = "Name_TarafHesab";
            this.Name_TarafHesab.HeaderText = "طرف حساب";
            this.Name_TarafHesab.DataPropertyName = "Name_TarafHesab";
            // 
            // Date_F_Kh
            // 
            this.Date_F_Kh.Name = "Date_F_Kh";
            this.Date_F_Kh.HeaderText = "تاریخ";
            this.Date_F_Kh.DataPropertyName = "Date_F_Kh";
            // 
            // ID_tbl_F_Kh
            // 
            this.ID_tbl_F_Kh.Name = "ID_tbl_F_Kh";
            this.ID_tbl_F_Kh.HeaderText = "آیدی فاکتور";
            this.ID_tbl_F_Kh.Visible = false;
            this.ID_tbl_F_Kh.DataPropertyName = "ID_tbl_F_Kh";
            // 
            // txtTarafHesab
            // 
            this.txtTarafHesab.Name = "txtTarafHesab";
            this.txtTarafHesab.Location = new System.Drawing.Point(130, 8);
            this.txtTarafHesab.Size = new System.Drawing.Size(170, 22);
            this.txtTarafHesab.TabIndex = 12;
            this.txtTarafHesab.TextChanged += new System.EventHandler(this.txtTarafHesab_TextChanged);
            this.txtTarafHesab.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTarafHesab_KeyDown);
            // 
            // rdoFactor_ErsalShode_BeTolid
            // 
            this.rdoFactor_ErsalShode_BeTolid.Name = "rdoFactor_ErsalShode_BeTolid";
            this.rdoFactor_ErsalShode_BeTolid.Location = new System.Drawing.Point(190, 36);
            this.rdoFactor_ErsalShode_BeTolid.Text = "فاکتورهای ارسال شده به تولید";
            this.rdoFactor_ErsalShode_BeTolid.Size = new System.Drawing.Size(180, 22);
            this.rdoFactor_ErsalShode_BeTolid.TabIndex = 13;
            this.rdoFactor_ErsalShode_BeTolid.CheckedChanged += new System.EventHandler(this.rdoFactor_ErsalShode_BeTolid_CheckedChanged);
            // 
            // rdoFactor_ErsalNaShode_BeTolid
            // 
            this.rdoFactor_ErsalNaShode_BeTolid.Name = "rdoFactor_ErsalNaShode_BeTolid";
            this.rdoFactor_ErsalNaShode_BeTolid.Location = new System.Drawing.Point(8, 36);
            this.rdoFactor_ErsalNaShode_BeTolid.Text = "فاکتورهای ارسال نشده به تولید";
            this.rdoFactor_ErsalNaShode_BeTolid.Size = new System.Drawing.Size(180, 22);
            this.rdoFactor_ErsalNaShode_BeTolid.TabIndex = 14;
            this.rdoFactor_ErsalNaShode_BeTolid.CheckedChanged += new System.EventHandler(this.rdoFactor_ErsalNaShode_BeTolid_CheckedChanged);
            // 
            // frmSearch_For_Gest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(720, 416);
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(666, 11);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Text = "شماره :";
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(496, 11);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "تاریخ :";
            this.lblTarafHesab.AutoSize = true;
            this.lblTarafHesab.Location = new System.Drawing.Point(306, 11);
            this.lblTarafHesab.Name = "lblTarafHesab";
            this.lblTarafHesab.Text = "طرف حساب :";
            this.lblMablagh.AutoSize = true;
            this.lblMablagh.Location = new System.Drawing.Point(666, 39);
            this.lblMablagh.Name = "lblMablagh";
            this.lblMablagh.Text = "مبلغ :";
            this.lblBagimande.AutoSize = true;
            this.lblBagimande.Location = new System.Drawing.Point(496, 39);
            this.lblBagimande.Name = "lblBagimande";
            this.lblBagimande.Text = "باقیمانده :";
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.btnNew);
            this.panel3.Controls.Add(this.btnEdit);
            this.panel3.Controls.Add(this.btnBlank);
            this.panel3.Controls.Add(this.btnBack);
            this.panel3.Controls.Add(this.button8);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblTarafHesab);
            this.Controls.Add(this.lblMablagh);
            this.Controls.Add(this.lblBagimande);
            this.Controls.Add(this.txtDate);
            this.Controls.Add(this.txtBagimande);
            this.Controls.Add(this.DG);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.txtMablagh);
            this.Controls.Add(this.txtTarafHesab);
            this.Controls.Add(this.rdoFactor_ErsalShode_BeTolid);
            this.Controls.Add(this.rdoFactor_ErsalNaShode_BeTolid);
            this.KeyPreview = true;
            this.Name = "frmSearch_For_Gest";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "انتخاب فاکتور";
            this.Load += new System.EventHandler(this.frmSearch_For_Gest_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearch_For_Gest_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSearch_For_Gest_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
