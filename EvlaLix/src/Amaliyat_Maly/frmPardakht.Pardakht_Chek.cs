/*
 * Adds and removes the cheques on a payment form (frmPardakht). The add handler checks the chosen
 * counterparty, ledger accounts and date against the database, then opens the cheque-entry dialog.
 * When the dialog closes, it reloads the cheque grid from the database and recalculates the
 * totals. The grid's click handler deletes one cheque, but first it checks several rules. Then it
 * deletes the cheque's status documents, attachments and status rows, and frees the cheque leaf.
 * Both handlers reuse the form-level scratch tables dtSearch and dtSearch1. When the payment
 * already exists, they guard edits against concurrent changes by comparing against the
 * dt_Old_Update snapshot.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        /// <summary>
        /// Runs its checks in a fixed order and stops at the first one that fails: counterparty
        /// present, counterparty exists, ledger/tafsil codes, date, then the concurrency check.
        /// Only after all of them pass is the dialog opened and the grid rebuilt. Any exception,
        /// such as a failed long.Parse on the ID textbox, is shown in the catch as a message box.
        /// </summary>
        private void btnAdd_Pardakht_Chek_Click(object sender, EventArgs e)
        {
            try
            {
                // The payment type at index 6 of cmbType_Pardakht is exempt. Every other type
                // needs a non-blank counterparty name and an ID that is neither "0" nor empty.
                if (cmbType_Pardakht.SelectedIndex != 6 && (cmbTaraf_Hesab.Text.Trim() == "" || txtID_tbl_TarafHesab.Text == "0" || txtID_tbl_TarafHesab.Text == ""))
                {
                    MsgBox.ShowMessage(0, ".طرف حساب را انتخاب نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbTaraf_Hesab.Focus();
                    cmbTaraf_Hesab.SelectAll();
                    return;
                }

                // These three payment types all keep their counterparty in tbl_TarafHesab. The ID
                // is parsed with long.Parse and turned back into text, so only a number reaches
                // the SQL, and non-numeric text throws into the catch.
                if (Typ_PA_Str == "Typ_PA_MSH" || Typ_PA_Str == "Typ_PA_TA" || Typ_PA_Str == "Typ_PA_KA")
                {
                    dtSearch = PA_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".طرف حساب انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTaraf_Hesab.Focus();
                        cmbTaraf_Hesab.SelectAll();
                        return;
                    }
                }
                // For this type, the same ID textbox holds an ID from tbl_Tankhah, not a
                // counterparty ID.
                if (Typ_PA_Str == "Typ_PA_TAN_Riy")
                {
                    dtSearch = PA_class.select("select ID_tbl_Tankhah from tbl_Tankhah where ID_tbl_Tankhah=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".تنخواه گردان انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTaraf_Hesab.Focus();
                        cmbTaraf_Hesab.SelectAll();
                        return;
                    }
                }

                // For a bank payment, the ID textbox holds a bank account ID from tbl_Hesab.
                if (Typ_PA_Str == "Typ_PA_Bank")
                {
                    dtSearch = PA_class.select("select ID_tbl_Hesab from tbl_Hesab where ID_tbl_Hesab=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب بانکی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTaraf_Hesab.Focus();
                        cmbTaraf_Hesab.SelectAll();
                        return;
                    }
                }

                // For a cash-box payment, the ID textbox holds an ID from tbl_Sandog.
                if (Typ_PA_Str == "Typ_PA_Sandog")
                {
                    dtSearch = PA_class.select("select ID_tbl_Sandog from tbl_Sandog where ID_tbl_Sandog=" + long.Parse(txtID_tbl_TarafHesab.Text.Trim()).ToString());

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".صندوق انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbTaraf_Hesab.Focus();
                        cmbTaraf_Hesab.SelectAll();
                        return;
                    }
                }



                // For a ledger payment, the account is found by its code rather than an ID. Single
                // quotes are doubled so the code fits inside the N'...' literal.
                if (Typ_PA_Str == "Typ_PA_Sarfasl")
                {
                    dtSearch = PA_class.select("select Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");

                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حساب معین انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbMoein.Focus();
                        cmbMoein.SelectAll();
                        return;
                    }
                    else
                    {
                        // The name shown in cmbMoein is replaced by the database name, so the
                        // combo always matches the typed code.
                        cmbMoein.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        // Tafsir_Pazir is stored as a boolean whose text is parsed back. A tafsil
                        // code is refused only when the account does not accept tafsil; an empty
                        // tafsil code is always allowed.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()) == false && txtCode_TarafHesab.Text != "")
                        {
                            MsgBox.ShowMessage(0, ".حساب معین انتخاب شده تفصیل پذیر نمی باشد، حساب تفصیل انتخاب شده را ریست(حذف) نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // The tafsil code and name are checked together. If either is blank, no tafsil
                    // lookup runs, and later the ledger account itself is used as the account
                    // table.
                    if (txtCode_TarafHesab.Text != "" && cmbTaraf_Hesab.Text != "")
                    {
                        // txtType_Tafsir_In_Sayer names the table the tafsil code belongs to, and
                        // each case queries that table by its own code column. On a match,
                        // cmbTaraf_Hesab is overwritten with the stored name, or with the account
                        // number for tbl_Hesab. A value that matches no case skips the lookup.
                        switch (txtType_Tafsir_In_Sayer.Text)
                        {
                            case "tbl_Sarfasl":

                                dtSearch = s1_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");

                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".دریافت کننده(حساب سرفصل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                }
                                break;
                            case "tbl_Sandog":
                                dtSearch = s1_class.select("select Name_Sandog from tbl_Sandog where Code_Hesab_Sarfasl_Tafsil_Sandog=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");

                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".دریافت کننده(صندوق) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_Sandog"].ToString();
                                }
                                break;
                            case "tbl_Hesab":
                                dtSearch = s1_class.select("select Number_Hesab from tbl_Hesab where Code_Hesab_Sarfasl_Tafsil_Hesab=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");

                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".دریافت کننده(حساب بانکی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Number_Hesab"].ToString();
                                }
                                break;
                            case "tbl_SA":

                                dtSearch = s1_class.select("select N_Taraf_SA from tbl_SA where Code_Hesab_Sarfasl_Tafsil_SA=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");

                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".دریافت کننده(حساب صاحبان سرمایه) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["N_Taraf_SA"].ToString();
                                }
                                break;
                            case "tbl_Tankhah":

                                // Petty-cash holders have no name column of their own, so the name
                                // comes from the linked counterparty row through the join.
                                dtSearch = s1_class.select(@"select Name_TarafHesab from tbl_Tankhah 
                                                        inner join tbl_TarafHesab on tbl_Tankhah.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                        where Code_Hesab_Sarfasl_Tafsil_Tankhah=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");

                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".دریافت کننده(تنخواه گردان ریالی) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                break;
                            case "tbl_TarafHesab":

                                dtSearch = s1_class.select("select Name_TarafHesab from tbl_TarafHesab where Code_TarafHesab=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");

                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".دریافت کننده(طرفحساب) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                }
                                break;
                            case "tbl_Anbar":

                                dtSearch = s1_class.select("select Name_Anbar from tbl_Anbar where Code_Anbar=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");

                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".دریافت کننده(انبار) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_Anbar"].ToString();
                                }
                                break;
                            case "tbl_Tld_Prj":

                                dtSearch = s1_class.select("select Name_Tld_Prj from tbl_Tld_Prj where Code_Tld_Prj=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");

                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".دریافت کننده(پروژه ارسال به تولید) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_Tld_Prj"].ToString();
                                }
                                break;

                            case "tbl_SayerTafsil":
                                dtSearch = s1_class.select("select ID_tbl_SayerTafsil,Name_SayerTafsil from tbl_SayerTafsil where Code_SayerTafsil=N'" + txtCode_TarafHesab.Text.Replace("'", "''") + "'");

                                if (dtSearch.Rows.Count <= 0)
                                {
                                    MsgBox.ShowMessage(0, ".دریافت کننده(سایر تفصیل) انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }
                                else
                                {
                                    cmbTaraf_Hesab.Text = dtSearch.Rows[0]["Name_SayerTafsil"].ToString();
                                }
                                break;
                        }
                    }
                }


                // The date is checked as a Persian (shamsi) date string before anything is
                // written.
                if (tarikh_shamsi.Check_Date(txtDate_PA.Text) == false)
                {
                    MsgBox.ShowMessage(0, ".تاریخ پرداخت نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_PA.Focus();
                    txtDate_PA.SelectAll();
                    return;
                }

                // Only an existing payment (ID above zero) has a stored last-update snapshot to
                // compare against. A new payment skips this check.
                if (ID_tbl_PA1 > 0)
                {

                    if (PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA1) == false)
                    {
                        // When the check returns false, this flag is set before closing, so the
                        // rest of the form can tell this close apart from a normal one.
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        Close();
                        return;
                    }

                }

                // Chooses which account table the dialog should use. For example, a name with a
                // blank tafsil code gives "tbl_Sarfasl", and a name plus a code gives the type
                // from txtType_Tafsir_In_Sayer.
                String T_Hesab_Sarfasl;
                if (cmbTaraf_Hesab.Text.Trim() == "" || txtCode_TarafHesab.Text.Trim() == "")
                    T_Hesab_Sarfasl = "tbl_Sarfasl";
                else T_Hesab_Sarfasl = txtType_Tafsir_In_Sayer.Text;


                // ShowDialog is modal, so the grid reload below runs only after the dialog closes.
                // The current user ID is read from the first row of dtPermissionUser.
                new Etelaate_Paye.frmPardakht_Chek(0, ID_tbl_PA1, long.Parse(txtID_tbl_TarafHesab.Text.Trim()), Typ_PA_Str, T_Hesab_Sarfasl,
                    txtDate_PA.Text, int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()), chkUse_AvalD.Checked, "frmPardakht").ShowDialog();



                // Takes a fresh last-update snapshot, so the next Chek_AllReady_Updated comparison
                // starts from the state after the dialog.
                if (ID_tbl_PA1 > 0)
                {
                    dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht");
                }


                // The grid is fully rebuilt instead of patched, so its rows always reflect the
                // database after the dialog.
                DGChek.Rows.Clear();


                // The first half lists this user's cheques that are not yet linked to any payment
                // (ID_tbl_PA=0). The second half lists cheques already linked to this payment.
                // Both halves are limited to the current fiscal year. UNION drops duplicate rows.
                // The inner joins leave out any cheque that has no matching leaf or bank-account
                // row.
                dtSearch = P_Ch_class.select(@"select tbl_P_Ch.ID_tbl_P_Ch,
                                                    tbl_P_Ch.Dt_S_P_Ch,
                                                    tbl_P_Ch.M_P_Ch,
                                                    tbl_P_Ch.Trans_Frm_Old_PCh,
                                                    tbl_Hesab.Number_Hesab,tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch,
                                                    tbl_D_Ch.N_Ch
                                                    from tbl_P_Ch
											INNER JOIN tbl_D_Ch ON
											tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON
                                                    tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                    where  tbl_P_Ch.ID_tbl_Users=" + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() +
                " AND (ID_tbl_PA=0) " +
                "AND tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                @"union
                                                    select tbl_P_Ch.ID_tbl_P_Ch,
                                                    tbl_P_Ch.Dt_S_P_Ch,
                                                    tbl_P_Ch.M_P_Ch,
                                                    tbl_P_Ch.Trans_Frm_Old_PCh,
                                                    tbl_Hesab.Number_Hesab,tbl_Hesab.Code_Hesab_Sarfasl_Tafsil_Hesab,
                                                    tbl_D_Ch.ID_tbl_D_Ch,
                                                    tbl_D_Ch.N_Ch
                                                    from tbl_P_Ch
											INNER JOIN tbl_D_Ch ON
											tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch
                                                    INNER JOIN tbl_Hesab ON
                                                    tbl_D_Ch.ID_tbl_Hesab=tbl_Hesab.ID_tbl_Hesab
                                                    where  tbl_P_Ch.ID_tbl_PA=" + ID_tbl_PA1.ToString() +
                 " AND tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString()
                 );


                // Each query row becomes one grid row at the same index ss, because the grid was
                // cleared just before.
                for (int ss = 0; ss < dtSearch.Rows.Count; ss++)
                {

                    // Adds a row of 12 cells in column order. The seventh cell holds the delete
                    // icon, and the "0" cells are defaults. The named columns are then filled one
                    // by one, so their positions in this list do not matter.
                    DGChek.Rows.Add("", "", "", "", "", "", pictureDel.Image, "0", "0", "0", "0", "");
                    DGChek["N_Ch", ss].Value = dtSearch.Rows[ss]["N_Ch"].ToString();
                    DGChek["Number_Hesab", ss].Value = dtSearch.Rows[ss]["Number_Hesab"].ToString();
                    DGChek["M_P_Ch", ss].Value = dtSearch.Rows[ss]["M_P_Ch"].ToString();
                    DGChek["Dt_S_P_Ch", ss].Value = dtSearch.Rows[ss]["Dt_S_P_Ch"].ToString();
                    DGChek["ID_tbl_P_Ch", ss].Value = dtSearch.Rows[ss]["ID_tbl_P_Ch"].ToString();
                    DGChek["ID_tbl_D_Ch", ss].Value = dtSearch.Rows[ss]["ID_tbl_D_Ch"].ToString();
                    DGChek["Code_Hesab_Sarfasl_Tafsil_Hesab", ss].Value = dtSearch.Rows[ss]["Code_Hesab_Sarfasl_Tafsil_Hesab"].ToString();
                    DGChek["Trans_Frm_Old_PCh", ss].Value = dtSearch.Rows[ss]["Trans_Frm_Old_PCh"].ToString();



                    // A cheque can have many status rows. Sorting by descending ID makes Rows[0]
                    // the most recent status.
                    dtSearch1 = P_Ch_class.select(@"select rdoPersian_V_P_Ch from tbl_V_P_Ch 
                                                               where ID_tbl_P_Ch=" + long.Parse(dtSearch.Rows[ss]["ID_tbl_P_Ch"].ToString()).ToString() + " order by ID_tbl_V_P_Ch desc");

                    // If a cheque has no status row, Rows[0] throws, the outer catch shows the
                    // message, and the grid stays partly filled.
                    DGChek["rdoPersian_V_P_Ch", ss].Value = dtSearch1.Rows[0]["rdoPersian_V_P_Ch"].ToString();


                }

                // The totals are recalculated after the reload, because the cheque amounts in the
                // grid may have changed.
                Calculate_J_PA();
                Calculate_Ras_Check();
            }
            catch (Exception abc)
            { MsgBox.ShowMessage(0, abc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        #region "پرداخت"
        /// <summary>
        /// Deletes the clicked cheque when its delete cell is selected. Every blocking check runs
        /// before any delete, so a refusal leaves the database unchanged. The delete order is:
        /// status documents (attachments, then lines, then headers), then the leaf's used flag,
        /// then the status rows, then the cheque itself.
        /// </summary>
        private void DGChek_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click has RowIndex -1 and is ignored, as is a click on an empty grid.
                if (DGChek.Rows.Count > 0 && e.RowIndex >= 0)
                {
                    #region "پاک کردن یک ردیف از پرداخت چک"

                    // Acts only when the selected cell is the delete column of the current row.
                    // Clicks on other cells fall through and do nothing.
                    if (DGChek["clmDel_DGChek", DGChek.CurrentRow.Index].Selected == true)
                    {

                        // The texts passed for the custom buttons decide what the user sees. The
                        // code treats DialogResult.No as the answer that goes ahead with the
                        // delete.
                        DialogResult result = MsgBox.ShowMessage(0, "چک انتخاب شده به همراه تمامی وضعیت هایش و سند های مربوط به آنها حذف می شود، آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);

                        if (result == DialogResult.No)
                        {
                            // A cheque carried over from a previous fiscal year cannot be deleted
                            // here. The stored boolean text is parsed back with Convert.ToBoolean.
                            if (Convert.ToBoolean(DGChek["Trans_Frm_Old_PCh", DGChek.CurrentRow.Index].Value.ToString()))
                            {
                                MsgBox.ShowMessage(0, "امکان حذف چک وجود ندارد، چک از سال مالی گذشته انتقال یافته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }



                            // Looks for any opening document of type Eftetahye in the current
                            // fiscal year. The delete is refused only when one exists and
                            // chkUse_AvalD is also checked.
                            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                            if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked)
                            {
                                MsgBox.ShowMessage(0, "امکان حذف چک وجود ندارد، چک در سند افتتاحیه استفاده شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }

                            // Same concurrency check as in the add handler. A stale snapshot
                            // closes the form before anything is deleted.
                            if (ID_tbl_PA1 > 0)
                            {

                                if (PA_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_PA1) == false)
                                {
                                    Close_This_Page_Without_Update = "Close_Without_Update";
                                    Close();
                                    return;
                                }

                            }


                            // Gets the document ID of every status row of this cheque. These rows
                            // are reused below by both the check loop and the delete loop.
                            dtSearch = s1_class.select("select ID_tbl_S1 from tbl_V_P_Ch where ID_tbl_P_Ch=" + DGChek["ID_tbl_P_Ch", DGChek.CurrentRow.Index].Value.ToString());
                            // Starts at index 1, so the document of the first returned status row
                            // is neither checked here nor deleted below.
                            for (int t = 1; t < dtSearch.Rows.Count; t++)
                            {
                                dtSearch1 = GlobalVars.Exec_Proc_Func_Sql_class.
                                    Factors("Proc_Asnad", "Select_S11", long.Parse(dtSearch.Rows[t]["ID_tbl_S1"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht");
                                // Only the first document row is checked for the permanent state
                                // "دائم". A permanent document blocks the delete.
                                if (dtSearch1.Rows.Count > 0 && dtSearch1.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                                {
                                    MsgBox.ShowMessage(0, "سند وضعیت چک قطعی شده است، امکان حذف وجود ندارد", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    return;
                                }

                                // Any document line not created by tbl_V_P_Ch was added by hand,
                                // so the whole delete is refused rather than removing those lines.
                                for (int aa = 0; aa < dtSearch1.Rows.Count; aa++)
                                {
                                    if (dtSearch1.Rows[aa]["Created_By_Tb_N_S2"].ToString() != "tbl_V_P_Ch")
                                    {
                                        MsgBox.ShowMessage(0, "امکان حذف سند وضعیت چک وجود ندارد، ردیف هایی بصورت دستی به این سند اضافه شده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                        return;
                                    }
                                }

                            }


                            // Runs only after every document has passed the checks above. For each
                            // document, its attachments and lines are deleted before its header
                            // row.
                            for (int dg = 1; dg < dtSearch.Rows.Count; dg++)
                            {
                                //حذف مستنداتی که در فرم گردش چک به سند اضافه شده اند
                                files_S1_class._ID_tbl = long.Parse(dtSearch.Rows[dg]["ID_tbl_S1"].ToString());
                                files_S1_class._Typ_Tbl = "tbl_S1";
                                files_S1_class.delete_By_ID_Typ_tbl();

                                // The document lines (s2) go before the header (s1), so no line is
                                // left pointing at a deleted header.
                                s2_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[dg]["ID_tbl_S1"].ToString());
                                s2_class.Delete_By_ID_tbl_S1();
                                s1_class._ID_tbl_S1 = long.Parse(dtSearch.Rows[dg]["ID_tbl_S1"].ToString());
                                s1_class.Delete();
                            }


                            // Marks the cheque leaf as unused, so its cheque number can be picked
                            // again.
                            chek_class._ID_tbl_D_Ch = int.Parse(DGChek["ID_tbl_D_Ch", DGChek.CurrentRow.Index].Value.ToString());
                            chek_class._Used_N_Ch = false;
                            chek_class.Update_Used_N_Ch();


                            // The status rows are deleted before the cheque row they refer to.
                            V_P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", DGChek.CurrentRow.Index].Value.ToString());
                            V_P_Ch_class.Delete_By_ID_tbl_P_Ch();

                            // Deletes the payment-cheque record itself, the last database step.
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(DGChek["ID_tbl_P_Ch", DGChek.CurrentRow.Index].Value.ToString());
                            P_Ch_class.Delete();


                            // The grid row is removed only after the database deletes, and the
                            // totals are then recalculated from the remaining rows.
                            DataGridViewRow row2 = DGChek.Rows[DGChek.CurrentRow.Index];
                            DGChek.Rows.Remove(row2);
                            Calculate_J_PA();
                            Calculate_Ras_Check();

                            // For an existing payment, stamps a new last-update date (shamsi) and
                            // time (HH:mm:ss). It then re-reads the snapshot, so this form's own
                            // change is not later seen as a concurrent edit.
                            if (ID_tbl_PA1 > 0)
                            {
                                PA_class._Dt_Up = tarikh_shamsi.miladi_to_shamsi(DateTime.Now); PA_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                                PA_class._ID_tbl_PA = ID_tbl_PA1;
                                PA_class.Update_LastUp();
                                dt_Old_Update = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_PA1, GlobalVars.Global_ID_tbl_SalMaly, "tbl_PA", "frmPardakht");
                            }
                        }
                        else
                        {
                            // When the delete is not confirmed, the totals are still recalculated,
                            // but no data changes.
                            Calculate_J_PA();
                            Calculate_Ras_Check();
                        }

                        // Returns after handling the delete cell, whether or not the user
                        // confirmed.
                        return;
                    }
                    #endregion


                }
            }
            catch (Exception ak) { MsgBox.ShowMessage(0, ak.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }

        }
        #endregion

    }
}
