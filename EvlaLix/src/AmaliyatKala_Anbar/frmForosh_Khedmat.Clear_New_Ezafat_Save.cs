/*
 * Resets the service-sale invoice form, decides when the New button may start a fresh invoice,
 * saves before opening the extras dialog, and inserts or updates the invoice on save.
 * Type_Call_This_Page chooses between the sale mode ("frmForosh_Khedmat") and the return mode
 * ("frmBargashtAz_Forosh_Khedmat"). ID_tbl_FF_KHed1 is 0 while the invoice has no stored row, and
 * that decides insert versus update. The string flag Save_Final_Factor holds "Not_Saved" after a
 * reset or a failed save. btnNew_Click may call btnSave_Nesye_Click and ends in
 * Clear_TexBoxes_Values, and btnEzafat_Click saves first so the extras dialog gets a real invoice
 * ID.
 */
using ClassLayer;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using DorlaRex;
using System;
using System.Data;
using System.Data.OleDb;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace EvlaLix.AmaliyatKala_Anbar
{
    public partial class frmForosh_Khedmat : Form
    {
        /// <summary>
        /// Puts the form back to an empty invoice: new number, today's dates, zeroed totals,
        /// cleared tables and grid, re-enabled inputs, then permission checks that may disable
        /// buttons again.
        /// </summary>
        private void Clear_TexBoxes_Values()
        {
            // ایجاد شماره فاکتور
            if (Type_Call_This_Page == "frmForosh_Khedmat") Create_Number_Factor();
            else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat") Create_Number_BFactor();
            txtDate_Factor.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
            // Creation stamp is the Shamsi date, an underscore, then 24-hour time, so 14:05:09 on
            // that date gives "<date>_14:05:09".
            txtDate_Create.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now) + "_" + DateTime.Now.ToString("HH:mm:ss");
            cmbTarafHesab_Factor.Text = "";
            txtDev_Group_TarafHesab.Text = "<انتخاب نشده>";
            txtDev_Code_TarafHesab.Text = "";
            tID_tbl_TarafHesab.Text = "";
            txtCoeBranch_TarafHesab.Text = "";
            txtAtf_Sanad.Text = "";
            // Zeroing ID_tbl_FF_KHed1 makes the next save take the insert path
            // (Save_Factor_And_Sanad_Function or its _B variant) instead of the update path.
            Variable_ID_tbl_S1 = 0;
            ID_tbl_FF_KHed1 = 0;
            ID_tbl_DA = 0;
            ID_tbl_PA = 0;
            C_B_frm = "";
            // Totals are reset to the text "0", not to an empty string, because other code parses
            // these boxes as numbers. btnEzafat_Click, for example, runs double.Parse on
            // txtMablagh_Khales_Radif after removing commas, and an empty box would throw there.
            txtKol_Tedad.Text = "0";
            Old_PorsantMojry_Megdar = 0;
            Old_PorsantMojry_Darsad = 0;
            txtJam_Porsant.Text = "0";
            txtPors_Drsd.Text = "0";
            txtPors_Mbg.Text = "0";
            cmbTarafHesab_Moj.Text = "";
            txtID_tbl_TarafHesab_Moj.Text = "0";
            cmbBazaryab.Text = "";
            txtID_tbl_TarafHesab_Bzy.Text = "0";
            txtPorsant_Bzy.Text = "0";
            // The cash-discount mode string and the Old_* values hold earlier discount and
            // commission inputs. Clearing them keeps a previous invoice's values from feeding the
            // next calculation.
            Mohasebe_TakhfifNagdi_Be_Sort_Darsad_Megdar = "";
            Takhfif_Nagdi_Megdar = 0;
            Old_Takhfif_Nagdi_Megdar = 0;
            Old_Takhfif_Nagdi_Darsad = 0;
            txtDesc_Factor.Text = "";
            chkFactor_Controled.Checked = false;
            txtMablagh_Koll.Text = "0";
            txtJam_Takhfifat.Text = "0";
            txtTakhfif_Radif_Darsad_Kala.Text = "0";
            txtTakhfif_Radif_Megdar_Kala.Text = "0";
            txtMaliyat.Text = "0";
            txtAvarez.Text = "0";
            txtMablagh_Takhfif_RadifHaye_KalaHa.Text = "0";
            txtMablagh_Maliyat.Text = "0";
            txtMablagh_Avarez.Text = "0";
            txtMablagh_Khales_Radif.Text = "0";
            txtHazine_Factor_By_Company.Text = "0";
            txtTakhfif_Nagdi_Darsad_Factor.Text = "0";
            txtTakhfif_Nagdi_Megdar_Factor.Text = "0";
            txtCount_Kol_Mablagh2.Text = "0";
            txtCount_Kol_Mablagh3.Text = "0";
            txtBagimande.Text = "0";
            LState.Text = "";
            Old_Mablagh_Daryaft_Factor = 0;

            // Re-enables every input and button that viewing or finishing an earlier invoice may
            // have disabled. The permission checks below run afterwards so they can turn some of
            // these off again.
            cmbTarafHesab_Factor.Enabled = true;
            cmbNumber_Factor.Enabled = true;
            btnEzafat.Enabled = true;
            btnSave_Nesye.Enabled = true;
            DG_F.Enabled = true;
            DGSearch.Enabled = true;
            txtTakhfif_Radif_Darsad_Kala.Enabled = true;
            txtTakhfif_Radif_Megdar_Kala.Enabled = true;
            txtMaliyat.Enabled = true;
            txtAvarez.Enabled = true;
            txtTakhfif_Nagdi_Darsad_Factor.Enabled = true;
            txtTakhfif_Nagdi_Megdar_Factor.Enabled = true;

            // Marks the fresh invoice as unsaved. btnNew_Click and btnEzafat_Click read this flag.
            Save_Final_Factor = "Not_Saved";

            // The attachment table is a global shared with other code. It is disposed and set to
            // null so the next invoice starts without attachments, and the null check makes
            // repeated resets harmless.
            if (GlobalVars.dtPeyvast_Factors != null)
            {
                GlobalVars.dtPeyvast_Factors.Dispose();
                GlobalVars.dtPeyvast_Factors = null;
            }

            // Every per-row array is indexed up to the length of Old_Takhfif_Radif_Megdar_Khedmat.
            // The other three arrays must therefore be at least that long, or this loop throws
            // IndexOutOfRangeException.
            if (Old_Takhfif_Radif_Megdar_Khedmat != null)
            {
                for (int i = 0; i < Old_Takhfif_Radif_Megdar_Khedmat.Length; i++)
                {
                    Old_Takhfif_Radif_Megdar_Khedmat[i] = 0;
                    Old_Takhfif_Radif_Darsad_Khedmat[i] = 0;
                    Tedad_Radif_Str[i] = 0;
                    Old_Mablagh_Kol[i] = 0;
                }
            }

            // Tables are only touched when they have rows. Clear empties them, and the same
            // objects are kept in the fields for later use.
            if (dthazine_By_Company.Rows.Count > 0)
            {
                dthazine_By_Company.Dispose();
                dthazine_By_Company.Clear();
            }

            if (dt_Old_S.Rows.Count > 0)
            {
                dt_Old_S.Dispose();
                dt_Old_S.Clear();
            }

            if (dtOld_Factor_Khedmat.Rows.Count > 0)
            {
                dtOld_Factor_Khedmat.Dispose();
                dtOld_Factor_Khedmat.Clear();
            }
            // Clears the visible service rows. A later Count check in btnNew_Click treats an empty
            // grid as nothing to save.
            DG_F.Rows.Clear();
            dtSearch.Dispose();
            dtTarafHesab.Dispose();

            // A null row from GetUserPermission means the user lacks that right, and the matching
            // control is disabled. This block never enables the print or receipt buttons, so a
            // disabled state set by an earlier call stays in place.
            if (Type_Call_This_Page == "frmForosh_Khedmat")
            {
                #region Check_Permissions
                System.Data.DataRow DR_Permission;
                DR_Permission = GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Save");
                if (DR_Permission == null) btnSave_Nesye.Enabled = false;
                DR_Permission = GlobalVars.userr_class.GetUserPermission("itmForosh_Khedmat_Print");
                if (DR_Permission == null) mnuPrint.Enabled = false;

                DR_Permission = GlobalVars.userr_class.GetUserPermission("itmDaryaft_Save_Edit");
                if (DR_Permission == null)
                {
                    btnDaryaft.Enabled = false;
                    btnNagd.Enabled = false;
                    BtnKart_Khan.Enabled = false;
                }
                #endregion
            }
            else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat")
            {
                #region Check_Permissions
                System.Data.DataRow DR_Permission;
                DR_Permission = GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Save");
                if (DR_Permission == null) btnSave_Nesye.Enabled = false;
                DR_Permission = GlobalVars.userr_class.GetUserPermission("itmBargashtAz_Forosh_Khedmat_Print");
                if (DR_Permission == null) mnuPrint.Enabled = false;

                // In return mode the payment right, not the receipt right, controls the two money
                // buttons.
                DR_Permission = GlobalVars.userr_class.GetUserPermission("itmPardakht_Save_Edit");
                if (DR_Permission == null)
                {
                    btnDaryaft.Enabled = false;
                    btnNagd.Enabled = false;
                }
                // The card-reader button is disabled in return mode whatever permissions the user
                // has.
                BtnKart_Khan.Enabled = false;
                #endregion
            }

            #region Check_Permissions
            // These checks apply in both modes: the accounting-document view and adding a new
            // service item.
            System.Data.DataRow DRt_Permission;
            DRt_Permission = GlobalVars.userr_class.GetUserPermission("itmSanad_Save_Edit");
            if (DRt_Permission == null) btnView_Sanad.Enabled = false;

            DRt_Permission = GlobalVars.userr_class.GetUserPermission("itmKhedmat_Save_Edit");
            if (DRt_Permission == null) btnAdd.Enabled = false;
            #endregion
        }

        /// <summary>
        /// Starts a new invoice only when the current one may be replaced. It first refuses
        /// silently in some cases, then offers to save unsaved work, and finally resets the form.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (dt_Old_S.Rows.Count > 0)
            {
                // A loaded document whose Vazyat_S1 is "دائم" blocks the reset, and the method
                // returns with no message.
                if (dt_Old_S.Rows[0]["Vazyat_S1"].ToString() == "دائم") return;
            }

            // If the current fiscal year already has a document of type Ekhtetamye, no new invoice
            // may be started. The query result is kept in dtSearch, and any row found stops the
            // method.
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                   "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmForosh_Khedmat");
            if (dtSearch.Rows.Count > 0) return;

            // Same check for a document of type Bastan_HesabHaye_Sod_Zyany in the current fiscal
            // year.
            dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad",
                   "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmForosh_Khedmat");
            if (dtSearch.Rows.Count > 0) return;

            // فاکتور فروش کالا باشد
            if (Type_Call_This_Page == "frmForosh_Khedmat")
            {
                // The invoice already has a stored row but is flagged as not finally saved, so the
                // user must decide what happens to it.
                if (ID_tbl_FF_KHed1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    // When the form is marked to close without updating, the pending changes are
                    // dropped and the form is reset without asking.
                    if (Close_This_Page_Without_Update == "Close_Without_Update")
                    {
                        Clear_TexBoxes_Values();
                        return;
                    }

                    DialogResult result = MsgBox.ShowMessage(0, "آیا مایل هستید اطلاعات ثبت گردد؟",
                        "پرســـش؟",
                        "بله", "خیر",
                        "",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    if (result == DialogResult.Yes)
                    {
                        // Saves with null arguments as if the button had been clicked. If the flag
                        // then reads either "Is_Saved" or "Not_Saved", the method returns before
                        // the reset, so the form keeps showing the invoice.
                        btnSave_Nesye_Click(null, null);
                        if (Save_Final_Factor == "Is_Saved") return;
                        if (Save_Final_Factor == "Not_Saved") return;
                    }
                    if (result == DialogResult.No)
                    {
                        // Answering No calls Rewrite_Factor_And_Sanad_Forosh_Function before the
                        // reset at the end of the method.
                        Rewrite_Factor_And_Sanad_Forosh_Function();
                    }
                }
                else if (ID_tbl_FF_KHed1 == 0 && DG_F.Rows.Count > 0)
                {
                    DialogResult result = MsgBox.ShowMessage(0, "آیا مایل هستید اطلاعات ثبت گردد؟",
                        "پرســـش؟",
                        "بله", "خیر",
                        "",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    if (result == DialogResult.Yes)
                    {
                        btnSave_Nesye_Click(null, null);
                        if (Save_Final_Factor == "Is_Saved") return;
                        if (Save_Final_Factor == "Not_Saved") return;
                    }
                    else if (result == DialogResult.No)
                    {
                    }
                }
            }
            else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat") // فاکتور برگشت برگشت از فروش کالا می باشد
            {
                // Mirrors the sale branch above for return invoices and uses the return-specific
                // rewrite call.
                if (ID_tbl_FF_KHed1 != 0 && Save_Final_Factor == "Not_Saved")
                {
                    if (Close_This_Page_Without_Update == "Close_Without_Update")
                    {
                        Clear_TexBoxes_Values();
                        return;
                    }

                    DialogResult result = MsgBox.ShowMessage(0, "آیا مایل هستید اطلاعات ثبت گردد؟",
                        "پرســـش؟",
                        "بله", "خیر",
                        "",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    if (result == DialogResult.Yes)
                    {
                        btnSave_Nesye_Click(null, null);
                        if (Save_Final_Factor == "Is_Saved") return;
                        if (Save_Final_Factor == "Not_Saved") return;
                    }
                    if (result == DialogResult.No)
                    {
                        // The return-mode counterpart of the No answer for an already stored
                        // invoice.
                        Rewrite_Factor_And_Sanad_BargashtAz_Forosh_Function();
                    }
                }
                else if (ID_tbl_FF_KHed1 == 0 && DG_F.Rows.Count > 0)
                {
                    DialogResult result = MsgBox.ShowMessage(0, "آیا مایل هستید اطلاعات ثبت گردد؟",
                        "پرســـش؟",
                        "بله", "خیر",
                        "",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
                    if (result == DialogResult.Yes)
                    {
                        btnSave_Nesye_Click(null, null);
                        if (Save_Final_Factor == "Is_Saved") return;
                        if (Save_Final_Factor == "Not_Saved") return;
                    }
                    else if (result == DialogResult.No)
                    {
                    }
                }
            }

            // ایجاد یک فاکتور جدید 
            Clear_TexBoxes_Values();
        }

        /// <summary>
        /// Opens the sales-extras dialog for the current invoice and then reloads its cost data.
        /// Only the sale mode does this work, and in return mode the method only recalculates
        /// totals.
        /// </summary>
        private void btnEzafat_Click(object sender, EventArgs e)
        {
            try
            {
                #region If_This_Page_Is_Forosh_Khedmat
                if (Type_Call_This_Page == "frmForosh_Khedmat")
                {
                    // The dialog needs a stored invoice ID. An unsaved invoice is inserted first
                    // and a stored one is updated, and on failure the dialog is not opened.
                    if (ID_tbl_FF_KHed1 == 0)
                    {
                        var Result_Save_Factor_And_Sanad = Save_Factor_And_Sanad_Function();

                        // اگر فاکتور ثبت نشده باشد
                        if (Result_Save_Factor_And_Sanad == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            return;
                        }
                    }
                    else if (ID_tbl_FF_KHed1 != 0)
                    {
                        var Result_Update_Factor_And_Sanad = Update_Factor_And_Sanad_Function();

                        // اگر فاکتور ثبت نشده باشد
                        if (Result_Update_Factor_And_Sanad == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            return;
                        }
                    }

                    #region فراخوانی مودال اضافات فروش
                    // Passes the invoice ID, the table name "tbl_FF_KHed", the invoice number and
                    // the net amount. Thousands separators are stripped before parsing, so
                    // "1,250,000" becomes 1250000. An unparsable amount throws and ends up in the
                    // catch below.
                    frmEzafat_Forosh ObjfrmForosh_Factor = new frmEzafat_Forosh(ID_tbl_FF_KHed1, "tbl_FF_KHed", cmbNumber_Factor.Text,
                        double.Parse(txtMablagh_Khales_Radif.Text.Trim().Replace(",", ""))
                        );
                    // ShowDialog is modal, so the reload below runs only after the dialog closes
                    // and sees whatever it stored.
                    ObjfrmForosh_Factor.ShowDialog();

                    // Reloads every cost row attached to this invoice, filtered by table type and
                    // invoice ID.
                    dtOld_hazine = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F",
                    ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "and Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");

                    // Reloads only the costs whose P_Sh is 'True'. The first row's Jam_Mbg_DarAmad
                    // is shown as the invoice's company-borne cost, and the box stays "0" when
                    // there is none.
                    dthazine_By_Company = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_FF", "Haz_F",
                    ID_tbl_FF_KHed1, GlobalVars.Global_ID_tbl_SalMaly, "and P_Sh=N'True' and Type_tbl_F=N'tbl_FF_KHed' and ID_tbl_F=" + ID_tbl_FF_KHed1.ToString(), "frmForosh_Khedmat");
                    txtHazine_Factor_By_Company.Text = "0";
                    if (dthazine_By_Company.Rows.Count > 0) txtHazine_Factor_By_Company.Text = dthazine_By_Company.Rows[0]["Jam_Mbg_DarAmad"].ToString();

                    // بروز رسانی ردیفهای فروش
                    DG_F_CellEndEdit(null, null);
                    #endregion
                }
                #endregion
                // Runs in both modes, so return mode also gets its totals recomputed.
                Calculate_Factor();
            }
            catch (Exception ex)
            {
                // Any exception, including a failed parse or a failed query, is shown as a
                // message, and the form stays as it was.
                MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Inserts or updates the invoice and its accounting document. The mode picks the sale
        /// functions or the _B return functions, and ID_tbl_FF_KHed1 picks insert (0) or update
        /// (non-zero).
        /// </summary>
        private void btnSave_Nesye_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is restored on every return path and in the catch block, so each
                // new early return must also reset it.
                Cursor = Cursors.WaitCursor;
                // Recomputes the grid rows with null arguments so the saved values match what the
                // user last typed.
                DG_F_CellEndEdit(null, null);
                #region فاکتور فروش
                if (Type_Call_This_Page == "frmForosh_Khedmat")
                {
                    if (ID_tbl_FF_KHed1 == 0)
                    {
                        var Result_Save_Factor_And_Sanad =
                             Save_Factor_And_Sanad_Function();

                        // اگر فاکتور ثبت نشده باشد
                        if (Result_Save_Factor_And_Sanad == false)
                        {
                            // This method sets Save_Final_Factor only when a save fails. On
                            // success the flag keeps whatever value the save functions left in it.
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    else if (ID_tbl_FF_KHed1 != 0)
                    {
                        var Result_Update_Factor_And_Sanad =
                         Update_Factor_And_Sanad_Function();

                        // اگر فاکتور ثبت نشده باشد
                        if (Result_Update_Factor_And_Sanad == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                }
                else if (Type_Call_This_Page == "frmBargashtAz_Forosh_Khedmat") // فاکتور برگشت برگشت از فروش کالا می باشد
                {
                    if (ID_tbl_FF_KHed1 == 0)
                    {
                        var Result_Save_Factor_And_Sanad =
                             Save_Factor_And_Sanad_Function_B();

                        // اگر فاکتور ثبت نشده باشد
                        if (Result_Save_Factor_And_Sanad == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                    else if (ID_tbl_FF_KHed1 != 0)
                    {
                        var Result_Update_Factor_And_Sanad =
                         Update_Factor_And_Sanad_Function_B();

                        // اگر فاکتور ثبت نشده باشد
                        if (Result_Update_Factor_And_Sanad == false)
                        {
                            Save_Final_Factor = "Not_Saved";
                            Cursor = Cursors.Default;
                            return;
                        }
                    }
                }
                #endregion
                // Reached after a successful insert or update, or when the mode matches neither
                // value and nothing is saved.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Shows the exception text, and the invoice state and the flag stay as they were.
                MsgBox.ShowMessage(0, ex.Message, "خطا",
                        "تایید", "بله", "انصراف",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        MessageBoxOptions.RightAlign);
            }
        }
    }
}
