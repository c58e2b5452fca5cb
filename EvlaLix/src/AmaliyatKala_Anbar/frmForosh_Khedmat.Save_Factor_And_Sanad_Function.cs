/*
 * Saves a new service sales invoice from the form and posts its accounting document in one
 * database transaction. The method validates the form and rejects an invoice number already used
 * in the current fiscal year. It then inserts the invoice header, reads back its ID, and inserts
 * one line per grid row plus any attachments. Next it allocates a document serial and ID, inserts
 * the document header and links it to the invoice. After that it inserts debit and credit lines
 * for the customer, discount, tax, avarez, revenue, commission and company-borne costs, writes a
 * log entry, commits, reloads the invoice and sends optional notifications. Any step that fails
 * throws into the catch, which rolls back and resets the saved IDs and the Save_Final_Factor
 * state.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Cursors = System.Windows.Forms.Cursors;
using Screen = System.Windows.Forms.Screen;
using DorlaRex;
using ClassLayer;
using DataLayer;
using Application = System.Windows.Forms.Application;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        /// <summary>
        /// Returns true only when the whole save reaches the commit. Validation failures and a
        /// duplicate number return false and leave Save_Final_Factor at "Not_Saved". Every failing
        /// insert throws a bare Exception, so control reaches the catch. Callers can read
        /// Save_Final_Factor, ID_tbl_FF_KHed1 and Variable_ID_tbl_S1 afterwards; the catch zeroes
        /// both IDs on failure.
        /// </summary>
        private bool Save_Factor_And_Sanad_Function()
        {
            // Stays false until just after the commit, so every path through the catch returns
            // false.
            var functionReturnValue = false;
            try
            {
                // The two checks run before any database work. The finally block still closes con1
                // on these early returns.
                if (Check_Factor() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                // The text boxes are checked second. Many later lines call Parse on them directly,
                // so a value that passes here but is empty or non-numeric still throws into the
                // catch.
                if (Check_TextBoxs() == false)
                {
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                // This lookup uses the plain select rather than the _Taransaction variant, and it
                // is scoped to the current fiscal year. The same number may therefore exist in
                // another year.
                dtSearch = Forosh_Khedmat_class.select("select N_FF_KHed from tbl_FF_KHed where N_FF_KHed=" + Int64.Parse(cmbNumber_Factor.Text.Trim()) + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".شماره فاکتور تکراری می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // When the number is taken, a new one is generated before returning, so the
                    // user can press save again without retyping the number.
                    Create_Number_Factor();
                    Save_Final_Factor = "Not_Saved";
                    return false;
                }

                // فروش خدمت استاندارد - تنظیمات فاکتور
                Forosh_Khedmat_class._Type_tbl_F = "tbl_FF_KHed";
                // Header fields are copied from the form onto the shared Forosh_Khedmat_class
                // instance. Insert_Taransaction reads them from there, so they must all be set
                // before that call.
                Forosh_Khedmat_class._N_FF_KHed = Int64.Parse(cmbNumber_Factor.Text.Trim());
                Forosh_Khedmat_class._ID_tbl_TarafHesab = Int64.Parse(tID_tbl_TarafHesab.Text.Trim());
                Forosh_Khedmat_class._CoeBranch_TarafHesab = txtCoeBranch_TarafHesab.Text.Trim();
                // The whole-invoice agent and commission default to 0. They are filled only when
                // rdo1 is checked and an agent ID above 0 was picked; otherwise stale values from
                // a previous save could remain on the shared instance.
                Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = 0;
                Forosh_Khedmat_class._Pors_Mbg = 0;
                // Int64.Parse runs on the agent box whenever rdo1 is checked, so an empty box
                // throws here and the save rolls back.
                if (rdo1.Checked == true && Int64.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0)
                {
                    Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = Int64.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim());
                    Forosh_Khedmat_class._Pors_Mbg = Double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                }
                // Both radio states are stored as given. rdo1 drives the whole-invoice commission
                // and rdo2 the per-row commission, both below.
                Forosh_Khedmat_class._rdo1 = rdo1.Checked;
                Forosh_Khedmat_class._rdo2 = rdo2.Checked;

                // Amount boxes show thousands separators, so the commas are stripped before
                // parsing. For example, "1,250,000" parses as 1250000.
                Forosh_Khedmat_class._Tkh_N_FF_KHed = Double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._Tkh_K_FF_KHed = 0;
                // The total discount is the sum of the row discounts and the cash discount on the
                // invoice. For example, 30 in row discounts and 50 in cash discount give 80. The
                // cash discount part (_Tkh_N_FF_KHed) is also stored on its own.
                Forosh_Khedmat_class._Tkh_A_FF_KHed = Double.Parse(txtMablagh_Takhfif_RadifHaye_KalaHa.Text.Trim().Replace(",", "")) + Double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._JM_FF_KHed = Double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._JAv_FF_KHed = Double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._J_Hz_FF_KHed = Double.Parse(txtHazine_Factor_By_Company.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._J_FF_KHed = Double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                Forosh_Khedmat_class._BG_FF_KHed = Double.Parse(txtBagimande.Text.Trim().Replace(",", ""));
                // Both quantity fields take the same total count from txtKol_Tedad, parsed as an
                // integer, so a decimal total would throw.
                Forosh_Khedmat_class._J_Tedad_Asli_FF_KHed = Int64.Parse(txtKol_Tedad.Text.Trim());
                Forosh_Khedmat_class._J_Tedad_Farei_FF_KHed = Int64.Parse(txtKol_Tedad.Text.Trim());
                Forosh_Khedmat_class._Dc_FF_KHed = txtDesc_Factor.Text.Trim();
                // The invoice date is stored as the text is shown, not trimmed or converted. The
                // same text becomes the document date further down.
                Forosh_Khedmat_class._Dt_FF_KHed = txtDate_Factor.Text;
                // txtDate_Create holds the creation date and time joined by '_'. Part 0 is the
                // date and part 1 is the time. If the text has no '_', reading index 1 throws
                // IndexOutOfRangeException, which the catch handles. The same two parts are reused
                // for the document header.
                var dtCreateParts = txtDate_Create.Text.Split('_');
                Forosh_Khedmat_class._Dt_C_FF_KHed = dtCreateParts[0];
                Forosh_Khedmat_class._Tm_C_FF_KHed = dtCreateParts[1];
                Forosh_Khedmat_class._Conred_FF_KHed = chkFactor_Controled.Checked;
                // _ID_tbl_S1 starts at 0 because the document does not exist yet.
                // Update_ID_tbl_S1_Taransaction fills it in after the document header is inserted.
                Forosh_Khedmat_class._ID_tbl_DA = 0;
                Forosh_Khedmat_class._ID_tbl_S1 = 0;
                // The marketer ID is parsed without a guard, so an empty box fails here before the
                // later check that skips Sabat_Darsad_Forosh_Bazaryab for empty or "0" text.
                Forosh_Khedmat_class._ID_tbl_Bzy = Int64.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim());
                Forosh_Khedmat_class._Prsnt_Bzy = 0;
                Forosh_Khedmat_class._Pdsh_Bzy = 0;
                // A new invoice is always stored with the not-printed status text.
                Forosh_Khedmat_class._IS_PR = "چاپ نشده";
                Forosh_Khedmat_class._Number_Garardad = txtNumber_Garardad.Text.Trim();
                // The user ID comes from the first row of GlobalVars.dtPermissionUser. The same
                // value is stamped on the document header below.
                Forosh_Khedmat_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // A false return is turned into an exception so the catch performs the rollback.
                // The exception has no message, so the user sees only the default exception text.
                if (Forosh_Khedmat_class.Insert_Taransaction() == false)
                    throw new Exception();

                // The new invoice ID is read back by number and fiscal year through the
                // transaction's select. It is needed as the foreign key for lines, attachments and
                // journal entries.
                dtSearch = Forosh_Khedmat_class.select_Taransaction("select ID_tbl_FF_KHed from tbl_FF_KHed where N_FF_KHed=" + Int64.Parse(cmbNumber_Factor.Text.Trim()) + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count <= 0)
                    throw new Exception();
                // Exactly one match is accepted. Zero rows or more than one row both throw, so
                // ID_tbl_FF_KHed1 is never taken from an ambiguous result.
                if (dtSearch.Rows.Count == 1)
                    ID_tbl_FF_KHed1 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_FF_KHed"].ToString());
                if (dtSearch.Rows.Count > 1)
                    throw new Exception();

                // Each grid row becomes one invoice line on the shared Aglam_Factor_class
                // instance. The grid row index dg is also the index into Tedad_Radif_Str, so that
                // array must have at least as many entries as DG_F has rows.
                for (var dg = 0; dg <= DG_F.Rows.Count - 1; dg++)
                {
                    Aglam_Factor_class._ID_tbl_Khedmat = Int64.Parse(DG_F["ID_tbl_Khedmat", dg].Value.ToString().Trim());
                    Aglam_Factor_class._ID_tblVahede_Kala = Int32.Parse(DG_F["ID_tblVahede_Kala", dg].Value.ToString().Trim());
                    // The quantity comes from Tedad_Radif_Str, not from a grid cell. The same
                    // value is used for _V_Asl and _V_Fare below.
                    Aglam_Factor_class._Tedad = Tedad_Radif_Str[dg];
                    // Price cells are read as text, trimmed and stripped of commas before parsing,
                    // so a null cell throws on ToString and aborts the save.
                    Aglam_Factor_class._Fi_Bed_Haz = Double.Parse(DG_F["P_F_Khedmat", dg].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Takh = Double.Parse(DG_F["Fi_Ba_Takh", dg].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._Fi_Ba_Haz = Double.Parse(DG_F["Fi_Ba_Takh", dg].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._M_T_Radf_K = Double.Parse(DG_F["Takhfif_Radif_Megdar_Khedmat", dg].Value.ToString().Trim().Replace(",", ""));
                    Aglam_Factor_class._D_T_Radf_K = Double.Parse(DG_F["Takhfif_Radif_Darsad_Khedmat", dg].Value.ToString().Trim());
                    // The tax and avarez rates and amounts are rounded with Math.Round, whose
                    // default midpoint rule rounds to even. So 12.5 becomes 12 and 13.5 becomes
                    // 14. These cells are not stripped of commas, unlike the price cells.
                    Aglam_Factor_class._MA_Radf_K = Math.Round(Double.Parse(DG_F["MA_Radf_K", dg].Value.ToString().Trim()));
                    Aglam_Factor_class._Mbg_MA_Radf_K = Math.Round(Double.Parse(DG_F["Mbg_MA_Radf_K", dg].Value.ToString().Trim()));
                    Aglam_Factor_class._AV_Radf_K = Math.Round(Double.Parse(DG_F["AV_Radf_K", dg].Value.ToString().Trim()));
                    Aglam_Factor_class._Mbg_AV_Radf_K = Math.Round(Double.Parse(DG_F["Mbg_AV_Radf_K", dg].Value.ToString().Trim()));
                    Aglam_Factor_class._V_Asl = Tedad_Radif_Str[dg];
                    Aglam_Factor_class._V_Fare = Tedad_Radif_Str[dg];
                    // The net amount of the row is rounded the same way, after removing the
                    // commas.
                    Aglam_Factor_class._M_KHLS = Math.Round(Double.Parse(DG_F["Mablagh_Khales_Radif", dg].Value.ToString().Trim().Replace(",", "")));

                    // تنظیمات ردیف
                    Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = 0;
                    // The per-row agent and commission are reset for every row so a previous row's
                    // values do not carry over. They are filled only for rdo2 rows whose agent ID
                    // is not 0.
                    Aglam_Factor_class._Pors_Dr_Rdf = 0;
                    Aglam_Factor_class._Pors_Mbg_Rdf = 0;
                    // The agent cell is parsed even when it is not used, because the && only
                    // evaluates it when rdo2 is checked. A non-numeric cell then throws.
                    if (rdo2.Checked == true && Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", dg].Value.ToString().Trim()) != 0)
                    {
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", dg].Value.ToString().Trim());
                        Aglam_Factor_class._Pors_Dr_Rdf = Double.Parse(DG_F["Pors_Dr_Rdf", dg].Value.ToString().Trim());
                        Aglam_Factor_class._Pors_Mbg_Rdf = Double.Parse(DG_F["Pors_Mbg_Rdf", dg].Value.ToString().Trim());
                    }

                    // Every line points at the invoice ID read back above. _Type_tbl_F tells the
                    // shared line table which invoice table the ID belongs to.
                    Aglam_Factor_class._ID_tbl_F = ID_tbl_FF_KHed1;
                    Aglam_Factor_class._Type_tbl_F = "tbl_FF_KHed";
                    if (Aglam_Factor_class.Insert_Taransaction() == false)
                        throw new Exception();

                    // After each insert, the newest line ID for this invoice is fetched with a
                    // descending order, so row 0 of the result is the line just written.
                    dtSearch = Aglam_Factor_class.select_Taransaction("select ID_tbl_F_Aglm_Khed from tbl_F_Aglm_Khed where ID_tbl_F=" + ID_tbl_FF_KHed1 + " AND Type_tbl_F=N'tbl_FF_KHed' AND tbl_F_Aglm_Khed.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly + " order by ID_tbl_F_Aglm_Khed desc");
                    // The new line ID is written back into the grid's ID_tbl_F_Aglm_Khed column.
                    // This keeps each grid row tied to its database line after the save.
                    DG_F["ID_tbl_F_Aglm_Khed", dg].Value = dtSearch.Rows[0]["ID_tbl_F_Aglm_Khed"].ToString();

                }

                // مشخصات فایل پیوست
                var Count_Row = 0;
                // Attachments are optional. A null GlobalVars.dtPeyvast_Factors skips the block,
                // and an empty table inserts nothing.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    Count_Row = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (var ii = 0; ii <= Count_Row - 1; ii++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[ii]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[ii]["Extention_Files_F"].ToString();
                        // The Byte_Files_F column must hold a byte array. A DBNull value fails the
                        // cast and rolls back the whole save.
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[ii]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_FF_KHed1;
                        files_F_class._Type_tbl_F = "tbl_FF_KHed";
                        // Each attachment is tied to the invoice by ID and table name, like the
                        // lines.
                        if (files_F_class.insert_Taransaction() == false)
                            throw new Exception();
                    }
                }
                // -------------------------------------------------------------------------------
                // سند
                // -------------------------------------------------------------------------------

                // ----------------شماره عطف سند
                Mablagh = 0;
                // serial becomes Number_S1, the document's visible number within the fiscal year.
                // Variable_ID_tbl_S1 below becomes its ID, which is also shown to the user as the
                // reference number.
                Int64 serial = 0;
                var i = 1;
                // The loop keeps computing a serial until the number is not found in tbl_S1 for
                // the current fiscal year.
                while (i == 1)
                {
                    // MAX over a year with no documents yields NULL. Its ToString() is an empty
                    // string, which sends the code to the else branch.
                    dtSearch = s1_class.select_Taransaction("select MAX(Number_S1) AS Last_Number_S1 from tbl_S1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    // For example, if the largest Number_S1 in the year is 41, the serial is 42.
                    if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Number_S1"].ToString() != "")
                    {
                        serial = Int64.Parse(dtSearch.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    }
                    else
                    {
                        // The first document of a year gets serial 2, not 1.
                        serial = 2;
                    }

                    // The computed serial is checked for existence. If it is found, the loop runs
                    // the MAX query again.
                    dtSearch = s1_class.select_Taransaction("select Number_S1 from tbl_S1 where Number_S1=" + serial + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                    if (dtSearch.Rows.Count > 0)
                        i = 1;
                    else
                        i = 0;
                }

                // i is reused as the loop flag for the ID allocation.
                i = 1;

                // The document ID comes from a per-year database sequence. Each NEXT VALUE FOR
                // call advances it, so a value that is already used is skipped by simply asking
                // again.
                while (i == 1)
                {
                    var secName = "Seq_ID_tbl_S1_" + GlobalVars.Global_ID_tbl_SalMaly;
                    // The sequence name is built from the fiscal year ID. For example, year ID 7
                    // gives Seq_ID_tbl_S1_7. The sequence must exist for every fiscal year in use.
                    dtSearch = s1_class.select_Taransaction("SELECT NEXT VALUE FOR " + secName + " AS Last_ID_tbl_S1");
                    if (dtSearch.Rows.Count > 0)
                    {
                        // The candidate ID is checked against tbl_S1 for the year. If 1005 is
                        // already present, it is cleared to 0 and the next pass draws 1006.
                        Variable_ID_tbl_S1 = Int64.Parse(dtSearch.Rows[0]["Last_ID_tbl_S1"].ToString());
                        dtSearch = s1_class.select_Taransaction("select ID_tbl_S1 from tbl_S1 where ID_tbl_S1=" + Variable_ID_tbl_S1 + " AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        if (dtSearch.Rows.Count > 0)
                        {
                            i = 1;
                            // Resetting to 0 means an abandoned candidate is never left in
                            // Variable_ID_tbl_S1.
                            Variable_ID_tbl_S1 = 0;
                        }
                        else
                        {
                            i = 0;
                        }
                    }
                    else
                    {
                        // When the sequence returns no row, the user is told and the method
                        // returns false directly. The catch does not run on this path.
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".خطا در تولید شماره عطف سند", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }

                // The allocated ID is shown on the form as the reference number before the header
                // is inserted.
                txtAtf_Sanad.Text = Variable_ID_tbl_S1.ToString();

                // The header takes the allocated ID and serial. The date is the invoice date, the
                // time is the current clock time, and the creation date and time come from
                // txtDate_Create.
                s1_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s1_class._Number_S1 = serial;
                s1_class._Date_S1 = txtDate_Factor.Text;
                s1_class._Time_S1 = DateTime.Now.ToString("HH:mm:ss");
                s1_class._Desc_S1 = " بابت فاکتور فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s1_class._Type_S1 = "سایر سیستم ها";
                s1_class._Type_ES1 = "Sayer";
                s1_class._Vazyat_S1 = "موقت";
                // The document total is the same value stored as the invoice total (_J_FF_KHed).
                s1_class._J_S1 = Double.Parse(txtCount_Kol_Mablagh2.Text.Trim().Replace(",", ""));
                s1_class._Date_C_S1 = dtCreateParts[0];
                s1_class._Time_C_S1 = dtCreateParts[1];
                s1_class._ID_tbl_Users = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // The header is inserted before any document line, because each line carries
                // _ID_tbl_S1 = Variable_ID_tbl_S1.
                if (s1_class.Insert_Taransaction() == false)
                    throw new Exception();

                // The invoice row was inserted with _ID_tbl_S1 = 0, so it is now updated to point
                // at the new document. This needs both IDs, which is why it comes after the header
                // insert.
                Forosh_Khedmat_class._ID_tbl_FF_KHed = ID_tbl_FF_KHed1;
                Forosh_Khedmat_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                if (Forosh_Khedmat_class.Update_ID_tbl_S1_Taransaction() == false)
                    throw new Exception();
                // ---s2

                // ========================================================== فاکتور فروش خدمت
                Mablagh = Double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""))
                     + Double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""))
                     + Double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""))
                     - Double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                // The customer line uses the fixed moein code 110301 and takes its name from
                // tbl_Sarfasl. If that code is missing, Rows[0] throws and the save rolls back.
                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                // سرفصل-طرف حساب-معین-کل-گروه
                s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                // The detail level of the customer line is the customer's name and development
                // code from the form. The koll and group codes are the first 4 and 2 characters of
                // the moein code.
                s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                s2_class._Code_HsMt_S2 = "110301";
                s2_class._Code_HsKt_S2 = "1103";
                s2_class._Code_HsGt_S2 = "11";
                //پارامتر skey
                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                // The self-account key is the customer's ID in tbl_TarafHesab. It is parsed
                // without Trim, unlike the header copy.
                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(tID_tbl_TarafHesab.Text);
                s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                // The customer is debited with tax + avarez + gross amount − cash discount. For
                // example, 90 + 10 + 1000 − 50 = 1050. With the discount debit of 50 and credits
                // of 90 tax, 10 avarez and 1000 revenue, debits and credits are both 1100.
                s2_class._Bedehkar_S2 = Mablagh;
                s2_class._Bestankar_S2 = 0;
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                if (s2_class.Insert_Taransaction() == false)
                    throw new Exception();

                // ========================================================== تخفیفات
                if (Double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", "")) > 0)
                {
                    // سرفصل-طرف حساب-معین-کل-گروه
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Tkhf_Khed"].ToString();
                    // All account fields for the discount line come from the first row of
                    // dtSetting_Hesab. The line is inserted only when the cash discount is above
                    // 0.
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Tkhf_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString();
                    // The koll and group codes are the first 4 and 2 characters of the configured
                    // moein code. For example, 110301 gives 1103 and 11. A moein code shorter than
                    // 4 characters throws.
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Tkhf_Khed"].ToString().Substring(0, 2);
                    //پارامتر skey
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Tkhf_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Tkhf_Khed"].ToString());
                    s2_class._Desc_S2 = " تخفیفات بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    // The cash discount is debited, which offsets the discount already subtracted
                    // from the customer debit.
                    s2_class._Bedehkar_S2 = Double.Parse(txtTakhfif_Nagdi_Megdar_Factor.Text.Trim().Replace(",", ""));
                    s2_class._Bestankar_S2 = 0;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();
                }

                // ========================================================== مالیات
                Mablagh = Double.Parse(txtMablagh_Maliyat.Text.Trim().Replace(",", ""));
                // This reads dthazine_By_Company as it stands before the reload further down. Its
                // first-row tax total is subtracted here because that part is credited separately
                // near the end. For example, tax 90 with 15 already totalled there credits 75 here
                // and 15 later.
                if (dthazine_By_Company.Rows.Count > 0)
                    Mablagh = Mablagh - Double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                // No tax line is written when the remaining tax is zero or negative.
                if (Mablagh > 0)
                {
                    // سرفصل-طرف حساب-معین-کل-گروه
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Mal_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 2);
                    //پارامتر skey
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString());
                    s2_class._Desc_S2 = " مالیات بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // Tax is a credit to the configured tax account.
                    s2_class._Bestankar_S2 = Mablagh;
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();
                }

                // ========================================================== عوارض
                if (Double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", "")) > 0)
                {
                    // سرفصل-طرف حساب-معین-کل-گروه
                    s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Av_Khed"].ToString();
                    s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Av_Khed"].ToString();
                    s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Av_Khed"].ToString();
                    s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString();
                    s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 4);
                    s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Av_Khed"].ToString().Substring(0, 2);
                    //پارامتر skey
                    s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Av_Khed"].ToString();
                    s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Av_Khed"].ToString());
                    s2_class._Desc_S2 = " عوارض بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                    s2_class._Bedehkar_S2 = 0;
                    // Avarez is credited in full when it is above 0.
                    s2_class._Bestankar_S2 = Double.Parse(txtMablagh_Avarez.Text.Trim().Replace(",", ""));
                    s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                    s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                    s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                    s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                    if (s2_class.Insert_Taransaction() == false)
                        throw new Exception();
                }

                // ========================================================== درآمد
                // سرفصل-طرف حساب-معین-کل-گروه
                s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_DrAmad_Khed"].ToString();
                // The revenue line is always written, even for a zero amount. Its accounts come
                // from dtSetting_Hesab.
                s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_DrAmad_Khed"].ToString();
                s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_DrAmad_Khed"].ToString();
                s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString();
                s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString().Substring(0, 4);
                s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_DrAmad_Khed"].ToString().Substring(0, 2);
                //پارامتر skey
                s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_DrAmad_Khed"].ToString();
                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_DrAmad_Khed"].ToString());
                s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                s2_class._Bedehkar_S2 = 0;
                // Revenue is credited with the gross amount in txtMablagh_Koll, before the cash
                // discount.
                s2_class._Bestankar_S2 = Double.Parse(txtMablagh_Koll.Text.Trim().Replace(",", ""));
                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                if (s2_class.Insert_Taransaction() == false)
                    throw new Exception();

                // The marketer share is recorded only when the marketer box is not empty and not
                // zero. Its failure rolls back the whole save like any other step.
                if (txtID_tbl_TarafHesab_Bzy.Text.Trim() != "" && txtID_tbl_TarafHesab_Bzy.Text.Trim() != "0" && Int64.Parse(txtID_tbl_TarafHesab_Bzy.Text.Trim()) != 0)
                    if (Sabat_Darsad_Forosh_Bazaryab() == false)
                        throw new Exception();

                // ========================================================== پورسانت

                if (Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkSbt_Snd_Pors_Khed"].ToString()) == true)
                {
                    // Commission lines are written only when the chkSbt_Snd_Pors_Khed setting is
                    // on. In the whole-invoice mode (rdo1), the agent must be chosen and the
                    // commission must be above 0. The pair of lines debits the expense and credits
                    // the agent by the same amount.
                    if (rdo1.Checked == true && Int64.Parse(txtID_tbl_TarafHesab_Moj.Text.Trim()) > 0 && Double.Parse(txtPors_Mbg.Text.Trim().Replace(",", "")) > 0)
                    {
                        // سرفصل-طرف حساب-معین-کل-گروه
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);
                        //پارامتر skey
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The commission expense is debited with the invoice-level commission
                        // amount.
                        s2_class._Bedehkar_S2 = Double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();

                        // The agent's code is read from tbl_TarafHesab by the agent ID. An ID with
                        // no row throws on Rows[0].
                        dtSearch = s1_class.select_Taransaction("select Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(txtID_tbl_TarafHesab_Moj.Text));
                        // سرفصل-طرف حساب-معین-کل-گروه
                        s2_class._Name_Hst_S2 = cmbTarafHesab_Moj.Text.Trim();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        // The agent is credited under the fixed moein code 210209. Its name is
                        // looked up in tbl_Sarfasl, and the koll and group codes are its 4- and
                        // 2-character prefixes.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = "210209";
                        s2_class._Code_HsKt_S2 = "2102";
                        s2_class._Code_HsGt_S2 = "21";
                        //پارامتر skey
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(txtID_tbl_TarafHesab_Moj.Text);
                        s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The agent credit equals the expense debit above.
                        s2_class._Bestankar_S2 = Double.Parse(txtPors_Mbg.Text.Trim().Replace(",", ""));
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                    // In per-row mode (rdo2), the total commission in txtJam_Porsant is debited
                    // once. Each distinct agent in the grid is then credited with the rounded sum
                    // of its rows.
                    if (rdo2.Checked == true && Double.Parse(txtJam_Porsant.Text.Trim().Replace(",", "")) > 0)
                    {
                        // ثبت هزینه پورسانت---------------------------------------------------
                        // سرفصل-طرف حساب-معین-کل-گروه
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_PorsMoj_Khed"].ToString().Substring(0, 2);
                        //پارامتر skey
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_PorsMoj_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_PorsMoj_Khed"].ToString());
                        s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        // The debit uses the form's total commission, while the credits below use
                        // sums of rounded grid values. The two sides can therefore differ by
                        // rounding.
                        s2_class._Bedehkar_S2 = Double.Parse(txtJam_Porsant.Text.Trim().Replace(",", ""));
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();

                        // محاسبه جمع پورسانت بازاریاب ها براساس رکورداهای تکراری----------------------------------------------------
                        var flag_count = 0;
                        // flag marks grid rows already counted toward some agent. flag_count first
                        // serves as the fill value 0 and then as the outer row index.
                        var flag = new int[DG_F.Rows.Count];
                        // Enumerable.Repeat fills the array with zeros, the same values a new int
                        // array already has.
                        flag = Enumerable.Repeat<int>(flag_count, flag.Length).ToArray();
                        flag_count = 0;
                        // For each row, the inner loop sums every later unflagged row with the
                        // same agent ID and flags them. A row already flagged by an earlier agent
                        // adds nothing.
                        for (; flag_count <= DG_F.Rows.Count - 1; flag_count++)
                        {
                            Mablagh = 0;
                            // بررسی برای یافتن رکورداهای تکراری
                            for (var jj = flag_count; jj <= DG_F.Rows.Count - 1; jj++)
                            {
                                // For example, agents 5, 8, 5 with commissions 100, 40, 60 give
                                // 160 for agent 5 at row 0 and 40 for agent 8 at row 1. Row 2 is
                                // already flagged, so its sum stays 0.
                                if (Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", flag_count].Value.ToString()) == Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", jj].Value.ToString()) && flag[jj] == 0)
                                {
                                    flag[jj] = 1;
                                    Mablagh = Mablagh + Double.Parse(DG_F["Pors_Mbg_Rdf", jj].Value.ToString().Trim().Replace(",", ""));
                                }
                            }

                            // Only a positive rounded sum creates a credit line, so rows consumed
                            // by an earlier agent are skipped.
                            if (Math.Round(Mablagh) > 0)
                            {
                                // The name and code of the row's agent are read from
                                // tbl_TarafHesab for the detail level of the credit line.
                                dtSearch = s1_class.select_Taransaction("select Name_TarafHesab,Code_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", flag_count].Value.ToString()));
                                // سرفصل-طرف حساب-معین-کل-گروه
                                s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                                s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_TarafHesab"].ToString();

                                // سرفصل-طرف حساب-معین-کل-گروه
                                dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210209'");
                                s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                                s2_class._Code_HsMt_S2 = "210209";
                                s2_class._Code_HsKt_S2 = "2102";
                                s2_class._Code_HsGt_S2 = "21";
                                //پارامتر skey
                                s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                                s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(DG_F["ID_tbl_TarafHesab_Moj_Rdf", flag_count].Value.ToString());
                                s2_class._Desc_S2 = " بابت فاکتور فروش خدمت به شماره" + cmbNumber_Factor.Text.Trim() + " -ثبت هزینه پورسانت " + " -طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                                s2_class._Bedehkar_S2 = 0;
                                // The credit is the rounded sum for this agent under moein code
                                // 210209.
                                s2_class._Bestankar_S2 = Math.Round(Mablagh);
                                s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                                s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                                s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                                s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                                if (s2_class.Insert_Taransaction() == false)
                                    throw new Exception();
                            }
                        }
                    }
                }

                // ========================================================== هزینه هایی ک طرف حساب جذب میکند
                dthazine_By_Company = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "and P_Sh=N'True' and Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1, nameof(frmForosh_Khedmat));

                // dthazine_By_Company has just been reloaded from Proc_tbl_FF "Haz_F" for this
                // invoice, filtered to rows with P_Sh true. Each row with a positive Mbg_DarAmad
                // adds a customer debit and a revenue credit of that amount.
                for (var df = 0; df <= dthazine_By_Company.Rows.Count - 1; df++)
                {
                    if (Double.Parse(dthazine_By_Company.Rows[df]["Mbg_DarAmad"].ToString()) > 0)
                    {
                        // This customer debit uses the same fixed moein code 110301 and customer
                        // fields as the main customer line.
                        dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl,ID_tbl_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'110301'");
                        // سرفصل-طرف حساب-معین-کل-گروه
                        s2_class._Name_Hst_S2 = cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Code_Hst_S2 = txtDev_Code_TarafHesab.Text.Trim();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_HsMt_S2 = "110301";
                        s2_class._Code_HsKt_S2 = "1103";
                        s2_class._Code_HsGt_S2 = "11";
                        //پارامتر skey
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(tID_tbl_TarafHesab.Text.Trim());
                        s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = Double.Parse(dthazine_By_Company.Rows[df]["Mbg_DarAmad"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();

                        // سرفصل-طرف حساب-معین-کل-گروه
                        s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[df]["Nam_Tafsl_DarAmad"].ToString();
                        // The credit side takes all of its account fields from the cost row
                        // itself, not from dtSetting_Hesab.
                        s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[df]["Cd_Tafsl_DarAmad"].ToString();
                        s2_class._Name_HsMt_S2 = dthazine_By_Company.Rows[df]["Nam_Moen_DarAmad"].ToString();
                        s2_class._Code_HsMt_S2 = dthazine_By_Company.Rows[df]["Cd_Moen_DarAmad"].ToString();
                        s2_class._Code_HsKt_S2 = dthazine_By_Company.Rows[df]["Cd_Moen_DarAmad"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dthazine_By_Company.Rows[df]["Cd_Moen_DarAmad"].ToString().Substring(0, 2);
                        //پارامتر skey
                        s2_class._Name_tbl_Self_Hesab_S2 = dthazine_By_Company.Rows[df]["Name_tbl_Hesab_DarAmad"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dthazine_By_Company.Rows[df]["ID_tbl_Hesab_DarAmad"].ToString());
                        s2_class._Desc_S2 = " اضافات و درآمد بابت فاکتور فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim() + " - طرف حساب " + cmbTarafHesab_Factor.Text.Trim();
                        s2_class._Bedehkar_S2 = 0;
                        // The revenue credit matches the customer debit above.
                        s2_class._Bestankar_S2 = Double.Parse(dthazine_By_Company.Rows[df]["Mbg_DarAmad"].ToString());
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();

                        // سرفصل-طرف حساب-معین-کل-گروه
                        if (Double.Parse(dthazine_By_Company.Rows[df]["Mbg_Bahaye_DarAmad"].ToString()) > 0)
                        {
                            // When the row also has a cost price (Mbg_Bahaye_DarAmad above 0), two
                            // more lines are written. The cost account is debited, and the party
                            // in the row is credited under moein code 210101.
                            s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[df]["Nam_Tafsl_Bahaye_DarAmad"].ToString();
                            s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[df]["Cd_Tafsl_Bahaye_DarAmad"].ToString();
                            s2_class._Name_HsMt_S2 = dthazine_By_Company.Rows[df]["Nam_Moen_Bahaye_DarAmad"].ToString();
                            s2_class._Code_HsMt_S2 = dthazine_By_Company.Rows[df]["Cd_Moen_Bahaye_DarAmad"].ToString();
                            s2_class._Code_HsKt_S2 = dthazine_By_Company.Rows[df]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 4);
                            s2_class._Code_HsGt_S2 = dthazine_By_Company.Rows[df]["Cd_Moen_Bahaye_DarAmad"].ToString().Substring(0, 2);
                            //پارامتر skey
                            s2_class._Name_tbl_Self_Hesab_S2 = dthazine_By_Company.Rows[df]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString();
                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dthazine_By_Company.Rows[df]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString());
                            s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim();
                            // The cost debit is the cost price alone. Its tax is debited once for
                            // all rows further down.
                            s2_class._Bedehkar_S2 = Double.Parse(dthazine_By_Company.Rows[df]["Mbg_Bahaye_DarAmad"].ToString());
                            s2_class._Bestankar_S2 = 0;
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();

                            // سرفصل-طرف حساب-معین-کل-گروه
                            s2_class._Name_Hst_S2 = dthazine_By_Company.Rows[df]["Name_TarafHesab"].ToString();
                            // The party credited here is the one named in the cost row, which can
                            // differ from the invoice's customer.
                            s2_class._Code_Hst_S2 = dthazine_By_Company.Rows[df]["Code_TarafHesab"].ToString();
                            s2_class._Code_HsMt_S2 = "210101";
                            s2_class._Code_HsKt_S2 = "2101";
                            s2_class._Code_HsGt_S2 = "21";
                            dtSearch = s1_class.select_Taransaction("select Name_Hesab_Sarfasl from tbl_Sarfasl where Code_Hesab_Sarfasl=N'210101'");
                            s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                            //پارامتر skey
                            s2_class._Name_tbl_Self_Hesab_S2 = "tbl_TarafHesab";
                            s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dthazine_By_Company.Rows[df]["ID_tbl_TarafHesab"].ToString());
                            s2_class._Desc_S2 = " هزینه(مبلغ بهای تمام شده اضافات و درآمد) بابت فاکتور فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim();
                            s2_class._Bedehkar_S2 = 0;
                            // The party is credited with cost plus its tax. For example, cost 200
                            // and tax 18 give 218. The 200 is offset by the cost debit above and
                            // the 18 by the tax debit at the end.
                            s2_class._Bestankar_S2 = Double.Parse(dthazine_By_Company.Rows[df]["Mbg_Bahaye_DarAmad"].ToString()) + Double.Parse(dthazine_By_Company.Rows[df]["Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                            s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                            s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                            s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                            s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                            if (s2_class.Insert_Taransaction() == false)
                                throw new Exception();
                        }
                    }
                }

                // درج مالیات بهای تمام شده اضافات و درآمد
                if (dthazine_By_Company.Rows.Count > 0)
                {
                    // The tax and cost-tax totals are read only from the first row of the reloaded
                    // table. This block is skipped when the table is empty.
                    if (Double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString()) > 0)
                    {
                        // سرفصل-طرف حساب-معین-کل-گروه
                        s2_class._Name_Hst_S2 = dtSetting_Hesab.Rows[0]["Nam_Tafsl_Hesab_Mal_Khed"].ToString();
                        s2_class._Code_Hst_S2 = dtSetting_Hesab.Rows[0]["Cd_Tafsl_Hesab_Mal_Khed"].ToString();
                        s2_class._Name_HsMt_S2 = dtSetting_Hesab.Rows[0]["Nam_Moen_Hesab_Mal_Khed"].ToString();
                        s2_class._Code_HsMt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString();
                        s2_class._Code_HsKt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dtSetting_Hesab.Rows[0]["Cd_Moen_Hesab_Mal_Khed"].ToString().Substring(0, 2);
                        //پارامتر skey
                        s2_class._Name_tbl_Self_Hesab_S2 = dtSetting_Hesab.Rows[0]["Name_tbl_Hesab_Mal_Khed"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSetting_Hesab.Rows[0]["ID_tbl_Hesab_Mal_Khed"].ToString());
                        s2_class._Desc_S2 = " مالیات اضافات و درآمد فاکتور فروش خدمت به شماره " + cmbNumber_Factor.Text;
                        s2_class._Bedehkar_S2 = 0;
                        // This credits the tax portion that was subtracted from the main tax line
                        // earlier.
                        s2_class._Bestankar_S2 = Double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_DarAmad"].ToString());
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                    // The cost-tax total is debited to the account found by code 110403001 through
                    // Proc_tbl_S1 "select_Code_Name_Sarfasl". All six account fields and the
                    // self-account ID come from that result.
                    if (Double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString()) > 0)
                    {
                        // سرفصل-طرف حساب-معین-کل-گروه
                        dtSearch = GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_tbl_S1", "select_Code_Name_Sarfasl", 0, GlobalVars.Global_ID_tbl_SalMaly, "110403001", nameof(frmForosh_Khedmat));
                        s2_class._Name_Hst_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl"].ToString();
                        s2_class._Code_Hst_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl"].ToString();
                        s2_class._Name_HsMt_S2 = dtSearch.Rows[0]["Name_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsMt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Moein"].ToString();
                        s2_class._Code_HsKt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Koll"].ToString();
                        s2_class._Code_HsGt_S2 = dtSearch.Rows[0]["Code_Hesab_Sarfasl_Group"].ToString();
                        //پارامتر skey
                        s2_class._Name_tbl_Self_Hesab_S2 = "tbl_Sarfasl";
                        s2_class._ID_tbl_Self_Hesab_S2 = Int64.Parse(dtSearch.Rows[0]["ID_tbl_Sarfasl"].ToString());
                        s2_class._Desc_S2 = " مالیات هزینه(مبلغ بهای تمام شده اضافات و درآمد) فاکتور فروش خدمت به شماره " + cmbNumber_Factor.Text.Trim();
                        // This debit balances the tax part of the party credits made per row
                        // above.
                        s2_class._Bedehkar_S2 = Double.Parse(dthazine_By_Company.Rows[0]["Jam_Mbg_Maliyat_Bahaye_DarAmad"].ToString());
                        s2_class._Bestankar_S2 = 0;
                        s2_class._ID_tbl_S1 = Variable_ID_tbl_S1;
                        s2_class._Create_By_Frm_P_s2 = "فرم فاکتور فروش خدمت";
                        s2_class._Created_By_Tb_N_S2 = "tbl_FF_KHed";
                        s2_class._Created_By_Tb_I_S2 = ID_tbl_FF_KHed1;
                        if (s2_class.Insert_Taransaction() == false)
                            throw new Exception();
                    }
                }

                // ** End Sanad **

                // ثبت در فایل گزارش سیستم
                log_class._Log_Description = "*ثبت فاکتور فروش خدمت*" + Environment.NewLine;
                // The log text lists the invoice number, customer, document ID and invoice total,
                // followed by one entry per row of dtOld_Factor_Khedmat.
                log_class._Log_Description += "شماره فاکتور : " + cmbNumber_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "طرفحساب : " + cmbTarafHesab_Factor.Text + Environment.NewLine;
                log_class._Log_Description += "شماره عطف سند : " + Variable_ID_tbl_S1 + Environment.NewLine;
                log_class._Log_Description += "مبلغ فاکتور : " + txtCount_Kol_Mablagh2.Text + Environment.NewLine;
                var tfs = "";
                // The item list comes from dtOld_Factor_Khedmat, not from the grid, so it reflects
                // whatever that table held when the save started.
                for (var jj = 0; jj <= dtOld_Factor_Khedmat.Rows.Count - 1; jj++)
                {
                    tfs = tfs + dtOld_Factor_Khedmat.Rows[jj]["Name_Khedmat"] + " " + dtOld_Factor_Khedmat.Rows[jj]["Tedad"] + "عدد " + dtOld_Factor_Khedmat.Rows[jj]["Fi_Ba_Takh"] + "مبلغ _ ";
                }

                log_class._Log_Description += tfs;
                log_class._Form_Name = "فرم فاکتور فروش خدمت";
                // The log entry is written before the commit. A failed log insert throws like any
                // other step and rolls back the invoice.
                if (log_class.insert1() == false)
                    throw new Exception();

                // This commit is the only point where the save becomes final. The transaction is
                // disposed and set to null so that the null check in the catch skips the rollback
                // for it.
                DataAccessLayer.objTrans.Commit();
                DataAccessLayer.objTrans.Dispose();
                DataAccessLayer.objTrans = null;
                // These reloads run after the commit. If they throw, the catch still resets the
                // IDs and Save_Final_Factor, but nothing is rolled back.
                Update_Last_P_F_Khedmat();
                Load_Dt_Forosh_Khedmat_After_Update(ID_tbl_FF_KHed1);
                // The state flag and status text are set only after the commit and the reload.
                Save_Final_Factor = "Is_Saved";
                LState.Text = "فاکتور فروش خدمت ثبت گردید.";
                functionReturnValue = true;

                // Each notification runs only when its setting is not DBNull, which gives an empty
                // string from ToString, and is true. The cast to bool would throw on DBNull.
                if (GlobalVars.dtSettings.Rows[0]["chkSmsBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsBoss"] == true)
                    SmsBoss_Click(null, null);
                if (GlobalVars.dtSettings.Rows[0]["chkEmailBoss"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailBoss"] == true)
                    EmailBoss1_Click(null, null);
                if (GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkSmsCustomer"] == true)
                    SmsCustomer_Click(null, null);
                if (GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"].ToString() != "" && (bool)GlobalVars.dtSettings.Rows[0]["chkEmailCustomer"] == true)
                    EmailCustomer1_Click(null, null);

                // The method returns true here, after any notifications have run.
                return functionReturnValue;
            }
            catch (Exception ex)
            {
                // The catch restores the cursor, marks the save as failed and shows the exception
                // message.
                Cursor = Cursors.Default;
                LState.Text = "خطا در ثبت اطلاعات.";
                Save_Final_Factor = "Not_Saved";
                // Both IDs are zeroed so no later code uses an invoice or document ID from a
                // failed save.
                Variable_ID_tbl_S1 = 0;
                ID_tbl_FF_KHed1 = 0;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // The rollback runs only while a transaction is still open. After a successful
                // commit, objTrans is already null.
                if (DataAccessLayer.objTrans != null)
                {
                    DataAccessLayer.objTrans.Rollback();
                    DataAccessLayer.objTrans.Dispose();
                    DataAccessLayer.objTrans = null;
                }

                // functionReturnValue is still false for any exception thrown before the commit.
                return functionReturnValue;
            }
            finally
            {
                // The finally block closes con1 on every path, including the early returns and the
                // return after a sequence failure.
                DataAccessLayer.con1.Close();
            }
        }
    }
}
