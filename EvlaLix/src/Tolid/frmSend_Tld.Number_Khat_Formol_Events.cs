/*
 * Fills the dispatch form from a chosen production formula and keeps its material grid in step
 * with the dispatch quantity. Picking a formula through frmSearch_Select_Kala, from the drop-down
 * or the Space key, binds the formula's rows to dg. dg_CellEndEdit then scales each row by
 * txtTedad_Send_Tld and keeps the per-row amounts in Tedad_Radif_Str for btnSave_Click. It
 * finishes with Load_Mnd_Kala, which writes stock balances up to the dispatch date. The chosen ID
 * passes in and out of the dialog through Global_ID_tbl_Kala, and dtSearch and dtFormol_Info are
 * form fields that each step overwrites.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DorlaRex;
using ClassLayer;
using static ClassLayer.GlobalVars;
using DataLayer;
using EvlaLix.Search_Select;

namespace EvlaLix.Tolid
{
    public partial class frmSend_Tld : Form
    {

        #region Fonction

        /// <summary>
        /// Proposes the next dispatch number for the current fiscal year by taking Last_Num from
        /// the procedure and adding one, so 41 becomes 42. With no row, or an empty Last_Num, the
        /// box gets 1. A non-numeric Last_Num makes int.Parse throw, and the message box shows the
        /// error.
        /// </summary>
        void Create_Number()
        {
            try
            {
                dtSearch = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "Last_Num_Send", 0, Global_ID_tbl_SalMaly, "", "frmFormol_Tolid");
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Num"].ToString() != "")
                    txtNumber_Send_Tld.Text = (int.Parse(dtSearch.Rows[0]["Last_Num"].ToString()) + 1).ToString();
                else
                    txtNumber_Send_Tld.Text = "1";
                txtNumber_Send_Tld.Focus();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }

        }
        /// <summary>
        /// Fills cmbKhat_Tld with every line whose State is 'True', plus any line already used by a
        /// dispatch of the current fiscal year. A line that is no longer active therefore still
        /// appears for those dispatches. UNION drops rows found by both parts, so an active line
        /// that is also in use is listed once.
        /// </summary>
        void Load_CmbKhat()
        {
            try
            {
                dtKhat = Formol_Tolid_class.select(@"SELECT ID_tbl_Khat_Tld,Name_Khat_Tld from tbl_Khat_Tld where State=N'True'
                                                     union
                                                     SELECT tbl_Send_Tld.ID_tbl_Khat_Tld,Name_Khat_Tld from tbl_Khat_Tld 
                                                     inner join tbl_Send_Tld on tbl_Send_Tld.ID_tbl_Khat_Tld=tbl_Khat_Tld.ID_tbl_Khat_Tld
                                                     where tbl_Send_Tld.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + "");
                cmbKhat_Tld.DataSource = dtKhat;
                cmbKhat_Tld.DisplayMember = "Name_Khat_Tld";
                // SelectedValue therefore yields ID_tbl_Khat_Tld, which btnSave_Click parses as an
                // int for the dispatch header.
                cmbKhat_Tld.ValueMember = "ID_tbl_Khat_Tld";
                if (dtKhat.Rows.Count > 0)
                    cmbKhat_Tld.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Opens the formula search on the Space key and loads the chosen formula. It does the same
        /// as cmbFormol_Tld_DropDown, except that it also fills dtOld_Update_FormolTolid.
        /// </summary>
        private void cmbFormol_Tld_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // Global_Search_Str is emptied before each search, so no earlier value is left
                    // in it when the dialog opens.
                    Global_Search_Str = "";
                    // The current formula ID goes to the dialog through Global_ID_tbl_Kala.
                    // txtID_tbl_Formol_Tld must hold a whole number, or long.Parse throws and the
                    // dialog never opens.
                    Global_ID_tbl_Kala = long.Parse(txtID_tbl_Formol_Tld.Text);
                    // The dialog is placed 12 pixels left of the combo's right edge and 30 pixels
                    // below its bottom. These are form client coordinates, so PointToScreen turns
                    // them into the screen position that Location needs.
                    Point point = new Point(cmbFormol_Tld.Right - 12, cmbFormol_Tld.Bottom + 30);
                    Point screenPoint = PointToScreen(point);
                    frmSearch_Select_Kala frmSearch = new frmSearch_Select_Kala("tbl_Formol_Tld");
                    frmSearch.Location = screenPoint;
                    // ShowDialog blocks until the dialog closes. Afterwards Global_ID_tbl_Kala
                    // holds the chosen formula ID, and 0 is treated below as no formula.
                    frmSearch.ShowDialog();
                    // The old formula table is released and the grid unbound before either branch
                    // runs, so the grid never keeps rows of the previous formula.
                    dtFormol_Info.Dispose();
                    dg.DataSource = null;

                    txtID_tbl_Formol_Tld.Text = Global_ID_tbl_Kala.ToString();
                    if (Global_ID_tbl_Kala == 0)
                    {
                        txtNumber_Formol_Tld.Text = "";
                        cmbName_Kala.Text = "";
                        txtCode_Kala.Text = "";
                        txtID_tbl_Kala_Product.Text = "";
                        txtTedad_Formol_Tld.Text = "";
                        txtUseReplace_Alarm_Prevent_IS_Less_Mavad.Text = "";
                        txtMblg_Dastmozd_Tld.Text = "";
                        dtFormol_Info.Dispose();
                        dg.DataSource = null;

                    }
                    else
                    {
                        // Loads the rows of the chosen formula, filtered by the where clause
                        // passed as text. ID_tbl_Send_Tld1 is passed as well, which is 0 for a
                        // dispatch not yet saved.
                        dtFormol_Info = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "SelectList1", ID_tbl_Send_Tld1, Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + Global_ID_tbl_Kala.ToString() + "", "frmFormol");
                        // Runs Select_Last_Up of Proc_Public for the formula ID from row 0 and the
                        // table name tbl_Formol_Tld. Only this Space-key path fills
                        // dtOld_Update_FormolTolid.
                        dtOld_Update_FormolTolid = Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", long.Parse(dtFormol_Info.Rows[0]["ID_tbl_Formol_Tld"].ToString()), Global_ID_tbl_SalMaly, "tbl_Formol_Tld", "frmFormol_Tolid");

                        // Every header field comes from row 0. A formula ID with no rows makes
                        // Rows[0] throw, and the catch shows the message.
                        cmbFormol_Tld.Text = dtFormol_Info.Rows[0]["Name_Formol_Tld"].ToString();
                        txtID_tbl_Formol_Tld.Text = dtFormol_Info.Rows[0]["ID_tbl_Formol_Tld"].ToString();
                        txtNumber_Formol_Tld.Text = dtFormol_Info.Rows[0]["Number_Formol_Tld"].ToString();
                        cmbName_Kala.Text = dtFormol_Info.Rows[0]["Name_Kala"].ToString();
                        txtCode_Kala.Text = dtFormol_Info.Rows[0]["Code_Kala"].ToString();
                        txtID_tbl_Kala_Product.Text = dtFormol_Info.Rows[0]["ID_tbl_Kala_Product"].ToString();
                        txtTedad_Formol_Tld.Text = dtFormol_Info.Rows[0]["Tedad_Formol_Tld"].ToString();
                        txtUseReplace_Alarm_Prevent_IS_Less_Mavad.Text = dtFormol_Info.Rows[0]["UseReplace_Alarm_Prevent_IS_Less_Mavad1"].ToString();
                        txtMblg_Dastmozd_Tld.Text = dtFormol_Info.Rows[0]["Mblg_Dastmozd_Tld"].ToString();
                        // The dispatch quantity starts at the formula's own quantity until the
                        // user changes it.
                        txtTedad_Send_Tld.Text = txtTedad_Formol_Tld.Text;
                        dg.DataSource = dtFormol_Info;
                        for (int i = 0; i < dg.Rows.Count; i++)
                        {
                            // Every row gets ID_tbl_F_Aglm 0, the value of a row not saved yet.
                            // btnSave_Click writes the real ID here after it inserts each row, and
                            // the edit path updates by it.
                            dg["ID_tbl_F_Aglm", i].Value = "0";
                        }
                        // Recomputes the row amounts for the new quantity. dg_CellEndEdit never
                        // reads its arguments, so null is passed.
                        dg_CellEndEdit(null, null);
                    }

                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs the same search and load as the Space-key handler whenever the list drops down, but
        /// without reading dtOld_Update_FormolTolid.
        /// </summary>
        private void cmbFormol_Tld_DropDown(object sender, EventArgs e)
        {
            try
            {
                Global_Search_Str = "";
                Global_ID_tbl_Kala = long.Parse(txtID_tbl_Formol_Tld.Text);
                Point point = new Point(cmbFormol_Tld.Right - 12, cmbFormol_Tld.Bottom + 30);
                Point screenPoint = PointToScreen(point);
                frmSearch_Select_Kala frmSearch = new frmSearch_Select_Kala("tbl_Formol_Tld");
                frmSearch.Location = screenPoint;
                frmSearch.ShowDialog();
                dtFormol_Info.Dispose();
                dg.DataSource = null;

                txtID_tbl_Formol_Tld.Text = Global_ID_tbl_Kala.ToString();
                if (Global_ID_tbl_Kala == 0)
                {
                    txtNumber_Formol_Tld.Text = "";
                    cmbName_Kala.Text = "";
                    txtCode_Kala.Text = "";
                    txtID_tbl_Kala_Product.Text = "";
                    txtTedad_Formol_Tld.Text = "";
                    txtUseReplace_Alarm_Prevent_IS_Less_Mavad.Text = "";
                    txtMblg_Dastmozd_Tld.Text = "";
                    dtFormol_Info.Dispose();
                    dg.DataSource = null;

                }
                else
                {
                    dtFormol_Info = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "SelectList1", ID_tbl_Send_Tld1, Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + Global_ID_tbl_Kala.ToString() + "", "frmFormol");
                    cmbFormol_Tld.Text = dtFormol_Info.Rows[0]["Name_Formol_Tld"].ToString();
                    txtID_tbl_Formol_Tld.Text = dtFormol_Info.Rows[0]["ID_tbl_Formol_Tld"].ToString();
                    txtNumber_Formol_Tld.Text = dtFormol_Info.Rows[0]["Number_Formol_Tld"].ToString();
                    cmbName_Kala.Text = dtFormol_Info.Rows[0]["Name_Kala"].ToString();
                    txtCode_Kala.Text = dtFormol_Info.Rows[0]["Code_Kala"].ToString();
                    txtID_tbl_Kala_Product.Text = dtFormol_Info.Rows[0]["ID_tbl_Kala_Product"].ToString();
                    txtTedad_Formol_Tld.Text = dtFormol_Info.Rows[0]["Tedad_Formol_Tld"].ToString();
                    txtUseReplace_Alarm_Prevent_IS_Less_Mavad.Text = dtFormol_Info.Rows[0]["UseReplace_Alarm_Prevent_IS_Less_Mavad1"].ToString();
                    txtMblg_Dastmozd_Tld.Text = dtFormol_Info.Rows[0]["Mblg_Dastmozd_Tld"].ToString();
                    txtTedad_Send_Tld.Text = txtTedad_Formol_Tld.Text;
                    dg.DataSource = dtFormol_Info;
                    for (int i = 0; i < dg.Rows.Count; i++)
                    {
                        dg["ID_tbl_F_Aglm", i].Value = "0";
                    }
                    dg_CellEndEdit(null, null);
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Marks every digit, control, letter, punctuation, separator, surrogate and symbol
        /// character as handled, so typed text never reaches the combo and a formula can only be
        /// set through the search dialog. Characters in none of these classes, such as combining
        /// marks, still get through.
        /// </summary>
        private void cmbFormol_Tld_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsDigit(e.KeyChar))
                e.Handled = true;
            else if (Char.IsControl(e.KeyChar))
                e.Handled = true;
            else if (Char.IsLetter(e.KeyChar))
                e.Handled = true;
            else if (Char.IsPunctuation(e.KeyChar))
                e.Handled = true;
            else if (Char.IsSeparator(e.KeyChar))
                e.Handled = true;
            else if (Char.IsSurrogate(e.KeyChar))
                e.Handled = true;
            else if (Char.IsSymbol(e.KeyChar))
                e.Handled = true;
            else
                e.Handled = false;
        }

        /// <summary>
        /// Rewrites the text with at most four decimals, so 2.50000 shows as 2.5, and turns an
        /// empty box into 0. Setting Text raises TextChanged again, but the nested pass formats to
        /// the same string.
        /// </summary>
        private void txtTedad_Formol_Tld_TextChanged(object sender, EventArgs e)
        {
            if (txtTedad_Formol_Tld.Text.Trim() != string.Empty)
                txtTedad_Formol_Tld.Text = double.Parse(txtTedad_Formol_Tld.Text).ToString("0.####");
            else
                txtTedad_Formol_Tld.Text = "0";
        }

        /// <summary>
        /// Applies the same four-decimal rewrite to the dispatch quantity. dg_CellEndEdit and the
        /// save both parse this text, so an empty box reaches them as 0.
        /// </summary>
        private void txtTedad_Send_Tld_TextChanged(object sender, EventArgs e)
        {
            if (txtTedad_Send_Tld.Text.Trim() != string.Empty)
                txtTedad_Send_Tld.Text = double.Parse(txtTedad_Send_Tld.Text).ToString("0.####");
            else
                txtTedad_Send_Tld.Text = "0";
        }

        /// <summary>
        /// Leaving the quantity box reruns the row calculation, so Tedad_Radif_Str matches the
        /// final quantity before a save.
        /// </summary>
        private void txtTedad_Send_Tld_Leave(object sender, EventArgs e)
        {
            try
            {
                dg_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Rebuilds each row's amounts from the formula table and the dispatch quantity, using
        /// tbl_Zarayeb to tell which unit the row uses. Row i of dtFormol_Info is read for grid row
        /// i, and the two line up because dg is bound to that same table. When a row throws, the
        /// loop stops, and the catch still refreshes balances and shows the message.
        /// </summary>
        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A new zero-filled array sized to the current rows. A row whose unit matches no
                // conversion row keeps 0 here.
                Tedad_Radif_Str = new double[dg.Rows.Count];
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    // With a formula chosen, the table is read again on every pass. With ID 0, the
                    // current dtFormol_Info is used as it is.
                    if (long.Parse(txtID_tbl_Formol_Tld.Text) > 0)
                    {
                        dtFormol_Info = Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Formol_Tld", "SelectList1", ID_tbl_Send_Tld1, Global_ID_tbl_SalMaly, " where tbl_Formol_Tld.ID_tbl_Formol_Tld=" + int.Parse(txtID_tbl_Formol_Tld.Text) + "", "frmFormol");

                    }
                    // Conversion rows for the row's material. Rows[0] below needs at least one of
                    // them.
                    dtSearch = Formol_Tolid_class.select("select ID_tblVahede_Farei,ID_tblVahede_Asli,Zarib from tbl_Zarayeb where ID_tbl_Kala=" + long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString()) + "");

                    // When the row's unit is the main unit of the first conversion row, Tedad is
                    // V_Asl times the quantity and V_Fare becomes 0. For example, V_Asl 2 and
                    // quantity 3 give 6.
                    if (dtSearch.Rows[0]["ID_tblVahede_Asli"].ToString() == dg["ID_tblVahede_Kala", i].Value.ToString())
                    {
                        dg["Tedad", i].Value = (double.Parse(dtFormol_Info.Rows[i]["V_Asl"].ToString()) * double.Parse(txtTedad_Send_Tld.Text.Trim()));
                        Tedad_Radif_Str[i] = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                        dg["V_Asl", i].Value = (double.Parse(dtFormol_Info.Rows[i]["V_Asl"].ToString()) * double.Parse(txtTedad_Send_Tld.Text.Trim()));
                        dg["V_Fare", i].Value = ("0");
                    }
                    else
                    {
                        dg["V_Asl", i].Value = (double.Parse(dtFormol_Info.Rows[i]["V_Asl"].ToString()) * double.Parse(txtTedad_Send_Tld.Text.Trim()));
                        for (int n = 0; n < dtSearch.Rows.Count; n++)
                        {
                            if (dtSearch.Rows[n]["ID_tblVahede_Farei"].ToString() == dg["ID_tblVahede_Kala", i].Value.ToString())
                            {
                                // Converts the sub-unit part with the matching Zarib and adds
                                // V_Asl. For example, V_Fare 500, Zarib 1000, V_Asl 2 and quantity
                                // 3 give (500 / 1000 + 2) × 3 = 7.5, with the V_Asl cell at 6 and
                                // the V_Fare cell at 1500.
                                dg["Tedad", i].Value = (((double.Parse(dtFormol_Info.Rows[i]["V_Fare"].ToString()) / double.Parse(dtSearch.Rows[n]["Zarib"].ToString()) + (double.Parse(dtFormol_Info.Rows[i]["V_Asl"].ToString())))) * double.Parse(txtTedad_Send_Tld.Text.Trim()));
                                Tedad_Radif_Str[i] = double.Parse(dg["Tedad", i].Value.ToString().Trim());
                                dg["V_Fare", i].Value = (double.Parse(dtFormol_Info.Rows[i]["V_Fare"].ToString())*double.Parse(txtTedad_Send_Tld.Text.Trim()));

                            }
                        }
                    }
                }

                // Balances are refreshed after the amounts, and again in the catch, so the balance
                // columns update even when a row fails.
                Load_Mnd_Kala();
            }
            catch (Exception ex)
            {
                Load_Mnd_Kala();
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Numbers every row in column 0 and formats the display. Balance and quantity columns get
        /// up to four decimals, and Fi and Mablagh_Koll get the culture's thousands separators, for
        /// example 1,234,567.89. Only e.Value changes here, not the stored value. The column
        /// indexes are looked up through dg.CurrentRow, so a current row is needed.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            dg.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1);

            if (e.ColumnIndex == dg["Mnd_Kala_Ta_Tarikh_Jary", dg.CurrentRow.Index].ColumnIndex || e.ColumnIndex == dg["Mnd_Kala_Ta_Tarikh_Jary1", dg.CurrentRow.Index].ColumnIndex || e.ColumnIndex == dg["V_Asl", dg.CurrentRow.Index].ColumnIndex ||
                e.ColumnIndex == dg["V_Fare", dg.CurrentRow.Index].ColumnIndex || e.ColumnIndex == dg["Tedad", dg.CurrentRow.Index].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("0.####");
            }

            if (e.ColumnIndex == dg["Fi", dg.CurrentRow.Index].ColumnIndex || e.ColumnIndex == dg["Mablagh_Koll", dg.CurrentRow.Index].ColumnIndex)
            {
                if (e.Value != null && e.Value.ToString() != string.Empty)
                    e.Value = double.Parse(e.Value.ToString()).ToString("#,##0.##");
            }

        }
        /// <summary>
        /// Writes each row's stock balance for its material and warehouse, from the fiscal year's
        /// start to the dispatch date, into Mnd_Kala_Ta_Tarikh_Jary. The
        /// chkMnd_Kala_From_Rasid_Havale setting picks Proc_Mnd_Kala1 when true and Proc_Mnd_Kala
        /// when false. A row with ID_tbl_Kala_Replace above 0 also gets that item's balance in the
        /// same warehouse, in Mnd_Kala_Ta_Tarikh_Jary1. Other rows leave that column as it was.
        /// </summary>
        void Load_Mnd_Kala()
        {
            try
            {
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    if (!Convert.ToBoolean(dtSettings.Rows[0]["chkMnd_Kala_From_Rasid_Havale"].ToString()))
                    {
                        // The range is passed as text of the form 'start' AND 'end', followed by
                        // @frmSend_Tld. Single quotes typed in the date box are doubled so that
                        // they stay inside the quoted value.
                        xxx = "'" + Global_BeginDate_SalMaly + "' AND '" + txtDt_Send_Tld.Text.Replace("'", "''") + "'";
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), Int32.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", "" + xxx + "@frmSend_Tld");
                        dg["Mnd_Kala_Ta_Tarikh_Jary", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();
                        if (long.Parse(dg["ID_tbl_Kala_Replace", i].Value.ToString().Trim()) > 0)
                        {
                            xxx = "'" + Global_BeginDate_SalMaly + "' AND '" + txtDt_Send_Tld.Text.Replace("'", "''") + "'";
                            dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala", long.Parse(dg["ID_tbl_Kala_Replace", i].Value.ToString().Trim()), Int32.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmSend_Tld");
                            dg["Mnd_Kala_Ta_Tarikh_Jary1", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();
                        }
                    }
                    else
                    {
                        xxx = "'" + Global_BeginDate_SalMaly + "' AND '" + txtDt_Send_Tld.Text.Replace("'", "''") + "'";
                        dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dg["ID_tbl_Kala_Mavad", i].Value.ToString().Trim()), Int32.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", "" + xxx + "@frmSend_Tld");
                        dg["Mnd_Kala_Ta_Tarikh_Jary", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();
                        if (long.Parse(dg["ID_tbl_Kala_Replace", i].Value.ToString().Trim()) > 0)
                        {
                            xxx = "'" + Global_BeginDate_SalMaly + "' AND '" + txtDt_Send_Tld.Text.Replace("'", "''") + "'";
                            dtSearch = Exec_Proc_Func_Sql_class.Mnd_Kala("Proc_Mnd_Kala1", long.Parse(dg["ID_tbl_Kala_Replace", i].Value.ToString().Trim()), Int32.Parse(dg["ID_tbl_Anbar_Mavad", i].Value.ToString()), Global_ID_tbl_SalMaly, "One_To_Date", xxx + "@frmSend_Tld");
                            dg["Mnd_Kala_Ta_Tarikh_Jary1", i].Value = dtSearch.Rows[0]["Mnd_Kala"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
