/*
 * Drives the detailed sales-by-marketer report on a partial form. Picker boxes choose an account
 * party, a goods item and a goods group. A print button builds the report filter, and text boxes
 * reformat totals with thousands separators. The picker boxes cannot be typed into: each opens a
 * modal search form on Space or drop-down and exchanges values with it through static fields of
 * ClassLayer.GlobalVars, which are read back after ShowDialog returns. The print button turns the
 * picked IDs, dates, radio buttons and check boxes into one condition string per source table,
 * joins them with '@', passes them to a stored procedure call and shows the returned rows in a
 * report form.
 */
using ClassLayer.Amaliyat_Paye;
using EvlaLix.Etelaate_Paye;
using EvlaLix.Search_Select;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;
namespace EvlaLix.Reports
{
    public partial class frmTransaction_Maly_Bzy : Form
    {
        #region----------- Of Declare Objects --------------
        #region----------- Of Declare Objects --------
        /// <summary>
        /// Opens the account-party search form under the combo box and copies its result into the
        /// name combo, code label and hidden ID box. The current name, code and ID are written to
        /// the shared globals before the dialog opens and read back after it closes. If the dialog
        /// leaves them untouched, the boxes end up with their old values. The shared search string
        /// is emptied before each opening.
        /// </summary>
        private void cmbName_TarafHesab_DetilForosh_DropDown(object sender, EventArgs e)
        {
            ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_TarafHesab_DetilForosh.Text.Trim();
            ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab_DetilForosh.Text.Trim();
            ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_DetilForosh.Text.Trim();

            ClassLayer.GlobalVars.Global_Search_Str = "";

            frmSearch_Select_Tafsil1 frmSTRT = new frmSearch_Select_Tafsil1("frmTransaction_Maly_Bzy", "tbl_TarafHesab(All)", "", "Focus_On_Name");
            // Puts the dialog 80 pixels below the combo's bottom edge. PointToScreen converts from
            // this form's client coordinates, since a form's Location is in screen coordinates.
            // For example, a combo at Left 20, Bottom 40 in a client area whose origin is at
            // screen (300, 200) gives (320, 320).
            System.Drawing.Point point = new Point(cmbName_TarafHesab_DetilForosh.Left, cmbName_TarafHesab_DetilForosh.Bottom + 80);
            Point newLocation = this.PointToScreen(point);
            frmSTRT.Location = newLocation;
            // ShowDialog blocks until the search form closes, so the globals read below already
            // hold whatever it stored.
            frmSTRT.ShowDialog();

            cmbName_TarafHesab_DetilForosh.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
            lblCode_TarafHesab_DetilForosh.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab_DetilForosh.Text = ClassLayer.GlobalVars.Global_ID_tbl;
        }

        /// <summary>
        /// Space runs the same write-globals, show-dialog, read-back sequence as the drop-down
        /// handler.
        /// </summary>
        private void cmbName_TarafHesab_DetilForosh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_TarafHesab_DetilForosh.Text.Trim();
                ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = lblCode_TarafHesab_DetilForosh.Text.Trim();
                ClassLayer.GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_DetilForosh.Text.Trim();

                ClassLayer.GlobalVars.Global_Search_Str = "";
                frmSearch_Select_Tafsil1 frmSTRT = new frmSearch_Select_Tafsil1("frmTransaction_Maly_Bzy", "tbl_TarafHesab(All)", "", "Focus_On_Name");
                System.Drawing.Point point = new Point(cmbName_TarafHesab_DetilForosh.Left, cmbName_TarafHesab_DetilForosh.Bottom + 80);
                Point newLocation = this.PointToScreen(point);
                frmSTRT.Location = newLocation;
                frmSTRT.ShowDialog();

                cmbName_TarafHesab_DetilForosh.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                lblCode_TarafHesab_DetilForosh.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_tbl_TarafHesab_DetilForosh.Text = ClassLayer.GlobalVars.Global_ID_tbl;
            }

            // Back and Delete are dropped, so together with the KeyPress filter the box changes
            // only through the search form.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                e.SuppressKeyPress = true;

            if (e.KeyCode == Keys.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;

        }

        /// <summary>
        /// Marks as handled, and so discards, every typed character that is a digit, control,
        /// letter, punctuation, separator, surrogate or symbol. Only characters outside all of
        /// these categories, such as combining marks, reach the box.
        /// </summary>
        private void cmbName_TarafHesab_DetilForosh_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) { e.Handled = true; }
            else if (char.IsControl(e.KeyChar)) { e.Handled = true; }
            else if (char.IsLetter(e.KeyChar)) { e.Handled = true; }
            else if (char.IsPunctuation(e.KeyChar)) { e.Handled = true; }
            else if (char.IsSeparator(e.KeyChar)) { e.Handled = true; }
            else if (char.IsSurrogate(e.KeyChar)) { e.Handled = true; }
            else if (char.IsSymbol(e.KeyChar)) { e.Handled = true; }
            else { e.Handled = false; }
        }

        #endregion
        #region----------- Of Declare Objects --------
        /// <summary>
        /// Opens the goods search form and fills the goods name and code from the ID it leaves in
        /// Global_ID_tbl_Kala. The current hidden ID is parsed first. Int64.Parse throws on empty
        /// or non-numeric text, and the catch then only shows the message, so the dialog does not
        /// open in that case.
        /// </summary>
        private void cmbName_Kala_DropDown(object sender, EventArgs e)
        {
            try
            {
                ClassLayer.GlobalVars.Global_Search_Str = "";

                ClassLayer.GlobalVars.Global_ID_tbl_Kala = Int64.Parse(txtID_tbl_Kala.Text);

                // The dialog is placed 432 pixels left of the combo's right edge and 32 pixels
                // below it. For example, Right 600 and Bottom 50 give client point (168, 82)
                // before conversion to screen coordinates.
                System.Drawing.Point point = new Point(cmbName_Kala.Right - 432, cmbName_Kala.Bottom + 32);
                Point newLocation = this.PointToScreen(point);

                frmSearch_Select_Kala frmshe = new frmSearch_Select_Kala("tbl_Kala");
                frmshe.Location = newLocation;
                frmshe.ShowDialog();

                // After the modal dialog, an ID of 0 clears all three boxes; any other ID is
                // looked up in tbl_Kala for its name and code.
                txtID_tbl_Kala.Text = ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString();

                if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                {
                    txtID_tbl_Kala.Text = "0";
                    cmbName_Kala.Text = "";
                    lblCode_Kala.Text = "";
                }
                else
                {
                    // If no row matches, Rows[0] throws and the catch shows the message. The
                    // hidden ID is already updated at that point, but the name and code keep their
                    // earlier text.
                    dtSearch = bazaryab_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                    cmbName_Kala.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                    lblCode_Kala.Text = dtSearch.Rows[0]["Code_Kala"].ToString();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Space runs the same goods search as the drop-down handler, and Back and Delete are
        /// suppressed so the name cannot be erased by hand.
        /// </summary>
        private void cmbName_Kala_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    ClassLayer.GlobalVars.Global_Search_Str = "";

                    ClassLayer.GlobalVars.Global_ID_tbl_Kala = Int64.Parse(txtID_tbl_Kala.Text);

                    System.Drawing.Point point = new Point(cmbName_Kala.Right - 432, cmbName_Kala.Bottom + 32);
                    Point newLocation = this.PointToScreen(point);

                    frmSearch_Select_Kala frmshe = new frmSearch_Select_Kala("tbl_Kala");
                    frmshe.Location = newLocation;
                    frmshe.ShowDialog();

                    txtID_tbl_Kala.Text = ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString();

                    if (ClassLayer.GlobalVars.Global_ID_tbl_Kala == 0)
                    {
                        txtID_tbl_Kala.Text = "0";
                        cmbName_Kala.Text = "";
                        lblCode_Kala.Text = "";
                    }
                    else
                    {
                        dtSearch = bazaryab_class.select("select Name_Kala,Code_Kala from tbl_Kala where ID_tbl_Kala=" + ClassLayer.GlobalVars.Global_ID_tbl_Kala.ToString());
                        cmbName_Kala.Text = dtSearch.Rows[0]["Name_Kala"].ToString();
                        lblCode_Kala.Text = dtSearch.Rows[0]["Code_Kala"].ToString();
                    }
                }

                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;

                if (e.Control && (e.KeyCode == Keys.V && e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same character filter as the account-party box: almost every typed character is
        /// discarded, so only the search form sets this text.
        /// </summary>
        private void cmbName_Kala_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) { e.Handled = true; }
            else if (char.IsControl(e.KeyChar)) { e.Handled = true; }
            else if (char.IsLetter(e.KeyChar)) { e.Handled = true; }
            else if (char.IsPunctuation(e.KeyChar)) { e.Handled = true; }
            else if (char.IsSeparator(e.KeyChar)) { e.Handled = true; }
            else if (char.IsSurrogate(e.KeyChar)) { e.Handled = true; }
            else if (char.IsSymbol(e.KeyChar)) { e.Handled = true; }
            else { e.Handled = false; }
        }


        /// <summary>
        /// Opens the goods-group selector and copies the text in Global_Ful_Bach_Nam and the ID in
        /// Global_ID_tbl_G_Tee into the combo and a hidden ID box. Unlike the other pickers,
        /// nothing is written to the globals beforehand. The read-back therefore shows whatever the
        /// globals hold when the dialog closes.
        /// </summary>
        private void cmbKala_Selected_Group_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Places the selector 300 pixels right of the combo's left edge, level with its
                // bottom, converted to screen coordinates.
                System.Drawing.Point point = new Point(cmbKala_Selected_Group.Left + 300, cmbKala_Selected_Group.Bottom);
                Point newLocation = this.PointToScreen(point);

                frmSelect_Group_Kala frmSelect_Gttt = new frmSelect_Group_Kala("fmKala(Kala)");
                frmSelect_Gttt.Location = newLocation;
                frmSelect_Gttt.ShowDialog();

                cmbKala_Selected_Group.Text = ClassLayer.GlobalVars.Global_Ful_Bach_Nam;
                TSelected_ID_tbl_G_Tee_Selected.Text = ClassLayer.GlobalVars.Global_ID_tbl_G_Tee.ToString();

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Space opens the group selector just as the drop-down does, and Back and Delete are
        /// suppressed so the text stays as selected.
        /// </summary>
        private void cmbKala_Selected_Group_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {

                    System.Drawing.Point point = new Point(cmbKala_Selected_Group.Left + 300, cmbKala_Selected_Group.Bottom);
                    Point newLocation = this.PointToScreen(point);

                    frmSelect_Group_Kala frmSelect_Gttt = new frmSelect_Group_Kala("fmKala(Kala)");
                    frmSelect_Gttt.Location = newLocation;
                    frmSelect_Gttt.ShowDialog();

                    cmbKala_Selected_Group.Text = ClassLayer.GlobalVars.Global_Ful_Bach_Nam;
                    TSelected_ID_tbl_G_Tee_Selected.Text = ClassLayer.GlobalVars.Global_ID_tbl_G_Tee.ToString();
                }


                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;

                if (e.KeyCode == Keys.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same character filter as the other picker boxes, so the group text changes only through
        /// the selector.
        /// </summary>
        private void cmbKala_Selected_Group_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) { e.Handled = true; }
            else if (char.IsControl(e.KeyChar)) { e.Handled = true; }
            else if (char.IsLetter(e.KeyChar)) { e.Handled = true; }
            else if (char.IsPunctuation(e.KeyChar)) { e.Handled = true; }
            else if (char.IsSeparator(e.KeyChar)) { e.Handled = true; }
            else if (char.IsSurrogate(e.KeyChar)) { e.Handled = true; }
            else if (char.IsSymbol(e.KeyChar)) { e.Handled = true; }
            else { e.Handled = false; }
        }

        /// <summary>
        /// Builds the report filter and runs the report. Con2, Con3 and Con4 each collect SQL
        /// AND-conditions for one of three source tables, tbl_FF, tbl_FBB and tbl_Z, whose date,
        /// confirmation and BG columns end in _F, _FBB and _Z. Each chosen filter adds its matching
        /// condition to all three strings. The strings and the ORDER BY clause are then joined with
        /// '@' into a single argument for the procedure call.
        /// </summary>
        private void btnPrint_DetilForosh_Click(object sender, EventArgs e)
        {

            try
            {
                string Sort = "";
                string Con2 = "";
                string Con3 = "";
                string Con4 = "";

                // A marketer must be picked: an empty or "0" hidden ID shows a message and returns
                // before any query.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() == "" || txtID_tbl_TarafHesab_Bzy.Text.Trim() == "0")
                {
                    MsgBox.ShowMessage(0, ".بازاریاب انتخاب نشده است"
                                                        , "خطا", "تایید", "بله", "انصراف",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Past the guard above this always holds, so every report is limited to one
                // marketer. long.Parse followed by ToString inserts the ID as a number;
                // non-numeric text throws FormatException, which the catch below shows.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0")
                {
                    Con2 = Con2 + "AND(tbl_FF.ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString() + ")";
                    Con3 = Con3 + "AND(tbl_FBB.ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString() + ")";
                    Con4 = Con4 + "AND(tbl_Z.ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString() + ")";
                }
                // The date range is added only when both date boxes differ from "/  /"; if either
                // one equals it, no date filter applies. Single quotes are doubled so the text
                // stays inside the N'...' literal, and BETWEEN includes both end dates.
                if (txtDate1_DetilForosh.Text.Trim() != "/  /" && txtDate2_DetilForosh.Text.Trim() != "/  /")
                {
                    Con2 = Con2 + "AND(Dt_F BETWEEN N'" + txtDate1_DetilForosh.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2_DetilForosh.Text.Trim().Replace("'", "''") + "')";
                    Con3 = Con3 + "AND(Dt_FBB BETWEEN N'" + txtDate1_DetilForosh.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2_DetilForosh.Text.Trim().Replace("'", "''") + "')";
                    Con4 = Con4 + "AND(Dt_Z BETWEEN N'" + txtDate1_DetilForosh.Text.Trim().Replace("'", "''") + "' AND N'" + txtDate2_DetilForosh.Text.Trim().Replace("'", "''") + "')";
                }
                // rdo2 keeps rows whose Conred column is N'True' and rdo3 keeps those with
                // N'False'; with neither checked, no such condition is added.
                if (rdo2_DetilForosh.Checked == true)
                {
                    Con2 = Con2 + "AND(Conred_F=N'True')";
                    Con3 = Con3 + "AND(Conred_FBB=N'True')";
                    Con4 = Con4 + "AND(Conred_Z=N'True')";
                }
                if (rdo3_DetilForosh.Checked == true)
                {
                    Con2 = Con2 + "AND(Conred_F=N'False')";
                    Con3 = Con3 + "AND(Conred_FBB=N'False')";
                    Con4 = Con4 + "AND(Conred_Z=N'False')";
                }
                // The user filter reads the combo's SelectedValue. A null value throws on ToString
                // and a non-integer one throws in int.Parse; both land in the catch below.
                if (chkUser_DetilForosh.Checked == true)
                {
                    Con2 = Con2 + "AND(tbl_FF.ID_tbl_Users=" + int.Parse(cmbUser_DetilForosh.SelectedValue.ToString()).ToString() + ")";
                    Con3 = Con3 + "AND(tbl_FBB.ID_tbl_Users=" + int.Parse(cmbUser_DetilForosh.SelectedValue.ToString()).ToString() + ")";
                    Con4 = Con4 + "AND(tbl_Z.ID_tbl_Users=" + int.Parse(cmbUser_DetilForosh.SelectedValue.ToString()).ToString() + ")";
                }
                // rdo5 keeps rows whose BG column is 0 and rdo6 keeps those where it is not 0.
                if (rdo5_DetilForosh.Checked == true)
                {
                    Con2 = Con2 + "AND(BG_F=0)";
                    Con3 = Con3 + "AND(BG_FBB=0)";
                    Con4 = Con4 + "AND(BG_Z=0)";
                }
                if (rdo6_DetilForosh.Checked == true)
                {
                    Con2 = Con2 + "AND(BG_F!=0)";
                    Con3 = Con3 + "AND(BG_FBB!=0)";
                    Con4 = Con4 + "AND(BG_Z!=0)";
                }

                // The account-party condition is added only when a party was picked, that is, when
                // the hidden ID is neither empty nor "0".
                if (txtID_tbl_TarafHesab_DetilForosh.Text.Trim() != "" && txtID_tbl_TarafHesab_DetilForosh.Text.Trim() != "0")
                {
                    Con2 = Con2 + "AND(tbl_FF.ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab_DetilForosh.Text.Trim()).ToString() + ")";
                    Con3 = Con3 + "AND(tbl_FBB.ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab_DetilForosh.Text.Trim()).ToString() + ")";
                    Con4 = Con4 + "AND(tbl_Z.ID_tbl_TarafHesab=" + long.Parse(txtID_tbl_TarafHesab_DetilForosh.Text.Trim()).ToString() + ")";
                }

                // The group condition uses tbl_TarafHesab.ID_tbl_Group_TF under the same name in
                // all three strings.
                if (chkGroup_DetailForosh.Checked == true)
                {
                    Con2 = Con2 + "AND(tbl_TarafHesab.ID_tbl_Group_TF=" + int.Parse(cmbGroup_DetailForosh.SelectedValue.ToString()).ToString() + ")";
                    Con3 = Con3 + "AND(tbl_TarafHesab.ID_tbl_Group_TF=" + int.Parse(cmbGroup_DetailForosh.SelectedValue.ToString()).ToString() + ")";
                    Con4 = Con4 + "AND(tbl_TarafHesab.ID_tbl_Group_TF=" + int.Parse(cmbGroup_DetailForosh.SelectedValue.ToString()).ToString() + ")";
                }

                // The goods condition uses tbl_F_Aglm.ID_tbl_Kala in all three strings. It is
                // skipped for an empty or "0" hidden ID, and the goods drop-down writes "0" when
                // nothing is chosen.
                if (txtID_tbl_Kala.Text.Trim() != "" && txtID_tbl_Kala.Text.Trim() != "0")
                {
                    Con2 = Con2 + "AND(tbl_F_Aglm.ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala.Text.Trim()).ToString() + ")";
                    Con3 = Con3 + "AND(tbl_F_Aglm.ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala.Text.Trim()).ToString() + ")";
                    Con4 = Con4 + "AND(tbl_F_Aglm.ID_tbl_Kala=" + long.Parse(txtID_tbl_Kala.Text.Trim()).ToString() + ")";
                }

                // The goods-group condition needs both a combo text other than the placeholder and
                // a hidden group ID other than "0".
                if (cmbKala_Selected_Group.Text.Trim() != "<--انتخاب نشده-->" && TSelected_ID_tbl_G_Tee_Selected.Text.Trim() != "0")
                {
                    Con2 = Con2 + "AND(tbl_Kala.ID_tbl_G_Tee=" + long.Parse(TSelected_ID_tbl_G_Tee_Selected.Text.Trim()).ToString() + ")";
                    Con3 = Con3 + "AND(tbl_Kala.ID_tbl_G_Tee=" + long.Parse(TSelected_ID_tbl_G_Tee_Selected.Text.Trim()).ToString() + ")";
                    Con4 = Con4 + "AND(tbl_Kala.ID_tbl_G_Tee=" + long.Parse(TSelected_ID_tbl_G_Tee_Selected.Text.Trim()).ToString() + ")";
                }

                // Added to Con2 alone, so only the tbl_FF part keeps just the rows whose Spnd_F is
                // N'False'.
                Con2 = Con2 + "AND(tbl_FF.Spnd_F=N'False')";

                // Index 0, 1 or 2 picks the sort column. Any other index, such as -1 with nothing
                // selected, leaves Sort empty, so the segment after the last '@' is empty.
                if (cmSort_DetilForosh.SelectedIndex == 0)
                    Sort = "order by ID_tbl_F_Aglm";
                if (cmSort_DetilForosh.SelectedIndex == 1)
                    Sort = "order by N_F";
                if (cmSort_DetilForosh.SelectedIndex == 2)
                    Sort = "order by Dt_F";

                // Example: marketer ID 12, no other filter and sort index 1 give
                // "AND(tbl_FF.ID_tbl_Bzy=12)AND(tbl_FF.Spnd_F=N'False')@AND(tbl_FBB.ID_tbl_Bzy=12)@AND(tbl_Z.ID_tbl_Bzy=12)@order
                // by N_F". Each segment starts with AND, and the conditions have no spaces between
                // them.
                Con2 = Con2 + '@' + Con3 + '@' + Con4 + '@' + Sort;
                if (cmType_Print_DetilForosh.SelectedIndex == 0)
                {
                    // Print type 0 runs the query, and its result replaces dtSearch, the same
                    // table field the goods lookup fills.
                    dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Hajm_Forosh", "Riz_Forosh_Ba_Bzy", 0,
                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, Con2, "frmTransaction_Maly_Bzy");

                    // An empty result shows a message instead of the report. Otherwise the report
                    // form opens modally with the rows and the key Riz_Forosh_Ba_Bzy.
                    if (dtSearch.Rows.Count > 0)
                        new frmReport_Factor(dtSearch, "گزارش ریز فروش کالا بر اساس بازاریاب", "", "", "Riz_Forosh_Ba_Bzy").ShowDialog();
                    else
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد"
                                                            , "هشدار", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                if (cmType_Print_DetilForosh.SelectedIndex == 1)
                {

                }
                if (cmType_Print_DetilForosh.SelectedIndex == 2)
                {

                }
            }
            catch (Exception ex)
            {

                // Any parse failure or query error from the steps above ends here: the message is
                // shown, no report opens and the built strings are discarded.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                                            , "خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Reformats the total with thousands separators as it changes. Commas are stripped, the
        /// text is parsed as a double and written back with format "#,0", which also rounds away
        /// any fraction. For example, "1234567" becomes "1,234,567" under a culture whose group
        /// separator is a comma. Setting Text here raises TextChanged once more; that pass produces
        /// the same string, so setting it changes nothing and the chain stops.
        /// </summary>
        private void txtJam_Mablagh_Pish_Forosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // An emptied box is set to "0", which raises TextChanged again and formats as "0".
                if (txtJam_Mablagh_Pish_Forosh.Text != String.Empty)
                {
                    txtJam_Mablagh_Pish_Forosh.Text = double.Parse(txtJam_Mablagh_Pish_Forosh.Text.Trim().Replace(",", "")).ToString("#,0");
                    // Moves the caret to the end, so typing continues after the digits once Text
                    // has been replaced.
                    txtJam_Mablagh_Pish_Forosh.Select(txtJam_Mablagh_Pish_Forosh.TextLength, 0);
                }
                else
                    txtJam_Mablagh_Pish_Forosh.Text = "0";
            }
            catch (Exception ex)
            {
                // Text that is not a number, such as "12a", makes double.Parse throw; the message
                // is shown and the text stays as typed.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                                            , "خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same thousands-separator formatting as the handler above, applied to this total box;
        /// empty text becomes "0".
        /// </summary>
        private void txtJam_Porsant_Pish_Forosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtJam_Porsant_Pish_Forosh.Text != String.Empty)
                {
                    txtJam_Porsant_Pish_Forosh.Text = double.Parse(txtJam_Porsant_Pish_Forosh.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtJam_Porsant_Pish_Forosh.Select(txtJam_Porsant_Pish_Forosh.TextLength, 0);
                }
                else
                    txtJam_Porsant_Pish_Forosh.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                                            , "خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same formatting as the other total boxes: commas stripped, parsed, rewritten with "#,0"
        /// and the caret moved to the end.
        /// </summary>
        private void txtJam_Padash_Pish_Forosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtJam_Padash_Pish_Forosh.Text != String.Empty)
                {
                    txtJam_Padash_Pish_Forosh.Text = double.Parse(txtJam_Padash_Pish_Forosh.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtJam_Padash_Pish_Forosh.Select(txtJam_Padash_Pish_Forosh.TextLength, 0);
                }
                else
                    txtJam_Padash_Pish_Forosh.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                                            , "خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same "#,0" formatting with the caret moved to the end; an empty box becomes "0" and a
        /// non-number shows the parse error.
        /// </summary>
        private void txtJam_Mablagh_Forosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtJam_Mablagh_Forosh.Text != String.Empty)
                {
                    txtJam_Mablagh_Forosh.Text = double.Parse(txtJam_Mablagh_Forosh.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtJam_Mablagh_Forosh.Select(txtJam_Mablagh_Forosh.TextLength, 0);
                }
                else
                    txtJam_Mablagh_Forosh.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                                            , "خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same thousands-separator formatting as the other total boxes, including the "0" fallback
        /// for empty text.
        /// </summary>
        private void txtJam_Porsant_Forosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtJam_Porsant_Forosh.Text != String.Empty)
                {
                    txtJam_Porsant_Forosh.Text = double.Parse(txtJam_Porsant_Forosh.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtJam_Porsant_Forosh.Select(txtJam_Porsant_Forosh.TextLength, 0);
                }
                else
                    txtJam_Porsant_Forosh.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                                            , "خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same formatting as the other total boxes; the nested TextChanged it raises sees already
        /// formatted text.
        /// </summary>
        private void txtJam_Padash_Forosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtJam_Padash_Forosh.Text != String.Empty)
                {
                    txtJam_Padash_Forosh.Text = double.Parse(txtJam_Padash_Forosh.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtJam_Padash_Forosh.Select(txtJam_Padash_Forosh.TextLength, 0);
                }
                else
                    txtJam_Padash_Forosh.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                                            , "خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same "#,0" formatting for this total box, with empty text reset to "0".
        /// </summary>
        private void txtJam_Mablagh_Bargasht_Forosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtJam_Mablagh_Bargasht_Forosh.Text != String.Empty)
                {
                    txtJam_Mablagh_Bargasht_Forosh.Text = double.Parse(txtJam_Mablagh_Bargasht_Forosh.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtJam_Mablagh_Bargasht_Forosh.Select(txtJam_Mablagh_Bargasht_Forosh.TextLength, 0);
                }
                else
                    txtJam_Mablagh_Bargasht_Forosh.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                                            , "خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Same thousands-separator formatting as the other total boxes, with the caret kept at the
        /// end.
        /// </summary>
        private void txtJam_Porsant_Bargasht_Forosh_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtJam_Porsant_Bargasht_Forosh.Text != String.Empty)
                {
                    txtJam_Porsant_Bargasht_Forosh.Text = double.Parse(txtJam_Porsant_Bargasht_Forosh.Text.Trim().Replace(",", "")).ToString("#,0");
                    txtJam_Porsant_Bargasht_Forosh.Select(txtJam_Porsant_Bargasht_Forosh.TextLength, 0);
                }
                else
                    txtJam_Porsant_Bargasht_Forosh.Text = "0";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                                            , "خطا", "تایید", "بله", "انصراف",
                                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                                           MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        
        #endregion
        #endregion


        #region-----Action-----
        private void cmType_Print_DetilForosh_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// When disposing is true, releases the designer components container and then lets the
        /// base Form release the window. When disposing is false, only the base call runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
