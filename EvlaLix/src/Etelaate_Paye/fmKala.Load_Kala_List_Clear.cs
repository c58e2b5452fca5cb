/*
 * Fills and resets the tbl_Kala editing form. Load_Kala_List runs a search on the column chosen in
 * cmbSearch_Kala with the text in TSearch_Kala_Name and binds the result to DGKala. It keeps the
 * matching WHERE clause and a Persian caption in Query_Where_Kala and
 * Report_Query_Persian_Conditions_Kala. It then enables print, export and btnGardesh_Kala only
 * when rows exist and the user holds the matching permission. Clear_Value_TextBoxs puts the form
 * into new-item mode: it can reload the list, proposes a code, blanks every input and decides
 * whether the TTedad_Aval_Dore group may still be edited.
 */
using ClassLayer;
using ClassLayer.Factor;
using DataLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DorlaRex;
using System.Data.SqlClient;

namespace EvlaLix.Etelaate_Paye
{
    public partial class fmKala : Form
    {

        //==============================Load_Kala_List------------
        private void Load_Kala_List()
        {
            try
            {
                // Both filter strings are reset first, so an unmatched search index or a failure
                // does not leave the previous filter behind.
                Query_Where_Kala = "";
                Report_Query_Persian_Conditions_Kala = "";

                // The previous table is disposed and emptied before the search assigns a new one.
                if (dtKala != null)
                {
                    dtKala.Dispose();
                    dtKala.Clear();
                }

                if (TSearch_Kala_Name.Text.Trim() != "")
                {
                    // Single quotes are doubled because the text is placed inside an N'...'
                    // literal. For example, O'Neil becomes O''Neil, which SQL reads back as
                    // O'Neil. The pattern %text% matches the text anywhere in the column.
                    string Search_Text = TSearch_Kala_Name.Text.Trim().Replace("'", "''");
                    // Indices 0 to 10 each pick one column. An index outside that range runs no
                    // case, which leaves dtKala as the emptied previous table and both filter
                    // strings blank.
                    switch (cmbSearch_Kala.SelectedIndex)
                    {
                        case 0:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             where Name_Kala like N'%" + Search_Text + "%'");

                            // Query_Where_Kala repeats the same WHERE text as the select. The
                            // caption instead shows the typed text trimmed but with quotes not
                            // doubled.
                            Query_Where_Kala = "where Name_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس نام کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 1:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             where BarCode_Kala like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where BarCode_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس بارکد کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 2:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             where Code_Kala like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where Code_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس کد کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 3:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             where Shenase_Kala like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where Shenase_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس شناسه مالیاتی کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 4:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             where Model_Kala like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where Model_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس مدل کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 5:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             where Sazande_Kala like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where Sazande_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس سازنده کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 6:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             where D_S_Kala like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where D_S_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس تاریخ ساخت کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 7:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             where D_E_Kala like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where D_E_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس تاریخ انقضا کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 8:
                            // Cases 8 to 10 add an inner join with tbl_G_Tee on ID_tbl_G_Tee. An
                            // item whose ID_tbl_G_Tee has no row there cannot appear in these
                            // results.
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee   
                                                             where G_Nam like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where G_Nam like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس گروه کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 9:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee   
                                                             where M_Grar_Kala like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where M_Grar_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس محل قرارگیری کالا : " + TSearch_Kala_Name.Text.Trim();
                            break;
                        case 10:
                            dtKala = kala_class.select(@"select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala
                                                             from tbl_Kala 
                                                             INNER JOIN tbl_G_Tee ON tbl_Kala.ID_tbl_G_Tee = tbl_G_Tee.ID_tbl_G_Tee   
                                                             where St_Kala like N'%" + Search_Text + "%'");

                            Query_Where_Kala = "where St_Kala like N'%" + Search_Text + "%'";
                            Report_Query_Persian_Conditions_Kala = "جستجو بر اساس فعال/غیر فعال بودن کالاها : " + TSearch_Kala_Name.Text.Trim();
                            break;
                    }
                }
                else
                {
                    // With an empty search box, every row is listed and no filter is recorded.
                    dtKala = kala_class.select("select ID_tbl_Kala,Name_Kala,Code_Kala,Shenase_Kala from tbl_Kala");
                    Query_Where_Kala = "";
                    Report_Query_Persian_Conditions_Kala = "";
                }



                DGKala.DataSource = dtKala;
                // The three buttons follow the row count first. The permission checks below can
                // only switch them off, never back on.
                if (dtKala.Rows.Count > 0)
                {
                    mnuPrint.Enabled = true;
                    btnGardesh_Kala.Enabled = true;
                    btnExport_Kala_Excel.Enabled = true;
                }
                else
                {
                    mnuPrint.Enabled = false;
                    btnGardesh_Kala.Enabled = false;
                    btnExport_Kala_Excel.Enabled = false;
                }


                // A null row from GetUserPermission means the user lacks that item. Without
                // itmKala_Save_Edit, both the save button and DGJayeze are disabled.
                DataRow dr = GlobalVars.userr_class.GetUserPermission("itmKala_Save_Edit");
                if (dr == null)
                {
                    btnSave_Kala.Enabled = false;
                    DGJayeze.Enabled = false;
                }
                
                dr = GlobalVars.userr_class.GetUserPermission("itmKala_Print");
                if (dr == null)
                {
                    mnuPrint.Enabled = false;
                    btnExport_Kala_Excel.Enabled = false;
                }
                dr = GlobalVars.userr_class.GetUserPermission("itmKardex_Kala");
                if (dr == null) btnGardesh_Kala.Enabled = false;
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and not rethrown, so callers such as
                // Clear_Value_TextBoxs carry on after a failed load.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تاييد",
                 "بله", "انصراف", MessageBoxButtons.OK,
                 MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1,
                 MessageBoxOptions.RightAlign);
            }

        }


        private void Load_Anbar_Mortabet()
        {
            // AutoGenerateColumns is switched off before binding. Only columns already defined on
            // the grid appear, filled from the tbl_Anbar columns their DataPropertyName names.
            DGAnbar_Mortabet.AutoGenerateColumns = false;
            dtAnbar_Mortabet = anbar_class.select("select * from tbl_Anbar");
            DGAnbar_Mortabet.DataSource = dtAnbar_Mortabet;
        }

        private void Load_Anbar_Mortabet_After_Select_Kala()
        {
            DGAnbar_Mortabet.AutoGenerateColumns = false;
            dtAnbar_Mortabet = anbar_class.select("select * from tbl_Anbar");
            DGAnbar_Mortabet.DataSource = dtAnbar_Mortabet;
        }

        /// <summary>
        /// Puts the form into new-item mode; pass true to reload DGKala first. The list reload
        /// catches its own errors, but the code proposal below does not. A last code that is not a
        /// whole number makes Int64.Parse throw to the caller.
        /// </summary>
        private void Clear_Value_TextBoxs(bool Load_Kala_Listt)
        {
            if (Load_Kala_Listt)
                Load_Kala_List();

            // The chkTld_Cd_Kala setting is read as text from the first settings row. When it is
            // false, the user types the code freely.
            if (!Convert.ToBoolean(GlobalVars.dtSettings.Rows[0]["chkTld_Cd_Kala"].ToString()))
            {
                TCode_Kala.ReadOnly = false;
                TCode_Kala.Text = "";
            }
            else
            {
                TCode_Kala.ReadOnly = true;
                // The proposed code is the Code_Kala of the row with the highest ID_tbl_Kala, plus
                // one. For example, a last code of 1057 gives 1058. An empty table or an empty
                // last code starts at 100.
                dtSearch = kala_class.select("select top(1)Code_Kala as Last_Code_Kala from tbl_Kala order by ID_tbl_Kala desc");
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_Code_Kala"].ToString() != "")
                    TCode_Kala.Text = (Int64.Parse(dtSearch.Rows[0]["Last_Code_Kala"].ToString()) + 1).ToString();
                else
                    TCode_Kala.Text = "100";
            }
            Action_Kala = "New";
            TName_Kala.Focus();
            TName_Kala.Text = "";
            TShenase_Kala.Text = "";
            TDesc_Shenase_Kala.Text = "";

            txtBarCode_Kala1.Text = "";
            txtBarCode_Kala2.Text = "";
            txtBarCode_Kala3.Text = "";
            txtBarCode_Kala4.Text = "";
            chkAlw_To_Mnus.Checked = false;
            TPrice_Kharid_Kala.Text = "0";
            TPrice_Forosh_Kala.Text = "0";
            TMiyangin_Price_Forosh_Kala.Text = "0";
            TMiyangin_Price_Kharid_Kala.Text = "0";
            TTedad_Hadagal_Kala.Text = "0";
            TTedad_Hadaksar_Kala.Text = "0";
            TD_S_Kala.Text = "";
            TD_E_Kala.Text = "";
            TModel_Kala.Text = "";
            TMakane_Kala.Text = "";
            TSazande_Kala.Text = "";
            TFanni_Kala.Text = "";
            TDescript_Kala.Text = "";

            TVazn_Kala.Text = "0";
            TMahalle_Garargiry_Kala.Text = "";
            TDarsad_Avarez.Text = "0";
            TDarsad_Maliyat.Text = "0";
            chkMoaf_Malyat_Avarez_Kharid.Checked = false;
            chkMoaf_Malyat_Avarez_Forosh.Checked = false;
            chkTakhfif_Satry_Forosh_Nadarad.Checked = false;
            chkForosh_Payin_Kharid_Nabashad.Checked = false;

            // Both the picture and its file path are cleared, so the new item does not carry over
            // the previous image.
            op1.FileName = "";
            pic_Kala.Image = null;
            DGJayeze.Rows.Clear();

            TTedad_Aval_Dore.Text = "0";
            TGimat_Fi_Aval_Dore.Text = "0";
            TGimat_Kol_Aval_Dore.Text = "0";

            // Save is enabled only for users holding itmKala_Save_Edit. Delete is off because
            // there is no stored item yet in this mode.
            btnSave_Kala.Enabled = GlobalVars.userr_class.GetUserPermission("itmKala_Save_Edit") != null;
            btnDel_Kala.Enabled = false;
            btnCancel_Kala.Enabled = true;
            DGKala.Enabled = true;
            TSearch_Kala_Name.Enabled = true;

            // The unit grid, its source table and the remembered old unit and factor IDs are
            // reset. Nothing from the previously shown item then reaches the new one.
            dgVahed.Rows.Clear();
            dtVahede_Farei_For_Kala = null;
            dgVahed.DataSource = null;
            Old_ID_tblVahede_Kala = 0;
            Old_ID_tbl_Zarayeb = 0;
            if (dtOld_Kala != null)
            {
                dtOld_Kala.Dispose();
                dtOld_Kala = null;
            }
            // Every DGAnbar_Mortabet row stays in place, but its clmSelect_Anbar and
            // Selected_Anbar_Pishfarz values are set back to null.
            foreach (DataGridViewRow r in DGAnbar_Mortabet.Rows)
            {
                if (r.Cells["clmSelect_Anbar"].Value != null)
                    r.Cells["clmSelect_Anbar"].Value = null;
                if (r.Cells["Selected_Anbar_Pishfarz"].Value != null)
                    r.Cells["Selected_Anbar_Pishfarz"].Value = null;
            }

            // TTedad_Aval_Dore, TGimat_Fi_Aval_Dore and cmbAnbar are locked for any
            // Global_ID_tbl_SalMaly other than 1. For year 1, they are locked when Proc_Asnad
            // returns a document of type Ekhtetamye or, failing that, Bastan_HesabHaye_Sod_Zyany.
            // The second query runs only when the first returns no rows.
            if (GlobalVars.Global_ID_tbl_SalMaly != 1)
            {
                TTedad_Aval_Dore.ReadOnly = true;
                TGimat_Fi_Aval_Dore.ReadOnly = true;
                cmbAnbar.Enabled = false;
            }
            else
            {
                // Factors is given the procedure name, the Call_Sanad_By_Type1 action, 0, the
                // current year ID, an extra AND filter and the form name. Any returned row counts
                // as a match.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                                                                                       0, GlobalVars.Global_ID_tbl_SalMaly,
                                                                                       "AND(Type_ES1=N'Ekhtetamye')",
                                                                                       "fmKala");
                if (dtSearch.Rows.Count > 0)
                {
                    TTedad_Aval_Dore.ReadOnly = true;
                    TGimat_Fi_Aval_Dore.ReadOnly = true;
                    cmbAnbar.Enabled = false;
                }
                else
                {
                    dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1",
                                                                                         0, GlobalVars.Global_ID_tbl_SalMaly,
                                                                                         "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')",
                                                                                         "fmKala");

                    if (dtSearch.Rows.Count > 0)
                    {
                        TTedad_Aval_Dore.ReadOnly = true;
                        TGimat_Fi_Aval_Dore.ReadOnly = true;
                        cmbAnbar.Enabled = false;
                    }
                }
            }
        }

    }
}
