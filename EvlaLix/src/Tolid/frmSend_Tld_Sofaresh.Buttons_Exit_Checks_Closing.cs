/*
 * Holds the button handlers, the exit-time validation routines and the closing, keyboard and
 * text-box events of the custom-order send-to-production form. Several members share state:
 * ID_tbl_Send_Tld_Sofaresh1 is the current record id and is 0 for a record not yet saved.
 * Save_Final_Factor and Close_This_Page_Without_Update are string flags that steer the closing
 * prompt. dtSearch is a scratch table that nearly every query here overwrites. The closing handler
 * calls btnSave_Click and then reads Save_Final_Factor, so it depends on the save routine setting
 * that flag to "Is_Saved" or "Not_Saved".
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Tolid;
using DorlaRex;
using EvlaLix.Reports;

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld_Sofaresh : Form
    {
        #region Buttons
        /// <summary>
        /// Opens the attachment dialog modally for the current record, passing its id and the table
        /// name "tbl_Send_Tld_Sofaresh" so the dialog can look up the files tied to this row.
        /// </summary>
        private void btnPeyvast_Click(object sender, EventArgs e)
        {
            new AmaliyatKala_Anbar.frmPeyvast_Factor(ID_tbl_Send_Tld_Sofaresh1, "tbl_Send_Tld_Sofaresh").ShowDialog();
        }
        /// <summary>
        /// Opens the accounting voucher form, but only when the record has an id and
        /// Variable_ID_tbl_S1 holds a positive voucher id. Otherwise the click does nothing and
        /// shows no message.
        /// </summary>
        private void btnSanad_Click(object sender, EventArgs e)
        {
            if (ID_tbl_Send_Tld_Sofaresh1 != 0 && Variable_ID_tbl_S1 > 0)
                new Amaliyat_Maly.frmSanad(Variable_ID_tbl_S1, "frmSend_Tld_Sofaresh", "").ShowDialog();
        }
        /// <summary>
        /// Prints the current record when indexx is 1. The record must already have an id above 0,
        /// and any failure is shown in a message box instead of being thrown.
        /// </summary>
        private void Printt(int indexx)
        {
            try
            {
                if (ID_tbl_Send_Tld_Sofaresh1 > 0)
                {
                    if (indexx == 1)
                    {
                        // Fetches the print rows through the shared Factors procedure call for the
                        // current fiscal year, adding a WHERE fragment that narrows the result to
                        // this record's id. The result then feeds the report viewer with the
                        // "Send_Tolid_Sofaresh" layout.
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Send_Tld_Sofaresh", "Print_Send_Tld", 0, GlobalVars.Global_ID_tbl_SalMaly, " AND tbl_Send_Tld_Sofaresh.ID_tbl_Send_Tld_Sofaresh=" + ID_tbl_Send_Tld_Sofaresh1.ToString(), "frmSend_Tld_Sofaresh");
                        new EvlaLix.Reports.frmReport_Factor(dtSearch, "چاپ ارسال به تولید سفارشی", "", "", "Send_Tolid_Sofaresh").ShowDialog();
                    }
                    else if (indexx == 2)
                    {
                    }
                }
            }
            catch (Exception ee)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Print menu entry that runs the report path.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);
        }
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }
        /// <summary>
        /// Close raises FormClosing, so the unsaved-changes prompt below still applies to this
        /// button.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Functions
        /// <summary>
        /// Checks that the rows loaded into the form still match the database before the form is
        /// left. It returns false at the first row that fails, after showing a message that names
        /// the 1-based row number. Any exception, such as a cell value that will not parse, is
        /// shown and also gives false.
        /// </summary>
        private bool Check_Factor_When_Exit()
        {
            try
            {
                int i = 0;
                // Each previously selected purchase invoice id from dtOld_Factors must still exist
                // in tbl_F_Kh; an empty lookup means another form deleted it.
                for (i = 0; i < dgFactor.Rows.Count; i++)
                {
                    dtSearch = Send_sofaresh_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + dtOld_Factors.Rows[i]["ID_tbl_F_Kh"].ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده قبلی در ردیف " + (i + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                for (i = 0; i < dgMavad.Rows.Count; i++)
                {

                    // A reference id of 0 or less means the material row is not linked to a
                    // purchase invoice item, so the existence check is skipped for that row.
                    if (long.Parse(dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString()) > 0)
                    {
                        dtSearch = Send_sofaresh_class.select("select ID_tbl_F_Aglm from tbl_F_Aglm where ID_tbl_F_Aglm_Ref_Sofa_Tld=" + dgMavad["ID_tbl_F_Aglm_Ref_Sofa_Tld", i].Value.ToString());
                        if (dtSearch.Rows.Count <= 0)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مواد وارد شده قبلی در ردیف " + (i + 1).ToString() + " برای فاکتور خرید، از لیست اقلام فاکتور خرید حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                    // Every material row must use the warehouse currently chosen in
                    // cmbAnbar_Mavad. For example, rows stored with warehouse 4 while the combo
                    // shows 5 fail on the first such row.
                    if (int.Parse(dgMavad["ID_tbl_Anbar", i].Value.ToString()) != int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار مواد باید برای تمامی ردیف ها یکسان باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ee)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Re-validates the saved header and material rows in dtOld_Send against current data. It
        /// checks that the product, the production line and the warehouse still exist, then checks
        /// each material's warehouse link and stock. It returns true only when every row passes or
        /// the user lets a stock shortfall go.
        /// </summary>
        private bool Check_Mavad_Product_When_Exit()
        {
            try
            {
                int i;
                string Msg_inventory_Mnd_Kala_Tozih;
                // The header values are read from row 0 of dtOld_Send. The method therefore needs
                // at least one loaded row, or the index throws and the catch returns false.
                dtSearch = Send_sofaresh_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + dtOld_Send.Rows[0]["ID_tbl_Kala_Product"].ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".محصول انتخاب شده قبلی توسط کاربر دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = Send_sofaresh_class.select("select ID_tbl_Khat_Tld from tbl_Khat_Tld where ID_tbl_Khat_Tld=" + dtOld_Send.Rows[0]["ID_tbl_Khat_Tld"].ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".خط تولید انتخاب شده قبلی توسط کاربر دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = Send_sofaresh_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + dtOld_Send.Rows[0]["ID_tbl_Anbar"].ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار مواد انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Puts the cursor back on the warehouse combo so the user can pick a
                    // replacement straight away.
                    cmbAnbar_Mavad.Focus();
                    cmbAnbar_Mavad.SelectAll();
                    return false;
                }
                for (i = 0; i < dtOld_Send.Rows.Count; i++) //Check inventory old Mavad Which had been selected as sofarshi and new Change....
                {
                    dtSearch = Send_sofaresh_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + dtOld_Send.Rows[i]["ID_tbl_Kala"].ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مواد انتخاب شده قبلی در ردیف " + (i + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else
                    {
                        bool IsFind = false;
                        // ID_tbl_AnbarHa stores the warehouses a material belongs to as ids joined
                        // by '-'. For example, "3-7-12" with warehouse 7 selected sets IsFind,
                        // while warehouse 9 finds no match and the row is rejected.
                        dtSearch = Send_sofaresh_class.select("select ID_tbl_AnbarHa from tbl_Kala where ID_tbl_Kala=" + dtOld_Send.Rows[i]["ID_tbl_Kala"].ToString());
                        string[] Str_ID_Anbar_Mkz = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split('-');
                        IsFind = false;
                        for (int j = 0; j < Str_ID_Anbar_Mkz.Length; j++)
                            if (int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()) == int.Parse(Str_ID_Anbar_Mkz[j]))//Check inventory Products With Destination Inventory
                            {
                                IsFind = true;
                                break;
                            }
                        if (IsFind == false)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مواد انتخاب شده قبلی در ردیف " + (i + 1).ToString() + " با انبار انتخاب شده برای مواد، مرتبط نیست ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        string Dts;
                        // Builds a quoted SQL date range from the fiscal-year start to the send
                        // date in row 0. The "@frmSend_Tld_Sofaresh" suffix is appended to this
                        // argument before it is passed to the stock procedure.
                        Dts = "'" + GlobalVars.Global_BeginDate_SalMaly + "' AND '" + dtOld_Send.Rows[0]["Dt_Begin"].ToString() + "'";
                        // The chkMnd_Kala_From_Rasid_Havale setting chooses which stock procedure
                        // computes the balance: Proc_Mnd_Kala when it is false, Proc_Mnd_Kala1
                        // when it is true. Both are called with the same arguments for the
                        // selected warehouse up to the send date.
                        if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_Send.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Dts + "@frmSend_Tld_Sofaresh");
                        else
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_Send.Rows[i]["ID_tbl_Kala"].ToString()), int.Parse(cmbAnbar_Mavad.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "One_To_Date", Dts + "@frmSend_Tld_Sofaresh");
                        // A shortfall means the computed stock Mnd_Kala is below the row's
                        // quantity Tedad. For example, stock 5 against a Tedad of 8 enters this
                        // branch, while stock 8 against 8 does not.
                        if (double.Parse(dtSearch.Rows[0]["Mnd_Kala"].ToString()) < double.Parse(dtOld_Send.Rows[i]["Tedad"].ToString()))
                        {
                            // Alw_To_Mnus from the stock result decides whether the material may
                            // go negative. If it may not, the shortfall is a hard failure.
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Alw_To_Mnus"].ToString()))
                            {
                                Msg_inventory_Mnd_Kala_Tozih = " موجودی مواد اولیه جهت ارسال به تولید سفارشی " + Environment.NewLine;
                                Msg_inventory_Mnd_Kala_Tozih = Msg_inventory_Mnd_Kala_Tozih + " تا تاریخ ارسال به تولید جاری : " + dtOld_Send.Rows[0]["Dt_Begin"].ToString() + Environment.NewLine;
                                Msg_inventory_Mnd_Kala_Tozih = Msg_inventory_Mnd_Kala_Tozih + " .در ردیف " + (i + 1).ToString() + " ناقص می باشد " + Environment.NewLine;
                                Msg_inventory_Mnd_Kala_Tozih = Msg_inventory_Mnd_Kala_Tozih + " .و مواد مجوز موجودی منفی را ندارد " + Environment.NewLine;
                                FarsiMessageBox.MsgBox.ShowMessage(0, Msg_inventory_Mnd_Kala_Tozih, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else
                            {
                                Msg_inventory_Mnd_Kala_Tozih = " موجودی مواد اولیه جهت ارسال به تولید سفارشی " + Environment.NewLine;
                                Msg_inventory_Mnd_Kala_Tozih = Msg_inventory_Mnd_Kala_Tozih + " تا تاریخ ارسال به تولید جاری : " + dtOld_Send.Rows[0]["Dt_Begin"].ToString() + Environment.NewLine;
                                Msg_inventory_Mnd_Kala_Tozih = Msg_inventory_Mnd_Kala_Tozih + " .در ردیف " + (i + 1).ToString() + " ناقص می باشد " + Environment.NewLine;
                                Msg_inventory_Mnd_Kala_Tozih = Msg_inventory_Mnd_Kala_Tozih + " ،و مواد مجوز موجودی منفی را دارد " + Environment.NewLine;
                                Msg_inventory_Mnd_Kala_Tozih = Msg_inventory_Mnd_Kala_Tozih + " ?آیا مایل به ادامه عملیات می باشید ";
                                // The question box is built with YesNo buttons and custom
                                // captions. A Yes result ends validation with false, and any other
                                // result carries on to the next row.
                                DialogResult dt = FarsiMessageBox.MsgBox.ShowMessage(0, Msg_inventory_Mnd_Kala_Tozih, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                if (dt == System.Windows.Forms.DialogResult.Yes)
                                    return false;
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ee)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Decides whether the form may close. A record without an id is only prompted about when
        /// either grid has rows. A record with an id is prompted about only while Save_Final_Factor
        /// is "Not_Saved". The value "Close_Without_Update" in Close_This_Page_Without_Update skips
        /// the prompt entirely. Setting e.Cancel keeps the form open.
        /// </summary>
        private void frmSend_Tld_Sofaresh_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (ID_tbl_Send_Tld_Sofaresh1 == 0)
                {
                    if (dgMavad.Rows.Count > 0 || dgHaz.Rows.Count > 0)
                    {
                        if (Close_This_Page_Without_Update == "Close_Without_Update")
                            return;
                        // For a new record the three results act as they do for a saved one.
                        // Cancel runs the save and cancels the close if the flag stays
                        // "Not_Saved". Yes cancels the close, and No lets the form close without
                        // saving.
                        DialogResult dt = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات ارسال تولید جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                        if (dt == System.Windows.Forms.DialogResult.Cancel)
                        {
                            // Calling the save handler directly with null arguments reuses its
                            // validation and saving. Its outcome can only be read back through
                            // Save_Final_Factor.
                            btnSave_Click(null, null);
                            if (Save_Final_Factor == "Is_Saved")
                            {
                            }
                            else if (Save_Final_Factor == "Not_Saved")
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else if (dt == System.Windows.Forms.DialogResult.Yes)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else if (dt == System.Windows.Forms.DialogResult.No)
                        {
                        }
                    }
                }
                else
                {
                    if (Save_Final_Factor == "Not_Saved")
                    {
                        if (Close_This_Page_Without_Update == "Close_Without_Update")
                            return;
                        DialogResult dt = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات ارسال تولید جاری ثبت گردد؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                        // On a saved record the prompt appears only while Save_Final_Factor is
                        // "Not_Saved". Here the Cancel result calls the save handler, and the
                        // form closes only if that leaves "Is_Saved". A No result closes without
                        // saving, and a Yes result keeps the form open.
                        if (dt == System.Windows.Forms.DialogResult.Cancel)
                        {
                            btnSave_Click(null, null);
                            if (Save_Final_Factor == "Is_Saved")
                            {
                            }
                            else if (Save_Final_Factor == "Not_Saved")
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        else if (dt == System.Windows.Forms.DialogResult.Yes)
                        {
                            e.Cancel = true;
                            return;
                        }
                        else if (dt == System.Windows.Forms.DialogResult.No)
                        {
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // Errors raised while prompting or saving are shown, and e.Cancel stays as it was
                // when the error occurred, so the close may still go ahead.
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Form-level shortcuts. Ctrl+S saves only while btnSave is enabled, and Escape closes the
        /// form through the normal FormClosing path. The form's KeyPreview setting decides whether
        /// these keys reach this handler when a child control has focus.
        /// </summary>
        private void frmSend_Tld_Sofaresh_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)// Save
                if (btnSave.Enabled == true)
                    btnSave_Click(null, null);
            if (Control.ModifierKeys == Keys.F3)// Sanad
                btnSanad_Click(null, null);
            if (Control.ModifierKeys == Keys.F8)// Peyvast
                if (btnSave.Enabled == true)
                    btnPeyvast_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                Close();
        }
        /// <summary>
        /// When the form has closed, the shared attachment table kept in GlobalVars is released so
        /// the next form does not see this form's attachment rows.
        /// </summary>
        private void frmSend_Tld_Sofaresh_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (GlobalVars.dtPeyvast_Factors != null)
            {
                GlobalVars.dtPeyvast_Factors.Dispose();
                GlobalVars.dtPeyvast_Factors.Clear();
            }
        }
        /// <summary>
        /// Normalises the quantity text to at most four decimals, so "2.500000" becomes "2.5", and
        /// an empty box becomes "0". Assigning Text raises TextChanged again, but the second pass
        /// yields the same string, which ends the loop.
        /// </summary>
        private void txtTedad_Send_Tld_Sofaresh_TextChanged(object sender, EventArgs e)
        {
            if (txtTedad_Send_Tld_Sofaresh.Text.Trim() != string.Empty)
            {
                double aa = double.Parse(txtTedad_Send_Tld_Sofaresh.Text);
                txtTedad_Send_Tld_Sofaresh.Text = aa.ToString("0.####");
            }
            else
                txtTedad_Send_Tld_Sofaresh.Text = "0";
        }
        /// <summary>
        /// Leaving the quantity box re-runs the material grid's end-edit logic with null arguments,
        /// so values derived from the quantity are recalculated.
        /// </summary>
        private void txtTedad_Send_Tld_Sofaresh_Leave(object sender, EventArgs e)
        {
            dgMavad_CellEndEdit(null, null);
        }
        /// <summary>
        /// Reformats the unit price with thousands separators as the user types. Commas are
        /// stripped before parsing, so "1234567" and "1,234,567" both display as "1,234,567". Text
        /// that is not a number is reported in a message box.
        /// </summary>
        private void txtFi_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtFi.Text != string.Empty)
                {
                    txtFi.Text = double.Parse(txtFi.Text.Trim().Replace(",", "")).ToString("#,0");
                    // Assigning Text moves the caret to the start, so it is put back at the end to
                    // let typing continue naturally.
                    txtFi.Select(txtFi.TextLength, 0);
                }
                else
                    txtFi.Text = "0";
            }
            catch (Exception ee)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ee.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Two Space presses in a row open the description picker, and any other key resets the
        /// count. The current text goes to the picker through GlobalVars.Global_Name_Hesab_Sarfasl,
        /// and the chosen description is read back from the same field after the modal dialog
        /// closes.
        /// </summary>
        private void txtDc_Send_Tld_Sofaresh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                if (tbl_Send_Tld_Sofaresh_Descript_KeyDown == "Space")
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = txtDc_Send_Tld_Sofaresh.Text.Trim();
                    Search_Select.frmSearch_Select_Descript frmsd = new Search_Select.frmSearch_Select_Descript("tbl_Send_Tld_Sofaresh");
                    frmsd.StartPosition = FormStartPosition.CenterParent;
                    frmsd.ShowDialog();
                    txtDc_Send_Tld_Sofaresh.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    // Clears the flag so the next single Space types normally instead of reopening
                    // the picker.
                    tbl_Send_Tld_Sofaresh_Descript_KeyDown = "";
                }
                else
                    tbl_Send_Tld_Sofaresh_Descript_KeyDown = "Space";
            }
            else
                tbl_Send_Tld_Sofaresh_Descript_KeyDown = "";
        }
        /// <summary>
        /// Leaving the box resets the pending-Space state, so one Space before leaving and one
        /// after returning do not count as a double press.
        /// </summary>
        private void txtDc_Send_Tld_Sofaresh_Leave(object sender, EventArgs e)
        {
            tbl_Send_Tld_Sofaresh_Descript_KeyDown = "";
        }
        #endregion

        /// <summary>
        /// Releases the designer's component container when disposing managed resources, then lets
        /// the base Form finish its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
