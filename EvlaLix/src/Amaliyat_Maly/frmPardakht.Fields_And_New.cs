/*
 * Holds the payment form's state fields and the New button handler, which decides whether the
 * current payment may be cleared for a fresh entry. The handler reads shared fields (the stored
 * record id `ID_tbl_PA1`, the save flag, the amount `J_PA`, the caller mode and the loaded
 * snapshot tables) to pick a path. It either asks the user, delegates to `btnSave_Click` and
 * checks the save flag afterwards, or deletes unattached cheque rows before clearing.
 * `Clear_TexBoxes` ends every path that lets the form move on. Paths that keep the current entry
 * return early instead.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using ClassLayer.Amaliyat_Paye;
using DevComponents.DotNetBar.Controls;
using FarsiMessageBox;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht : Form
    {
        #region member
        /// <summary>
        /// Caller mode: an empty string and a non-empty string lead to different discard and guard
        /// behaviour in `btnNew_Click`.
        /// </summary>
        private string Call_This_Page_For1;
        private DataGridViewX DgKhrj_Ch;
        private CheckBox chkUse_AvalD;
        private DataGridViewX DGChek;
        private DataGridViewTextBoxColumn ID_tbl_P_Ch;
        private DataGridViewTextBoxColumn ID_tbl_D_Ch;
        private DataGridViewTextBoxColumn ID_tbl_PA;
        private DataGridViewTextBoxColumn ID_tbl_Daryaft_Chek;
        private DataGridViewTextBoxColumn ID_tbl_Khrj_Ch;
        /// <summary>
        /// Zero means the payment has no stored id yet, which selects the first branch of
        /// `btnNew_Click`. A non-zero value selects the edit branch.
        /// </summary>
        private long ID_tbl_PA1;
        private tbl_P_Ch_Class P_Ch_class;
        private tbl_V_P_Ch_Class V_P_Ch_class;
        private tbl_Khrj_Ch_Class Khrj_Ch_class;
        private tbl_V_Khrj_Ch_Class V_Khrj_Ch_class;
        private tbl_D_Ch_Class chek_class;
        private tbl_Daryaft_Chek_Class daryaft_Chek_class;
        /// <summary>
        /// Scratch table reused for each lookup query in `btnNew_Click`. Each query overwrites the
        /// previous result.
        /// </summary>
        private DataTable dtSearch;
        /// <summary>
        /// Snapshot whose first row's `Vazyat_S1` is checked. When the snapshot has no rows, that
        /// check is skipped.
        /// </summary>
        private DataTable dt_Old_S;
        /// <summary>
        /// Snapshot whose first row's `C_B_frm` is read without a row-count check, so it must hold
        /// at least one row whenever the edit branch runs.
        /// </summary>
        private DataTable dt_Old_PA;
        /// <summary>
        /// Compared with "Not_Saved". After calling `btnSave_Click`, the handler rereads it to
        /// learn whether the save went through.
        /// </summary>
        private string Save_PardaKht_And_Sanad;
        /// <summary>
        /// A value of exactly 0.0 skips the unsaved-changes prompt for a new payment, so the form
        /// clears straight away.
        /// </summary>
        private double J_PA;
        /// <summary>
        /// When this equals "Close_Without_Update", an edited payment is cleared without any prompt
        /// or save.
        /// </summary>
        private string Close_This_Page_Without_Update;
        #endregion
        #region method
       
        /// <summary>
        /// Clears the form for a new payment unless an unsaved entry must first be saved, kept or
        /// discarded. Any dialog result not handled below falls through to `Clear_TexBoxes`.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Applies only to a payment that is not stored yet, unsaved and has a non-zero amount.
            if (ID_tbl_PA1 == 0L && Save_PardaKht_And_Sanad == "Not_Saved" && !(J_PA == 0.0))
            {
                DialogResult dialogResult = MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                // The Cancel result triggers a save. If the flag still reads "Not_Saved"
                // afterwards, the form is kept; otherwise control falls through to the final
                // clear.
                if (dialogResult == DialogResult.Cancel)
                {
                    btnSave_Click(null, null);
                    if (Save_PardaKht_And_Sanad == "Not_Saved")
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    // The Yes result keeps the entry open. The cursor is restored on every early
                    // return because it may have been changed elsewhere.
                    if (dialogResult == DialogResult.Yes)
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                    // The No result with an empty caller mode discards the unsaved entry. Cheque
                    // rows with `ID_tbl_PA=0` belong to no stored payment, so they are limited to
                    // the current user and fiscal year and then removed.
                    if (dialogResult == DialogResult.No && Call_This_Page_For1 == "")
                    {
                        dtSearch = P_Ch_class.select("select tbl_P_Ch.ID_tbl_P_Ch,tbl_P_Ch.ID_tbl_D_Ch\r\n                                                from tbl_P_Ch \r\n                                                inner join tbl_D_Ch on tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch \r\n                                                where tbl_P_Ch.ID_tbl_Users=" + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()) + " AND   ID_tbl_PA=0\r\n                                                   AND   tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        DGChek.DataSource = null;
                        DGChek.Rows.Clear();
                        // For each orphan `tbl_P_Ch` row, the `V_P_Ch` rows are deleted before the
                        // `P_Ch` row. The linked `tbl_D_Ch` cheque then gets `Used_N_Ch` set back
                        // to false so it can be chosen again.
                        for (int i = 0; i < dtSearch.Rows.Count; i++)
                        {
                            V_P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
                            V_P_Ch_class.Delete_By_ID_tbl_P_Ch();
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[i]["ID_tbl_P_Ch"].ToString());
                            P_Ch_class.Delete();
                            chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[i]["ID_tbl_D_Ch"].ToString());
                            chek_class._Used_N_Ch = false;
                            chek_class.Update_Used_N_Ch();
                        }
                        // Repeats the cleanup for `tbl_Khrj_Ch` rows not yet tied to a payment.
                        // Each released `tbl_Daryaft_Chek` gets `Is_Khrj_Ch` reset to false.
                        dtSearch = P_Ch_class.select("select ID_tbl_Daryaft_Chek,ID_tbl_Khrj_Ch from tbl_Khrj_Ch\r\n                                                        where ID_tbl_PA=0 AND ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"] + "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        DgKhrj_Ch.DataSource = null;
                        DgKhrj_Ch.Rows.Clear();
                        for (int j = 0; j < dtSearch.Rows.Count; j++)
                        {
                            V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[j]["ID_tbl_Khrj_Ch"].ToString());
                            V_Khrj_Ch_class.Delete_By_ID_tbl_Khrj_Ch();
                            Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[j]["ID_tbl_Khrj_Ch"].ToString());
                            Khrj_Ch_class.Delete();
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[j]["ID_tbl_Daryaft_Chek"].ToString());
                            daryaft_Chek_class._Is_Khrj_Ch = false;
                            daryaft_Chek_class.Update_Is_Khrj_Ch();
                        }
                        Cursor = Cursors.Default;
                        Clear_TexBoxes();
                        return;
                    }
                    // Same cleanup for a non-empty caller mode, except that `DGChek` is left bound
                    // and the text boxes are not cleared before returning.
                    if (dialogResult == DialogResult.No && Call_This_Page_For1 != "")
                    {
                        dtSearch = P_Ch_class.select("select tbl_P_Ch.ID_tbl_P_Ch,tbl_P_Ch.ID_tbl_D_Ch\r\n                                                from tbl_P_Ch \r\n                                                inner join tbl_D_Ch on tbl_P_Ch.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch \r\n                                                where tbl_P_Ch.ID_tbl_Users=" + int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()) + " AND   ID_tbl_PA=0\r\n                                                   AND   tbl_P_Ch.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        for (int k = 0; k < dtSearch.Rows.Count; k++)
                        {
                            V_P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[k]["ID_tbl_P_Ch"].ToString());
                            V_P_Ch_class.Delete_By_ID_tbl_P_Ch();
                            P_Ch_class._ID_tbl_P_Ch = long.Parse(dtSearch.Rows[k]["ID_tbl_P_Ch"].ToString());
                            P_Ch_class.Delete();
                            chek_class._ID_tbl_D_Ch = int.Parse(dtSearch.Rows[k]["ID_tbl_D_Ch"].ToString());
                            chek_class._Used_N_Ch = false;
                            chek_class.Update_Used_N_Ch();
                        }
                        dtSearch = P_Ch_class.select("select ID_tbl_Daryaft_Chek,ID_tbl_Khrj_Ch from tbl_Khrj_Ch\r\n                                                        where ID_tbl_PA=0 AND ID_tbl_Users=" + GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"] + "AND ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                        DgKhrj_Ch.DataSource = null;
                        DgKhrj_Ch.Rows.Clear();
                        for (int l = 0; l < dtSearch.Rows.Count; l++)
                        {
                            V_Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[l]["ID_tbl_Khrj_Ch"].ToString());
                            V_Khrj_Ch_class.Delete_By_ID_tbl_Khrj_Ch();
                            Khrj_Ch_class._ID_tbl_Khrj_Ch = long.Parse(dtSearch.Rows[l]["ID_tbl_Khrj_Ch"].ToString());
                            Khrj_Ch_class.Delete();
                            daryaft_Chek_class._ID_tbl_Daryaft_Chek = long.Parse(dtSearch.Rows[l]["ID_tbl_Daryaft_Chek"].ToString());
                            daryaft_Chek_class._Is_Khrj_Ch = false;
                            daryaft_Chek_class.Update_Is_Khrj_Ch();
                        }
                        return;
                    }
                }
            }
            else if (ID_tbl_PA1 != 0L && Save_PardaKht_And_Sanad == "Not_Saved")
            {
                if (Close_This_Page_Without_Update == "Close_Without_Update")
                {
                    Clear_TexBoxes();
                    return;
                }
                // Looks up vouchers filtered on `Type_ES1` 'Eftetahye' for the current fiscal
                // year. When such a voucher exists, `chkUse_AvalD` is checked and the fiscal year
                // id is 1, the handler returns without clearing or resetting the cursor.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0L, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht");
                if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked && GlobalVars.Global_ID_tbl_SalMaly == 1) return;
                // Payments whose `C_B_frm` is one of these three codes are never cleared from
                // here.
                if (dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_KH" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FBB_Fo" || dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "P_N_FFB_KHed")
                {
                    Cursor = Cursors.Default;
                    return;
                }
                // With an empty caller mode, only records whose `C_B_frm` is "BG_P" continue. For
                // example, a "BG_P" record continues, while any other code returns here.
                if (!(dt_Old_PA.Rows[0]["C_B_frm"].ToString() == "BG_P") && Call_This_Page_For1 == "")
                {
                    Cursor = Cursors.Default;
                    return;
                }
                // A voucher whose `Vazyat_S1` reads "دائم" is cleared without prompting or saving.
                if (dt_Old_S.Rows.Count > 0 && dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم")
                {
                    Clear_TexBoxes();
                    return;
                }
                DialogResult dialogResult2 = MsgBox.ShowMessage(0, "تغییرات ذخیره شوند؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                if (dialogResult2 == DialogResult.Cancel)
                {
                    btnSave_Click(null, null);
                    if (Save_PardaKht_And_Sanad == "Not_Saved")
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    // The Yes result keeps the edited payment open.
                    if (dialogResult2 == DialogResult.Yes)
                    {
                        Cursor = Cursors.Default;
                        return;
                    }
                    // Unlike the new-payment branch, No also saves here, so no cleanup runs for an
                    // existing payment.
                    if (dialogResult2 == DialogResult.No)
                    {
                        btnSave_Click(null, null);
                        if (Save_PardaKht_And_Sanad == "Not_Saved")
                        {
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                }
            }
            // Shared exit that clears the inputs. Paths reach it after a successful save, an
            // unhandled dialog result, or when no prompt was needed.
            Clear_TexBoxes();
        }
        #endregion
              
    }
}
