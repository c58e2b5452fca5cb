/*
 * Adds checks and handlers to the item form. One checks that editing an item's opening stock will
 * not push its remaining stock below zero, and others drive the group picker combo, the name
 * search box and the regeneration of four barcode fields. The stock check asks the database for
 * the remaining quantity through one of two stored procedures, chosen by a settings flag. It then
 * compares that quantity with what the edit removes and either blocks the save or asks the user.
 * The group combo rejects typed input and opens a selection dialog, whose choice comes back
 * through GlobalVars.
 */
using ClassLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : System.Windows.Forms.Form
    {
        #region متد های کاربر

        /// <summary>
        /// Returns true when the edited opening quantity may be saved. It needs at least one row in
        /// dtOld_Kala holding the stored values, a selected value in cmbAnbar and a number in
        /// TTedad_Aval_Dore; any parse or lookup failure ends in the catch, which returns false.
        /// </summary>
        private bool Check_Mojodi_Kala_When_Edit_AvalDore()
        {
            try
            {
                DataTable dtMoadyan = new DataTable();
                // Same warehouse as before: only the reduction of the opening quantity can lower
                // remaining stock there.
                if (int.Parse(cmbAnbar.SelectedValue.ToString()) == int.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString()))
                {

                    // The settings flag picks Proc_Mnd_Kala1 when true and Proc_Mnd_Kala
                    // otherwise. Both get the item id, the stored warehouse id, the current fiscal
                    // year, "one" and "@fmKala".
                    if (!(Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString())))
                    {
                        dtMoadyan = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "one", "@fmKala");
                    }
                    else
                    {
                        dtMoadyan = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "one", "@fmKala");
                    }
                    // Only a decrease counts; raising the quantity leaves this at 0. Example:
                    // stored 10, new 4 gives 6, and a remaining stock of 5 gives 5 - 6 = -1, which
                    // triggers the check below.
                    double Net_Mojoody_Kala = 0;
                    if (double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString()) > double.Parse(TTedad_Aval_Dore.Text.Trim()))
                        Net_Mojoody_Kala = double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString()) - double.Parse(TTedad_Aval_Dore.Text.Trim());
                    if ((double.Parse(dtMoadyan.Rows[0]["Mnd_Kala"].ToString()) - Net_Mojoody_Kala) < 0)
                    {
                        string str1 = "";
                        // When the item's Alw_To_Mnus flag is false, the negative result is only
                        // reported and the save is refused.
                        if (!(Convert.ToBoolean(dtOld_Kala.Rows[0]["Alw_To_Mnus"].ToString())))
                        {
                            str1 = "با کم کردن موجودی اول دوره" + Environment.NewLine;
                            str1 += " ،برای " + TName_Kala.Text + Environment.NewLine;
                            str1 += "موجودی کالا منفی می شود" + Environment.NewLine;
                            str1 += "کالا مجوز موجودی منفی ندارد" + Environment.NewLine;
                            MsgBox.ShowMessage(0, str1, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            str1 = "با کم کردن موجودی اول دوره" + Environment.NewLine;
                            str1 += " ،برای " + TName_Kala.Text + Environment.NewLine;
                            str1 += "موجودی کالا منفی می شود" + Environment.NewLine;
                            str1 += " ،کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            str1 += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            // When negative stock is allowed, the user decides: a Yes result
                            // returns false, and any other result falls through toward returning
                            // true.
                            var dr = MsgBox.ShowMessage(0, str1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (dr == DialogResult.Yes) return false;
                        }
                    }
                }

                // Warehouse changed: the whole stored opening quantity leaves the old warehouse,
                // so the query still uses the stored warehouse id.
                if (!(int.Parse(cmbAnbar.SelectedValue.ToString()) == int.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString())))
                {

                    if (!(Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString())))
                    {
                        dtMoadyan = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "one", "@fmKala");
                    }
                    else
                    {
                        dtMoadyan = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dtOld_Kala.Rows[0]["ID_tbl_Kala"].ToString()), int.Parse(dtOld_Kala.Rows[0]["Avl_ID_tbl_Anbar"].ToString()), GlobalVars.Global_ID_tbl_SalMaly, "one", "@fmKala");
                    }
                    // Subtracts the full stored quantity. Example: remaining 3 and stored opening
                    // 5 give -2, so the same block-or-ask logic as above applies.
                    if ((double.Parse(dtMoadyan.Rows[0]["Mnd_Kala"].ToString()) - double.Parse(dtOld_Kala.Rows[0]["Avl_Tedad_Kala"].ToString())) < 0)
                    {
                        string str1 = "";
                        if (!(Convert.ToBoolean(dtOld_Kala.Rows[0]["Alw_To_Mnus"].ToString())))
                        {
                            str1 = "با کم کردن موجودی اول دوره" + Environment.NewLine;
                            str1 += " ،برای " + TName_Kala.Text + Environment.NewLine;
                            str1 += "موجودی کالا منفی می شود" + Environment.NewLine;
                            str1 += "کالا مجوز موجودی منفی ندارد" + Environment.NewLine;
                            MsgBox.ShowMessage(0, str1, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            str1 = "با کم کردن موجودی اول دوره" + Environment.NewLine;
                            str1 += " ،برای " + TName_Kala.Text + Environment.NewLine;
                            str1 += "موجودی کالا منفی می شود" + Environment.NewLine;
                            str1 += " ،کالا مجوز موجودی منفی دارد" + Environment.NewLine;
                            str1 += "آیا مایل به ادامه عملیات می باشید" + Environment.NewLine;
                            var dr = MsgBox.ShowMessage(0, str1, "پرســـش", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                            if (dr == DialogResult.Yes) return false;
                        }
                    }
                }
                // Reached when neither branch found negative stock, or the user let it continue.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as an unparsable number or an empty result table, is shown
                // to the user and counts as a refusal.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion

        private void TSearch_Kala_Name_TextChanged(object sender, EventArgs e)
        {
            // Each change to the search text reloads the item list.
            Load_Kala_List();
        }

        private void cmbKala_Selected_Group_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Places the picker 300 pixels right of the combo's left edge, just below it.
                // PointToScreen converts form-relative coordinates because a dialog's Location is
                // in screen coordinates.
                Point startPoint = new Point(cmbKala_Selected_Group.Left + 300, cmbKala_Selected_Group.Bottom);
                Point resultPoint = this.PointToScreen(startPoint);
                frmSelect_Group_Kala frm = new frmSelect_Group_Kala("fmKala(Kala)");
                frm.Location = resultPoint;
                // ShowDialog blocks until the picker closes; the picker is expected to leave its
                // choice in GlobalVars.
                frm.ShowDialog();
                // The global name and id are copied however the dialog was closed, so both
                // controls take whatever values the globals hold at that moment.
                cmbKala_Selected_Group.Text = GlobalVars.Global_Ful_Bach_Nam;
                TSelected_ID_tbl_G_Tee_Selected.Text = GlobalVars.Global_ID_tbl_G_Tee.ToString();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbKala_Selected_Group_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space opens the same picker as the dropdown arrow.
                if (e.KeyCode == Keys.Space)
                {
                    Point startPoint = new Point(cmbKala_Selected_Group.Left + 300, cmbKala_Selected_Group.Bottom);
                    Point resultPoint = this.PointToScreen(startPoint);
                    frmSelect_Group_Kala frm = new frmSelect_Group_Kala("fmKala(Kala)");
                    frm.Location = resultPoint;
                    frm.ShowDialog();
                    cmbKala_Selected_Group.Text = GlobalVars.Global_Ful_Bach_Nam;
                    TSelected_ID_tbl_G_Tee_Selected.Text = GlobalVars.Global_ID_tbl_G_Tee.ToString();
                }
                // Enter moves on to the item name field.
                if (e.KeyCode == Keys.Return)
                {
                    TName_Kala.Focus();
                }
                // Backspace and Delete are swallowed so the chosen group text cannot be erased by
                // hand.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
                // Ctrl+V and Ctrl+X are swallowed so paste and cut cannot change the text either.
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void cmbKala_Selected_Group_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects digits, control characters, letters, punctuation, separators, surrogates and
            // symbols. Only characters in none of these categories reach the combo, so the text is
            // normally set only by the picker.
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
            else e.Handled = false;
        }

        private void btnBarCode_Kala1_Click(object sender, EventArgs e)
        {
            try
            {
                    // Asks before overwriting barcode 1; a Yes result leaves the field unchanged.
                    var dr = MsgBox.ShowMessage(0, "بارکد 1 مجدد تولید خواهد شد، مایل به ادامه عملیات هستید؟", "پرســـش؟", "خير", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (dr == DialogResult.Yes) return;
                string BarCode = "";
                bool bl = true;
                Random rnd = new Random();
                while (bl)
                {
                    // Next(9999999) yields 0 to 9999998 with no zero padding, so the length
                    // varies. Example: 42 gives "62642", while 1234567 gives "6261234567".
                    BarCode = "626" + rnd.Next(9999999).ToString();
                    // Looks for the candidate in all four barcode columns of every item; the
                    // result replaces the form's dtSearch field.
                    dtSearch = kala_class.select("select Name_Kala from tbl_Kala where (BarCode_Kala=N'" + BarCode + "' OR BarCode_Kala2=N'" + BarCode + "'  OR BarCode_Kala3=N'" + BarCode + "'  OR BarCode_Kala4=N'" + BarCode + "') ");
                    // The loop repeats until a candidate matches no stored barcode.
                    if (dtSearch.Rows.Count > 0) bl = true; else bl = false;
                }
                // Only the text box is set; nothing is written to the database here.
                txtBarCode_Kala1.Text = BarCode;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBarCode_Kala2_Click(object sender, EventArgs e)
        {
            try
            {
                // Same confirmation as for barcode 1; a Yes result keeps barcode 2 as it is.
                var dr = MsgBox.ShowMessage(0, "بارکد 2 مجدد تولید خواهد شد، مایل به ادامه عملیات هستید؟", "پرســـش؟", "خير", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (dr == DialogResult.Yes) return;
                string BarCode = "";
                bool bl = true;
                Random rnd = new Random();
                while (bl)
                {
                    // Same "626" prefix plus an unpadded random number below 9999999.
                    BarCode = "626" + rnd.Next(9999999).ToString();
                    dtSearch = kala_class.select("select Name_Kala from tbl_Kala where (BarCode_Kala=N'" + BarCode + "' OR BarCode_Kala2=N'" + BarCode + "'  OR BarCode_Kala3=N'" + BarCode + "'  OR BarCode_Kala4=N'" + BarCode + "') ");
                    // Loops until the candidate appears in none of the four barcode columns.
                    if (dtSearch.Rows.Count > 0) bl = true; else bl = false;
                }
                // Fills only the second barcode field; saving happens elsewhere.
                txtBarCode_Kala2.Text = BarCode;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBarCode_Kala3_Click(object sender, EventArgs e)
        {
            try
            {
                // Confirmation for barcode 3; a Yes result returns with the field unchanged.
                var dr = MsgBox.ShowMessage(0, "بارکد 3 مجدد تولید خواهد شد، مایل به ادامه عملیات هستید؟", "پرســـش؟", "خير", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (dr == DialogResult.Yes) return;
                string BarCode = "";
                bool bl = true;
                Random rnd = new Random();
                while (bl)
                {
                    // The candidate is built the same way as for the other three fields.
                    BarCode = "626" + rnd.Next(9999999).ToString();
                    dtSearch = kala_class.select("select Name_Kala from tbl_Kala where (BarCode_Kala=N'" + BarCode + "' OR BarCode_Kala2=N'" + BarCode + "'  OR BarCode_Kala3=N'" + BarCode + "'  OR BarCode_Kala4=N'" + BarCode + "') ");
                    // Uniqueness is checked against all four columns, so the new code also cannot
                    // match another field's stored code.
                    if (dtSearch.Rows.Count > 0) bl = true; else bl = false;
                }
                // Sets the third barcode text box only.
                txtBarCode_Kala3.Text = BarCode;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnBarCode_Kala4_Click(object sender, EventArgs e)
        {
            try
            {
                // Confirmation for barcode 4; a Yes result returns with the field unchanged.
                var dr = MsgBox.ShowMessage(0, "بارکد 4 مجدد تولید خواهد شد، مایل به ادامه عملیات هستید؟", "پرســـش؟", "خير", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (dr == DialogResult.Yes) return;
                string BarCode = "";
                bool bl = true;
                Random rnd = new Random();
                while (bl)
                {
                    // Same prefix and random range as the other barcode buttons.
                    BarCode = "626" + rnd.Next(9999999).ToString();
                    dtSearch = kala_class.select("select Name_Kala from tbl_Kala where (BarCode_Kala=N'" + BarCode + "' OR BarCode_Kala2=N'" + BarCode + "'  OR BarCode_Kala3=N'" + BarCode + "'  OR BarCode_Kala4=N'" + BarCode + "') ");
                    // Stops once the database holds no item with this code in any barcode column.
                    if (dtSearch.Rows.Count > 0) bl = true; else bl = false;
                }
                // Only the fourth barcode text box is updated.
                txtBarCode_Kala4.Text = BarCode;
            }
            catch (Exception ex)
            {
                // A failed query or any other exception is shown, and the field keeps its previous
                // value.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
