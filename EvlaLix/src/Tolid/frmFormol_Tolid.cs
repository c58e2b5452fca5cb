/*
 * Handles grid events on the production formula form: a click on the formula grid either deletes
 * the selected formula or loads it for editing, and cell formatting numbers the rows and trims
 * quantity decimals. A click first re-reads the row's ID from tbl_Formol_Tld, so a formula removed
 * by another form is reported instead of used. Deletion needs the itmFormol_Tld_Del permission, a
 * confirmation, and no linked rows in tbl_Sarbar_Tld, tbl_Send_Tld or tbl_TK_Tld. It then logs the
 * deletion and removes attachments, item codes and the formula through the shared DataAccessLayer
 * transaction. Editing resets the inputs, calls Load_Information, and locks most controls when a
 * send record uses the formula.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using ClassLayer.Tolid;
using DataLayer;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{

    public partial class frmFormol_Tolid : Form
    {
        /// <summary>
        /// Header clicks (RowIndex -1) and an empty grid do nothing. Every path, including the
        /// early returns, ends in the finally block. Any exception is shown to the user and rolls
        /// back a pending transaction.
        /// </summary>
        private void dg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dg.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    // Re-queries the clicked formula's ID to detect a row that another form
                    // deleted after the grid was filled. The cell value is parsed to long before
                    // it goes into the SQL text, so non-numeric content throws into the catch. The
                    // row is read through dg.CurrentRow, not e.RowIndex.
                    dtSearch = Aglam_Tolid_class.select("select ID_tbl_Formol_Tld from tbl_Formol_Tld where ID_tbl_Formol_Tld="
                                                + long.Parse(dg["ID_tbl_Formol_Tld", dg.CurrentRow.Index].Value.ToString()).ToString());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".فرمول تولید توسط فرم دیگری حذف شده است", "خطا",
                                                      "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                      MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        // Only sets the flag and stops; this method neither closes the form nor
                        // refreshes the grid.
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        return;
                    }

                    //انتخاب فرمول  و تایپ حذف
                    long ID_Formol_Tolid;
                    ID_Formol_Tolid = long.Parse(dg["ID_tbl_Formol_Tld", dg.CurrentRow.Index].Value.ToString());
                    // A selected clmDel_dg cell on the current row chooses the delete path; any
                    // other clicked cell loads the formula for editing.
                    if (dg["clmDel_dg", dg.CurrentRow.Index].Selected == true)
                    {

                        // A null row means the user lacks the delete permission, and nothing is
                        // queried or changed.
                        DataRow dr = GlobalVars.userr_class.GetUserPermission("itmFormol_Tld_Del");
                        if (dr == null)
                        {
                            MsgBox.ShowMessage(0, ".کاربر مجوز دسترسی حذف فرمول تولید را ندارد", "!خطا",
                                                   "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        //ادامه تایپ حذف
                        DialogResult dr1;
                        dr1 = MsgBox.ShowMessage(0, "اطلاعات مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟",
                                                 "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                                 MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                        // Deletion goes on only when the dialog returns DialogResult.No; any other
                        // result leaves the formula untouched.
                        if (dr1 == DialogResult.No)
                        {
                            //نرخ سربار
                            dtSearch = Formol_Tolid_class.select("select ID_tbl_Formol_Tld from tbl_Sarbar_Tld where ID_tbl_Formol_Tld=" + ID_Formol_Tolid.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                MsgBox.ShowMessage(0, ".برای فرمول انتخاب شده، نرخ سربار تعریف شده است. امکان حذف وجود ندارد", "خطا",
                                                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            string str_Parametr1;
                            // Shared message prefix. The send and single-stage checks each append
                            // the number and fiscal year title of the first matching row only,
                            // even when several rows match.
                            str_Parametr1 = " ،مجاز به حذف فرمول تولید نمی باشید " + Environment.NewLine;
                            //ارسال تولید
                            dtSearch = Formol_Tolid_class.select(@"select Number_Send_Tld,Title_SalMaly from tbl_Send_Tld 
                                                               inner join tbl_SalMaly on tbl_Send_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                               where ID_tbl_Formol_Tld=" + ID_Formol_Tolid.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                //ادامه برای پیغام انتخاب فرمول درارسال تولید
                                str_Parametr1 = str_Parametr1 + " از این فرمول تولید در ارسال تولید به شماره " + dtSearch.Rows[0]["Number_Send_Tld"].ToString() + Environment.NewLine;
                                str_Parametr1 = str_Parametr1 + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                str_Parametr1 = str_Parametr1 + " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, str_Parametr1, "!خطا",
                                                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            //تولید تک مرحله
                            dtSearch = Formol_Tolid_class.select(@"select Number_TK_Tld,Title_SalMaly from tbl_TK_Tld 
                                                               inner join tbl_SalMaly on tbl_TK_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                               where ID_tbl_Formol_Tld=" + ID_Formol_Tolid.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                //ادامه برای پیغام انتخاب فرمول درتولید تک مرحله
                                str_Parametr1 = str_Parametr1 + " از این فرمول تولید در تولید تک مرحله به شماره " + dtSearch.Rows[0]["Number_TK_Tld"].ToString() + Environment.NewLine;
                                str_Parametr1 = str_Parametr1 + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                                str_Parametr1 = str_Parametr1 + " .استفاده شده است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, str_Parametr1, "!خطا",
                                                  "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            //ثبت در تاریخچه
                            log_class._Log_Description += "*حذف فرمول تولید*" + Environment.NewLine;
                            log_class._Log_Description += "شماره : " + dg["Number_Formol_Tld", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "نام : " + dg["Name_Formol_Tld", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "محصول : " + dg["Name_Kala_dg", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "انبار : " + cmbAnbar_Product.Text + Environment.NewLine;
                            log_class._Log_Description += "تعداد : " + dg["Tedad_Formol_Tld", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description += "کاربر سیستم حذف کننده : " + GlobalVars.dtPermissionUser.Rows[0]["Username"].ToString();
                            log_class._Form_Name = "فرم فرمول تولید";
                            if (log_class.insert1() == false)
                                throw new Exception();
                            //حذف فایل های پیوست
                            files_F_class._ID_tbl_F = ID_Formol_Tolid;
                            files_F_class._Type_tbl_F = "tbl_Formol_Tld";
                            if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false)
                                throw new Exception();

                            //حذف کدهای کالایی
                            Aglam_Tolid_class._ID_tbl_Formol_Tld = ID_Formol_Tolid;
                            if (Aglam_Tolid_class.Delete_By_ID_Formol_Tld_Taransaction() == false)
                                throw new Exception();
                            //حذف فرمول از جدول اطلاعاتی فرمول تولید
                            Formol_Tolid_class._ID_tbl_Formol_Tld = ID_Formol_Tolid;
                            if (Formol_Tolid_class.Delete_Taransaction() == false)
                                throw new Exception();

                            // Commits the transaction held in DataAccessLayer.objTrans, then
                            // disposes it and sets it to null. The catch tests the same field, so
                            // an exception after this point does not try a rollback.
                            DataAccessLayer.objTrans.Commit();
                            DataAccessLayer.objTrans.Dispose();
                            DataAccessLayer.objTrans = null;

                            // Form state after a successful delete; the edit path sets Is_Saved
                            // instead.
                            Save_Final_Factor = "Not_Saved";
                            //حذف سطر انتخاب شده از گرید فرمول تولید
                            DataGridViewRow row1;
                            // The grid row is removed only after the commit, so it stays in the
                            // grid if any database step threw.
                            row1 = dg.Rows[dg.CurrentRow.Index];
                            dg.Rows.Remove(row1);
                            Clear_TextBoxes();
                        }
                    }
                    else
                    {
                        // Resets the inputs to defaults before Load_Information fills them for the
                        // formula stored in ID_tbl_Formol_Tld1: today's Shamsi date, quantity 0,
                        // product ID 0 and the first alarm option.
                        Save_Final_Factor = "Is_Saved";
                        txtName_Formol_Tld.Text = "";
                        txtDt_Formol_Tld.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                        txtTedad_Formol_Tld.Text = "0";
                        cmbName_Kala.Text = "";
                        txtCode_Kala.Text = "";
                        txtID_tbl_Kala_Product.Text = "0";
                        cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.SelectedIndex = 0;
                        txtDc_Formol_Tld.Text = "";
                        ID_tbl_Formol_Tld1 = long.Parse(dg["ID_tbl_Formol_Tld", dg.CurrentRow.Index].Value.ToString());
                        //بارگذاری اطلاعات
                        Load_Information();
                        // While dg stays disabled and the search box is read-only, no other
                        // formula can be picked.
                        dg.Enabled = false;
                        txtSearch.ReadOnly = true;
                        //اگر از این فرمول در ارسال تولید استفاده شده باشد، فرم در وضعیت فقط خواندنی قرار می گیرد.
                        string str_parametr;
                        // ID_Formol_Tolid was parsed from the same current row earlier, so this
                        // check applies to the formula just loaded.
                        dtSearch = Formol_Tolid_class.select(@"select Number_Send_Tld,Title_SalMaly from tbl_Send_Tld 
                                                               inner join tbl_SalMaly on tbl_Send_Tld.ID_tbl_SalMaly=tbl_SalMaly.ID_tbl_SalMaly
                                                               where ID_tbl_Formol_Tld=" + ID_Formol_Tolid.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            str_parametr = " ،مجاز به ویرایش فرمول تولید نمی باشید " + Environment.NewLine;
                            str_parametr = str_parametr + " از این فرمول تولید در ارسال تولید به شماره " + dtSearch.Rows[0]["Number_Send_Tld"].ToString() + Environment.NewLine;
                            str_parametr = str_parametr + " در سال مالی " + dtSearch.Rows[0]["Title_SalMaly"].ToString() + Environment.NewLine;
                            str_parametr = str_parametr + " .استفاده شده است " + Environment.NewLine;
                            MsgBox.ShowMessage(0, str_parametr, "!خطا",
                                                       "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // This block leaves txtName_Formol_Tld and txtDc_Formol_Tld untouched;
                            // only the date, quantity, product, warehouse, alarm, status and
                            // detail grid controls are locked.
                            Save_Final_Factor = "Is_Saved";
                            txtDt_Formol_Tld.ReadOnly = true;
                            txtTedad_Formol_Tld.ReadOnly = true;
                            cmbName_Kala.Enabled = false;
                            txtCode_Kala.ReadOnly = true;
                            cmbAnbar_Product.Enabled = false;
                            cmbUseReplace_Alarm_Prevent_IS_Less_Mavad.Enabled = false;
                            btnAdd_Row.Enabled = false;
                            rdoActive.Enabled = false;
                            rdoPassive.Enabled = false;
                            dgFormol_Tld.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A null objTrans means no transaction is pending, for example after a failed
                // select, so only the message is shown.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs after every path, including the early returns inside try, and closes the
                // connection used by the queries and deletes.
                DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Runs for every cell that is formatted, so Cells[0] of a row is rewritten once per
        /// formatted cell; row index 0 shows 1 and index 4 shows 5.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            //در ستون ردیف، شماره هر سطر از یک به بالا درج می گردد.
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
            //در ستون تعداد، اعدادی که به صورت اعشاری می باشند در گرید دیوایوایکس به صورت اعدادصحیح نمایش داده می شوند از این رو بامتد فرمتینگ سل،سعی می شود که اعداد در سل های ستون تعداد به صورت اعشاری عمومی نمایش داده شوند.
            if (e.ColumnIndex == dg.Columns["Tedad_Formol_Tld"].Index)
            {
                // Null or empty values stay as they are. Any other value is parsed as double and
                // shown with up to four decimals and no trailing zeros, e.g. 2.50 becomes 2.5, 3
                // stays 3 and 1.234567 becomes 1.2346.
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("0.####");
            }
        }
    }
}
