/*
 * Lets the user pick, create or edit a record from the search grid DG, and passes the choice out
 * through the shared GlobalVars fields. Two string fields decide what each button does:
 * Type_Page_To_Show names the table whose rows are listed, and Type_Page_To_Called names the
 * calling context. Save and Edit first re-query the selected id, limited to the current
 * Global_ID_tbl_SalMaly, so a record deleted meanwhile by another form is reported instead of
 * used. New and Edit open editor forms modally and then call frmSearch_For_Gest_Load to refill the
 * grid. Save, Blank and some New branches instead write Global_ID_tbl (and Global_Number_Factor)
 * and close the form, leaving the result in those fields.
 */
namespace EvlaLix.Search_Select
{
    using System;
    using System.Resources;
    using System.Windows.Forms;

    using ClassLayer.Factor;
    using static ClassLayer.GlobalVars;

    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;

    using FarsiMessageBox;

    using EvlaLix.AmaliyatKala_Anbar;

    public partial class frmSearch_For_Gest : Form
    {
        //---------------------------------------- btnSave_Click
        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no rows there is no current row to read an id from, so the handler stops before
            // touching DG.CurrentRow.
            if (this.DG.Rows.Count <= 0)
                return;

            #region Check_Row
             // Re-checks that the selected record still exists before returning it. Only the
             // listed table names are checked; any other Type_Page_To_Show (for example
             // tbl_F_Kh_Dakheli or tbl_AM) skips the check and goes straight to writing the
             // globals. tbl_Am_D_Nz_Ma is checked only when Type_Page_To_Called is
             // Called_Factor_For_Bargasht.
             if (Type_Page_To_Show == "tbl_F_Kh")
            {
                // The grid column is named ID_tbl_F_Kh whichever table is shown, so every branch
                // reads the row's id from that same column and compares it to the key of its own
                // table. The fiscal-year filter means a record that exists only under another
                // Global_ID_tbl_SalMaly also counts as missing.
                dtSearch = factors_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                // An empty result means the record is gone or not in this fiscal year; the handler
                // returns without setting any global and leaves the form open.
                if (dtSearch.Rows.Count <= 0)
                {
                    // The message shows the row number one-based, so a current row index of 2 is
                    // reported as row 3.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
            }
            else if (Type_Page_To_Show == "tbl_BB")
            {
                dtSearch = factors_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
            }
            else if (Type_Page_To_Show == "tbl_FF")
            {
                dtSearch = factors_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
            }
            else if (Type_Page_To_Show == "tbl_PF")
            {
                dtSearch = factors_class.select("select ID_tbl_PF from tbl_PF where ID_tbl_PF=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
            }
            else if (Type_Page_To_Show == "tbl_FBB")
            {
                dtSearch = factors_class.select("select ID_tbl_FBB from tbl_FBB where ID_tbl_FBB=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
            }
            else if (Type_Page_To_Show == "tbl_Z")
            {
                dtSearch = factors_class.select("select ID_tbl_Z from tbl_Z where ID_tbl_Z=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
            }
            else if (Type_Page_To_Show == "tbl_Am_D_Nz_Ma" && Type_Page_To_Called == "Called_Factor_For_Bargasht")
            {
                // Same existence check as above, applied only in the Called_Factor_For_Bargasht
                // context; the shared dtSearch field is overwritten by whichever branch runs.
                dtSearch = factors_class.select("select ID_tbl_Am_D_Nz_Ma from tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());

                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
            }


            #endregion

            // Global_ID_tbl holds the id as text, exactly as the grid cell's ToString gives it.
            Global_ID_tbl = DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString();
            // The N_F_Kh cell must hold integer text; long.Parse throws on an empty or non-numeric
            // value, and in that case Global_ID_tbl has already been set but the form stays open.
            Global_Number_Factor = long.Parse(DG["N_F_Kh", this.DG.CurrentRow.Index].Value.ToString());
            // Closing is the only way this handler hands the selection back; both globals are
            // written before it.
            this.Close();
        }

        //---------------------------------------- btnNew_Click
        private void btnNew_Click(object sender, EventArgs e)
        {
            #region section_Kharid
            // Each Type_Page_To_Show and Type_Page_To_Called pair in this handler matches at most
            // one branch, so although the blocks are separate if statements, one click runs at
            // most one action. A pair not listed does nothing. Unlike Save and Edit, there is no
            // empty-grid check, since creating needs no selected row.
            if ((Type_Page_To_Show == "tbl_F_Kh" && Type_Page_To_Called == "Called_For_Create_Gest")
                || (Type_Page_To_Show == "tbl_F_Kh" && Type_Page_To_Called == "Called_For_Send_Tld_Sofaresh"))
            {
                // The editor is created with id 0 and shown with ShowDialog, which blocks until it
                // closes.
                new frmFactor_Kharid(0).ShowDialog();
                // Reloading after the dialog closes refills the grid, so a record created in the
                // editor shows up in the list.
                frmSearch_For_Gest_Load(null, null);
            }
            // Both warehouse-receipt variants of the purchase list open the same purchase editor
            // in create mode.
            if ((Type_Page_To_Show == "tbl_F_Kh_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
               || (Type_Page_To_Show == "tbl_F_Kh_Varedati" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm"))
            {
                new frmFactor_Kharid(0).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }

            // In the show-and-edit contexts the form does not open an editor itself; it returns id
            // "0" and closes. Global_Number_Factor is left with whatever value it already had.
            if (Type_Page_To_Show == "tbl_F_Kh" && Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Kharid")
            {
                Global_ID_tbl = "0";
                this.Close();
            }
            // Purchase-return list: create and send contexts open the return editor with id 0 and
            // reload the list afterwards.
            if ((Type_Page_To_Show == "tbl_BB" && Type_Page_To_Called == "Called_For_Create_Gest")
                    || (Type_Page_To_Show == "tbl_BB" && Type_Page_To_Called == "Called_For_Ersal_Factor"))
            {
                new frmBargasht_AZ_Kharid(0).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            else if (Type_Page_To_Show == "tbl_BB" && Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_BargashtAz_Kharid")
            {
                Global_ID_tbl = "0";
                this.Close();
            }
            else if (Type_Page_To_Show == "tbl_P_Kh" && Type_Page_To_Called == "Called_For_Show_And_Edit_Pish_Factor_Kharid")
            {
                Global_ID_tbl = "0";
                this.Close();
            }
            else if (Type_Page_To_Show == "tbl_FF" && Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Forosh")
            {
                Global_ID_tbl = "0";
                this.Close();
            }
            #endregion
            #region section_Forosh
            // Sales list in the create, send, or pick-sale-for-return contexts opens the sales
            // editor with id 0. The tbl_FF show-and-edit context is handled earlier by returning
            // "0" and closing instead.
            if ((Type_Page_To_Show == "tbl_FF" && Type_Page_To_Called == "Called_For_Create_Gest")
                    || (Type_Page_To_Show == "tbl_FF" && Type_Page_To_Called == "Called_For_Ersal_Factor")
                    || (Type_Page_To_Show == "tbl_FF" && Type_Page_To_Called == "Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh"))
            {
                new frmFactor_Forosh(0).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            // Both receipt variants of the sales list open the same sales editor in create mode.
            if ((Type_Page_To_Show == "tbl_FF_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
               || (Type_Page_To_Show == "tbl_FF_Khareji" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm"))
            {
                new frmFactor_Forosh(0).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            else if (Type_Page_To_Show == "tbl_PF" && Type_Page_To_Called == "Called_For_Convert_Pish_Factor_Forosh_TO_Forosh")
            {
                new frmPish_Factor_Forosh(0).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }

            else if (Type_Page_To_Show == "tbl_FBB" && Type_Page_To_Called == "Called_For_Create_Gest")
            {
                new frmBargasht_AZ_Forosh(0).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            else if (Type_Page_To_Show == "tbl_FBB" && Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Bargasht_AZ_Forosh")
            {
                Global_ID_tbl = "0";
                this.Close();
            }

            else if (Type_Page_To_Show == "tbl_Z" && Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Zayeat")
            {
                Global_ID_tbl = "0";
                this.Close();
            }
            // tbl_Z in the send context opens the editor in create mode; the tbl_Z show-and-edit
            // context just above returns "0" and closes instead.
            if (Type_Page_To_Show == "tbl_Z" && Type_Page_To_Called == "Called_For_Ersal_Factor")
            {
                new frmFactor_Zayeat(0).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            #endregion
            #region section_Amani
            // These contexts, like the others in this handler that only set Global_ID_tbl to "0"
            // and close, have no matching branch in btnEdit_Click, so Edit does nothing for them.
            if (Type_Page_To_Show == "tbl_AM" && Type_Page_To_Called == "Called_For_Show_And_Edit_Factor_Amani")
            {
                Global_ID_tbl = "0";
                this.Close();
            }

            if (Type_Page_To_Show == "tbl_FF_KHed" && Type_Page_To_Called == "Called_For_Show_And_Edit_Forosh_Khedmat")
            {
                Global_ID_tbl = "0";
                this.Close();
            }

            if (Type_Page_To_Show == "tbl_FFB_KHed" && Type_Page_To_Called == "Called_For_Show_And_Edit_BargashtAz_Forosh_Khedmat")
            {
                Global_ID_tbl = "0";
                this.Close();
            }
            else if (Type_Page_To_Show == "tbl_Am_D_Nz_Ma" && Type_Page_To_Called == "Called_Factor_For_Bargasht")
            {
                // The trust-form editor takes the table name as a second argument besides the id,
                // here 0 for a new record.
                new frmFactor_Amani(0, "tbl_Am_D_Nz_Ma").ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            #endregion
        }

        //---------------------------------------- btnEdit_Click
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Edit needs a current row, so an empty grid ends the handler at once.
            if (this.DG.Rows.Count <= 0)
                return;

            #region section_Kharid
            // Each edit branch runs the same existence query as btnSave_Click for its table, then
            // opens that table's editor with the row's id and reloads the grid. As in
            // btnNew_Click, the listed pairs are distinct, so at most one branch runs per click.
            if ((Type_Page_To_Show == "tbl_F_Kh" && Type_Page_To_Called == "Called_For_Create_Gest")
                || (Type_Page_To_Show == "tbl_F_Kh" && Type_Page_To_Called == "Called_For_Send_Tld_Sofaresh"))
            {
                #region Check_Row_Exists
                // A missing record ends the handler before any editor opens, so the editor is
                // never given an id that no longer exists in this fiscal year.
                dtSearch = factors_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                // The id is parsed from the same ID_tbl_F_Kh cell that the check used; an empty or
                // non-numeric cell makes long.Parse throw.
                new frmFactor_Kharid(long.Parse(DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                // Reloading after the modal editor closes shows changes made in it, including a
                // record deleted from inside the editor.
                frmSearch_For_Gest_Load(null, null);
            }

            // Both receipt variants of the purchase list are checked against tbl_F_Kh itself and
            // edited in the purchase editor.
            if ((Type_Page_To_Show == "tbl_F_Kh_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                    || (Type_Page_To_Show == "tbl_F_Kh_Varedati" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm"))
            {
                #region Check_Row_Exists
                dtSearch = factors_class.select("select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                new frmFactor_Kharid(long.Parse(DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }

            // Purchase returns are checked against tbl_BB and edited in the return editor with the
            // selected id.
            if ((Type_Page_To_Show == "tbl_BB" && Type_Page_To_Called == "Called_For_Create_Gest")
                    || (Type_Page_To_Show == "tbl_BB" && Type_Page_To_Called == "Called_For_Ersal_Factor"))
            {
                #region Check_Row_Exists
                dtSearch = factors_class.select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                new frmBargasht_AZ_Kharid(long.Parse(DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            #endregion
            #region section_Forosh
            if ((Type_Page_To_Show == "tbl_FF" && Type_Page_To_Called == "Called_For_Create_Gest")
                    || (Type_Page_To_Show == "tbl_FF" && Type_Page_To_Called == "Called_For_Ersal_Factor")
                    || (Type_Page_To_Show == "tbl_FF" && Type_Page_To_Called == "Called_For_Select_Factor_Forosh_In_Bargasht_Az_Forosh"))
            {
                #region Check_Row_Exists
                dtSearch = factors_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                new frmFactor_Forosh(long.Parse(DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            // Both receipt variants of the sales list are checked against tbl_FF and edited in the
            // sales editor.
            if ((Type_Page_To_Show == "tbl_FF_Dakheli" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm")
                    || (Type_Page_To_Show == "tbl_FF_Khareji" && Type_Page_To_Called == "Called_For_Select_Rasid_Anbar_Frm"))
            {
                #region Check_Row_Exists
                dtSearch = factors_class.select("select ID_tbl_FF from tbl_FF where ID_tbl_FF=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                new frmFactor_Forosh(long.Parse(DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            // The pre-invoice conversion context checks tbl_PF and opens the pre-invoice editor
            // with the selected id.
            if (Type_Page_To_Show == "tbl_PF" && Type_Page_To_Called == "Called_For_Convert_Pish_Factor_Forosh_TO_Forosh")
            {
                #region Check_Row_Exists
                dtSearch = factors_class.select("select ID_tbl_PF from tbl_PF where ID_tbl_PF=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                new frmPish_Factor_Forosh(long.Parse(DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }

            // Only the Called_For_Create_Gest context edits sales returns here; the show-and-edit
            // context for tbl_FBB has no edit branch.
            if (Type_Page_To_Show == "tbl_FBB" && Type_Page_To_Called == "Called_For_Create_Gest")
            {
                #region Check_Row_Exists
                dtSearch = factors_class.select("select ID_tbl_FBB from tbl_FBB where ID_tbl_FBB=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                new frmBargasht_AZ_Forosh(long.Parse(DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            // Only the send context of tbl_Z edits an existing record; other tbl_Z contexts do
            // nothing on Edit.
            if (Type_Page_To_Show == "tbl_Z" && Type_Page_To_Called == "Called_For_Ersal_Factor")
            {
                #region Check_Row_Exists
                dtSearch = factors_class.select("select ID_tbl_Z from tbl_Z where ID_tbl_Z=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                new frmFactor_Zayeat(long.Parse(DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString())).ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            #endregion
            #region section_Amani
            // The trust table is editable only in the Called_Factor_For_Bargasht context, matching
            // the one context in which btnSave_Click checks it.
            if (Type_Page_To_Show == "tbl_Am_D_Nz_Ma" && Type_Page_To_Called == "Called_Factor_For_Bargasht")
            {
                #region Check_Row_Exists
                dtSearch = factors_class.select("select ID_tbl_Am_D_Nz_Ma from tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=" + DG["ID_tbl_F_Kh", DG.CurrentRow.Index].Value.ToString() + " and ID_tbl_SalMaly=" + Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور انتخاب شده در دریف شماره " + (DG.CurrentRow.Index + 1).ToString() + " توسط فرم دیگری حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }
                #endregion

                // The editor gets the selected id together with the table name it should work on.
                new frmFactor_Amani(long.Parse(DG["ID_tbl_F_Kh", this.DG.CurrentRow.Index].Value.ToString()), "tbl_Am_D_Nz_Ma").ShowDialog();
                frmSearch_For_Gest_Load(null, null);
            }
            #endregion
        }

        //---------------------------------------- btnBlank_Click
        private void btnBlank_Click(object sender, EventArgs e)
        {
            // Writes both globals with an id of "0" and number 0 before closing, so no earlier
            // selection remains in either field.
            Global_ID_tbl = "0";
            Global_Number_Factor = 0;
            this.Close();
        }

        //---------------------------------------- btnBack_Click
        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closes without writing either global, so Global_ID_tbl and Global_Number_Factor keep
            // whatever values they held before.
            Close();
        }

    }
}
