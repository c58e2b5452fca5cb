/*
 * Checks the form's Porsant entry before it is stored and returns true only when every check
 * passes. The checks run in a fixed order: the name, that the tier grid has rows, the stale-edit
 * check, start-date validity and fiscal-year range, date order, clashes with other stored
 * tbl_Porsant rows, tier ranges in dgAglmPorsant, and then the ticked goods and services in
 * dgKalaPorsant. The first failure shows a right-aligned FarsiMessageBox warning, often puts focus
 * on the offending text box, and returns false. The method reads and overwrites the form-level
 * fields dtSearch and i, and it can reset ID_tbl_Porsant1. Any exception is caught once at the
 * end, its message is shown, and the method returns false.
 */
using ClassLayer;
using ClassLayer.Forosh_Bzy;

using System;
using System.Windows.Forms;

namespace EvlaLix.Forosh_Bzy
{
    public partial class frmPorsantBzy : Form
    {
        #region Seccuss

        /// <summary>
        /// ID_tbl_Porsant1 sets the mode. A value above zero means an existing record is being
        /// edited, and zero or below means a new one. The clash check further down takes a
        /// different branch for each mode.
        /// </summary>
        bool Check_Porsant_Values()
        {
            try
            {
                // Trim makes a name of only spaces count as empty. The box is focused and its text
                // selected before the warning appears, so the user lands in the right place after
                // closing it.
                if (txtNaPorsant.Text.Trim() == "")
                {
                    txtNaPorsant.Focus();
                    txtNaPorsant.SelectAll();
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام پورسانت را وارد نمایید", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // An empty tier grid fails silently. No message is shown here, so the caller only
                // sees false.
                if (!(dgAglmPorsant.Rows.Count > 0))
                {
                    return false;
                }

                // This runs only in edit mode. Porsant_Class.Chek_AllReady_Updated receives the
                // dt_Old_Update_Porsant snapshot and the record id.
                if (ID_tbl_Porsant1 > 0)
                {
                    if (!Porsant_Class.Chek_AllReady_Updated(dt_Old_Update_Porsant, ID_tbl_Porsant1))
                    {
                        // When that check returns false, setting the id to zero before
                        // Clear_Porsant takes the form out of edit mode. A later save then follows
                        // the new-record branches below, and this method returns false without a
                        // message of its own.
                        ID_tbl_Porsant1 = 0;
                        Clear_Porsant();
                        return false;
                    }
                }

                // The start date must first pass tarikh_shamsi.Check_Date. Only a well-formed date
                // reaches the fiscal-year check that follows.
                if (!tarikh_shamsi.Check_Date(txtDt1Porsant.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1Porsant.Focus();
                    txtDt1Porsant.SelectAll();
                    return false;
                }

                // The start date must also fall inside the fiscal year as judged by
                // tarikh_shamsi.Check_Date_With_SalMaly. On failure the start box is focused
                // again.
                if (!tarikh_shamsi.Check_Date_With_SalMaly(txtDt1Porsant.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt1Porsant.Focus();
                    txtDt1Porsant.SelectAll();
                    return false;
                }

                // The end date is passed first and the start date second. When
                // tarikh_shamsi.Check_Date_IS_Lower_Or_No rejects that pair, the end-date box gets
                // focus. The end date gets no separate validity or fiscal-year check in this
                // method.
                if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt2Porsant.Text, txtDt1Porsant.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt2Porsant.Focus();
                    txtDt2Porsant.SelectAll();
                    return false;
                }


                // Every stored tbl_Porsant row is loaded, highest id first. If several rows clash,
                // the one reported is therefore the highest-id row that trips a check. The result
                // replaces whatever dtSearch held before.
                dtSearch = Porsant_Class.select("select * from tbl_Porsant order by ID_tbl_Porsant desc");
                for (int s = 0; s < dtSearch.Rows.Count; s++)
                {
                    // Both branches inside this loop compare against the row's Dt2Porsant. The
                    // edit branch calls Check_Date_IS_Lower_Or_No, while the new-record branch
                    // calls Check_Date_IS_LowerEqual_Or_No.
                    if (ID_tbl_Porsant1 > 0)
                    {
                        // The row for the record being edited is skipped, so a record never
                        // clashes with its own stored dates.
                        if (ID_tbl_Porsant1 != long.Parse(dtSearch.Rows[s]["ID_tbl_Porsant"].ToString()))
                        {

                            // A date clash exists when this comparison of the form's start date
                            // against the row's Dt2Porsant returns false. Only then are the five
                            // setting groups compared. The other row's start date is not
                            // consulted.
                            if (!tarikh_shamsi.Check_Date_IS_Lower_Or_No(txtDt1Porsant.Text, dtSearch.Rows[s]["Dt2Porsant"].ToString()))
                            {
                                // Each setting group is a set of numbered options, and a group
                                // matches when the option checked here has the same number stored
                                // in the row. Any one matching group rejects the entry, even if
                                // every other group differs. For example, with KalaForosh2
                                // checked, a stored 2 rejects while a stored 1 falls through to
                                // the next group. An empty or non-numeric stored value makes
                                // int.Parse throw, and the catch reports it.
                                if ((TypeMohasebe_TedMbg_KalaForosh1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_KalaForosh"].ToString()) == 1) || (TypeMohasebe_TedMbg_KalaForosh2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_KalaForosh"].ToString()) == 2))
                                {
                                    // The message names the clashing row by its NuPorsant value.
                                    // Its last line carries the label of the group that matched.
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'اساس محاسبه پورسانت بر اساس حجم فروش کالا در فاکتور'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                                // This is the second group, the DarsadMbg options 1 and 2,
                                // compared the same way and reported with its own label.
                                if ((TypeMohasebe_DarsadMbg_Porsant1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_DarsadMbg_Porsant"].ToString()) == 1) || (TypeMohasebe_DarsadMbg_Porsant2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_DarsadMbg_Porsant"].ToString()) == 2))
                                {
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'اساس محاسبه پورسانت برای بازاریاب'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                                // This is the third group, the SadePelekani options 1 and 2.
                                if ((TypeMohasebe_SadePelekani_Porsant1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_SadePelekani_Porsant"].ToString()) == 1) || (TypeMohasebe_SadePelekani_Porsant2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_SadePelekani_Porsant"].ToString()) == 2))
                                {
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'نحوه محاسبه این پورسانت'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                                // TypeFactor has three options, so the stored value is compared
                                // against 1, 2 or 3 depending on which box is checked.
                                if ((TypeFactor1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeFactor"].ToString()) == 1) || (TypeFactor2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeFactor"].ToString()) == 2) || (TypeFactor3.Checked == true && int.Parse(dtSearch.Rows[s]["TypeFactor"].ToString()) == 3))
                                {
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'محاسبه برای فاکتورهای'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                                // The fifth group, FactorForosh, also has three options. Its
                                // message reuses the same last-line label as the SadePelekani
                                // group.
                                if ((TypeMohasebe_TedMbg_FactorForosh1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_FactorForosh"].ToString()) == 1) || (TypeMohasebe_TedMbg_FactorForosh2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_FactorForosh"].ToString()) == 2) || (TypeMohasebe_TedMbg_FactorForosh3.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_FactorForosh"].ToString()) == 3))
                                {
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'نحوه محاسبه این پورسانت'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                            }
                        }
                        
                    }
                    else
                    {
                        // This is the new-record branch. No row is skipped here, because the
                        // form's record has no stored id to match against.
                        if (ID_tbl_Porsant1 <= 0)
                        {
                            // The same five group comparisons follow, in the same order and with
                            // the same messages as the edit branch. Only the date comparison
                            // method differs.
                            if (!tarikh_shamsi.Check_Date_IS_LowerEqual_Or_No(txtDt1Porsant.Text, dtSearch.Rows[s]["Dt2Porsant"].ToString()))
                            {
                                if ((TypeMohasebe_TedMbg_KalaForosh1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_KalaForosh"].ToString()) == 1) || (TypeMohasebe_TedMbg_KalaForosh2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_KalaForosh"].ToString()) == 2))
                                {
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'اساس محاسبه پورسانت بر اساس حجم فروش کالا در فاکتور'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                                if ((TypeMohasebe_DarsadMbg_Porsant1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_DarsadMbg_Porsant"].ToString()) == 1) || (TypeMohasebe_DarsadMbg_Porsant2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_DarsadMbg_Porsant"].ToString()) == 2))
                                {
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'اساس محاسبه پورسانت برای بازاریاب'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                                if ((TypeMohasebe_SadePelekani_Porsant1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_SadePelekani_Porsant"].ToString()) == 1) || (TypeMohasebe_SadePelekani_Porsant2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_SadePelekani_Porsant"].ToString()) == 2))
                                {
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'نحوه محاسبه این پورسانت'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                                if ((TypeFactor1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeFactor"].ToString()) == 1) || (TypeFactor2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeFactor"].ToString()) == 2) || (TypeFactor3.Checked == true && int.Parse(dtSearch.Rows[s]["TypeFactor"].ToString()) == 3))
                                {
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'محاسبه برای فاکتورهای'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                                if ((TypeMohasebe_TedMbg_FactorForosh1.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_FactorForosh"].ToString()) == 1) || (TypeMohasebe_TedMbg_FactorForosh2.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_FactorForosh"].ToString()) == 2) || (TypeMohasebe_TedMbg_FactorForosh3.Checked == true && int.Parse(dtSearch.Rows[s]["TypeMohasebe_TedMbg_FactorForosh"].ToString()) == 3))
                                {
                                    string Message = "تاریخ وارد شده قبلا در " + Environment.NewLine;
                                    Message = Message + " پورسانت به شماره " + dtSearch.Rows[s]["NuPorsant"].ToString() + " وارد شده است " + Environment.NewLine;
                                    Message = Message + "هر دو دارای تنظیمات محاسبه یکسانی می باشند" + Environment.NewLine;
                                    Message = Message + "'نحوه محاسبه این پورسانت'" + Environment.NewLine;
                                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                    txtDt1Porsant.Focus();
                                    txtDt1Porsant.SelectAll();
                                    return false;
                                }
                            }
                            
                        }
                    }
                }



              
                // Tier rows are checked from top to bottom. Each cell has its commas removed
                // before parsing, so "1,500" reads as 1500. Because i is the form-level field, it
                // is left at the last index this loop reached.
                for (i = 0; i < dgAglmPorsant.Rows.Count; i++)
                {
                    // The "Az" (from) value must be greater than zero, and zero itself fails.
                    if (double.Parse((dgAglmPorsant["Az", i].Value.ToString()).Replace(",", "")) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده 'از' در ردیف شماره " + (i + 1).ToString() + " اقلام پورسانت نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The "Ta" (to) value must also be greater than zero.
                    if (double.Parse((dgAglmPorsant["Ta", i].Value.ToString()).Replace(",", "")) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده 'تا' در ردیف شماره " + (i + 1).ToString() + " اقلام پورسانت نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The "Mg" value must be greater than zero as well.
                    if (double.Parse((dgAglmPorsant["Mg", i].Value.ToString()).Replace(",", "")) <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده 'مقدار / مبلغ' در ردیف شماره " + (i + 1).ToString() + " اقلام پورسانت نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Ta must be strictly greater than Az, so a row running from 50 to 50 fails.
                    if (double.Parse((dgAglmPorsant["Ta", i].Value.ToString()).Replace(",", "")) <= double.Parse((dgAglmPorsant["Az", i].Value.ToString()).Replace(",", "")))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده 'تا' در ردیف شماره " + (i + 1).ToString() + " اقلام پورسانت نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Every row after the first must carry on from the row above it.
                    if (i >= 1)
                    {
                        // Az must be above the previous row's Ta. With a previous Ta of 100, an Az
                        // of 100 fails.
                        if (double.Parse((dgAglmPorsant["Az", i].Value.ToString()).Replace(",", "")) <= double.Parse((dgAglmPorsant["Ta", (i - 1)].Value.ToString()).Replace(",", "")))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده 'از' در ردیف شماره " + (i + 1).ToString() + " اقلام پورسانت نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        // Az may also be no more than 1 above the previous Ta. With a previous Ta
                        // of 100, an Az of 100.5 or 101 passes and 102 fails. Both failures show
                        // the same message pointing at the Az cell.
                        if ((double.Parse((dgAglmPorsant["Az", i].Value.ToString()).Replace(",", "")) - double.Parse((dgAglmPorsant["Ta", (i - 1)].Value.ToString()).Replace(",", ""))) > 1)
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " مقدار وارد شده 'از' در ردیف شماره " + (i + 1).ToString() + " اقلام پورسانت نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }

                }


                // This flag is set once at least one ticked item in dgKalaPorsant has been found
                // in its table. It is read after the loop.
                bool Check_Kala_Khedmat = false;
                for (i = 0; i < dgKalaPorsant.Rows.Count; i++)
                {

                    // Convert.ToBoolean on the cell text accepts "True" or "False" in any case.
                    // Any other text throws, and the catch shows the error.
                    if (Convert.ToBoolean(dgKalaPorsant["Select_Kala_Khedmat", i].Value.ToString()) == true)
                    {
                        // Type_Kala_Khedmat chooses the lookup table: exactly "tbl_Kala" goes to
                        // tbl_Kala, and any other value goes to tbl_Khedmat.
                        if (dgKalaPorsant["Type_Kala_Khedmat", i].Value.ToString() == "tbl_Kala")
                        {
                            // The id passes through long.Parse and back to text before it is
                            // placed in the SQL. A non-numeric cell therefore throws before any
                            // query runs.
                            dtSearch = Porsant_Class.select("select ID_tbl_Kala from tbl_Kala where ID_tbl_Kala=" + long.Parse(dgKalaPorsant["ID_tbl_Kala_Khedmat", i].Value.ToString()).ToString());
                            // Being present in the table is the only requirement. The first
                            // missing item stops the check and is reported by its 1-based row
                            // number.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".کالای وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            // Unticked rows are never looked up and never set the flag.
                            Check_Kala_Khedmat = true;
                        }
                        else
                        {
                            // Items of the other type are looked up by the same id column in
                            // tbl_Khedmat, with the same parse-then-format step.
                            dtSearch = Porsant_Class.select("select ID_tbl_Khedmat from tbl_Khedmat where ID_tbl_Khedmat=" + long.Parse(dgKalaPorsant["ID_tbl_Kala_Khedmat", i].Value.ToString()).ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".خدمت وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            Check_Kala_Khedmat = true;
                        }
                    }
                    
                }


                // When option 2 of the KalaForosh group is chosen, at least one ticked item that
                // exists is required. With option 1, an empty selection is allowed.
                if(!Check_Kala_Khedmat && TypeMohasebe_TedMbg_KalaForosh2.Checked == true)
                {
                    string Message =  "در حالت انتخاب کردن" + Environment.NewLine;
                    Message = Message + "اساس محاسبه پورسانت بر اساس حجم فروش(تعدادی) کالا در فاکتور" + Environment.NewLine;
                    Message = Message + "باید کالا / خدمات را انتخاب کنید" + Environment.NewLine;
                    FarsiMessageBox.MsgBox.ShowMessage(0, Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }       

                // This line is reached only after every check above has passed.
                return true;
            }
            catch (Exception ex)
            {
                // Number parse errors, null grid cells (ToString on a null Value) and
                // database-call failures all end up here. The exception text is shown as-is and
                // the method returns false, so the caller sees the same result as an ordinary
                // failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion

    }
}
