/*
 * Wires the status radio buttons, the counterparty combo and the bank buttons of
 * frmDaryaft_Chek_New. Each status handler writes its key and display text into the
 * rdoEnglish_Chek_Text and rdoPersian_Chek_Text fields. When its button is checked, it puts a
 * fixed code into TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek and looks up the matching name in
 * tbl_Sarfasl through the shared dtSearch table. It also enables or clears
 * cmbName_Hesab_Daryaft_Konande, and may refill it from the last row of dtOld_V_ch. The combo gets
 * its value only from frmSearch_Select_Tafsil1, opened by a dropdown or the Space key, and values
 * pass both ways through ClassLayer.GlobalVars.
 */
using ClassLayer.Amaliyat_Paye;
using FarsiMessageBox;
using Microsoft.Win32.TaskScheduler;
using RestSharp;
using EvlaLix.Search_Select;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataRow = System.Data.DataRow;

namespace EvlaLix.Etelaate_Paye
{
    public partial class frmDaryaft_Chek_New : Form
    {
        /// <summary>
        /// Runs both when the button becomes checked and when it becomes unchecked. The combo is
        /// enabled only in the checked case.
        /// </summary>
        private void rdoPas_Shode_CheckedChanged(object sender, EventArgs e)
        {
            // These two assignments run before the Checked test. After a switch between buttons,
            // the fields hold the values of whichever handler ran last.
            rdoEnglish_Chek_Text = "rdoPas_Shode";
            rdoPersian_Chek_Text = "پاس شده";
            if (rdoPas_Shode.Checked)
            {
                cmbName_Hesab_Daryaft_Konande.Enabled = true;
                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = "110701001";
                // Rebuilds the query from the textbox just set. dtSearch is shared by every status
                // handler and is overwritten on each call.
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim() + "'");                
                // Rows[0] expects the lookup to return a row. With an empty result, indexing
                // throws and the handler stops at this line.
                TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"]?.ToString();
                // Restores the counterparty from the newest row of dtOld_V_ch without checking
                // that row's rdoEnglish_V_Ch. The other handlers make that check before restoring.
                if (dtOld_V_ch.Rows.Count >= 1)
                {
                    // The Kh_Chek name and code columns feed the combo text and the code textbox
                    // as a pair, so they stay in step.
                    cmbName_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                    TCode_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                }
            }
        }
        /// <summary>
        /// A checked button fills the code and its name, then clears and disables the counterparty
        /// combo. An unchecked button re-enables the combo.
        /// </summary>
        private void rdoPas_Nashode_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoPas_Nashode";
            rdoPersian_Chek_Text = "پاس نشده";
            if (rdoPas_Nashode.Checked)
            {
                // Same fixed code that rdoBargashti, rdoNagdi and rdoEntegali use. The name comes
                // from tbl_Sarfasl in the same way as the other handlers.
                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = "110302001";
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim() + "'");                
                TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"]?.ToString();
                // Both the combo text and TCode_Hesab_Daryaft_Konande are cleared, so no
                // counterparty code remains while the combo is disabled.
                cmbName_Hesab_Daryaft_Konande.Text = "";
                TCode_Hesab_Daryaft_Konande.Text = "";
                cmbName_Hesab_Daryaft_Konande.Enabled = false;
            }
            else if (rdoPas_Nashode.Checked == false)
            {
                cmbName_Hesab_Daryaft_Konande.Enabled = true;
            }
        }
        /// <summary>
        /// Besides the code and name, this handler controls whether Shomare_Vagozari can be edited.
        /// It is writable only while this button is checked.
        /// </summary>
        private void rdoDar_Jarayan_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoDar_Jarayan";
            rdoPersian_Chek_Text = "در جریان";
            if (rdoDar_Jarayan.Checked)
            {
                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = "110701001";
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim() + "'");                
                TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"]?.ToString();
                // Shomare_Vagozari becomes editable here and is set back to read-only in the
                // unchecked branch below.
                Shomare_Vagozari.ReadOnly = false;
                cmbName_Hesab_Daryaft_Konande.Enabled = true;
                // The stored counterparty comes back only when the newest row of dtOld_V_ch was
                // saved under the key rdoDar_Jarayan.
                if (dtOld_V_ch.Rows.Count >= 1)
                {
                    // rdoEnglish_V_Ch holds the same key strings that these handlers write into
                    // rdoEnglish_Chek_Text, so a plain string comparison selects the row.
                    if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"]?.ToString() == "rdoDar_Jarayan")
                    {
                        cmbName_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                        TCode_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                    }
                }
            }
            else
            {
                // On uncheck, the handler disables and clears the combo first, then may refill it
                // just below.
                cmbName_Hesab_Daryaft_Konande.Enabled = false;
                cmbName_Hesab_Daryaft_Konande.Text = "";
                TCode_Hesab_Daryaft_Konande.Text = "";
                Shomare_Vagozari.ReadOnly = true;
                // This test needs at least two rows, not one. Example: with one rdoDar_Jarayan row
                // the fields stay empty; with two rows whose last is rdoDar_Jarayan, they are
                // refilled.
                if (dtOld_V_ch.Rows.Count > 1)
                {
                    if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"]?.ToString() == "rdoDar_Jarayan")
                    {
                        cmbName_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                        TCode_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Clears and disables the counterparty before setting the code. No earlier selection is
        /// restored for this status.
        /// </summary>
        private void rdoBargashti_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoBargashti";
            rdoPersian_Chek_Text = "برگشتی";
            if (rdoBargashti.Checked)
            {
                cmbName_Hesab_Daryaft_Konande.Text = "";
                TCode_Hesab_Daryaft_Konande.Text = "";
                cmbName_Hesab_Daryaft_Konande.Enabled = false;
                // The code and name fill in after the combo is cleared. The order has no effect
                // here because they are separate controls.
                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = "110302001";
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim() + "'");                
                TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"]?.ToString();
            }
            else if (rdoBargashti.Checked == false)
            {
                cmbName_Hesab_Daryaft_Konande.Enabled = true;
            }
        }
        /// <summary>
        /// Clears the counterparty first, then restores it only if the newest stored row has the
        /// key rdoNagdi. Example: a last row keyed rdoEntegali leaves both fields empty.
        /// </summary>
        private void rdoNagdi_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoNagdi";
            rdoPersian_Chek_Text = "نقدی";
            if (rdoNagdi.Checked)
            {
                // Uses the same code as rdoPas_Nashode. The name lookup has the same single-row
                // expectation.
                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = "110302001";
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim() + "'");                
                TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"]?.ToString();
                cmbName_Hesab_Daryaft_Konande.Enabled = true;
                cmbName_Hesab_Daryaft_Konande.Text = "";
                TCode_Hesab_Daryaft_Konande.Text = "";
                // dtOld_V_ch can be empty. The Count check keeps Rows[Count - 1] from being read
                // with no rows.
                if (dtOld_V_ch.Rows.Count >= 1)
                {
                    if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"]?.ToString() == "rdoNagdi")
                    {
                        cmbName_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                        TCode_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                    }
                }
            }
            else if (rdoNagdi.Checked == false)
            {
                // Unchecking this button disables the combo. Unchecking rdoPas_Nashode,
                // rdoBargashti or rdoBatel_Shode enables it, so the final state depends on which
                // handler runs last.
                cmbName_Hesab_Daryaft_Konande.Enabled = false;
            }
        }
        /// <summary>
        /// Only this status shows the counterparty type selector. Its selection decides which
        /// search table the dropdown opens.
        /// </summary>
        private void rdoEntegali_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoEntegali";
            rdoPersian_Chek_Text = "انتقالی";
            if (rdoEntegali.Checked)
            {
                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = "110302001";
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim() + "'");                
                TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"]?.ToString();
                // The label and cmbType_TarafHesab become visible only while this button is
                // checked and are hidden again in the else branch.
                lblType_TarafHesab.Visible = true;
                cmbType_TarafHesab.Visible = true;
                cmbName_Hesab_Daryaft_Konande.Enabled = true;
                cmbName_Hesab_Daryaft_Konande.Text = "";
                TCode_Hesab_Daryaft_Konande.Text = "";
                if (dtOld_V_ch.Rows.Count >= 1)
                {
                    // Restores the counterparty only when the newest stored row was saved under
                    // rdoEntegali.
                    if (dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["rdoEnglish_V_Ch"]?.ToString() == "rdoEntegali")
                    {
                        cmbName_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Name_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                        TCode_Hesab_Daryaft_Konande.Text = dtOld_V_ch.Rows[dtOld_V_ch.Rows.Count - 1]["Code_Hesab_Sarfasl_Tafsil_Kh_Chek"]?.ToString();
                    }
                }
            }
            else if (rdoEntegali.Checked == false)
            {
                // Hiding the selector does not reset its SelectedIndex or
                // Code_HsMt_S2_For_TarafHesab. Both keep their last values.
                lblType_TarafHesab.Visible = false;
                cmbType_TarafHesab.Visible = false;
                cmbName_Hesab_Daryaft_Konande.Enabled = false;
            }
        }
        /// <summary>
        /// Does not change TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek or its name. The code set by the
        /// previous status stays in place.
        /// </summary>
        private void rdoBatel_Shode_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoBatel_Shode";
            rdoPersian_Chek_Text = "باطل شده";
            if (rdoBatel_Shode.Checked)
            {
                cmbName_Hesab_Daryaft_Konande.Text = "";
                TCode_Hesab_Daryaft_Konande.Text = "";
                cmbName_Hesab_Daryaft_Konande.Enabled = false;
            }
            else if (rdoBatel_Shode.Checked == false)
                cmbName_Hesab_Daryaft_Konande.Enabled = true;

        }
        /// <summary>
        /// Sets its own fixed code, clears the counterparty and disables the combo. Its else branch
        /// re-enables the combo for any uncheck.
        /// </summary>
        private void rdoTazmini_CheckedChanged(object sender, EventArgs e)
        {
            rdoEnglish_Chek_Text = "rdoTazmini";
            rdoPersian_Chek_Text = "تضمینی";
            if (rdoTazmini.Checked)
            {
                TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = "710101001";
                dtSearch = sarfasl_class.select("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" + TCode_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text.Trim() + "'");                
                TName_Hesab_Sarfasl_Tafsil_Daryaft_Chek.Text = dtSearch.Rows[0]["Name_Hesab_Sarfasl"]?.ToString();
                cmbName_Hesab_Daryaft_Konande.Text = "";
                TCode_Hesab_Daryaft_Konande.Text = "";
                cmbName_Hesab_Daryaft_Konande.Enabled = false;
            }
            else
            {
                cmbName_Hesab_Daryaft_Konande.Enabled = true;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Maps the type index to a code prefix. The index order 0, 1, 2 matches the three
        /// tbl_TarafHesab variants that the dropdown handler picks.
        /// </summary>
        private void cmbType_TarafHesab_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Any index outside 0 to 2, such as -1 after clearing the selection, leaves
            // Code_HsMt_S2_For_TarafHesab unchanged.
            switch (cmbType_TarafHesab.SelectedIndex)
            {
                case 0:
                    Code_HsMt_S2_For_TarafHesab="110301";
                    break;
                case 1:
                    Code_HsMt_S2_For_TarafHesab = "210101";
                    break;
                case 2:
                    Code_HsMt_S2_For_TarafHesab = "210209";
                    break;
            }
        }
        private void cmbTaraf_Hesab_KeyPress(object sender, KeyPressEventArgs e)
        {


        }
        private void cmbTaraf_Hesab_KeyDown(object sender, KeyEventArgs e)
        {


        }
        /// <summary>
        /// ShowDialog blocks until the bank dialog closes, so Load_cmbBank reloads the list after
        /// any changes made there.
        /// </summary>
        private void btnAdd_Banch_Bank_Chek_Click(object sender, EventArgs e)
        {
            new frmBank_Shobe_Hesab("Banch_Bank", 0).ShowDialog();
            Load_cmbBank();
        }
        /// <summary>
        /// Same pattern as the branch button, with the "Bank" argument in place of "Banch_Bank".
        /// </summary>
        private void btnAdd_Bank_Chek_Click(object sender, EventArgs e)
        {
            new frmBank_Shobe_Hesab("Bank", 0).ShowDialog();
            Load_cmbBank();
        }
        /// <summary>
        /// Replaces the normal dropdown list with a modal search dialog. Errors are shown in a
        /// message box and are not rethrown.
        /// </summary>
        private void cmbName_Hesab_Daryaft_Konande_DropDown(object sender, EventArgs e)
        {

            try
            {
                // The branch follows the rdoEnglish_Chek_Text field, not the radio buttons
                // directly, so it follows whichever status handler ran last.
                if (rdoEnglish_Chek_Text == "rdoEntegali")
                {
                    // The globals are filled with the current values before the dialog opens. If
                    // the dialog leaves them unchanged, the read-back below writes the same values
                    // back.
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Daryaft_Konande.Text;
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = TCode_Hesab_Daryaft_Konande.Text;
                    ClassLayer.GlobalVars.Global_ID_tbl = T_ID_tbl_TarafHesab1.Text;
                    ClassLayer.GlobalVars.Global_Search_Str = TCode_Hesab_Daryaft_Konande.Text.Trim();
                    // This default instance is replaced for indexes 0 to 2. Any other index, such
                    // as -1 with no type chosen, shows it as built here.
                    frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1("frmDaryaft", "", "", "");
                    switch (cmbType_TarafHesab.SelectedIndex)
                    {
                        case 0:
                            frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
                            break;
                        case 1:
                            frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Code");
                            break;
                        case 2:
                            frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                            break;
                    }
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Daryaft_Konande.Text;
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = TCode_Hesab_Daryaft_Konande.Text;
                    ClassLayer.GlobalVars.Global_ID_tbl = T_ID_tbl_TarafHesab1.Text;
                    // Left and Bottom are relative to the combo's parent, and this.PointToScreen
                    // converts them as form client coordinates to place the dialog below the
                    // combo.
                    System.Drawing.Point point = new System.Drawing.Point(cmbName_Hesab_Daryaft_Konande.Left - 251, cmbName_Hesab_Daryaft_Konande.Bottom);
                    System.Drawing.Point p = this.PointToScreen(point);
                    frm.Location = p;
                    // ShowDialog is modal, so the read-back lines run only after the search dialog
                    // has closed.
                    frm.ShowDialog();

                    // The name, code and ID are copied back as a set from the globals that the
                    // dialog could have changed.
                    cmbName_Hesab_Daryaft_Konande.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    TCode_Hesab_Daryaft_Konande.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    T_ID_tbl_TarafHesab1.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                }
                else
                {
                    // Seeding happens even when neither dialog opens below. In that case the
                    // read-back just returns the current values.
                    ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Daryaft_Konande.Text;
                    ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = TCode_Hesab_Daryaft_Konande.Text;
                    ClassLayer.GlobalVars.Global_ID_tbl = T_ID_tbl_TarafHesab1.Text;
                    // One dialog searches tbl_Hesab for rdoPas_Shode or rdoDar_Jarayan. rdoNagdi
                    // gets tbl_Sandog instead. Any other status opens no dialog.
                    if (rdoPas_Shode.Checked || rdoDar_Jarayan.Checked)
                    {
                        System.Drawing.Point point = new System.Drawing.Point(cmbName_Hesab_Daryaft_Konande.Left, cmbName_Hesab_Daryaft_Konande.Bottom + 317);
                        System.Drawing.Point p = this.PointToScreen(point);
                        ClassLayer.GlobalVars.Global_Search_Str = TCode_Hesab_Daryaft_Konande.Text;
                        frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", 
                            "tbl_Hesab", "", "Focus_On_Code");
                        frm.Location = p;
                        frm.ShowDialog();
                    }
                    if (rdoNagdi.Checked)
                    {
                        System.Drawing.Point point = new System.Drawing.Point(cmbName_Hesab_Daryaft_Konande.Left, cmbName_Hesab_Daryaft_Konande.Bottom + 317);
                        System.Drawing.Point p = this.PointToScreen(point);
                        ClassLayer.GlobalVars.Global_Search_Str = TCode_Hesab_Daryaft_Konande.Text;
                        frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", 
                            "tbl_Sandog", "", "Focus_On_Code");
                        frm.Location = p;
                        frm.ShowDialog();
                    }

                    // Runs after either dialog or none, so the three controls always end up
                    // matching the globals.
                    cmbName_Hesab_Daryaft_Konande.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                    TCode_Hesab_Daryaft_Konande.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                    T_ID_tbl_TarafHesab1.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                }
            }
            catch (Exception ex) { MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Space opens the same search flow as the dropdown handler. The other keys handled here
        /// are blocked so the combo text cannot be edited by hand.
        /// </summary>
        private void cmbName_Hesab_Daryaft_Konande_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space is handled here, and KeyPress also marks it handled because
                // char.IsSeparator is true for a space, so no space reaches the text.
                if (e.KeyCode == Keys.Space)
                {
                    // This block repeats the dropdown handler's logic step for step. Both methods
                    // must be changed together to keep them in agreement.
                    if (rdoEnglish_Chek_Text == "rdoEntegali")
                    {
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Daryaft_Konande.Text;
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = TCode_Hesab_Daryaft_Konande.Text;
                        ClassLayer.GlobalVars.Global_ID_tbl = T_ID_tbl_TarafHesab1.Text;
                        ClassLayer.GlobalVars.Global_Search_Str = TCode_Hesab_Daryaft_Konande.Text.Trim();
                        frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1("frmDaryaft", "", "", "");
                        switch (cmbType_TarafHesab.SelectedIndex)
                        {
                            case 0:
                                frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", "tbl_TarafHesab(Moshatry)", "", "Focus_On_Code");
                                break;
                            case 1:
                                frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", "tbl_TarafHesab(TaminKonande)", "", "Focus_On_Code");
                                break;
                            case 2:
                                frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");
                                break;
                        }
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Daryaft_Konande.Text;
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = TCode_Hesab_Daryaft_Konande.Text;
                        ClassLayer.GlobalVars.Global_ID_tbl = T_ID_tbl_TarafHesab1.Text;
                        System.Drawing.Point point = new System.Drawing.Point(cmbName_Hesab_Daryaft_Konande.Left - 251, cmbName_Hesab_Daryaft_Konande.Bottom);
                        System.Drawing.Point p = this.PointToScreen(point);
                        frm.Location = p;
                        frm.ShowDialog();

                        cmbName_Hesab_Daryaft_Konande.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        TCode_Hesab_Daryaft_Konande.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        T_ID_tbl_TarafHesab1.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                    else
                    {
                        ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl = cmbName_Hesab_Daryaft_Konande.Text;
                        ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl = TCode_Hesab_Daryaft_Konande.Text;
                        ClassLayer.GlobalVars.Global_ID_tbl = T_ID_tbl_TarafHesab1.Text;
                        if (rdoPas_Shode.Checked || rdoDar_Jarayan.Checked)
                        {
                            System.Drawing.Point point = new System.Drawing.Point(cmbName_Hesab_Daryaft_Konande.Left, cmbName_Hesab_Daryaft_Konande.Bottom + 317);
                            System.Drawing.Point p = this.PointToScreen(point);
                            ClassLayer.GlobalVars.Global_Search_Str = TCode_Hesab_Daryaft_Konande.Text;
                            frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", 
                                "tbl_Hesab", "", "Focus_On_Code");
                            frm.Location = p;
                            frm.ShowDialog();
                        }
                        if (rdoNagdi.Checked)
                        {
                            System.Drawing.Point point = new System.Drawing.Point(cmbName_Hesab_Daryaft_Konande.Left, cmbName_Hesab_Daryaft_Konande.Bottom + 317);
                            System.Drawing.Point p = this.PointToScreen(point);
                            ClassLayer.GlobalVars.Global_Search_Str = TCode_Hesab_Daryaft_Konande.Text;
                            frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1("frmDaryaft_Chek_New", 
                                "tbl_Sandog", "", "Focus_On_Code");
                            frm.Location = p;
                            frm.ShowDialog();
                        }

                        cmbName_Hesab_Daryaft_Konande.Text = ClassLayer.GlobalVars.Global_Name_Hesab_Sarfasl;
                        TCode_Hesab_Daryaft_Konande.Text = ClassLayer.GlobalVars.Global_Code_Hesab_Sarfasl;
                        T_ID_tbl_TarafHesab1.Text = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                }
                // Backspace and Delete are stopped at KeyDown so they cannot remove any text.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                // Blocks paste and cut with Ctrl+V and Ctrl+X. Together with the KeyPress filter,
                // the combo can change only through the search dialog or code.
                if (e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex) { MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }
        /// <summary>
        /// Marks digits, control characters, letters, punctuation, separators, surrogates and
        /// symbols as handled. Only characters outside all these categories reach the combo.
        /// </summary>
        private void cmbName_Hesab_Daryaft_Konande_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((char.IsDigit(e.KeyChar)))
                e.Handled = true;
            else if ((char.IsControl(e.KeyChar)))
                e.Handled = true;
            else if ((char.IsLetter(e.KeyChar)))
                e.Handled = true;
            else if ((char.IsPunctuation(e.KeyChar)))
                e.Handled = true;
            else if ((char.IsSeparator(e.KeyChar)))
                e.Handled = true;
            else if ((char.IsSurrogate(e.KeyChar)))
                e.Handled = true;
            else if ((char.IsSymbol(e.KeyChar)))
                e.Handled = true;
            else
                e.Handled = false;
        }
    }
}
