/*
 * Prepares the group payment form when it opens. It fills the date, the cash-box and bank lists
 * and a proposed sheet number, then removes cheque rows that the current user left with ID_tbl_PA1
 * of 0 in this fiscal year. Next, depending on Call_This_Page_For1, it either fills a locked
 * recipients grid from a source document (advance, end of service, bonus, salary, leave buyout or
 * marketer commission) or loads an existing sheet when ID_tbl_PA11 is nonzero. It then applies the
 * user's permissions and locks the form if the year has an opening, closing or profit-and-loss
 * closing document. Change_Enable_tools toggles the editing controls and sets the two state
 * strings Save_PardaKht_And_Sanad and Close_This_Page_Without_Update.
 */
using ClassLayer;
using ClassLayer.Amaliyat_Maly_Class;
using DevComponents.DotNetBar;
using FarsiMessageBox;
using System;
using System.Data;
using System.Windows.Forms;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmPardakht1 : Form
    {
        /// <summary>
        /// The order of steps matters. The grid and sheet are filled first, so the permission
        /// checks that follow can disable controls those steps enabled. The document-type checks
        /// run last, and each early return leaves the form locked without running the remaining
        /// checks.
        /// </summary>
        private void frmPardakht1_Load(object sender, EventArgs e)
        {
            try
            {
                // The opening-balance checkbox stays usable only in the fiscal year whose id is 1.
                // In any other year it is forced unchecked and disabled.
                if (GlobalVars.Global_ID_tbl_SalMaly != 1)
                {
                    chkUse_AvalD.Checked = false;
                    chkUse_AvalD.Enabled = false;
                }
                // The current system time is converted to a Shamsi date string for display.
                txtDate_PA.Text = tarikh_shamsi.miladi_to_shamsi(DateTime.Now);
                Load_cmb_Sandog();
                Load_cmbHesab_DGBardasht_Az_Hesab();
                // Proposes the next sheet number. When an existing sheet is opened, the assignment
                // further down replaces it.
                Create_N_PA1();
                // Selects the tbl_P_Ch1 rows that belong to the logged-in user and the current
                // fiscal year and whose ID_tbl_PA1 is still 0. The join also returns the
                // ID_tbl_D_Ch of each row so the cheque can be released in the loop below.
                dtSearch = P_Ch_class.select(@"select tbl_P_Ch1.ID_tbl_P_Ch1,tbl_P_Ch1.ID_tbl_D_Ch from tbl_P_Ch1 
                                                inner join tbl_D_Ch on tbl_P_Ch1.ID_tbl_D_Ch=tbl_D_Ch.ID_tbl_D_Ch 
                                                where tbl_P_Ch1.ID_tbl_Users=" + int.Parse((GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"]).ToString()) + "AND ID_tbl_PA1=0 AND tbl_P_Ch1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // For each leftover row, V_P_Ch_class deletes by the same ID before P_Ch_class
                // deletes the row itself. The cheque is then flagged as unused so it can be chosen
                // again. Each class takes its key from a field set just before the call, so every
                // assignment must come before its call.
                for (int i88 = 0; i88 < dtSearch.Rows.Count; i88++)
                {
                    V_P_Ch_class._ID_tbl_P_Ch1 = long.Parse((dtSearch.Rows[i88]["ID_tbl_P_Ch1"]).ToString());
                    V_P_Ch_class.Delete_By_ID_tbl_P_Ch1();
                    P_Ch_class._ID_tbl_P_Ch1 = long.Parse((dtSearch.Rows[i88]["ID_tbl_P_Ch1"]).ToString());
                    P_Ch_class.Delete();
                    // The cheque key is parsed as int, whereas the payment-cheque key above is
                    // parsed as long.
                    chek_class._ID_tbl_D_Ch = int.Parse((dtSearch.Rows[i88]["ID_tbl_D_Ch"]).ToString());
                    chek_class._Used_N_Ch = false;
                    chek_class.Update_Used_N_Ch();
                }
                // The source-document branches run only for a new sheet (ID_tbl_PA11 is 0). The
                // grid, the add button and the opening-balance checkbox are locked because the
                // rows come from the source document and are not typed in.
                if (Call_This_Page_For1 == "P_Ms" && ID_tbl_PA11 == 0)//مساعده پرسنل
                {
                    dgDaryaft_Konandegan.ReadOnly = true;
                    dgDaryaft_Konandegan.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Daryaft_Konandegan.Enabled = false;
                    // In this branch the document is chosen through the filter clause, with 0 as
                    // the id argument. Select_Last_Up stores the document's last-update data in
                    // dt_Old_Update_Mos_Pyk_Pardakht, a field kept for use outside this method.
                    dtOld_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ms", "Load_With_Hsb_Sazm1", 0, GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Ms.ID_tbl_Ms=" + ID_tbl_Called_This_Page.ToString(), "frmPardakht1");
                    dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Ms", "frmPardakht1");

                    // Rows[0] requires at least one row. If the result is empty, an exception is
                    // thrown and caught below, and the catch locks the whole form.
                    txtDesc_PA.Text = " پرداخت گروهی برای مساعده پرسنل به شماره " + dtOld_Mos_Pyk_Pardakht.Rows[0]["N_Ms"].ToString();
                    for (int i = 0; i < dtOld_Mos_Pyk_Pardakht.Rows.Count; i++)
                    {
                        // Each grid row holds, in order: a blank first cell, account code and
                        // name, counterparty code and name, amount, the delete image, the source
                        // table name, the source row id and "0".
                        dgDaryaft_Konandegan.Rows.Add("", dtOld_Mos_Pyk_Pardakht.Rows[i]["Cd_Moen_Mosa"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Nam_Moen_Mosa"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Code_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Name_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Mbg"].ToString(),
                            pictureDel.Image, "tbl_TarafHesab", dtOld_Mos_Pyk_Pardakht.Rows[i]["ID_tbl_TarafHesab"].ToString(), "0");
                    }
                    // Called with null sender and args so the end-edit logic runs over the rows
                    // just added without a real edit event. The handler therefore has to accept
                    // nulls.
                    dgDaryaft_Konandegan_CellEndEdit(null, null);
                }
                if (Call_This_Page_For1 == "P_Pyk" && ID_tbl_PA11 == 0)//پایان کار
                {
                    dgDaryaft_Konandegan.ReadOnly = true;
                    dgDaryaft_Konandegan.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Daryaft_Konandegan.Enabled = false;
                    // Unlike the advance branch, the document id is passed directly as the third
                    // argument and the filter string is empty.
                    dtOld_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pyk", "Load_Hsb_Sazm1", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPayanKar");
                    dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Pyk", "frmPayanKar");
                    txtDesc_PA.Text = " پرداخت گروهی برای پایانکار به شماره " + dtOld_Mos_Pyk_Pardakht.Rows[0]["N_Pyk"].ToString();
                    for (int i1 = 0; i1 < dtOld_Mos_Pyk_Pardakht.Rows.Count; i1++)
                    {
                        dgDaryaft_Konandegan.Rows.Add("", dtOld_Mos_Pyk_Pardakht.Rows[i1]["Cd_Moen_PayanKar_Pardakhtani"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i1]["Nam_Moen_PayanKar_Pardakhtani"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i1]["Code_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i1]["Name_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i1]["Mbg"].ToString(),
                            pictureDel.Image, "tbl_TarafHesab", dtOld_Mos_Pyk_Pardakht.Rows[i1]["ID_tbl_TarafHesab"].ToString(), "0");
                    }
                    dgDaryaft_Konandegan_CellEndEdit(null, null);
                }
                if (Call_This_Page_For1 == "P_Eyd" && ID_tbl_PA11 == 0)//عیدی
                {
                    dgDaryaft_Konandegan.ReadOnly = true;
                    dgDaryaft_Konandegan.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Daryaft_Konandegan.Enabled = false;
                    dtOld_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Eyd", "Load_Hsb_Sazm1", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                    dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Eyd", "frmMosaede");

                    txtDesc_PA.Text = " پرداخت گروهی برای عیدی پرسنل به شماره " + dtOld_Mos_Pyk_Pardakht.Rows[0]["N_Eyd"].ToString();
                    for (int i1 = 0; i1 < dtOld_Mos_Pyk_Pardakht.Rows.Count; i1++)
                    {
                        // The bonus branch takes its amount from the Mbg1 column, not Mbg.
                        dgDaryaft_Konandegan.Rows.Add("", dtOld_Mos_Pyk_Pardakht.Rows[i1]["Cd_Moen_Eydi_Pardakhtani"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i1]["Nam_Moen_Eydi_Pardakhtani"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i1]["Code_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i1]["Name_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i1]["Mbg1"].ToString(),
                            pictureDel.Image, "tbl_TarafHesab", dtOld_Mos_Pyk_Pardakht.Rows[i1]["ID_tbl_TarafHesab"].ToString(), "0");
                    }
                    dgDaryaft_Konandegan_CellEndEdit(null, null);
                }
                if (Call_This_Page_For1 == "P_Pardakht_Hog" && ID_tbl_PA11 == 0)//پرداخت حقوق
                {
                    dgDaryaft_Konandegan.ReadOnly = true;
                    dgDaryaft_Konandegan.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Daryaft_Konandegan.Enabled = false;
                    // Salary payment selects its document through a filter clause, in the same way
                    // as the advance branch.
                    dtOld_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Pardakht_Hog", "Load_With_Hsb_Sazm1", 0, GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Pardakht_Hog.ID_tbl_Pardakht_Hog=" + ID_tbl_Called_This_Page.ToString(), "frmPardakht1");
                    dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Pardakht_Hog", "frmPardakht1");

                    txtDesc_PA.Text = " پرداخت گروهی حقوق به شماره " + dtOld_Mos_Pyk_Pardakht.Rows[0]["N_Pardakht_Hog"].ToString();
                    for (int i = 0; i < dtOld_Mos_Pyk_Pardakht.Rows.Count; i++)
                    {
                        dgDaryaft_Konandegan.Rows.Add("", dtOld_Mos_Pyk_Pardakht.Rows[i]["Cd_Moen_Dastm_PA"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Nam_Moen_Dastm_PA"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Code_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Name_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Mbg"].ToString(),
                            pictureDel.Image, "tbl_TarafHesab", dtOld_Mos_Pyk_Pardakht.Rows[i]["ID_tbl_TarafHesab"].ToString(), "0");
                    }
                    dgDaryaft_Konandegan_CellEndEdit(null, null);
                }
                if (Call_This_Page_For1 == "P_Bazkh_Morkhs" && ID_tbl_PA11 == 0)//بازخرید مرخصی
                {
                    dgDaryaft_Konandegan.ReadOnly = true;
                    dgDaryaft_Konandegan.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Daryaft_Konandegan.Enabled = false;
                    // Leave buyout calls Load_Hsb_Sazm, without the trailing 1 used by the other
                    // branches.
                    dtOld_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Bazkh_Morkhs", "Load_Hsb_Sazm", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "", "frmPardakht1");
                    dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Bazkh_Morkhs", "frmPardakht1");

                    txtDesc_PA.Text = " پرداخت بازخرید مرخصی به شماره " + dtOld_Mos_Pyk_Pardakht.Rows[0]["N_Bazkh_Morkhs"].ToString();
                    for (int i = 0; i < dtOld_Mos_Pyk_Pardakht.Rows.Count; i++)
                    {
                        dgDaryaft_Konandegan.Rows.Add("", dtOld_Mos_Pyk_Pardakht.Rows[i]["Cd_Moen_Dastm_PA"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Nam_Moen_Dastm_PA"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Code_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Name_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Mbg"].ToString(),
                            pictureDel.Image, "tbl_TarafHesab", dtOld_Mos_Pyk_Pardakht.Rows[i]["ID_tbl_TarafHesab"].ToString(), "0");
                    }
                    dgDaryaft_Konandegan_CellEndEdit(null, null);
                }
                if (Call_This_Page_For1 == "P_tbl_Moh_Porsant" && ID_tbl_PA11 == 0)//Porsant Bazaryab
                {
                    dgDaryaft_Konandegan.ReadOnly = true;
                    dgDaryaft_Konandegan.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnAdd_Daryaft_Konandegan.Enabled = false;
                    // Commission data comes from Porsant_Bzy rather than Factors, which takes four
                    // extra blank string arguments.
                    dtOld_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Porsant_Bzy("Proc_tbl_Moh_Porsant", "Load_In_Pardakht", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "", "", "", "", "frmPardakht1");
                    dt_Old_Update_Mos_Pyk_Pardakht = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up", ID_tbl_Called_This_Page, GlobalVars.Global_ID_tbl_SalMaly, "tbl_Moh_Porsant", "frmPardakht1");

                    txtDesc_PA.Text = " پرداخت پورسانت بازاریاب به شماره " + dtOld_Mos_Pyk_Pardakht.Rows[0]["Nu"].ToString();
                    for (int i = 0; i < dtOld_Mos_Pyk_Pardakht.Rows.Count; i++)
                    {
                        // Each commission row can yield up to two grid rows, one for
                        // Mbg_Porsant_tbl_FF and one for Mbg_Porsant_tbl_FF_KHed, and an amount of
                        // zero or less is skipped. For example, amounts of 500 and 0 add one row.
                        // An empty or non-numeric value makes double.Parse throw, and the catch
                        // locks the form.
                        if (double.Parse(dtOld_Mos_Pyk_Pardakht.Rows[i]["Mbg_Porsant_tbl_FF"].ToString()) > 0)
                        {
                            // Commission rows name tbl_Bzy and ID_tbl_Bzy as their source, instead
                            // of tbl_TarafHesab.
                            dgDaryaft_Konandegan.Rows.Add("", dtOld_Mos_Pyk_Pardakht.Rows[i]["Cd_Moen_Pors_F_D"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Nam_Moen_Pors_F_D"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Code_TarafHesab"].ToString(),
                                    dtOld_Mos_Pyk_Pardakht.Rows[i]["Name_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Mbg_Porsant_tbl_FF"].ToString(),
                                    pictureDel.Image, "tbl_Bzy", dtOld_Mos_Pyk_Pardakht.Rows[i]["ID_tbl_Bzy"].ToString(), "0");
                        }
                        if (double.Parse(dtOld_Mos_Pyk_Pardakht.Rows[i]["Mbg_Porsant_tbl_FF_KHed"].ToString()) > 0)
                        {
                            dgDaryaft_Konandegan.Rows.Add("", dtOld_Mos_Pyk_Pardakht.Rows[i]["Cd_Moen_Hesab_PorsBzy_Khed"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Nam_Moen_Hesab_PorsBzy_Khed"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Code_TarafHesab"].ToString(),
                                    dtOld_Mos_Pyk_Pardakht.Rows[i]["Name_TarafHesab"].ToString(), dtOld_Mos_Pyk_Pardakht.Rows[i]["Mbg_Porsant_tbl_FF_KHed"].ToString(),
                                    pictureDel.Image, "tbl_Bzy", dtOld_Mos_Pyk_Pardakht.Rows[i]["ID_tbl_Bzy"].ToString(), "0");
                        }
                    }
                    dgDaryaft_Konandegan_CellEndEdit(null, null);
                }
                // When opening an existing sheet, the combo text becomes ID_tbl_PA11, replacing
                // the number proposed by Create_N_PA1, and is locked. Load_Information then fills
                // the form, and the end-edit logic runs over the loaded rows.
                if (ID_tbl_PA11 != 0)
                {
                    cmbN_PA1.Text = ID_tbl_PA11.ToString();
                    cmbN_PA1.Enabled = false;
                    chkUse_AvalD.Enabled = false;
                    btnView.Enabled = true;
                    btnDel.Enabled = true;
                    Load_Information();
                    dgDaryaft_Konandegan_CellEndEdit(null, null);
                }
                // GetUserPermission returns null when the user lacks the item. Without the
                // save/edit right, every editing control and the save, delete and new buttons are
                // disabled, and the close state is set to "Close_With_Update".
                DataRow dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht_Save_Edit");
                if (dr == null)
                {
                    DGBardasht_Az_Hesab.Enabled = false;
                    btnAdd_Pardakht_Chek.Enabled = false;
                    DGChek.Enabled = false;
                    btnAdd_Bardasht_Az_Hesab.Enabled = false;
                    dgDaryaft_Konandegan.Enabled = false;
                    btnSave.Enabled = false;
                    btnDel.Enabled = false;
                    btnNew.Enabled = false;
                    Close_This_Page_Without_Update = "Close_With_Update";
                }
                // The delete and print rights are checked separately. These checks can only turn a
                // control off, never back on.
                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht_Del");
                if (dr == null) btnDel.Enabled = false;
                dr = ClassLayer.GlobalVars.userr_class.GetUserPermission("itmPardakht_Print");
                if (dr == null) mnuPrint.Enabled = false;
                // If the year already has an opening document (Type_ES1 'Eftetahye'), the
                // opening-balance checkbox is locked.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Eftetahye')", "frmPardakht1");
                if (dtSearch.Rows.Count > 0) chkUse_AvalD.Enabled = false;
                // When an opening document exists and this sheet uses opening balances, everything
                // except the cheque grid and save is locked. The state strings are then reset
                // after Change_Enable_tools, so saving stays possible, and the return skips the
                // closing checks.
                if (dtSearch.Rows.Count > 0 && chkUse_AvalD.Checked)
                {
                    Change_Enable_tools(false);
                    DGChek.Enabled = true;
                    btnSave.Enabled = true;
                    Save_PardaKht_And_Sanad = "Not_Saved";
                    Close_This_Page_Without_Update = "";
                    LState.Text = "سند افتتاحیه صادر شده و برگه پرداخت گروهی جاری در سند افتتاحیه وجود دارد.";
                    return;
                }
                // A closing document (Ekhtetamye) for the year means the fiscal year is closed, so
                // the form becomes read-only.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmPardakht1");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "سال مالی بسته شده است.";
                    return;
                }
                // A profit-and-loss closing document for the year also makes the form read-only.
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmPardakht1");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_tools(false);
                    LState.Text = "عملیات بستن حساب های سود و زیانی صورت گرفته است.";
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any failure during loading locks the form through Change_Enable_tools(false),
                // which marks the state as saved and close-without-update, and then shows the
                // message.
                Change_Enable_tools(false);
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Proposes the next sheet number as the largest N_PA1 in the current fiscal year plus one,
        /// parsed as long. For example, a maximum of 41 gives 42. When the year has no sheets, MAX
        /// yields a null, whose ToString is an empty string, so "1" is proposed instead.
        /// </summary>
        private void Create_N_PA1()
        {
            try
            {
                dtSearch = s1_class.select("select MAX(N_PA1) AS Last_N_PA1 from tbl_PA1 where ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dtSearch.Rows.Count > 0 && dtSearch.Rows[0]["Last_N_PA1"].ToString() != "") cmbN_PA1.Text = (long.Parse((dtSearch.Rows[0]["Last_N_PA1"]).ToString()) + 1).ToString();
                else cmbN_PA1.Text = "1";
                cmbN_PA1.Focus();
            }
            catch (Exception ex)
            {
                // A failure here shows the message but does not lock the form, because the number
                // stays editable.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Sets every listed editing control's Enabled (and the description box's ReadOnly) to the
        /// given value. It also records the sheet state read by other code: false marks the sheet
        /// as "Is_Saved" with "Close_Without_Update", and true marks it as "Not_Saved" with
        /// "Close_With_Update".
        /// </summary>
        private void Change_Enable_tools(bool var)
        {
            if (var == false)
            {
                Save_PardaKht_And_Sanad = "Is_Saved";
                Close_This_Page_Without_Update = "Close_Without_Update";//بی خیال ذخیره کردن میشوان
            }
            else if (var == true)
            {
                Save_PardaKht_And_Sanad = "Not_Saved";
                Close_This_Page_Without_Update = "Close_With_Update";
            }
            // The delete button is switched together with save and new, so locking the form also
            // removes deletion, whatever the user's delete right.
            dgDaryaft_Konandegan.Enabled = var;
            btnAdd_Daryaft_Konandegan.Enabled = var;
            txtDesc_PA.ReadOnly = var;
            txtDate_PA.Enabled = var;
            btnAdd_Pardakht_Chek.Enabled = var;
            DGChek.Enabled = var;
            btnAdd_Sandog.Enabled = var;
            cmbSandog.Enabled = var;
            T_Mablag_From_S.Enabled = var;
            TN_R_S.Enabled = var;
            TDate_Pardakht_Be_Sandog.Enabled = var;
            DGBardasht_Az_Hesab.Enabled = var;
            btnAdd_Bardasht_Az_Hesab.Enabled = var;
            dgS.Enabled = var;
            btnSarfasl.Enabled = var;
            btnNew.Enabled = var;
            btnSave.Enabled = var;
            btnDel.Enabled = var;
        }
    }
}
