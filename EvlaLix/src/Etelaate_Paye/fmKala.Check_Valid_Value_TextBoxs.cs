/*
 * Checks the product form's inputs before they are saved. The checks run in a fixed order, and the
 * first one that fails shows a right-aligned exclamation message box, often moves focus to the
 * offending control and selects its text, and returns false; true comes back only when every check
 * passes. Several checks confirm that a chosen ID still exists by running a query through
 * kala_class.select into the shared dtSearch field, and each lookup overwrites that field. The
 * checks cover, in order: the group, the name, the minimum and maximum quantities, two dates, the
 * opening balance with its store, the main and sub units in dgVahed, and the related and default
 * stores in DGAnbar_Mortabet.
 */
using System.Windows.Forms;
using DorlaRex;
using ClassLayer.Factor;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {
        /// <summary>
        /// Stopping at the first failure shows one message at a time, and later steps rely on
        /// earlier ones having passed: the unit loop parses cmbVahed_Kala.SelectedValue only after
        /// it has been confirmed non-null.
        /// </summary>
        private bool Check_Valid_Value_TextBoxs()
        {
            // The group counts as missing either when the combo still shows its placeholder text
            // or when the hidden ID box holds "0", both compared after Trim.
            if (cmbKala_Selected_Group.Text.Trim() == "<--انتخاب نشده-->" || TSelected_ID_tbl_G_Tee_Selected.Text.Trim() == "0")
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه کالا انتخاب نشده است", "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); cmbKala_Selected_Group.Focus(); cmbKala_Selected_Group.SelectAll(); return false; }
            // Reparsing with long.Parse and calling ToString puts only a plain integer into the
            // query text, so " 0012 " becomes "12". dtSearch afterwards holds only the result of
            // the most recent lookup.
            dtSearch = kala_class.select("select ID_tbl_G_Tee from tbl_G_Tee where ID_tbl_G_Tee=" + long.Parse(TSelected_ID_tbl_G_Tee_Selected.Text.Trim()).ToString());
            // An empty result means the chosen group ID has no row in tbl_G_Tee; unlike the check
            // above, focus is not moved here.
            if (!(dtSearch.Rows.Count > 0))
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".گروه کالا انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }


            // Trim makes a name of only spaces count as empty.
            if (TName_Kala.Text.Trim() == "")
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".نام کالا را وارد نمایید", "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TName_Kala.Focus(); TName_Kala.SelectAll(); return false; }

            // Any underscore anywhere in the untrimmed name is rejected, scanning one character at
            // a time.
            for (int i = 0; i < TName_Kala.Text.Length; i++)
            { if (TName_Kala.Text[i].ToString() == "_")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مجاز به استفاده از خط زيرين در نام کالا نمي باشيد", "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TName_Kala.Focus(); TName_Kala.SelectAll(); return false;
                }
            }

            // Empty text passes because the loop never runs. char.IsDigit also accepts non-ASCII
            // Unicode digits, while a sign, a decimal point or a space fails, so "12" passes and
            // "1.5" fails at index 1.
            for (int j = 0; j < TTedad_Hadagal_Kala.Text.Length; j++)
            { if (!char.IsDigit(TTedad_Hadagal_Kala.Text[j]))
                { FarsiMessageBox.MsgBox.ShowMessage(0, ".محتوی وارد شده در قسمت تعداد حداقل کالا نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TTedad_Hadagal_Kala.Focus(); TTedad_Hadagal_Kala.SelectAll(); return false; }
            }

            // Same rule as the minimum box; the minimum and maximum values are not compared with
            // each other.
            for (int j = 0; j < TTedad_Hadaksar_Kala.Text.Length; j++)
            { if (!char.IsDigit(TTedad_Hadaksar_Kala.Text[j]))
                { FarsiMessageBox.MsgBox.ShowMessage(0, ".محتوی وارد شده در قسمت تعداد حداکثر کالا نامعتبر است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TTedad_Hadaksar_Kala.Focus(); TTedad_Hadaksar_Kala.SelectAll(); return false; }
            }


            // Whether a date is valid is left entirely to Tarikh_Shamsi.Check_Date1, which
            // receives the text untrimmed.
            if (Tarikh_Shamsi.Check_Date1(TD_S_Kala.Text) == false)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ ساخت نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TD_S_Kala.Focus(); TD_S_Kala.SelectAll(); return false; }
            if (Tarikh_Shamsi.Check_Date1(TD_E_Kala.Text) == false)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ انقضا نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TD_E_Kala.Focus(); TD_E_Kala.SelectAll(); return false; }
            // The opening balance, including its store check, is validated only when both boxes
            // are editable; if either is ReadOnly the whole block is skipped.
            if (TTedad_Aval_Dore.ReadOnly == false && TGimat_Fi_Aval_Dore.ReadOnly == false)
            {
                // Quantity and unit price must be both positive or both non-positive. Commas are
                // stripped from the price before parsing, so quantity 5 with price "0" fails,
                // quantity 0 with "1,200" (1200) fails, and 5 with "1,200" passes.
                if ((double.Parse(TTedad_Aval_Dore.Text.Trim()) > 0 && double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) <= 0) || ((double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) > 0) && double.Parse(TTedad_Aval_Dore.Text.Trim()) <= 0))
                { FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعات موجودی اول دوره کالا به درستی وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); TTedad_Aval_Dore.Focus(); TTedad_Aval_Dore.SelectAll(); return false; }
                // A store is required only when the total or the unit price is positive; the total
                // is not checked against quantity times unit price.
                if (double.Parse(TGimat_Kol_Aval_Dore.Text.Replace(",", "").Trim()) > 0 || double.Parse(TGimat_Fi_Aval_Dore.Text.Trim().Replace(",", "")) > 0)
                {
                    // The binding member name (ValueMember) is checked as well as the shown text.
                    if (cmbAnbar.ValueMember == null || cmbAnbar.ValueMember == "" || cmbAnbar.Text.Trim() == "")
                    { FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار جهت ثبت موجودی اول دوره انتخاب نشده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }

                    long idAnbar;
                    // When SelectedValue is null or does not parse as a long, the lookup uses ID 0
                    // instead of failing.
                    dtSearch = kala_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + (cmbAnbar.SelectedValue != null && long.TryParse(cmbAnbar.SelectedValue.ToString().Trim(), out idAnbar) ? idAnbar.ToString() : "0"));
                    if (!(dtSearch.Rows.Count > 0))
                    { FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار انتخاب شده جهت ثبت موجودی اول دوره در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }

                }
            }

            // A main unit must be chosen before its ID is parsed below.
            if (cmbVahed_Kala.SelectedValue == null || cmbVahed_Kala.Text.Trim() == "")
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش اصلی انتخاب نشده است", "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
            // The main unit's value is parsed as an int, here and in the row checks that follow.
            dtSearch = kala_class.select("select ID_tblVahede_Kala from tblVahede_Kala where ID_tblVahede_Kala=" + int.Parse(cmbVahed_Kala.SelectedValue.ToString()).ToString());
            if (!(dtSearch.Rows.Count > 0))
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش اصلی انتخاب شده در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }

            //واحد های فرعی 
            for (int i = 0; i < dgVahed.Rows.Count; i++)
            {
                long idVahed;
                // Each sub unit row's ID is looked up; text that does not parse becomes "0".
                dtSearch = kala_class.select("select ID_tblVahede_Kala from tblVahede_Kala where ID_tblVahede_Kala=" + (long.TryParse(dgVahed["ID_tblVahede_Kala1", i].Value.ToString().Trim(), out idVahed) ? idVahed.ToString() : "0"));
                // A row fails when the lookup is empty, when the cell is blank, or when it holds
                // "0"; the last clause rejects "0" whatever the table holds. Rows are reported
                // 1-based as i + 1.
                if (!(dtSearch.Rows.Count > 0 && dgVahed["ID_tblVahede_Kala1", i].Value.ToString().Trim() != "") || dgVahed["ID_tblVahede_Kala1", i].Value.ToString().Trim() == "0")
                { FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش فرعی انتخاب شده در ردیف " + (i + 1).ToString() + " در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                // A sub unit may not be the same as the main unit.
                if (int.Parse(cmbVahed_Kala.SelectedValue.ToString()) == int.Parse(dgVahed["ID_tblVahede_Kala1", i].Value.ToString()))
                { FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش فرعی انتخاب شده در ردیف " + (i + 1).ToString() + " با واحد اصلی  نمیتواند یکی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                // Every row is compared with row i, and comparing RowIndex keeps a row from
                // matching itself. With duplicates in rows 2 and 4, the outer pass for row 2
                // reports row 2 first.
                for (int j = 0; j < dgVahed.Rows.Count; j++)
                {
                    if (int.Parse(dgVahed["ID_tblVahede_Kala1", j].Value.ToString()) == int.Parse(dgVahed["ID_tblVahede_Kala1", i].Value.ToString()) && dgVahed["ID_tblVahede_Kala1", j].RowIndex != dgVahed["ID_tblVahede_Kala1", i].RowIndex)
                    { FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سنجش فرعی انتخاب شده در ردیف " + (i + 1).ToString() + " تکراری وارد شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                }

                // The coefficient must be strictly positive, so 0 or -1 fails. It is checked only
                // after row i has passed the existence, main unit and duplicate checks.
                if (double.Parse(dgVahed["Zarib", i].Value.ToString()) <= 0)
                { FarsiMessageBox.MsgBox.ShowMessage(0, ".مقدار ضریب واحد سنجش فرعی در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
            }

            // انبار های مرتبط         

            int i_Check_clmSelect_Anbar = 0, i_Check_clmSelect_Anbar_Pish_Farz = 0, i_Index_clmSelect_Anbar_Pish_Farz = 0;
            // Counts ticked related stores and ticked default flags. A null cell counts as
            // unticked, and only rows flagged as default are looked up in tbl_Anbar.
            foreach (DataGridViewRow item_DG_Anbar in DGAnbar_Mortabet.Rows)
            {
                if (item_DG_Anbar.Cells["clmSelect_Anbar"].Value != null)
                {
                    if ((bool)item_DG_Anbar.Cells["clmSelect_Anbar"].Value == true)
                        i_Check_clmSelect_Anbar += 1;
                }

                if (item_DG_Anbar.Cells["Selected_Anbar_Pishfarz"].Value != null)
                {
                    if ((bool)item_DG_Anbar.Cells["Selected_Anbar_Pishfarz"].Value == true)
                    {
                        i_Check_clmSelect_Anbar_Pish_Farz += 1;
                        // With several defaults the last row index is kept, but the count check
                        // below rejects that case before the index is used.
                        i_Index_clmSelect_Anbar_Pish_Farz = item_DG_Anbar.Cells["Selected_Anbar_Pishfarz"].RowIndex;

                        // The default row's store ID is parsed as an int and must exist in
                        // tbl_Anbar.
                        dtSearch = kala_class.select("select ID_tbl_Anbar from tbl_Anbar where ID_tbl_Anbar=" + int.Parse(item_DG_Anbar.Cells["ID_tbl_Anbar1"].Value.ToString()).ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        { FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار مرتبط انتخاب شده برای کالا در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
                    }
                }
            }
            // The order is: no related store, then no default, then more than one default, then
            // the default row's related box being null or false. For example, a default on row 3
            // whose own related box is unticked, while another row is ticked, passes the first
            // three checks and fails at the last.
            if (i_Check_clmSelect_Anbar == 0)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار مرتبط با کالا انتخاب نشده است", "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
            else if (i_Check_clmSelect_Anbar_Pish_Farz == 0)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".انبار پیش فرض برای کالا انتخاب نشده است", "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
            else if (i_Check_clmSelect_Anbar_Pish_Farz > 1)
            { FarsiMessageBox.MsgBox.ShowMessage(0, ".بیشتر از یک انبار پیش فرض برای کالا انتخاب شده است", "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
            else if (DGAnbar_Mortabet["clmSelect_Anbar", i_Index_clmSelect_Anbar_Pish_Farz].Value == null)
            { FarsiMessageBox.MsgBox.ShowMessage(0, "انبار پیش فرض انتخاب شده برای کالا جزء انبار های مرتبط با کالا نمی باشد", "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
            else if ((bool)DGAnbar_Mortabet["clmSelect_Anbar", i_Index_clmSelect_Anbar_Pish_Farz].Value == false)
            { FarsiMessageBox.MsgBox.ShowMessage(0, "انبار پیش فرض انتخاب شده برای کالا جزء انبار های مرتبط با کالا نمی باشد", "!خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
            else
                return true;
        }
    }
}
