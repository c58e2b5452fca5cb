/*
 * Event handlers for a form whose lookup combos open modal search dialogs, and whose totals and
 * average date are recomputed from its grids. Each lookup writes the current values into
 * GlobalVars fields, calls ShowDialog, then reads the same fields back, so those fields carry data
 * both ways and must be set before the dialog opens. The Moein choice controls the Taraf_Hesab
 * fields: when the account's Tafsir_Pazir flag is false, or the Moein changes, the Taraf_Hesab
 * fields are cleared and its ID falls back to the Moein ID. Picking a record in cmbID_tbl_PA
 * reruns frmPardakht_Load, and chkUse_AvalD both toggles the entry controls and picks which sums
 * Calculate_J_PA adds up.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FarsiMessageBox;
using EvlaLix.Search_Select;
using ClassLayer;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        #region Default 

        /// <summary>
        /// Loads the current Taraf_Hesab values into GlobalVars so the search dialog can use them;
        /// if the dialog leaves those fields unchanged, the same values are written back afterward.
        /// </summary>
        private void cmbTaraf_Hesab_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text;
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_TarafHesab.Text;
            GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab.Text;
            GlobalVars.Global_Type_Hesab = txtType_Tafsir_In_Sayer.Text;
            GlobalVars.Global_Search_Str = "";
            // Index 6 searches the Tafsil entries under the chosen Moein code; the other indexes
            // search a fixed table per payment type.
            if (cmbType_Pardakht.SelectedIndex == 6)
            {
                // Without a selected Moein (empty code, or an ID that is empty or "0"), it returns
                // before any query, and the fields stay as they were.
                if (txtCode_Moein.Text.Trim() == "" || txtID_Moein.Text.Trim() == "" || txtID_Moein.Text.Trim() == "0") return;

                // Single quotes are doubled so the code stays inside the N'...' SQL literal.
                dtSearch = s1_class.select("select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + txtCode_Moein.Text.Replace("'", "''") + "'");

                // No row means the Moein code no longer exists in tbl_Sarfasl, so both the Moein
                // and the Taraf_Hesab fields are reset, with their IDs set to "0".
                if (dtSearch.Rows.Count <= 0)
                {
                    cmbMoein.Text = "";
                    txtCode_Moein.Text = "";
                    txtID_Moein.Text = "0";

                    cmbTaraf_Hesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_tbl_TarafHesab.Text = "0";
                    txtType_Tafsir_In_Sayer.Text = "";
                    MsgBox.ShowMessage(0, ".حساب معین انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                // A false Tafsir_Pazir means the account has no Tafsil level: the Taraf_Hesab text
                // is cleared and its ID takes the Moein ID, and no dialog is shown.
                if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    cmbTaraf_Hesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                    txtType_Tafsir_In_Sayer.Text = "";
                    return;
                }
                frmSearch_Select_Tafsil2 frm = new frmSearch_Select_Tafsil2("frmPardakht", txtCode_Moein.Text, "Focus_On_Name");
                // The dialog opens 251 pixels left of the combo and just below it; the point is
                // mapped from form coordinates to screen coordinates.
                Point pp = new Point(cmbTaraf_Hesab.Left - 251, cmbTaraf_Hesab.Bottom);
                Point p = this.PointToScreen(pp);
                frm.Location = p;
                frm.ShowDialog();
            }
            else
            {
                // This default dialog, with an empty table name, is the one shown when the
                // selected index is not 0 through 5 (for example -1).
                frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1("frmPardakht", "", "", "");
                switch (cmbType_Pardakht.SelectedIndex)
                {
                    case 0:
                        frm = new frmSearch_Select_Tafsil1("frmPardakht", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
                        break;
                    case 1:
                        frm = new frmSearch_Select_Tafsil1("frmPardakht", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Code");
                        break;
                    case 2:
                        frm = new frmSearch_Select_Tafsil1("frmPardakht", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                        break;
                    case 3:
                        frm = new frmSearch_Select_Tafsil1("frmPardakht", "tbl_Tankhah", "", "Focus_On_Code");
                        break;
                    case 4:
                        frm = new frmSearch_Select_Tafsil1("frmPardakht", "tbl_Hesab", "", "Focus_On_Code");
                        break;
                    case 5:
                        frm = new frmSearch_Select_Tafsil1("frmPardakht", "tbl_Sandog", "", "Focus_On_Code");
                        break;
                }
                Point pp = new Point(cmbTaraf_Hesab.Left - 251, cmbTaraf_Hesab.Bottom);
                Point p = this.PointToScreen(pp);
                frm.Location = p;
                frm.ShowDialog();
            }
            // The dialog's choice comes back through GlobalVars and is copied into the Taraf_Hesab
            // fields.
            txtType_Tafsir_In_Sayer.Text = GlobalVars.Global_Type_Hesab;
            cmbTaraf_Hesab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_TarafHesab.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_tbl_TarafHesab.Text = GlobalVars.Global_ID_tbl;
            // An ID of "0" after the dialog leaves the Taraf_Hesab ID on the Moein ID, the same
            // fallback used for accounts without a Tafsil level.
            if (GlobalVars.Global_ID_tbl == "0") txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
        }

        /// <summary>
        /// Marks nearly every key as handled, so the combo is filled only through the dialog; only
        /// characters outside the listed categories, such as combining marks, format characters or
        /// non-decimal number characters, reach the text.
        /// </summary>
        private void cmbTaraf_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }

        /// <summary>
        /// Space opens the same Moein lookup as cmbMoein_DropDown; the two bodies match and must be
        /// changed together.
        /// </summary>
        private void cmbMoein_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = cmbMoein.Text;
                GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Moein.Text;
                GlobalVars.Global_ID_tbl = txtID_Moein.Text;

                // Keeps the previous code so a changed Moein can be detected after the dialog
                // returns.
                string Temp_Code_Moein = txtCode_Moein.Text;

                GlobalVars.Global_Search_Str = "";
                frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmPardakht", "", "Focus_On_Name");
                // The Moein dialog opens 287 pixels left of the combo and 2 pixels below it.
                Point pp = new Point(cmbMoein.Left - 287, cmbMoein.Bottom + 2);
                Point p = this.PointToScreen(pp);
                frm.Location = p;
                frm.ShowDialog();

                cmbMoein.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                txtCode_Moein.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
                txtID_Moein.Text = GlobalVars.Global_ID_tbl;

                // An ID of "0" clears the Moein and Taraf_Hesab fields, and also clears the
                // GlobalVars name and code so the next lookup does not start from a stale value.
                if (GlobalVars.Global_ID_tbl == "0")
                {
                    GlobalVars.Global_Name_Hesab_Sarfasl = "";
                    GlobalVars.Global_Code_Hesab_Sarfasl = "";
                    cmbMoein.Text = "";
                    txtCode_Moein.Text = "";
                    cmbTaraf_Hesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_tbl_TarafHesab.Text = "0";
                    txtType_Tafsir_In_Sayer.Text = "";
                }
                else
                {
                    // A different Moein code makes the current Taraf_Hesab stale: it is cleared
                    // and its ID falls back to the new Moein ID.
                    if (GlobalVars.Global_Code_Hesab_Sarfasl != Temp_Code_Moein)
                    {
                        cmbTaraf_Hesab.Text = "";
                        txtCode_TarafHesab.Text = "";
                        txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                        txtType_Tafsir_In_Sayer.Text = "";
                    }
                    // The code may no longer exist in tbl_Sarfasl, so an empty result is skipped.
                    dtSearch = PA_class.select("select Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                    // This fallback also applies when the code is unchanged but its Tafsir_Pazir
                    // is false.
                    if (dtSearch.Rows.Count > 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                    {
                        cmbTaraf_Hesab.Text = "";
                        txtCode_TarafHesab.Text = "";
                        txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                        txtType_Tafsir_In_Sayer.Text = "";
                    }
                }
            }
            // Back, Delete, Ctrl+V and Ctrl+X are suppressed, so the text cannot be edited, pasted
            // or cut by hand.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Opens the Moein lookup with the same steps as the Space branch of cmbMoein_KeyDown.
        /// </summary>
        private void cmbMoein_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbMoein.Text;
            GlobalVars.Global_Code_Hesab_Sarfasl = txtCode_Moein.Text;
            GlobalVars.Global_ID_tbl = txtID_Moein.Text;

            string Temp_Code_Moein = txtCode_Moein.Text;

            GlobalVars.Global_Search_Str = "";
            frmSearch_Select_Moein frm = new frmSearch_Select_Moein("frmPardakht", "", "Focus_On_Name");
            Point pp = new Point(cmbMoein.Left - 287, cmbMoein.Bottom + 2);
            Point p = this.PointToScreen(pp);
            frm.Location = p;
            frm.ShowDialog();

            cmbMoein.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtCode_Moein.Text = GlobalVars.Global_Code_Hesab_Sarfasl;
            txtID_Moein.Text = GlobalVars.Global_ID_tbl;

            if (GlobalVars.Global_ID_tbl == "0")
            {
                GlobalVars.Global_Name_Hesab_Sarfasl = "";
                GlobalVars.Global_Code_Hesab_Sarfasl = "";
                cmbMoein.Text = "";
                txtCode_Moein.Text = "";
                cmbTaraf_Hesab.Text = "";
                txtCode_TarafHesab.Text = "";
                txtID_tbl_TarafHesab.Text = "0";
                txtType_Tafsir_In_Sayer.Text = "";
            }
            else
            {
                if (GlobalVars.Global_Code_Hesab_Sarfasl != Temp_Code_Moein)
                {
                    cmbTaraf_Hesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                    txtType_Tafsir_In_Sayer.Text = "";
                }
                // Unlike the KeyDown copy, this query has no comment: an empty result skips the
                // check, so the Taraf_Hesab fields are left as set above.
                dtSearch = PA_class.select("select Name_Hesab_Sarfasl,Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + (GlobalVars.Global_Code_Hesab_Sarfasl ?? "").Replace("'", "''") + "'");
                if (dtSearch.Rows.Count > 0 && !Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                {
                    cmbTaraf_Hesab.Text = "";
                    txtCode_TarafHesab.Text = "";
                    txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                    txtType_Tafsir_In_Sayer.Text = "";
                }
            }
        }

        /// <summary>
        /// Same key filter as cmbTaraf_Hesab_KeyPress: input is blocked except for characters in
        /// none of the listed categories.
        /// </summary>
        private void cmbMoein_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }


        /// <summary>
        /// The dialog returns "ID*type" in Global_ID_tbl_DA_PA; for example "125*A" sets ID_tbl_PA1
        /// = 125 and Typ_PA_Str = "A" before the form reloads.
        /// </summary>
        private void cmbID_tbl_PA_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Search_Str = "";
            GlobalVars.Global_ID_tbl_DA_PA = cmbID_tbl_PA.Text.Trim();
            Point pp = new Point(cmbID_tbl_PA.Left, cmbID_tbl_PA.Bottom);
            Point p = this.PointToScreen(pp);
            frmSearch_Select_DP frm = new frmSearch_Select_DP("Rasid_Pardakht");
            frm.Location = p;
            frm.ShowDialog();
            cmbID_tbl_PA.Text = GlobalVars.Global_ID_tbl_DA_PA;
            // An empty result means nothing was chosen, so the form is neither reloaded nor
            // locked.
            if (GlobalVars.Global_ID_tbl_DA_PA.Trim() != "")
            {
                // A value without '*' makes TempID_tbl[1] throw IndexOutOfRangeException, and a
                // non-numeric first part makes long.Parse throw; this handler catches neither.
                string[] TempID_tbl = GlobalVars.Global_ID_tbl_DA_PA.Split(new[] { '*' });
                Typ_PA_Str = TempID_tbl[1];
                ID_tbl_PA1 = long.Parse(TempID_tbl[0]);
                // frmPardakht_Load reads the two fields set just above, so they must be assigned
                // first.
                frmPardakht_Load(null, null);
                // The combo is disabled after loading, so no second record can be chosen on the
                // same form.
                cmbID_tbl_PA.Enabled = false;
            }
        }

        /// <summary>
        /// Space opens the same lookup as cmbID_tbl_PA_DropDown, parses the result in the same way
        /// and reloads the form.
        /// </summary>
        private void cmbID_tbl_PA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                GlobalVars.Global_Search_Str = "";
                GlobalVars.Global_ID_tbl_DA_PA = cmbID_tbl_PA.Text.Trim();
                Point pp = new Point(cmbID_tbl_PA.Left, cmbID_tbl_PA.Bottom);
                Point p = this.PointToScreen(pp);
                frmSearch_Select_DP frm = new frmSearch_Select_DP("Rasid_Pardakht");
                frm.Location = p;
                frm.ShowDialog();
                cmbID_tbl_PA.Text = GlobalVars.Global_ID_tbl_DA_PA;
                if (GlobalVars.Global_ID_tbl_DA_PA.Trim() != "")
                {
                    string[] TempID_tbl = GlobalVars.Global_ID_tbl_DA_PA.Split(new[] { '*' });
                    Typ_PA_Str = TempID_tbl[1];
                    ID_tbl_PA1 = long.Parse(TempID_tbl[0]);
                    frmPardakht_Load(null, null);
                    cmbID_tbl_PA.Enabled = false;
                }
            }
            // Back, Delete, Ctrl+V and Ctrl+X are blocked here as well, so the combo can be filled
            // only through the dialog.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
            if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X)) e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Same key filter as the other lookup combos.
        /// </summary>
        private void cmbID_tbl_PA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;
            else if (char.IsControl(e.KeyChar)) e.Handled = true;
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;
            else e.Handled = false;
        }

        /// <summary>
        /// Enter moves focus to chkUse_AvalD when it is enabled, otherwise straight to the
        /// description field.
        /// </summary>
        private void TDate_PA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (chkUse_AvalD.Enabled) chkUse_AvalD.Focus();
                else txtDesc_PA.Focus();
            }
        }

        /// <summary>
        /// Enter moves on from the checkbox to the description field.
        /// </summary>
        private void chkUse_AvalD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtDesc_PA.Focus();
            }
        }

        /// <summary>
        /// Enter on the description returns focus to the record combo.
        /// </summary>
        private void TDesc_PA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbID_tbl_PA.Focus();
            }
        }

        /// <summary>
        /// Checking turns off the other entry sources; unchecking enables them again. Totals are
        /// then recalculated so T_J_PA matches the new mode.
        /// </summary>
        private void chkUse_AvalD_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkUse_AvalD.Checked)
                {
                    // chkArz is unchecked as well as disabled, so after unchecking chkUse_AvalD,
                    // Calculate_J_PA starts from the branch that includes cheques.
                    chkArz.Checked = false;
                    chkArz.Enabled = false;
                    T_Mablag_From_S.Enabled = false;
                    btnAdd_Kharj_Check.Enabled = false;
                    // dt_Old_PA must have a row here; if it is empty, the exception is shown and
                    // both the remaining disables and Calculate_J_PA are skipped. DgKhrj_Ch stays
                    // enabled only when Trans_Frm_Old_PA is true.
                    if (!Convert.ToBoolean(dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"].ToString()))
                        DgKhrj_Ch.Enabled = false;
                    btnAdd_Bardasht_Az_Hesab.Enabled = false;
                    DGBardasht_Az_Hesab.Enabled = false;
                    btnSarfasl.Enabled = false;
                    dgS.Enabled = false;
                }
                else if (!chkUse_AvalD.Checked)
                {
                    // chkArz is only enabled again; it stays unchecked until the user checks it.
                    chkArz.Enabled = true;
                    T_Mablag_From_S.Enabled = true;
                    btnAdd_Kharj_Check.Enabled = true;
                    DgKhrj_Ch.Enabled = true;
                    btnAdd_Bardasht_Az_Hesab.Enabled = true;
                    DGBardasht_Az_Hesab.Enabled = true;
                    btnSarfasl.Enabled = true;
                    dgS.Enabled = true;
                }
                Calculate_J_PA();
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Recomputes T_J_PA in one of three modes. With chkUse_AvalD checked it sums cheques plus,
        /// optionally, cheque fees. With chkArz checked it sums T_Mablag_From_S,
        /// DGBardasht_Az_Hesab and dgS. Otherwise it sums all five sources. Commas are removed
        /// before double.Parse, so "1,250,000" becomes 1250000. An empty or non-numeric cell
        /// throws, the message is shown, and only the totals already written are updated.
        /// </summary>
        void Calculate_J_PA()
        {
            try
            {
                if (chkUse_AvalD.Checked)
                {
                    J_PA_Chek = 0;
                    // Sums the M_P_Ch column of DGChek into J_PA_Chek.
                    for (int i = 0; i < DGChek.Rows.Count; i++) J_PA_Chek += double.Parse(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                    T_J_PA_Chek.Text = J_PA_Chek.ToString();
                    // When the flag is off, J_Khrj_Ch is reset so no cheque fees are added to
                    // J_PA below.
                    if (Convert.ToBoolean(dt_Old_PA.Rows[0]["Trans_Frm_Old_PA"].ToString()))
                    {
                        J_Khrj_Ch = 0;
                        for (int i = 0; i < DgKhrj_Ch.Rows.Count; i++)
                        {
                            J_Khrj_Ch += double.Parse(DgKhrj_Ch["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                        }
                        txtKharj_Chek.Text = J_Khrj_Ch.ToString();
                    }
                    else J_Khrj_Ch = 0;
                    // Example: cheques 500 plus fees 20 gives J_PA = 520; with the flag off, the
                    // total is 500.
                    J_PA = 0;
                    J_PA += J_PA_Chek;
                    J_PA += J_Khrj_Ch;
                    T_J_PA.Text = J_PA.ToString();
                }
                else if (!chkUse_AvalD.Checked)
                {
                    if (chkArz.Checked)
                    {
                        // T_J_PA_S copies the text as typed, commas included, while the other
                        // total boxes show the unformatted number.
                        J_Mablag_From_S = double.Parse(T_Mablag_From_S.Text.Replace(",", "").Trim());
                        T_J_PA_S.Text = T_Mablag_From_S.Text;
                        J_PA_H = 0;
                        for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                        {
                            J_PA_H += double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "").Trim());
                        }
                        T_J_PA_H.Text = J_PA_H.ToString();
                        J_PA_Sayer = 0;
                        for (int i = 0; i < dgS.Rows.Count; i++) J_PA_Sayer += double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                        T_J_PA_Sayer.Text = J_PA_Sayer.ToString();

                        // No cheques or cheque fees in this mode; for example 1000 + 200 + 50
                        // gives J_PA = 1250.
                        J_PA = 0;
                        J_PA += J_Mablag_From_S;
                        J_PA += J_PA_H;
                        J_PA += J_PA_Sayer;

                        T_J_PA.Text = J_PA.ToString();
                    }
                    else
                    {
                        // Default mode: all five sources are summed, each into its own field and
                        // total box.
                        J_PA_Chek = 0;
                        for (int i = 0; i < DGChek.Rows.Count; i++)
                        {
                            J_PA_Chek += double.Parse(DGChek["M_P_Ch", i].Value.ToString().Replace(",", "").Trim());
                        }
                        T_J_PA_Chek.Text = J_PA_Chek.ToString();

                        J_Mablag_From_S = double.Parse(T_Mablag_From_S.Text.Replace(",", "").Trim());
                        T_J_PA_S.Text = T_Mablag_From_S.Text;

                        J_PA_H = 0;
                        for (int i = 0; i < DGBardasht_Az_Hesab.Rows.Count; i++)
                        {
                            J_PA_H += double.Parse(DGBardasht_Az_Hesab["Mablag_PA_H_DGBardasht_Az_Hesab", i].Value.ToString().Replace(",", "").Trim());
                        }
                        T_J_PA_H.Text = J_PA_H.ToString();

                        J_Khrj_Ch = 0;
                        for (int i = 0; i < DgKhrj_Ch.Rows.Count; i++)
                        {
                            J_Khrj_Ch += double.Parse(DgKhrj_Ch["Mablagh_Chek", i].Value.ToString().Replace(",", "").Trim());
                        }
                        txtKharj_Chek.Text = J_Khrj_Ch.ToString();

                        J_PA_Sayer = 0;
                        for (int i = 0; i < dgS.Rows.Count; i++) J_PA_Sayer += double.Parse(dgS["Mblg_S2_PA_Sayer", i].Value.ToString().Replace(",", "").Trim());
                        T_J_PA_Sayer.Text = J_PA_Sayer.ToString();

                        // Example: cheques 100, T_Mablag_From_S 200, DGBardasht_Az_Hesab 300, fees
                        // 10 and dgS 40 give J_PA = 650.
                        J_PA = 0;
                        J_PA += J_PA_Chek;
                        J_PA += J_Mablag_From_S;
                        J_PA += J_PA_H;
                        J_PA += J_Khrj_Ch;
                        J_PA += J_PA_Sayer;

                        T_J_PA.Text = J_PA.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Fills txtDate_Ras with the amount-weighted average due date of the DGChek cheques,
        /// measured from txtDate_PA. Example: 1000 due in 10 days and 3000 due in 30 days gives
        /// (10×1000 + 30×3000) / 4000 = 25 days after txtDate_PA.
        /// </summary>
        void Calculate_Ras_Check()
        {
            try
            {
                txtDate_Ras.Text = "";
                double TempDate = 0, Temp = 0, TempD = 0;
                PersianCalendar pc = new PersianCalendar();
                // This starting value is used only when DGChek has no rows: TempDate stays 0, and
                // the result is Persian year 1, shown as "1/01/01".
                DateTime TempDateTime = pc.ToDateTime(1, 1, 1, 1, 0, 0, 0);
                string temp1;

                for (int i = 0; i < DGChek.Rows.Count; i++)
                {
                    // Both dates are split on '/' into year, month and day; fewer than three parts
                    // or non-numeric parts throw and go to the catch.
                    string[] DatSar = txtDate_PA.Text.Split(new[] { '/' });
                    string[] DatPrdkht = DGChek["Dt_S_P_Ch", i].Value.ToString().Split(new[] { '/' });
                    TempDateTime = pc.ToDateTime(Convert.ToInt32(DatSar[0]), Convert.ToInt32(DatSar[1]), Convert.ToInt32(DatSar[2]), 0, 0, 0, 0);
                    TempDate = pc.ToDateTime(Convert.ToInt32(DatPrdkht[0]), Convert.ToInt32(DatPrdkht[1]), Convert.ToInt32(DatPrdkht[2]), 0, 0, 0, 0).Subtract(TempDateTime).Days;
                    // Temp builds the sum of days × amount, and TempD builds the sum of amounts.
                    Temp += TempDate * double.Parse(DGChek["M_P_Ch", i].Value.ToString().Trim().Replace(",", ""));
                    TempD += double.Parse(DGChek["M_P_Ch", i].Value.ToString().Trim().Replace(",", ""));
                    // The average is recomputed for every row, so only the value after the last
                    // row counts. If every amount is zero, this is 0/0, giving NaN.
                    TempDate = Temp / TempD;
                }

                // AddDays keeps any fraction as a time of day, and only the date parts are read
                // below; for example 25.6 days lands 25 days after txtDate_PA.
                TempDateTime = TempDateTime.AddDays(TempDate);

                temp1 = pc.GetYear(TempDateTime).ToString();
                // Month and day are padded to two digits, and the year is not padded, giving
                // year/MM/dd.
                if (pc.GetMonth(TempDateTime).ToString().Length == 1) temp1 = temp1 + "/0" + pc.GetMonth(TempDateTime).ToString();
                else temp1 = temp1 + "/" + pc.GetMonth(TempDateTime).ToString();
                if (pc.GetDayOfMonth(TempDateTime).ToString().Length == 1) temp1 = temp1 + "/0" + pc.GetDayOfMonth(TempDateTime).ToString();
                else temp1 = temp1 + "/" + pc.GetDayOfMonth(TempDateTime).ToString();

                txtDate_Ras.Text = temp1;
            }
            catch (Exception ex)
            {
                // On any error the date box is left empty rather than keeping a partial result.
                txtDate_Ras.Text = "";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
