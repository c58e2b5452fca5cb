/*
 * Adapts the payment form to the chosen payment type and lets the user pick the counterpart
 * account. When the type changes, indices 0 to 5 each set a fixed Moein code, read that code's
 * name and ID from tbl_Sarfasl into the shared dtSearch field, set Typ_PA_Str and enable or
 * disable the cheque grids and SMS/email options. Index 6 leaves the Moein choice to the user. A
 * shared tail then copies dtSearch into cmbMoein/txtID_Moein and clears the counterpart fields.
 * Pressing Space in cmbTaraf_Hesab puts the current selection into Global_* variables, opens a
 * modal search dialog, then copies those variables back into the fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ClassLayer.GlobalVars;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {

        #region Event cmbType_Pardakht
        private void cmbType_Pardakht_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index outside 0 to 6, such as -1 with nothing selected, matches no case. The tail
            // below then uses whatever dtSearch already held.
            switch (cmbType_Pardakht.SelectedIndex)
            {
                #region Moshtaryan
                // Cases 0 to 3 differ only in the Moein code, Typ_PA_Str and the SMS/email
                // switches. All of them leave the cheque controls enabled and lock cmbMoein.
                case 0:
                    ((Control)txtCode_Moein).Text = "110301"; dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                    Typ_PA_Str = "Typ_PA_MSH";
                    cmbMoein.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = true;
                    DGChek.Enabled = true;
                    btnAdd_Kharj_Check.Enabled = true;
                    DgKhrj_Ch.Enabled = true;
                    SmsCustomer.Enabled = true;
                    EmailCustomer.Enabled = true;

                    // Looks up an Eftetahye document in the current year, which gates
                    // chkUse_AvalD.
                    dtSearch1 = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                    if (dtSearch1.Rows.Count < 0)
                        chkUse_AvalD.Enabled = true;

                    break;
                #endregion

                #region Tamin konandegan
                case 1:
                    ((Control)txtCode_Moein).Text = "210101"; dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                    Typ_PA_Str = "Typ_PA_TA";
                    cmbMoein.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = true;
                    DGChek.Enabled = true;
                    btnAdd_Kharj_Check.Enabled = true;
                    DgKhrj_Ch.Enabled = true;
                    SmsCustomer.Enabled = true;
                    EmailCustomer.Enabled = true;

                    dtSearch1 = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                    if (dtSearch1.Rows.Count < 0)
                        chkUse_AvalD.Enabled = true;

                    break;
                #endregion

                #region Karmandan
                case 2:
                    ((Control)txtCode_Moein).Text = "210209"; dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    Typ_PA_Str = "Typ_PA_KA";
                    cmbMoein.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = true;
                    DGChek.Enabled = true;
                    btnAdd_Kharj_Check.Enabled = true;
                    DgKhrj_Ch.Enabled = true;
                    SmsCustomer.Enabled = true;
                    EmailCustomer.Enabled = true;
                    
                    dtSearch1 = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                    if (dtSearch1.Rows.Count < 0)
                        chkUse_AvalD.Enabled = true;

                    break;
                #endregion

                #region Tankhah gardanan
                case 3:
                    ((Control)txtCode_Moein).Text = "110105"; dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110105'");
                    Typ_PA_Str = "Typ_PA_TAN_Riy";
                    cmbMoein.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = true;
                    DGChek.Enabled = true;
                    btnAdd_Kharj_Check.Enabled = true;
                    DgKhrj_Ch.Enabled = true;
                    // Unlike cases 0 to 2, this type turns SMS and email off.
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;

                    dtSearch1 = Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmDaryaft");
                    if (dtSearch1.Rows.Count < 0)
                        chkUse_AvalD.Enabled = true;

                    break;
                #endregion

                #region Bank
                case 4:
                    ((Control)txtCode_Moein).Text = "110101"; dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110101'");
                    Typ_PA_Str = "Typ_PA_Bank";
                    cmbMoein.Enabled = false;
                    // Bank and Sandoogh turn off all cheque controls. They also uncheck
                    // chkUse_AvalD, not just disable it, so no earlier tick stays in effect.
                    btnAdd_Pardakht_Chek.Enabled = false;
                    DGChek.Enabled = false;
                    btnAdd_Kharj_Check.Enabled = false;
                    DgKhrj_Ch.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    chkUse_AvalD.Checked = false;
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;

                    break;
                #endregion

                #region Sandoogh
                case 5:
                    ((Control)txtCode_Moein).Text = "110103"; dtSearch = s1_class.select(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110103'");
                    Typ_PA_Str = "Typ_PA_Sandog";
                    cmbMoein.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = false;
                    DGChek.Enabled = false;
                    btnAdd_Kharj_Check.Enabled = false;
                    DgKhrj_Ch.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    chkUse_AvalD.Checked = false;
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;

                    break;
                #endregion

                #region Sayer
                case 6:
                    // dtSearch is emptied, so the tail below takes its else branch, giving an
                    // empty cmbMoein and txtID_Moein of "0". The user then chooses the Moein
                    // through the now enabled cmbMoein.
                    dtSearch.Dispose(); dtSearch.Clear();
                    ((Control)txtCode_Moein).Text = "";
                    ((Control)txtCode_Moein).Text = ""; cmbMoein.Text = "";
                    Typ_PA_Str = "Typ_PA_Sarfasl";
                    cmbMoein.Enabled = true;
                    btnAdd_Pardakht_Chek.Enabled = true;
                    DGChek.Enabled = true;
                    btnAdd_Kharj_Check.Enabled = true;
                    DgKhrj_Ch.Enabled = true;
                    chkUse_AvalD.Enabled = false;
                    SmsCustomer.Enabled = false;
                    EmailCustomer.Enabled = false;
                    break;
                #endregion

            }

            // This is the shared tail of every case. For example, case 4 sets code 110101, and if
            // tbl_Sarfasl has that code, its name and ID fill cmbMoein and txtID_Moein. A missing
            // code leaves "" and "0".
            if (dtSearch.Rows.Count > 0) { cmbMoein.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString(); txtID_Moein.Text = dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString(); }
            else { cmbMoein.Text = ""; txtID_Moein.Text = "0"; }

            // Any previously chosen counterpart belonged to the old type, so it is cleared. Its ID
            // is reset to "0".
            txtType_Tafsir_In_Sayer.Text = "";
            cmbTaraf_Hesab.Text = "";
            ((Control)txtCode_TarafHesab).Text = "";
            txtID_tbl_TarafHesab.Text = "0";

        }
        private void cmbType_Pardakht_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) 
            {
                cmbTaraf_Hesab.Focus();
            }
        }

        #endregion

        #region Event cmbTaraf_Hesab
        private void cmbTaraf_Hesab_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // The current selection is placed in the shared globals before the dialog opens.
                // After the dialog, the same globals are copied back, so if they are left
                // unchanged the fields keep their old values.
                Global_Name_Hesab_Sarfasl = cmbTaraf_Hesab.Text;
                Global_Code_Hesab_Sarfasl = ((Control)txtCode_TarafHesab).Text;
                Global_ID_tbl = txtID_tbl_TarafHesab.Text;
                Global_Type_Hesab = txtType_Tafsir_In_Sayer.Text;
                Global_Search_Str = "";

                // Type 6 needs a chosen Moein before a counterpart can be searched. A blank code,
                // or an ID of blank or "0", returns without opening a dialog.
                if (cmbType_Pardakht.SelectedIndex == 6)
                {
                    if (((Control)txtCode_Moein).Text.Trim() != "" && txtID_Moein.Text.Trim() != "" && txtID_Moein.Text.Trim() != "0")
                    {

                        // Single quotes in the code are doubled so they can sit inside the N'...'
                        // literal.
                        dtSearch = s1_class.select(@"select Tafsir_Pazir from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + ((Control)txtCode_Moein).Text.Replace("'", "''") + "'");

                        // The chosen Moein code is no longer in tbl_Sarfasl, so both the Moein and
                        // the counterpart fields are reset before the warning is shown.
                        if (dtSearch.Rows.Count <= 0)
                        {
                            cmbMoein.Text = ""; ((Control)txtCode_Moein).Text = ""; txtID_Moein.Text = "0";
                            cmbTaraf_Hesab.Text = ""; ((Control)txtCode_TarafHesab).Text = ""; txtID_tbl_TarafHesab.Text = "0"; txtType_Tafsir_In_Sayer.Text = "";
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".حساب معین انتخاب شده از سیستم حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }

                        // When the Moein does not take detail accounts (Tafsir_Pazir is false),
                        // the Moein's own ID becomes the counterpart ID and no dialog opens. The
                        // return also skips the copy-back from the globals.
                        if (!Convert.ToBoolean(dtSearch.Rows[0]["Tafsir_Pazir"].ToString()))
                        {
                            cmbTaraf_Hesab.Text = "";
                            ((Control)txtCode_TarafHesab).Text = "";
                            txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
                            txtType_Tafsir_In_Sayer.Text = "";
                            return;
                        }

                        Search_Select.frmSearch_Select_Tafsil2 frm = new Search_Select.frmSearch_Select_Tafsil2("frmPardakht", ((Control)txtCode_Moein).Text, "Focus_On_Name");
                        // The dialog opens just below cmbTaraf_Hesab, 251 pixels to its left. The
                        // point is in form client coordinates, and PointToScreen converts it for
                        // Location.
                        Point p = new Point(cmbTaraf_Hesab.Left - 251, cmbTaraf_Hesab.Bottom);
                        Point p1 = this.PointToScreen(p);
                        frm.Location = p1;
                        frm.ShowDialog();
                    }
                    else
                        return;
                }
                else
                {
                    // This default dialog has empty arguments. The switch replaces it for indices
                    // 0 to 5, so only another index shows the default.
                    Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmPardakht", "", "", "");
                    switch (cmbType_Pardakht.SelectedIndex)
                    {
                        case 0:
                            frm = new Search_Select.frmSearch_Select_Tafsil1("frmPardakht", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
                            break;
                        case 1:
                            frm = new Search_Select.frmSearch_Select_Tafsil1("frmPardakht", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Code");
                            break;
                        case 2:
                            frm = new Search_Select.frmSearch_Select_Tafsil1("frmPardakht", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                            break;
                        case 3:
                            frm = new Search_Select.frmSearch_Select_Tafsil1("frmPardakht", "tbl_Tankhah", "", "Focus_On_Code");
                            break;
                        case 4:
                            frm = new Search_Select.frmSearch_Select_Tafsil1("frmPardakht", "tbl_Hesab", "", "Focus_On_Code");
                            break;
                        case 5:
                            frm = new Search_Select.frmSearch_Select_Tafsil1("frmPardakht", "tbl_Sandog", "", "Focus_On_Code");
                            break;

                    }
                    Point p = new Point(cmbTaraf_Hesab.Left - 251, cmbTaraf_Hesab.Bottom);
                    Point p1 = this.PointToScreen(p);
                    frm.Location = p1;
                    frm.ShowDialog();
                }
                txtType_Tafsir_In_Sayer.Text = Global_Type_Hesab;
                cmbTaraf_Hesab.Text = Global_Name_Hesab_Sarfasl;
                ((Control)txtCode_TarafHesab).Text = Global_Code_Hesab_Sarfasl;
                txtID_tbl_TarafHesab.Text = Global_ID_tbl;
                // A counterpart ID of "0" from the dialog falls back to the Moein ID, the same
                // rule as for accounts without detail accounts. For example, with txtID_Moein at
                // "42", txtID_tbl_TarafHesab becomes "42".
                if (Global_ID_tbl == "0") txtID_tbl_TarafHesab.Text = txtID_Moein.Text;
            }

            // Return moves on to the date field. This check runs after the Space branch and does
            // not depend on it.
            if (e.KeyCode == Keys.Return)
                txtDate_PA.Focus();

            // Back, Delete, Ctrl+V and Ctrl+X are swallowed so the selection cannot be deleted,
            // pasted over or cut from the box.
            if ((e.KeyCode == Keys.Back) || (e.KeyCode == Keys.Delete))
                e.SuppressKeyPress = true;
            if (e.Control)
                if ((e.KeyCode == Keys.V) || (e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
        }
        #endregion

    }
}
