/*
 * Validates the insurance entry fields before saving. Code and name must be non-empty. When an
 * existing record is being edited (ID_tbl_Bime1 nonzero), the grid's current row must still exist
 * in tbl_Bime, and a changed name must not clash with another row. Each failed check shows a
 * warning through FarsiMessageBox and returns false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;
using ClassLayer;


namespace EvlaLix.Hogog
{
    public partial class frmVam_Bime_Hokm : Form
    {  
        /// <summary>
        /// Every false return is preceded by a message box, including the exception path.
        /// </summary>
        private bool Check_Valid_Values2()
        {
            try
            {
                // Trim makes a field holding only spaces count as empty, and focus returns to that
                // field.
                if (txtCod_Bime.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کد بیمه وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtCod_Bime.Focus();
                    return false;
                }
                if (txtNam_Bime.Text.Trim() == "")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".نام بیمه وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtNam_Bime.Focus();
                    return false;
                }
                // Nonzero ID_tbl_Bime1 means edit mode, and these checks read the grid's current
                // row; if CurrentRow is null, the resulting exception is caught below.
                if (ID_tbl_Bime1 != 0)
                {
                    // Rereads the row by its grid id to detect that another form deleted it after
                    // the grid was loaded.
                    dtSearch = Bime_Class.select("select ID_tbl_Bime from tbl_Bime where ID_tbl_Bime=" + dgBime["ID_tbl_Bime", dgBime.CurrentRow.Index].Value.ToString().Replace("'", "''"));
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".بیمه توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The duplicate query runs only when the typed name differs from the grid
                    // value, so keeping the same name skips it.
                    if (dgBime["Nam_Bime", dgBime.CurrentRow.Index].Value.ToString() != txtNam_Bime.Text.Trim())
                    {
                        dtSearch = Bime_Class.select("select * from tbl_Bime where Nam_Bime=N'" + txtNam_Bime.Text.Trim().Replace("'", "''") + "'");
                        if (dtSearch.Rows.Count > 0)
                        {
                            // Two or more matches are always a duplicate. With exactly one match,
                            // renaming row 5 to a name held by row 8 fails, while a match on row 5
                            // itself passes.
                            if (dtSearch.Rows.Count > 1)
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام بیمه تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                            else if (int.Parse(dtSearch.Rows[0]["ID_tbl_Bime"].ToString()) != int.Parse(dgBime["ID_tbl_Bime", dgBime.CurrentRow.Index].Value.ToString()))
                            {
                                dtSearch.Dispose();
                                FarsiMessageBox.MsgBox.ShowMessage(0, ".نام بیمه تکراری می باشد", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                    }
                }
                // New records (ID zero) get only the empty-field checks.
                return true;
            }
            catch (Exception es)
            {
                // Any exception, such as a failed query or an unparsable id, is shown and counted
                // as invalid.
                FarsiMessageBox.MsgBox.ShowMessage(0, es.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }
    }
}
