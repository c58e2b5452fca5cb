/*
 * Puts a saved BargashtAz_Forosh_Khedmat invoice and its accounting document back to the values
 * held in dtOld_Factor_Khedmat and dt_Old_S, and clears shared state when the form closes. The
 * rewrite first checks, with no writes, that the invoice's stored expenses still match dtSearch
 * and that every saved service and the saved TarafHesab still exist. It then writes in this order
 * through the *_Taransaction calls: the invoice header, its lines, its attachments, the S1 header,
 * then the S2 rows. The shared DataLayer.DataAccessLayer.objTrans is committed at the end or
 * rolled back in the catch, and con1 is closed in the finally on every path. The close handler
 * zeroes global IDs, drops the global attachment table and disposes the form's DataTables.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;
using Drawing = System.Drawing.Text;

namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat
    {
        /// <summary>
        /// Returns true only after a commit. It returns false when a check fails, in which case a
        /// message is shown and nothing is written, or when any step throws, in which case the open
        /// transaction is rolled back.
        /// </summary>
        private bool Rewrite_Factor_And_Sanad_BargashtAz_Forosh_Function()//--------BargashtAz_Forosh_Khedmat
        {
            try
            {
                // Reads the expense rows now stored for this invoice from Proc_tbl_FF ("Haz_F"),
                // filtered by Type_tbl_F 'tbl_FFB_KHed' and ID_tbl_FF_KHed1. On entry dtSearch
                // must hold the form's copy of the same expense columns, because the next checks
                // compare the two tables.
                dtOld_hazine = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F", ID_tbl_FF_KHed1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FFB_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                // Stops whenever the row counts differ, and that includes the case where one side
                // is empty and the other is not. The checks after this rely on equal counts, so a
                // row index is valid in both tables.
                if ((dtOld_hazine.Rows.Count == 0 && dtSearch.Rows.Count > 0) || (dtOld_hazine.Rows.Count > 0 && dtSearch.Rows.Count == 0) || dtOld_hazine.Rows.Count != dtSearch.Rows.Count)
                {
                    MsgBox.ShowMessage(0, ".هزینه های مربوط به فاکتور تغییر یافته است. تغییرات فاکتور باید ثبت گردد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Rows are compared pairwise by position, so order matters. If the stored rows are
                // [A, B] and dtSearch holds [B, A], that counts as a change even though the same
                // expenses are present.
                for (int cc = 0; cc < dtOld_hazine.Rows.Count; cc++)
                {
                    // Every listed column is compared as a string. A value stored as 100 that is
                    // read back as 100.00 therefore counts as changed.
                    if (dtOld_hazine.Rows[cc]["N_Hst_Haz_F"].ToString() != dtSearch.Rows[cc]["N_Hst_Haz_F"].ToString() || dtOld_hazine.Rows[cc]["ID_tbl_Sarfasl"].ToString() != dtSearch.Rows[cc]["ID_tbl_Sarfasl"].ToString()
                        || dtOld_hazine.Rows[cc]["M_Haz_F"].ToString() != dtSearch.Rows[cc]["M_Haz_F"].ToString() || dtOld_hazine.Rows[cc]["D_Haz_F"].ToString() != dtSearch.Rows[cc]["D_Haz_F"].ToString()
                        || dtOld_hazine.Rows[cc]["J_Haz_F"].ToString() != dtSearch.Rows[cc]["J_Haz_F"].ToString() || dtOld_hazine.Rows[cc]["P_User_Haz_F"].ToString() != dtSearch.Rows[cc]["P_User_Haz_F"].ToString()
                        || dtOld_hazine.Rows[cc]["P_Sh_Haz_F"].ToString() != dtSearch.Rows[cc]["P_Sh_Haz_F"].ToString() || dtOld_hazine.Rows[cc]["ID_tbl_TarafHesab_Haz"].ToString() != dtSearch.Rows[cc]["ID_tbl_TarafHesab_Haz"].ToString()
                        || dtOld_hazine.Rows[cc]["Type_TarafHesab_Haz_P"].ToString() != dtSearch.Rows[cc]["Type_TarafHesab_Haz_P"].ToString() || dtOld_hazine.Rows[cc]["Type_TarafHesab_Haz_E"].ToString() != dtSearch.Rows[cc]["Type_TarafHesab_Haz_E"].ToString()
                        || dtOld_hazine.Rows[cc]["Code_HsMt_S2_Haz"].ToString() != dtSearch.Rows[cc]["Code_HsMt_S2_Haz"].ToString())
                    {
                        MsgBox.ShowMessage(0, ".هزینه های مربوط به فاکتور تغییر یافته است. تغییرات فاکتور باید ثبت گردد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                }
                // Every saved line (a positive ID_tbl_F_Aglm_Khed) is checked for a service that
                // still exists. This check reuses dtSearch, so the expense comparison above must
                // run first.
                for (int cc = 0; cc < dtOld_Factor_Khedmat.Rows.Count; cc++)
                {
                    // Only lines with a positive ID_tbl_F_Aglm_Khed are checked, which means lines
                    // that already have a saved row. A line with ID 0 is skipped here and inserted
                    // later.
                    if (long.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tbl_F_Aglm_Khed"].ToString()) > 0)
                    {
                        // The ID is parsed to long and then written back as text before it is
                        // added to the query. A non-numeric cell throws here, before any write
                        // happens.
                        dtSearch = khedmat_class.select("select ID_tbl_Khedmat from tbl_Khedmat where ID_tbl_Khedmat=" + long.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tbl_Khedmat"].ToString()).ToString());
                        if (dtSearch.Rows.Count == 0)
                        {
                            // The row number in the message is 1-based. For example, cc = 2 is
                            // reported as row 3.
                            MsgBox.ShowMessage(0, ".خدمت قبلی وارد شده در ردیف شماره " + (cc + 1).ToString() + " در سیستم موجود نمی باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Rows[0] is read without a count check, so dtOld_Factor_Khedmat must have at
                // least one row. If it is empty, IndexOutOfRangeException is thrown and shown by
                // the catch.
                dtSearch = Tarafhesab_class.select("select ID_tbl_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString()).ToString());
                if (dtSearch.Rows.Count == 0)
                {
                    MsgBox.ShowMessage(0, ".طرفحساب قبلی در سیستم موجود نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                //--------------------------------
                BargashtAz_Forosh_Khedmat_class._ID_tbl_TarafHesab = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab"].ToString());
                // Header fields are all taken from row 0. Every line row is expected to carry the
                // same header values.
                BargashtAz_Forosh_Khedmat_class._CoeBranch_TarafHesab = dtOld_Factor_Khedmat.Rows[0]["CoeBranch_TarafHesab"].ToString();
                BargashtAz_Forosh_Khedmat_class._ID_tbl_TarafHesab_Moj = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_TarafHesab_Moj"].ToString());
                BargashtAz_Forosh_Khedmat_class._Pors_Mbg = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Pors_Mbg"].ToString());
                // Convert.ToBoolean parses the cell's text, so it accepts "True" or "False" in any
                // letter case. Any other text throws FormatException.
                BargashtAz_Forosh_Khedmat_class._rdo1 = ((System.Convert.ToBoolean(dtOld_Factor_Khedmat.Rows[0]["rdo1"].ToString()) == true) ? true : false);
                BargashtAz_Forosh_Khedmat_class._rdo2 = ((System.Convert.ToBoolean(dtOld_Factor_Khedmat.Rows[0]["rdo2"].ToString()) == true) ? true : false);
                BargashtAz_Forosh_Khedmat_class._Tkh_N_FFB_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Tkh_N_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._Tkh_K_FFB_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Tkh_K_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._Tkh_A_FFB_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Tkh_A_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._JM_FFB_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["JM_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._JAv_FFB_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["JAv_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._J_Hz_FFB_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["J_Hz_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._J_FFB_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["J_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._BG_FFB_KHed = double.Parse(dtOld_Factor_Khedmat.Rows[0]["BG_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._J_Tedad_Asli_FFB_KHed = long.Parse(dtOld_Factor_Khedmat.Rows[0]["J_Tedad_Asli_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._J_Tedad_Farei_FFB_KHed = long.Parse(dtOld_Factor_Khedmat.Rows[0]["J_Tedad_Farei_FFB_KHed"].ToString());
                BargashtAz_Forosh_Khedmat_class._Dc_FFB_KHed = dtOld_Factor_Khedmat.Rows[0]["Dc_FFB_KHed"].ToString();
                BargashtAz_Forosh_Khedmat_class._Dt_FFB_KHed = dtOld_Factor_Khedmat.Rows[0]["Dt_FFB_KHed"].ToString();
                // A direct cast is used here, so the cell must hold a boxed bool. DBNull throws
                // InvalidCastException.
                BargashtAz_Forosh_Khedmat_class._Conred_FFB_KHed = (bool)dtOld_Factor_Khedmat.Rows[0]["Conred_FFB_KHed"];
                BargashtAz_Forosh_Khedmat_class._ID_tbl_S1 = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_S1"].ToString());
                BargashtAz_Forosh_Khedmat_class._ID_tbl_Bzy = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_Bzy"].ToString());
                BargashtAz_Forosh_Khedmat_class._Prsnt_Bzy = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Prsnt_Bzy"].ToString());
                BargashtAz_Forosh_Khedmat_class._Pdsh_Bzy = double.Parse(dtOld_Factor_Khedmat.Rows[0]["Pdsh_Bzy"].ToString());
                BargashtAz_Forosh_Khedmat_class._ID_tbl_Users = int.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_Users"].ToString());
                BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FFB_KHed"].ToString());
                // The exception is raised with no message. The catch therefore shows .NET's
                // default exception message and rolls back.
                if (BargashtAz_Forosh_Khedmat_class.Update_Taransaction() == false) throw new Exception();
                // The last-update stamp is set only after the main header update succeeds. The
                // date is converted to Shamsi form, and the time uses a 24-hour clock, for example
                // 14:05:09.
                BargashtAz_Forosh_Khedmat_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                BargashtAz_Forosh_Khedmat_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                // The ID is assigned again before the second call, so that
                // Update_LastUp_Taransaction targets the same header row.
                BargashtAz_Forosh_Khedmat_class._ID_tbl_FFB_KHed = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_FFB_KHed"].ToString());
                if (BargashtAz_Forosh_Khedmat_class.Update_LastUp_Taransaction() == false) throw new Exception();
                for (int cc = 0; cc < dtOld_Factor_Khedmat.Rows.Count; cc++)
                {
                    // This check runs inside the transaction. A saved line that still exists is
                    // updated; a line with no matching row, such as one with ID 0 or one deleted
                    // since, is inserted. For example, with rows of ID 15 and 0, row 15 is updated
                    // if it is present and row 0 is inserted.
                    dtSearch = Aglam_Factor_class.select_Taransaction("select ID_tbl_F_Aglm_Khed from tbl_F_Aglm_Khed where ID_tbl_F_Aglm_Khed=" + long.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tbl_F_Aglm_Khed"].ToString()).ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tbl_Khedmat"].ToString());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tblVahede_Kala"].ToString());
                        Aglam_Factor_class._Tedad = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Tedad"].ToString());
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Fi_Bed_Haz"].ToString());
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Fi_Ba_Takh"].ToString());
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Fi_Ba_Takh"].ToString());
                        Aglam_Factor_class._M_T_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["M_T_Radf_K"].ToString());
                        Aglam_Factor_class._D_T_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["D_T_Radf_K"].ToString());
                        Aglam_Factor_class._MA_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["MA_Radf_K"].ToString());
                        Aglam_Factor_class._Mbg_MA_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Mbg_MA_Radf_K"].ToString());
                        Aglam_Factor_class._AV_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["AV_Radf_K"].ToString());
                        Aglam_Factor_class._Mbg_AV_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Mbg_AV_Radf_K"].ToString());
                        // Both _V_Asl and _V_Fare are filled from the Tedad column, the same
                        // column used for _Tedad.
                        Aglam_Factor_class._V_Asl = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Tedad"].ToString());
                        Aglam_Factor_class._V_Fare = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Tedad"].ToString());
                        Aglam_Factor_class._M_KHLS = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["M_KHLS"].ToString());
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tbl_TarafHesab_Moj_Rdf"].ToString());
                        Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Pors_Dr_Rdf"].ToString());
                        Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Pors_Mbg_Rdf"].ToString());
                        // The row key is set last. Every other property written above belongs to
                        // the row with this ID.
                        Aglam_Factor_class._ID_tbl_F_Aglm_Khed = long.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tbl_F_Aglm_Khed"].ToString());
                        if (Aglam_Factor_class.Update_Taransaction() == false) throw new Exception();
                    }
                    else
                    {
                        Aglam_Factor_class._ID_tbl_Khedmat = long.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tbl_Khedmat"].ToString());
                        Aglam_Factor_class._ID_tblVahede_Kala = int.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tblVahede_Kala"].ToString());
                        Aglam_Factor_class._Tedad = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Tedad"].ToString());
                        Aglam_Factor_class._Fi_Bed_Haz = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Fi_Bed_Haz"].ToString());
                        Aglam_Factor_class._Fi_Ba_Takh = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Fi_Ba_Takh"].ToString());
                        Aglam_Factor_class._Fi_Ba_Haz = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Fi_Ba_Takh"].ToString());
                        Aglam_Factor_class._M_T_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["M_T_Radf_K"].ToString());
                        Aglam_Factor_class._D_T_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["D_T_Radf_K"].ToString());
                        Aglam_Factor_class._MA_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["MA_Radf_K"].ToString());
                        Aglam_Factor_class._Mbg_MA_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Mbg_MA_Radf_K"].ToString());
                        Aglam_Factor_class._AV_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["AV_Radf_K"].ToString());
                        Aglam_Factor_class._Mbg_AV_Radf_K = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Mbg_AV_Radf_K"].ToString());
                        Aglam_Factor_class._V_Asl = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Tedad"].ToString());
                        Aglam_Factor_class._V_Fare = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Tedad"].ToString());
                        Aglam_Factor_class._M_KHLS = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["M_KHLS"].ToString());
                        Aglam_Factor_class._ID_tbl_TarafHesab_Moj_Rdf = long.Parse(dtOld_Factor_Khedmat.Rows[cc]["ID_tbl_TarafHesab_Moj_Rdf"].ToString());
                        Aglam_Factor_class._Pors_Dr_Rdf = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Pors_Dr_Rdf"].ToString());
                        Aglam_Factor_class._Pors_Mbg_Rdf = double.Parse(dtOld_Factor_Khedmat.Rows[cc]["Pors_Mbg_Rdf"].ToString());
                        // Inserted lines are attached to the invoice through ID_tbl_F and
                        // Type_tbl_F from row 0, not from row cc. Every new line therefore joins
                        // the same invoice.
                        Aglam_Factor_class._ID_tbl_F = long.Parse(dtOld_Factor_Khedmat.Rows[0]["ID_tbl_F"].ToString());
                        Aglam_Factor_class._Type_tbl_F = dtOld_Factor_Khedmat.Rows[0]["Type_tbl_F"].ToString();
                        if (Aglam_Factor_class.Insert_Taransaction() == false) throw new Exception();
                    }
                }
                int zxc = 0;
                // Attachments are rewritten only when the global table is non-null. When it is
                // null, the stored attachments are left untouched.
                if (ClassLayer.GlobalVars.dtPeyvast_Factors != null)
                {
                    files_F_class._ID_tbl_F = ID_tbl_FF_KHed1;
                    files_F_class._Type_tbl_F = "tbl_FFB_KHed";
                    // All attachments stored for this invoice are deleted first, and then every
                    // row of dtPeyvast_Factors is inserted. The global table therefore replaces
                    // the stored set as a whole. An empty table leaves the invoice with no
                    // attachments.
                    if (files_F_class.delete_By_ID_And_Type_tbl_F_Taransaction() == false) throw new Exception();
                    zxc = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows.Count;
                    for (int cc = 0; cc < zxc;cc++)
                    {
                        files_F_class._Desc_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[cc]["Desc_Files_F"].ToString();
                        files_F_class._Extention_Files_F = ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[cc]["Extention_Files_F"].ToString();
                        // A direct cast is used here, so a row whose Byte_Files_F is DBNull throws
                        // InvalidCastException, and the whole rewrite rolls back.
                        files_F_class._Byte_Files_F = (byte[])ClassLayer.GlobalVars.dtPeyvast_Factors.Rows[cc]["Byte_Files_F"];
                        // ID and type are set again on every pass, because the same files_F_class
                        // instance is reused for each insert.
                        files_F_class._ID_tbl_F = ID_tbl_FF_KHed1;
                        files_F_class._Type_tbl_F = "tbl_FFB_KHed";
                        if (files_F_class.insert_Taransaction() == false) throw new Exception();
                    }
                }
                //---------------------------------tbl_S1Tbl_S2--------------------------------
                s1_class._Date_S1 = dt_Old_S.Rows[0]["Date_S1"].ToString();
                s1_class._Time_S1 = dt_Old_S.Rows[0]["Time_S1"].ToString();
                s1_class._Desc_S1 = dt_Old_S.Rows[0]["Desc_S1"].ToString();
                s1_class._J_S1 = double.Parse(dt_Old_S.Rows[0]["J_S1"].ToString());
                s1_class._ID_tbl_Users = int.Parse(dt_Old_S.Rows[0]["ID_tbl_Users"].ToString());
                s1_class._ID_tbl_S1 = long.Parse(dt_Old_S.Rows[0]["ID_tbl_S1"].ToString());
                // The S1 header values set above come from row 0 of dt_Old_S. Every S2 row in that
                // table is expected to share this ID_tbl_S1.
                if (s1_class.Update_Taransaction() == false) throw new Exception();
                // The order matches the invoice header: the main update runs first, and the
                // last-update stamp and the ID are set afterwards for Update_LastUp_Taransaction.
                s1_class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                s1_class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                s1_class._ID_tbl_S1 = long.Parse(dt_Old_S.Rows[0]["ID_tbl_S1"].ToString());
                if (s1_class.Update_LastUp_Taransaction() == false) throw new Exception();
                // Only S2 rows created by tbl_FFB_KHed are deleted. Rows created by other tables
                // stay as they are. The whole delete pass finishes before the insert pass starts.
                for (int cc = 0; cc < dt_Old_S.Rows.Count; cc++)
                {
                    if (dt_Old_S.Rows[cc]["Created_By_Tb_N_S2"].ToString() == "tbl_FFB_KHed")
                    {
                        s2_class._ID_tbl_S2 = long.Parse(dt_Old_S.Rows[cc]["ID_tbl_S2"].ToString());
                        if (s2_class.Delete_Taransaction() == false) throw new Exception();
                    }
                }
                // The same filtered rows are inserted again from dt_Old_S. They are rebuilt with
                // their stored amounts and links rather than kept as the rows just deleted.
                for (int cc = 0; cc < dt_Old_S.Rows.Count; cc++)
                {
                    if (dt_Old_S.Rows[cc]["Created_By_Tb_N_S2"].ToString() == "tbl_FFB_KHed")
                    {
                        s2_class._Name_Hst_S2 = dt_Old_S.Rows[cc]["Name_Hst_S2"].ToString();
                        s2_class._Code_Hst_S2 = dt_Old_S.Rows[cc]["Code_Hst_S2"].ToString();
                        s2_class._Name_HsMt_S2 = dt_Old_S.Rows[cc]["Name_HsMt_S2"].ToString();
                        s2_class._Code_HsMt_S2 = dt_Old_S.Rows[cc]["Code_HsMt_S2"].ToString();
                        // The two parent codes are prefixes of Code_HsMt_S2. For example,
                        // "12345678" gives "1234" and "12". A code shorter than four characters
                        // throws ArgumentOutOfRangeException, which the catch turns into a
                        // rollback.
                        s2_class._Code_HsKt_S2 = dt_Old_S.Rows[cc]["Code_HsMt_S2"].ToString().Substring(0, 4);
                        s2_class._Code_HsGt_S2 = dt_Old_S.Rows[cc]["Code_HsMt_S2"].ToString().Substring(0, 2);
                        s2_class._Name_tbl_Self_Hesab_S2 = dt_Old_S.Rows[cc]["Name_tbl_Self_Hesab_S2"].ToString();
                        s2_class._ID_tbl_Self_Hesab_S2 = long.Parse(dt_Old_S.Rows[cc]["ID_tbl_Self_Hesab_S2"].ToString());
                        s2_class._Desc_S2 = dt_Old_S.Rows[cc]["Desc_S2"].ToString();
                        s2_class._Bedehkar_S2 = double.Parse(dt_Old_S.Rows[cc]["Bedehkar_S2"].ToString());
                        s2_class._Bestankar_S2 = double.Parse(dt_Old_S.Rows[cc]["Bestankar_S2"].ToString());
                        s2_class._ID_tbl_S1 = long.Parse(dt_Old_S.Rows[cc]["ID_tbl_S1"].ToString());
                        s2_class._Create_By_Frm_P_s2 = dt_Old_S.Rows[cc]["Create_By_Frm_P_s2"].ToString();
                        s2_class._Created_By_Tb_N_S2 = dt_Old_S.Rows[cc]["Created_By_Tb_N_S2"].ToString();
                        // Created_By_Tb_I_S2 is copied as stored. Each reinserted row keeps its
                        // link to the record that created it.
                        s2_class._Created_By_Tb_I_S2 = long.Parse(dt_Old_S.Rows[cc]["Created_By_Tb_I_S2"].ToString());
                        if (s2_class.Insert_Taransaction() == false) throw new Exception();
                    }
                }
                // The commit runs only after every write above has succeeded. Setting objTrans to
                // null afterwards keeps the catch from rolling back a transaction that is already
                // finished.
                DataLayer.DataAccessLayer.objTrans.Commit();
                DataLayer.DataAccessLayer.objTrans.Dispose();
                DataLayer.DataAccessLayer.objTrans = null;
                return true;
            }
            catch (Exception aa)
            {
                // The message is shown before the rollback. The null check skips the rollback when
                // no transaction is open or it has already been cleared.
                MsgBox.ShowMessage(0, aa.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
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
                // The connection is closed on the success path, on the early validation returns
                // and after a rollback. Each call therefore leaves con1 closed.
                DataLayer.DataAccessLayer.con1.Close();
            }
        }

        /// <summary>
        /// Clears the global IDs and the global attachment table so that the next form starts with
        /// no leftover selection. The disposes run in order, so if one table is null, the
        /// NullReferenceException skips the rest and only its message is shown.
        /// </summary>
        private void frmForosh_Khedmat_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                ClassLayer.GlobalVars.Global_ID_tbl_Khedmat = 0;
                ClassLayer.GlobalVars.Global_ID_tbl_S1 = 0;
                // Setting this to null means the next rewrite leaves stored attachments alone
                // unless the table is filled again, because of the null check before the
                // attachment rewrite.
                ClassLayer.GlobalVars.dtPeyvast_Factors = null;
                dtTarafHesab.Dispose();
                dtSearch.Dispose();
                dthazine_By_Company.Dispose();
                dt_Old_S.Dispose();
                dtOld_Factor_Khedmat.Dispose();
            }
            catch (Exception aa)
            {
                MsgBox.ShowMessage(0, aa.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
