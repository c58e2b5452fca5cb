/*
 * Makes the user choose the counterparty account through a search dialog instead of typing it into
 * the combo box. Pressing Space, or opening the combo's drop-down, copies the current name, code
 * and id into shared GlobalVars and shows the search form modally just above the combo. Afterwards
 * it writes the GlobalVars values back into the three controls, so the dialog must leave its
 * choice in those same variables. The key handlers block direct editing of the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLayer;
using DataLayer;
using DorlaRex;

namespace EvlaLix.Tolid
{
    public partial class frmDaryaft_BronSepari : Form
    {
        private void cmbName_TarafHesab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // The dialog starts from these values, and they come back unchanged if it
                    // closes without altering them.
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_TarafHesab.Text.Trim();
                    GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
                    GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
                    GlobalVars.Global_Search_Str = cmbName_TarafHesab.Text.Trim();

                    Search_Select.frmSearch_Select_Tafsil1 frmSearch_Select_Tafsil_OBJ = 
                        new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft_BronSepari", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Name");
                    // The popup's right edge lines up with the combo's right edge and its bottom
                    // sits 3 pixels above the combo. For example, with Right=400, Top=100 and a
                    // 300x200 dialog, the form-relative point is (100, -103), which PointToScreen
                    // then converts to screen coordinates.
                    Point basePoint = new Point(this.cmbName_TarafHesab.Right - frmSearch_Select_Tafsil_OBJ.Width, 
                                              this.cmbName_TarafHesab.Top - frmSearch_Select_Tafsil_OBJ.Height - 3);
                    Point location = PointToScreen(basePoint);
                    frmSearch_Select_Tafsil_OBJ.Location = location;
                    // ShowDialog blocks until the dialog closes, so the lines that follow read
                    // whatever it left in GlobalVars.
                    frmSearch_Select_Tafsil_OBJ.ShowDialog();

                    cmbName_TarafHesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                    txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
                }
                if (e.KeyCode == Keys.Return)
                {
                    btnSave.Focus();
                }
                // Backspace, Delete, Ctrl+X and Ctrl+V are suppressed, so the chosen name cannot
                // be erased, cut or pasted over by keyboard.
                if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete)) e.SuppressKeyPress = true;
                if (e.Control && ((e.KeyCode == Keys.X) || (e.KeyCode == Keys.V))) e.SuppressKeyPress = true;

            }
            catch (Exception mm)
            {
                // Any exception is shown in a right-aligned message box, and the controls keep
                // whatever values they had reached.
                FarsiMessageBox.MsgBox.ShowMessage(0, mm.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Opening the drop-down runs the same search-and-copy-back flow as the Space key, but
        /// without a try/catch.
        /// </summary>
        private void cmbName_TarafHesab_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_TarafHesab.Text.Trim();
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text.Trim();
            GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text.Trim();
            GlobalVars.Global_Search_Str = cmbName_TarafHesab.Text.Trim();

            Search_Select.frmSearch_Select_Tafsil1 frmSearch_Select_Tafsil_OBJ = 
                new Search_Select.frmSearch_Select_Tafsil1("frmDaryaft_BronSepari", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Name");
            Point basePoint = new Point(this.cmbName_TarafHesab.Right - frmSearch_Select_Tafsil_OBJ.Width, 
                                      this.cmbName_TarafHesab.Top - frmSearch_Select_Tafsil_OBJ.Height - 3);
            Point location = PointToScreen(basePoint);
            frmSearch_Select_Tafsil_OBJ.Location = location;
            frmSearch_Select_Tafsil_OBJ.ShowDialog();

            cmbName_TarafHesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
        }

        private void cmbName_TarafHesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every digit, control, letter, punctuation, separator, surrogate and symbol character
            // is marked handled and never reaches the text. Only characters outside all these
            // categories, such as nonspacing marks, get through.
            if (char.IsDigit(e.KeyChar))
                e.Handled = true;
            else if (char.IsControl(e.KeyChar))
                e.Handled = true;
            else if (char.IsLetter(e.KeyChar))
                e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else if (char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else if (char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
        }
    }
}
