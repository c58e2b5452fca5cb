/*
 * Validates what the user entered on frmRasid_Anbar before it is saved, checking header fields,
 * the grid rows, several date locks and the SalMaly state against the database. Check_TextBoxs
 * runs the checks in a fixed order and stops at the first failure: it shows a right-aligned
 * warning through MsgBox, often moves focus to the control involved, and returns false. Database
 * lookups go through RasidAnbar_class.select and anbar_class.select, and each result is stored in
 * the shared dtSearch field and read straight afterwards. When an existing record (ID_tbl_Rsd1 >
 * 0) fails certain checks, the form is closed after Close_This_Page_Without_Update is set. Any
 * exception raised along the way is caught and its message shown, so the method never throws to
 * its caller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Anbar_Gardany;
using FarsiMessageBox;
using ClassLayer;
using ClassLayer.Factor;


namespace EvlaLix.Anbar_Gardany
{
    public partial class frmRasid_Anbar : Form
    {

        /// <summary>
        /// Returns true only after every check has passed, and the user has already been told why
        /// whenever it returns false. The order matters: the receipt number, cmbAnbar, the
        /// TahvilDahande ID and the date are checked before the grid. The grid rows are confirmed
        /// to exist in tbl_Kala before the last loop reads ID_tbl_AnbarHa from them. Checks that
        /// show a question let the user's answer decide whether validation goes on.
        /// </summary>
        private bool Check_TextBoxs()
        {
            // Every Parse in the body throws on text that is not a number, for example "12a" in
            // txtN_Rsd, and a null SelectedValue or cell Value throws on ToString. All of these
            // land in the catch at the end, which shows the exception message and returns false.
            try
            {
                // This step applies only to an existing record. When Chek_AllReady_Updated returns
                // false for dt_Old_Update and ID_tbl_Rsd1, the form closes at once and no other
                // check runs. The flag is set before Close, so it already holds
                // "Close_Without_Update" while the form is closing. A new record, with ID_tbl_Rsd1
                // of 0 or less, skips this step.
                if (ID_tbl_Rsd1 > 0 && !RasidAnbar_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Rsd1))
                {
                    Close_This_Page_Without_Update = "Close_Without_Update";
                    this.Close();
                    return false;
                }
                // Empty text is tested first, so the || short-circuits and Int64.Parse never sees
                // "". Zero and negative values such as "0" or "-5" are rejected here.
                if (txtN_Rsd.Text.Trim() == "" || Int64.Parse(txtN_Rsd.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".شماره رسید انبار وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtN_Rsd.Focus();
                    txtN_Rsd.SelectAll();
                    return false;
                }


                // The upper bound is fifteen nines. "999999999999998" passes, while
                // "999999999999999" and anything larger is refused. Text beyond the long range
                // makes long.Parse throw, and the catch reports it.
                if (long.Parse(txtN_Rsd.Text.Trim()) >= 999999999999999)
                {
                    MsgBox.ShowMessage(0, ".شماره رسید انبار به حداکثر مقدار خودش رسیده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtN_Rsd.Focus();
                    txtN_Rsd.SelectAll();
                    return false;
                }
                if (cmbAnbar.ValueMember == null && cmbAnbar.ValueMember == "" && cmbAnbar.Text.Trim() == "")
                {
                    MsgBox.ShowMessage(0, ".انبار انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbAnbar.Focus();
                    cmbAnbar.SelectAll();
                    return false;
                }
                // The selected value of cmbAnbar is parsed and looked up in tbl_Anbar. No row
                // means the chosen entry is no longer in that table, even though the combo still
                // lists it. dtSearch is overwritten by every lookup in this method, so each result
                // is read before the next query replaces it.
                dtSearch = RasidAnbar_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + int.Parse(cmbAnbar.SelectedValue.ToString()));
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".انبار انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The TahvilDahande ID box gets the same empty-then-positive test as the receipt
                // number, followed by an existence lookup in tbl_TarafHesab.
                if (txtID_tbl_TarafHesab_TahvilDahande.Text.Trim() == "" || Int64.Parse(txtID_tbl_TarafHesab_TahvilDahande.Text.Trim()) <= 0)
                {
                    MsgBox.ShowMessage(0, ".تحویل دهنده انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtID_tbl_TarafHesab_TahvilDahande.Focus();
                    txtID_tbl_TarafHesab_TahvilDahande.SelectAll();
                    return false;
                }
                dtSearch = RasidAnbar_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(txtID_tbl_TarafHesab_TahvilDahande.Text.Trim()));
                if (dtSearch.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".تحویل دهنده انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The tbl_Khod lookup runs when cmbHamlKonande has text or txtID_tbl_Khod holds a
                // positive number. When the combo is empty, the condition itself parses
                // txtID_tbl_Khod. When the combo has text, the condition short-circuits and the
                // parse happens only while building the query.
                if (cmbHamlKonande.Text.Trim() != "" || int.Parse(txtID_tbl_Khod.Text.Trim()) > 0)
                {
                    dtSearch = RasidAnbar_class.select("select ID_tbl_Khod from tbl_Khod where ID_tbl_Khod=" + int.Parse(txtID_tbl_Khod.Text.Trim()));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".حمل کننده انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // Check_Date judges txtDt_Rsd on its own, and Check_Date_With_SalMaly then judges
                // it against the current SalMaly. Both run before the later lock checks, which
                // pass the same text to Check_Date_IS_LowerEqual_Or_No.
                if (!Tarikh_Shamsi.Check_Date(txtDt_Rsd.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ رسید انبار نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Rsd.Focus();
                    txtDt_Rsd.SelectAll();
                    return false;
                }
                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt_Rsd.Text))
                {
                    MsgBox.ShowMessage(0, "!تاریخ رسید انبار در محدوده تاریخ سال مالی سیستم نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt_Rsd.Focus();
                    txtDt_Rsd.SelectAll();
                    return false;
                }


                // Rows are checked in order, and the first bad row stops validation. The message
                // uses a 1-based number, so index 2 is reported as row 3, and that row is selected
                // in dg. Each row needs Name_Kala text, a non-zero ID_tbl_Kala that exists in
                // tbl_Kala, and a Tedad above zero.
                for (int cc = 0; cc < dg.Rows.Count; cc++)
                {
                    if (dg["Name_Kala", cc].Value.ToString().Trim() == "" || long.Parse(dg["ID_tbl_Kala", cc].Value.ToString().Trim()) == 0)
                    {
                        MsgBox.ShowMessage(0, ".کالا در ردیف " + (cc + 1) + " انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[cc].Selected = true;
                        return false;
                    }
                    // The ID goes into the query as the cell's trimmed text, which the line above
                    // has already parsed as a long.
                    dtSearch = RasidAnbar_class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + dg["ID_tbl_Kala", cc].Value.ToString().Trim());
                    if (dtSearch.Rows.Count <= 0)
                    {
                        MsgBox.ShowMessage(0, ".کالای انتخاب شده در ردیف " + (cc + 1) + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[cc].Selected = true;
                        return false;
                    }

                    // Tedad is parsed as a double, so fractional amounts are allowed: "0.5" is
                    // accepted, while "0" and "-1" are refused.
                    if (double.Parse(dg["Tedad", cc].Value.ToString().Trim()) <= 0)
                    {
                        MsgBox.ShowMessage(0, ".مقدار وارد شده در قسمت تعداد در ردیف " + (cc + 1) + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        dg.Focus();
                        dg.Rows[cc].Selected = true;
                        return false;
                    }

                }

                // With no rows the loop above runs zero times and reports nothing, so an empty
                // grid is caught here.
                if (dg.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".هیچ کالایی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The linked-document check runs only when txtID_Typ_Rsd holds a positive ID.
                // cmbTyp_Rsd.SelectedIndex picks the source: 0 and 1 look in tbl_F_Kh with
                // Type_Kharid Kharid_Dakheli or Kharid_Varedaty, 2 looks in tbl_Daryaft_Tld, and 3
                // looks in tbl_Daryaft_Tld_Sofaresh. Index 4, or any other index, skips the check.
                // Every query here is limited to GlobalVars.Global_ID_tbl_SalMaly.
                if (txtID_Typ_Rsd.Text.Trim() != "" && long.Parse(txtID_Typ_Rsd.Text.Trim()) > 0)
                {
                    switch (cmbTyp_Rsd.SelectedIndex)
                    {
                        case 0:
                            // Case 0 first confirms that the tbl_F_Kh row exists for this ID and
                            // SalMaly. Only then does it fetch the tbl_Rsd rows already linked to
                            // it under the same Typ_Rsd.
                            dtSearch = RasidAnbar_class.select("select N_F_Kh from tbl_F_Kh where Type_Kharid=N'Kharid_Dakheli' AND ID_tbl_F_Kh=" + txtID_Typ_Rsd.Text.Trim() + " AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, "!فاکتور خرید داخلی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                cmbN_Typ_Rsd.Focus();
                                cmbN_Typ_Rsd.SelectAll();
                                return false;
                            }
                            dtSearch = RasidAnbar_class.select("select ID_tbl_Rsd from tbl_Rsd where Typ_Rsd=N'Kharid_Dakheli' AND ID_Typ_Rsd=" + txtID_Typ_Rsd.Text.Trim() + " AND tbl_Rsd.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            // Zero linked rows passes silently. More than one always asks. Exactly
                            // one asks only when its ID_tbl_Rsd differs from ID_tbl_Rsd1, so
                            // re-saving record 15 when it is itself the single match passes
                            // without a question.
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows.Count > 1)
                                {
                                    // The question defaults to its second button. Answering Yes
                                    // returns false with focus on cmbN_Typ_Rsd. Any other answer
                                    // reaches break, and validation continues.
                                    DialogResult Res = MsgBox.ShowMessage(0, "برای فاکتور خرید داخلی انتخاب شده قبلا رسید انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (Res == DialogResult.Yes)
                                    {
                                        cmbN_Typ_Rsd.Focus();
                                        cmbN_Typ_Rsd.SelectAll();
                                        return false;
                                    }
                                }
                                else if (long.Parse(dtSearch.Rows[0]["ID_tbl_Rsd"].ToString()) != ID_tbl_Rsd1)
                                {
                                    DialogResult Res = MsgBox.ShowMessage(0, "برای فاکتور خرید داخلی انتخاب شده قبلا رسید انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (Res == DialogResult.Yes)
                                    {
                                        cmbN_Typ_Rsd.Focus();
                                        cmbN_Typ_Rsd.SelectAll();
                                        return false;
                                    }

                                }
                            }
                            break;

                        case 1:
                            // Case 1 repeats case 0 with Kharid_Varedaty in place of
                            // Kharid_Dakheli in both the tbl_F_Kh and tbl_Rsd queries. The rules
                            // on the count of linked rows are the same.
                            dtSearch = RasidAnbar_class.select("select N_F_Kh from tbl_F_Kh where Type_Kharid=N'Kharid_Varedaty' AND ID_tbl_F_Kh=" + txtID_Typ_Rsd.Text.Trim() + " AND tbl_F_Kh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, "!فاکتور خرید خارجی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                cmbN_Typ_Rsd.Focus();
                                cmbN_Typ_Rsd.SelectAll();
                                return false;
                            }
                            dtSearch = RasidAnbar_class.select("select ID_tbl_Rsd from tbl_Rsd where Typ_Rsd=N'Kharid_Varedaty' AND ID_Typ_Rsd=" + txtID_Typ_Rsd.Text.Trim() + " AND tbl_Rsd.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows.Count > 1)
                                {
                                    DialogResult Res = MsgBox.ShowMessage(0, "برای فاکتور خرید خارجی انتخاب شده قبلا رسید انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (Res == DialogResult.Yes)
                                    {
                                        cmbN_Typ_Rsd.Focus();
                                        cmbN_Typ_Rsd.SelectAll();
                                        return false;
                                    }
                                }
                                else if (long.Parse(dtSearch.Rows[0]["ID_tbl_Rsd"].ToString()) != ID_tbl_Rsd1)
                                {
                                    DialogResult Res = MsgBox.ShowMessage(0, "برای فاکتور خرید خارجی انتخاب شده قبلا رسید انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (Res == DialogResult.Yes)
                                    {
                                        cmbN_Typ_Rsd.Focus();
                                        cmbN_Typ_Rsd.SelectAll();
                                        return false;
                                    }

                                }
                            }
                            break;
                        case 2:
                            // Case 2 checks tbl_Daryaft_Tld, and its tbl_Rsd lookup uses the text
                            // 'tbl_Daryaft_Tld' as the Typ_Rsd value. Rows saved under any other
                            // Typ_Rsd text are not counted.
                            dtSearch = RasidAnbar_class.select("select ID_tbl_Daryaft_Tld from tbl_Daryaft_Tld where ID_tbl_Daryaft_Tld=" + txtID_Typ_Rsd.Text.Trim() + " AND tbl_Daryaft_Tld.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, "!دریافت از تولید مرحله ای انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                cmbN_Typ_Rsd.Focus();
                                cmbN_Typ_Rsd.SelectAll();
                                return false;
                            }
                            dtSearch = RasidAnbar_class.select("select ID_tbl_Rsd from tbl_Rsd where Typ_Rsd=N'tbl_Daryaft_Tld' AND ID_Typ_Rsd=" + txtID_Typ_Rsd.Text.Trim() + " AND tbl_Rsd.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows.Count > 1)
                                {
                                    DialogResult Res = MsgBox.ShowMessage(0, "برای دریافت از تولید مرحله ای انتخاب شده قبلا رسید انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (Res == DialogResult.Yes)
                                    {
                                        cmbN_Typ_Rsd.Focus();
                                        cmbN_Typ_Rsd.SelectAll();
                                        return false;
                                    }
                                }
                                else if (long.Parse(dtSearch.Rows[0]["ID_tbl_Rsd"].ToString()) != ID_tbl_Rsd1)
                                {
                                    DialogResult Res = MsgBox.ShowMessage(0, "برای دریافت از تولید مرحله ای انتخاب شده قبلا رسید انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (Res == DialogResult.Yes)
                                    {
                                        cmbN_Typ_Rsd.Focus();
                                        cmbN_Typ_Rsd.SelectAll();
                                        return false;
                                    }

                                }
                            }
                            break;
                        case 3:

                            // Case 3 follows the same pattern, with tbl_Daryaft_Tld_Sofaresh as
                            // both the source table and the Typ_Rsd value.
                            dtSearch = RasidAnbar_class.select("select ID_tbl_Daryaft_Tld_Sofaresh from tbl_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=" + txtID_Typ_Rsd.Text.Trim() + " AND tbl_Daryaft_Tld_Sofaresh.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count <= 0)
                            {
                                MsgBox.ShowMessage(0, "!دریافت از تولید سفارشی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                cmbN_Typ_Rsd.Focus();
                                cmbN_Typ_Rsd.SelectAll();
                                return false;
                            }
                            dtSearch = RasidAnbar_class.select("select ID_tbl_Rsd from tbl_Rsd where Typ_Rsd=N'tbl_Daryaft_Tld_Sofaresh' AND ID_Typ_Rsd=" + txtID_Typ_Rsd.Text.Trim() + " AND tbl_Rsd.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows.Count > 1)
                                {
                                    DialogResult Res = MsgBox.ShowMessage(0, "برای دریافت از تولید سفارشی انتخاب شده قبلا رسید انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (Res == DialogResult.Yes)
                                    {
                                        cmbN_Typ_Rsd.Focus();
                                        cmbN_Typ_Rsd.SelectAll();
                                        return false;
                                    }
                                }
                                else if (long.Parse(dtSearch.Rows[0]["ID_tbl_Rsd"].ToString()) != ID_tbl_Rsd1)
                                {
                                    DialogResult Res = MsgBox.ShowMessage(0, "برای دریافت از تولید سفارشی انتخاب شده قبلا رسید انبار ثبت شده است آبا مایل به ادامه عملیات هستید", "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                                    if (Res == DialogResult.Yes)
                                    {
                                        cmbN_Typ_Rsd.Focus();
                                        cmbN_Typ_Rsd.SelectAll();
                                        return false;
                                    }

                                }
                            }
                            break;
                        // Index 4 has no linked table, so nothing is checked for it.
                        case 4:
                            break;

                    }
                }


                // Only the newest tbl_ReC_Bah row of the current SalMaly, the one with the highest
                // ID_tbl_ReC_Bah, is used; with no rows the check is skipped. When
                // Check_Date_IS_LowerEqual_Or_No returns false for txtDt_Rsd against that row's
                // End_Date, saving is refused.
                dtSearch = RasidAnbar_class.select("select top(1) End_Date from tbl_ReC_Bah where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_ReC_Bah desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Rsd.Text, dtSearch.Rows[0]["End_Date"].ToString()))
                    {
                        MsgBox.ShowMessage(0, "!تاریخ رسید انبار کوچکتر از آخرین اصلاح بهای تمام شده وارد شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDt_Rsd.SelectAll();
                        // After the warning, an existing record closes the form with
                        // "Close_With_Update". A new one only returns false, so the user can
                        // change the date and try again.
                        if (ID_tbl_Rsd1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                // The same date test is run against the Dt of the newest tbl_Anb_G row where
                // ID_tbl_S1_Kasr or ID_tbl_S1_Ezafi is non-zero. This query has no SalMaly filter,
                // so the newest such row across all SalMaly values is used.
                dtSearch = RasidAnbar_class.select("select top(1) Dt from tbl_Anb_G where ID_tbl_S1_Kasr!=0 or ID_tbl_S1_Ezafi!=0 order by ID_tbl_Anb_G desc");
                if (dtSearch.Rows.Count > 0)
                {
                    if (!Tarikh_Shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt_Rsd.Text, dtSearch.Rows[0]["Dt"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ رسید انبار قبل از آخرین انبار گردانی می باشد، امکان ثبت وجود ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_Rsd1 > 0)
                        {
                            Close_This_Page_Without_Update = "Close_With_Update";
                            this.Close();
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }


                // Proc_Asnad is called through Exec_Proc_Func_Sql_class.Factors with
                // Global_ID_tbl_SalMaly and the filter Type_ES1=N'Ekhtetamye'. Any returned row
                // blocks saving, with the same close-or-return split as the date checks above.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmRasid_Anbar");
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    if (ID_tbl_Rsd1 > 0)
                    {
                        Close_This_Page_Without_Update = "Close_With_Update";
                        this.Close();
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }


                // Each grid row's ID_tbl_AnbarHa is a '-'-separated list of IDs, and the selected
                // value of cmbAnbar must appear in it. For "3-7-12" the split gives "3", "7" and
                // "12"; a selected value of 7 matches at k = 1 and the inner loop stops. The flag
                // is reset for every row, so one row's match never carries over to the next.
                bool IS_CHEKED_ANBAR = false;
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // Rows[0] is read without a count check, since the earlier grid loop already
                    // returned false for any ID missing from tbl_Kala.
                    dtSearch = anbar_class.select("select ID_tbl_AnbarHa from tbl_Kala where ID_tbl_Kala=" + dg["ID_tbl_Kala", i].Value.ToString().Trim());

                    // An empty ID_tbl_AnbarHa splits into a single empty string. int.Parse then
                    // throws on it, and the catch reports the error.
                    string[] ID_AnbarHa = dtSearch.Rows[0]["ID_tbl_AnbarHa"].ToString().Split(new char[] { '-' });
                    IS_CHEKED_ANBAR = false;

                    for (int k = 0; k < ID_AnbarHa.Length; k++)
                    {
                        if (int.Parse(cmbAnbar.SelectedValue.ToString()) == int.Parse(ID_AnbarHa[k]))
                        {
                            IS_CHEKED_ANBAR = true;
                            break;
                        }
                    }
                    if (!IS_CHEKED_ANBAR)
                    {
                        // The first row with no match stops validation and is reported with its
                        // 1-based row number.
                        MsgBox.ShowMessage(0, " کالای وارد شده در ردیف " + (i + 1) + " هیچ انبار مرتبطی با انبار انتخاب شده ندارد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                }






                // This is reached only when every check passed and every question was answered
                // with something other than Yes.
                return true;
            }
            catch (Exception ex)
            {
                // Parse failures, null values and database errors all end here. The exception
                // message is shown as it is, and false is returned.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;

            }
        }
    }
}
