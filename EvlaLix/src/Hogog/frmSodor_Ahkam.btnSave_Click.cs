/*
 * Saves a personnel order from the form's controls to the database, either inserting a new record
 * with its two sets of detail amounts or updating an existing one. The selection grid decides the
 * route: two or more checked rows go to Save_Sodor_Hokm_Bishtar, none shows an error, and exactly
 * one row goes to the single save below. The form field ID_tbl_Sdr_Hkm1 chooses between insert (0)
 * and update (non-zero). Both routes end by committing DataAccessLayer.objTrans and calling
 * Load_Info_Hokm. Any exception rolls back that transaction if it is still set, and the connection
 * is always closed in finally.
 */
using System;
using System.Windows.Forms;
using System.Data;
using FarsiMessageBox;
using EvlaLix;
using DataLayer;
using CrystalDecisions.CrystalReports.Engine;

namespace EvlaLix.Hogog
{
    public partial class frmSodor_Ahkam : Form
    {
        /// <summary>
        /// Any parse failure, missing grid value or false return from a *_Taransaction call ends up
        /// in the catch block. There the exception text is shown and any open transaction is rolled
        /// back, so a failed click leaves no partial order behind.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Check_Valid_Values shows its own messages, so a failed check simply returns
                // without touching the database.
                if (!Check_Valid_Values())
                    return;

                // The cursor is reset on the success paths and in the catch block.
                this.Cursor = Cursors.WaitCursor;

                // The string "0" and the count 0 are the starting values when no grid row is
                // checked. In that case the count sends control to the error message before this
                // ID is parsed.
                string ID_tbl_TarafHesab = "0";
                long ID_TarafHesab_Select = 0;
                // Counts the checked rows in dgTarafHesab and keeps the ID of the last checked row
                // it saw. It stops as soon as a second row is found, because only "one" versus
                // "more than one" matters. Example: if rows 0 and 3 are checked, the count is 1
                // after row 0 and 2 at row 3, where the loop breaks.
                for (int i = 0; i < dgTarafHesab.Rows.Count; i++)
                {
                    // A row counts as checked only if its cell is non-null, its text is not blank
                    // after trimming, and that text converts to true. Text that Convert.ToBoolean
                    // cannot read throws a FormatException, which the catch block reports.
                    if ((dgTarafHesab["Select_TarafHesab", i].Value != null) && (dgTarafHesab["Select_TarafHesab", i].Value.ToString().Trim() != string.Empty) && (Convert.ToBoolean(dgTarafHesab["Select_TarafHesab", i].Value.ToString())))
                    {
                        ID_tbl_TarafHesab = dgTarafHesab["ID_tbl_TarafHesab", i].Value.ToString();
                        // The ID of each checked row overwrites the previous one, so with exactly
                        // one checked row it holds that row's ID.
                        ID_TarafHesab_Select += 1L;
                        if (ID_TarafHesab_Select > 1L)
                            break;
                    }
                }
                // Two or more checked rows are saved by Save_Sodor_Hokm_Bishtar instead of this
                // method. The finally block still closes the connection after the early return.
                if (ID_TarafHesab_Select >= 2L)
                {
                    // Save_Sodor_Hokm_Bishtar is given no arguments, so it reads the checked rows
                    // from the form itself.
                    Save_Sodor_Hokm_Bishtar();
                    this.Cursor = Cursors.Default;
                    return;
                }
                else if (ID_TarafHesab_Select <= 0L)
                {
                    // Reached when no row is checked: an exclamation box is shown and nothing is
                    // written.
                    MsgBox.ShowMessage(0, ".طرفحسابی جهت ثبت حکم پرسنلی انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // ID_tbl_Sdr_Hkm1 equal to 0 means this order has no database row yet, so it is
                // inserted. Any other value is the key of a saved row, which is updated.
                if (ID_tbl_Sdr_Hkm1 == 0L)
                {
                    // v stays 1 while the number in cmbN_Sdr_Hkm is already used in tbl_Sdr_Hkm.
                    // The loop exits only when an unused number is found.
                    int v = 1;
                    while(v == 1)
                    {
                        // long.Parse both checks the combo text is numeric (non-numeric text
                        // throws) and normalises it before it is put into the query text.
                        dtSearch = s1_class.select("select N_Sdr_Hkm from tbl_Sdr_Hkm where N_Sdr_Hkm=" + long.Parse(cmbN_Sdr_Hkm.Text).ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            v = 1;
                            // The maximum is used only as a test of whether the table has any
                            // numbers. The next number tried is the current text plus 1, not the
                            // maximum plus 1. Example: if 5 and 6 exist and the text is 5, the
                            // loop tries 6, then 7, and stops at 7.
                            dtSearch = s1_class.select("select max(N_Sdr_Hkm) as Last_Cod from tbl_Sdr_Hkm");
                            // When MAX returns no value the text becomes "1", and the loop checks
                            // that number too.
                            if ((dtSearch.Rows.Count > 0) && (dtSearch.Rows[0]["Last_Cod"].ToString() != ""))
                                cmbN_Sdr_Hkm.Text = (long.Parse(cmbN_Sdr_Hkm.Text) + 1L).ToString();
                            else
                                cmbN_Sdr_Hkm.Text = "1";
                        }
                        else
                            v = 0;
                    }
                    
                    // The number finally settled on by the loop above is the one stored with the
                    // new order.
                    sodor_Hokm_class._N_Sdr_Hkm = long.Parse(cmbN_Sdr_Hkm.Text);
                    // ID_tbl_TarafHesab is the single checked row's ID found by the selection
                    // loop.
                    sodor_Hokm_class._ID_tbl_TarafHesab = long.Parse(ID_tbl_TarafHesab);

                    // SelectedValue is converted through its text. A combo with no selection gives
                    // null here and throws, which the catch block reports.
                    sodor_Hokm_class._ID_tbl_Hkm = int.Parse(cmbHokm.SelectedValue.ToString());
                    sodor_Hokm_class._ID_tbl_Mhl_Khdmt = int.Parse(cmbMahaleKhedmat.SelectedValue.ToString());
                    sodor_Hokm_class._ID_tbl_VSzman = int.Parse(cmbVahedhaye_Sazemany.SelectedValue.ToString());
                    sodor_Hokm_class._ID_tbl_MshSzman = int.Parse(cmbMashagel_Sazemany.SelectedValue.ToString());
                    // These type fields take the combo's SelectedIndex, so they store the item
                    // position rather than a bound value. Reordering the combo items changes what
                    // is saved.
                    sodor_Hokm_class._Type_Estekhdam = cmbType_Estekhdam.SelectedIndex;
                    sodor_Hokm_class._Type_Gard = cmbType_Gard.SelectedIndex;

                    // int.Parse throws on empty or non-numeric group or step text.
                    sodor_Hokm_class._Grp = int.Parse(txtGrp.Text);
                    sodor_Hokm_class._Pye = int.Parse(txtPye.Text);
                    // The dates are stored exactly as typed, with no parsing or conversion.
                    sodor_Hokm_class._Dt_Sdr = txtDt_Sdr.Text;
                    sodor_Hokm_class._Dt_RSdr = txtDt_RSdr.Text;
                    sodor_Hokm_class._Dt_ESdr = txtDt_ESdr.Text;
                    sodor_Hokm_class._Dt_BSdr = txtDt_BSdr.Text;
                    sodor_Hokm_class._Dt_TSdr = txtDt_TSdr.Text;
                    // Each amount box may show thousand separators, so commas are removed before
                    // parsing. Example: "1,250,000" becomes 1250000. Empty text throws a
                    // FormatException, and parsing follows the current culture.
                    sodor_Hokm_class._MblgHog_P_Roz = double.Parse(txtMblgHog_P_Roz.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PMorkhsi_Roz = double.Parse(txtMblg_PMorkhsi_Roz.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PGhybt_Roz = double.Parse(txtMblg_PGhybt_Roz.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PMamor_Roz = double.Parse(txtMblg_PMamor_Roz.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PEzaf_Sat = double.Parse(txtMblg_PEzaf_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PEzaf_Kar_Tatil_Sat = double.Parse(txtMblg_PEzaf_Kar_Tatil_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PKar_Tatil_Sat = double.Parse(txtMblg_PKar_Tatil_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Hog_P_Sat = double.Parse(txtHog_P_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PTakh_Sat = double.Parse(txtMblg_PTakh_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PKasr_Sat = double.Parse(txtMblg_PKasr_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PMamor_Sat = double.Parse(txtMblg_PMamor_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PEzaf_Tld_Sat = double.Parse(txtMblg_PEzaf_Tld_Sat.Text.Trim().Replace(",", ""));

                    sodor_Hokm_class._Type_Vorod_Khoroj = cmbType_Vorod_Khoroj.SelectedIndex;
                    sodor_Hokm_class._ID_tbl_Bime = int.Parse(cmbBime.SelectedValue.ToString());
                    sodor_Hokm_class._Type_Bime_Darayi = cmbType_Bime_Darayi.SelectedIndex;
                    // Convert.ToBoolean of a bool returns it unchanged, so this is just the check
                    // state.
                    sodor_Hokm_class._chkBime_Mzy = Convert.ToBoolean(chkBime_Mzy.Checked);
                    sodor_Hokm_class._Hog_PRoz_Bime = double.Parse(txtHog_PRoz_Bime.Text.Trim().Replace(",", ""));

                    sodor_Hokm_class._Type_Malyat = cmbType_Malyat.SelectedIndex;
                    sodor_Hokm_class._D_Mlyat = double.Parse(txtD_Mlyat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._D_Moaf = double.Parse(txtD_Moaf.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._rdoMala_Ba_Karkard = Convert.ToBoolean(rdoMala_Ba_Karkard.Checked);
                    sodor_Hokm_class._rdoMala_Ba_Karkard_Bim = Convert.ToBoolean(rdoMala_Ba_Karkard_Bim.Checked);
                    sodor_Hokm_class._Moaf_DMal_Mzy_GMzy = double.Parse(txtMoaf_DMal_Mzy_GMzy.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Moaf_MMal_Mzy_GMzy = double.Parse(txtMoaf_MMal_Mzy_GMzy.Text.Trim().Replace(",", ""));

                    sodor_Hokm_class._chkEzaf_K_B = Convert.ToBoolean(chkEzaf_K_B.Checked);
                    sodor_Hokm_class._chkEzaf_T_B = Convert.ToBoolean(chkEzaf_T_B.Checked);
                    sodor_Hokm_class._chkEzaf_M_B = Convert.ToBoolean(chkEzaf_M_B.Checked);
                    sodor_Hokm_class._chkEzaf_K_M = Convert.ToBoolean(chkEzaf_K_M.Checked);
                    sodor_Hokm_class._chkEzaf_T_M = Convert.ToBoolean(chkEzaf_T_M.Checked);
                    sodor_Hokm_class._chkM_M = Convert.ToBoolean(chkM_M.Checked);
                    sodor_Hokm_class._Mbg_M_M = double.Parse(txtMbg_M_M.Text.Trim().Replace(",", ""));
                    // Both values are reset to 0 first, so they are stored as 0 whenever the type
                    // combo is at index 0. They are read from their text boxes only for other
                    // indexes.
                    sodor_Hokm_class._Zakh_Mablag1 = 0.0;
                    sodor_Hokm_class._Zakh_Mablag2 = 0.0;
                    sodor_Hokm_class._Type_Zakh_Mablag = cmbType_Zakh_Mablag.SelectedIndex;
                    if (cmbType_Zakh_Mablag.SelectedIndex != 0)
                    {
                        sodor_Hokm_class._Zakh_Mablag1 = double.Parse(txtZakh_Mablag1.Text.Trim().Replace(",", ""));
                        sodor_Hokm_class._Zakh_Mablag2 = double.Parse(txtZakh_Mablag2.Text.Trim().Replace(",", ""));
                    }

                    // The saving user is the first row of GlobalVars.dtPermissionUser. An empty
                    // table throws here before anything is inserted.
                    sodor_Hokm_class._ID_tbl_Users = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                    // A false return is turned into an exception so the catch block rolls back the
                    // transaction.
                    if (sodor_Hokm_class.Insert_Taransaction() == false)
                        throw new Exception();

                    // The new row's key is read back inside the same transaction by user and order
                    // number, newest key first. The insert above is still uncommitted, so it must
                    // use the transactional select.
                    dtSearch = sodor_Hokm_class.select_Taransaction("select top(1) ID_tbl_Sdr_Hkm from tbl_Sdr_Hkm where ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " and N_Sdr_Hkm=" + long.Parse(cmbN_Sdr_Hkm.Text).ToString() + " order by ID_tbl_Sdr_Hkm desc");
                    // Storing the key makes ID_tbl_Sdr_Hkm1 non-zero, so the next click on Save
                    // takes the update branch for this order. Rows[0] throws if the insert is not
                    // found.
                    ID_tbl_Sdr_Hkm1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sdr_Hkm"].ToString());


                    // Each row of dgMazayaye_Mostar becomes a child row tagged Type_tbl
                    // "tbl_MzyMostr" and linked to the new order.
                    for (int i1 = 0; i1 < dgMazayaye_Mostar.Rows.Count; i1++)
                    {
                        mablagh_MzyMostr_Sdr_Hkm_Class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                        // The same entity object is reused for every row, so each field it needs
                        // is set again before each insert.
                        mablagh_MzyMostr_Sdr_Hkm_Class._ID_tbl = int.Parse(dgMazayaye_Mostar["ID_tbl_MzyMostr", i1].Value.ToString());
                        mablagh_MzyMostr_Sdr_Hkm_Class._Type_tbl = "tbl_MzyMostr";
                        mablagh_MzyMostr_Sdr_Hkm_Class._Mbg = double.Parse(dgMazayaye_Mostar["Mbg_MzyMostr", i1].Value.ToString().Replace(",", ""));

                        if (mablagh_MzyMostr_Sdr_Hkm_Class.Insert_Taransaction() == false)
                            throw new Exception();

                        // The child's generated key is looked up by order, type tag and source ID.
                        // This lookup reads Rows[0], so it assumes one match per ID_tbl and tag
                        // within an order.
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString() + " and Type_tbl=N'tbl_MzyMostr' and ID_tbl=" + dgMazayaye_Mostar["ID_tbl_MzyMostr", i1].Value.ToString());
                        // The key is written into a grid column so that a later update can tell
                        // saved rows (key > 0) from new ones.
                        dgMazayaye_Mostar["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm", i1].Value = dtSearch.Rows[0]["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm"].ToString();
                    }

                    // Same pattern for dgKosorat_Mostr, with Type_tbl "tbl_KosMostr", stored in
                    // the same child table as the rows above.
                    for (int w = 0; w < dgKosorat_Mostr.Rows.Count; w++)
                    {
                        Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                        Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._ID_tbl = int.Parse(dgKosorat_Mostr["ID_tbl_KosMostr", w].Value.ToString());
                        Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._Type_tbl = "tbl_KosMostr";
                        Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._Mbg = double.Parse(dgKosorat_Mostr["Mbg_KosMostr", w].Value.ToString().Replace(",", ""));

                        if (Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class.Insert_Taransaction() == false)
                            throw new Exception();

                        dtSearch = s1_class.select_Taransaction("select ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString() + "  and Type_tbl=N'tbl_KosMostr' and ID_tbl=" + dgKosorat_Mostr["ID_tbl_KosMostr", w].Value.ToString());
                        // This grid keeps the child key in a column whose name ends in "1". The
                        // update branch reads that same column name.
                        dgKosorat_Mostr["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1", w].Value = dtSearch.Rows[0]["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm"].ToString();
                    }

                    // Commit, dispose and null happen in this order. Setting objTrans to null
                    // stops the catch block from rolling back a transaction that has already
                    // finished.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // is_Save_Final is set only after a successful commit.
                    is_Save_Final = true;
                    // Load_Info_Hokm is called only after the commit.
                    this.Load_Info_Hokm();
                    // Delete is enabled only now, because before this point there was no saved row
                    // to delete.
                    btnDel.Enabled = true;
                    LState.Text = "حکم پرسنلی ثبت گردید.";
                }
                else if(ID_tbl_Sdr_Hkm1 != 0L)
                {
                    // In the update branch the number is taken as typed. It is not re-checked
                    // against other orders as it is in the insert branch.
                    sodor_Hokm_class._N_Sdr_Hkm = long.Parse(cmbN_Sdr_Hkm.Text);
                    sodor_Hokm_class._ID_tbl_TarafHesab = 1L;
                    sodor_Hokm_class._ID_tbl_Hkm = int.Parse(cmbHokm.SelectedValue.ToString());
                    sodor_Hokm_class._ID_tbl_Mhl_Khdmt = int.Parse(cmbMahaleKhedmat.SelectedValue.ToString());
                    sodor_Hokm_class._ID_tbl_VSzman = int.Parse(cmbVahedhaye_Sazemany.SelectedValue.ToString());
                    sodor_Hokm_class._ID_tbl_MshSzman = int.Parse(cmbMashagel_Sazemany.SelectedValue.ToString());
                    sodor_Hokm_class._Type_Estekhdam = cmbType_Estekhdam.SelectedIndex;
                    sodor_Hokm_class._Type_Gard = cmbType_Gard.SelectedIndex;

                    sodor_Hokm_class._Grp = int.Parse(txtGrp.Text);
                    sodor_Hokm_class._Pye = int.Parse(txtPye.Text);
                    sodor_Hokm_class._Dt_Sdr = txtDt_Sdr.Text;
                    sodor_Hokm_class._Dt_RSdr = txtDt_RSdr.Text;
                    sodor_Hokm_class._Dt_ESdr = txtDt_ESdr.Text;
                    sodor_Hokm_class._Dt_BSdr = txtDt_BSdr.Text;
                    sodor_Hokm_class._Dt_TSdr = txtDt_TSdr.Text;
                    // The header fields are filled the same way as for insert, with the same comma
                    // stripping and parse failures.
                    sodor_Hokm_class._MblgHog_P_Roz = double.Parse(txtMblgHog_P_Roz.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PMorkhsi_Roz = double.Parse(txtMblg_PMorkhsi_Roz.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PGhybt_Roz = double.Parse(txtMblg_PGhybt_Roz.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PMamor_Roz = double.Parse(txtMblg_PMamor_Roz.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PEzaf_Sat = double.Parse(txtMblg_PEzaf_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PEzaf_Kar_Tatil_Sat = double.Parse(txtMblg_PEzaf_Kar_Tatil_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PKar_Tatil_Sat = double.Parse(txtMblg_PKar_Tatil_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Hog_P_Sat = double.Parse(txtHog_P_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PTakh_Sat = double.Parse(txtMblg_PTakh_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PKasr_Sat = double.Parse(txtMblg_PKasr_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PMamor_Sat = double.Parse(txtMblg_PMamor_Sat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Mblg_PEzaf_Tld_Sat = double.Parse(txtMblg_PEzaf_Tld_Sat.Text.Trim().Replace(",", ""));

                    sodor_Hokm_class._Type_Vorod_Khoroj = cmbType_Vorod_Khoroj.SelectedIndex;
                    sodor_Hokm_class._ID_tbl_Bime = int.Parse(cmbBime.SelectedValue.ToString());
                    sodor_Hokm_class._Type_Bime_Darayi = cmbType_Bime_Darayi.SelectedIndex;
                    sodor_Hokm_class._chkBime_Mzy = Convert.ToBoolean(chkBime_Mzy.Checked);
                    sodor_Hokm_class._Hog_PRoz_Bime = double.Parse(txtHog_PRoz_Bime.Text.Trim().Replace(",", ""));

                    sodor_Hokm_class._Type_Malyat = cmbType_Malyat.SelectedIndex;
                    sodor_Hokm_class._D_Mlyat = double.Parse(txtD_Mlyat.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._D_Moaf = double.Parse(txtD_Moaf.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._rdoMala_Ba_Karkard = Convert.ToBoolean(rdoMala_Ba_Karkard.Checked);
                    sodor_Hokm_class._rdoMala_Ba_Karkard_Bim = Convert.ToBoolean(rdoMala_Ba_Karkard_Bim.Checked);
                    sodor_Hokm_class._Moaf_DMal_Mzy_GMzy = double.Parse(txtMoaf_DMal_Mzy_GMzy.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Moaf_MMal_Mzy_GMzy = double.Parse(txtMoaf_MMal_Mzy_GMzy.Text.Trim().Replace(",", ""));

                    sodor_Hokm_class._chkEzaf_K_B = Convert.ToBoolean(chkEzaf_K_B.Checked);
                    sodor_Hokm_class._chkEzaf_T_B = Convert.ToBoolean(chkEzaf_T_B.Checked);
                    sodor_Hokm_class._chkEzaf_M_B = Convert.ToBoolean(chkEzaf_M_B.Checked);
                    sodor_Hokm_class._chkEzaf_K_M = Convert.ToBoolean(chkEzaf_K_M.Checked);
                    sodor_Hokm_class._chkEzaf_T_M = Convert.ToBoolean(chkEzaf_T_M.Checked);
                    sodor_Hokm_class._chkM_M = Convert.ToBoolean(chkM_M.Checked);
                    sodor_Hokm_class._Mbg_M_M = double.Parse(txtMbg_M_M.Text.Trim().Replace(",", ""));
                    sodor_Hokm_class._Zakh_Mablag1 = 0.0;
                    sodor_Hokm_class._Zakh_Mablag2 = 0.0;
                    sodor_Hokm_class._Type_Zakh_Mablag = cmbType_Zakh_Mablag.SelectedIndex;
                    if (cmbType_Zakh_Mablag.SelectedIndex != 0)
                    {
                        sodor_Hokm_class._Zakh_Mablag1 = double.Parse(txtZakh_Mablag1.Text.Trim().Replace(",", ""));
                        sodor_Hokm_class._Zakh_Mablag2 = double.Parse(txtZakh_Mablag2.Text.Trim().Replace(",", ""));
                    }

                    // The key set here tells Update_Taransaction which row to change.
                    sodor_Hokm_class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                    // As with insert, a false result becomes an exception so the whole update
                    // rolls back.
                    if (sodor_Hokm_class.Update_Taransaction() == false)
                        throw new Exception();

                    // The last-change stamp is a Shamsi date from Tarikh_Shamsi plus a 24-hour
                    // time, written by a separate update call on the same transaction.
                    sodor_Hokm_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now); ;
                    sodor_Hokm_class._Tm_Up = System.DateTime.Now.ToString("HH:mm:ss");
                    sodor_Hokm_class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                    // A failure here rolls back the header update made just above as well.
                    if (sodor_Hokm_class.Update_LastUp_Taransaction() == false)
                        throw new Exception();

                    // Rows whose stored child key is 0 or less were added since the last save, so
                    // they are inserted and get their key written back. Rows with a key only have
                    // their amount updated. No child rows are deleted here.
                    for (int i1 = 0; i1 < dgMazayaye_Mostar.Rows.Count; i1++)
                    {
                        // long.Parse throws if the key cell is null or empty, so every grid row
                        // must carry a numeric key, with 0 meaning "not yet saved".
                        if (long.Parse(dgMazayaye_Mostar["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm", i1].Value.ToString()) <= 0L)
                        {
                            mablagh_MzyMostr_Sdr_Hkm_Class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                            mablagh_MzyMostr_Sdr_Hkm_Class._ID_tbl = int.Parse(dgMazayaye_Mostar["ID_tbl_MzyMostr", i1].Value.ToString());
                            mablagh_MzyMostr_Sdr_Hkm_Class._Type_tbl = "tbl_MzyMostr";
                            mablagh_MzyMostr_Sdr_Hkm_Class._Mbg = double.Parse(dgMazayaye_Mostar["Mbg_MzyMostr", i1].Value.ToString().Replace(",", ""));

                            if (mablagh_MzyMostr_Sdr_Hkm_Class.Insert_Taransaction() == false)
                                throw new Exception();

                            dtSearch = s1_class.select_Taransaction("select ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString() + " and Type_tbl=N'tbl_MzyMostr' and ID_tbl=" + dgMazayaye_Mostar["ID_tbl_MzyMostr", i1].Value.ToString());
                            dgMazayaye_Mostar["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm", i1].Value = dtSearch.Rows[0]["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm"].ToString();
                        }
                        else {
                            // An update changes only the amount. The source ID and type tag of an
                            // existing child row stay as first inserted.
                            mablagh_MzyMostr_Sdr_Hkm_Class._ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm = long.Parse(dgMazayaye_Mostar["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm", i1].Value.ToString());
                            mablagh_MzyMostr_Sdr_Hkm_Class._Mbg = double.Parse(dgMazayaye_Mostar["Mbg_MzyMostr", i1].Value.ToString().Replace(",", ""));

                            if (mablagh_MzyMostr_Sdr_Hkm_Class.Update_Taransaction() == false)
                                throw new Exception();

                        }
                    }

                    // Same insert-or-update rule for dgKosorat_Mostr, using its "…Hkm1" key
                    // column.
                    for (int w = 0; w < dgKosorat_Mostr.Rows.Count; w++)
                    {
                        // A key of 0 or less marks a row that still needs inserting.
                        if (long.Parse(dgKosorat_Mostr["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1", w].Value.ToString()) <= 0L)
                        {
                            Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._ID_tbl_Sdr_Hkm = ID_tbl_Sdr_Hkm1;
                            Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._ID_tbl = int.Parse(dgKosorat_Mostr["ID_tbl_KosMostr", w].Value.ToString());
                            Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._Type_tbl = "tbl_KosMostr";
                            Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._Mbg = double.Parse(dgKosorat_Mostr["Mbg_KosMostr", w].Value.ToString().Replace(",", ""));

                            if (Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class.Insert_Taransaction() == false)
                                throw new Exception();

                            dtSearch = s1_class.select_Taransaction("select ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm from tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm where ID_tbl_Sdr_Hkm=" + ID_tbl_Sdr_Hkm1.ToString() + "  and Type_tbl=N'tbl_KosMostr' and ID_tbl=" + dgKosorat_Mostr["ID_tbl_KosMostr", w].Value.ToString());
                            dgKosorat_Mostr["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1", w].Value = dtSearch.Rows[0]["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm"].ToString();

                        }
                        else
                        {
                            // For saved rows only the key and the new amount are set before the
                            // update.
                            Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm = long.Parse(dgKosorat_Mostr["ID_tbl_Mbg_KosMostr_MzyMostr_Sdr_Hkm1", w].Value.ToString());
                            Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class._Mbg = double.Parse(dgKosorat_Mostr["Mbg_KosMostr", w].Value.ToString().Replace(",", ""));

                            if (Mbg_KosMostr_MzyMostr_Sdr_Hkm_Class.Update_Taransaction() == false)
                                throw new Exception();
                        }
                    }

                    // Same commit, dispose and null sequence as the insert branch, so the catch
                    // block sees no transaction left to roll back.
                    DataAccessLayer.objTrans.Commit();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;

                    // Unlike the insert branch, the Delete button is left as it is, since the
                    // order already existed.
                    is_Save_Final = true;
                    this.Load_Info_Hokm();
                    LState.Text = "حکم پرسنلی ویرایش گردید.";
                }
                // Reached after either branch completes without an exception.
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex1)
            {
                // The cursor is restored before the blocking message box so the user is not left
                // with a wait cursor.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex1.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // objTrans is non-null only if the failure happened before a commit nulled it.
                // Rollback then undoes the header and any child rows written so far in this click.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // Runs on every path, including the early returns. It closes the shared connection
                // DataAccessLayer.con1 only if it is still open.
                if (DataAccessLayer.con1.State == ConnectionState.Open)
                {
                    DataAccessLayer.con1.Close();
                }
            }
        }
    }
}
