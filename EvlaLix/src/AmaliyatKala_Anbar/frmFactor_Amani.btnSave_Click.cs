/*
 * Saves the form's record: a zero ID_tbl_AM1 selects a new save and any other value an update, and
 * Type_AM1 then picks one of four save or update routines. When a routine returns false,
 * Save_Factor is set to "Not_Saved" and the handler exits early. Any exception restores the cursor
 * and appears in a right-aligned message box.
 */
using System;
using System.Windows.Forms;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmFactor_Amani : Form
    {
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = System.Windows.Forms.Cursors.WaitCursor;
                if (ID_tbl_AM1 == 0)
                {
                    // A Type_AM1 matching neither case saves nothing and leaves Save_Factor
                    // unchanged.
                    switch (Type_AM1)
                    {
                        case "tbl_Am_D_Nz_Ma":
                            {
                                // The cursor is reset here because the early return skips the
                                // reset at the end of the try block.
                                if (!this.Save_Amany_Digaran_Nazd_Ma()) { Save_Factor = "Not_Saved"; this.Cursor = Cursors.Default; return; }
                                break;
                            }
                        case "tbl_BAm_D_Nz_Ma":
                            {
                                if (!this.Save_BAmany_Digaran_Nazd_Ma()) { Save_Factor = "Not_Saved"; this.Cursor = Cursors.Default; return; }
                                break;
                            }

                    }

                }

                else if (ID_tbl_AM1 != 0)
                {
                    // Same dispatch as above, but calls the update routines for an existing
                    // record.
                    switch (Type_AM1)
                    {
                        case "tbl_Am_D_Nz_Ma":
                            {
                                if (!this.Update_Amany_Digaran_Nazd_Ma()) { Save_Factor = "Not_Saved"; this.Cursor = Cursors.Default; return; }
                                break;
                            }
                        case "tbl_BAm_D_Nz_Ma":
                            {
                                if (!this.Update_BAmany_Digaran_Nazd_Ma()) { Save_Factor = "Not_Saved"; this.Cursor = Cursors.Default; return; }
                                break;
                            }

                    }
                }
                // Reached after a successful routine or when Type_AM1 matched no case.
                this.Cursor = Cursors.Default;
            }

            catch (Exception ex) { this.Cursor = Cursors.Default; FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
    }
}
