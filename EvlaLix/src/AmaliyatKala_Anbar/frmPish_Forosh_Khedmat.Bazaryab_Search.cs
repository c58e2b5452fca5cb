/*
 * Lets the user pick a party for cmbBazaryab through a modal search dialog, then computes an
 * amount for that party from tiered percentages and a fixed bonus stored in tbl_Bzy, applied to
 * the total in txtMablagh_Koll. The dialog and this form pass the current name and ID through
 * GlobalVars fields: they are set before ShowDialog and read back after it.
 * Mohasebe_Darsad_Forosh_Bazaryab only shows the result in txtPorsant_Bzy. The two Sabat variants
 * also store the result through Pish_Forosh_Khedmat_class or Forosh_Khedmat_class, and the
 * three-argument variant posts two s2_class rows. These methods overwrite the form fields Mablagh
 * and dtSearch, and the service search handlers at the end share dtSearch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using ClassLayer;
using System.Data.SqlClient;
using DataLayer;
using DorlaRex;
using EvlaLix.Search_Select;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Forosh_Khedmat : Form
    {
        #region BtnAndControlsClick
        /// <summary>
        /// Seeds GlobalVars with the current name and ID so the dialog can start from them, opens
        /// the dialog, then copies the globals back; if the dialog leaves them unchanged, the combo
        /// and the ID box keep their values.
        /// </summary>
        private void cmbBazaryab_DropDown(object sender, EventArgs e)
        {
            GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
            GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();
            frmSearch_Select_TarafHesab frm = new frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");
            // Aligns the dialog's right edge with the combo's right edge, 2 pixels below it; for
            // example, a combo ending at x=400 and a 300-wide dialog give x=100, and PointToScreen
            // turns these form coordinates into the screen coordinates that Location expects.
            Point point = new Point(cmbBazaryab.Right - frm.Width, cmbBazaryab.Bottom + 2);
            Point point1 = PointToScreen(point);
            frm.Location = point1;
            frm.ShowDialog();
            cmbBazaryab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
            txtID_tbl_TarafHesab_Bzy.Text = GlobalVars.Global_ID_tbl;
            // Calls the grid's end-edit handler directly, with null sender and arguments, once a
            // selection has been made.
            DG_F_CellEndEdit(null, null);
        }
        /// <summary>
        /// Space opens the same search dialog as the drop-down, Return moves into the grid, and
        /// editing keys are swallowed so the text changes only through the dialog.
        /// </summary>
        private void cmbBazaryab_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Space)
                {
                    // Unlike the drop-down path, this path also clears Global_Search_Str before
                    // the dialog opens.
                    GlobalVars.Global_Search_Str = "";
                    GlobalVars.Global_Name_Hesab_Sarfasl = cmbBazaryab.Text.Trim();
                    GlobalVars.Global_ID_tbl = txtID_tbl_TarafHesab_Bzy.Text.Trim();
                    frmSearch_Select_TarafHesab frm = new frmSearch_Select_TarafHesab("frmFactor_Forosh(Bazaryab)");
                    Point point = new Point(cmbBazaryab.Right - frm.Width, cmbBazaryab.Bottom + 2);
                    Point point1 = PointToScreen(point);
                    frm.Location = point1;
                    frm.ShowDialog();
                    cmbBazaryab.Text = GlobalVars.Global_Name_Hesab_Sarfasl;
                    txtID_tbl_TarafHesab_Bzy.Text = GlobalVars.Global_ID_tbl;
                    DG_F_CellEndEdit(null, null);
                }
                if (e.KeyCode == Keys.Return)
                {
                    // Focus goes to column 1 of row 0; when the grid is empty, DG_Add_Rows runs
                    // first so that cell exists, otherwise DG_F[1, 0] would throw into the catch
                    // below.
                    if (DG_F.Rows.Count > 0)
                    {
                        DG_F.Focus();
                        DG_F.CurrentCell = DG_F[1, 0];
                    }
                    else
                    {
                        DG_Add_Rows();
                        DG_F.Focus();
                        DG_F.CurrentCell = DG_F[1, 0];
                    }
                }
                // Backspace, Delete, Ctrl+X and Ctrl+V are suppressed, so the name cannot be
                // erased, cut or pasted by hand.
                if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
                    e.SuppressKeyPress = true;
                if (e.Control && (e.KeyCode == Keys.X || e.KeyCode == Keys.V))
                    e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Marks digits, control characters, letters, punctuation, separators, surrogates and
        /// symbols as handled so they do not reach the box; only characters in none of these groups
        /// pass through.
        /// </summary>
        private void cmbBazaryab_KeyPress(object sender, KeyPressEventArgs e)
        {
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
        #endregion

        /// <summary>
        /// Previews the amount without saving it. The box is set to 0 first, so every early return
        /// leaves 0: no party ID, a total that is not positive, State_Pors false, or
        /// Type_Mohasebe_Porsant_Bzy equal to 1. Otherwise it writes the rounded percentage plus
        /// any bonus.
        /// </summary>
        private void Mohasebe_Darsad_Forosh_Bazaryab()
        {
            try
            {
                txtPorsant_Bzy.Text = "0";
                // The || chain short-circuits, so long.Parse only sees non-empty text; "0000"
                // passes the first two tests but parses to 0 and returns, and non-numeric text
                // throws into the catch, which leaves 0.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() == "" || txtID_tbl_TarafHesab_Bzy.Text.Trim() == "0" || long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) == 0)
                    return;
                bool Found = false;
                double Mzd = 0;
                double Pdsh_Prsnt_HM_Bzy = 0;
                // Commas are stripped before parsing, so "1,250,000" becomes 1250000; the result
                // goes into the form field Mablagh, which the Sabat methods also overwrite.
                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                if (Mablagh <= 0)
                {
                    txtPorsant_Bzy.Text = "0";
                    return;
                }
                // Reads both tiers, the bonus settings and the party code for the row whose
                // ID_tbl_Bzy equals the ID box; with no matching row, Rows[0] throws and the catch
                // resets the box to 0.
                dtSearch = Tarafhesab_class.select(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()))
                    return;
                if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                    return;
                // Tier 2 is tried first, and tier 1 only if tier 2 is off or misses; each range
                // excludes its lower bound and includes its upper one. Example: A2=1000, T2=5000
                // and D_F2=2 with a total of 3000 give 3000*2/100=60.
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString())
                        && Mablagh <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                        // Math.Round defaults to rounding half to even, so 62.5 becomes 62 and
                        // 63.5 becomes 64.
                        Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                        Found = true;
                    }
                    else
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                        && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                                Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                                Found = true;
                            }
                        }
                    }
                }
                else
                {
                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                    && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                        {
                            Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                            Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                            Found = true;
                        }
                    }
                }


                // A total above T2 that fell in no range still gets the tier 2 rate when tier 2 is
                // on; with the numbers above, a total of 6000 yields 120.
                if (!Found && Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                    Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                    Found = true;
                }


                // The bonus is stored on Pish_Forosh_Khedmat_class even in this preview, and it is
                // reset to 0 first so a value from an earlier call is not carried over. It applies
                // only when chk_PAD is set and the total exceeds T2, whether or not tier 2 is on,
                // and it is added unrounded.
                Pish_Forosh_Khedmat_class._Pdsh_Bzy = 0;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Pish_Forosh_Khedmat_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                    }
                }
                Pdsh_Prsnt_HM_Bzy += Pish_Forosh_Khedmat_class._Pdsh_Bzy;


                // ToString adds no thousands separators, unlike the total, whose commas are
                // stripped above.
                txtPorsant_Bzy.Text = Pdsh_Prsnt_HM_Bzy.ToString();
            }
            catch (Exception ex)
            {
                txtPorsant_Bzy.Text = "0";
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Does the same calculation as the preview, but queries through
        /// s1_class.select_Taransaction and stores the result. The percentage part alone goes to
        /// _Prsnt_Bzy and the bonus to _Pdsh_Bzy, keyed by ID_tbl_PFF_KHed1. Returns true without
        /// storing when State_Pors is false or the type is 1. Returns false after showing the
        /// message when any step throws, including an empty or non-numeric ID, because this variant
        /// parses the ID without the preview's tests.
        /// </summary>
        private bool Sabat_Darsad_Forosh_Bazaryab1()
        {
            try
            {
                bool Found = false;
                double Mzd = 0;
                double Pdsh_Prsnt_HM_Bzy = 0;
                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                dtSearch = s1_class.select_Taransaction(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()))
                    return true;
                if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                    return true;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString())
                        && Mablagh <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                        Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                        Found = true;
                    }
                    else
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                        && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                                Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                                Found = true;
                            }
                        }
                    }
                }
                else
                {
                    if(Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                    && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                        {
                            Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                            Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                            Found = true;
                        }
                    }  
                }
                


                if (!Found && Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                    Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                    Found = true;
                }


                Pish_Forosh_Khedmat_class._Pdsh_Bzy = 0;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Pish_Forosh_Khedmat_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                    }
                }

                // _Prsnt_Bzy receives the sum before the bonus is added, so the stored percentage
                // and bonus stay separate while the box shows their sum.
                Pish_Forosh_Khedmat_class._Prsnt_Bzy = Pdsh_Prsnt_HM_Bzy;
                Pish_Forosh_Khedmat_class._ID_tbl_PFF_KHed = ID_tbl_PFF_KHed1;
                // A failed update throws an Exception with no custom message, so the catch shows
                // the default text and returns false.
                if (!Pish_Forosh_Khedmat_class.Update_Porsant_Padash_Bazaryab())
                    throw new Exception();
                Pdsh_Prsnt_HM_Bzy += Pish_Forosh_Khedmat_class._Pdsh_Bzy;
                txtPorsant_Bzy.Text = Pdsh_Prsnt_HM_Bzy.ToString();
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Service-invoice variant: computes the same amount and stores it via Forosh_Khedmat_class
        /// under ID_tbl_FF_KHed1. When the result is positive, it inserts a debit row and a
        /// matching credit row through s2_class, both tied to Variable_ID_tbl_S1 and tagged with
        /// tbl_FF_KHed and ID_tbl_FF_KHed1. N_F appears only in the row descriptions. Returns true
        /// on success or when nothing applies, and false after showing the message on any failure.
        /// </summary>
        private bool Sabat_Darsad_Forosh_Bazaryab(string N_F, long ID_tbl_FF_KHed1, long Variable_ID_tbl_S1)
        {
            try
            {
                bool Found = false;
                double Mzd = 0;
                double Pdsh_Prsnt_HM_Bzy = 0;
                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                dtSearch = s1_class.select_Taransaction(@"select chk_SGF1,A1_MB_S_Bzy,T1_MB_S_Bzy,D_F1_Bzy, 
                                                            chk_SGF2,A2_MB_S_Bzy,T2_MB_S_Bzy,D_F2_Bzy, 
                                                            chk_PAD,Mblgh_PAD_Bzy,State_Pors,Type_Mohasebe_Porsant_Bzy,
                                                            Code_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                                            from tbl_Bzy 
                                                            inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                                            where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()));
                if (!Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()))
                    return true;
                if (int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 1)
                    return true;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["A2_MB_S_Bzy"].ToString())
                        && Mablagh <= double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                        Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                        Found = true;
                    }
                    else
                    {
                        if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                        {
                            if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                        && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                            {
                                Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                                Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                                Found = true;
                            }
                        }
                    }
                }
                else
                {
                    if (Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF1"].ToString()))
                    {
                        if (Mablagh > double.Parse(dtSearch.Rows[0]["A1_MB_S_Bzy"].ToString())
                    && Mablagh <= double.Parse(dtSearch.Rows[0]["T1_MB_S_Bzy"].ToString()))
                        {
                            Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F1_Bzy"].ToString()) / 100;
                            Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                            Found = true;
                        }
                    }
                }



                if (!Found && Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()) && Convert.ToBoolean(dtSearch.Rows[0]["chk_SGF2"].ToString()))
                {
                    Mzd = Mablagh * double.Parse(dtSearch.Rows[0]["D_F2_Bzy"].ToString()) / 100;
                    Pdsh_Prsnt_HM_Bzy += Math.Round(Mzd);
                    Found = true;
                }


                Forosh_Khedmat_class._Pdsh_Bzy = 0;
                if (Convert.ToBoolean(dtSearch.Rows[0]["chk_PAD"].ToString()))
                {
                    if (Mablagh > double.Parse(dtSearch.Rows[0]["T2_MB_S_Bzy"].ToString()))
                    {
                        Forosh_Khedmat_class._Pdsh_Bzy = double.Parse(dtSearch.Rows[0]["Mblgh_PAD_Bzy"].ToString());
                    }
                }

                Forosh_Khedmat_class._Prsnt_Bzy = Pdsh_Prsnt_HM_Bzy;
                Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                if (!Forosh_Khedmat_class.Update_Porsant_Padash_Bazaryab())
                    throw new Exception();
                // From here the sum includes the bonus, so the posted rows carry percentage plus
                // bonus; for example, 120 plus a bonus of 50 posts 170.
                Pdsh_Prsnt_HM_Bzy += Forosh_Khedmat_class._Pdsh_Bzy;

                // Nothing is posted when the sum is 0, for example when the total fell in no range
                // and no bonus applied.
                if (Pdsh_Prsnt_HM_Bzy > 0)
                {
                    // The debit side uses the account set in dtSetting_Hesab, which must already
                    // hold at least one row before this runs.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString();
                    // Code_HsKt_S2 and Code_HsGt_S2 are the first 4 and 2 characters of the Moen
                    // code; a code shorter than 4 characters makes Substring throw and the method
                    // return false.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsBzy_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString());
                    s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + N_F.ToString() + " -ثبت هزینه پورسانت بازاریاب  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = Pdsh_Prsnt_HM_Bzy;
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                    // The same s2_class object is reused for the credit row, so every field set
                    // for the debit row is set again below before the second insert.
                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();


                    // The credit side takes its name from the tbl_Sarfasl row with code 210209,
                    // and its prefixes 2102 and 21 are written as literals, matching the Substring
                    // split above.
                    dtSearch1 = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                    s2_class._Name_Hst_S2 = cmbBazaryab.Text.Trim();
                    // Code_TarafHesab still comes from the party query in dtSearch, because this
                    // second lookup went into dtSearch1.
                    s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    s2_class._Name_HsMt_S2 = dtSearch1.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                    s2_class._Code_HsMt_S2 = "210209";
                    s2_class._Code_HsKt_S2 = "2102";
                    s2_class._Code_HsGt_S2 = "21";
                    s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Bzy";
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab_Bzy.Text);
                    s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + N_F.ToString() + " -ثبت هزینه پورسانت بازاریاب  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // The credit equals the debit above, so the two rows balance.
                    s2_class._Bestankar_S2 = Pdsh_Prsnt_HM_Bzy;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;

                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();

                }
                return true;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #region BtnAndControlsClick
        /// <summary>
        /// Opens the service form modally, then reloads the list with the current search text and
        /// rebinds dtSearch so newly added services appear.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            new Etelaate_Paye.frmKhedmat().ShowDialog();

            Show_Khedmat_List(txtSearch.Text.Trim());
            DGSearch.DataSource = dtSearch;
        }
        /// <summary>
        /// Keeps the search text to letters, digits and spaces; any other character clears the
        /// whole box, so "ab-c" becomes empty. Setting Text here raises TextChanged again with
        /// empty text, and the loop then ends because the length is 0.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < txtSearch.Text.Length; i++)
                {
                    if (!char.IsDigit(txtSearch.Text[i]) && !char.IsLetter(txtSearch.Text[i]))
                    {
                        if (txtSearch.Text[i].ToString() != " ")
                        {
                            txtSearch.Text = "";
                        }
                    }
                }
                // dtSearch is bound after Show_Khedmat_List runs, so the grid shows whatever that
                // field holds at that point, and the percentage methods also reuse that field.
                Show_Khedmat_List(txtSearch.Text.Trim());
                DGSearch.DataSource = dtSearch;
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Ignores header clicks, where RowIndex is negative, and an empty grid; the ID is read
        /// from the current row's ID_tbl_Khedmat_DGSearch cell, and a value that does not parse as
        /// long lands in the catch.
        /// </summary>
        private void DGSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DGSearch.Rows.Count <= 0 || e.RowIndex < 0)
                return;
            try
            {
                if (!(DGSearch.Rows.Count > 0))
                    return;
                Show_Seleted_Rows_Information(long.Parse(DGSearch["ID_tbl_Khedmat_DGSearch", DGSearch.CurrentRow.Index].Value.ToString().Trim()));
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion
    }
}
