/*
 * Handles the header controls and running totals of the receipt form. The Moein and receipt combos
 * change only through modal search dialogs. Current and chosen values pass through shared
 * GlobalVars fields, which are set before ShowDialog and read back after it. Choosing a Moein
 * account keeps or resets the TarafHesab fields, and choosing a receipt reloads the whole form
 * through frmDaryaft_Load. The chkUse_AvalD checkbox switches which payment inputs are enabled,
 * and Calculate_J_DA sums the grids and the cash field into the totals. Adding cheques opens the
 * cheque dialog, reloads DGChek from the database, and then recomputes the totals and the
 * amount-weighted due date.
 */
using FarsiMessageBox;
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmDaryaft : Form
    {
        /// <summary>
        /// Space opens the Moein search dialog. The current name, code and ID are first copied into
        /// GlobalVars so the dialog starts from them, and the dialog writes its choice back into
        /// the same fields, which the lines after ShowDialog read. An ID of "0" afterwards clears
        /// the Moein and TarafHesab fields. Otherwise TarafHesab is kept only when the code is
        /// unchanged and tbl_Sarfasl marks the account Tafsir_Pazir.
        /// </summary>
        private void cmbMoein_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbMoein.Text;
                GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Moein.Text;
                GlobalVars.Global_ID_tbl = txtID_Moein.Text;
                // Snapshot taken before the dialog runs, because the GlobalVars code is
                // overwritten by the dialog. It is the only way to tell afterwards whether a
                // different account was picked.
                string Code_Hesab_Sarfasl1 = txtCode_Moein.Text;
                // Emptied so the dialog does not start with a Global_Search_Str left over from an
                // earlier search.
                GlobalVars.Global_Search_Str = "";
                Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmDaryaft", "", "Focus_On_Name");
                { Point p = new Point(cmbMoein.Left - 287, cmbMoein.Bottom + 2); Point p1 = this.PointToScreen(p); f.Location = p1; f.ShowDialog(); }
                cmbMoein.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                txtCode_Moein.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_Moein.Text = GlobalVars.Global_ID_tbl;
                if (GlobalVars.Global_ID_tbl == "0")
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = "";
                    GlobalVars.Global_Code_Hesab_Sarfasl = "";
                    cmbMoein.Text = "";
                    txtCode_Moein.Text = "";
                    cmbTarafHesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    // An ID of "0" means no TarafHesab is selected; btnAdd_Daryaft_Chek_Click
                    // refuses to open the cheque dialog while this ID is 0 or less.
                    txtID_tbl_TarafHesab.Text = "0";
                    txtType_Tafsir_In_Sayer.Text = "";
                }
                else
                {
                    // A different code drops the TarafHesab chosen under the old one. Its ID falls
                    // back to the Moein ID, so the check in btnAdd_Daryaft_Chek_Click sees that ID
                    // instead of 0.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl != Code_Hesab_Sarfasl1)
                    {
                        cmbTarafHesab.Text = "";
                        txtCode_TarafHesab.Text = "";
                        txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                        txtType_Tafsir_In_Sayer.Text = "";
                    }
                    // Single quotes in the code are doubled so they stay inside the N'...'
                    // literal, and a null code becomes an empty string. The first returned row's
                    // Tafsir_Pazir decides below whether a TarafHesab may stay attached.
                    dtSearch = da_class.select("select " +
                                               "Name_Hesab_Sarfasl," +
                                               "Tafsir_Pazir " +
                                               "from tbl_Sarfasl " +
                                               "where " +
                                               "Code_Hesab_Sarfasl=N'" +
                                               (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''")
                                               + "'");
                    // Convert.ToBoolean on a string accepts only "True" or "False" in any case, so
                    // any other text throws. False resets the TarafHesab fields even when the code
                    // did not change.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        cmbTarafHesab.Text = "";
                        txtCode_TarafHesab.Text = "";
                        txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                        txtType_Tafsir_In_Sayer.Text = "";
                    }
                }
            }
            // Back, Delete, Ctrl+V and Ctrl+X are suppressed so the text cannot be erased, cut or
            // pasted. Together with cmbMoein_KeyPress, this leaves the dialog as the way to change
            // the value.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }
        /// <summary>
        /// Runs the same dialog round trip as the Space key in cmbMoein_KeyDown, here triggered by
        /// opening the drop-down. It also copies GlobalVars.Global_Type_Hesab into
        /// txtType_Tafsir_In_Sayer, which the following branches may clear again. That field later
        /// supplies the Tafsil type passed to the cheque dialog.
        /// </summary>
        private void cmbMoein_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbMoein.Text;
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Moein.Text;
            GlobalVars.Global_ID_tbl = txtID_Moein.Text;
            string Code_Hesab_Sarfasl1 = txtCode_Moein.Text;
            GlobalVars.Global_Search_Str = "";
            Search_Select.frmSearch_Select_Moein f = new Search_Select.frmSearch_Select_Moein("frmDaryaft", "", "Focus_On_Name");
            { Point p = new Point(cmbMoein.Left - 287, cmbMoein.Bottom + 2); Point p1 = this.PointToScreen(p); f.Location = p1; f.ShowDialog(); }
            cmbMoein.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_Moein.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_Moein.Text = GlobalVars.Global_ID_tbl;
            txtType_Tafsir_In_Sayer.Text = GlobalVars.Global_Type_Hesab;
            if (GlobalVars.Global_ID_tbl == "0")
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = "";
                GlobalVars.Global_Code_Hesab_Sarfasl = "";
                txtCode_Moein.Text = "";
                cmbMoein.Text = "";
                cmbTarafHesab.Text = "";
                txtCode_TarafHesab.Text = "";
                txtID_tbl_TarafHesab.Text = "0";
                txtType_Tafsir_In_Sayer.Text = "";
                txtType_Tafsir_In_Sayer.Text = "";
            }
            else
            {
                if (GlobalVars.Global_Code_Hesab_Sarfasl != Code_Hesab_Sarfasl1)
                {
                    cmbTarafHesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                    txtType_Tafsir_In_Sayer.Text = "";
                }
                dtSearch = da_class.select("select" + " " +
                                           "Name_Hesab_Sarfasl," +
                                           "Tafsir_Pazir" + " " +
                                           "from tbl_Sarfasl " +
                                           "where " +
                                           "Code_Hesab_Sarfasl=N'" +
                                           (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''")
                                           + "'");
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    cmbTarafHesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                    txtType_Tafsir_In_Sayer.Text = "";
                }
            }
        }
        /// <summary>
        /// Marks digits, control characters, letters, punctuation, separators, surrogates and
        /// symbols as handled, which keeps them out of the combo text. Only characters of the
        /// remaining Unicode categories fall through to default handling.
        /// </summary>
        private void cmbMoein_KeyPress(object sender, KeyPressEventArgs e)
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
        /// Enter moves focus forward through the header. The date goes to chkUse_AvalD, or straight
        /// to the description when that checkbox is disabled, since a disabled control cannot take
        /// focus.
        /// </summary>
        private void TDate_DA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (chkUse_AvalD.Enabled)
                    chkUse_AvalD.Focus();
                else
                    txtDesc_DA.Focus();
            }
        }
        /// <summary>
        /// Enter on the checkbox continues to the description box.
        /// </summary>
        private void chkUse_AvalD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtDesc_DA.Focus();
            }
        }
        /// <summary>
        /// Enter on the description moves to the receipt chooser, the last header stop.
        /// </summary>
        private void TDesc_DA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbID_tbl_DA.Focus();

            }
        }
        /// <summary>
        /// Opens the receipt search dialog under the combo, which returns its choice in
        /// Global_ID_tbl_DA_PA as an ID and a type joined by '*'. For example, "125*T" sets
        /// ID_tbl_DA1 to 125 and Typ_DA_Str to "T". The form is then reloaded for that receipt, and
        /// the combo is disabled so this chooser is not used again once a receipt is loaded.
        /// </summary>
        private void cmbID_tbl_DA_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Search_Str = "";
            // Passing the current text lets the dialog start from it. An empty result afterwards
            // means nothing was chosen, and the form is left as it is.
            GlobalVars.Global_ID_tbl_DA_PA = cmbID_tbl_DA.Text.Trim();
            {
                Point p = new Point(cmbID_tbl_DA.Left, cmbID_tbl_DA.Bottom);
                Point p1 = this.PointToScreen(p);
                Search_Select.frmSearch_Select_DP f = new Search_Select.frmSearch_Select_DP("Rasid_Daryaft");
                f.Location = p1;
                f.ShowDialog();
            }
            cmbID_tbl_DA.Text = GlobalVars.Global_ID_tbl_DA_PA;
            if (GlobalVars.Global_ID_tbl_DA_PA != "")
            {
                // The value must contain '*' with a whole number before it. A missing '*' leaves
                // no index 1, and a non-numeric ID makes Int64.Parse throw.
                string[] InStrLst = GlobalVars.Global_ID_tbl_DA_PA.Split('*');
                Typ_DA_Str = InStrLst[1];
                ID_tbl_DA1 = Int64.Parse(InStrLst[0]);
                // Reruns the form's load handler with null arguments once ID_tbl_DA1 and
                // Typ_DA_Str hold the chosen receipt.
                frmDaryaft_Load(null, null);
                cmbID_tbl_DA.Enabled = false;
            }
        }

        /// <summary>
        /// Space runs the same search-and-load steps as cmbID_tbl_DA_DropDown. Here the result is
        /// trimmed before the empty check, so a whitespace-only result also counts as no choice.
        /// Editing keys are suppressed as in cmbMoein_KeyDown.
        /// </summary>
        private void cmbID_tbl_DA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                GlobalVars.Global_Search_Str = "";
                GlobalVars.Global_ID_tbl_DA_PA = cmbID_tbl_DA.Text.Trim();
                {
                    Point p = new Point(cmbID_tbl_DA.Left, cmbID_tbl_DA.Bottom);
                    Point p1 = this.PointToScreen(p);
                    Search_Select.frmSearch_Select_DP f = new Search_Select.frmSearch_Select_DP("Rasid_Daryaft");
                    f.Location = p1;
                    f.ShowDialog();
                }
                cmbID_tbl_DA.Text = GlobalVars.Global_ID_tbl_DA_PA;
                if (GlobalVars.Global_ID_tbl_DA_PA.Trim() != "")
                {
                    string[] InStrLst = GlobalVars.Global_ID_tbl_DA_PA.Split('*');
                    Typ_DA_Str = InStrLst[1];
                    ID_tbl_DA1 = Int64.Parse(InStrLst[0]);
                    frmDaryaft_Load(null, null);
                    cmbID_tbl_DA.Enabled = false;
                }
            }
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Applies the same character filter as cmbMoein_KeyPress, keeping typed text out of the
        /// receipt combo.
        /// </summary>
        private void cmbID_tbl_DA_KeyPress(object sender, KeyPressEventArgs e)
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
        /// Checking chkUse_AvalD clears and disables chkArz and disables T_Mablag_to_S, the card
        /// and havale grids and buttons, btnSarfasl and dgS. It then totals DGChek alone.
        /// Unchecking re-enables those controls but leaves chkArz unchecked. Calculate_J_DA runs
        /// afterwards in both cases, so the totals end up as it computes them for the new state.
        /// </summary>
        private void chkUse_AvalD_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkUse_AvalD.Checked)
                {
                    chkArz.Checked = false;
                    chkArz.Enabled = false;
                    T_Mablag_to_S.Enabled = false;
                    btnAdd_Kartkhan.Enabled = false;
                    btnAdd_Havale.Enabled = false;
                    DGKartkhan.Enabled = false;
                    DGHavale.Enabled = false;
                    btnSarfasl.Enabled = false;
                    dgS.Enabled = false;
                    J_DA_Chek = 0;
                    for (int RW = 0; RW < DGChek.Rows.Count; RW++)
                    {
                        // Grid amounts carry thousands separators, so "1,250,000" becomes 1250000
                        // before parsing. An empty, null or non-numeric cell throws, and the catch
                        // shows the message.
                        J_DA_Chek += Double.Parse(DGChek["Mablagh_Chek", RW].Value.ToString().Replace(",", "").Trim());
                    }
                    T_J_DA_Chek.Text = J_DA_Chek.ToString();
                    J_DA = 0;
                    J_DA += J_DA_Chek;
                    T_J_DA.Text = J_DA.ToString();
                }
                else if (!chkUse_AvalD.Checked)
                {
                    chkArz.Enabled = true;
                    T_Mablag_to_S.Enabled = true;
                    btnAdd_Kartkhan.Enabled = true;
                    btnAdd_Havale.Enabled = true;
                    DGKartkhan.Enabled = true;
                    DGHavale.Enabled = true;
                    btnSarfasl.Enabled = true;
                    dgS.Enabled = true;
                }
                Calculate_J_DA();
            }
            catch (Exception EX)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Recomputes the receipt total J_DA and the per-source subtotals, writing each to its text
        /// box as soon as it is known. With chkUse_AvalD checked, only cheques count. With chkArz
        /// checked, the total is T_Mablag_to_S plus DGHavale plus dgS, leaving out cheques and
        /// DGKartkhan. Otherwise all five sources are added. On a parse failure, boxes already
        /// written keep their new values and later ones keep their old ones.
        /// </summary>
        private void Calculate_J_DA()
        {
            try
            {
                if (chkUse_AvalD.Checked)
                {
                    J_DA_Chek = 0;
                    for (int RW = 0; RW < DGChek.Rows.Count; RW++)
                        J_DA_Chek += Double.Parse(DGChek["Mablagh_Chek", RW].Value.ToString().Replace(",", "").Trim());
                    T_J_DA_Chek.Text = J_DA_Chek.ToString();
                    J_DA = 0;
                    J_DA += J_DA_Chek;
                    T_J_DA.Text = J_DA.ToString();
                }
                else if (!chkUse_AvalD.Checked)
                {
                    if (chkArz.Checked)
                    {
                        // The cash amount is copied as typed into T_J_Mablag_to_S, commas
                        // included, while the parsed value drops them. An empty T_Mablag_to_S
                        // makes Double.Parse throw.
                        T_J_Mablag_to_S.Text = T_Mablag_to_S.Text;
                        J_Mablag_to_S = Double.Parse(T_Mablag_to_S.Text.Replace(",", "").Trim());

                        J_DA_H = 0;
                        for (int RW = 0; RW < DGHavale.Rows.Count; RW++)
                            J_DA_H += Double.Parse(DGHavale["Mablag_DA_H_DGHavale", RW].Value.ToString().Replace(",", "").Trim());
                        T_J_DA_H.Text = J_DA_H.ToString();
                        J_DA_Sayer = 0;
                        for (int RW = 0; RW < dgS.Rows.Count; RW++)
                            J_DA_Sayer += Double.Parse(dgS["Mblg_S2_DA_Sayer", RW].Value.ToString().Replace(",", "").Trim());
                        T_J_DA_Sayer.Text = J_DA_Sayer.ToString();
                        J_DA = 0;
                        J_DA += J_Mablag_to_S;
                        J_DA += J_DA_H;
                        J_DA += J_DA_Sayer;
                        T_J_DA.Text = J_DA.ToString();
                    }
                    else
                    {
                        J_DA_Chek = 0;
                        for (int RW = 0; RW < DGChek.Rows.Count; RW++)
                            J_DA_Chek += Double.Parse(DGChek["Mablagh_Chek", RW].Value.ToString().Replace(",", "").Trim());
                        T_J_DA_Chek.Text = J_DA_Chek.ToString();

                        T_J_Mablag_to_S.Text = T_Mablag_to_S.Text;
                        J_Mablag_to_S = Double.Parse(T_Mablag_to_S.Text.Replace(",", "").Trim());

                        J_DA_K = 0;
                        for (int RW = 0; RW < DGKartkhan.Rows.Count; RW++)
                            J_DA_K += Double.Parse(DGKartkhan["Mablag_DA_K_DGKartkhan", RW].Value.ToString().Replace(",", "").Trim());
                        T_J_DA_K.Text = J_DA_K.ToString();
                        J_DA_H = 0;
                        for (int RW = 0; RW < DGHavale.Rows.Count; RW++)
                            J_DA_H += Double.Parse(DGHavale["Mablag_DA_H_DGHavale", RW].Value.ToString().Replace(",", "").Trim());
                        T_J_DA_H.Text = J_DA_H.ToString();
                        J_DA_Sayer = 0;
                        for (int RW = 0; RW < dgS.Rows.Count; RW++)
                            J_DA_Sayer += Double.Parse(dgS["Mblg_S2_DA_Sayer", RW].Value.ToString().Replace(",", "").Trim());
                        T_J_DA_Sayer.Text = J_DA_Sayer.ToString();
                        // Example: cheques 1,000, cash 500, DGKartkhan 0, DGHavale 200 and dgS 300
                        // give J_DA = 2000. It is shown as "2000" because Double.ToString adds no
                        // group separators.
                        J_DA = 0;
                        J_DA += J_DA_Chek;
                        J_DA += J_Mablag_to_S;
                        J_DA += J_DA_K;
                        J_DA += J_DA_H;
                        J_DA += J_DA_Sayer;
                        T_J_DA.Text = J_DA.ToString();
                    }
                }
            }
            catch (Exception EX)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Computes the amount-weighted average number of days between each cheque's Dt_D_Chek and
        /// Dt_S_Chek, both Persian dates written as year/month/day. It shows the rounded average in
        /// txtDay_Ras and the resulting date in txtDate_Ras. The average is rebuilt after every row
        /// as sum(days × amount) / sum(amount).
        /// </summary>
        private void Calculate_Ras_Check()
        {
            try
            {
                txtDate_Ras.Text = "";
                Double totDay_PayCK = 0;
                Double totMablag_Chek = 0;
                Double totDay_PayCK1 = 0;
                System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                // Starting value for the date. With no cheque rows the loop never runs, the
                // average stays 0, and this date is the one displayed.
                DateTime Dt_D_PayCK = pc.ToDateTime(1, 1, 1, 1, 0, 0, 0);
                for (int RW = 0; RW < DGChek.Rows.Count; RW++)
                {
                    string[] Date_X_DA_Chek = DGChek["Dt_D_Chek", RW].Value.ToString().Split('/');
                    string[] Date_S_DA_Chek = DGChek["Dt_S_Chek", RW].Value.ToString().Split('/');
                    // Each row overwrites this value, so after the loop it holds the Dt_D_Chek of
                    // the last grid row. The average is added to that date.
                    Dt_D_PayCK = pc.ToDateTime(Convert.ToInt32(Date_X_DA_Chek[0]),
                        Convert.ToInt32(Date_X_DA_Chek[1]),
                        Convert.ToInt32(Date_X_DA_Chek[2]), 0, 0, 0, 0);
                    // Whole days from Dt_D_Chek to Dt_S_Chek, which is negative when Dt_S_Chek is
                    // the earlier date.
                    totDay_PayCK = (((pc.ToDateTime(Convert.ToInt32(Date_S_DA_Chek[0]),
                                               Convert.ToInt32(Date_S_DA_Chek[1]),
                                               Convert.ToInt32(Date_S_DA_Chek[2]), 0, 0, 0, 0)
                                                .Subtract(Dt_D_PayCK)).Days));

                    totDay_PayCK1 += (totDay_PayCK
                          * Double.Parse(DGChek["Mablagh_Chek", RW].Value.ToString().Trim().Replace(",", "")));
                    totMablag_Chek += Double.Parse(DGChek["Mablagh_Chek", RW].Value.ToString().Trim().Replace(",", ""));
                    // Example: a cheque of 100 due in 30 days and one of 300 due in 10 days give
                    // (3000 + 3000) / 400 = 15 days.
                    totDay_PayCK = (totDay_PayCK1 / (totMablag_Chek));
                }
                Dt_D_PayCK = Dt_D_PayCK.AddDays(totDay_PayCK);
                // Math.Round rounds halves to the even neighbour by default, so 2.5 shows as 2 and
                // 3.5 as 4.
                txtDay_Ras.Text = Math.Round(totDay_PayCK).ToString();
                string Ras_Date = pc.GetYear(Dt_D_PayCK).ToString();
                // Month and day are padded to two digits, so month 3 and day 7 become "/03/07"
                // after the year.
                if (pc.GetMonth(Dt_D_PayCK).ToString().Length == 1) Ras_Date = Ras_Date + "/0" + pc.GetMonth(Dt_D_PayCK).ToString();
                else
                    Ras_Date = Ras_Date + "/" + pc.GetMonth(Dt_D_PayCK).ToString();
                if (pc.GetDayOfMonth(Dt_D_PayCK).ToString().Length == 1) Ras_Date = Ras_Date + "/0" + pc.GetDayOfMonth(Dt_D_PayCK).ToString();
                else
                    Ras_Date = Ras_Date + "/" + pc.GetDayOfMonth(Dt_D_PayCK).ToString();
                txtDate_Ras.Text = Ras_Date;
            }
            catch (Exception EX)
            {
                // The date box is cleared on failure so no earlier due date stays visible;
                // txtDay_Ras keeps whatever it held.
                txtDate_Ras.Text = "";
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Opens the cheque entry dialog for the current receipt and then rebuilds DGChek from the
        /// database. A TarafHesab and a Moein must be chosen (IDs above 0), and txtDate_DA must
        /// pass tarikh_shamsi.Check_Date. Non-numeric ID text makes Int64.Parse throw into the
        /// catch.
        /// </summary>
        private void btnAdd_Daryaft_Chek_Click(object sender, EventArgs e)
        {
            try
            {
                if (Int64.Parse(txtID_tbl_TarafHesab.Text.Trim()) <= 0 || Int64.Parse(txtID_Moein.Text.Trim()) <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".هیچ طرف حسابی انتخاب نشده است", "خطا",
                        "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                if (!tarikh_shamsi.Check_Date(txtDate_DA.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ دریافت نامعتبر می باشد", "خطا", "تایید",
                        "بله",
                        "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDate_DA.Focus();
                    txtDate_DA.SelectAll();
                    return;
                }
                // For a loaded receipt, Chek_AllReady_Updated compares the snapshot dt_Old_Update
                // against ID_tbl_DA1. A false result closes the form with
                // Close_This_Page_Without_Update set to "Close_Without_Update" instead of opening
                // the dialog.
                if (ID_tbl_DA1 > 0)
                {
                    if (da_class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_DA1) == false)
                    {
                        this.Close_This_Page_Without_Update = "Close_Without_Update";
                        this.Close();
                        return;
                    }
                }
                // With an empty TarafHesab name or code, the Tafsil type passed on is
                // "tbl_Sarfasl"; otherwise it is whatever txtType_Tafsir_In_Sayer holds.
                string Type_Tafsil = "";
                if ((cmbTarafHesab.Text.Trim() == "") || (txtCode_TarafHesab.Text.Trim() == ""))
                    Type_Tafsil = "tbl_Sarfasl";
                else
                    Type_Tafsil = txtType_Tafsir_In_Sayer.Text;
                // The user ID comes from the first row of dtPermissionUser. The dialog also
                // receives the receipt ID, the chkUse_AvalD state and the caller name
                // "frmDaryaft". ShowDialog blocks, so the reload below runs only after the dialog
                // closes.
                new Etelaate_Paye.frmDaryaft_Chek_New(0,
                                                      Int64.Parse(txtID_tbl_TarafHesab.Text.Trim()),
                                                      Typ_DA_Str,
                                                      Type_Tafsil,
                                                      txtDate_DA.Text,
                                                      Int32.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()),
                                                      ID_tbl_DA1,
                                                      chkUse_AvalD.Checked,
                                                      "frmDaryaft").ShowDialog();
                // Re-reads the snapshot through Proc_Public/Select_Last_Up. The next
                // Chek_AllReady_Updated call then compares against the state after the dialog, not
                // the one taken before it.
                if (ID_tbl_DA1 > 0)
                {
                    dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public",
                                                                                           "Select_Last_Up",
                                                                                           ID_tbl_DA1,
                                                                                           ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                                                                                           "tbl_DA",
                                                                                           "frmDaryaft");
                }
                // The grid is rebuilt from scratch. It takes the current user's rows with
                // ID_tbl_DA = 0 plus rows tied to ID_tbl_DA1, both limited to
                // Global_ID_tbl_SalMaly and joined to tbl_Bank and tbl_BanchBank for names. UNION
                // drops rows that appear in both halves, and the inner joins leave out cheques
                // whose bank or branch ID has no match.
                DGChek.Rows.Clear();
                dtSearch = daryaft_Chek_class.select("select tbl_Daryaft_Chek.Shomare_Chek,\r\n                                                       tbl_Daryaft_Chek.ID_tbl_DA,tbl_Daryaft_Chek.PN,\r\n                                                       tbl_Daryaft_Chek.Mablagh_Chek,tbl_Daryaft_Chek.Dt_D_Chek,\r\n                                                       tbl_Daryaft_Chek.Dt_S_Chek,tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek,\r\n                                                       tbl_Daryaft_Chek.Number_Hesab_Chek,tbl_Daryaft_Chek.Trans_Frm_Old_DCh,\r\n                                                       tbl_Bank.Name_Bank,tbl_BanchBank.Name_BanchBank\r\n                                                       from tbl_Daryaft_Chek \r\n                                                       INNER JOIN tbl_Bank ON tbl_Daryaft_Chek.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank\r\n                                                       INNER JOIN tbl_BanchBank ON tbl_Daryaft_Chek.ID_tbl_BanchBank=tbl_BanchBank.ID_tbl_BanchBank\r\n                                                       where " +
                                                        " tbl_Daryaft_Chek.ID_tbl_Users=" +
                                                        Int32.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()).ToString() +
                                                        " AND (ID_tbl_DA=0) " +
                                                        "AND tbl_Daryaft_Chek.ID_tbl_SalMaly=" +
                                                        ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() +
                                                        "union\r\n                                                       select tbl_Daryaft_Chek.Shomare_Chek,\r\n                                                       tbl_Daryaft_Chek.ID_tbl_DA,tbl_Daryaft_Chek.PN,\r\n                                                       tbl_Daryaft_Chek.Mablagh_Chek,tbl_Daryaft_Chek.Dt_D_Chek,\r\n                                                       tbl_Daryaft_Chek.Dt_S_Chek,tbl_Daryaft_Chek.ID_tbl_Daryaft_Chek,\r\n                                                       tbl_Daryaft_Chek.Number_Hesab_Chek,tbl_Daryaft_Chek.Trans_Frm_Old_DCh,\r\n                                                       tbl_Bank.Name_Bank,tbl_BanchBank.Name_BanchBank\r\n                                                       from tbl_Daryaft_Chek \r\n                                                       INNER JOIN tbl_Bank ON tbl_Daryaft_Chek.ID_tbl_Bank=tbl_Bank.ID_tbl_Bank\r\n                                                       INNER JOIN tbl_BanchBank ON tbl_Daryaft_Chek.ID_tbl_BanchBank=tbl_BanchBank.ID_tbl_BanchBank\r\n                                                       where " +
                                                       "  ID_tbl_DA=" +
                                                       ID_tbl_DA1.ToString() +
                                                       " AND " +
                                                       " tbl_Daryaft_Chek.ID_tbl_SalMaly=" +
                                                       ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // Rows.Add fills cells by position, so these 16 placeholders, with
                    // pictureDel.Image in the tenth slot, must follow DGChek's column order. The
                    // real values are then written by column name.
                    DGChek.Rows.Add("",
                                    "",
                               "",
                               "",
                               "",
                               "0",
                               "",
                               "",
                               "",
                               pictureDel.Image,
                               "",
                               "0",
                               "0",
                               "",
                               "",
                               "");
                    DGChek["Shomare_Chek", i].Value = dtSearch.Rows[i]["Shomare_Chek"].ToString();
                    DGChek["PN", i].Value = dtSearch.Rows[i]["PN"].ToString();
                    DGChek["Name_Bank", i].Value = dtSearch.Rows[i]["Name_Bank"].ToString();
                    DGChek["Name_BanchBank", i].Value = dtSearch.Rows[i]["Name_BanchBank"].ToString();
                    DGChek["Mablagh_Chek", i].Value = dtSearch.Rows[i]["Mablagh_Chek"].ToString();
                    // Reads the cheque's tbl_V_Ch entries newest first (highest ID_tbl_V_Ch) and
                    // takes rdoPersian_V_Ch and the Tafsil code and name from the first row.
                    dtSearch1 = daryaft_Chek_class.select("select tbl_V_Ch.rdoPersian_V_Ch,\r\n                                                                    tbl_V_Ch.Code_Hesab_Sarfasl_Tafsil_Kh_Chek,\r\n                                                                    tbl_V_Ch.Name_Hesab_Sarfasl_Tafsil_Kh_Chek\r\n                                                                    from tbl_V_Ch \r\n                                                                    where tbl_V_Ch.ID_tbl_Daryaft_Chek=" +
                                                                     Int64.Parse(dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString()).ToString() +
                                                                     " order by ID_tbl_V_Ch desc");
                    DGChek["rdoPersian_Chek_Text", i].Value = dtSearch1.Rows[0]["rdoPersian_V_Ch"].ToString();
                    DGChek["Code_Hesab_Sarfasl_Tafsil_Kh_Chek", i].Value = dtSearch1.Rows[0]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                    DGChek["Name_Hesab_Sarfasl_Tafsil_Kh_Chek", i].Value = dtSearch1.Rows[0]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"].ToString();
                    DGChek["Dt_D_Chek", i].Value = dtSearch.Rows[i]["Dt_D_Chek"].ToString();
                    DGChek["Dt_S_Chek", i].Value = dtSearch.Rows[i]["Dt_S_Chek"].ToString();
                    DGChek["Number_Hesab_Chek", i].Value = dtSearch.Rows[i]["Number_Hesab_Chek"].ToString();
                    DGChek["ID_tbl_Daryaft_Chek", i].Value = dtSearch.Rows[i]["ID_tbl_Daryaft_Chek"].ToString();
                    DGChek["Trans_Frm_Old_DCh", i].Value = dtSearch.Rows[i]["Trans_Frm_Old_DCh"].ToString();
                }
                // Totals and the weighted due date are recomputed from the reloaded grid.
                Calculate_J_DA();
                Calculate_Ras_Check();
            }
            catch (Exception EX)
            {
                // Totals are recomputed even on failure, so they match whatever rows were loaded
                // before the error.
                Calculate_J_DA();
                FarsiMessageBox.MsgBox.ShowMessage(0, EX.Message, "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
