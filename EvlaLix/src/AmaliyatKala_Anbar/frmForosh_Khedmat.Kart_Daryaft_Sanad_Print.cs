/*
 * Handles the receipt, payment, accounting-document view and print actions of the service sales
 * form, which runs in one of two modes chosen by Type_Call_This_Page: a sale factor or a return
 * factor. The receipt and payment handlers save or update the factor first, then check the user's
 * permission and read the linked receipt or payment total. They open the modal dialog that records
 * it, re-read the same row to pick up the new link and remaining balance, and shift
 * Old_Mablagh_Daryaft_Factor by the change. Printt adds optional account-balance text chosen by
 * settings, fetches print rows from a stored procedure, opens the report in one of five layouts
 * and flags the factor as printed. The form fields ID_tbl_FF_KHed1, ID_tbl_DA, ID_tbl_PA,
 * dtSearch, C_B_frm and txtBagimande are shared state that these methods read and overwrite.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;
using static FarsiMessageBox.MsgBox;
using FarsiMessageBox;
using EvlaLix.Amaliyat_Maly;
using static ClassLayer.GlobalVars;
using EvlaLix.Reports;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {

        /// <summary>
        /// Records a receipt for the current sale factor through the frmKart_Khan dialog, but only
        /// while no receipt is linked yet (ID_tbl_DA is 0). In any other mode than
        /// "frmForosh_Khedmat" it does nothing except reset the cursor.
        /// </summary>
        private void BtnKart_Khan_Click(object sender, EventArgs e)
        {

            try
            {
                Cursor = Cursors.WaitCursor;
                // Runs the grid's end-edit handler with null arguments, so whatever it derives
                // from the grid is in place before the factor is saved below.
                DG_F_CellEndEdit(null, null);


                // Card-reader receipts apply only to sale factors; a return factor falls straight
                // through to the cursor reset.
                if (Type_Call_This_Page == "frmForosh_Khedmat")
                {
                    // An ID of 0 means the factor has no stored row yet, so it is inserted;
                    // otherwise the existing row is updated. Either way the factor must be stored
                    // before a receipt can point at it.
                    if (ID_tbl_FF_KHed1 == 0)
                    {
                        if (!Save_Factor_And_Sanad_Function())
                        {
                            // A failed save stops the whole action: the flag records the failure,
                            // the cursor is restored and no receipt dialog is opened.
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    else if (ID_tbl_FF_KHed1 != 0)
                    {
                        if (!Update_Factor_And_Sanad_Function())
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }




                    // The permission is checked only after the factor has been saved, so a user
                    // without it still has the factor stored but never reaches the receipt dialog.
                    // A null row means the permission is missing.
                    DataRow dr_worker = userr_class.GetUserPermission("itmDaryaft_Save_Edit");//شما مجوز ثبت دریافت را ندارید


                    if (dr_worker == null)
                    {
                        Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید دریافت را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }



                    // A nonzero ID_tbl_DA means a receipt is already linked, so the else branch
                    // only warns and the dialog is not opened a second time.
                    if (ID_tbl_DA == 0)
                    {

                        // Holds the receipt total read before the dialog, so the change the dialog
                        // makes can be measured afterwards.
                        double dblOld_Mablagh_Daryaft_Factor = 0.0;


                        // Reads the factor row for this ID and fiscal year, with its linked
                        // receipt ID and remaining balance. The outer apply adds the receipt's
                        // total and C_B_frm from tbl_DA, and when no receipt matches, the iif
                        // calls turn them into 0 and an empty string. The code expects exactly one
                        // factor row: if none is found, Rows[0] throws and the catch block shows
                        // the message.
                        dtSearch = khedmat_class.select(@"
                               select ID_tbl_DA,BG_FF_KHed,iif(J_DA is null,0,J_DA) as J_DA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
                               from
                               (
                                    select ID_tbl_DA,BG_FF_KHed from tbl_FF_KHed
                                    where ID_tbl_FF_KHed=" + ID_tbl_FF_KHed1.ToString() + "and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
                               outer apply
                               (
                                    select J_DA,C_B_frm from tbl_DA
                                    where ID_tbl_DA=t.ID_tbl_DA
                                    and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                        // With no linked receipt this is 0, because the query replaced the null
                        // total.
                        dblOld_Mablagh_Daryaft_Factor = double.Parse(dtSearch.Rows[0]["J_DA"].ToString());

                        // The dialog is modal, so the lines below run only after it closes, and by
                        // then it may have created a receipt and linked it to the factor.
                        new frmKart_Khan(ID_tbl_FF_KHed1, "Daryaft_KartKhan_Factor_Forosh_Khedmat", "").ShowDialog();
                        // Repeats the same query to pick up what the dialog wrote: the new receipt
                        // ID, the updated remaining balance and the new total.
                        dtSearch = khedmat_class.select(@"
                               select ID_tbl_DA,BG_FF_KHed,iif(J_DA is null,0,J_DA) as J_DA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
                               from
                               (
                                    select ID_tbl_DA,BG_FF_KHed from tbl_FF_KHed
                                    where ID_tbl_FF_KHed=" + ID_tbl_FF_KHed1.ToString() + "and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
                               outer apply
                               (
                                    select J_DA,C_B_frm from tbl_DA
                                    where ID_tbl_DA=t.ID_tbl_DA
                                    and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                        C_B_frm = dtSearch.Rows[0]["C_B_frm"].ToString();
                        // long.Parse needs a numeric ID_tbl_DA in the factor row; an empty value
                        // throws and is reported by the catch block.
                        ID_tbl_DA = long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString());
                        // Shows the remaining balance exactly as the database returned it.
                        txtBagimande.Text = dtSearch.Rows[0]["BG_FF_KHed"].ToString();


                        // Together the two branches add (new total - old total) to
                        // Old_Mablagh_Daryaft_Factor. For example, 0 before and 500,000 after adds
                        // 500,000; 800,000 before and 300,000 after subtracts 500,000. Equal
                        // totals leave it unchanged.
                        if (double.Parse(dtSearch.Rows[0]["J_DA"].ToString()) > dblOld_Mablagh_Daryaft_Factor)
                            Old_Mablagh_Daryaft_Factor += (double.Parse(dtSearch.Rows[0]["J_DA"].ToString()) - dblOld_Mablagh_Daryaft_Factor);
                        else if (double.Parse(dtSearch.Rows[0]["J_DA"].ToString()) < dblOld_Mablagh_Daryaft_Factor)
                            Old_Mablagh_Daryaft_Factor -= (dblOld_Mablagh_Daryaft_Factor - double.Parse(dtSearch.Rows[0]["J_DA"].ToString()));

                        // Only a receipt that is now linked locks the form's tools and updates the
                        // status label. If the dialog was closed without saving, the form stays
                        // editable.
                        if (long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString()) > 0)
                        {
                            Change_Enable_tools(false);
                            LState.Text = ".دریافتی برای فاکتور صورت گرفت";
                        }
                    }
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافتی برای فاکتور جاری قبلا صورت گرفته است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


                    // Reloads the factor from the database, whichever branch above ran, so the
                    // screen matches the saved state.
                    Load_Dt_Forosh_Khedmat_After_Update(ID_tbl_FF_KHed1);
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing row or a parse failure, restores the cursor
                // and shows its message instead of propagating.
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Opens the receipt dialog for a sale factor, or the payment dialog for a return factor.
        /// Unlike BtnKart_Khan, it also opens when a receipt or payment is already linked, so the
        /// existing one can be edited.
        /// </summary>
        private void btnDaryaft_Click(object sender, EventArgs e)
        {

            try
            {
                Cursor = Cursors.WaitCursor;
                // Commits grid edits through the end-edit handler before the factor is saved, as
                // in BtnKart_Khan.
                DG_F_CellEndEdit(null, null);


                if (Type_Call_This_Page == "frmForosh_Khedmat")
                {
                    // An unsaved factor (ID 0) is inserted and a stored one is updated. The
                    // receipt dialog below needs the stored ID.
                    if (ID_tbl_FF_KHed1 == 0)
                    {
                        if (!Save_Factor_And_Sanad_Function())
                        {
                            // On a failed save the handler marks the factor as not saved and
                            // returns before any permission check or dialog.
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    else if (ID_tbl_FF_KHed1 != 0)
                    {
                        if (!Update_Factor_And_Sanad_Function())
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }





                    // The factor is already stored at this point, so being refused here only
                    // blocks the receipt dialog.
                    DataRow dr_worker = userr_class.GetUserPermission("itmDaryaft_Save_Edit");//شما مجوز ثبت دریافت را ندارید


                    if (dr_worker == null)
                    {
                        Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید دریافت را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }


                    // Receipt total before the dialog, used to work out the change the dialog
                    // made.
                    double dblOld_Mablagh_Daryaft_Factor = 0.0;




                    // Same lookup as in BtnKart_Khan: the factor row plus its linked receipt's
                    // total and C_B_frm, with null receipt values replaced by 0 and an empty
                    // string. Rows[0] requires the factor row to exist for the current fiscal
                    // year.
                    dtSearch = khedmat_class.select(@"
                               select ID_tbl_DA,BG_FF_KHed,iif(J_DA is null,0,J_DA) as J_DA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
                               from
                               (
                                    select ID_tbl_DA,BG_FF_KHed from tbl_FF_KHed
                                    where ID_tbl_FF_KHed=" + ID_tbl_FF_KHed1.ToString() + "and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
                               outer apply
                               (
                                    select J_DA,C_B_frm from tbl_DA
                                    where ID_tbl_DA=t.ID_tbl_DA
                                    and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                    dblOld_Mablagh_Daryaft_Factor = double.Parse(dtSearch.Rows[0]["J_DA"].ToString());

                    // Passes the current ID_tbl_DA, which is 0 when no receipt exists, along with
                    // the factor ID and a caller tag. Control returns here only when the modal
                    // dialog closes.
                    new frmDaryaft(ID_tbl_DA, ID_tbl_FF_KHed1,
                               "Called_For_Daryaft_Factor_Forosh_Khedmat", "").ShowDialog();
                    // Re-reads the row after the dialog, so the linked receipt ID, remaining
                    // balance and total reflect what the dialog saved or deleted.
                    dtSearch = khedmat_class.select(@"
                               select ID_tbl_DA,BG_FF_KHed,iif(J_DA is null,0,J_DA) as J_DA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
                               from
                               (
                                    select ID_tbl_DA,BG_FF_KHed from tbl_FF_KHed
                                    where ID_tbl_FF_KHed=" + ID_tbl_FF_KHed1.ToString() + "and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
                               outer apply
                               (
                                    select J_DA,C_B_frm from tbl_DA
                                    where ID_tbl_DA=t.ID_tbl_DA
                                    and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                    C_B_frm = dtSearch.Rows[0]["C_B_frm"].ToString();
                    // Overwrites the form's receipt ID with the stored value, so a receipt removed
                    // in the dialog resets it to 0.
                    ID_tbl_DA = long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString());
                    txtBagimande.Text = dtSearch.Rows[0]["BG_FF_KHed"].ToString();


                    // Shifts Old_Mablagh_Daryaft_Factor by the net change in the receipt total.
                    // For example, 200,000 before and 350,000 after adds 150,000.
                    if (double.Parse(dtSearch.Rows[0]["J_DA"].ToString()) > dblOld_Mablagh_Daryaft_Factor)
                        Old_Mablagh_Daryaft_Factor += (double.Parse(dtSearch.Rows[0]["J_DA"].ToString()) - dblOld_Mablagh_Daryaft_Factor);
                    else if (double.Parse(dtSearch.Rows[0]["J_DA"].ToString()) < dblOld_Mablagh_Daryaft_Factor)
                        Old_Mablagh_Daryaft_Factor -= (dblOld_Mablagh_Daryaft_Factor - double.Parse(dtSearch.Rows[0]["J_DA"].ToString()));

                    // A linked receipt locks the tools, but New and Receipt are re-enabled, so the
                    // user can start another factor or reopen this receipt.
                    if (long.Parse(dtSearch.Rows[0]["ID_tbl_DA"].ToString()) > 0)
                    {
                        Change_Enable_tools(false);
                        LState.Text = ".دریافتی برای فاکتور صورت گرفت";
                        btnNew.Enabled = true;
                        btnDaryaft.Enabled = true;
                    }
                    else if (!(ID_tbl_DA > 0))
                    {
                        Change_Enable_tools(true);
                    }


                    // Refreshes the sale factor display from the database after the dialog.
                    Load_Dt_Forosh_Khedmat_After_Update(ID_tbl_FF_KHed1);

                }
                else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                {

                    // Return-factor mode: the same sequence, using the return-specific save and
                    // update functions, the payment permission, tbl_FFB_KHed and tbl_PA, and the
                    // payment dialog. ID_tbl_FF_KHed1 holds the return factor's ID here.
                    if (ID_tbl_FF_KHed1 == 0)
                    {
                        if (!Save_Factor_And_Sanad_Function_B())
                        {
                            // A failed save of the return factor ends the action before any
                            // payment work.
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    else if (ID_tbl_FF_KHed1 != 0)
                    {
                        if (!Update_Factor_And_Sanad_Function_B())
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }





                    // Payments for a return factor need the payment save and edit permission, not
                    // the receipt one.
                    DataRow dr_worker = userr_class.GetUserPermission("itmPardakht_Save_Edit");//شما مجوز ثبت پرداخت را ندارید


                    if (dr_worker == null)
                    {
                        Cursor = Cursors.Default;
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کاربر مجوز ثبت و ویرایش رسید پرداخت را ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }



                    // Keeps the old name but holds the payment total (J_PA) from before the
                    // dialog.
                    double dblOld_Mablagh_Daryaft_Factor = 0.0;


                    // Reads the return factor row and its linked payment. The outer apply and iif
                    // give 0 and an empty string when no payment is linked, and Rows[0] requires
                    // the row to exist for this fiscal year.
                    dtSearch = Forosh_Khedmat_class.select(@"
        select ID_tbl_PA,BG_FFB_KHed,
		       iif(J_PA is null,0,J_PA) as J_PA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
		from
		(
			select ID_tbl_PA,BG_FFB_KHed from tbl_FFB_KHed
			where ID_tbl_FFB_KHed=" + ID_tbl_FF_KHed1.ToString() + "and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
		outer apply
		(
			select J_PA,C_B_frm from tbl_PA
			where ID_tbl_PA=t.ID_tbl_PA
			and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                    dblOld_Mablagh_Daryaft_Factor = double.Parse(dtSearch.Rows[0]["J_PA"].ToString());

                    // Opens the payment dialog with the current payment ID (0 if none) and the
                    // return factor ID; execution continues after it closes.
                    new frmPardakht(ID_tbl_PA, ID_tbl_FF_KHed1,
                               "Called_For_Pardakht_Factor_BargashtAz_Forosh_Khedmat", "").ShowDialog();





                    // Re-reads the row to pick up the payment link, remaining balance and payment
                    // total after the dialog.
                    dtSearch = Forosh_Khedmat_class.select(@"
        select ID_tbl_PA,BG_FFB_KHed,
		       iif(J_PA is null,0,J_PA) as J_PA,iif(C_B_frm is null,N'',C_B_frm) as C_B_frm  
		from
		(
			select ID_tbl_PA,BG_FFB_KHed from tbl_FFB_KHed
			where ID_tbl_FFB_KHed=" + ID_tbl_FF_KHed1.ToString() + "and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + @")as t
		outer apply
		(
			select J_PA,C_B_frm from tbl_PA
			where ID_tbl_PA=t.ID_tbl_PA
			and   ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + ")as tt");
                    C_B_frm = dtSearch.Rows[0]["C_B_frm"].ToString();
                    ID_tbl_PA = long.Parse(dtSearch.Rows[0]["ID_tbl_PA"].ToString());
                    txtBagimande.Text = dtSearch.Rows[0]["BG_FFB_KHed"].ToString();


                    // Applies the net change in the payment total to the same
                    // Old_Mablagh_Daryaft_Factor field the receipt path uses. For example, 100,000
                    // before and 40,000 after subtracts 60,000.
                    if (double.Parse(dtSearch.Rows[0]["J_PA"].ToString()) > dblOld_Mablagh_Daryaft_Factor)
                        Old_Mablagh_Daryaft_Factor += (double.Parse(dtSearch.Rows[0]["J_PA"].ToString()) - dblOld_Mablagh_Daryaft_Factor);
                    else if (double.Parse(dtSearch.Rows[0]["J_PA"].ToString()) < dblOld_Mablagh_Daryaft_Factor)
                        Old_Mablagh_Daryaft_Factor -= (dblOld_Mablagh_Daryaft_Factor - double.Parse(dtSearch.Rows[0]["J_PA"].ToString()));


                    Cursor = Cursors.Default;
                    // With a linked payment the tools are locked, but New and Receipt stay usable;
                    // with none the tools are unlocked, since ID_tbl_PA was just read from the
                    // same column.
                    if (long.Parse(dtSearch.Rows[0]["ID_tbl_PA"].ToString()) > 0)
                    {
                        Change_Enable_tools(false);
                        LState.Text = ".پرداختی برای فاکتور صورت گرفت";
                        btnNew.Enabled = true;
                        btnDaryaft.Enabled = true;

                    }
                    else if (!(ID_tbl_PA > 0))
                    {
                        Change_Enable_tools(true);
                    }



                    // Refreshes the return factor display from the database.
                    Load_Dt_BargashtAz_Forosh_Khedmat_After_Update(ID_tbl_FF_KHed1);
                }
                // Also reached when the mode matches neither branch, in which case the handler
                // only restores the cursor.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opens the accounting document linked to the factor in a modal frmSanad, tagged with the
        /// caller name that matches the form's mode. Nothing opens while Variable_ID_tbl_S1 is 0,
        /// or when the mode is neither of the two known values.
        /// </summary>
        private void btnView_Sanad_Click(object sender, EventArgs e)
        {

            try
            {
                if (Type_Call_This_Page == "frmForosh_Khedmat")
                {
                    if (Variable_ID_tbl_S1 != 0)
                        new frmSanad(Variable_ID_tbl_S1,
                        "frmFactor_Forosh_Khedmat", "").ShowDialog();
                }
                else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                {
                    if (Variable_ID_tbl_S1 != 0)
                        new frmSanad(Variable_ID_tbl_S1,
                        "frmBargashtAz_Forosh_Khedmat", "").ShowDialog();
                }

            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }

        /// <summary>
        /// Prints the current factor in the layout chosen by indexx (1 to 5). Any other value still
        /// runs the balance and print queries but opens no report and leaves the printed flag
        /// unchanged.
        /// </summary>
        void Printt(int indexx)
        {


            try
            {
                // A factor that has not been saved (ID 0 or less) cannot be printed, so the method
                // returns silently.
                if (!(ID_tbl_FF_KHed1 > 0))
                    return;



                if (Type_Call_This_Page == "frmForosh_Khedmat")
                {
                    // The first string holds the account's overall balance and the second its
                    // balance before this factor. Each stays empty when its setting is off.
                    string str_Bandi_Mnd_Kol = "", str_Bandi_Mnd_F = "";


                    // Settings are read from the first row of dtSettings; the flag text must
                    // convert with Convert.ToBoolean.
                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                    {
                        #region
                        // Asks the balance procedure for the overall balance of the account whose
                        // ID is typed in tID_tbl_TarafHesab. long.Parse throws on an empty or
                        // non-numeric box, and the catch shows the message.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1",
                                long.Parse(tID_tbl_TarafHesab.Text), Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // The format "#,0" rounds to a whole number with thousands separators,
                            // e.g. 1234567.8 becomes "1,234,568". The Type_Mnd text from the same
                            // row is then appended after three spaces.
                            str_Bandi_Mnd_Kol = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                            str_Bandi_Mnd_Kol = ("مانده کلی طرفحساب :") + str_Bandi_Mnd_Kol + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                        }
                        #endregion
                    }


                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                    {
                        #region
                        // Builds two SQL filter fragments from the stored factor row and joins
                        // them with "@". The first limits to documents dated on or before the
                        // factor's date for this account. The second adds conditions on the lines
                        // created by this factor's table and ID.
                        str_Bandi_Mnd_F = @"AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + @"') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";

                        str_Bandi_Mnd_F = str_Bandi_Mnd_F + "@" + @"AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString() + @"') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + @") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FF_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FF_KHed"].ToString() + ")";


                        // The account ID argument is 0 here, because the account and date
                        // restrictions travel inside the filter string instead.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd",
                                    0, Global_ID_tbl_SalMaly, str_Bandi_Mnd_F, "frmForosh_Khedmat");
                        // The variable is cleared before reuse, so if the procedure returns no
                        // rows the filter text does not end up on the printout.
                        str_Bandi_Mnd_F = "";
                        if (dtSearch.Rows.Count > 0)
                        {
                            str_Bandi_Mnd_F = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                            str_Bandi_Mnd_F = ("مانده از قبل طرفحساب :") + str_Bandi_Mnd_F + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                        }
                        #endregion
                    }




                    // Joins both balance texts with "@" for the report, even when either is empty.
                    // With only the overall balance enabled, for example, the result ends in "@".
                    str_Bandi_Mnd_Kol = str_Bandi_Mnd_Kol + "@" + str_Bandi_Mnd_F;
                    // Fetches the factor's print rows from the print procedure. The extra filter
                    // restricts the item lines to this factor's ID.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, Global_ID_tbl_SalMaly, @"AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");




                    // The five branches differ only in the report layout name passed to
                    // frmReport_Factor.
                    if (indexx == 1)
                    {
                        // The amount text is txtCount_Kol_Mablagh3, then "*", then num2str applied
                        // to the remaining balance, then the currency word. For example,
                        // "1,250,000" loses its commas and becomes 1250000 before num2str. A blank
                        // or non-numeric remaining balance throws and is reported by the catch.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        new frmReport_Factor(dtSearch, "چاپ فاکتور فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "Factor_Khedmat").ShowDialog();


                        // Once the report dialog closes, the factor is flagged as printed in the
                        // database whether or not a page was actually printed.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }
                    else if (indexx == 2)
                    {
                        // Same amount text as layout 1.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        // Layout 2 differs from layout 1 only in its report name.
                        new frmReport_Factor(dtSearch, "چاپ فاکتور فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "Factor_Khedmat1").ShowDialog();


                        // Flags the factor as printed after this layout's dialog closes.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }
                    else if (indexx == 3)
                    {
                        // Same amount text, built for the A5 layout.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        new frmReport_Factor(dtSearch, "چاپ فاکتور فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "Factor_Khedmat_A5").ShowDialog();


                        // Flags the factor as printed after the A5 dialog.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }
                    else if (indexx == 4)
                    {
                        // Same amount text, built for the A5 layout with the Amody name.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        new frmReport_Factor(dtSearch, "چاپ فاکتور فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "Factor_Khedmat_A5_Amody").ShowDialog();


                        // Flags the factor as printed after this dialog.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }
                    else if (indexx == 5)
                    {
                        // Same amount text, built for the Fish_Print1 layout.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        new frmReport_Factor(dtSearch, "چاپ فاکتور فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "Factor_Khedmat_Fish_Print1").ShowDialog();


                        // Flags the factor as printed after this dialog.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }

                }
                else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
                {
                    // Return-factor printing follows the sale path, but reads the return factor's
                    // date and ID columns and uses the return print procedure and layouts. It
                    // still passes "frmForosh_Khedmat" as the caller name.
                    string str_Bandi_Mnd_Kol = "", str_Bandi_Mnd_F = "";


                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkPrint_All_Mande_Tarafhesab"].ToString()))
                    {
                        #region
                        // Overall balance of the account typed in the form, computed exactly as
                        // for a sale factor.
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "ALL_Mnd1",
                                long.Parse(tID_tbl_TarafHesab.Text), Global_ID_tbl_SalMaly, "", "frmForosh_Khedmat");

                        if (dtSearch.Rows.Count > 0)
                        {
                            str_Bandi_Mnd_Kol = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                            str_Bandi_Mnd_Kol = ("مانده کلی طرفحساب :") + str_Bandi_Mnd_Kol + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                        }
                        #endregion
                    }


                    if (Convert.ToBoolean(dtSettings.Rows[0]["chkPrint_Befor_Mande_Tarafhesab"].ToString()))
                    {
                        #region
                        // Same two "@"-joined filters, built from the return factor's date and ID.
                        // The second restricts to lines created by tbl_FFB_KHed for this return
                        // factor.
                        str_Bandi_Mnd_F = @"AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + @"') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + ") ";

                        str_Bandi_Mnd_F = str_Bandi_Mnd_F + "@" + @"AND(Date_S1<=N'" + dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString() + @"') AND(tbl_S2.ID_tbl_Self_Hesab_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString() + @") AND(tbl_S2.Created_By_Tb_N_S2='tbl_FFB_KHed')AND(tbl_S2.Created_By_Tb_I_S2=" + dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FFB_KHed"].ToString() + ")";
                        dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_Mnd_TarafHesab", "Befor_Mnd",
                                    0, Global_ID_tbl_SalMaly, str_Bandi_Mnd_F, "frmForosh_Khedmat");
                        // Cleared so that an empty result leaves no filter text for the report.
                        str_Bandi_Mnd_F = "";
                        if (dtSearch.Rows.Count > 0)
                        {
                            str_Bandi_Mnd_F = double.Parse(dtSearch.Rows[0]["Mnd"].ToString()).ToString("#,0");
                            str_Bandi_Mnd_F = ("مانده از قبل طرفحساب :") + str_Bandi_Mnd_F + "   " + dtSearch.Rows[0]["Type_Mnd"].ToString();
                        }
                        #endregion
                    }


                    // Combines the two balance texts with "@" as in the sale path.
                    str_Bandi_Mnd_Kol = str_Bandi_Mnd_Kol + "@" + str_Bandi_Mnd_F;
                    // Fetches the return factor's print rows, filtered by ID_tbl_FF_KHed1, which
                    // holds the return factor's ID in this mode.
                    dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FFB_KHed_To_Print", "Print_f", ID_tbl_FF_KHed1, Global_ID_tbl_SalMaly, @"AND tbl_F_Aglm_Khed.ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");



                    // As in the sale path, indexx only selects the report layout name.
                    if (indexx == 1)
                    {
                        // Amount text is built the same way: count text, "*", num2str of the
                        // remaining balance, then the currency word.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        new frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "BargashtAz_Khedmat").ShowDialog();


                        // The printed flag is set through Forosh_Khedmat_class using the return
                        // factor's ID.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }
                    else if (indexx == 2)
                    {
                        // Same amount text for the second return layout.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        new frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "BargashtAz_Khedmat1").ShowDialog();


                        // Flags the return factor as printed after the dialog.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }
                    else if (indexx == 3)
                    {
                        // Same amount text for the A5 return layout.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        new frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "BargashtAz_Khedmat_A5").ShowDialog();


                        // Flags the return factor as printed after the A5 dialog.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }
                    else if (indexx == 4)
                    {
                        // Same amount text for the A5 Amody return layout.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        new frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "BargashtAz_Khedmat_A5_Amody").ShowDialog();


                        // Flags the return factor as printed after this dialog.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }
                    else if (indexx == 5)
                    {
                        // Same amount text for the Fish_Print1 return layout.
                        string kol_mablagh3 = txtCount_Kol_Mablagh3.Text + "*";


                        kol_mablagh3 += Number_To_Harf_class.num2str(double.Parse(txtBagimande.Text.Trim().Replace(",", "")).ToString());
                        kol_mablagh3 += " ریال";


                        new frmReport_Factor(dtSearch, "چاپ فاکتور برگشت از فروش خدمت", str_Bandi_Mnd_Kol, kol_mablagh3,
                        "BargashtAz_Khedmat_Fish_Print1").ShowDialog();


                        // Flags the return factor as printed after this dialog.
                        Forosh_Khedmat_class._IS_PR = "چاپ شده";
                        Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                        Forosh_Khedmat_class.Update_IS_Printed_Factor();


                    }




                }
            }
            catch (Exception ex)
            {
                // Failures in a query, a parse or the report are shown as a message. In that case
                // the printed flag is not set, unless the failure happened after it.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Selects print layout 1; the mode and the saved-factor check are handled inside Printt.
        /// </summary>
        private void p1_Click(object sender, EventArgs e)
        {
            Printt(1);

        }

        /// <summary>
        /// Selects print layout 2.
        /// </summary>
        private void p2_Click(object sender, EventArgs e)
        {
            Printt(2);
        }

        /// <summary>
        /// Selects the A5 print layout (index 3).
        /// </summary>
        private void p3_Click(object sender, EventArgs e)
        {
            Printt(3);
        }

        /// <summary>
        /// Selects print layout 4, the A5 layout with the Amody name.
        /// </summary>
        private void p4_Click(object sender, EventArgs e)
        {
            Printt(4);
        }

        /// <summary>
        /// Selects print layout 5, the Fish_Print1 layout.
        /// </summary>
        private void p5_Click(object sender, EventArgs e)
        {
            Printt(5);
        }

    }
}
