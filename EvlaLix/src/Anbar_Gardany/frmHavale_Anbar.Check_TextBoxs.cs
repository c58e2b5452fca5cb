/*
 * Validates the warehouse issue form before it is saved and returns true only when every check
 * passes. Checks run in a fixed order: the issue number, warehouse and receiver fields, then each
 * grid row, then the linked source document, then the date against the financial year, the latest
 * cost recalculation and the latest stock count. After that the year-closing check and the
 * item-to-warehouse match run. The first failure shows a warning, usually focuses the offending
 * control and returns false. The dtSearch field is reused as scratch for every lookup. When
 * ID_tbl_HV1 is positive (an existing record), some failures also set
 * Close_This_Page_Without_Update and close the form.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using ClassLayer;
using DorlaRex;
using ClassLayer.Anbar_Gardany;
using ClassLayer.Factor;

namespace EvlaLix.Anbar_Gardany
{
    public partial class frmHavale_Anbar : System.Windows.Forms.Form
    {
        /// <summary>
        /// Any exception inside the try block is caught and shown as a warning, and the method then
        /// returns false. Examples are a parse of non-numeric text or a null grid cell. A caller
        /// therefore only ever sees true or false.
        /// </summary>
        private bool Check_TextBoxs()
        {
            try
            {
                // Only an existing record, with a positive ID_tbl_HV1, is compared against the
                // snapshot in dt_Old_Update. A new record skips this comparison.
                if (ID_tbl_HV1 > 0)
                {
                    // When the helper reports a mismatch for this record, the form closes at once
                    // with the "Close_Without_Update" marker, before any field is looked at.
                    if (!HavaleAnbar_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_HV1))
                    {
                        // The marker is set before Close so that closing handlers can read which
                        // way the form was closed.
                        Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return false;
                    }
                }

                // The || short-circuits, so empty text never reaches long.Parse. Text of "0" or
                // "-5" parses but fails the > 0 test. Text such as "12a" throws and ends in the
                // catch block.
                if (txtN_HV.Text.Trim() == "" || !(long.Parse(txtN_HV.Text.Trim()) > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره حواله انبار وارد نشده است", "خطا", "تایید", "بله",
                        "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                    txtN_HV.Focus();
                    txtN_HV.SelectAll();
                    return false;
                }
                // Issue numbers must be strictly below 999999999999999. That value itself fails,
                // and 999999999999998 passes. Text beyond the range of long throws
                // OverflowException, which the catch block turns into a warning.
                if (!(long.Parse(txtN_HV.Text.Trim()) < 999999999999999))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره حواله انبار به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله",
                       "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                    txtN_HV.Focus();
                    txtN_HV.SelectAll();
                    return false;
                }
                // The combo box counts as unselected when no ValueMember binding is set or when
                // its displayed text is blank.
                if (cmbAnbar.ValueMember == null || cmbAnbar.ValueMember == "" || cmbAnbar.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب نشده است", "خطا", "تایید", "بله",
                       "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                    cmbAnbar.Focus();
                    cmbAnbar.SelectAll();
                    return false;
                }
                // The id of the selected warehouse is looked up again in the database. This
                // catches a warehouse removed after the combo box was filled.
                dtSearch = HavaleAnbar_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + int.Parse(cmbAnbar.SelectedValue.ToString()));
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله",
                      "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                      MessageBoxOptions.RightAlign);
                    return false;
                }

                // The receiver is held as an id in a text box. Blank text, or an id of zero or
                // less, means no receiver was picked.
                if (txtID_tbl_TarafHesab_TahvilGirande.Text.Trim() == "" || !(long.Parse(txtID_tbl_TarafHesab_TahvilGirande.Text.Trim()) > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تحویل گیرنده انتخاب نشده است", "خطا", "تایید", "بله",
                        "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                    txtID_tbl_TarafHesab_TahvilGirande.Focus();
                    txtID_tbl_TarafHesab_TahvilGirande.SelectAll();
                    return false;
                }
                // The receiver id text is placed straight into the query. It only reaches this
                // point after parsing as a positive long above.
                dtSearch = HavaleAnbar_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + txtID_tbl_TarafHesab_TahvilGirande.Text.Trim());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تحویل گیرنده انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله",
                       "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                    return false;
                }

                // This first date check only asks whether the text is a valid date. The check
                // against the financial year comes later, after the linked-document checks.
                if (!Tarikh_Shamsi.Check_Date(txtDt_HV.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ حواله انبار نامعتبر می باشد", "خطا", "تایید", "بله",
                        "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                    txtDt_HV.Focus();
                    txtDt_HV.SelectAll();
                    return false;
                }

                //***********************************************************
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // A row fails when either its item name is blank or its item id is 0. Both
                    // cells are read with ToString, so a null cell throws into the catch block.
                    if (dg["Name_Kala", i].Value.ToString().Trim() == "" || long.Parse(dg["ID_tbl_Kala", i].Value.ToString().Trim()) == 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کالا در ردیف " + (i + 1).ToString() + " انتخاب نشده است " , "خطا", "تایید", "بله",
                           "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                          MessageBoxOptions.RightAlign);
                        dg.Focus();
                        // The failing row is selected so the user can see which row the message,
                        // numbered from 1, refers to.
                        dg.Rows[i].Selected = true;
                        return false;
                    }
                    // Each row's item id is confirmed to still exist. The final loop later relies
                    // on this when it reads Rows[0] of the same lookup.
                    dtSearch = HavaleAnbar_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + dg["ID_tbl_Kala", i].Value.ToString().Trim());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله",
                           "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                          MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[i].Selected = true;
                        return false;
                    }

                    // Quantity is parsed as double, so fractions are allowed. "0.5" passes, while
                    // "0" and "-1" fail.
                    if (double.Parse(dg["Tedad", i].Value.ToString().Trim()) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله",
                           "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                          MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[i].Selected = true;
                        return false;
                    }
                }
                // With no rows the loop above never runs, so the empty grid is caught only here.
                if (dg.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ کالایی وارد نشده است", "خطا", "تایید", "بله",
                      "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                      MessageBoxOptions.RightAlign);
                    return false;
                }
                //*****************************************


                //***********************************************************
                if (txtID_Typ_HV.Text.Trim() != "" && long.Parse(txtID_Typ_HV.Text.Trim()) > 0)
                {
                    // The selected index picks which source table and which Typ_HV value are used.
                    // An index of 4, or any index with no case (such as -1), checks nothing.
                    switch (cmbTyp_HV.SelectedIndex)
                    {
                        // Index 0 looks up a tbl_FF invoice with Type_Forosh 'Forosh_Dakheli' in
                        // the current financial year. It then counts the issues already linked to
                        // that invoice.
                        case 0:
                            //فروش داخلی
                            dtSearch = HavaleAnbar_class.select("select ID_tbl_FF from tbl_FF where Type_Forosh=N'Forosh_Dakheli' AND ID_tbl_FF=" + txtID_Typ_HV.Text.Trim() + " AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "!فاکتور فروش داخلی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله",
                                "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                               MessageBoxOptions.RightAlign);
                                cmbN_Typ_HV.Focus();
                                cmbN_Typ_HV.SelectAll();
                                return false;
                            }
                            //***
                            dtSearch = HavaleAnbar_class.select("select ID_tbl_HV from tbl_HV where Typ_HV=N'Forosh_Dakheli' AND ID_Typ_HV=" + txtID_Typ_HV.Text.Trim() + " AND tbl_HV.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            // When issues already point at this source, the prompt appears in two
                            // cases: more than one linked issue, or exactly one whose id differs
                            // from ID_tbl_HV1. Editing issue 42 with one linked issue 42 gives no
                            // prompt. Linked issue 57 gives a prompt.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows.Count > 1)
                                {
                                    // The Yes result stops validation and refocuses the source
                                    // selector. Any other result falls through to break, and
                                    // checking continues.
                                    System.Windows.Forms.DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "برای فاکتور فروش داخلی انتخاب شده قبلا حواله انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                     MessageBoxDefaultButton.Button2,
                                    MessageBoxOptions.RightAlign);
                                    if (Result == DialogResult.Yes)
                                    { cmbN_Typ_HV.Focus(); cmbN_Typ_HV.SelectAll(); return false; }
                                }
                                else if (long.Parse(dtSearch.Rows[0]["ID_tbl_HV"].ToString()) != ID_tbl_HV1)
                                {
                                    // A single issue linked to this invoice that is not the record
                                    // being edited also needs confirmation. For a new record this
                                    // is any existing issue, because its id will not match
                                    // ID_tbl_HV1.
                                    System.Windows.Forms.DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "برای فاکتور فروش داخلی انتخاب شده قبلا حواله انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button2,
                                     MessageBoxOptions.RightAlign);
                                    if (Result == DialogResult.Yes)
                                    { cmbN_Typ_HV.Focus(); cmbN_Typ_HV.SelectAll(); return false; }
                                }
                                //**
                            }
                            // Case 0 ends here. Nothing below this case depends on which source
                            // type was chosen.
                            break;
                        // Index 1 follows the same pattern as index 0 but uses the Type_Forosh
                        // value 'Forosh_Khareji'. Both the invoice lookup and the issue lookup use
                        // that value.
                        case 1:
                            //فروش خارجی
                            dtSearch = HavaleAnbar_class.select("select ID_tbl_FF from tbl_FF where Type_Forosh=N'Forosh_Khareji' AND ID_tbl_FF=" + txtID_Typ_HV.Text.Trim() + " AND tbl_FF.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "!فاکتور فروش خارجی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله",
                                "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                               MessageBoxOptions.RightAlign);
                                cmbN_Typ_HV.Focus();
                                cmbN_Typ_HV.SelectAll();
                                return false;
                            }
                            //***
                            dtSearch = HavaleAnbar_class.select("select ID_tbl_HV from tbl_HV where Typ_HV=N'Forosh_Khareji' AND ID_Typ_HV=" + txtID_Typ_HV.Text.Trim() + " AND tbl_HV.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                // More than one existing issue on this invoice always asks for
                                // confirmation, whatever the current record is.
                                if (dtSearch.Rows.Count > 1)
                                {
                                    System.Windows.Forms.DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "برای فاکتور فروش خارجی انتخاب شده قبلا حواله انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button2,
                                     MessageBoxOptions.RightAlign);
                                    if (Result == DialogResult.Yes)
                                    { cmbN_Typ_HV.Focus(); cmbN_Typ_HV.SelectAll(); return false; }
                                }
                                else if (long.Parse(dtSearch.Rows[0]["ID_tbl_HV"].ToString()) != ID_tbl_HV1)
                                {
                                    System.Windows.Forms.DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "برای فاکتور فروش خارجی انتخاب شده قبلا حواله انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                      MessageBoxDefaultButton.Button2,
                                     MessageBoxOptions.RightAlign);
                                    if (Result == DialogResult.Yes)
                                    { cmbN_Typ_HV.Focus(); cmbN_Typ_HV.SelectAll(); return false; }
                                }
                                //**
                            }
                            // Case 1 ends here.
                            break;
                        // Index 2 checks a tbl_Send_Tld row in the current financial year. Issues
                        // linked to it are stored with Typ_HV set to 'tbl_Send_Tld', not to a
                        // sales type.
                        case 2:
                            //ارسال به تولید مرحله ای
                            dtSearch = HavaleAnbar_class.select("select ID_tbl_Send_Tld from tbl_Send_Tld where ID_tbl_Send_Tld=" + txtID_Typ_HV.Text.Trim() + " AND tbl_Send_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "!ارسال به تولید مرحله ای انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله",
                                "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                               MessageBoxOptions.RightAlign);
                                cmbN_Typ_HV.Focus();
                                cmbN_Typ_HV.SelectAll();
                                return false;
                            }
                            //***
                            dtSearch = HavaleAnbar_class.select("select ID_tbl_HV from tbl_HV where Typ_HV=N'tbl_Send_Tld' AND ID_Typ_HV=" + txtID_Typ_HV.Text.Trim() + " AND tbl_HV.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Several issues already tied to this row lead to the confirmation
                                // prompt.
                                if (dtSearch.Rows.Count > 1)
                                {
                                    System.Windows.Forms.DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "برای ارسال به تولید مرحله ای انتخاب شده قبلا حواله انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                     MessageBoxDefaultButton.Button2,
                                    MessageBoxOptions.RightAlign);
                                    if (Result == DialogResult.Yes)
                                    { cmbN_Typ_HV.Focus(); cmbN_Typ_HV.SelectAll(); return false; }
                                }
                                else if (long.Parse(dtSearch.Rows[0]["ID_tbl_HV"].ToString()) != ID_tbl_HV1)
                                {
                                    System.Windows.Forms.DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "برای ارسال به تولید مرحله ای انتخاب شده قبلا حواله انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2,
                                    MessageBoxOptions.RightAlign);
                                    if (Result == DialogResult.Yes)
                                    { cmbN_Typ_HV.Focus(); cmbN_Typ_HV.SelectAll(); return false; }
                                }
                                //**
                            }
                            // Case 2 ends here.
                            break;
                        // Index 3 checks a tbl_Send_Tld_Sofaresh row in the current financial
                        // year. Issues linked to it are stored with Typ_HV set to
                        // 'tbl_Send_Tld_Sofaresh'.
                        case 3:
                            //ارسال به تولید سفارشی
                            dtSearch = HavaleAnbar_class.select("select ID_tbl_Send_Tld_Sofaresh from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + txtID_Typ_HV.Text.Trim() + " AND tbl_Send_Tld_Sofaresh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count <= 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, "!ارسال به تولید سفارشی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله",
                                "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                               MessageBoxOptions.RightAlign);
                                cmbN_Typ_HV.Focus();
                                cmbN_Typ_HV.SelectAll();
                                return false;
                            }
                            //***
                            dtSearch = HavaleAnbar_class.select("select ID_tbl_HV from tbl_HV where Typ_HV=N'tbl_Send_Tld_Sofaresh' AND ID_Typ_HV=" + txtID_Typ_HV.Text.Trim() + " AND tbl_HV.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                // Several issues already tied to this row lead to the confirmation
                                // prompt.
                                if (dtSearch.Rows.Count > 1)
                                {
                                    System.Windows.Forms.DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "برای ارسال به تولید سفارشی انتخاب شده قبلا حواله انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                     MessageBoxDefaultButton.Button2,
                                    MessageBoxOptions.RightAlign);
                                    if (Result == DialogResult.Yes)
                                    { cmbN_Typ_HV.Focus(); cmbN_Typ_HV.SelectAll(); return false; }
                                }
                                else if (long.Parse(dtSearch.Rows[0]["ID_tbl_HV"].ToString()) != ID_tbl_HV1)
                                {
                                    System.Windows.Forms.DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "برای ارسال به تولید سفارشی انتخاب شده قبلا حواله انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2,
                                    MessageBoxOptions.RightAlign);
                                    if (Result == DialogResult.Yes)
                                    { cmbN_Typ_HV.Focus(); cmbN_Typ_HV.SelectAll(); return false; }
                                }
                                //**
                            }
                            // Case 3 ends here.
                            break;
                        // Index 4 means no source document, so nothing is checked even when a
                        // linked id is present.
                        case 4:
                            //هیچ کدام
                            break;
                    }
                }
                // The date was already confirmed as valid text above. This call tests it against
                // the bounds of the current financial year.
                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt_HV.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ حواله انبار در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله",
                        "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                    txtDt_HV.Focus();
                    txtDt_HV.SelectAll();
                    return false;
                }

                //ReCalculate
                dtSearch = HavaleAnbar_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_ReC_Bah desc");
                // Both new and edited issues are compared with the latest cost
                // recalculation. An edit that fails this check is handled by the inner
                // ID_tbl_HV1 > 0 branch.
                if (dtSearch.Rows.Count > 0)
                {
                    // The latest recalculation is the tbl_ReC_Bah row with the highest id in the
                    // current year, not the latest End_Date. If no recalculation exists the whole
                    // check is skipped.
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_HV.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, "!تاریخ حواله انبار کوچکتر از آخرین اصلاح بهای تمام شده وارد شده است", "خطا", "تایید", "بله",
                            "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                           MessageBoxOptions.RightAlign);

                        // Here the edit path closes the form with the "Close_With_Update" marker.
                        // A new record only returns false and the form stays open.
                        if (ID_tbl_HV1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        else return false;
                    }
                }
                //****
                //***
                dtSearch = HavaleAnbar_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0)
                {
                    // The same date helper is used as above, now against that row's Dt. When it
                    // returns false, an edit closes the form and a new record stays open.
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_HV.Text, dtSearch.Rows[0]["Dt"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ حواله انبار قبل از آخرین انبار گردانی می باشد، امکان حذف وجود ندارد", "خطا", "تایید", "بله",
                            "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                           MessageBoxOptions.RightAlign);

                        if (ID_tbl_HV1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        else return false;
                    }
                }

                //CheckEnghelal
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmEntegal_Beyn_Anbar");
                // Any returned row blocks saving, with a warning that the financial year is
                // closed. No control is focused.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله",
                       "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                       MessageBoxOptions.RightAlign);
                    return false;
                }
                //***

                //Check Kalaha Anbar
                bool IS_Find = false;
                for (int i = 0; i < this.dg.Rows.Count; i++)
                {
                    // Rows[0] is read without a count check. It relies on the earlier grid loop,
                    // which required each item id to return a row.
                    dtSearch = anbar_class.select("select ID_tbl_AnbarHa from tbl_Kala where ID_tbl_Kala=" + dg["ID_tbl_Kala", i].Value.ToString().Trim());
                    // An item's allowed warehouses are stored as one dash-separated id list. For
                    // example "3-7-12" gives three entries.
                    string[] SplitArr = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split(new char[] { '-' });
                    IS_Find = false;
                    for (int j = 0; j < SplitArr.Length; j++)
                    {
                        // With the list "3-7-12" and warehouse 7 selected, the second entry
                        // matches and the search stops. An empty entry, such as from "3--7" or a
                        // blank list, throws on int.Parse and ends in the catch block.
                        if (int.Parse(cmbAnbar.SelectedValue.ToString()) == int.Parse(SplitArr[j])) { IS_Find = true; break; }
                    }
                    // The first row whose item has no entry equal to the selected warehouse stops
                    // validation. The row number is shown from 1.
                    if (!IS_Find)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " کالای وارد شده در ردیف " + (i + 1).ToString() + " هیچ انبار مرتبطی با انبار انتخاب شده ندارد", "خطا", "تایید", "بله",
                           "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                           MessageBoxOptions.RightAlign);
                        return false;
                    }
                }


                // True is reached only after every field, row, linked-document, date, closing and
                // warehouse check has passed.
                return true;
            }
            catch (Exception ex)
            {
                // The exception text is shown unchanged. This covers parse failures, null cells
                // and errors thrown by the query helpers.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                 "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                 MessageBoxOptions.RightAlign);
                return false;
            }


        }
    }
}
