/*
 * Lets the user pick accounts for rows of dgTarafHesab_Hazine and for the cmbName_Hesab_MA combo
 * by opening modal search dialogs. The dialogs exchange values through the GlobalVars fields. Each
 * handler writes the current values into those globals, calls ShowDialog, then copies the globals
 * back into the row or controls. So the globals must be set before the dialog opens and read only
 * after it closes. Ledger picks in the grid are looked up in tbl_Sarfasl to fill the row's hidden
 * table name and ID. A detail can be picked only when that ledger still exists and its
 * Tafsir_Pazir flag is true. The checkbox and add-button handlers change dgHaz or its editors and
 * then rerun its end-edit handler.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Tolid
{
    public partial class frmHaz_Send_Tld_Sofaresh : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles Space on the grid in two phases. The ledger cells open the ledger picker. The
        /// detail cells first check the row's ledger again and then open the detail picker. Every
        /// picked value passes through the same shared globals.
        /// </summary>
        private void dgTarafHesab_Hazine_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Returns when dgHaz is empty, whatever dgTarafHesab_Hazine holds. After this,
                // CurrentRow.Index is read with no null check, so a grid without a current row
                // ends in the catch below.
                if (dgHaz.Rows.Count <= 0)
                {
                    return;
                }

                // When Space is pressed on the selected ledger code or name cell, the ledger account is picked. The
                // current code and name are copied into the shared globals first. If the dialog
                // leaves the globals unchanged, the values written back below equal what the row
                // already had.
                if (e.KeyCode == Keys.Space
                    && (dgTarafHesab_Hazine["Name_Moein_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Selected
                    || dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Selected))
                {
                    // مقادیر اولیه
                    GlobalVars.Global_Code_Hesab_Sarfasl = dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                    // A cell whose Value is null makes ToString throw here, and the catch then
                    // shows the exception message without opening a picker.
                    GlobalVars.Global_Name_Hesab_Sarfasl = dgTarafHesab_Hazine["Name_Moein_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();

                    // انتخاب از فرم جستجو
                    if (dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        // Both ledger branches open the same picker and differ only in the last
                        // argument, Focus_On_Code or Focus_On_Name, chosen by which cell is
                        // selected. ShowDialog blocks until the picker closes, so the globals read
                        // below hold its result.
                        var frm = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Code");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }
                    else if (dgTarafHesab_Hazine["Name_Moein_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        var frm = new Search_Select.frmSearch_Select_Moein("frmHaz_Send_Tld_Sofaresh", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();
                    }

                    // چک کن اگر تغییر خورده پاک کن تفصیلی‌ها
                    if (dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString()
                        != GlobalVars.Global_Code_Hesab_Sarfasl)
                    {
                        // Runs when the picked code differs from the cell. For example, a row with
                        // ledger 1101 and a new pick of 1102 loses its detail code and name,
                        // because the detail picker below is opened with the ledger code.
                        dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                    }

                    // اعمال انتخاب
                    if (GlobalVars.Global_Code_Hesab_Sarfasl == "")
                    {
                        // An empty code from the picker clears all the row's account cells and
                        // sets the ID to the text "0". Here the table name becomes empty, while
                        // the detail phase resets it to tbl_Sarfasl.
                        dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_Moein_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "0";
                    }
                    else
                    {
                        dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                        dgTarafHesab_Hazine["Name_Moein_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;

                        // The code is put into the SQL text with single quotes doubled, so a code
                        // such as 11'0 becomes N'11''0'. The null-coalesce turns a null global
                        // into an empty literal.
                        dtSearch = s1_class.select("select ID_tbl_Sarfasl,Mahiyat_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");

                        if (dtSearch.Rows.Count > 0)
                        {
                            // The row's table name and ID change only when the ledger is found,
                            // and the first matching row supplies the ID.
                            dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                            dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString();
                        }
                        else
                        {
                            // When no tbl_Sarfasl row has the code, the warning is shown, but the
                            // code and name set above stay in the row. The table name and ID keep
                            // their earlier values.
                            MsgBox.ShowMessage(0,
                                ".حساب معین انتخاب شده برای هزینه ها از سیستم حذف شده است",
                                "خطا",
                                "تایید", "بله", "انصراف",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                MessageBoxOptions.RightAlign
                            );
                        }
                    }
                    // LState is cleared after every ledger pick, found or not.
                    LState.Text = "";
                }

                // When Space is pressed on the selected detail code or name cell, the detail account is picked. The
                // ledger is checked again against the database before any detail can be chosen.
                if (e.KeyCode == Keys.Space
                    && (dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Selected
                    || dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Selected))
                {
                    // An empty ledger leaves no detail to choose. The detail cells are cleared and
                    // the row falls back to tbl_Sarfasl with ID 0, the same defaults the two
                    // checks below use.
                    if (dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim() == "")
                    {
                        dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // Reads only the Tafsir_Pazir flag for the row's trimmed ledger code, with
                    // quotes escaped the same way as in the ledger query.
                    dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim().Replace("'", "''") + "'");
                    if (dtSearch.Rows.Count <= 0)
                    {
                        // A ledger missing from tbl_Sarfasl clears both the ledger and detail
                        // cells before the warning. The ledger phase, by contrast, keeps the
                        // picked code.
                        dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_Moein_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "0";
                        MsgBox.ShowMessage(0,
                            ".حساب معین در ردیف جاری برای هزینه ها از سیستم حذف شده است",
                            "خطا",
                            "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.RightAlign
                        );

                        return;
                    }

                    // Convert.ToBoolean accepts only the strings True or False, in any letter
                    // case. A DBNull flag becomes an empty string and throws, which the catch
                    // reports. A false flag clears the detail and returns without opening the
                    // picker.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "";
                        dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "tbl_Sarfasl";
                        dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = "0";
                        return;
                    }

                    // انتخاب از فرم جستجو
                    if (dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                    {
                        // The detail picker is given the same code and name globals the ledger
                        // picker uses, plus the row's table type and ID.
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        // The ledger code is the second argument. Both detail branches pass
                        // Focus_On_Name, so they open identical pickers.
                        var frmy = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmy.StartPosition = FormStartPosition.CenterParent;
                        frmy.ShowDialog();
                    }
                    else if (dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Selected)
                    {
                        GlobalVars.Global_Search_Str = "";
                        GlobalVars.Global_Code_Hesab_Sarfasl = dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Name_Hesab_Sarfasl = dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_Type_Hesab = dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        GlobalVars.Global_ID_tbl = dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString().Trim();
                        var frmy1 = new Search_Select.frmSearch_Select_Tafsil2("frmHaz_Send_Tld_Sofaresh", dgTarafHesab_Hazine["Code_HsMt_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value.ToString(), "Focus_On_Name");
                        frmy1.StartPosition = FormStartPosition.CenterParent;
                        frmy1.ShowDialog();
                    }

                    // اعمال انتخاب
                    dgTarafHesab_Hazine["Code_Hst_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Code_Hesab_Sarfasl;
                    // One of the two branches above always runs, because the outer condition
                    // requires one of those cells to be selected. These four writes copy back
                    // whatever the picker left in the globals, or the trimmed row values if it
                    // changed nothing.
                    dgTarafHesab_Hazine["Name_Tafsil_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Name_Hesab_Sarfasl;
                    dgTarafHesab_Hazine["Name_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_Type_Hesab;
                    dgTarafHesab_Hazine["ID_tbl_Self_Hesab_S2_Bes", dgTarafHesab_Hazine.CurrentRow.Index].Value = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                // Any exception in either phase ends here and is shown as a message box, including
                // a null cell value or a non-boolean flag. Cells already written before the
                // exception stay changed.
                MsgBox.ShowMessage(0,
                    ex.Message,
                    "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign
                );
            }
        }

        /// <summary>
        /// On Space, the combo text, code label and ID box fill the globals, and after ShowDialog
        /// the globals are written back to all three. A picker that changes nothing therefore
        /// restores the same text.
        /// </summary>
        private void cmbName_Hesab_MA_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_MA.Text;
                    GlobalVars.Global_Code_Hesab_Sarfasl = LblCode_Hesab_MA.Text;
                    GlobalVars.Global_ID_tbl = txtID_tbl_Sarfasl_MA.Text;
                    // Uses the same four arguments as the DropDown handler, so both ways of
                    // opening show the same picker.
                    var frmy = new Search_Select.frmSearch_Select_Tafsil1("frmHaz_Send_Tld_Sofaresh", "tbl_Sarfasl(Moein_Tafsil)", "", "Focus_On_Name");
                    // Places the dialog at the combo's left edge, 217 pixels below its top. Left
                    // and Top are taken as the form's client coordinates, and PointToScreen turns
                    // them into screen coordinates. For example, a combo at (40, 60) gives client
                    // point (40, 277).
                    var location = new Point(cmbName_Hesab_MA.Left, cmbName_Hesab_MA.Top + 217);
                    var tlocationcmbName_Hesab_MA = PointToScreen(location);
                    frmy.Location = tlocationcmbName_Hesab_MA;
                    frmy.ShowDialog();
                    cmbName_Hesab_MA.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    LblCode_Hesab_MA.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                    txtID_tbl_Sarfasl_MA.Text = GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0,
                    ex.Message,
                    "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign
                );
            }
        }

        /// <summary>
        /// Every time the drop-down opens, this runs the same picker flow as Space in the KeyDown
        /// handler, with the same seeding and write-back of the three controls.
        /// </summary>
        private void cmbName_Hesab_MA_DropDown(object sender, EventArgs e)
        {
            try
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_MA.Text;
                GlobalVars.Global_Code_Hesab_Sarfasl = LblCode_Hesab_MA.Text;
                GlobalVars.Global_ID_tbl = txtID_tbl_Sarfasl_MA.Text;
                var frmy = new Search_Select.frmSearch_Select_Tafsil1("frmHaz_Send_Tld_Sofaresh", "tbl_Sarfasl(Moein_Tafsil)", "", "Focus_On_Name");
                var location = new Point(cmbName_Hesab_MA.Left, cmbName_Hesab_MA.Top + 217);
                var tlocationcmbName_Hesab_MA = PointToScreen(location);
                frmy.Location = tlocationcmbName_Hesab_MA;
                frmy.ShowDialog();
                cmbName_Hesab_MA.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                LblCode_Hesab_MA.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_tbl_Sarfasl_MA.Text = GlobalVars.Global_ID_tbl;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0,
                    ex.Message,
                    "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign
                );
            }
        }

        /// <summary>
        /// Swallows any character that is a digit, control, letter, punctuation, separator,
        /// surrogate or symbol, so Backspace and Space are blocked too. The combo's text therefore
        /// changes only through the picker or code.
        /// </summary>
        private void cmbName_Hesab_MA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

            else if (char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }

            else if (char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
            }

            else if (char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }

            else if (char.IsSeparator(e.KeyChar))
            {
                e.Handled = true;
            }

            else if (char.IsSurrogate(e.KeyChar))
            {
                e.Handled = true;
            }

            else if (char.IsSymbol(e.KeyChar))
            {
                e.Handled = true;
            }

            else
            {
                // Reached only by a character outside every category tested above, such as a
                // combining mark.
                e.Handled = false;
            }
        }

        /// <summary>
        /// Makes cmbName_Hesab_MA enabled and txtMA and txtDMA editable only while chkMA is
        /// checked.
        /// </summary>
        private void chkMA_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMA.Checked)
            {
                cmbName_Hesab_MA.Enabled = true;
                txtMA.ReadOnly = false;
                txtDMA.ReadOnly = false;
            }
            else
            {
                cmbName_Hesab_MA.Enabled = false;
                txtMA.ReadOnly = true;
                txtDMA.ReadOnly = true;
            }
            // Reruns the grid's end-edit handler with a null sender and null arguments after
            // either state change, so that handler is entered here without a grid event.
            dgHaz_CellEndEdit(null, null);
        }

        private void btnAdd_Haz_Click(object sender, EventArgs e)
        {
            // The ten values fill the columns in order. The first six and the eighth are empty
            // strings, and the seventh, ninth and tenth start at 0.
            dgHaz.Rows.Add(new object[] {
       string.Empty, string.Empty, string.Empty, string.Empty,
       string.Empty, string.Empty, 0, string.Empty, 0, 0
   });
            // The end-edit handler runs again so the new blank row is taken into account right
            // away.
            dgHaz_CellEndEdit(null, null);
            dgHaz.Focus();
            // Focus goes to the second column of the first row, not to the row just added. With
            // three rows already present, the new row sits at index 3 while the current cell moves
            // to row 0.
            dgHaz.CurrentCell = dgHaz[1, 0];
        }
    }
}
