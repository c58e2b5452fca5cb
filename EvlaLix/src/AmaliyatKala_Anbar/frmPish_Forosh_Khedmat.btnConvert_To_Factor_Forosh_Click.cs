/*
 * Turns a loaded service pre-invoice into a final service sales invoice and posts its accounting
 * voucher, all inside one database transaction. The method first saves pending edits and checks
 * that the service accounts are configured and the fiscal year is still open. It then picks the
 * next invoice number and inserts the header, one line per grid row, the attachments, a temporary
 * voucher with its debit and credit lines, the pre-invoice's extra charges, the link from
 * pre-invoice to invoice, the marketer commission and a log entry. Every insert reads the
 * underscore properties last assigned on shared form-level class instances, so each block assigns
 * every property it needs just before its call. The transactional calls are committed once through
 * DataLayer.DataAccessLayer.objTrans at the end, or rolled back in the catch. The shared
 * connection is closed in the finally block.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using System.Drawing.Drawing2D;
using FarsiMessageBox;
using static ClassLayer.GlobalVars;
using Newtonsoft.Json.Linq;
using CrystalDecisions.CrystalReports.Engine;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Data.Common;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmPish_Forosh_Khedmat : Form
    {
        /// <summary>
        /// Handles the convert button. Any failure after the first insert throws a bare Exception,
        /// which lands in the catch. The catch rolls back, re-enables the edit buttons and shows
        /// the message. Success commits, locks the form and reloads it from the stored invoice.
        /// </summary>
        private void btnConvert_To_Factor_Forosh_Click(object sender, EventArgs e)
        {
            // ID_tbl_S1_Tmp holds the voucher reference ID drawn from the sequence. ID_tbl_F_Tmp
            // holds the new invoice header ID, read back after the insert. Number_F holds the new
            // invoice number. All three start at 0 and are set back to 0 in the catch.
            long ID_tbl_S1_Tmp = 0;
            long ID_tbl_F_Tmp = 0;
            long Number_F = 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // The edit handler runs first so that the value of a grid cell still being edited
                // is committed before the rows are read.
                DG_F_CellEndEdit(null, null);

                // A pre-invoice that is already loaded is updated first. If the update fails, or
                // it marks the state as Not_Saved, the conversion stops without touching anything.
                if (ID_tbl_PFF_KHed1 != 0)
                {
                    // Update_Factor_And_Sanad_Function runs only when ID_tbl_PFF_KHed1 is
                    // non-zero. When it returns false, the method stores Not_Saved itself, so code
                    // that later reads Save_Final_Factor sees the failure.
                    if (Update_Factor_And_Sanad_Function() == false)
                    {
                        Save_Final_Factor = "Not_Saved";
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    if (Save_Final_Factor == "Not_Saved")//*** در صورت ذخیره نشود و خطا وجود داشته باشد
                    {
                        return;
                    }
                }

                // Every service account listed in the check below must be set to a non-empty,
                // non-zero ID. Later steps call long.Parse on these IDs and cut their code columns
                // with Substring.
                dtSetting_Hesab = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Comp", "Sett_F_khed", 1, Global_ID_tbl_SalMaly, "", "frmSettings");

                // Only row 0 of the settings table is read, so an empty result throws here and the
                // catch reports it. Each ID is compared as text. A DBNull cell converts to an
                // empty string, so a null ID and a literal 0 both count as unset. The marketer
                // commission account is left out of this list on purpose, because it is needed
                // only in the case tested below.
                if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_DrAmad_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_DrAmad_Khed"].ToString() == "0"
                || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bargasht_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Bargasht_Khed"].ToString() == "0"
                || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString() == "0"
                || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString() == "0"
                || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString() == "0"
                || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString() == "0")
                {
                    // Nothing has been written at this point, so returning needs no rollback. The
                    // finally block still closes the connection.
                    MsgBox.ShowMessage(0, "ثبت فاکتور خدمت امکانپذیر نمی باشد، حساب های خدمات را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // The marketer commission account is required only when a marketer is chosen, the
                // commission is positive, commission is enabled for that marketer, and its
                // calculation type is 0.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && double.Parse(txtPorsant_Bzy.Text.Trim().Replace(",", "")) > 0)
                {
                    // The marketer ID is passed through long.Parse before it is joined into the
                    // query text, so a non-numeric box throws instead of reaching the database.
                    // txtPorsant_Bzy is parsed with its thousands commas removed; an empty box
                    // throws before this query runs.
                    dtSearch = s1_class.select("select State_Pors,Type_Mohasebe_Porsant_Bzy from tbl_Bzy " +
                                                            "inner join tbl_TarafHesab on tbl_Bzy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab" +
                                                            " where ID_tbl_Bzy=" + long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()).ToString());

                    // State_Pors is read through Convert.ToBoolean on its text, so the cell must
                    // read True or False. Rows[0] assumes the marketer ID matched a row in tbl_Bzy
                    // joined to tbl_TarafHesab.
                    if (Convert.ToBoolean(dtSearch.Rows[0]["State_Pors"].ToString()) && int.Parse(dtSearch.Rows[0]["Type_Mohasebe_Porsant_Bzy"].ToString()) == 0)
                    {
                        // The same empty-or-zero test as the main account check, applied only to
                        // the marketer commission account.
                        if (dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString() == "" || dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsBzy_Khed"].ToString() == "0")
                        {
                            MsgBox.ShowMessage(0, "ثبت فاکتور خدمت امکانپذیر نمی باشد، حساب پورسانت بازاریاب را از صفحه تنظیمات سیستم تنظیم نمایید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }
                }

                // Posting is refused once the profit-and-loss closing voucher exists for the
                // fiscal year. The same applies below once the year-end closing voucher exists.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", this.Name);

                // Any returned row blocks the conversion, whatever it contains. The cursor is put
                // back before returning.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", this.Name);

                // The year-end check matches the profit-and-loss check: one matching voucher of
                // type Ekhtetamye is enough to stop.
                if (dtSearch.Rows.Count > 0)
                {
                    MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }


                // The next invoice number is MAX+1 within the current fiscal year. The loop
                // repeats while a row with that number already exists. For example, a max of 41
                // gives 42, and if 42 already exists the query runs again. An empty year starts at
                // 1.
                int is_N_FF_Salem = 1;
                // The loop stops only when the candidate number is not found in tbl_FF_KHed for
                // the current fiscal year.
                while (is_N_FF_Salem == 1)
                {
                    // This query uses the plain select rather than select_Taransaction, so the
                    // number is chosen outside the transaction. The inserts from here on use the
                    // transactional calls.
                    dtSearch = s1_class.select("select MAX(N_FF_KHed) AS Last_N_FF_KHed from tbl_FF_KHed where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                    // MAX over no rows returns a single row holding NULL, and NULL converts to an
                    // empty string. That case gives 1. For example, invoices 1 to 41 give 42.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_FF_KHed"].ToString() != "")
                        Number_F = long.Parse(dtSearch.Rows[0]["Last_N_FF_KHed"].ToString()) + 1;
                    else
                        Number_F = 1;

                    // Number_F is one above the maximum just read, so a match here can only come
                    // from a row added between the two queries. The loop then reads the maximum
                    // again.
                    dtSearch = s1_class.select("select N_FF_KHed from tbl_FF_KHed where N_FF_KHed=" + Number_F.ToString() + "  AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count > 0)
                        is_N_FF_Salem = 1;
                    else
                        is_N_FF_Salem = 0;
                }
                // The chosen number is shown before any insert. If a later step fails, the catch
                // puts 0 back into this box.
                txtN_FF_KHed.Text = Number_F.ToString();

                // Every header property the insert uses is assigned here, constants included.
                // _Type_tbl_F is the table name tbl_FF_KHed. The same value is later stored on the
                // lines, attachments, charges and voucher lines to tie them to this invoice.
                Forosh_Khedmat_class._Type_tbl_F = "tbl_FF_KHed";
                Forosh_Khedmat_class._N_FF_KHed = Number_F;
                // The customer ID box is parsed directly, so an empty box throws before the header
                // insert and nothing is written.
                Forosh_Khedmat_class._ID_tbl_TarafHesab = long.Parse(tID_tbl_TarafHesab.Text.Trim());
                Forosh_Khedmat_class._CoeBranch_TarafHesab = txtCoeBranch_TarafHesab.Text.Trim();
                Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = 0;
                Forosh_Khedmat_class._Pors_Mbg = 0;
                // The header commission recipient and amount are stored only in mode rdo1 with a
                // positive recipient ID. Otherwise both stay 0.
                if (rdo1.Checked && long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0)
                {
                    // The recipient ID has already been parsed once in the condition above. The
                    // amount is read from txtPors_Mbg with commas removed, for example 1,250,000
                    // becomes 1250000.
                    Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim());
                    Forosh_Khedmat_class._Pors_Mbg = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                }
                // Both radio states are stored. Later steps choose between header-level (rdo1) and
                // per-row (rdo2) commission from these same controls.
                Forosh_Khedmat_class._rdo1 = rdo1.Checked;
                Forosh_Khedmat_class._rdo2 = rdo2.Checked;
                // The cash discount is stored on its own here and again inside the total discount
                // below. _Tkh_K_FF_KHed is always 0 in this method.
                Forosh_Khedmat_class._Tkh_N_FF_KHed = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._Tkh_K_FF_KHed = 0;
                // The total discount is the sum of the line discounts plus the cash discount on
                // the invoice. For example, 5,000 + 2,000 gives 7,000.
                Forosh_Khedmat_class._Tkh_A_FF_KHed = double.Parse(txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // Tax, levy, company charges, total and remaining balance are copied from their
                // display boxes with thousands separators removed. Any empty box throws and
                // prevents the header insert.
                Forosh_Khedmat_class._JM_FF_KHed = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._JAv_FF_KHed = double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._J_Hz_FF_KHed = double.Parse(txtHazine_Factor_By_Company.Text.Trim().Replace(",", ""));
                // The invoice total comes from txtCount_Kol_Mablagh2, the same box later used for
                // the voucher total _J_S1, so the invoice and its voucher carry the same amount.
                Forosh_Khedmat_class._J_FF_KHed = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._BG_FF_KHed = double.Parse(txtBagimande.Text.Trim().Replace(",", ""));
                // The main-unit total and the sub-unit total are both taken from the same
                // total-quantity box.
                Forosh_Khedmat_class._J_Tedad_Asli_FF_KHed = long.Parse(txtKol_Tedad.Text.Trim());
                Forosh_Khedmat_class._J_Tedad_Farei_FF_KHed = long.Parse(txtKol_Tedad.Text.Trim());
                Forosh_Khedmat_class._Dc_FF_KHed = txtDesc_Factor.Text.Trim();
                // The invoice date is stored as the raw box text, without trimming or parsing. The
                // voucher date later uses the same text.
                Forosh_Khedmat_class._Dt_FF_KHed = txtDate_Factor.Text;
                // The creation text is expected in the form "date_time". If it contains no
                // underscore, DT_Factor[1] throws.
                string[] DT_Factor = txtDate_Create.Text.Split('_');
                // The two halves of the split creation text become the creation date and time.
                // They are reused for the voucher's creation date and time.
                Forosh_Khedmat_class._Dt_C_FF_KHed = DT_Factor[0];
                Forosh_Khedmat_class._Tm_C_FF_KHed = DT_Factor[1];
                Forosh_Khedmat_class._Conred_FF_KHed = chkFactor_Controled.Checked;
                // _ID_tbl_S1 is 0 at insert time because the voucher does not exist yet.
                // Update_ID_tbl_S1_Taransaction fills it in after the voucher header is inserted.
                Forosh_Khedmat_class._ID_tbl_DA = 0;
                Forosh_Khedmat_class._ID_tbl_S1 = 0;
                // Every new invoice starts with its print state set to the not-printed text.
                Forosh_Khedmat_class._IS_PR = "چاپ نشده";
                Forosh_Khedmat_class._Number_Garardad = txtNumber_Garardad.Text.Trim();
                // An empty marketer box gives 0. A box holding 0 also parses to 0. Any other
                // non-numeric text throws.
                Forosh_Khedmat_class._ID_tbl_Bzy = txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" ? long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) : 0;
                // Commission and percentage for the marketer are stored as 0 on the header. The
                // marketer step near the end receives only the invoice number and the invoice and
                // voucher IDs.
                Forosh_Khedmat_class._Prsnt_Bzy = 0;
                Forosh_Khedmat_class._Pdsh_Bzy = 0;
                // The user ID comes from row 0 of dtPermissionUser. The voucher header reads the
                // same value.
                Forosh_Khedmat_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());


                // A false return is turned into a parameterless Exception. Its Message is the
                // runtime's generic text, and that text is what the catch shows to the user.
                if (!Forosh_Khedmat_class.Insert_Taransaction())
                    throw new Exception();

                // The header row is found again by its invoice number and fiscal year. Exactly one
                // row must match: none or more than one throws, and that rolls back everything.
                dtSearch = Forosh_Khedmat_class.select_Taransaction("select ID_tbl_FF_KHed from tbl_FF_KHed where N_FF_KHed=" + Number_F.ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                if (dtSearch.Rows.Count <= 0)
                    throw new Exception();

                if (dtSearch.Rows.Count == 1)
                    ID_tbl_F_Tmp = long.Parse(dtSearch.Rows[0]["ID_tbl_FF_KHed"].ToString());

                if (dtSearch.Rows.Count > 1)
                    throw new Exception();


                // One line is inserted per grid row. Value.ToString on a null cell throws, so any
                // empty cell in a column read here aborts the whole conversion and rolls back the
                // header as well.
                for (int i = 0; i < DG_F.Rows.Count; i++)
                {

                    // The service ID and the unit ID are parsed as long and int. The unit column
                    // must hold a whole number within int range.
                    Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(DG_F["ID_tbl_Khedmat", i].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(DG_F["ID_tblVahede_Kala", i].Value.ToString().Trim());
                    // Quantity, main unit and sub unit all come from Tedad_Radif_Str at the same
                    // row index, so that array must line up one-to-one with the rows of DG_F.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[i];
                    // Fi_Bed_Haz is read from the P_F_Khedmat column with commas removed.
                    Aglam_Factor_class._Fi_Bed_Haz = double.Parse(DG_F["P_F_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    // Fi_Ba_Haz is filled from the Fi_Ba_Takh column, the same column used for the
                    // line above.
                    Aglam_Factor_class._Fi_Ba_Haz = double.Parse(DG_F["Fi_Ba_Takh", i].Value.ToString().Trim().Replace(",", ""));
                    // The discount amount has its commas removed. The discount percentage is
                    // parsed as typed.
                    Aglam_Factor_class._M_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Megdar_Khedmat", i].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._D_T_Radf_K = double.Parse(DG_F["Takhfif_Radif_Darsad_Khedmat", i].Value.ToString().Trim());
                    // Tax and levy rates and amounts are parsed without removing commas and are
                    // rounded to whole units. Math.Round rounds halves to the even neighbour by
                    // default, so 1234.5 becomes 1234 and 1235.5 becomes 1236.
                    Aglam_Factor_class._MA_Radf_K = Math.Round(double.Parse(DG_F["MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._Mbg_MA_Radf_K = Math.Round(double.Parse(DG_F["Mbg_MA_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._AV_Radf_K = Math.Round(double.Parse(DG_F["AV_Radf_K", i].Value.ToString().Trim()));
                    Aglam_Factor_class._Mbg_AV_Radf_K = Math.Round(double.Parse(DG_F["Mbg_AV_Radf_K", i].Value.ToString().Trim()));
                    // _V_Asl and _V_Fare take the same quantity as _Tedad, matching how the header
                    // stores the same total for both unit kinds.
                    Aglam_Factor_class._V_Asl = Tedad_Radif_Str[i];
                    Aglam_Factor_class._V_Fare = Tedad_Radif_Str[i];
                    // The net row amount has its commas removed and is rounded the same way as the
                    // tax columns.
                    Aglam_Factor_class._M_KHLS = Math.Round(double.Parse(DG_F["Mablagh_Khales_Radif", i].Value.ToString().Trim().Replace(",", "")));
                    // Aglam_Factor_class is reused on every pass. These three properties are
                    // cleared first, so a commission set for an earlier row is never carried into
                    // a row that has none.
                    Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                    Aglam_Factor_class._Pors_Dr_Rdf = 0;
                    Aglam_Factor_class._Pors_Mbg_Rdf = 0;
                    // The && stops before parsing when rdo2 is off, so the recipient cell is
                    // parsed only in per-row mode. In that mode an empty recipient cell throws.
                    if (rdo2.Checked && long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim()) != 0)
                    {
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString().Trim());
                        // Percentage and amount are parsed as the cell text stands, without
                        // removing commas.
                        Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(DG_F["Pors_Dr_Rdf", i].Value.ToString().Trim());
                        Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(DG_F["Pors_Mbg_Rdf", i].Value.ToString().Trim());
                    }

                    // Each line points at the header through ID_tbl_F_Tmp together with the table
                    // name, which is the same pair used by the read-back query below.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_F_Tmp;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF_KHed";

                    // A failed line insert throws. Lines already written for earlier rows are
                    // undone by the rollback together with the header.
                    if (!Aglam_Factor_class.Insert_Taransaction())
                        throw new Exception();

                    // After each line insert, the newest line ID for this invoice is read back and
                    // written into the grid. The query orders by ID descending, so row 0 is the
                    // line just inserted.
                    dtSearch = Aglam_Factor_class.select_Taransaction("select ID_tbl_F_Aglm_Khed from tbl_F_Aglm_Khed where ID_tbl_F=" + ID_tbl_F_Tmp.ToString() + " AND Type_tbl_F=N'tbl_FF_KHed' AND tbl_F_Aglm_Khed.ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString() + " order by ID_tbl_F_Aglm_Khed desc");
                    // Rows[0] expects the line just inserted to be visible through the
                    // transactional select. The grid cell then holds the stored line ID for later
                    // use by the form.
                    DG_F["ID_tbl_F_Aglm_Khed", i].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Khed"].ToString();
                }

                #region ثبت فایل های پیوست فاکتور فروش
                // dtPeyvast_Factors being null means no attachments. An empty table behaves the
                // same way because the loop runs zero times.
                int Peyvast_ha = 0;
                if (dtPeyvast_Factors != null)
                {
                    Peyvast_ha = dtPeyvast_Factors.Rows.Count;

                    for (int j = 0; j < Peyvast_ha; j++)
                    {
                        files_F_class._Desc_Files_F = dtPeyvast_Factors.Rows[j]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = dtPeyvast_Factors.Rows[j]["Extention_Files_F"].ToString();
                        // The byte cell is cast directly to byte[]. A DBNull cell throws
                        // InvalidCastException and rolls back the conversion.
                        files_F_class._Byte_Files_F = (byte[])dtPeyvast_Factors.Rows[j]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_F_Tmp;
                        files_F_class._Type_tbl_F = "tbl_FF_KHed";

                        // Each attachment is re-pointed at the new invoice through ID_tbl_F_Tmp
                        // and tbl_FF_KHed before it is inserted.
                        if (!files_F_class.insert_Taransaction())
                            throw new Exception();
                    }
                }
                #endregion

                #region ثبت سند حسابداری جدید

                // Mablagh is a form-level accumulator reused for several amounts below. It is
                // reset here so no value from earlier form work leaks into the voucher.
                Mablagh = 0;

                //************************ شماره گذاری مناسب سند حسابداری
                long Number_S1 = 0;
                // Voucher numbering follows the same MAX+1 scheme per fiscal year, but an empty
                // year starts at 2 instead of 1.
                long N_S1_Salem = 1;
                // Unlike the invoice number, the voucher number is chosen with
                // select_Taransaction, on the transaction that already holds the invoice inserts.
                while (N_S1_Salem == 1)
                {
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                    // For example, a highest voucher number of 57 gives 58. An empty year gives 2.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                        Number_S1 = long.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        Number_S1 = 2;

                    // Only an existing row with exactly this number and fiscal year makes the loop
                    // run again.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + Number_S1.ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                    if (dtSearch.Rows.Count > 0)
                        N_S1_Salem = 1;
                    else
                        N_S1_Salem = 0;
                }
                //-----------------------------------------------------------

                // **************** بدست آوردن شماره عطف سند حسابداری
                N_S1_Salem = 1;
                // N_S1_Salem is reused as the loop flag for the sequence draw after the numbering
                // loop has set it to 0.
                while (N_S1_Salem == 1)
                {
                    // The voucher reference ID comes from a per-fiscal-year database sequence
                    // whose name is built from the year ID. A value that already exists in tbl_S1
                    // is discarded and the next one is drawn.
                    string Seq_Name = "Seq_ID_tbl_S1_" + Global_ID_tbl_SalMaly.ToString();
                    // SELECT NEXT VALUE FOR is SQL Server sequence syntax. Each call consumes a
                    // value even when that value is then rejected, so reference IDs can have gaps.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + Seq_Name + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // For example, if the sequence returns 105 and a voucher with ID 105
                        // already exists in this year, the ID is reset to 0 and the next pass
                        // draws 106.
                        ID_tbl_S1_Tmp = long.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + ID_tbl_S1_Tmp.ToString() + " AND ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                        if (dtSearch.Rows.Count > 0)
                        {
                            N_S1_Salem = 1;
                            ID_tbl_S1_Tmp = 0;
                        }
                        else
                        {
                            N_S1_Salem = 0;
                        }
                    }
                    else
                    {
                        // This return leaves the method without rolling back. The transaction
                        // opened by the earlier inserts stays in place, and the finally block only
                        // closes the connection.
                        MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return;
                    }

                }
                // ------------------------------------------------

                s1_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                // The voucher header is stored with an explicit ID from the sequence and with the
                // number chosen above. The two values are independent of each other.
                s1_class._Number_S1 = Number_S1;
                s1_class._Date_S1 = txtDate_Factor.Text;
                // The voucher date follows the invoice date box, but the time is the clock time at
                // saving.
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = " بابت فاکتور فروش خدمت به شماره " + Number_F.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                // The voucher is created with the temporary-status text and the type code Sayer.
                // The closing checks above look for vouchers of other type codes.
                s1_class._Vazyat_S1 = "موقت";
                // The voucher total is the invoice total from the same box, so both headers hold
                // the same amount.
                s1_class._J_S1 = double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._Date_C_S1 = DT_Factor[0];
                s1_class._Time_C_S1 = DT_Factor[1];
                s1_class._ID_tbl_Users = int.Parse(dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // The voucher header is inserted before any of its lines. Every s2_class line
                // below stores ID_tbl_S1_Tmp as its parent.
                if (!s1_class.Insert_Taransaction())
                    throw new Exception();


                // Now that the voucher exists, the invoice header row is updated with its ID. This
                // fills the 0 stored at insert time.
                Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_F_Tmp;
                Forosh_Khedmat_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                if (!Forosh_Khedmat_class.Update_ID_tbl_S1_Taransaction())
                    throw new Exception();


                #region سند حسابداری
                //************************ حساب مشتریان
                Mablagh = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", "")) + double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")) + double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", "")) - double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The customer debit is tax + levy + gross − cash discount, computed just above.
                // For example, 900 + 300 + 10,000 − 500 = 10,700. The ledger name is read by the
                // fixed code 110301. Its group and general-ledger codes 11 and 1103 are written
                // out by hand as that code's first 2 and 4 characters.
                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");

                // The detail account of this line is the invoice's customer, taken from the
                // customer combo text and txtDev_Code_TarafHesab.
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                // Rows[0] requires the fixed code to exist in tbl_Sarfasl. If it does not, this
                // throws and the voucher is rolled back.
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                // _Name_tbl_Self_Hesab_S2 and _ID_tbl_Self_Hesab_S2 tie the line to the customer's
                // row in tbl_TarafHesab.
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(tID_tbl_TarafHesab.Text);
                s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + Number_F.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = Mablagh;
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                // Every voucher line records the creating form text, the source table name and the
                // invoice ID, so lines can be traced back to this invoice.
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                if (!s2_class.Insert_Taransaction())
                    throw new Exception();
                //---------------------------------------------------------------------------------

                //************************ تخفیفات
                if (double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                {
                    // With a cash discount of 0 no line is posted. The discount debit plus the
                    // customer debit equals gross + tax + levy, which is what the credit lines
                    // below add up to.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString();
                    // The general-ledger code and the group code are taken as the first 4 and
                    // first 2 characters of the subsidiary code. Codes shorter than 4 characters
                    // throw.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkhf_Khed"].ToString();
                    // The account ID is safe to parse here only because the check at the start of
                    // the method refused empty and zero IDs.
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString());
                    s2_class._Desc_S2 = " تخفیفات بابت فاکتور فروش خدمت به شماره" + Number_F.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                }
                //---------------------------------------------------------------------------------

                //************************ حسابهاي بستانکار
                //----------------------------- محاسبه هزینه(درامد) تبصره 232 ماده 169 قانون مالیات های مستقیم

                Mablagh = double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));

                // dthazine_By_Company here still holds whatever the form loaded earlier. It is
                // only reloaded, filtered to P_Sh, further down.
                if (dthazine_By_Company.Rows.Count > 0)
                    Mablagh -= double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());

                //------------------------------------- مالیات
                if (Mablagh > 0)
                {
                    // Only the part of the invoice tax not already owed on extra charges is
                    // credited here. For example, a tax of 900 of which 100 belongs to the extras
                    // gives 800 here, and the 100 is credited once further down. When the result
                    // is 0 or less, no line is posted.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Mal_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString());
                    s2_class._Desc_S2 = " مالیات بابت فاکتور فروش خدمت به شماره" + Number_F.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // Mablagh still holds the reduced tax from above. It is not reset until the
                    // commission grouping loop.
                    s2_class._Bestankar_S2 = Mablagh;
                    s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                }
                //-------------------------------------- عوارض
                if (double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                {
                    // A levy of 0 posts no line. A positive levy is credited in full to the levy
                    // account from settings.
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Av_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Av_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Av_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 2);
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Av_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString());
                    s2_class._Desc_S2 = " عوارض بابت فاکتور فروش خدمت به شماره" + Number_F.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    s2_class._Bestankar_S2 = double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                    if (!s2_class.Insert_Taransaction())
                        throw new Exception();
                }
                //------------------------------------ درآمد
                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_DrAmad_Khed"].ToString();
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_DrAmad_Khed"].ToString();
                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_DrAmad_Khed"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString();
                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString().Substring(0, 2);
                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_DrAmad_Khed"].ToString();
                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_DrAmad_Khed"].ToString());
                s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + Number_F.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = 0;
                // Revenue is credited with the gross amount. Together with the discount debit this
                // balances the net customer debit.
                s2_class._Bestankar_S2 = double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                if (!s2_class.Insert_Taransaction())
                    throw new Exception();

                // Commission entries are posted only when the system setting allows it. rdo1 posts
                // one header-level recipient. rdo2 posts per-row recipients.
                if (Convert.ToBoolean(dtSettings.Rows[0]["chkSbt_Snd_Pors_Khed"].ToString()))
                {
                    // Header-level commission needs rdo1, a positive recipient ID and a positive
                    // amount. It posts a pair of lines: a debit to the commission expense account
                    // from settings and an equal credit to the recipient. For example, 2,000 debit
                    // and 2,000 credit.
                    if (rdo1.Checked && long.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0 && double.Parse(txtPors_Mbg.Text.Trim().Replace(",", "")) > 0)
                    {
                        // The chkSbt_Snd_Pors_Khed flag comes from row 0 of dtSettings through
                        // Convert.ToBoolean on its text, so that cell must read True or False.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + Number_F.ToString() + " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();

                        // The recipient ID box text is put into the query as it stands. The
                        // recipient's name comes from cmbTarafHesab_Moj, and only its code is read
                        // from the database.
                        dtSearch = s1_class.select_Taransaction("select Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + txtID_tbl_TarafHesab_Moj.Text);
                        s2_class._Name_Hst_S2 = cmbTarafHesab_Moj.Text.Trim();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        // The credit goes under the fixed ledger code 210209. Its prefixes 2102
                        // and 21 are written out by hand, the same way as for the customer code
                        // above.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = "210209";
                        s2_class._Code_HsKt_S2 = "2102";
                        s2_class._Code_HsGt_S2 = "21";
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(txtID_tbl_TarafHesab_Moj.Text);
                        // The description names the invoice's customer, not the commission
                        // recipient.
                        s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + Number_F.ToString() + " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                    // Per-row commission posts one debit of txtJam_Porsant to the expense account.
                    // It then posts one credit per distinct recipient, built from the grid rows.
                    if (rdo2.Checked && double.Parse(txtJam_Porsant.Text.Trim().Replace(",", "")) > 0)
                    {
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + Number_F.ToString() + " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = double.Parse(txtJam_Porsant.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();

                        // Each row is marked once it has been added to a recipient's sum. This way
                        // a recipient who appears on several rows gets a single credit line with
                        // the total. For example, rows 0 and 2 belonging to the same recipient,
                        // with 100 and 50, give one credit of 150.
                        int[] is_Exist_TarafHesab = new int[DG_F.Rows.Count];
                        // Every row starts unmarked (0). A row becomes 1 once its amount has been
                        // added to some recipient's total.
                        is_Exist_TarafHesab = Enumerable.Repeat<int>(0, is_Exist_TarafHesab.Length).ToArray();

                        for (int i = 0; i < DG_F.Rows.Count; i++)
                        {
                            // Mablagh is reset for each outer row. A row that an earlier row
                            // already absorbed ends with 0 and posts nothing.
                            Mablagh = 0;
                            // The inner loop starts at i, so only rows that come later are merged
                            // into the current recipient. Rows already marked are left out.
                            for (int j = i; j < DG_F.Rows.Count; j++)
                            {
                                // The rdo2 debit above uses txtJam_Porsant, while these credits
                                // are built from the row amounts. The voucher balances only if the
                                // two totals agree.
                                if (long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString()) == long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", j].Value.ToString()) && is_Exist_TarafHesab[j] == 0)
                                {
                                    is_Exist_TarafHesab[j] = 1;
                                    // Row amounts have their commas removed before summing. The
                                    // sum is rounded only when it is tested and posted.
                                    Mablagh += double.Parse(DG_F["Pors_Mbg_Rdf", j].Value.ToString().Trim().Replace(",", ""));
                                }
                            }

                            // Recipients whose rounded total is 0 get no line. This includes rows
                            // that were consumed earlier, where the sum stays 0.
                            if (Math.Round(Mablagh) > 0)
                            {
                                // The recipient's name and code are read from tbl_TarafHesab by
                                // the ID in row i, which is the first row of that recipient's
                                // group.
                                dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString());
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();

                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = "210209";
                                s2_class._Code_HsKt_S2 = "2102";
                                s2_class._Code_HsGt_S2 = "21";
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", i].Value.ToString());
                                s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + Number_F.ToString() + " -ثبت هزینه پورسانت  -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                                s2_class._Bedehkar_S2 = 0;
                                // The credit is the rounded sum. For example, rows of 100.3 and
                                // 50.1 give 150.4, which posts as 150.
                                s2_class._Bestankar_S2 = Math.Round(Mablagh);
                                s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                                if (!s2_class.Insert_Taransaction())
                                    throw new Exception();
                            }
                        }
                    }
                }

                //------------------------------------ درآمد و هزینه حاصل از درآمد

                //------------------------------------- اضافات و درآمدها
                dthazine_By_Company = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_PFF_KHed1, Global_ID_tbl_SalMaly, "and P_Sh=N'True' and Type_tbl_F=N'tbl_PFF_KHed' and ID_tbl_F=" + ID_tbl_PFF_KHed1.ToString(), "frmForosh_Khedmat");

                // The charge table is reloaded through the non-transactional helper, filtered to
                // the pre-invoice's rows with P_Sh set, and it replaces the form field. Every step
                // after this point works on the filtered rows only.
                for (int i = 0; i < dthazine_By_Company.Rows.Count; i++)
                {
                    // Each positive extra revenue debits the customer and credits its own revenue
                    // account, both for the same amount.
                    if (double.Parse(dthazine_By_Company.Rows[i]["Mbg_DarAmad"].ToString()) > 0)
                    {
                        //-------------------------- حساب بدهکار فروش خدمات یا طرف حساب مربوطه
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");

                        // Each positive extra revenue gets its own customer debit under the same
                        // fixed ledger code as the main customer line, so the customer's account
                        // shows one line per extra.
                        s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = "110301";
                        s2_class._Code_HsKt_S2 = "1103";
                        s2_class._Code_HsGt_S2 = "11";
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(tID_tbl_TarafHesab.Text);
                        s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خدمت به شماره " + Number_F.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // Debit and credit use the same Mbg_DarAmad value, so each pair of lines
                        // balances by itself.
                        s2_class._Bedehkar_S2 = double.Parse(dthazine_By_Company.Rows[i]["Mbg_DarAmad"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                        //----------------------------------- حساب بستانکار درآمد

                        s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[i]["Nam_Tafsl_DarAmad"].ToString();
                        // The revenue account of each extra comes from the charge row itself, not
                        // from the settings table. Its Cd_Moen_DarAmad must be at least 4
                        // characters long.
                        s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[i]["Cd_Tafsl_DarAmad"].ToString();
                        s2_class._Name_HsMt_S2 = dthazine_By_Company.Rows[i]["Nam_Moen_DarAmad"].ToString();
                        s2_class._Code_HsMt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_DarAmad"].ToString();
                        s2_class._Code_HsKt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_DarAmad"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dthazine_By_Company.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine_By_Company.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString());
                        s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خدمت به شماره " + Number_F.ToString() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        s2_class._Bestankar_S2 = double.Parse(dthazine_By_Company.Rows[i]["Mbg_DarAmad"].ToString());
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();

                        //----------------------------------- هزینه حاصل از درآمد
                        //--------------------------------------------- هزینه
                        if (double.Parse(dthazine_By_Company.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) > 0)
                        {
                            // A cost line is posted only for extras that have positive revenue and
                            // a positive cost. A cost with zero revenue is skipped by the outer
                            // test.
                            s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[i]["Nam_Tafsl_Bahaye_DarAmad"].ToString();
                            s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString();
                            s2_class._Name_HsMt_S2 = dthazine_By_Company.Rows[i]["Nam_Moen_Bahaye_DarAmad"].ToString();
                            s2_class._Code_HsMt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString();
                            s2_class._Code_HsKt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dthazine_By_Company.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 2);
                            s2_class._Name_tbl_Self_Hesab_S2 = dthazine_By_Company.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine_By_Company.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString());
                            s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خدمت به شماره " + Number_F.ToString();
                            s2_class._Bedehkar_S2 = double.Parse(dthazine_By_Company.Rows[i]["Mbg_Bahaye_DarAmad"].ToString());
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                            //--------------------------------------------- هزینه تبصره 232 ماده 169 قانون مالیات های مستقیم


                            s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[i]["Name_TarafHesab"].ToString();
                            s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[i]["Code_TarafHesab"].ToString();
                            // The cost is credited to the charge's own counterparty under the
                            // fixed ledger code 210101. The ledger name is looked up by that code,
                            // and the prefixes 2101 and 21 are written out by hand.
                            s2_class._Code_HsMt_S2 = "210101";
                            s2_class._Code_HsKt_S2 = "2101";
                            s2_class._Code_HsGt_S2 = "21";
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            // The counterparty ID is parsed directly here, so a charge that
                            // reaches this step must carry one.
                            s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dthazine_By_Company.Rows[i]["ID_tbl_TarafHesab"].ToString());
                            s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خدمت به شماره " + Number_F.ToString();
                            s2_class._Bedehkar_S2 = 0;
                            // The credit is cost + cost tax, for example 1,000 + 90 = 1,090. The
                            // 90 is balanced by the debit of the summed cost tax below.
                            s2_class._Bestankar_S2 = double.Parse(dthazine_By_Company.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) + double.Parse(dthazine_By_Company.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                            s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                            if (!s2_class.Insert_Taransaction())
                                throw new Exception();
                        }
                    }
                }

                //------------------------------------------- مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد)
                if (dthazine_By_Company.Rows.Count > 0)
                {
                    // The summed revenue tax and summed cost tax are read from row 0. They are
                    // posted once each, not per row.
                    if (double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString()) > 0)
                    {
                        // The summed revenue tax is credited to the same tax account as the
                        // invoice tax. This is the amount subtracted from the invoice tax earlier,
                        // so the tax account receives the full invoice tax in total.
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Mal_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Mal_Khed"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Mal_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString());
                        s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش خدمت به شماره " + Number_F.ToString();
                        s2_class._Bedehkar_S2 = 0;
                        // Row 0 is used for the sum, so the procedure is expected to repeat the
                        // Jam_ columns on every row.
                        s2_class._Bestankar_S2 = double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }

                    if (double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString()) > 0)
                    {
                        // The account is read through the transactional procedure helper with a
                        // fixed account code. That result already holds the group, general-ledger
                        // and subsidiary codes, so no Substring is needed.
                        dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, Global_ID_tbl_SalMaly, "110403001", "frmForosh_Khedmat");

                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        // This line points at a tbl_Sarfasl row instead of a counterparty, because
                        // the account is identified only by its chart code.
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        s2_class._Desc_S2 = " مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد) فاکتور فروش خدمت به شماره " + Number_F.ToString();
                        s2_class._Bedehkar_S2 = double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = ID_tbl_S1_Tmp;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_F_Tmp;

                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                }

                //---------------------------------------------------------------------------------
                #endregion
                #endregion


                #region ضخیره سازی هزینه های همراه فاکتور فروش

                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_PFF_KHed1, Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_PFF_KHed' and ID_tbl_F=" + ID_tbl_PFF_KHed1.ToString(), this.Name);

                // This copy reads all charges of the pre-invoice, without the P_Sh filter used for
                // the voucher lines. Each row is re-pointed at the new invoice and inserted inside
                // the transaction.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // Each property is copied one for one from the charge row. Numeric cells go
                    // through double.Parse or long.Parse, so an empty numeric cell throws and
                    // rolls back everything.
                    hazine_class._Cd_Moen_DarAmad = dtSearch.Rows[i]["Cd_Moen_DarAmad"].ToString();
                    hazine_class._Cd_Tafsl_DarAmad = dtSearch.Rows[i]["Cd_Tafsl_DarAmad"].ToString();
                    hazine_class._Name_tbl_Hesab_DarAmad = dtSearch.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString();
                    hazine_class._ID_tbl_Hesab_DarAmad = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString());
                    hazine_class._Mbg_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_DarAmad"].ToString());
                    hazine_class._Mbg_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_DarAmad_Az"].ToString());
                    hazine_class._Mbg_Maliyat_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_DarAmad"].ToString());
                    hazine_class._Mbg_Maliyat_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_DarAmad_Az"].ToString());
                    hazine_class._Darsad_Maliyat_DarAmad = double.Parse(dtSearch.Rows[i]["Darsad_Maliyat_DarAmad"].ToString());
                    // P_User and P_Sh are read through Convert.ToBoolean on their text.
                    hazine_class._P_User = Convert.ToBoolean(dtSearch.Rows[i]["P_User"].ToString());
                    hazine_class._P_Sh = Convert.ToBoolean(dtSearch.Rows[i]["P_Sh"].ToString());
                    hazine_class._Cd_Moen_Bahaye_DarAmad = dtSearch.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString();
                    hazine_class._Cd_Tafsl_Bahaye_DarAmad = dtSearch.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString();
                    hazine_class._Name_tbl_Hesab_Bahaye_DarAmad = dtSearch.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString();
                    hazine_class._ID_tbl_Hesab_Bahaye_DarAmad = long.Parse(dtSearch.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString());
                    hazine_class._Mbg_Bahaye_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_Bahaye_DarAmad"].ToString());
                    hazine_class._Mbg_Bahaye_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString());
                    hazine_class._Mbg_Maliyat_Bahaye_DarAmad = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                    hazine_class._Mbg_Maliyat_Bahaye_DarAmad_Az = double.Parse(dtSearch.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString());
                    hazine_class._Darsad_Maliyat_Bahaye_DarAmad = double.Parse(dtSearch.Rows[i]["Darsad_Maliyat_Bahaye_DarAmad"].ToString());
                    hazine_class._ID_tbl_TarafHesab = 0;
                    // An empty counterparty ID is stored as 0 instead of being parsed, because
                    // parsing it would throw.
                    if (dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString() != "")
                        hazine_class._ID_tbl_TarafHesab = long.Parse(dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString());
                    // Only the owner fields change. The amounts and accounts stay as they were on
                    // the pre-invoice.
                    hazine_class._ID_tbl_F = ID_tbl_F_Tmp;
                    hazine_class._Type_tbl_F = "tbl_FF_KHed";

                    if (!hazine_class.Insert_Taransaction())
                        throw new Exception();
                }

                #endregion

                #region تبدیل

                // Convert_To_FF_Khed_Taransaction receives the pre-invoice ID and the new invoice
                // ID as a pair.
                Pish_Forosh_Khedmat_class._ID_tbl_PFF_KHed = ID_tbl_PFF_KHed1;
                Pish_Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_F_Tmp;

                // The pre-invoice is linked to the new invoice inside the same transaction, so a
                // later failure also undoes this link.
                if (!Pish_Forosh_Khedmat_class.Convert_To_FF_Khed_Taransaction())
                    throw new Exception();
                #endregion

                //********************  محاسبه و ثبت درصد خرید و فروش بازاریاب
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && long.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (!Sabat_Darsad_Forosh_Bazaryab(Number_F.ToString(), ID_tbl_F_Tmp, ID_tbl_S1_Tmp))
                        throw new Exception();


                #region ***لگ برنامه
                // The log text is rebuilt from empty on each conversion. It is written through
                // insert1, the log class's insert call.
                log_class._Log_Description = "";
                log_class._Log_Description += "*ثبت فاکتور فروش خدمت*" + Environment.NewLine;
                // The logged invoice number is the cmbNumber_Factor text, not Number_F.
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                // The log records the voucher reference ID drawn from the sequence, not the
                // voucher number.
                log_class._Log_Description += "شماره عطف سند : " + ID_tbl_S1_Tmp.ToString() + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + txtCount_Kol_Mablagh2.Text + Environment.NewLine;

                string Khedmat_List = "";

                // The log lists the services from dtOld_Factor_Khedmat, not from the grid that was
                // saved.
                for (int i = 0; i < dtOld_Factor_Khedmat.Rows.Count; i++)
                {
                    // Each service is written as its name, its count and its price, with entries
                    // joined by an underscore separator.
                    Khedmat_List += dtOld_Factor_Khedmat.Rows[i]["Name_Khedmat"].ToString() + " " + dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString() + "عدد " + dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString() + "مبلغ _ ";
                }

                log_class._Log_Description += Khedmat_List;
                log_class._Form_Name = "فرم فاکتور پیش فروش خدمت";

                // A failing log insert throws before Commit, so the whole conversion is rolled
                // back.
                if (!log_class.insert1())
                    throw new Exception();
                #endregion

                #region موفقیت آمیز بودن عملیات

                // Commit happens only after every insert, the pre-invoice conversion, the marketer
                // commission and the log have all succeeded. Any earlier throw lands in the catch,
                // which rolls back, so no invoice, line or voucher row is left half written.
                DataLayer.DataAccessLayer.objTrans.Commit();
                // After the commit the transaction is disposed and set to null. The catch tests
                // for null before rolling back.
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;

                // UI updates come after Commit. An exception raised here reaches the catch with
                // the transaction already gone, which shows the error even though the invoice is
                // stored.
                Update_Last_P_F_Khedmat();

                // Save_Final_Factor is set only after a successful commit. Every failure path sets
                // it to Not_Saved.
                Save_Final_Factor = "Is_Saved";

                LState.Text = "تبديل پيش فاکتور به فاکتور فروش انجام گرديد.";

                // The convert button is disabled by itself first. The loop below then disables
                // every top-level control.
                btnConvert_To_Factor_Forosh.Enabled = false;

                // All controls are disabled after saving, so the same pre-invoice cannot be
                // converted twice. Only the status label and New are turned back on.
                foreach (Control item in this.Controls)
                    item.Enabled = false;

                // The cursor is put back before the reload, so any wait during
                // Load_Dt_Forosh_Khedmat_After_Update shows the normal cursor.
                this.Cursor = Cursors.Default;

                LState.Enabled = true;
                btnNew.Enabled = true;

                // The form reloads from the stored invoice by its new ID, so the screen shows what
                // was committed.
                Load_Dt_Forosh_Khedmat_After_Update(ID_tbl_F_Tmp);

                #endregion

                
            }
            catch (Exception es)
            {
                // Every exception after the try began arrives here. That includes the bare
                // Exceptions thrown after failed inserts and parse errors from the text boxes and
                // grid cells.
                this.Cursor = Cursors.Default;

                LState.Text = "خطا در تبديل پيش فاکتور به فاکتور فروش.";
                // Not_Saved lets code that reads Save_Final_Factor know the conversion did not
                // complete.
                Save_Final_Factor = "Not_Saved";

                // The edit, credit-save and convert buttons are re-enabled so the user can correct
                // the data and try again.
                btnEzafat.Enabled = true;
                btnSave_Nesye.Enabled = true;
                btnConvert_To_Factor_Forosh.Enabled = true;

                // The temporary IDs and the shown invoice number are reset because the rollback
                // discarded the rows they pointed to. Leaving them set would show a number that
                // was never stored.
                ID_tbl_S1_Tmp = 0;
                ID_tbl_F_Tmp = 0;
                txtN_FF_KHed.Text = "0";

                // The message is shown before the rollback runs. For a failed insert it is the
                // generic text of a parameterless Exception, not the reason the insert returned
                // false.
                MsgBox.ShowMessage(0, es.Message, "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                // The transaction is rolled back only if it still exists. After a successful
                // Commit it is set to null, so an exception thrown by the UI refresh that follows
                // cannot reach Rollback.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    // Rollback undoes every transactional insert and update from this attempt,
                    // including the grid line IDs' rows and the pre-invoice link. Dispose and null
                    // then leave no transaction for the next attempt.
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
            }
            finally
            {
                // The shared connection is closed on every path, including the early returns that
                // happen before any transaction work.
                DataLayer.DataAccessLayer.con1.Close();
            }

        }
    }
}
