/*
 * Handles the New, Delete and View buttons of a group payment form. New looks at ID_tbl_PA11,
 * Save_PardaKht_And_Sanad and J_PA to decide whether there is unsaved work. It may call
 * btnSave_Click and then reads Save_PardaKht_And_Sanad again to see whether saving worked.
 * Otherwise it discards draft cheque rows and clears the form. Delete checks the loaded payment
 * (dt_Old_PA) and its voucher (ID_tbl_S1_Str), removes the vouchers, cheque rows, payment rows and
 * the payment itself through checked _Taransaction calls, commits, and then calls btnNew_Click to
 * reset. View opens the payment's voucher in frmSanad.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        #region Del
        /// <summary>
        /// Picks a path from the form's state: a draft (ID_tbl_PA11 zero, Not_Saved, J_PA non-zero)
        /// or an existing payment marked Not_Saved (ID_tbl_PA11 non-zero). Any path that doesn't
        /// return early ends in Clear_TexBoxes. When btnDel_Click calls this after a deletion,
        /// ID_tbl_PA11 and J_PA are 0, so both branches are skipped and the form is only cleared.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Draft case, entered only when J_PA is non-zero. Example: ID_tbl_PA11 0, Not_Saved
            // and J_PA 5000 enters here. With J_PA 0 it falls straight through to Clear_TexBoxes.
            if (ID_tbl_PA11 == 0 && Save_PardaKht_And_Sanad == "Not_Saved" && J_PA != 0)
            {
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟",
                "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                // A Cancel result runs btnSave_Click and then reads Save_PardaKht_And_Sanad again.
                // Is_Saved falls through to clear the form, while Not_Saved returns and keeps the
                // entered data.
                if (result == DialogResult.Cancel)
                {
                    btnSave_Click(null, null);
                    if (Save_PardaKht_And_Sanad == "Is_Saved") { }
                    else if(Save_PardaKht_And_Sanad == "Not_Saved")
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                else if (result == DialogResult.Yes)
                {
                    Cursor = Cursors.Default;
                    return;
                }
                else if (result == DialogResult.No && Call_This_Page_For1 == "")
                {
                    dtSearch = P_Ch_class.select("select tbl_P_Ch1.ID_tbl_P_Ch1,tbl_P_Ch1.ID_tbl_D_Ch\r\n" +
                                                "                                                from tbl_P_Ch1 \r\n" +
                                                "                                                inner join tbl_D_Ch on tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch \r\n" +
                                                "                                                where tbl_P_Ch1.ID_tbl_Users="
                                                + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() + " AND   ID_tbl_PA1=0\r\n" +
                                                "                                                   AND   tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // DataSource is cleared first because a bound DataGridView does not allow
                    // Rows.Clear.
                    DGChek.DataSource = null;
                    DGChek.Rows.Clear();
                    // For each draft cheque row, its V_P_Ch_class rows are deleted before the
                    // tbl_P_Ch1 row itself. The cheque in tbl_D_Ch then gets Used_N_Ch set to
                    // false. No commit or rollback follows these calls here.
                    for (int ii = 0; ii < dtSearch.Rows.Count; ii++)
                    {
                        V_P_Ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[ii]["ID_tbl_P_Ch1"].ToString());
                        V_P_Ch_class.Delete_By_ID_tbl_P_Ch1();
                        P_Ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[ii]["ID_tbl_P_Ch1"].ToString());
                        P_Ch_class.Delete();
                        chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[ii]["ID_tbl_D_Ch"].ToString());
                        chek_class._Used_N_Ch = false;
                        chek_class.Update_Used_N_Ch();
                    }
                    Cursor = Cursors.Default;
                    Clear_TexBoxes();
                    return;
                }
                else if (result == DialogResult.No && Call_This_Page_For1 != "")
                {
                    dtSearch = P_Ch_class.select("select tbl_P_Ch1.ID_tbl_P_Ch1,tbl_P_Ch1.ID_tbl_D_Ch\r\n" +
                                               "                                                from tbl_P_Ch1 \r\n" +
                                               "                                                inner join tbl_D_Ch on tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch \r\n" +
                                               "                                                where tbl_P_Ch1.ID_tbl_Users="
                                               + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() + " AND   ID_tbl_PA1=0\r\n" +
                                               "                                                   AND   tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        V_P_Ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                        V_P_Ch_class.Delete_By_ID_tbl_P_Ch1();
                        P_Ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                        P_Ch_class.Delete();
                        chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                        chek_class._Used_N_Ch = false;
                        chek_class.Update_Used_N_Ch();
                    }
                    return;
                }
            }
            else if (ID_tbl_PA11 != 0 && Save_PardaKht_And_Sanad == "Not_Saved")
            {
                if (Close_This_Page_Without_Update == "Close_Without_Update")
                {
                    Clear_TexBoxes();
                    return;
                }
                // Looks for an opening voucher (Type_ES1 Eftetahye) in the current fiscal year. If
                // one exists, chkUse_AvalD is checked and the fiscal year id is 1, the method
                // returns with nothing saved or cleared.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht1");
                if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked && GlobalVars.Global_ID_tbl_SalMaly == 1) return;
                // Payments whose C_B_frm is one of these five origins return here untouched. P_Eyd
                // is not among them, so such a payment goes on to the next check.
                if ((dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pyk" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Ms" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Pardakht_Hog"
                    || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_Bazkh_Morkhs") || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_tbl_Moh_Porsant"
                    )
                {
                    Cursor = Cursors.Default;
                    return;
                }
                // When the form was opened directly, only a payment with C_B_frm equal to BG_P
                // goes on. Any other origin returns.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() != "BG_P" && Call_This_Page_For1 == "")
                {
                    Cursor = Cursors.Default;
                    return;
                }
                // If the loaded voucher's Vazyat_S1 is دائم, the form is cleared and no save
                // prompt is shown.
                if (dt_Old_S.Rows.Count > 0)
                {
                    if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                    {
                        Clear_TexBoxes();
                        return;
                    }
                }
                // Same prompt as in the draft case, but here both Cancel and No run btnSave_Click.
                // Either way it continues only when Save_PardaKht_And_Sanad reads Is_Saved. Yes
                // returns.
                DialogResult result1 = FarsiMessageBox.MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟",
                "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                if (result1 == DialogResult.Cancel)
                {
                    btnSave_Click(null, null);
                    if (Save_PardaKht_And_Sanad == "Is_Saved") { }
                    else if (Save_PardaKht_And_Sanad == "Not_Saved")
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                else if (result1 == DialogResult.Yes)
                {
                    Cursor = Cursors.Default;
                    return;
                }
                else if (result1 == DialogResult.No)
                {
                    btnSave_Click(null, null);
                    if (Save_PardaKht_And_Sanad == "Is_Saved") { }
                    else if (Save_PardaKht_And_Sanad == "Not_Saved")
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                }
            }
            // Reached after a successful save, or when neither branch applied, for example a draft
            // with J_PA 0.
            Clear_TexBoxes();
        }
        /// <summary>
        /// Deletes the loaded payment and everything tied to it. All checks run first, and each one
        /// returns after a message. Only then do the deletions start. Each deletion call's false
        /// result becomes an exception, so the catch block rolls back DataAccessLayer.objTrans. The
        /// finally block closes DataAccessLayer.con1 on every exit, early returns included.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت گروهی جاری به همراه سند مربوطه حذف خواهد شد ، آیا مطمئن هستید؟", "پرســـش؟",
                    "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // A Yes result returns without deleting; any other result goes on.
                if (result == DialogResult.Yes) return;
                // Set by the switch when a payment created from another page (by C_B_frm) is being
                // deleted from this form opened directly. A non-empty Call_This_Page_For1 lets
                // every case pass. C_B_frm values not listed, such as BG_P, leave it false.
                bool Is_Loked = false;
                switch (dt_Old_PA.Rows[0]["C_B_frm"].ToString())
                {
                    case "P_Ms":
                        {
                            if (Call_This_Page_For1 == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت گروهی برای مساعده پرسنل ایجاد شده است، جهت حذف بایستی به صفحه مربوطه مراجعه نمایید", "!خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Is_Loked = true;
                            }
                        }
                        break;
                    case "P_Pyk":
                        {

                            if (Call_This_Page_For1 == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت گروهی برای پایانکار پرسنل ایجاد شده است، جهت حذف بایستی به صفحه مربوطه مراجعه نمایید", "!خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Is_Loked = true;
                            }
                        }
                        break;
                    case "P_Eyd":
                        {

                            if (Call_This_Page_For1 == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت گروهی برای عیدی پرسنل ایجاد شده است، جهت حذف بایستی به صفحه مربوطه مراجعه نمایید", "!خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Is_Loked = true;
                            }
                        }
                        break;
                    case "P_Pardakht_Hog":
                        {

                            if (Call_This_Page_For1 == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت گروهی برای پرداخت پرسنل ایجاد شده است، جهت حذف بایستی به صفحه مربوطه مراجعه نمایید", "!خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Is_Loked = true;
                            }
                        }
                        break;
                    case "P_Bazkh_Morkhs":
                        {

                            if (Call_This_Page_For1 == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت گروهی برای بازخرید مرخصی ایجاد شده است، جهت حذف بایستی به صفحه مربوطه مراجعه نمایید", "!خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Is_Loked = true;
                            }
                        }
                        break;
                    case "P_tbl_Moh_Porsant":
                        {

                            if (Call_This_Page_For1 == "")
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "برگه پرداخت گروهی برای پورسانت بازاریاب ایجاد شده است، جهت حذف بایستی به صفحه مربوطه مراجعه نمایید", "!خطا", "تایید", "بله", "انصراف",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                Is_Loked = true;
                            }
                        }
                        break;
                }
                if (Is_Loked) return;
                // Re-reads the payment row for this fiscal year. If it no longer exists, the page
                // is marked Close_Without_Update and closed, so btnNew_Click will not try to save
                // it.
                dtSearch = PA_class.select("select ID_tbl_PA1 from tbl_PA1 where ID_tbl_PA1=" + ID_tbl_PA11.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (!(dtSearch.Rows.Count > 0))
                {

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".برگه پرداخت گروهی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    Close();
                    return;
                }
                // A payment carried over from the previous fiscal year (Trans_Frm_Old_PA true) is
                // refused.
                if ((bool)dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"])
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف برگه پرداخت گروهی وجود ندارد، برگه پرداخت گروهی از سال مالی گذشته انتقال یافته است", "خطا", "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Refuses deletion when an opening voucher exists and chkUse_AvalD is checked.
                // Unlike btnNew_Click, this check does not look at the fiscal year id.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht1");
                if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف برگه پرداخت گروهی وجود ندارد، برگه پرداخت گروهی در سند افتتاحیه استفاده شده است", "خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Loads the lines of the payment's voucher. If no rows come back, Rows[0] throws
                // and the catch shows that exception's message.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", ID_tbl_S1_Str, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                if (dtSearch.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {

                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سند برگه پرداخت گروهی انتخاب شده قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // Every line must have been created by tbl_PA1. A single line added by hand blocks
                // the deletion.
                for (int iii = 0; iii < dtSearch.Rows.Count; iii++)
                {
                    if (dtSearch.Rows[iii]["Created_By_Tb_N_S2"].ToString() != "tbl_PA1")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند برگه پرداخت گروهی وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }
                }
                // Reads the payment's cheque rows outside the transaction. This first pass only
                // checks each cheque's status vouchers. The deleting pass further down re-reads
                // them inside the transaction.
                DataTable dt = new DataTable();
                dt = P_Ch_class.select("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA11.ToString() + " AND tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dt.Rows[i]["ID_tbl_P_Ch1"].ToString());
                    // Index starts at 1, so the first tbl_V_P_Ch1 row returned for a cheque is not
                    // examined. For every later row, a دائم voucher or a line not created by
                    // tbl_V_P_Ch1 stops the deletion before anything is removed.
                    for (int j = 1; j < dtSearch.Rows.Count; j++)
                    {
                        dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Select_S11", long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                        if (dtSearch1.Rows.Count > 0 && dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                        {

                            FarsiMessageBox.MsgBox.ShowMessage(0, "سند وضعیت چک در این برگه پرداخت گروهی قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        for (int ii = 0; ii < dtSearch1.Rows.Count; ii++)
                        {
                            if (dtSearch1.Rows[ii]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch1")
                            {

                                FarsiMessageBox.MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک در این برگه پرداخت گروهی وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                        }
                    }
                }
                // Deletion phase. For each cheque's status vouchers, again from index 1, the
                // attached files are removed first, then the voucher lines (s2), then the voucher
                // header (s1). Any false result throws and rolls back.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_V_P_Ch1 where ID_tbl_P_Ch1=" + dt.Rows[i]["ID_tbl_P_Ch1"].ToString());
                    for (int j = 1; j < dtSearch.Rows.Count; j++)
                    {
                        files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                        files_S1_class._Typ_Tbl = "tbl_S1";
                        if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                            throw new Exception();
                        s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                        if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                            throw new Exception();
                        s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[j]["ID_tbl_S1"].ToString());
                        if (!s1_class.Delete_Taransaction())
                            throw new Exception();
                    }
                }
                // The payment's own voucher is removed next, in the order lines, files, header,
                // all keyed by ID_tbl_S1_Str.
                s2_class._ID_tbl_S1 = ID_tbl_S1_Str;
                if (!s2_class.Delete_By_ID_tbl_S1_Taransaction())
                    throw new Exception();
                files_S1_class._ID_tbl = ID_tbl_S1_Str;
                files_S1_class._Typ_Tbl = "tbl_S1";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                    throw new Exception();
                s1_class._ID_tbl_S1 = ID_tbl_S1_Str;
                if (!s1_class.Delete_Taransaction())
                    throw new Exception();
                // Cheque rows are read again through the transactional select. For each one, its
                // status rows are deleted and the cheque in tbl_D_Ch is set back to Used_N_Ch
                // false. All tbl_P_Ch1 rows of the payment are then deleted together by
                // ID_tbl_PA1.
                dtSearch = P_Ch_class.select_Taransaction("select ID_tbl_P_Ch1,ID_tbl_D_Ch from tbl_P_Ch1 where ID_tbl_PA1=" + ID_tbl_PA11.ToString() + " AND tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    V_P_Ch_class._ID_tbl_P_Ch1 = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch1"].ToString());
                    if (!V_P_Ch_class.Delete_By_ID_tbl_P_Ch1_Taransaction())
                        throw new Exception();
                    chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                    chek_class._Used_N_Ch = false;
                    if (!chek_class.Update_Used_N_Ch_Taransaction())
                        throw new Exception();
                }
                P_Ch_class._ID_tbl_PA1 = ID_tbl_PA11;
                if (!P_Ch_class.Delete_BY_ID_PA1_Taransaction())
                    throw new Exception();
                // The remaining child rows of the payment go before the tbl_PA1 row itself:
                // Riz_PA, PA_H, pa_Sayer, and files of type tbl_PA.
                Riz_PA_Class._ID_tbl_PA1 = ID_tbl_PA11;
                if (!Riz_PA_Class.Delete_By_ID_tbl_PA1_Taransaction())
                    throw new Exception();
                PA_H_class._ID_tbl_PA1 = ID_tbl_PA11;
                if (!PA_H_class.Delete_By_ID_tbl_PA1_Taransaction())
                    throw new Exception();
                pa_Sayer_class._ID_tbl_PA1 = ID_tbl_PA11;
                if (!pa_Sayer_class.Delete_By_ID_tbl_PA1_Taransaction())
                    throw new Exception();
                files_S1_class._ID_tbl = ID_tbl_PA11;
                files_S1_class._Typ_Tbl = "tbl_PA";
                if (!files_S1_class.delete_By_ID_Typ_tbl_Taransaction())
                    throw new Exception();
                PA_class._ID_tbl_PA1 = ID_tbl_PA11;
                if (!PA_class.Delete_Taransaction())
                    throw new Exception();
                // When a source page opened this form, its record (ID_tbl_Called_This_Page) gets
                // ID_tbl_PA1 reset to 0. Its last-update date is set through
                // tarikh_shamsi.miladi_to_shamsi and its time as HH:mm:ss, for example 14:05:09.
                // Only the block matching Call_This_Page_For1 runs.
                if (Call_This_Page_For1 == "P_Ms")
                {

                    Mosaede_Class._ID_tbl_PA1 = 0;
                    Mosaede_Class._ID_tbl_Ms = ID_tbl_Called_This_Page;
                    if (!Mosaede_Class.Update_ID_tbl_PA1_Taransaction())
                        throw new Exception();
                    Mosaede_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Mosaede_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Mosaede_Class._ID_tbl_Ms = ID_tbl_Called_This_Page;
                    if (!Mosaede_Class.Update_LastUp_Taransaction())
                        throw new Exception();
                }
                // Same unlinking for a payment opened from the P_Pyk page, keyed by _ID_tbl_Pyk.
                if (Call_This_Page_For1 == "P_Pyk")
                {

                    PayanKar_Class._ID_tbl_PA1 = 0;
                    PayanKar_Class._ID_tbl_Pyk = ID_tbl_Called_This_Page;
                    if (!PayanKar_Class.Update_ID_tbl_PA1_Taransaction())
                        throw new Exception();
                    PayanKar_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    PayanKar_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    PayanKar_Class._ID_tbl_Pyk = ID_tbl_Called_This_Page;
                    if (!PayanKar_Class.Update_LastUp_Taransaction())
                        throw new Exception();
                }
                // Same unlinking for P_Eyd. It runs here even though btnNew_Click's origin list
                // leaves P_Eyd out.
                if (Call_This_Page_For1 == "P_Eyd")
                {

                    Eydi_Class._ID_tbl_PA1 = 0;
                    Eydi_Class._ID_tbl_Eyd = ID_tbl_Called_This_Page;
                    if (!Eydi_Class.Update_ID_tbl_PA1_Taransaction())
                        throw new Exception();
                    Eydi_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Eydi_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Eydi_Class._ID_tbl_Eyd = ID_tbl_Called_This_Page;
                    if (!Eydi_Class.Update_LastUp_Taransaction())
                        throw new Exception();
                }
                // Same unlinking for P_Pardakht_Hog, keyed by _ID_tbl_Pardakht_Hog.
                if (Call_This_Page_For1 == "P_Pardakht_Hog")
                {

                    Pardakht_Hog_Class._ID_tbl_PA1 = 0;
                    Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = ID_tbl_Called_This_Page;
                    if (!Pardakht_Hog_Class.Update_ID_tbl_PA1_Taransaction())
                        throw new Exception();
                    Pardakht_Hog_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Pardakht_Hog_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Pardakht_Hog_Class._ID_tbl_Pardakht_Hog = ID_tbl_Called_This_Page;
                    if (!Pardakht_Hog_Class.Update_LastUp_Taransaction())
                        throw new Exception();
                }
                // Same unlinking for P_Bazkh_Morkhs, keyed by _ID_tbl_Bazkh_Morkhs.
                if (Call_This_Page_For1 == "P_Bazkh_Morkhs")
                {

                    BazKh_Morkhs_Class._ID_tbl_PA1 = 0;
                    BazKh_Morkhs_Class._ID_tbl_Bazkh_Morkhs = ID_tbl_Called_This_Page;
                    if (!BazKh_Morkhs_Class.Update_ID_tbl_PA1_Taransaction())
                        throw new Exception();
                    BazKh_Morkhs_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    BazKh_Morkhs_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    BazKh_Morkhs_Class._ID_tbl_Bazkh_Morkhs = ID_tbl_Called_This_Page;
                    if (!BazKh_Morkhs_Class.Update_LastUp_Taransaction())
                        throw new Exception();
                }
                // Same unlinking for P_tbl_Moh_Porsant, keyed by _ID_tbl_Moh_Porsant.
                if (Call_This_Page_For1 == "P_tbl_Moh_Porsant")
                {
                    Moh_Porsant_Class._ID_tbl_PA1 = 0;
                    Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Called_This_Page;
                    if (!Moh_Porsant_Class.Update_ID_tbl_PA1_Taransaction())
                        throw new Exception();
                    Moh_Porsant_Class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                    Moh_Porsant_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    Moh_Porsant_Class._ID_tbl_Moh_Porsant = ID_tbl_Called_This_Page;
                    if (!Moh_Porsant_Class.Update_LastUp_Taransaction())
                        throw new Exception();
                }
                // The log text records the voucher id, payment id, date, description and the total
                // from T_J_PA with commas removed, so 1,250,000 is stored as 1250000. insert1 is
                // checked like the deletes, so a failed log entry also rolls back every deletion.
                log_class._Log_Description = "";
                log_class._Log_Description += "*حذف برگه پرداخت گروهی*" + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + ID_tbl_S1_Str.ToString() + Environment.NewLine;
                log_class._Log_Description += "شماره پرداخت : " + ID_tbl_PA11.ToString() + Environment.NewLine;
                log_class._Log_Description += "تاریخ : " + txtDate_PA.Text + Environment.NewLine;
                log_class._Log_Description += "شرح:" + txtDesc_PA.Text.Trim() + Environment.NewLine;
                log_class._Log_Description += "مبلغ :" + T_J_PA.Text.Replace(",", "") + Environment.NewLine;
                log_class._Form_Name = "فرم برگه پرداخت گروهی";
                if (!log_class.insert1())
                    throw new Exception();
                // After the commit, the transaction is disposed and set to null, so the catch
                // block's null check and any later calls find no open transaction.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // Setting ID_tbl_PA11 and J_PA to 0 with Not_Saved makes btnNew_Click skip both
                // branches and only clear the form, without a save prompt.
                ID_tbl_PA11 = 0;
                J_PA = 0;
                Save_PardaKht_And_Sanad = "Not_Saved";
                btnNew_Click(null, null);
            }
            catch (System.Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rolls back only when a transaction is still set; the null check covers
                // exceptions raised while none is open.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally { DataAccessLayer.con1.Close(); }
        }

        /// <summary>
        /// Opens the payment's voucher (ID_tbl_S1_Str) in frmSanad as a modal dialog, only when a
        /// payment is loaded. For a draft with ID_tbl_PA11 0 it does nothing.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            try
            {
                if (ID_tbl_PA11 != 0)
                    new frmSanad(ID_tbl_S1_Str, "frmPardakht1", "").ShowDialog();
            }
            catch (Exception f)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, f.Message, "خطا", "تایید", "بله", "انصراف",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
