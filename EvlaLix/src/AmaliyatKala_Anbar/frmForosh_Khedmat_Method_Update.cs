/*
 * Saving an edited service sales-return invoice runs through one method that copies the form's
 * text boxes and grid into shared data-class instances, then calls their write methods in a fixed
 * order: invoice header, last-update stamp, detail lines, attachments, voucher header, voucher
 * lines and a log entry. Each write object is filled field by field and then told to save, so a
 * field a step does not set keeps the value an earlier step left on that instance. Two ids tie the
 * records together: ID_tbl_FF_KHed1 for the invoice and Variable_ID_tbl_S1 for its voucher. The
 * writes share DataAccessLayer.objTrans, which is committed only at the end and rolled back in the
 * catch block, and DataAccessLayer.con1, which is closed in finally. After the commit the form
 * reloads the invoice and may send notifications.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DataLayer;
using ClassLayer.Amaliyat_Paye;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat
    {
        /// <summary>
        /// Rewrites a saved service sales-return invoice and its voucher in place. Each step either
        /// returns false or throws, so one failed write rolls back the whole edit through the catch
        /// block, and the caller sees Save_Final_Factor set to "Not_Saved".
        /// </summary>
        bool Update_Factor_And_Sanad_Function_B()
        {
            // ret stays false on every failing path before the commit and becomes true only after
            // the commit and the reload; the catch block returns whatever ret holds when the
            // exception is caught.
            bool ret = false;
            try
            {
                // Validation runs before any field is written or any table is touched, so an early
                // return here leaves the database unchanged.
                if (!Check_Factor())
                {
                    // Save_Final_Factor holds one of two strings in this method: each failure path
                    // writes "Not_Saved", and only the committed path writes "Is_Saved".
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                // Check_TextBoxs runs only when Check_Factor has returned true, so the two checks
                // are never both evaluated on a form that fails the first one.
                if (!Check_TextBoxs())
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }
                #region Insert Factor
                // The numeric fields are parsed with Parse, not TryParse. Blank or malformed text
                // throws, and the catch block turns that into an error message and a rollback.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_TarafHesab =
                                                                   Int64.Parse(tID_tbl_TarafHesab.Text.Trim());
                // The branch code is stored as trimmed text with no parsing, so an empty value
                // passes this step unchanged.
                BargashtAz_Forosh_Khedmat_class._CoeBranch_TarafHesab =
                                                                      txtCoeBranch_TarafHesab.Text.Trim();
                // The single-agent commission fields are reset to zero first, so an invoice that
                // is not in rdo1 mode, or that has no agent, never keeps the previous values held
                // on the shared class instance.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = 0;
                BargashtAz_Forosh_Khedmat_class._Pors_Mbg = 0;
                // Commission for the whole invoice is stored only when rdo1 is checked and an
                // agent id greater than zero is set. The per-line commission mode, rdo2, is
                // handled in the detail loop.
                if (rdo1.Checked && Int64.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0)
                {
                    BargashtAz_Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj =
                                                                           Int64.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim());
                    BargashtAz_Forosh_Khedmat_class._Pors_Mbg =
                                                              double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                }
                // Both radio states are stored exactly as they stand. Nothing here forces one of
                // them to be true, and with both false neither commission block near the end runs.
                BargashtAz_Forosh_Khedmat_class._rdo1 = rdo1.Checked;
                BargashtAz_Forosh_Khedmat_class._rdo2 = rdo2.Checked;
                // The cash discount text is parsed here and again inside the total-discount sum
                // below, so both stored values come from the same text box.
                BargashtAz_Forosh_Khedmat_class._Tkh_N_FFB_KHed =
                                                                double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // _Tkh_K_FFB_KHed is written as a constant zero on every edit, whatever value the
                // invoice held before.
                BargashtAz_Forosh_Khedmat_class._Tkh_K_FFB_KHed = 0;
                // The total discount is the per-line discounts plus the cash discount on the
                // invoice. For example, 12,000 in line discounts plus 3,000 cash gives 15,000.
                // Commas are stripped because the text boxes show grouped digits.
                BargashtAz_Forosh_Khedmat_class._Tkh_A_FFB_KHed =
                                                                (double.Parse(txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", ""))) +
                                                                (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")));
                // Tax, duties, company cost, grand total and balance are copied from the form's
                // computed text boxes. This method does no arithmetic to check that they agree
                // with each other or with the grid rows.
                BargashtAz_Forosh_Khedmat_class._JM_FFB_KHed =
                                                              (double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", "")));
                BargashtAz_Forosh_Khedmat_class._JAv_FFB_KHed =
                                                               (double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")));
                BargashtAz_Forosh_Khedmat_class._J_Hz_FFB_KHed =
                                                                double.Parse(txtHazine_Factor_By_Company.Text.Trim().Replace(",", ""));
                // The grand total text from txtCount_Kol_Mablagh2 is used again for the voucher
                // header total, as the reference in the customer-amount step and in the log text.
                BargashtAz_Forosh_Khedmat_class._J_FFB_KHed =
                                                             double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                // The balance from txtBagimande is stored only on the invoice header; none of the
                // voucher lines below read it.
                BargashtAz_Forosh_Khedmat_class._BG_FFB_KHed =
                                                              double.Parse(txtBagimande.Text.Trim().Replace(",", ""));
                // The primary and secondary quantity totals both take their value from
                // txtKol_Tedad.
                BargashtAz_Forosh_Khedmat_class._J_Tedad_Asli_FFB_KHed =
                                                                        Int64.Parse(txtKol_Tedad.Text.Trim());
                BargashtAz_Forosh_Khedmat_class._J_Tedad_Farei_FFB_KHed =
                                                                         Int64.Parse(txtKol_Tedad.Text.Trim());
                // The description is trimmed. The date text is stored exactly as it stands,
                // untrimmed, and the same untrimmed text later becomes the voucher date.
                BargashtAz_Forosh_Khedmat_class._Dc_FFB_KHed =
                                                              txtDesc_Factor.Text.Trim();
                BargashtAz_Forosh_Khedmat_class._Dt_FFB_KHed =
                                                              txtDate_Factor.Text;
                BargashtAz_Forosh_Khedmat_class._Conred_FFB_KHed =
                                                              chkFactor_Controled.Checked;
                // Variable_ID_tbl_S1 is written into the invoice and reused as the key for the
                // voucher header update and as the parent id of every voucher line inserted below.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_S1 =
                                                            Variable_ID_tbl_S1;
                // The marketer id is parsed without any empty check, so an empty marketer box
                // throws here, before the marketer block near the end runs its own empty-string
                // test.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_Bzy =
                                                             Int64.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                // _Prsnt_Bzy and _Pdsh_Bzy are written as zero on the header. The only marketer
                // step in this method is the later call to Sabat_Darsad_Forosh_Bazaryab1.
                BargashtAz_Forosh_Khedmat_class._Prsnt_Bzy = 0;
                BargashtAz_Forosh_Khedmat_class._Pdsh_Bzy = 0;
                // The user id is read from row 0 of dtPermissionUser. An empty table throws
                // IndexOutOfRangeException and the edit rolls back, and the voucher header step
                // repeats the same lookup.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_Users =
                                                               int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The update targets the invoice by ID_tbl_FF_KHed1. This same id also keys the
                // detail lines, the attachments and every voucher line created below.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_FF_KHed1;
                // A parameterless Exception carries only the default System.Exception text, so the
                // message box in the catch block does not say which write returned false.
                if (!BargashtAz_Forosh_Khedmat_class.Update_Taransaction()) { throw (new Exception()); }
                #endregion
                // The last-modified stamp is written as a separate call after the main update,
                // using the Shamsi date and a 24-hour time.
                BargashtAz_Forosh_Khedmat_class._Dt_Up =
                                             Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                BargashtAz_Forosh_Khedmat_class._Tm_Up =
                                                        DateTime.Now.ToString("HH:mm:ss");
                // The invoice id is assigned again right before the stamp call, so this step does
                // not rely on the value set for the main update still being on the instance.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = ID_tbl_FF_KHed1;
                if (!BargashtAz_Forosh_Khedmat_class.Update_LastUp_Taransaction()) { throw (new Exception()); }
                // i is reused three times: as the grid row index, then as the attachment count,
                // then as the row index in the commission grouping. Desc1 collects the old service
                // lines for the log text.
                int i; string Desc1;
                #region Update Factor Details
                // A grid row whose line id is "0" is new and gets inserted. Any other id updates
                // the existing line. Lines that were removed from the grid are not deleted in this
                // loop.
                for (i = 0; i < DG_F.Rows.Count; i++)
                {
                    // The test compares trimmed text with "0", so an id held as "00" takes the
                    // update branch instead of the insert branch.
                    if (DG_F["ID_tbl_F_Aglm_Khed", i].Value.ToString().Trim() == "0")
                    {
                        // Both branches set the service, unit, quantity, price, discount, tax,
                        // duty and commission fields in the same order. A change to one branch
                        // needs the same change in the other.
                        Aglam_Factor_class._ID_tbl_Khedmat =
                                                            long.Parse(DG_F["ID_tbl_Khedmat", i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala =
                                                               int.Parse(DG_F["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        // Quantities come from Tedad_Radif_Str, which is indexed by the same row
                        // index i. It must therefore stay aligned with the rows of DG_F.
                        Aglam_Factor_class._Tedad =
                                                   Tedad_Radif_Str[i];
                        // Price and amount cells have their commas removed before double.Parse.
                        Aglam_Factor_class._Fi_Bed_Haz =
                                                         double.Parse(DG_F["P_F_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh =
                                                         double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        // _Fi_Ba_Haz is filled from the Fi_Ba_Takh column, the same source as
                        // _Fi_Ba_Takh on the line above.
                        Aglam_Factor_class._Fi_Ba_Haz =
                                                        double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K =
                                                        double.Parse(DG_F["Takhfif_Radif_Megdar_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                        // The discount percentage, the tax and duty columns and the commission
                        // cells are parsed without comma removal, so grouped digits in those cells
                        // throw.
                        Aglam_Factor_class._D_T_Radf_K =
                                                        double.Parse(DG_F["Takhfif_Radif_Darsad_Khedmat", i].Value.ToString().Trim());
                        // The tax and duty amounts are rounded to whole units before they are
                        // stored.
                        Aglam_Factor_class._MA_Radf_K =
                                                       Math.Round(double.Parse(DG_F["MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_MA_Radf_K =
                                                            Math.Round(double.Parse(DG_F["Mbg_MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K =
                                                       Math.Round(double.Parse(DG_F["AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_AV_Radf_K =
                                                            Math.Round(double.Parse(DG_F["Mbg_AV_Radf_K", i].Value.ToString().Trim()));
                        // _V_Asl and _V_Fare take the same Tedad_Radif_Str entry as _Tedad, so
                        // each line stores one quantity in three fields.
                        Aglam_Factor_class._V_Asl =
                                                   Tedad_Radif_Str[i];
                        Aglam_Factor_class._V_Fare =
                                                    Tedad_Radif_Str[i];
                        // The net line amount has its commas stripped and is then rounded in the
                        // same way as the tax and duty columns.
                        Aglam_Factor_class._M_KHLS =
                                                    Math.Round(double.Parse(DG_F["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                        Aglam_Factor_class._Pors_Dr_Rdf = 0;
                        Aglam_Factor_class._Pors_Mbg_Rdf = 0;
                        // The commission fields for each line are kept only in rdo2 mode, and only
                        // when that line names an agent. Otherwise they stay at the zero set just
                        // above.
                        if (rdo2.Checked && Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim()) != 0)
                        {
                            // The agent id is parsed a second time to store it, and the percentage
                            // and amount cells are read without stripping commas.
                            Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(DG_F["Pors_Dr_Rdf", i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(DG_F["Pors_Mbg_Rdf", i].Value.ToString().Trim());
                        }
                        // Only the insert branch sets _ID_tbl_F and _Type_tbl_F. The tag
                        // "tbl_FFB_KHed" is the same one used below for attachments and voucher
                        // lines, and together with the invoice id it picks out this invoice's rows
                        // in shared tables, as the read-back query shows.
                        Aglam_Factor_class._ID_tbl_F =
                                                      ID_tbl_FF_KHed1;
                        Aglam_Factor_class._Type_tbl_F =
                                                        "tbl_FFB_KHed";
                        if (!Aglam_Factor_class.Insert_Taransaction()) { throw (new Exception()); }
                        // The newest line id for this invoice and fiscal year is read back into
                        // dtSearch, ordered descending so the row just inserted comes first.
                        dtSearch = (Aglam_Factor_class.select_Taransaction
                                    ("select ID_tbl_F_Aglm_Khed from tbl_F_Aglm_Khed where ID_tbl_F=" +
                                      ID_tbl_FF_KHed1.ToString() +
                                      " AND Type_tbl_F=N'tbl_FFB_KHed' AND tbl_F_Aglm_Khed.ID_tbl_SalMaly="+
                                      ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString()+ " order by ID_tbl_F_Aglm_Khed desc"));
                    }
                    else
                    {
                        // The update branch fills the same fields as the insert branch and differs
                        // only in identifying the line by its own id instead of by invoice id and
                        // type.
                        Aglam_Factor_class._ID_tbl_Khedmat =
                                                            long.Parse(DG_F["ID_tbl_Khedmat", i].Value.ToString().Trim());
                        Aglam_Factor_class._ID_tblVahede_Kala =
                                                               int.Parse(DG_F["ID_tblVahede_Kala", i].Value.ToString().Trim());
                        Aglam_Factor_class._Tedad =
                                                   Tedad_Radif_Str[i];
                        Aglam_Factor_class._Fi_Bed_Haz =
                                                         double.Parse(DG_F["P_F_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Takh =
                                                         double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._Fi_Ba_Haz =
                                                        double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._M_T_Radf_K =
                                                        double.Parse(DG_F["Takhfif_Radif_Megdar_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                        Aglam_Factor_class._D_T_Radf_K =
                                                        double.Parse(DG_F["Takhfif_Radif_Darsad_Khedmat", i].Value.ToString().Trim());
                        Aglam_Factor_class._MA_Radf_K =
                                                       Math.Round(double.Parse(DG_F["MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_MA_Radf_K =
                                                            Math.Round(double.Parse(DG_F["Mbg_MA_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._AV_Radf_K =
                                                       Math.Round(double.Parse(DG_F["AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._Mbg_AV_Radf_K =
                                                            Math.Round(double.Parse(DG_F["Mbg_AV_Radf_K", i].Value.ToString().Trim()));
                        Aglam_Factor_class._V_Asl =
                                                   Tedad_Radif_Str[i];
                        Aglam_Factor_class._V_Fare =
                                                    Tedad_Radif_Str[i];
                        Aglam_Factor_class._M_KHLS =
                                                    Math.Round(double.Parse(DG_F["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                        Aglam_Factor_class._Pors_Dr_Rdf = 0;
                        Aglam_Factor_class._Pors_Mbg_Rdf = 0;
                        if (rdo2.Checked && Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim()) != 0)
                        {
                            Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(DG_F["Pors_Dr_Rdf", i].Value.ToString().Trim());
                            Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(DG_F["Pors_Mbg_Rdf", i].Value.ToString().Trim());
                        }
                        // The line id comes from the same cell that chose this branch, so any
                        // value other than "0" has to parse as a whole number or the edit rolls
                        // back.
                        Aglam_Factor_class._ID_tbl_F_Aglm_Khed =
                                                                Int64.Parse(DG_F["ID_tbl_F_Aglm_Khed", i].Value.ToString().Trim());
                        if (!Aglam_Factor_class.Update_Taransaction()) { throw (new Exception()); }
                    }
                }
                #endregion
                #region Update Picture
                // Attachments are replaced wholesale. When GlobalVars.dtPeyvast_Factors is null,
                // the existing attachments are left untouched. When it is non-null but empty,
                // every attachment is deleted.
                i = 0;
                if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                {
                    // The delete call receives only the invoice id and the type tag, both set just
                    // before it. It runs whenever the table is non-null, even when the table has
                    // no rows.
                    files_F_class._ID_tbl_F = ID_tbl_FF_KHed1;
                    files_F_class._Type_tbl_F = "tbl_FFB_KHed";
                    if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction()) { throw (new Exception()); }
                    // The loop bound is fixed from the row count before any insert runs.
                    i = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (int j = 0; j < i; j++)
                    {
                        // DBNull.ToString() returns an empty string, so a missing description or
                        // extension is stored as empty text rather than failing the edit.
                        files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[j]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[j]["Extention_Files_F"].ToString();
                        // The Byte_Files_F cell is cast straight to byte[]. A DBNull value in that
                        // cell throws and rolls back the whole edit.
                        files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[j]["Byte_Files_F"];
                        // The id and type are set again on each pass because the same
                        // files_F_class instance is reused for every attachment.
                        files_F_class._ID_tbl_F = ID_tbl_FF_KHed1;
                        files_F_class._Type_tbl_F = "tbl_FFB_KHed";
                        if (!files_F_class.insert_Taransaction()) { throw (new Exception()); }
                    }
                }
                #endregion
                #region Update S1
                // The voucher header takes the date from the invoice, the time from the current
                // clock, and its total from the invoice grand total.
                s1_class._Date_S1 = txtDate_Factor.Text;
                // The voucher time is the moment of this edit, while its date is copied from the
                // invoice date box.
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                // The description joins the invoice number and the party name as shown in the
                // combo boxes, so it reflects the display text at the moment of the edit.
                s1_class._Desc_S1 = " فاکتور برگشت از فروش خدمت به شماره " +
                                    cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // J_S1 parses the same text that went into _J_FFB_KHed, so the voucher header
                // total and the invoice grand total match.
                s1_class._J_S1 =
                                double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._ID_tbl_Users =
                                         int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                s1_class._ID_tbl_S1 =
                                     Variable_ID_tbl_S1;
                // s1_class.Update_Taransaction is given the header id set just before, the same
                // Variable_ID_tbl_S1 stored on the invoice.
                if (!s1_class.Update_Taransaction()) { throw (new Exception()); }
                #endregion
                #region UpdateLast
                // The voucher header receives its own last-update stamp in the same form as the
                // invoice stamp, again from separate clock reads.
                s1_class._Dt_Up =
                                  Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Tm_Up =
                                 DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_S1 =
                                     Variable_ID_tbl_S1;
                if (!s1_class.Update_LastUp_Taransaction()) { throw (new Exception()); }
                #endregion
                #region Delete S2
                // Only voucher lines created by this invoice table are deleted. Lines that other
                // sources added to the same voucher are kept, and the lines below are then rebuilt
                // from scratch.
                for (int j = 0; j < dt_Old_S.Rows.Count; j++)
                {
                    // The test is an exact, case-sensitive comparison with the same tag written on
                    // every line inserted below, which lets the next edit find and remove those
                    // lines again.
                    if (dt_Old_S.Rows[j]["Created_By_Tb_N_S2"].ToString()=="tbl_FFB_KHed")
                    {
                    // Each matching voucher line is deleted on its own by its ID_tbl_S2, and a
                    // false result from any delete ends the edit through the catch block.
                    s2_class._ID_tbl_S2 =
                                         Int64.Parse(dt_Old_S.Rows[j]["ID_tbl_S2"].ToString());
                    if (!s2_class.Delete_Taransaction()) { throw (new Exception()); }
                    }
                }
                #endregion
                #region Insert S2
                #region مقابل
                // The return line is a debit of the net amount, posted to the account set in
                // dtSetting_Hesab.
                s2_class._Name_Hst_S2 =
                                       dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Bargasht_Khed"].ToString();
                s2_class._Code_Hst_S2 =
                                       dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Bargasht_Khed"].ToString();
                s2_class._Name_HsMt_S2 =
                                        dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Bargasht_Khed"].ToString();
                s2_class._Code_HsMt_S2 =
                                        dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Bargasht_Khed"].ToString();
                // The higher-level codes are prefixes of the ledger code. For example, the code
                // 410201 gives 4102 and 41. A code shorter than four characters throws here.
                s2_class._Code_HsKt_S2 =
                                        dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Bargasht_Khed"].ToString().Substring(0, 4);
                // The group code is the first two characters of the ledger code, so a code such as
                // 410201 gives 41 here.
                s2_class._Code_HsGt_S2 =
                                        dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Bargasht_Khed"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 =
                                                  dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Bargasht_Khed"].ToString();
                // Account ids from dtSetting_Hesab go through long.Parse, so an empty or
                // non-numeric setting throws and rolls back the edit. The same holds for every
                // settings id in the blocks below.
                s2_class._ID_tbl_Self_Hesab_S2 =
                                                long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bargasht_Khed"].ToString());
                s2_class._Desc_S2 =
                                   " بابت فاکتور برگشت از فروش خدمت به شماره " +
                                    cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // The debit uses the net amount from txtMablagh_Koll as shown, without rounding,
                // while the customer credit further down is rounded.
                s2_class._Bedehkar_S2 =
                                       double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                s2_class._Bestankar_S2 =
                                        0;
                s2_class._ID_tbl_S1 =
                                     Variable_ID_tbl_S1;
                // The form label, table name and invoice id record which form and which invoice
                // produced the line. The table name is what the delete loop above matches on the
                // next edit.
                s2_class._Create_By_Frm_P_s2 =
                                               "فرم فاکتور برگشت ازفروش خدمت";
                s2_class._Created_By_Tb_N_S2 =
                                              "tbl_FFB_KHed";
                s2_class._Created_By_Tb_I_S2 =
                                              ID_tbl_FF_KHed1;
                // This debit is the first voucher line inserted after the old lines are removed,
                // and it is posted whatever the net amount is, zero included.
                if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                #endregion
                #region هزینه برگشت می یابد
                // Each company-borne cost with an amount above zero produces a balanced pair of
                // lines: a debit to the cost account and a credit to the party that bears the
                // cost. Rows with a zero amount are skipped.
                for (int j = 0; j < dthazine_By_Company.Rows.Count; j++)
                {
                    // M_Haz_F is parsed from its ToString text, so a DBNull amount becomes an
                    // empty string and throws. A negative amount is skipped, just as zero is.
                    if (double.Parse(dthazine_By_Company.Rows[j]["M_Haz_F"].ToString()) > 0)
                    {
                        // The group, general and subsidiary codes of the cost account are looked
                        // up by its detail code. Row 0 is read without checking the count, so a
                        // code that is not found throws.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1",
                       "select_Code_Name_Sarfasl",
                        0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, dthazine_By_Company.Rows[j]["C_Hst_Haz_F"].ToString(), "frmForosh_Khedmat");
                        // The detail name and code come from the cost row itself, while the
                        // subsidiary, general and group codes come from the lookup result.
                        s2_class._Name_Hst_S2 =
                                                dthazine_By_Company.Rows[j]["N_Hst_Haz_F"].ToString();
                        s2_class._Code_Hst_S2 =
                                                dthazine_By_Company.Rows[j]["C_Hst_Haz_F"].ToString();
                        s2_class._Name_HsMt_S2 =
                                                dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 =
                                                dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 =
                                                dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 =
                                                dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        // The debit points at tbl_Sarfasl with the cost row's ID_tbl_Sarfasl, so
                        // the account id and the looked-up codes come from two sources that have
                        // to agree.
                        s2_class._Name_tbl_Self_Hesab_S2 =
                                                           "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 =
                                                         long.Parse(dthazine_By_Company.Rows[j]["ID_tbl_Sarfasl"].ToString());
                        s2_class._Desc_S2 =
                                           " هزینه بابت فاکتور برگشت از فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() +
                                            " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit here and the credit below both parse the same M_Haz_F text, so
                        // each pair nets to zero. For example, a 5,000 cost posts a 5,000 debit
                        // and a 5,000 credit.
                        s2_class._Bedehkar_S2 =
                                               double.Parse(dthazine_By_Company.Rows[j]["M_Haz_F"].ToString());
                        s2_class._Bestankar_S2 =
                                                0;
                        s2_class._ID_tbl_S1 =
                                             Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 =
                                                       "فرم فاکتور برگشت از فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 =
                                                      "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 =
                                                      ID_tbl_FF_KHed1;
                        if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }

                        // The party id is parsed to long and back to a string before it goes into
                        // the SQL, which limits that value to digits.
                        dtSearch =  s1_class.select_Taransaction("select Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab\r\n                                                         where ID_tbl_TarafHesab=" +
                                                                                              long.Parse(dthazine_By_Company.Rows[j]["ID_tbl_TarafHesab_Haz"].ToString()).ToString());
                        s2_class._Name_Hst_S2 =
                                                dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        s2_class._Code_Hst_S2 =
                                                dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        s2_class._Code_HsMt_S2 =
                                                dthazine_By_Company.Rows[j]["Code_HsMt_S2_Haz"].ToString();
                        // Code_HsMt_S2_Haz needs at least four characters. For example, 210201
                        // gives 2102 and 21, while a two-character code throws on the
                        // four-character substring.
                        s2_class._Code_HsKt_S2 =
                                                dthazine_By_Company.Rows[j]["Code_HsMt_S2_Haz"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 =
                                                dthazine_By_Company.Rows[j]["Code_HsMt_S2_Haz"].ToString().Substring(0, 2);
                        // The code is quoted as a Unicode literal, with embedded quotes doubled.
                        dtSearch =  s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'" +
                                                                                          dthazine_By_Company.Rows[j]["Code_HsMt_S2_Haz"].ToString().Replace("'", "''") + "'");
                        // The subsidiary name comes from the lookup by code. An unmatched code
                        // leaves dtSearch empty and Rows[0] throws.
                        s2_class._Name_HsMt_S2 =
                                                dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Name_tbl_Self_Hesab_S2 =
                                                           "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 =
                                                         long.Parse(dthazine_By_Company.Rows[j]["ID_tbl_TarafHesab_Haz"].ToString());
                        s2_class._Desc_S2 =
                                           " هزینه بابت فاکتور برگشت از فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() +
                                            " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 =
                                               0;
                        s2_class._Bestankar_S2 =
                                                double.Parse(dthazine_By_Company.Rows[j]["M_Haz_F"].ToString());
                        s2_class._ID_tbl_S1 =
                                             Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 =
                                                       "فرم فاکتور برگشت از فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 =
                                                      "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 =
                                                      ID_tbl_FF_KHed1;
                        if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                    }
                }
                #endregion
                #region مالیات
                // Tax is debited only when it is positive. A zero tax adds no line.
                if (double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", "")) > 0)
                {
                    // The tax line reads the dtSetting_Hesab columns ending in Mal_Khed. The duty
                    // and discount blocks use the same layout with Av_Khed and Tkhf_Khed.
                    s2_class._Name_Hst_S2 =
                                            dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_Hst_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Mal_Khed"].ToString();
                    s2_class._Name_HsMt_S2 =
                                            dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_HsMt_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_HsKt_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 =
                                                       dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                                                     long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString());
                    s2_class._Desc_S2 =
                                       " مالیات بابت فاکتور برگشت از فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() +
                                        " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The tax debit is the unrounded text value, the same figure stored as
                    // _JM_FFB_KHed on the invoice header.
                    s2_class._Bedehkar_S2 =
                                           double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 =
                                            0;
                    s2_class._ID_tbl_S1 =
                                         Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 =
                                                   "فرم فاکتور برگشت ازفروش خدمت";
                    s2_class._Created_By_Tb_N_S2 =
                                                  "tbl_FFB_KHed";
                    s2_class._Created_By_Tb_I_S2 =
                                                  ID_tbl_FF_KHed1;
                    if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                }
                #endregion
                #region عوارض
                // Duties follow the same rule as tax: a debit is posted only when the amount is
                // positive.
                if (double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                {
                    // The duty line reads the Av_Khed settings columns, and its amount is the same
                    // figure stored as _JAv_FFB_KHed on the invoice header.
                    s2_class._Name_Hst_S2 =
                                            dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Av_Khed"].ToString();
                    s2_class._Code_Hst_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Av_Khed"].ToString();
                    s2_class._Name_HsMt_S2 =
                                            dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Av_Khed"].ToString();
                    s2_class._Code_HsMt_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString();
                    s2_class._Code_HsKt_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 =
                                                       dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Av_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                                                     long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString());
                    s2_class._Desc_S2 =
                                       " عوارض بابت فاکتور برگشت از فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() +
                                        " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 =
                                           double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 =
                                            0;
                    s2_class._ID_tbl_S1 =
                                         Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 =
                                                   "فرم فاکتور برگشت ازفروش خدمت";
                    s2_class._Created_By_Tb_N_S2 =
                                                  "tbl_FFB_KHed";
                    s2_class._Created_By_Tb_I_S2 =
                                                  ID_tbl_FF_KHed1;
                    if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                }
                #endregion
                #region تخفیفات
                // The cash discount is posted as a credit, which offsets part of the debits above.
                if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                {
                    // A cash discount of zero or less posts no line, and the customer credit below
                    // then carries the full net plus tax plus duties.
                    s2_class._Name_Hst_S2 =
                                            dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_Hst_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Name_HsMt_S2 =
                                            dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_HsMt_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_HsKt_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 =
                                            dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 =
                                                       dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 =
                                                     long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString());
                    s2_class._Desc_S2 =
                                       " تخفیفات بابت فاکتور برگشت از فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() +
                                        " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 =
                                           0;
                    // The credit parses the same cash discount text that is subtracted when the
                    // customer amount is computed, so this line and the customer line together
                    // account for the discount once.
                    s2_class._Bestankar_S2 =
                                            double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 =
                                         Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 =
                                                   "فرم فاکتور برگشت ازفروش خدمت";
                    s2_class._Created_By_Tb_N_S2 =
                                                  "tbl_FFB_KHed";
                    s2_class._Created_By_Tb_I_S2 =
                                                  ID_tbl_FF_KHed1;
                    if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                }
                #endregion
                #region  طرف حساب
                // The customer credit is net plus tax plus duties minus the cash discount. For
                // example, 100,000 + 9,000 + 1,000 − 3,000 gives 107,000.
                Mablagh = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) +
                          double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", "")) +
                          double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")) -
                          double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                #region Cacle Mod
                // Both branches reduce to Mablagh itself, because total + (Mablagh − total) =
                // Mablagh. The value therefore stays unchanged and is rounded only when it is
                // posted.
                if (Mablagh > double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) +
                               (Mablagh -
                                double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")));
                else if (Mablagh < double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")))
                    Mablagh = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) -
                               (double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", "")) -
                               Mablagh);
                #endregion
                // The customer line is always posted under the fixed ledger code 110301, with its
                // parent codes 1103 and 11 written as constants. The detail account is the
                // invoice's own party.
                dtSearch =  s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                s2_class._Name_Hst_S2 =
                                        cmbTarafHesab_Factor.Text.Trim();
                // The detail code comes from txtDev_Code_TarafHesab, while the account id below
                // comes from tID_tbl_TarafHesab. The name is the combo box text, not a value
                // looked up by id.
                s2_class._Code_Hst_S2 =
                                        txtDev_Code_TarafHesab.Text.Trim();
                // The ledger name is looked up by the fixed code. If tbl_Sarfasl has no 110301
                // row, Rows[0] throws and the edit rolls back.
                s2_class._Name_HsMt_S2 =
                                        dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 =
                                        "110301";
                s2_class._Code_HsKt_S2 =
                                        "1103";
                s2_class._Code_HsGt_S2 =
                                        "11";
                s2_class._Name_tbl_Self_Hesab_S2 =
                                                   "tbl_TarafHesab";
                // Int64.Parse accepts surrounding white space, so this untrimmed text parses to
                // the same id as the trimmed text on the invoice header.
                s2_class._ID_tbl_Self_Hesab_S2 =
                                                 long.Parse(tID_tbl_TarafHesab.Text);
                s2_class._Desc_S2 =
                                   " بابت فاکتور برگشت از فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() +
                                    " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 =
                                        0;
                // Half amounts round to even, so 107,000.5 posts 107,000 and 107,001.5 posts
                // 107,002. With a net of 100,000, tax of 9,000, duties of 1,000 and a discount of
                // 3,000, the debits come to 110,000 and the credits to 3,000 plus 107,000.
                s2_class._Bestankar_S2 =
                                        Math.Round(Mablagh);
                s2_class._ID_tbl_S1 =
                                     Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 =
                                               "فرم فاکتور برگشت ازفروش خدمت";
                s2_class._Created_By_Tb_N_S2 =
                                              "tbl_FFB_KHed";
                s2_class._Created_By_Tb_I_S2 =
                                              ID_tbl_FF_KHed1;
                if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                #endregion
                #region پورسانت بازاریاب
                // The marketer's share is booked only when its id is non-empty and non-zero. A
                // failure inside the helper rolls back the whole edit.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" &&
                    Int64.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                {
                    // The helper is reached only when the marketer id text is neither empty nor
                    // "0" and parses to a non-zero value. Text such as "00" passes both string
                    // tests and is stopped by the parse.
                    if (!Sabat_Darsad_Forosh_Bazaryab1()) { throw (new Exception()); }
                }
                #endregion
                #region پورسانت
                // Commission vouchers are written only when the chkSbt_Snd_Pors_Khed setting is
                // true. Convert.ToBoolean throws on any text other than a boolean.
                if (Convert.ToBoolean(ClassLayer.GlobalVars.dtSettings.Rows[0]["chkSbt_Snd_Pors_Khed"].ToString()))
                {
                    // In rdo1 mode, a single agent gets a debit under 210209, balanced by a credit
                    // of the same amount to the commission account from settings.
                    if (rdo1.Checked && Int64.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0 &&
                        double.Parse(txtPors_Mbg.Text.Trim().Replace(",", "")) > 0)
                    {
                        // Only Code_TarafHesab is read by the agent id, and the agent name comes
                        // from the cmbTarafHesab_Moj text. An id with no row leaves dtSearch empty
                        // and Rows[0] throws.
                        dtSearch =  s1_class.select_Taransaction("select Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                                                                          Int64.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()).ToString());
                        s2_class._Name_Hst_S2 =
                                                cmbTarafHesab_Moj.Text.Trim();
                        s2_class._Code_Hst_S2 =
                                       dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        // The agent debit always goes under 210209, with the codes 2102 and 21
                        // written as constants rather than derived from the ledger code.
                        dtSearch =  s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                        s2_class._Name_HsMt_S2 =
                                       dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 =
                                               "210209";
                        s2_class._Code_HsKt_S2 =
                                               "2102";
                        s2_class._Code_HsGt_S2 =
                                               "21";
                        s2_class._Name_tbl_Self_Hesab_S2 =
                                                           "tbl_TarafHesab";
                        // The agent id is parsed again from the untrimmed text; Int64.Parse
                        // ignores the surrounding white space.
                        s2_class._ID_tbl_Self_Hesab_S2 =
                                                         long.Parse(txtID_tbl_TarafHesab_Moj.Text);
                        s2_class._Desc_S2 =
                                           " بابت فاکتور برگشت ازفروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() +
                                            " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 =
                                               double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 =
                                                0;
                        s2_class._ID_tbl_S1 =
                                             Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 =
                                                       "فرم فاکتور برگشت ازفروش خدمت";
                        s2_class._Created_By_Tb_N_S2 =
                                                      "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 =
                                                      ID_tbl_FF_KHed1;
                        if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                        // The credit side reads the PorsMoj_Khed settings columns, the same
                        // account that the rdo2 block credits.
                        s2_class._Name_Hst_S2 =
                                                dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 =
                                                dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Name_HsMt_S2 =
                                                dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 =
                                                dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsKt_S2 =
                                                dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 =
                                                dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 =
                                                           dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 =
                                                         long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());
                        s2_class._Desc_S2 =
                                           " بابت فاکتور برگشت ازفروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() +
                                            " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 =
                                               0;
                        s2_class._Bestankar_S2 =
                                                double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 =
                                              Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 =
                                                       "فرم فاکتور برگشت ازفروش خدمت";
                        s2_class._Created_By_Tb_N_S2 =
                                                      "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 =
                                                      ID_tbl_FF_KHed1;
                        if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                    }
                    // In rdo2 mode, the amounts for each line are grouped by agent. Each agent
                    // gets one debit, and a single credit for txtJam_Porsant balances them all.
                    if (rdo2.Checked && double.Parse(txtJam_Porsant.Text.Trim().Replace(",", "")) > 0)
                    {
                        i = 0;
                        // ArrChk marks the rows already added to an agent's total, so each row
                        // counts only once. For example, if the agents on the rows are 5,7,5, the
                        // totals become 5 → rows 0+2 and 7 → row 1, and row 2 adds nothing when
                        // the outer loop reaches it.
                        int[] ArrChk = new int[DG_F.Rows.Count];
                        ArrChk = Enumerable.ToArray(Enumerable.Repeat(i, ArrChk.Length));
                        i = 0;
                        for (; i < DG_F.Rows.Count; i++)
                        {
                            // Mablagh is reused as the running sum for one agent. The customer
                            // credit it held earlier has already been posted, so overwriting it
                            // here changes no voucher line.
                            Mablagh = 0;
                            // j starts at i, so earlier rows are never read again. Any earlier row
                            // with the same agent was already counted when that agent's first row
                            // was processed.
                            for (int j = i; j < DG_F.Rows.Count; j++)
                            {
                                // Rows with agent id 0 are grouped too. They produce a debit only
                                // when their rounded sum is above zero, and in this mode they
                                // carry a commission of zero.
                                if (Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString()) ==
                                    Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", j].Value.ToString()) &&
                                    ArrChk[j] == 0)
                                {
                                    ArrChk[j] = 1;
                                    Mablagh = Mablagh +
                                              double.Parse(DG_F["Pors_Mbg_Rdf", j].Value.ToString().Trim().Replace(",", ""));
                                }
                            }
                            // A row whose group was already counted leaves Mablagh at 0 and posts
                            // nothing. A sum that rounds to 0, such as 0.4, is skipped too.
                            if (Math.Round(Mablagh) > 0)
                            {
                                // The agent lookup uses row i's id, which belongs to the first row
                                // of its group, and reads both name and code from tbl_TarafHesab.
                                dtSearch =  s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" +
                                                                                                  Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString()).ToString());
                                s2_class._Name_Hst_S2 =
                                                        dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 =
                                                        dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                                // The 210209 ledger lookup is repeated for every agent that gets a
                                // debit, and each time only its name is used.
                                dtSearch =  s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                                s2_class._Name_HsMt_S2 =
                                                        dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 =
                                                        "210209";
                                s2_class._Code_HsKt_S2 =
                                                        "2102";
                                s2_class._Code_HsGt_S2 =
                                                        "21";
                                s2_class._Name_tbl_Self_Hesab_S2 =
                                                                   "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 =
                                                                 long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString());
                                s2_class._Desc_S2 =
                                                   " بابت فاکتور برگشت ازفروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() +
                                                    " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                                // Each agent's debit is the rounded group sum. For example, rows
                                // holding 1,200.5 and 799.5 for agent 5 sum to 2,000 and post
                                // 2,000.
                                s2_class._Bedehkar_S2 =
                                                       Math.Round(Mablagh);
                                s2_class._Bestankar_S2 =
                                                        0;
                                s2_class._ID_tbl_S1 =
                                                     Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 =
                                                               "فرم فاکتور برگشت ازفروش خدمت";
                                s2_class._Created_By_Tb_N_S2 =
                                                              "tbl_FFB_KHed";
                                s2_class._Created_By_Tb_I_S2 =
                                                              ID_tbl_FF_KHed1;
                                if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                            }
                        }
                        // This credit uses the total from the text box, not the sum of the debits.
                        // The voucher balances only when txtJam_Porsant equals the sum of the
                        // rounded per-agent amounts.
                        s2_class._Name_Hst_S2 =
                                                dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 =
                                                dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Name_HsMt_S2 =
                                                dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 =
                                                dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsKt_S2 =
                                                dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 =
                                                dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 =
                                                           dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 =
                                                         long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());
                        s2_class._Desc_S2 =
                                           " بابت فاکتور برگشت ازفروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() +
                                            " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 =
                                               0;
                        s2_class._Bestankar_S2 =
                                                double.Parse(txtJam_Porsant.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 =
                                               Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 =
                                                       "فرم فاکتور برگشت ازفروش خدمت";
                        s2_class._Created_By_Tb_N_S2 =
                                                      "tbl_FFB_KHed";
                        s2_class._Created_By_Tb_I_S2 =
                                                      ID_tbl_FF_KHed1;
                        if (!s2_class.Insert_Taransaction()) { throw (new Exception()); }
                    }
                }
                #endregion
                #endregion
                #region Update Log
                // The log records the invoice header and the service lines as they stood before
                // the edit, taken from dtOld_Factor_Khedmat.
                log_class._Log_Description = "";
                // Log_Description is reset to empty first, so text from an earlier save on the
                // same log_class instance does not carry over.
                log_class._Log_Description += "*ویرایش فاکتور برگشت از فروش خدمت*" + Environment.NewLine;
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " +
                                               Variable_ID_tbl_S1.ToString() + Environment.NewLine;
                // The amount is the grand total text exactly as shown in the box, commas included.
                log_class._Log_Description += "مبلغ فاکتور : " + txtCount_Kol_Mablagh2.Text + Environment.NewLine;
                Desc1 = "";
                for (int j = 0; j < dtOld_Factor_Khedmat.Rows.Count; j++)
                {
                    // Each old line appends its name, quantity and after-discount price with fixed
                    // Persian labels and a trailing separator, so all lines run together on a
                    // single line of the log.
                    Desc1 += dtOld_Factor_Khedmat.Rows[j]["Name_Khedmat"].ToString() +
                             " " + dtOld_Factor_Khedmat.Rows[j]["Tedad"].ToString() +
                             "عدد " + dtOld_Factor_Khedmat.Rows[j]["Fi_Ba_Takh"].ToString() + "مبلغ _ ";
                }
                log_class._Log_Description += Desc1;
                log_class._Form_Name = "فرم فاکتور برگشت از فروش خدمت";
                // The log insert is the last write before the commit, and a false result throws
                // into the catch block, which rolls back the open transaction.
                if (!(log_class.insert1() )){
					throw (new Exception());
				}
                #endregion
                // The commit happens only after every write and the log have succeeded. The
                // transaction is then cleared, so the catch block will not roll it back a second
                // time.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // "Is_Saved" is written only after the commit has succeeded.
                Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور برگشت از فروش خدمت ویرایش گردید.";
                // The invoice is reloaded from the database, so the form shows what was actually
                // stored.
                Load_Dt_BargashtAz_Forosh_Khedmat_After_Update(ID_tbl_FF_KHed1);
                ret = true;

                #region Send SMS To Boss
                // The notifications run after the commit. A failure in them lands in the catch
                // block with the data already saved, while the null check there skips the
                // rollback.
                if ((ClassLayer.GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" &&
                     (bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkSmsBoss"]))
                {
                    // The click handler is called directly with a null sender and null event
                    // arguments.
                    SmsBoss_Click(null, null);
                }
                #endregion
                #region Send Email To Boss
                // The email setting uses the same guard as the SMS setting, and the two
                // notifications run one after the other when both are enabled.
                if ((ClassLayer.GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" &&
                     (bool)ClassLayer.GlobalVars.dtSettings.Rows[0]["chkEmailBoss"]))
                {
                    EmailBoss1_Click(null, null);
                }
                #endregion
                // This return is reached only after the commit, the reload and any notifications
                // have run without throwing, and it returns true.
                return ret;
            }
            catch (Exception ex)
            {
                // The cursor is set back to the default and the status label shows the error text
                // before the message box appears.
                this.Cursor = Cursors.Default;
                LState.Text = "خطا در ویرایش اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                // The message box shows ex.Message with right-aligned layout and a single OK
                // button.
                FarsiMessageBox.MsgBox.ShowMessage(0,
                                                                ex.Message,
                                                                "خطا",
                                                                "تایید",
                                                                "بله",
                                                                "انصراف",
                                                                MessageBoxButtons.OK,
                                                                MessageBoxIcon.Exclamation,
                                                                MessageBoxDefaultButton.Button1,
                                                                MessageBoxOptions.RightAlign);
                // A rollback happens only while a transaction is still open, which keeps failures
                // after the commit from touching a transaction that has already been disposed.
                if (DataAccessLayer.objTrans != null)
                {
                    // Rollback undoes the writes made through objTrans, and the transaction is
                    // then disposed and set to null, the same state the commit path leaves.
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }
                // ret is false here unless the exception came from the SMS or email step, which
                // run after ret has been set to true.
                return ret;
            }
            finally
            {
                // The connection is closed on every path, whether the edit succeeded, failed
                // validation, or threw.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
