/*
 * Deletes an outsourcing receipt together with its accounting voucher, and also handles printing,
 * shortcut keys and closing for that form. Before deleting anything, the delete runs a chain of
 * checks, and each failed check shows a warning and returns. It then removes attachments, tbl_F
 * rows, the receipt, the voucher's attachments, rows and header, and writes a log entry. Every one
 * of these steps throws on failure, so the shared DataAccessLayer.objTrans is either committed
 * once or rolled back in the catch. The string flags Save_Final_Factor and
 * Close_This_Page_Without_Update carry the save state into FormClosing. ID_tbl_DS_Tld1 and
 * Variable_ID_tbl_S1 identify the loaded receipt and its voucher.
 */
namespace EvlaLix.Tolid
{
    partial class frmDaryaft_BronSepari : System.Windows.Forms.Form
    {
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // ID_tbl_DS_Tld1 is 0 when no receipt is loaded, and then the click does nothing
                // except close con1 in the finally.
                if (ID_tbl_DS_Tld1 > 0)
                {
                    // A voucher of type Ekhtetamye in the current fiscal year blocks the delete,
                    // as does a Bastan_HesabHaye_Sod_Zyany voucher in the next check.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmList_Anbar_Gardany");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK,
                            System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0,
                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmList_Anbar_Gardany");
                    if (dtSearch.Rows.Count > 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است"
                            , "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                        return;
                    }

                    System.Windows.Forms.DialogResult dlg = FarsiMessageBox.MsgBox.ShowMessage(0,
                        "دریافت برون سپاری مورد نظر حذف می شود آیا مطمئن هستید", "پرســـش",
                        "خیر", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button2, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // The delete goes ahead only when the custom message box returns
                    // DialogResult.No; any other result leaves everything unchanged.
                    if (dlg == System.Windows.Forms.DialogResult.No)
                    {
                        // This re-reads the receipt by ID because another form may have deleted it
                        // since this form loaded it.
                        dtSearch = s1_class.select("select ID_tbl_DS_Tld from tbl_DS_Tld where ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1 + "");
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت برون سپاری توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning
                                , System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // This joins the voucher header with its rows, both filtered to the
                        // current fiscal year. Vazyat_S1 is read from the first row, since every
                        // row carries the same header.
                        dtSearch = s1_class.select("select Vazyat_S1,Created_By_Tb_N_S2 from tbl_S1 " +
                               "inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1 " +
                               "where tbl_S1.ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND tbl_S1.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " AND tbl_S2.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + "");
                        if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".سند دریافت برون سپاری انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                            return;
                        }
                        // Every voucher row must have been created from tbl_DS_Tld. A single row
                        // from another source, for example one added by hand, blocks the delete.
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            if (dtSearch.Rows[i]["Created_By_Tb_N_S2"].ToString() != "tbl_DS_Tld")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند دریافت برون سپاری وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        // The newest tbl_ReC_Bah row of this fiscal year (highest ID) gives the
                        // End_Date. The delete is blocked when Check_Date_IS_LowerEqual_Or_No
                        // returns false for the current grid row's Dt_DS_Tld against it.
                        dtSearch = s1_class.select("select End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dg["Dt_DS_Tld", dg.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["End_Date"].ToString()) == false)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت برون سپاری قبل از محاسبه بهای تمام شده می باشد، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        // This check uses the newest tbl_Anb_G row that has ID_tbl_S1_Kasr or
                        // ID_tbl_S1_Ezafi set, with no fiscal-year filter, and compares it against
                        // the same grid date.
                        dtSearch = s1_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(dg["Dt_DS_Tld", dg.CurrentRow.Index].Value.ToString(), dtSearch.Rows[0]["Dt"].ToString()) == false)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت برون سپاری قبل از آخرین انبار گردانی می باشد، امکان حذف وجود ندارد", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                        // The stored rdo1 and rdo2 values of the loaded receipt pick which stock
                        // checks run; both run if both are true, and each may stop the delete.
                        if (System.Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()))
                        {
                            if (Chek_Mojodi_Kala_When_Delete() == false) return;
                        }
                        if (System.Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo2"].ToString()))
                        {
                            if (Chek_Mojodi_Product_When_Delete() == false) return;
                        }

                        // From here on, each delete step returns false on failure and is turned
                        // into an exception, so the catch rolls back everything already done.
                        files_F_class._ID_tbl_F = ID_tbl_DS_Tld1;
                        files_F_class._Type_tbl_F = "tbl_DS_Tld";
                        if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new System.Exception();

                        Aglam_Factor_class._ID_tbl_F = ID_tbl_DS_Tld1;
                        Aglam_Factor_class._Type_tbl_F = "tbl_DS_Tld";
                        if (Aglam_Factor_class.Delete_BY_ID_And_Type_tbl_Factor_Taransaction() == false) throw new System.Exception();

                        BronSepari_class._ID_tbl_DS_Tld = ID_tbl_DS_Tld1;
                        if (BronSepari_class.Delete_Taransaction() == false) throw new System.Exception();

                        files_S1_class._ID_tbl = Variable_ID_tbl_S1;
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (files_S1_class.delete_By_ID_Typ_tbl_Taransaction() == false) throw new System.Exception();

                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        // Voucher rows are deleted by their ID_tbl_S1 before the voucher header
                        // itself.
                        if (s2_class.Delete_By_ID_tbl_S1_Taransaction() == false) throw new System.Exception();

                        s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        if (s1_class.Delete_Taransaction() == false) throw new System.Exception();

                        // The log text is built from the form fields before they are cleared
                        // below. It names the user who created the receipt (from dtOld_DS_Tolid)
                        // and the current user who deletes it.
                        log_class._Log_Description = "";
                        log_class._Log_Description += "*حذف دریافت برون سپاری*" + System.Environment.NewLine;
                        log_class._Log_Description += "نام طرفحساب : " + cmbName_TarafHesab.Text.Trim() + System.Environment.NewLine;
                        log_class._Log_Description += "شماره : " + txtNumber_DS_Tld.Text + System.Environment.NewLine;
                        log_class._Log_Description += "تاریخ : " + txtDt_DS_Tld.Text + System.Environment.NewLine;
                        log_class._Log_Description += "شماره ارسال برون سپاری : " + cmbtbl_BS_Tld.Text + System.Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم ایجاد کننده : " + dtOld_DS_Tolid.Rows[0]["Username"].ToString() + System.Environment.NewLine;
                        log_class._Log_Description += "کاربر سیستم حذف کننده : " + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                        log_class._Form_Name = "دریافت برون سپاری";
                        if (log_class.insert1() == false) throw new System.Exception();

                        // Committing and then nulling objTrans means the catch's null check finds
                        // no open transaction afterwards.
                        DataLayer.DataAccessLayer.objTrans.Commit();
                        DataLayer.DataAccessLayer.objTrans.Dispose();
                        DataLayer.DataAccessLayer.objTrans = null;

                        // The form is reset to a blank new receipt, and the delete and voucher
                        // buttons are disabled until another receipt is loaded.
                        btnDel.Enabled = false;
                        btnSanad.Enabled = false;
                        cmbtbl_BS_Tld.Enabled = true;
                        cmbtbl_BS_Tld.Text = "";
                        txtID_tbl_BS_Tld.Text = "0";
                        txtID_tbl_Kala_Product.Text = "0";
                        cmbName_Kala_Product.Text = "";
                        txtCode_Kala_Product.Text = "";
                        txtTedad_DS_Tld.Text = "";
                        txtMbg_Dstm2.Text = "0";
                        txtMbg_Dstm1.Text = "0";
                        txtMbg_Dstm.Text = "0";
                        chkHaz_Shekan.Checked = true;
                        txtID_tbl_TarafHesab.Text = "0";
                        cmbName_TarafHesab.Text = "";
                        txtCode_TarafHesab.Text = "";
                        txtDc_DS_Tld.Text = "";
                        // The default date is today, converted to the Shamsi calendar.
                        txtDt_DS_Tld.Text = tarikh_shamsi.miladi_to_shamsi(System.DateTime.Now);
                        rdo1.Checked = true;
                        rdo2.Checked = false;
                        // The rdo1 handler is called directly, because setting Checked in code may
                        // not change anything if rdo1 was already checked.
                        rdo1_CheckedChanged(null, null);
                        ID_tbl_DS_Tld1 = 0;
                        Variable_ID_tbl_S1 = 0;
                        // The DataSource must be unbound first, because a bound DataGridView
                        // throws when its Rows are cleared.
                        dg.DataSource = null;
                        dg.Rows.Clear();
                        Create_Number();
                        // With ID_tbl_DS_Tld1 at 0 and these flags set, FormClosing does not ask
                        // to save the deleted receipt.
                        Save_Final_Factor = "Not_Saved";
                        Close_This_Page_Without_Update = "Close_With_Update";
                    }
                }
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                // The transaction is rolled back only if one is still open; a failure in the early
                // checks finds objTrans null and skips this.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // con1 is closed on every path, including the early returns after a failed check.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        private void btnSanad_Click(object sender, System.EventArgs e)
        {
            // The voucher form opens modally for the loaded receipt's voucher; it does nothing
            // when no receipt is loaded.
            if (ID_tbl_DS_Tld1 != 0)
                new Amaliyat_Maly.frmSanad(Variable_ID_tbl_S1, "frmDaryaft_BronSepari", "").ShowDialog();
        }

        private void btnBack_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void Printt(int indexx)
        {
            try
            {
                if (ID_tbl_DS_Tld1 > 0)
                {
                    // For indexx 1, the receipt is loaded through Proc_tbl_DS_Tld's Load_Dt_rdo1
                    // filtered to this ID and shown in frmReport_Factor.
                    if (indexx == 1)
                    {
                        if (System.Convert.ToBoolean(dtOld_DS_Tolid.Rows[0]["rdo1"].ToString()))
                        {
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Dt_rdo1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_DS_Tld.ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1 + "", "frmDaryaft_BronSepari");
                            new Reports.frmReport_Factor(dtSearch, "دریافت ارسال برون سپاری", "", "", "Daryaft_BronSepari").ShowDialog();
                        }
                        else
                        {
                            dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_DS_Tld", "Load_Dt_rdo1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, " and tbl_DS_Tld.ID_tbl_DS_Tld=" + ID_tbl_DS_Tld1 + "", "frmDaryaft_BronSepari");
                            new Reports.frmReport_Factor(dtSearch, "دریافت ارسال برون سپاری", "", "", "Daryaft_BronSepari").ShowDialog();
                        }
                    }
                    else if (indexx == 2)
                    {
                    }
                }
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        private void p1_Click(object sender, System.EventArgs e)
        {
            Printt(1);
        }

        private void p2_Click(object sender, System.EventArgs e)
        {
            Printt(2);
        }

        private void frmDaryaft_BronSepari_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // ModifierKeys must equal Control exactly, so Ctrl+Shift+S does not save. Ctrl+S saves
            // and Ctrl+D deletes, each only while its button is enabled.
            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.S)
                if (btnSave.Enabled == true)
                    btnSave_Click(null, null);

            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.D)
                if (btnDel.Enabled == true)
                    btnDel_Click(null, null);
            if (e.KeyCode == System.Windows.Forms.Keys.F3)
                btnSanad_Click(null, null);
            // F8 opens the attachments only while saving is allowed, F3 opens the voucher, and
            // Escape closes the form.
            if (e.KeyCode == System.Windows.Forms.Keys.F8)
                if (btnSave.Enabled == true)
                    btnPeyvast_Click(null, null);
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();
        }

        private void frmDaryaft_BronSepari_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // The prompt appears only for a loaded receipt that is not finally saved, and
                // never when Close_This_Page_Without_Update is "Close_Without_Update".
                if (ID_tbl_DS_Tld1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    if (Close_This_Page_Without_Update == "Close_Without_Update") return;
                    System.Windows.Forms.DialogResult dlg = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات ثبت گردد؟", "پرســـش؟", "انصراف",
                     "خیر", "بله", System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                     System.Windows.Forms.MessageBoxIcon.Question,
                     System.Windows.Forms.MessageBoxDefaultButton.Button3, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    // A Cancel result runs the save. If Save_Final_Factor is still "Not_Saved"
                    // afterwards, the save did not complete and closing is cancelled.
                    if (dlg == System.Windows.Forms.DialogResult.Cancel)
                    {
                        btnSave_Click(null, null);
                        if (Save_Final_Factor == "Is_Saved") { }
                        else if (Save_Final_Factor == "Not_Saved")
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (dlg == System.Windows.Forms.DialogResult.Yes)
                    {
                        // A Yes result keeps the form open; a No result lets it close without
                        // saving.
                        e.Cancel = true;
                        return;
                    }
                    else if (dlg == System.Windows.Forms.DialogResult.No)
                    {
                    }
                }
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
            }
        }

        private void frmDaryaft_BronSepari_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The global dtPeyvast_Factors is shared outside this form, so it is disposed and
            // emptied here.
            if (ClassLayer.GlobalVars.dtPeyvast_Factors != null) { ClassLayer.GlobalVars.dtPeyvast_Factors.Dispose(); ClassLayer.GlobalVars.dtPeyvast_Factors.Clear(); }
            dtOld_DS_Tolid.Dispose();
            dtOld_BS_Tolid.Dispose();
            dt_Old_Update_DS.Dispose();
            dt_Old_Update_BS.Dispose();
            dt_Old_S.Dispose();
            dtAnbar_Product.Dispose();
            dtKhat.Dispose();
            dtSearch.Dispose();
            dtSearch1.Dispose();
            dtSetting_Hesab.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components, which are disposed only on an
            // explicit Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
