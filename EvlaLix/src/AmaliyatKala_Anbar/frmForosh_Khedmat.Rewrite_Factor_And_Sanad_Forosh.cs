/*
 * Writes a previously loaded service-sale invoice and its accounting voucher back to the database
 * from snapshots the form holds in dtOld_hazine, dtOld_Factor_Khedmat and dt_Old_S. It first
 * reloads the invoice's cost rows and stops if they differ from dtOld_hazine. It then checks that
 * each saved line's service and the invoice's account party still exist. Only after these checks
 * pass does it write, in order, the invoice header, the line items, the attachments, the voucher
 * header and the voucher lines created by tbl_FF_KHed. A failed write throws, which rolls back
 * DataAccessLayer.objTrans; success commits it, and con1 is closed on every exit.
 */
using System;
using System.Data;
using FarsiMessageBox;
using System.IO.Compression;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ClassLayer;
using System.Linq;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using DorlaRex;
using System.Net.Http;
using Newtonsoft.Json.Linq;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        /// <summary>
        /// Returns true only after every write has succeeded and been committed. Returns false when
        /// a pre-check fails, before anything is written, or when any step throws. In both cases a
        /// message has already been shown to the user.
        /// </summary>
        bool Rewrite_Factor_And_Sanad_Forosh_Function()
        {
            // Everything, including the early returns, runs inside try so that the finally block
            // closes con1 on every path.
            try
            {
                //----------------------------------
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_FF_KHed1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                // The freshly loaded rows in dtSearch are compared with the snapshot dtOld_hazine.
                // Any difference in row count stops the rewrite, for example 2 saved cost rows
                // against 3 now in the database.
                if ((dtOld_hazine.Rows.Count > 0 && dtSearch.Rows.Count <= 0) ||
                (dtOld_hazine.Rows.Count <= 0 && dtSearch.Rows.Count > 0) ||
                !(dtOld_hazine.Rows.Count == dtSearch.Rows.Count))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(
                    0,
                    ".هزینه های مربوط به فاکتور تغییر یافته است. تغییرات فاکتور باید ثبت گردد", "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Returning here leaves the database untouched, since no write has happened
                    // yet.
                    return false;
                }
                // Rows are matched by position, so the same cost rows returned in a different
                // order also count as a change. The count check above guarantees dtSearch has a
                // row for every i.
                for (int i = 0; i < dtOld_hazine.Rows.Count; i++)
                {
                    // The negated block is true when any of the listed income or cost-of-income
                    // fields differs, and the last clause adds the account party. Values are
                    // compared as ToString text, so a DBNull on both sides compares equal as two
                    // empty strings.
                    if (
                    !(!(dtOld_hazine.Rows[i]["Cd_Moen_DarAmad"].ToString() != dtSearch.Rows[i]["Cd_Moen_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Cd_Tafsl_DarAmad"].ToString() != dtSearch.Rows[i]["Cd_Tafsl_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString() != dtSearch.Rows[i]["Name_tbl_Hesab_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString() != dtSearch.Rows[i]["ID_tbl_Hesab_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Mbg_DarAmad"].ToString() != dtSearch.Rows[i]["Mbg_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Mbg_DarAmad_Az"].ToString() != dtSearch.Rows[i]["Mbg_DarAmad_Az"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Mbg_Maliyat_DarAmad"].ToString() != dtSearch.Rows[i]["Mbg_Maliyat_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Mbg_Maliyat_DarAmad_Az"].ToString() != dtSearch.Rows[i]["Mbg_Maliyat_DarAmad_Az"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Darsad_Maliyat_DarAmad"].ToString() != dtSearch.Rows[i]["Darsad_Maliyat_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["P_User"].ToString() != dtSearch.Rows[i]["P_User"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["P_Sh"].ToString() != dtSearch.Rows[i]["P_Sh"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString() != dtSearch.Rows[i]["Cd_Moen_Bahaye_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString() != dtSearch.Rows[i]["Cd_Tafsl_Bahaye_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString() != dtSearch.Rows[i]["Name_tbl_Hesab_Bahaye_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString() != dtSearch.Rows[i]["ID_tbl_Hesab_Bahaye_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Mbg_Bahaye_DarAmad"].ToString() != dtSearch.Rows[i]["Mbg_Bahaye_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString() != dtSearch.Rows[i]["Mbg_Bahaye_DarAmad_Az"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString() != dtSearch.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString() != dtSearch.Rows[i]["Mbg_Maliyat_Bahaye_DarAmad_Az"].ToString()) &&
                    !(dtOld_hazine.Rows[i]["Darsad_Maliyat_Bahaye_DarAmad"].ToString() != dtSearch.Rows[i]["Darsad_Maliyat_Bahaye_DarAmad"].ToString())) ||
                    dtOld_hazine.Rows[i]["ID_tbl_TarafHesab"].ToString() != dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString()
                    )
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(
                        0,
                        ".هزینه های مربوط به فاکتور تغییر یافته است. تغییرات فاکتور باید ثبت گردد", "خطا",
                        "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                //----------------------------------
                for (int i = 0; i < dtOld_Factor_Khedmat.Rows.Count; i++)
                {
                    // Every saved line (a positive line id) is checked here, whether it is updated
                    // in place or inserted again further down.
                    if (long.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tbl_F_Aglm_Khed"].ToString()) > 0)
                    {
                        // The id is parsed to long and turned back into text before it goes into
                        // the SQL. A non-numeric value therefore throws FormatException and ends
                        // in the catch block instead of reaching the query.
                        dtSearch = khedmat_class.select("select ID_tbl_Khedmat from tbl_Khedmat where ID_tbl_Khedmat=" + long.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tbl_Khedmat"].ToString()).ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            // The row number in the message is one-based, so the first line is
                            // reported as row 1.
                            FarsiMessageBox.MsgBox.ShowMessage(
                            0,
                            ".خدمت قبلی وارد شده در ردیف شماره " + (i + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا",
                            "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            // As with the cost checks, nothing has been written yet when this
                            // returns.
                            return false;
                        }
                    }
                }
                // Header values such as the account party are read from row 0 only. An empty
                // dtOld_Factor_Khedmat makes Rows[0] throw, and the catch block reports it.
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString()).ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(
                    0,
                    ".طرفحساب قبلی در سیستم موجود نمی باشد", "خطا",
                    "تایید", "بله", "انصراف",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //----------------------------------
                Forosh_Khedmat_class._ID_tbl_TarafHesab = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString());
                // From here on the method writes. The header fields are copied from row 0 of the
                // snapshot onto Forosh_Khedmat_class before Update_Taransaction is called.
                Forosh_Khedmat_class._CoeBranch_TarafHesab = dtOld_Factor_Khedmat.Rows[0]["CoeBranch_TarafHesab"].ToString();
                Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab_Moj"].ToString());
                Forosh_Khedmat_class._Pors_Mbg = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Pors_Mbg"].ToString());
                // Convert.ToBoolean on the text accepts "True" or "False" in any letter case; any
                // other text throws FormatException.
                Forosh_Khedmat_class._rdo1 = Convert.ToBoolean(dtOld_Factor_Khedmat.Rows[0]["rdo1"].ToString());
                Forosh_Khedmat_class._rdo2 = Convert.ToBoolean(dtOld_Factor_Khedmat.Rows[0]["rdo2"].ToString());
                Forosh_Khedmat_class._Tkh_N_FF_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Tkh_N_FF_KHed"].ToString());
                Forosh_Khedmat_class._Tkh_K_FF_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Tkh_K_FF_KHed"].ToString());
                Forosh_Khedmat_class._Tkh_A_FF_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Tkh_A_FF_KHed"].ToString());
                Forosh_Khedmat_class._JM_FF_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["JM_FF_KHed"].ToString());
                Forosh_Khedmat_class._JAv_FF_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["JAv_FF_KHed"].ToString());
                Forosh_Khedmat_class._J_Hz_FF_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["J_Hz_FF_KHed"].ToString());
                Forosh_Khedmat_class._J_FF_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["J_FF_KHed"].ToString());
                Forosh_Khedmat_class._BG_FF_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["BG_FF_KHed"].ToString());
                Forosh_Khedmat_class._J_Tedad_Asli_FF_KHed = long.Parse(dtOld_Factor_Khedmat.Rows[0]["J_Tedad_Asli_FF_KHed"].ToString());
                Forosh_Khedmat_class._J_Tedad_Farei_FF_KHed = long.Parse(dtOld_Factor_Khedmat.Rows[0]["J_Tedad_Farei_FF_KHed"].ToString());
                Forosh_Khedmat_class._Dc_FF_KHed = dtOld_Factor_Khedmat.Rows[0]["Dc_FF_KHed"].ToString();
                Forosh_Khedmat_class._Dt_FF_KHed = dtOld_Factor_Khedmat.Rows[0]["Dt_FF_KHed"].ToString();
                // This is a direct cast rather than parsing, so the column must hold a real bool;
                // a DBNull value throws InvalidCastException.
                Forosh_Khedmat_class._Conred_FF_KHed = (bool)dtOld_Factor_Khedmat.Rows[0]["Conred_FF_KHed"];
                Forosh_Khedmat_class._ID_tbl_S1 = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_S1"].ToString());
                Forosh_Khedmat_class._ID_tbl_Bzy = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_Bzy"].ToString());
                Forosh_Khedmat_class._Prsnt_Bzy = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Prsnt_Bzy"].ToString());
                Forosh_Khedmat_class._Pdsh_Bzy = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Pdsh_Bzy"].ToString());
                Forosh_Khedmat_class._Number_Garardad = dtOld_Factor_Khedmat.Rows[0]["Number_Garardad"].ToString();
                Forosh_Khedmat_class._ID_tbl_Users = int.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_Users"].ToString());
                Forosh_Khedmat_class._ID_tbl_FF_KHed = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FF_KHed"].ToString());
                // A false result is turned into an exception so it takes the same rollback path as
                // a thrown error. In that case ex.Message is only the default exception text.
                if (!Forosh_Khedmat_class.Update_Taransaction())
                    throw new Exception();
                //----------------------------------
                Forosh_Khedmat_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // The last-update stamp pairs a Shamsi date with a 24-hour time, for example
                // 14:05:09 for just after two in the afternoon.
                Forosh_Khedmat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                // The invoice id is assigned again before the second update call.
                Forosh_Khedmat_class._ID_tbl_FF_KHed = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FF_KHed"].ToString());
                if (!Forosh_Khedmat_class.Update_LastUp_Taransaction())
                    throw new Exception();
                //-----------------------------
                for (int i = 0; i < dtOld_Factor_Khedmat.Rows.Count; i++)
                {
                    // This lookup decides between update and insert for each line. An id still
                    // present in tbl_F_Aglm_Khed is updated in place. An id not found, such as 0
                    // or a line removed since loading, is inserted as a new row.
                    dtSearch = Aglam_Factor_class.select_Taransaction("select ID_tbl_F_Aglm_Khed from tbl_F_Aglm_Khed where ID_tbl_F_Aglm_Khed=" + long.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tbl_F_Aglm_Khed"].ToString()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        // Both branches set the same line fields. The update branch then keys on
                        // ID_tbl_F_Aglm_Khed, while the insert branch instead links the row to its
                        // invoice.
                        Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tbl_Khedmat"].ToString());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Aglam_Factor_class._Tedad = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString());
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Fi_Bed_Haz"].ToString());
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString());
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString());
                        Aglam_Factor_class._M_T_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["M_T_Radf_K"].ToString());
                        Aglam_Factor_class._D_T_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["D_T_Radf_K"].ToString());
                        Aglam_Factor_class._MA_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["MA_Radf_K"].ToString());
                        Aglam_Factor_class._Mbg_MA_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Mbg_MA_Radf_K"].ToString());
                        Aglam_Factor_class._AV_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["AV_Radf_K"].ToString());
                        Aglam_Factor_class._Mbg_AV_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Mbg_AV_Radf_K"].ToString());
                        // V_Asl and V_Fare both take the Tedad column, so a quantity of 3 writes 3
                        // to Tedad, V_Asl and V_Fare.
                        Aglam_Factor_class._V_Asl = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString());
                        Aglam_Factor_class._V_Fare = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString());
                        Aglam_Factor_class._M_KHLS = double.Parse(dtOld_Factor_Khedmat.Rows[i]["M_KHLS"].ToString());
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tbl_TarafHesab_Moj_Rdf"].ToString());
                        Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Pors_Dr_Rdf"].ToString());
                        Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Pors_Mbg_Rdf"].ToString());
                        Aglam_Factor_class._ID_tbl_F_Aglm_Khed = long.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tbl_F_Aglm_Khed"].ToString());
                        if (!Aglam_Factor_class.Update_Taransaction())
                            throw new Exception();
                    }
                    else
                    {
                        Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tbl_Khedmat"].ToString());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tblVahede_Kala"].ToString());
                        Aglam_Factor_class._Tedad = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString());
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Fi_Bed_Haz"].ToString());
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString());
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Fi_Ba_Takh"].ToString());
                        Aglam_Factor_class._M_T_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["M_T_Radf_K"].ToString());
                        Aglam_Factor_class._D_T_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["D_T_Radf_K"].ToString());
                        Aglam_Factor_class._MA_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["MA_Radf_K"].ToString());
                        Aglam_Factor_class._Mbg_MA_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Mbg_MA_Radf_K"].ToString());
                        Aglam_Factor_class._AV_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["AV_Radf_K"].ToString());
                        Aglam_Factor_class._Mbg_AV_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Mbg_AV_Radf_K"].ToString());
                        Aglam_Factor_class._V_Asl = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString());
                        Aglam_Factor_class._V_Fare = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Tedad"].ToString());
                        Aglam_Factor_class._M_KHLS = double.Parse(dtOld_Factor_Khedmat.Rows[i]["M_KHLS"].ToString());
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(dtOld_Factor_Khedmat.Rows[i]["ID_tbl_TarafHesab_Moj_Rdf"].ToString());
                        Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Pors_Dr_Rdf"].ToString());
                        Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(dtOld_Factor_Khedmat.Rows[i]["Pors_Mbg_Rdf"].ToString());
                        // The invoice link comes from row 0 for every inserted line. All
                        // reinserted lines are therefore attached to the invoice id and type of
                        // the header row.
                        Aglam_Factor_class._ID_tbl_F = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_F"].ToString());
                        Aglam_Factor_class._Type_tbl_F = dtOld_Factor_Khedmat.Rows[0]["Type_tbl_F"].ToString();
                        if (!Aglam_Factor_class.Insert_Taransaction())
                            throw new Exception();
                    }
                }
                //-----------------------------
                int Rows_Count = 0;
                // Attachments are replaced as a whole. When dtPeyvast_Factors is null, the stored
                // files are left as they are. An empty but non-null table deletes every file of
                // this invoice and inserts none.
                if (GlobalVars.dtPeyvast_Factors != null)
                {
                    // The delete targets all files with this invoice id and the type tbl_FF_KHed,
                    // and the loop then re-adds each row of dtPeyvast_Factors.
                    files_F_class._ID_tbl_F = ID_tbl_FF_KHed1;
                    files_F_class._Type_tbl_F = "tbl_FF_KHed";
                    if (!files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction())
                        throw new Exception();
                    Rows_Count = GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (int i = 0; i < Rows_Count; i++)
                    {
                        files_F_class._Desc_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = GlobalVars.dtPeyvast_Factors.Rows[i]["Extention_Files_F"].ToString();
                        // The byte column is cast directly, so a row whose Byte_Files_F is DBNull
                        // throws InvalidCastException and rolls back the whole rewrite.
                        files_F_class._Byte_Files_F = (byte[])GlobalVars.dtPeyvast_Factors.Rows[i]["Byte_Files_F"];
                        files_F_class._ID_tbl_F = ID_tbl_FF_KHed1;
                        files_F_class._Type_tbl_F = "tbl_FF_KHed";
                        if (!files_F_class.insert_Taransaction())
                            throw new Exception();
                    }
                }
                //---------------
                s1_class._Date_S1 = dt_Old_S.Rows[0]["Date_S1"].ToString();
                // Row 0 of dt_Old_S supplies the voucher header, while every row also carries one
                // voucher line that the loops below read.
                s1_class._Time_S1 = dt_Old_S.Rows[0]["Time_S1"].ToString();
                s1_class._Desc_S1 = dt_Old_S.Rows[0]["Desc_S1"].ToString();
                s1_class._J_S1 = double.Parse(dt_Old_S.Rows[0]["J_S1"].ToString());
                s1_class._ID_tbl_Users = int.Parse(dt_Old_S.Rows[0]["ID_tbl_Users"].ToString());
                s1_class._ID_tbl_S1 = long.Parse(dt_Old_S.Rows[0]["ID_tbl_S1"].ToString());
                if (!s1_class.Update_Taransaction())
                    throw new Exception();
                //----------------------------------
                s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // The voucher gets the same 24-hour stamp, and its id is set again, as in the
                // invoice update.
                s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_S1 = long.Parse(dt_Old_S.Rows[0]["ID_tbl_S1"].ToString());
                if (!s1_class.Update_LastUp_Taransaction())
                    throw new Exception();
                //-----------------------------
                for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                {
                    // Only voucher lines created by tbl_FF_KHed are deleted and recreated. Lines
                    // with any other Created_By_Tb_N_S2 value stay in the voucher unchanged.
                    if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_FF_KHed")
                    {
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S2"].ToString());
                        if (!s2_class.Delete_Taransaction())
                            throw new Exception();
                    }
                }
                // All matching lines are deleted by the loop above before any is reinserted here.
                // Each insert copies the snapshot row's values, including its Created_By_Tb_I_S2
                // link.
                for (int i = 0; i < dt_Old_S.Rows.Count; i++)
                {
                    if (dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString() == "tbl_FF_KHed")
                    {
                        s2_class._Name_Hst_S2 = dt_Old_S.Rows[i]["Name_Hst_S2"].ToString();
                        s2_class._Code_Hst_S2 = dt_Old_S.Rows[i]["Code_Hst_S2"].ToString();
                        s2_class._Name_HsMt_S2 = dt_Old_S.Rows[i]["Name_HsMt_S2"].ToString();
                        s2_class._Code_HsMt_S2 = dt_Old_S.Rows[i]["Code_HsMt_S2"].ToString();
                        // The two higher-level codes are prefixes of Code_HsMt_S2: for "12345678"
                        // the 4-character code is "1234" and the 2-character code is "12". A code
                        // shorter than 4 characters throws ArgumentOutOfRangeException and rolls
                        // everything back.
                        s2_class._Code_HsKt_S2 = dt_Old_S.Rows[i]["Code_HsMt_S2"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dt_Old_S.Rows[i]["Code_HsMt_S2"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dt_Old_S.Rows[i]["Name_tbl_Self_Hesab_S2"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_Self_Hesab_S2"].ToString());
                        s2_class._Desc_S2 = dt_Old_S.Rows[i]["Desc_S2"].ToString();
                        s2_class._Bedehkar_S2 = double.Parse(dt_Old_S.Rows[i]["Bedehkar_S2"].ToString());
                        s2_class._Bestankar_S2 = double.Parse(dt_Old_S.Rows[i]["Bestankar_S2"].ToString());
                        s2_class._ID_tbl_S1 = long.Parse(dt_Old_S.Rows[i]["ID_tbl_S1"].ToString());
                        s2_class._Create_By_Frm_P_s2 = dt_Old_S.Rows[i]["Create_By_Frm_P_s2"].ToString();
                        s2_class._Created_By_Tb_N_S2 = dt_Old_S.Rows[i]["Created_By_Tb_N_S2"].ToString();
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dt_Old_S.Rows[i]["Created_By_Tb_I_S2"].ToString());
                        if (!s2_class.Insert_Taransaction())
                            throw new Exception();
                    }
                }
                // Commit is reached only if every write above returned true. The transaction is
                // then disposed and set to null, so later code does not find a finished
                // transaction still assigned.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                return true;
            }
            catch (Exception ex)
            {
                // ex.Message is shown as it is, so for a failed write turned into an exception
                // above, the user sees only the generic exception text.
                FarsiMessageBox.MsgBox.ShowMessage(
                0,
                ex.Message, "خطا",
                "تایید", "بله", "انصراف",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // Rollback runs only when a transaction is still assigned. It is then disposed and
                // cleared the same way as after a commit.
                if (DataLayer.DataAccessLayer.objTrans != null)
                {
                    DataLayer.DataAccessLayer.objTrans.Rollback();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                }
                return false;
            }
            finally
            {
                // Runs after every return, including the validation returns that never write, so
                // con1 is closed however the method ends.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }
    }
}
