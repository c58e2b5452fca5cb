/*
 * Locks the form for the custom-production send cost when that cost may not be edited, and fills
 * the project field through a search dialog. Check_After_Load runs a chain of guards in a fixed
 * order. Each guard disables the same set of controls, sets Save_Final_Factor and
 * Close_This_Page_Without_Update to fixed strings, and writes the reason to LState. The combo
 * handlers pass the current ID to the dialog through the shared Global_ID_tbl, read the chosen ID
 * back from it, and then load the product name and send number from the database.
 */
using static ClassLayer.GlobalVars;
using ClassLayer.Tolid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarsiMessageBox;
using System.Drawing.Printing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ClassLayer.Amaliyat_Maly_Class;




namespace EvlaLix.Tolid
{
    public partial class frmHaz_Send_Tld_Sofaresh : Form
    {
        //فراخوانی صفحه
        void Check_After_Load()
        {
            // The guards that end in return stop the chain at the first match, so LState shows
            // that reason. The transfer guard comes first because it reads only data that is
            // already loaded and needs no query.
            try
            {
                //  اگر هزینه از سال مالی قبل منتقل شده بود
                if (ID_tbl_Haz_STld_Sofaresh1 != 0 && Convert.ToBoolean(dtOld_Haz.Rows[0]["Trns_F_Old"].ToString()))
                {
                    // This branch applies only to an existing record (the ID is not 0). Its row 0
                    // in dtOld_Haz holds Trns_F_Old, which is converted from its string form to a
                    // bool.
                    cmbName_Project.Enabled =
                    txtNumber_Send_Tld_Sofaresh.Enabled =
                    dgTarafHesab_Hazine.Enabled = txtDc.Enabled =
                     txtDt.Enabled =
                        btnDel_Haz.Enabled =
                         btnAdd_Haz.Enabled =
                         dgHaz.Enabled =
                         btnSave.Enabled =
                         btnDel.Enabled =
                         btnSanad.Enabled = btnPeyvast.Enabled = false;
                    // Every lock branch sets these two shared fields to the same pair of values.
                    // Code that reads them on save or close will then treat a locked page the same
                    // way, whatever the reason for the lock.
                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_With_Update";

                    LState.Text = "هزینه از سال مالی قبل منتقل شده است.";
                    return;
                }


                //سال مالی بسته شده
                dtSearch = Exec_Proc_Func_Sql_class.
                    Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmHaz_Send_Tld_Sofaresh");
                // Only the row count matters here. Any voucher of the closing type in the current
                // fiscal year (Global_ID_tbl_SalMaly) means the year is closed.
                if (dtSearch.Rows.Count > 0)
                {
                    cmbName_Project.Enabled =
                    txtNumber_Send_Tld_Sofaresh.Enabled =
                    dgTarafHesab_Hazine.Enabled = txtDc.Enabled =
                     txtDt.Enabled =
                        btnDel_Haz.Enabled =
                         btnAdd_Haz.Enabled =
                         dgHaz.Enabled =
                         btnSave.Enabled =
                         btnDel.Enabled =
                         btnSanad.Enabled = btnPeyvast.Enabled = false;
                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_With_Update";

                    LState.Text = "سال مالی بسته شده است.";
                    return;
                }


                //عملیات بستن حساب های سود و زیانی سال جاری صورت گرفته
                dtSearch = Exec_Proc_Func_Sql_class.
                    Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmHaz_Send_Tld_Sofaresh");
                // The same procedure is called with a different type filter, and dtSearch is
                // reused. One profit-and-loss closing voucher in this year is enough to lock the
                // form.
                if (dtSearch.Rows.Count > 0)
                {
                    cmbName_Project.Enabled =
                    txtNumber_Send_Tld_Sofaresh.Enabled =
                    dgTarafHesab_Hazine.Enabled = txtDc.Enabled =
                     txtDt.Enabled =
                        btnDel_Haz.Enabled =
                         btnAdd_Haz.Enabled =
                         dgHaz.Enabled =
                         btnSave.Enabled =
                         btnDel.Enabled =
                         btnSanad.Enabled = btnPeyvast.Enabled = false;
                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_With_Update";

                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    return;
                }


                //دسترسی کاربر 
                DataRow dr_userPermission = userr_class.GetUserPermission("itmHaz_Send_Tld_Sofaresh");
                // A null row means the user has no permission for this menu item. This branch has
                // no return, so the voucher checks below still run. A later match replaces the
                // LState text, and every branch disables the same controls.
                if (dr_userPermission == null)
                {
                    cmbName_Project.Enabled =
                    txtNumber_Send_Tld_Sofaresh.Enabled =
                    dgTarafHesab_Hazine.Enabled = txtDc.Enabled =
                     txtDt.Enabled =
                        btnDel_Haz.Enabled =
                         btnAdd_Haz.Enabled =
                         dgHaz.Enabled =
                         btnSave.Enabled =
                         btnDel.Enabled =
                         btnSanad.Enabled = btnPeyvast.Enabled = false;
                    Save_Final_Factor = "Is_Saved";
                    Close_This_Page_Without_Update = "Close_With_Update";

                    LState.Text = ".کاربر مجوز دسترسی ویرایش هزینه را ندارد";
                }


                // New records (ID 0) skip the voucher checks because there is no stored cost or
                // send record to inspect yet. For an existing record, the cost voucher status
                // comes from row 0 of dt_Old_S.
                if (ID_tbl_Haz_STld_Sofaresh1 != 0)
                {
                    //سند هزینه دائمی است
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        cmbName_Project.Enabled =
                        txtNumber_Send_Tld_Sofaresh.Enabled =
                        dgTarafHesab_Hazine.Enabled = txtDc.Enabled =
                         txtDt.Enabled =
                            btnDel_Haz.Enabled =
                             btnAdd_Haz.Enabled =
                             dgHaz.Enabled =
                             btnSave.Enabled =
                             btnDel.Enabled =
                             btnSanad.Enabled = btnPeyvast.Enabled = false;
                        Save_Final_Factor = "Is_Saved";
                        Close_This_Page_Without_Update = "Close_With_Update";

                        LState.Text = ".سند هزینه دائمی شده است، امکان ویرایش وجود ندارد";
                        return;
                    }


                    //سند ارسال به تولید دائمی است
                    dtSearch = Hazine_Class.select(@"select top(1) Vazyat_S1 from tbl_S1
                                                inner join tbl_S2 on tbl_S1.ID_tbl_S1=tbl_S2.ID_tbl_S1
                                                where tbl_S2.Created_By_Tb_N_S2=N'tbl_Send_Tld_Sofaresh' and Created_By_Tb_I_S2=" + Convert.ToInt64(dtOld_Haz.Rows[0]["ID_tbl_Send_Tld_Sofaresh"]).ToString() + "and tbl_S1.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " and tbl_S2.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + "");
                    // The query finds the voucher whose line rows were created by this send
                    // record, and matches the fiscal year on both header and lines. top(1) makes a
                    // single status value decide the lock.
                    if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        cmbName_Project.Enabled =
                        txtNumber_Send_Tld_Sofaresh.Enabled =
                        dgTarafHesab_Hazine.Enabled = txtDc.Enabled =
                         txtDt.Enabled =
                            btnDel_Haz.Enabled =
                             btnAdd_Haz.Enabled =
                             dgHaz.Enabled =
                             btnSave.Enabled =
                             btnDel.Enabled =
                             btnSanad.Enabled = btnPeyvast.Enabled = false;
                        Save_Final_Factor = "Is_Saved";
                        Close_This_Page_Without_Update = "Close_With_Update";

                        LState.Text = ".سند ارسال به تولید دائمی شده است، امکان ویرایش وجود ندارد";
                        return;
                    }


                    //بازبینی حذف هزینه توسط کاربر دیگر
                    dtSearch = Hazine_Class.select(@"select ID_tbl_Haz_STld_Sofaresh from tbl_Haz_STld_Sofaresh where ID_tbl_Haz_STld_Sofaresh=" + ID_tbl_Haz_STld_Sofaresh1.ToString() + "");
                    // The record is queried again by its ID. An empty result means another user
                    // deleted it after this form loaded its data, so the form is locked.
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        cmbName_Project.Enabled =
                       txtNumber_Send_Tld_Sofaresh.Enabled =
                       dgTarafHesab_Hazine.Enabled = txtDc.Enabled =
                        txtDt.Enabled =
                           btnDel_Haz.Enabled =
                            btnAdd_Haz.Enabled =
                            dgHaz.Enabled =
                            btnSave.Enabled =
                            btnDel.Enabled =
                            btnSanad.Enabled = btnPeyvast.Enabled = false;
                        Save_Final_Factor = "Is_Saved";
                        Close_This_Page_Without_Update = "Close_With_Update";

                        LState.Text = ".هزینه ارسال به تولید سفارشی انتخاب شده توسط کاربر دیگری حذف شده است";
                        return;
                    }
                }

            }
            catch (Exception ex) { MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }



        /// <summary>
        /// Space opens the search picker, Back/Delete/Ctrl+V/Ctrl+X are suppressed, and Enter moves
        /// focus to txtDt. Together these leave the dialog as the only way to change the combo
        /// text.
        /// </summary>
        private void cmbName_Project_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Space)
                {
                    // Global_ID_tbl is seeded with the current ID before the dialog opens. The
                    // dialog then writes its choice back into the same global, which is read after
                    // ShowDialog returns.
                    Global_ID_tbl = txtID_tbl_Send_Tld_Sofaresh.Text;
                    // The dialog is placed 315 px left of the combo and 2 px below it. With
                    // Left=400 and Bottom=50, the client point is (85, 52). PointToScreen then
                    // converts it, because a separate form's Location is in screen coordinates.
                    System.Drawing.Point point = new System.Drawing.Point(cmbName_Project.Left - 315, cmbName_Project.Bottom + 2);
                    System.Drawing.Point point1 = this.PointToScreen(point);

                    // The argument joins the table name and 0 with '*', giving
                    // "tbl_Send_Tld_Sofaresh*0".
                    Search_Select.frmSearch_Select_DP f = new Search_Select.frmSearch_Select_DP("tbl_Send_Tld_Sofaresh*" + 0.ToString());
                    f.Location = point1;
                    f.ShowDialog();


                    txtID_tbl_Send_Tld_Sofaresh.Text = Global_ID_tbl;
                    // "0" is the cleared state. The name is emptied, and both the number and the
                    // ID text are reset to "0", so the three fields stay in step.
                    if (Global_ID_tbl == "0")
                    {
                        cmbName_Project.Text = "";
                        txtNumber_Send_Tld_Sofaresh.Text = "0";
                        txtID_tbl_Send_Tld_Sofaresh.Text = "0";
                    }
                    else
                    {
                        // The chosen ID is parsed as a long and placed in the query. The join to
                        // tbl_Kala gives the product name shown in the combo. Row 0 supplies both
                        // display values.
                        dtSearch = s1_class.select(
                            @"select Number_Send_Tld_Sofaresh,Name_Kala from tbl_Send_Tld_Sofaresh
                                                    inner join tbl_Kala on tbl_Send_Tld_Sofaresh.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                    where ID_tbl_Send_Tld_Sofaresh=" + long.Parse(Global_ID_tbl).ToString());

                        cmbName_Project.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                        txtNumber_Send_Tld_Sofaresh.Text = dtSearch.Rows[0]["Number_Send_Tld_Sofaresh"].ToString();
                    }

                }

                // Because && binds tighter than ||, this reads as Back, or Delete, or Ctrl+V, or
                // Ctrl+X. Suppressing these keeps the user from clearing or pasting text that the
                // dialog did not set.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || (e.KeyCode == Keys.V) && (e.Control == true) || (e.KeyCode == Keys.X) && (e.Control == true)) e.SuppressKeyPress = true;

                // Enter advances to the next input and selects its text, so typing replaces the
                // existing value.
                if (e.KeyCode == Keys.Return)
                {
                    txtDt.Focus();
                     txtDt.SelectAll();
                }
            }
            catch (Exception ex) { MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Opening the list runs the same picker flow as Space in KeyDown, but without a try/catch.
        /// Any exception from the query or from parsing therefore propagates out of this handler.
        /// </summary>
        private void cmbName_Project_DropDown(object sender, EventArgs e)
        {
            Global_ID_tbl = txtID_tbl_Send_Tld_Sofaresh.Text;
            System.Drawing.Point point = new System.Drawing.Point(cmbName_Project.Left - 315, cmbName_Project.Bottom + 2);
            System.Drawing.Point point1 = this.PointToScreen(point);

            Search_Select.frmSearch_Select_DP f = new Search_Select.frmSearch_Select_DP("tbl_Send_Tld_Sofaresh*" + 0.ToString());
            f.Location = point1;
            f.ShowDialog();


            txtID_tbl_Send_Tld_Sofaresh.Text = Global_ID_tbl;
            if (Global_ID_tbl == "0")
            {
                cmbName_Project.Text = "";
                txtNumber_Send_Tld_Sofaresh.Text = "0";
                txtID_tbl_Send_Tld_Sofaresh.Text = "0";
            }
            else
            {
                dtSearch = s1_class.select(
                    @"select Number_Send_Tld_Sofaresh,Name_Kala from tbl_Send_Tld_Sofaresh
                                                    inner join tbl_Kala on tbl_Send_Tld_Sofaresh.ID_tbl_Kala_Product=tbl_Kala.ID_tbl_Kala
                                                    where ID_tbl_Send_Tld_Sofaresh=" + long.Parse(Global_ID_tbl).ToString());

                cmbName_Project.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                txtNumber_Send_Tld_Sofaresh.Text = dtSearch.Rows[0]["Number_Send_Tld_Sofaresh"].ToString();
            }
        }


        /// <summary>
        /// Digits, control characters, letters, punctuation, separators, surrogates and symbols are
        /// all marked handled, so typed characters of these kinds never reach the combo. Only
        /// characters outside every listed category fall to the final branch.
        /// </summary>
        private void cmbName_Project_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }
    }
}
