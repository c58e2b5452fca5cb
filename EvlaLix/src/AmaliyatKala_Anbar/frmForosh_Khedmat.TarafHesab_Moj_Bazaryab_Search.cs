/*
 * Runs two account pickers on this form and works out, shows and posts an amount for the
 * cmbBazaryab selection. Pressing Space in either combo, or opening cmbBazaryab's drop-down, shows
 * a modal search form just below the combo. Values go into that form and come back only through
 * GlobalVars statics, and the combos block direct typing. Mohasebe_Darsad_Forosh_Bazaryab reads
 * tier settings from tbl_Bzy for the chosen id and fills txtPorsant_Bzy for display. The two Sabat
 * methods apply the same tier rules inside the caller's transaction, store the result and post a
 * debit/credit pair through s2_class, with the sides swapped between them. They share dtSearch,
 * dtSearch1 and Mablagh with the rest of the form, so each call overwrites what the previous one
 * left.
 */
using ClassLayer;
using DataLayer;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;
using DorlaRex;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        /******************     Form   event    ********************/

        #region Form   event
        
        /******** cmbTarafHesab_Moj   ********/

        #region cmbTarafHesab_Moj
        private void cmbTarafHesab_Moj_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Space is the only way to change this combo: KeyPress swallows typed characters,
                // and Back, Delete, Ctrl+X and Ctrl+V are suppressed below.
                if (e.KeyCode == Keys.Space)
                {
                    GlobalVars.Global_Search_Str = "";
                    // The dialog and this handler exchange data only through these statics. The
                    // current name and id are written before ShowDialog and read back after it
                    // closes, so a dialog that leaves them untouched restores the old selection.
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbTarafHesab_Moj.Text.Trim();
                    GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Moj.Text.Trim();
                    // The four strings are passed to the lookup form exactly as given; that form
                    // decides what they select and where focus starts.
                    Search_Select.frmSearch_Select_Tafsil1 frm = new Search_Select.frmSearch_Select_Tafsil1("frmForosh_Khedmat", "tbl_TarafHesab(Karmand)", "", "Focus_On_Code");

                    // Left and Bottom are relative to the combo's parent, and PointToScreen
                    // converts from this form's client area. The dialog therefore lands 2 pixels
                    // under the combo's left edge only while the combo sits directly on the form.
                    Point p = new Point(cmbTarafHesab_Moj.Left, cmbTarafHesab_Moj.Bottom + 2);
                    Point loc = this.PointToScreen(p);
                    frm.Location = loc;

                    // ShowDialog blocks until the lookup closes, so the two lines after it always
                    // see the values the dialog left in GlobalVars.
                    frm.ShowDialog();
                    cmbTarafHesab_Moj.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtID_tbl_TarafHesab_Moj.Text = GlobalVars.Global_ID_tbl;

                    // An empty or "0" id means nothing was picked, so both amount fields fall back
                    // to "0".
                    if (GlobalVars.Global_ID_tbl != "" && GlobalVars.Global_ID_tbl != "0")
                    {
                        // Takes Pors_Mbg from the newest tbl_FF_KHed row (highest ID_tbl_FF_KHed)
                        // for this id. For example, id text "42" gives where
                        // ID_tbl_TarafHesab_Moj=42. A non-numeric id makes long.Parse throw, and
                        // the catch below reports it.
                        dtSearch = s1_class.select("select top(1)Pors_Mbg from tbl_FF_KHed where ID_tbl_TarafHesab_Moj=" + long.Parse(GlobalVars.Global_ID_tbl).ToString() + " order by ID_tbl_FF_KHed desc");
                        if (dtSearch.Rows.Count > 0)
                        {
                            txtPors_Mbg.Text = dtSearch.Rows[0]["Pors_Mbg"].ToString();
                            // Calls the Leave handler directly with null sender and args, so that
                            // handler must not rely on either. This lets it react to the loaded
                            // Pors_Mbg as if the user had left the field.
                            txtPors_Mbg_Leave(null, null);
                        }
                        else
                        {
                            // The id has no earlier tbl_FF_KHed row, so both fields are reset
                            // rather than keeping values from a previous selection.
                            txtPors_Mbg.Text = "0";
                            txtPors_Drsd.Text = "0";
                        }
                    }
                    else
                    {
                        txtPors_Mbg.Text = "0";
                        txtPors_Drsd.Text = "0";
                    }
                }

                // Return moves data entry on to cmbBazaryab.
                if (e.KeyCode == Keys.Return) cmbBazaryab.Focus();

                // Suppressing these keys keeps the combo text in step with
                // txtID_tbl_TarafHesab_Moj, which only the lookup dialog sets.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;

                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                    e.SuppressKeyPress = true;
            }
            catch (Exception exp)
            {
                // Any exception in the handler, such as a failed query or parse, ends the key
                // handling here and shows only its message.
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Every branch but the last sets Handled, so almost no typed character reaches the combo.
        /// Only characters outside these categories get through, such as combining marks or number
        /// characters that are not decimal digits.
        /// </summary>
        private void cmbTarafHesab_Moj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;           // digits
            else if (char.IsControl(e.KeyChar)) e.Handled = true;   // control characters
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;   // letters
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;   // punctuation
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;   // separators
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;   // surrogates
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;   // symbols
            else e.Handled = false;   // other
        }

        #endregion

        /******** cmbBazaryab   ********/

        #region cmbBazaryab        
        private void cmbBazaryab_DropDown(object sender, EventArgs e)
        {
            // Opening the drop-down runs the same lookup as Space in cmbBazaryab_KeyDown, but it
            // does not clear Global_Search_Str first.
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
            GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();
            Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");

            // Subtracting frm.Width right-aligns the dialog with the combo. With Right = 500 and a
            // dialog 400 wide, the dialog's left edge is at x = 100 in client coordinates.
            Point p = new Point(cmbBazaryab.Right - frm.Width, cmbBazaryab.Bottom + 2);
            Point loc = this.PointToScreen(p);
            frm.Location = loc;

            frm.ShowDialog();
            cmbBazaryab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtID_tbl_TarafHesab_Bzy.Text = GlobalVars.Global_ID_tbl;

            // Re-runs the grid's end-edit handler with null arguments after each pick, so that
            // handler has to accept a null sender and null args.
            DG_F_CellEndEdit(null, null);
        }
        private void cmbBazaryab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // The search string is cleared here before the lookup opens, unlike in the
                    // drop-down path.
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
                    GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();
                    Search_Select.frmSearch_Select_TarafHesab frm = new Search_Select.frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");

                    Point p = new Point(cmbBazaryab.Right - frm.Width, cmbBazaryab.Bottom + 2);
                    Point loc = this.PointToScreen(p);
                    frm.Location = loc;

                    frm.ShowDialog();
                    cmbBazaryab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtID_tbl_TarafHesab_Bzy.Text = GlobalVars.Global_ID_tbl;

                    // This matches the drop-down path: after a Space pick, the grid's end-edit
                    // logic runs again.
                    DG_F_CellEndEdit(null, null);
                }

                // Return moves focus into the first row at column index 1.
                if (e.KeyCode == Keys.Return)
                {
                    if (DG_F.Rows.Count > 0)
                    {
                        DG_F.Focus();
                        DG_F.CurrentCell = DG_F[1, 0];
                    }
                    else
                    {
                        // An empty grid gets a row first, because DG_F[1, 0] would otherwise index
                        // a row that does not exist and throw.
                        DG_Add_Rows();
                        DG_F.Focus();
                        DG_F.CurrentCell = DG_F[1, 0];
                    }
                }

                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;

                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                    e.SuppressKeyPress = true;
            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Same character filter as cmbTarafHesab_Moj_KeyPress; the text only changes through the
        /// lookup.
        /// </summary>
        private void cmbBazaryab_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar)) e.Handled = true;           // digits
            else if (char.IsControl(e.KeyChar)) e.Handled = true;   // control characters
            else if (char.IsLetter(e.KeyChar)) e.Handled = true;   // letters
            else if (char.IsPunctuation(e.KeyChar)) e.Handled = true;   // punctuation
            else if (char.IsSeparator(e.KeyChar)) e.Handled = true;   // separators
            else if (char.IsSurrogate(e.KeyChar)) e.Handled = true;   // surrogates
            else if (char.IsSymbol(e.KeyChar)) e.Handled = true;   // symbols
            else e.Handled = false;   // other
        }

        /// <summary>
        /// Display-only calculation: it writes no data and posts nothing. It sets
        /// Forosh_Khedmat_class._Pdsh_Bzy and the shared Mablagh and dtSearch fields as a side
        /// effect.
        /// </summary>
        private void Mohasebe_Darsad_Forosh_Bazaryab()
        {
            try
            {
                // The field is zeroed first, so every early return below leaves "0" showing rather
                // than a stale amount.
                txtPorsant_Bzy.Text = "0";

                // The extra long.Parse check also rejects id texts like "00", which are neither ""
                // nor "0" but parse to zero.
                if (!(txtID_tbl_TarafHesab_Bzy.Text.Trim() == "" || txtID_tbl_TarafHesab_Bzy.Text.Trim() == "0") && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                {
                    bool sabt = false;
                    double DarsadBazaryab = 0, Porsant = 0;
                    // Thousands separators are removed before parsing: "1,250,000" becomes
                    // 1250000. Text that still is not a number throws, and the catch shows "0".
                    Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                    // A zero or negative total never earns an amount.
                    if (Mablagh <= 0)
                    {
                        txtPorsant_Bzy.Text = "0";
                        return;
                    }
                    // The id held in txtID_tbl_TarafHesab_Bzy is matched against ID_tbl_Bzy, and
                    // tbl_TarafHesab is joined for Code_TarafHesab. If no row comes back, Rows[0]
                    // throws and the catch shows "0".
                    dtSearch = Tarafhesab_class.select(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());

                    // Convert.ToBoolean needs "True" or "False" here. A NULL column becomes "" and
                    // throws FormatException, which ends in the catch.
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()))
                        return;
                    // When Type_Mohasebe_Porsant_Bzy is 1, the tier calculation is skipped and the
                    // field stays "0".
                    if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                        return;

                    // Tier 2 is tested before tier 1. Each range excludes its lower bound and
                    // includes its upper bound, (A, T]. With A1=0, T1=1,000,000, D_F1=2,
                    // A2=1,000,000, T2=5,000,000 and D_F2=3: 800,000 gives 16,000, and 2,000,000
                    // gives 60,000.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                        {
                            DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                            // Math.Round uses banker's rounding by default, so 1,250 at 1 percent
                            // is 12.5 and becomes 12, not 13.
                            Porsant += Math.Round(DarsadBazaryab);
                            sabt = true;
                        }
                        else
                        {
                            // Tier 1 is only consulted when tier 2 is enabled but the total falls
                            // outside (A2, T2].
                            if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                            {
                                if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                                {
                                    DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                                    Porsant += Math.Round(DarsadBazaryab);
                                    sabt = true;
                                }
                            }
                        }
                    }
                    else
                    {

                        // With tier 2 disabled, only the tier 1 range can apply.
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                                Porsant += Math.Round(DarsadBazaryab);
                                sabt = true;
                            }
                        }
                    }

                    // A total above T2 still earns the tier 2 rate when tier 2 is enabled. In the
                    // example, 6,000,000 gives 180,000. A total that matches no tier and is not
                    // above T2 leaves Porsant at 0.
                    if (!sabt)
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                        {
                            DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                            Porsant += Math.Round(DarsadBazaryab);
                            sabt = true;
                        }
                    }

                    // Reset first so a fixed amount left by an earlier call is not added again.
                    // The fixed amount depends only on chk_PAD and on the total exceeding T2, not
                    // on chk_SGF2.
                    Forosh_Khedmat_class._Pdsh_Bzy = 0;
                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                        {
                            Forosh_Khedmat_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                        }
                    }
                    // The shown value is the rounded percentage plus the fixed amount. At
                    // 6,000,000 with Mblgh_PAD_Bzy 50,000, that is 180,000 + 50,000 = 230,000.
                    Porsant += Forosh_Khedmat_class._Pdsh_Bzy;
                    // Written with the current culture and without thousands separators.
                    txtPorsant_Bzy.Text = Porsant.ToString();
                }
            }
            catch (Exception exp)
            {
                // On any failure the field is forced back to "0" before the message is shown.
                txtPorsant_Bzy.Text = "0";
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Posting version of the calculation, for a record whose id is in ID_tbl_FF_KHed1. It
        /// returns true when there is nothing to post or posting succeeded, and false after showing
        /// the error. Unlike the display version, it has no empty-id or non-positive-total guard.
        /// An empty id fails in long.Parse, and a total that matches no tier still runs the update
        /// with zero.
        /// </summary>
        private bool Sabat_Darsad_Forosh_Bazaryab()
        {
            try
            {
                bool sabt = false;
                double DarsadBazaryab = 0, Porsant = 0;

                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                // select_Taransaction runs the query in the transaction the caller has opened, so
                // the read sees the caller's uncommitted work and shares its commit or rollback.
                dtSearch = s1_class.select_Taransaction(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());
                // A disabled row counts as success, so the caller's save continues without posting
                // an amount.
                if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()))
                    return true;

                if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                    return true;

                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                        Porsant += Math.Round(DarsadBazaryab);
                        sabt = true;
                    }
                    else
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                                Porsant += Math.Round(DarsadBazaryab);
                                sabt = true;
                            }
                        }
                    }
                }
                else
                {

                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                        {
                            DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                            Porsant += Math.Round(DarsadBazaryab);
                            sabt = true;
                        }
                    }
                }

                // Same tier rules as Mohasebe_Darsad_Forosh_Bazaryab; a change to one copy has to
                // be made in all three.
                if (!sabt)
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                    {
                        DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                        Porsant += Math.Round(DarsadBazaryab);
                        sabt = true;
                    }
                }

                Forosh_Khedmat_class._Pdsh_Bzy = 0;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Forosh_Khedmat_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                    }
                }

                // _Prsnt_Bzy stores only the rounded percentage; the fixed amount in _Pdsh_Bzy is
                // saved separately and added afterwards.
                Forosh_Khedmat_class._Prsnt_Bzy = Porsant;
                Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                // A false result becomes an exception, so the message box shows the exception's
                // default text and the method returns false.
                if (!Forosh_Khedmat_class.Update_Porsant_Padash_Bazaryab())
                    throw new Exception();


                // The posted total includes the fixed amount. Nothing is posted when it comes to 0
                // or less.
                Porsant += Forosh_Khedmat_class._Pdsh_Bzy;
                if (Porsant > 0)
                {
                    //*** detail debitor ***//
                    //*** commission expense account from settings ***//
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString();
                    // The higher-level codes are prefixes of the Moen code: "610105" would give
                    // "6101" and "61". A code shorter than 4 characters throws
                    // ArgumentOutOfRangeException and the method returns false.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text + " -ثبت هزینه پورسانت بازاریاب " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The second line credits the same Porsant, so the pair balances.
                    s2_class._Bedehkar_S2 = Porsant;
                    s2_class._Bestankar_S2 = 0;
                    // Both lines attach to Variable_ID_tbl_S1, which must already hold the header
                    // id when this runs.
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                    // The first line does not set _ID_tbl_Self_Hesab_S2, so it carries whatever
                    // value s2_class already holds in that property.
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();

                    // Fetches the display name for account code 210209. Rows[0] throws if that
                    // account is missing, which rolls the method into the false path.
                    dtSearch1 = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    //*** detail creditor ***//
                    //*** bazaryab ***//
                    s2_class._Name_Hst_S2 = cmbBazaryab.Text.Trim();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    // Same prefix pattern as above, hard-coded: 210209, then 2102, then 21.
                    s2_class._Code_HsMt_S2 = "210209";
                    s2_class._Code_HsKt_S2 = "2102";
                    s2_class._Code_HsGt_S2 = "21";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                    // long.Parse accepts surrounding whitespace by default, so the untrimmed text
                    // still parses.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab_Bzy.Text);
                    s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text + " -ثبت هزینه پورسانت بازاریاب " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = Porsant;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                }
                return true;

            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Mirror of Sabat_Darsad_Forosh_Bazaryab for records saved under tbl_FFB_KHed. It uses the
        /// same tier calculation and the same success and failure contract, stores through
        /// BargashtAz_Forosh_Khedmat_class and posts the two lines with debit and credit swapped.
        /// </summary>
        private bool Sabat_Darsad_Forosh_Bazaryab1()
        {
            try
            {
                bool sabt = false;
                double DarsadBazaryab = 0, Porsant = 0;

                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                dtSearch = s1_class.select_Taransaction(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());
                // A disabled row counts as success, as in Sabat_Darsad_Forosh_Bazaryab.
                if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()))
                    return true;

                if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                    return true;

                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                        Porsant += Math.Round(DarsadBazaryab);
                        sabt = true;
                    }
                    else
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                                Porsant += Math.Round(DarsadBazaryab);
                                sabt = true;
                            }
                        }
                    }
                }
                else
                {

                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString()) && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                        {
                            DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString())) / 100;
                            Porsant += Math.Round(DarsadBazaryab);
                            sabt = true;
                        }
                    }
                }

                if (!sabt)
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                    {
                        DarsadBazaryab = (Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString())) / 100;
                        Porsant += Math.Round(DarsadBazaryab);
                        sabt = true;
                    }
                }

                // Reset before the chk_PAD check so a fixed amount left by an earlier call is not
                // reused.
                BargashtAz_Forosh_Khedmat_class._Pdsh_Bzy = 0;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        BargashtAz_Forosh_Khedmat_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                    }
                }

                BargashtAz_Forosh_Khedmat_class._Prsnt_Bzy = Porsant;
                // The record id is taken from ID_tbl_FF_KHed1, the same form field
                // Sabat_Darsad_Forosh_Bazaryab uses.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_FF_KHed1;
                if (!BargashtAz_Forosh_Khedmat_class.Update_Porsant_Padash_Bazaryab())
                    throw new Exception();

                Porsant += BargashtAz_Forosh_Khedmat_class._Pdsh_Bzy;
                if (Porsant > 0)
                {
                    // The 210209 lookup comes first here, because in this method that account
                    // takes the debit line.
                    dtSearch1 = s1_class.select_Taransaction(@"select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    //*** detail debitor ***//
                    //*** bazaryab ***//
                    s2_class._Name_Hst_S2 = cmbBazaryab.Text.Trim();
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = "210209";
                    s2_class._Code_HsKt_S2 = "2102";
                    s2_class._Code_HsGt_S2 = "21";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                    // Set on the first line. The settings line below does not reassign it, so both
                    // lines carry this id.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab_Bzy.Text);
                    s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خدمت به شماره" + cmbNumber_Factor.Text + " -کسر پورسانت بازاریاب " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // Debit on the 210209 side and credit on the settings account: the reverse of
                    // Sabat_Darsad_Forosh_Bazaryab, for the same amount.
                    s2_class._Bedehkar_S2 = Porsant;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();

                    //*** detail creditor ***//
                    //*** commission expense account from settings ***//
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString();
                    // Same prefix derivation as in Sabat_Darsad_Forosh_Bazaryab, with the same
                    // 4-character minimum.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Desc_S2 = " بابت فاکتور برگشت از فروش خدمت به شماره" + cmbNumber_Factor.Text + " -ثبت کسر پورسانت بازاریاب " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = Porsant;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور برگشت ازفروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FFB_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                }
                return true;

            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Opens the editor modally, then rebuilds the list so items added there appear at
            // once.
            Etelaate_Paye.frmKhedmat frm = new Etelaate_Paye.frmKhedmat();
            frm.ShowDialog();
            Show_Khedmat_List(txtSearch.Text.Trim());
            // DGSearch is bound to dtSearch after Show_Khedmat_List runs, so the grid shows
            // whatever that method left in dtSearch. That is the same field the lookups above
            // overwrite.
            DGSearch.DataSource = dtSearch;
        }
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any character that is neither a digit nor a letter clears the whole box. For "ab
                // c", the space at i = 2 sets Text to "". That raises TextChanged again, which
                // lists with "". The outer loop then stops because i < 0 fails, and the outer call
                // lists with "" once more.
                for (int i = 0; i < txtSearch.Text.Length; i++)
                {
                    if (!char.IsDigit(txtSearch.Text[i]) && !char.IsLetter(txtSearch.Text[i]))
                    {
                        txtSearch.Text = "";
                    }
                }

                // The list is rebuilt on every text change, including the nested call caused by
                // clearing the box.
                Show_Khedmat_List(txtSearch.Text.Trim());

                DGSearch.DataSource = dtSearch;
            }
            catch (Exception exp)
            {
                // Errors from filtering or binding are shown, and the grid keeps its previous data
                // source.
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف",
                   MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                   MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        #endregion
    }
}
