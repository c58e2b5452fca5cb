/*
 * Runs a payroll report form. On load it fills the staff grid and six lookup combo boxes. The user
 * ticks months and staff, may narrow by a lookup item, and then picks a report by tab. On the
 * report button, btnReport_Click first validates the filters. It then calls Selectttt to turn the
 * ticked months and staff into comma lists kept in fields. Next it runs the query method for the
 * selected tab, and that method stores the Proc_Report_Hog result in the shared dtSearch.
 * Selectttt must run before a query method, because the query reads arr_Mah and arr_TarafHesab.
 * The dialog then opens only when dtSearch has rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClassLayer;

namespace EvlaLix.Hogog
{
    public partial class frmReport_Hog : Form
    {
        /// <summary>
        /// Runs the plain select statements in this form and returns each result as a DataTable.
        /// </summary>
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class s1_class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        ShamsiDate Tarikh_Shamsi = new ShamsiDate();
        
        /// <summary>
        /// Each table backs one combo box or the staff grid, and is replaced whenever its query
        /// runs again.
        /// </summary>
        DataTable dtMahaleKhedmat = new DataTable(); DataTable dtVahedhaye_Sazemany = new DataTable(); DataTable dtList_Pesenel = new DataTable();
        DataTable dtMazayaye_Mostar = new DataTable(); DataTable dtMazayaye_GMostar = new DataTable(); DataTable dtKosorat_Mostar = new DataTable();
        /// <summary>
        /// dtSearch is shared. Check_Valid_Values overwrites it with its existence lookups, so each
        /// query method must assign it again before btnReport_Click tests its row count.
        /// </summary>
        DataTable dtKosorat_GMostar = new DataTable(); DataTable dtSearch = new DataTable();
        /// <summary>
        /// i is one loop counter shared by every loop in the form. where is rebuilt from empty by
        /// each query method. arr_Mah and arr_TarafHesab hold the comma lists that Selectttt leaves
        /// for the query methods.
        /// </summary>
        int i = 0; string where = ""; string arr_Mah = "";string arr_TarafHesab = "";
        /// <summary>
        /// Holds the parameter slots passed to the pay slip report. tbl_Fish_Query clears all slots
        /// to empty and then fills the first four.
        /// </summary>
        string[] arr = new string[15]; 
        public frmReport_Hog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs once when the form loads. A failure in any query stops the remaining combo boxes
        /// from binding, resets the cursor and shows the message.
        /// </summary>
        private void frmReport_Hog_Load(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Index 0 makes the search button match by name until the user picks the code
                // option.
                cmbSearch_TarafHesab.SelectedIndex = 0;
                // With auto-generation off, only the designer columns are shown. They bind to
                // query fields through their DataPropertyName, so a renamed SQL column leaves its
                // grid column empty.
                dg.AutoGenerateColumns = false;
                Show_TarafHesab();
                // Each lookup combo shows the name column and yields the ID column as
                // SelectedValue, which Check_Valid_Values and the query methods parse as an
                // integer.
                dtMahaleKhedmat = s1_class.select("select Nam_Mhl_Khdmt,ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt");
                cmbMahaleKhedmat.DataSource = dtMahaleKhedmat;
                cmbMahaleKhedmat.DisplayMember = "Nam_Mhl_Khdmt";
                cmbMahaleKhedmat.ValueMember = "ID_tbl_Mhl_Khdmt";

                dtVahedhaye_Sazemany = s1_class.select("select Nam_VSzman,ID_tbl_VSzman from tbl_VSzman");
                cmbVahedhaye_Sazemany.DataSource = dtVahedhaye_Sazemany;
                cmbVahedhaye_Sazemany.DisplayMember = "Nam_VSzman";
                cmbVahedhaye_Sazemany.ValueMember = "ID_tbl_VSzman";

                dtMazayaye_Mostar = s1_class.select("select Nam_MzyMostr,ID_tbl_MzyMostr from tbl_MzyMostr");
                cmbtbl_MzyMostr.DataSource = dtMazayaye_Mostar;
                cmbtbl_MzyMostr.DisplayMember = "Nam_MzyMostr";
                cmbtbl_MzyMostr.ValueMember = "ID_tbl_MzyMostr";

                dtMazayaye_GMostar = s1_class.select("select Nam_GMzyMostr,ID_tbl_GMzyMostr from tbl_GMzyMostr");
                cmbtbl_GMzyMostr.DataSource = dtMazayaye_GMostar;
                cmbtbl_GMzyMostr.DisplayMember = "Nam_GMzyMostr";
                cmbtbl_GMzyMostr.ValueMember = "ID_tbl_GMzyMostr";

                dtKosorat_Mostar = s1_class.select("select Nam_KosMostr,ID_tbl_KosMostr from tbl_KosMostr");
                cmbtbl_KosMostr.DataSource = dtKosorat_Mostar;
                cmbtbl_KosMostr.DisplayMember = "Nam_KosMostr";
                cmbtbl_KosMostr.ValueMember = "ID_tbl_KosMostr";

                dtKosorat_GMostar = s1_class.select("select Nam_GKosMostr,ID_tbl_GKosMostr from tbl_GKosMostr");
                cmbtbl_GKosMostr.DataSource = dtKosorat_GMostar;
                cmbtbl_GKosMostr.DisplayMember = "Nam_GKosMostr";
                cmbtbl_GKosMostr.ValueMember = "ID_tbl_GKosMostr";
                
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Ticking or unticking the all-months box forces all twelve month boxes to the same state.
        /// Any earlier individual choices are overwritten.
        /// </summary>
        private void chkSelect_Mah_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelect_Mah.Checked)
            {
                chk1.Checked = true; chk2.Checked = true; chk3.Checked = true; chk4.Checked = true; chk5.Checked = true; chk6.Checked = true;
                chk7.Checked = true; chk8.Checked = true; chk9.Checked = true; chk10.Checked = true; chk11.Checked = true; chk12.Checked = true;
            }
            else
            {
                chk1.Checked = false; chk2.Checked = false; chk3.Checked = false; chk4.Checked = false; chk5.Checked = false; chk6.Checked = false;
                chk7.Checked = false; chk8.Checked = false; chk9.Checked = false; chk10.Checked = false; chk11.Checked = false; chk12.Checked = false;
            }
        }
        private void chkSelect_Mah_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب همه ماه ها", chkSelect_Mah);
        }
        /// <summary>
        /// Reloads the full staff list, restricted to rows whose Karmand_TarafHesab is 1. The CASE
        /// turns Typ_Mal codes 0 to 5 into text labels in Typ_Mal1, and any other code gives NULL.
        /// The DataSource is cleared and the rows are emptied before rebinding, so no old rows or
        /// ticks remain.
        /// </summary>
        private void Show_TarafHesab()
        {
            try
            {
                dg.DataSource = null; dg.Rows.Clear();
                dtList_Pesenel = s1_class.select(@"select Code_TarafHesab,Name_TarafHesab,CodeMelli_TarafHesab,
                                                   Number_Bime_Karmand_TarafHesab,Dt_Es,Dt_Pay,
	                                               case when Typ_Mal=0 then N'عادی'
		                                            when Typ_Mal=1 then N'جانباز'
		                                            when Typ_Mal=2 then N'فرزند شهید'
		                                            when Typ_Mal=3 then N'(نیروهای مسلح (نظامی و انتظامی'
		                                            when Typ_Mal=4 then N'سایر مشمولین بند 14 تبصره ماده 91'
		                                            when Typ_Mal=5 then N'اتباع خارجی مشمول قانون اجتناب از اخذ مالیات مضاعف'
		                                            end Typ_Mal1,ID_tbl_TarafHesab
                                            from tbl_TarafHesab 
                                            where Karmand_TarafHesab=1");
                dg.DataSource = dtList_Pesenel;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Writes true or false into the Selectt cell of every grid row to match the header box.
        /// Ticks set by hand are replaced.
        /// </summary>
        private void chkSelectt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSelectt.Checked) { for (i = 0; i < dg.Rows.Count; i++) dg["Selectt", i].Value = true; }
                else { for (i = 0; i < dg.Rows.Count; i++) dg["Selectt", i].Value = false; }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void chkSelectt_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("انتخاب همه پرسنل", chkSelectt);
        }
        /// <summary>
        /// Filters the staff list with a LIKE pattern that has % on both sides, so the text matches
        /// anywhere. Search index 0 searches by name and index 1 by code. An empty or all-space box
        /// reloads the full list through Show_TarafHesab.
        /// </summary>
        private void btnSearch_TarafHesab_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (cmbSearch_TarafHesab.SelectedIndex == 0)
                {
                    if (txtName_TarafHesab.Text.Trim() != "")
                    {
                        dg.DataSource = null; dg.Rows.Clear();
                        // Single quotes in the typed text are doubled, so a name such as O'Neil
                        // stays inside the N'...' literal.
                        dtList_Pesenel = s1_class.select(@"select Code_TarafHesab,Name_TarafHesab,CodeMelli_TarafHesab,
                                                   Number_Bime_Karmand_TarafHesab,Dt_Es,Dt_Pay,
	                                               case when Typ_Mal=0 then N'عادی'
		                                            when Typ_Mal=1 then N'جانباز'
		                                            when Typ_Mal=2 then N'فرزند شهید'
		                                            when Typ_Mal=3 then N'(نیروهای مسلح (نظامی و انتظامی'
		                                            when Typ_Mal=4 then N'سایر مشمولین بند 14 تبصره ماده 91'
		                                            when Typ_Mal=5 then N'اتباع خارجی مشمول قانون اجتناب از اخذ مالیات مضاعف'
		                                            end Typ_Mal1,ID_tbl_TarafHesab
                                            from tbl_TarafHesab 
                                            where Karmand_TarafHesab=1 and Name_TarafHesab like N'%" + txtName_TarafHesab.Text.Trim().Replace("'", "''") + @"%'");
                        dg.DataSource = dtList_Pesenel;
                    }
                    else Show_TarafHesab();
                }
                else if (cmbSearch_TarafHesab.SelectedIndex == 1)
                {
                    if (txtName_TarafHesab.Text.Trim() != "")
                    {
                        dg.DataSource = null; dg.Rows.Clear();
                        // Uses the same query as the name search, but filters on Code_TarafHesab.
                        // A typed 12 matches the codes 120 and 312.
                        dtList_Pesenel = s1_class.select(@"select Code_TarafHesab,Name_TarafHesab,CodeMelli_TarafHesab,
                                                   Number_Bime_Karmand_TarafHesab,Dt_Es,Dt_Pay,
	                                               case when Typ_Mal=0 then N'عادی'
		                                            when Typ_Mal=1 then N'جانباز'
		                                            when Typ_Mal=2 then N'فرزند شهید'
		                                            when Typ_Mal=3 then N'(نیروهای مسلح (نظامی و انتظامی'
		                                            when Typ_Mal=4 then N'سایر مشمولین بند 14 تبصره ماده 91'
		                                            when Typ_Mal=5 then N'اتباع خارجی مشمول قانون اجتناب از اخذ مالیات مضاعف'
		                                            end Typ_Mal1,ID_tbl_TarafHesab
                                            from tbl_TarafHesab 
                                            where Karmand_TarafHesab=1 and Code_TarafHesab like N'%" + txtName_TarafHesab.Text.Trim().Replace("'", "''") + @"%'");
                        dg.DataSource = dtList_Pesenel;
                    }
                    else Show_TarafHesab();
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnRefresh_TarafHesab_Click(object sender, EventArgs e)
        {
            Show_TarafHesab();
        }
        /// <summary>
        /// Writes a 1-based row number into column 0 (clmRadif) whenever a row is formatted. Row
        /// index 0 shows 1, so numbering follows the current display order after sorting or
        /// filtering.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }
        /// <summary>
        /// Checks the two filters on the pay slip tab. A filter is checked only if its box is
        /// ticked. A ticked filter needs a chosen value with non-blank text, and that ID must still
        /// exist in its table. On failure it shows a warning, focuses the combo and returns false.
        /// An exception also returns false.
        /// </summary>
        private Boolean Check_Valid_Values()
        {
            try
            {
                if (chkMahaleKhedmat.Checked)
                {
                    if (cmbMahaleKhedmat.SelectedValue == null || cmbMahaleKhedmat.Text.Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".محل خدمت وارد نشده است", "هشدار", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbMahaleKhedmat.Focus();
                        return false;
                    }
                    // Checks the database again so that an item deleted after the combo was loaded
                    // is caught here and not inside the report query.
                    dtSearch = s1_class.select(@"select ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + cmbMahaleKhedmat.SelectedValue);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".محل خدمت انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbMahaleKhedmat.Focus();
                        return false;
                    }
                } 
                
                if (chkVahedhaye_Sazemany.Checked)
                {
                    if (cmbVahedhaye_Sazemany.SelectedValue == null || cmbVahedhaye_Sazemany.Text.Trim() == "")
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سازمانی وارد نشده است", "هشدار", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbVahedhaye_Sazemany.Focus();
                        return false;
                    }
                    dtSearch = s1_class.select(@"select ID_tbl_VSzman from tbl_VSzman where ID_tbl_VSzman=" + cmbVahedhaye_Sazemany.SelectedValue);
                    if (dtSearch.Rows.Count <= 0)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".واحد سازمانی انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف",
                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        cmbVahedhaye_Sazemany.Focus();
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Builds arr_Mah from the ticked month boxes in order 1 to 12, with no leading comma. For
        /// example, ticking months 1, 3 and 12 gives "1,3,12". It then builds arr_TarafHesab from
        /// the ID_tbl_TarafHesab values of rows whose Selectt cell parses as true, in grid order.
        /// An empty list adds no month or staff filter in the query methods.
        /// </summary>
        private void Selectttt()
        {
            try
            {
                arr_Mah = "";
                if (chk1.Checked) arr_Mah = "1";
                if (chk2.Checked) {if (arr_Mah=="")arr_Mah = "2"; else arr_Mah+=",2";}
                if (chk3.Checked) {if (arr_Mah=="")arr_Mah = "3"; else arr_Mah+=",3";}
                if (chk4.Checked) { if (arr_Mah == "")arr_Mah = "4"; else arr_Mah+=",4";}
                if (chk5.Checked) { if (arr_Mah == "")arr_Mah = "5"; else arr_Mah+=",5";}
                if (chk6.Checked) { if (arr_Mah == "")arr_Mah = "6"; else arr_Mah+=",6";}
                if (chk7.Checked) { if (arr_Mah == "")arr_Mah = "7"; else arr_Mah+=",7";}
                if (chk8.Checked) {if (arr_Mah == "")arr_Mah="8"; else arr_Mah+=",8";}
                if (chk9.Checked) { if (arr_Mah == "")arr_Mah = "9"; else arr_Mah+=",9";}
                if (chk10.Checked) { if (arr_Mah == "")arr_Mah = "10"; else arr_Mah+=",10";}
                if (chk11.Checked) { if (arr_Mah == "")arr_Mah = "11"; else arr_Mah+=",11";}
                if (chk12.Checked) { if (arr_Mah == "")arr_Mah = "12"; else arr_Mah+=",12";}

                arr_TarafHesab = "";
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // A null or empty cell counts as not selected. Convert.ToBoolean accepts
                        // the "True" and "False" strings produced by ToString.
                        if (dg["Selectt", i].Value != null && dg["Selectt", i].Value.ToString() != "" && Convert.ToBoolean(dg["Selectt", i].Value.ToString()))
                        {
                            if (arr_TarafHesab == "") arr_TarafHesab = dg["ID_tbl_TarafHesab", i].Value.ToString();
                            else arr_TarafHesab = arr_TarafHesab + "," + dg["ID_tbl_TarafHesab", i].Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Runs validation, then Selectttt, then the query for the selected tab. The case numbers
        /// follow the order in which tabs were added to tabControl1, not the panel names. Index 1
        /// is the continuous benefits tab (tabItem3) and index 2 is the non-continuous one
        /// (tabItem2), so reordering the tabs changes which query runs.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Stops before Selectttt, so arr_Mah and arr_TarafHesab keep their previous
                // values.
                if(Check_Valid_Values()==false) { this.Cursor = Cursors.Default; return; }
                Selectttt();
                switch(tabControl1.SelectedTabIndex)
                {
                    case 0:
                        // The pay slip report gets arr as well as dtSearch, because it needs the
                        // extra filter strings that tbl_Fish_Query puts in arr[2] and arr[3].
                        tbl_Fish_Query();
                        if(dtSearch.Rows.Count>0)
                        {
                            (new Reports.frmReport(dtSearch, arr, "Fish")).ShowDialog();
                        }
                        else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case 1:
                        tbl_MzyMostr_Query();
                        if(dtSearch.Rows.Count>0)
                        {
                            // The two radio buttons share one panel, so only one is checked and
                            // one dialog opens. The title and key choose the per-month or per-name
                            // layout from the same dtSearch.
                            if (rdoMazaya_Ba_Mh.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ مبلغ مزایای مستمر به تفکیک ماه", "", "", "Mazaya_Ba_Mh")).ShowDialog();
                            if (rdoMazaya_Ba_Name.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ مبلغ مزایای مستمر به تفکیک نام", "", "", "Mazaya_Ba_Name")).ShowDialog();
                        }
                        else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case 2:
                        tbl_GMzyMostr_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (rdoGMazaya_Ba_Mh.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ مبلغ مزایای غیر مستمر به تفکیک ماه", "", "", "GMazaya_Ba_Mh")).ShowDialog();
                            if (rdoGMazaya_Ba_Name.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ مبلغ مزایای غیر مستمر به تفکیک نام", "", "", "GMazaya_Ba_Name")).ShowDialog();
                        }
                        else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case 3:
                        tbl_KosMostr_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (rdoKosorat_Ba_Mh.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ مبلغ کسورات مستمر به تفکیک ماه", "", "", "Kosorat_Ba_Mh")).ShowDialog();
                            if (rdoKosorat_Ba_Name.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ مبلغ کسورات مستمر به تفکیک نام", "", "", "Kosorat_Ba_Name")).ShowDialog();
                        }
                        else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case 4:
                        tbl_GKosMostr_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            if (rdoGKosorat_Ba_Mh.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ مبلغ کسورات غیر مستمر به تفکیک ماه", "", "", "GKosorat_Ba_Mh")).ShowDialog();
                            if (rdoGKosorat_Ba_Name.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ مبلغ کسورات غیر مستمر به تفکیک نام", "", "", "GKosorat_Ba_Name")).ShowDialog();
                        }
                        else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                    case 5:
                        tbl_Sabt_Karkard_Query();
                        if (dtSearch.Rows.Count > 0)
                        {
                            // For this tab, the query itself already chose the Karkard_Riz or
                            // Karkard_Tjm data set from the same radio button, so the data and
                            // layout key match.
                            if (rdoKarkard_Riz.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ کارکرد پرسنل بصورت ریز ماهانه", "", "", "Karkard_Riz")).ShowDialog();
                            if (rdoKarkard_Tjm.Checked) (new Reports.frmReport_Factor(dtSearch, "چاپ کارکرد پرسنل بصورت تجمیعی ماهانه", "", "", "Karkard_Tjm")).ShowDialog();
                        }
                        else FarsiMessageBox.MsgBox.ShowMessage(0, ".اطلاعاتی جهت گزارش موجود نمی باشد", "هشدار", "تایید", "بله", "انصراف",
                                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        break;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Escape closes the form from any control, because KeyPreview is set and the form sees key
        /// presses first.
        /// </summary>
        private void frmReport_Hog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
        /// <summary>
        /// The combo is enabled only while its box is ticked. Its value is read only when the box
        /// is ticked.
        /// </summary>
        private void chkVahedhaye_Sazemany_CheckedChanged(object sender, EventArgs e)
        {
            if (chkVahedhaye_Sazemany.Checked) cmbVahedhaye_Sazemany.Enabled = true; else cmbVahedhaye_Sazemany.Enabled = false;
        }
        private void chkMahaleKhedmat_CheckedChanged(object sender, EventArgs e)
        {
            if (chkMahaleKhedmat.Checked) cmbMahaleKhedmat.Enabled = true; else cmbMahaleKhedmat.Enabled = false;
        }
        /// <summary>
        /// Fills arr for the pay slip report and runs the "Fish" data set. arr[0] is the title.
        /// arr[1] is the first four characters of GlobalVars.Global_BeginDate_SalMaly. arr[2] holds
        /// four clauses joined by '@'. arr[3] holds two clauses joined by '@'. The where passed to
        /// Factors also carries the organisational unit and place of service filters.
        /// </summary>
        private void tbl_Fish_Query()
        {
            try
            {
                for (i = 0; i < 15; i++) arr[i] = "";
                ///////////// Arr[0]
                arr[0] = "چاپ فیش حقوقی";
                ///////////// Arr[1]
                arr[1] = GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4);
                ///////////// Arr[2]
                where = ""; string where_Gh = ""; string where_FE = ""; string where_Fp = "";
                // The Eydi and Pyk clauses depend on the print boxes only when months are ticked.
                // Unticked, they become Mh=0. For months "1,2" with Eydi ticked, where_FE is "AND
                // tbl_Eyd.Mh in(1,2)". With no month ticked, they stay empty.
                if (arr_Mah != "")
                {
                    where = "AND tbl_Moh_Hog.Mh in(" + arr_Mah + ")";
                    where_Gh = "AND tbl_Ghyr_Mzy_Kos_Rialy.Mh in(" + arr_Mah + ")";
                    if (chkPrint_Eydi_Fish.Checked) where_FE = "AND tbl_Eyd.Mh in(" + arr_Mah + ")";
                    else if (chkPrint_Eydi_Fish.Checked == false) where_FE = "AND tbl_Eyd.Mh=0";
                    if (chkPrint_Pyk_Fish.Checked) where_Fp = "AND tbl_Pyk.Mh in(" + arr_Mah + ")";
                    else if (chkPrint_Pyk_Fish.Checked == false) where_Fp = "AND tbl_Pyk.Mh=0";
                }
                // A staff list adds an ID filter to each clause. An unticked print box gets
                // ID_tbl_TarafHesab=0 in its clause.
                if (arr_TarafHesab != "")
                {
                    where = where + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                    where_Gh = where_Gh + " AND tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                    if (chkPrint_Eydi_Fish.Checked) where_FE = where_FE + " AND tbl_Aglm_Eyd.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                    else if (chkPrint_Eydi_Fish.Checked == false) where_FE = where_FE + " AND tbl_Aglm_Eyd.ID_tbl_TarafHesab=0";
                    if (chkPrint_Pyk_Fish.Checked) where_Fp = where_Fp + " AND tbl_Aglm_Pyk.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                    else if (chkPrint_Pyk_Fish.Checked == false) where_Fp = where_Fp + " AND tbl_Aglm_Pyk.ID_tbl_TarafHesab=0";
                }
                
                // Clauses are joined with '@' in a fixed order: monthly pay, non-continuous items,
                // Eydi, then Pyk. An empty clause still keeps its place, for example "@@@" when
                // nothing is ticked.
                arr[2] = where + "@" + where_Gh + "@" + where_FE + "@" + where_Fp;
                
                ///////////// Arr[3]
                where = "";where_Gh = "";
                if (arr_Mah != "")
                {
                    where = " AND tbl_Moh_Hog.Mh in(" + arr_Mah + ")";
                    where_Gh = " AND tbl_Ghyr_Mzy_Kos_Rialy.Mh in(" + arr_Mah + ")";
                }
                if (arr_TarafHesab != "")
                {
                    where = where + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                    where_Gh = where_Gh + " AND tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                }
                // Same month and staff filters as the first two parts of arr[2], but without the
                // Eydi and Pyk parts.
                arr[3] = where+ "@" + where_Gh;

                where = "";
                if (arr_Mah != "") where = " AND tbl_Moh_Hog.Mh in(" + arr_Mah + ")";
                if (arr_TarafHesab != "") where = where + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                // int.Parse works here because Check_Valid_Values has already required a
                // SelectedValue for each ticked filter.
                if (chkVahedhaye_Sazemany.Checked) where = where + " AND tbl_VSzman.ID_tbl_VSzman=" + int.Parse(cmbVahedhaye_Sazemany.SelectedValue.ToString());
                if (chkMahaleKhedmat.Checked) where = where + " AND tbl_Mhl_Khdmt.ID_tbl_Mhl_Khdmt=" + int.Parse(cmbMahaleKhedmat.SelectedValue.ToString());
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Hog", "Fish", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmReport_Hog");
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void chktbl_MzyMostr_CheckedChanged(object sender, EventArgs e)
        {
            if (chktbl_MzyMostr.Checked) cmbtbl_MzyMostr.Enabled = true; else cmbtbl_MzyMostr.Enabled = false;
        }
        /// <summary>
        /// Builds one where clause on the monthly pay tables, optionally narrowed to one continuous
        /// benefit item by tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl. The procedure is always asked for
        /// "Mazaya_Ba_Mh". The per-month or per-name choice changes only the key passed to
        /// frmReport_Factor.
        /// </summary>
        private void tbl_MzyMostr_Query()
        {
            try
            {
                where = "";
                if (arr_Mah != "") where = " AND tbl_Moh_Hog.Mh in(" + arr_Mah + ")";
                if (arr_TarafHesab != "") where = where + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                // This item combo is not covered by Check_Valid_Values. int.Parse runs on whatever
                // SelectedValue holds, and any exception is caught below.
                if (chktbl_MzyMostr.Checked) where = where + " AND tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl=" + int.Parse(cmbtbl_MzyMostr.SelectedValue.ToString());
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Hog", "Mazaya_Ba_Mh", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmReport_Hog");
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void chktbl_GMzyMostr_CheckedChanged(object sender, EventArgs e)
        {
            if (chktbl_GMzyMostr.Checked) cmbtbl_GMzyMostr.Enabled = true; else cmbtbl_GMzyMostr.Enabled = false;
        }
        /// <summary>
        /// Sends two clauses joined by '@': first for the monthly pay tables, then for the
        /// non-continuous tables. Only the second clause gets the item filter. For months 1 and 2
        /// with item 4 ticked, the result is " AND tbl_Moh_Hog.Mh in(1,2)@ AND
        /// tbl_Ghyr_Mzy_Kos_Rialy.Mh in(1,2) AND tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl=4".
        /// </summary>
        private void tbl_GMzyMostr_Query()
        {
            try
            {
                where = ""; string where1 = "";
                if (arr_Mah != "") {where = " AND tbl_Moh_Hog.Mh in(" + arr_Mah + ")";
                    where1 = " AND tbl_Ghyr_Mzy_Kos_Rialy.Mh in(" + arr_Mah + ")";
                }
                if (arr_TarafHesab != "") {where = where + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                    where1 = where1 + " AND tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                }
                if (chktbl_GMzyMostr.Checked) {where1 = where1 + " AND tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl="+ int.Parse(cmbtbl_GMzyMostr.SelectedValue.ToString());}
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Hog", "GMazaya_Ba_Mh", 0, GlobalVars.Global_ID_tbl_SalMaly, where +"@"+ where1, "frmReport_Hog");
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void chktbl_KosMostr_CheckedChanged(object sender, EventArgs e)
        {
            if (chktbl_KosMostr.Checked) cmbtbl_KosMostr.Enabled = true; else cmbtbl_KosMostr.Enabled = false;
        }
        /// <summary>
        /// Same shape as tbl_MzyMostr_Query, with the same item column
        /// tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl. The item comes from the continuous deductions combo,
        /// and the key is "Kosorat_Ba_Mh".
        /// </summary>
        private void tbl_KosMostr_Query()
        {
            try
            {
                where = "";
                if (arr_Mah != "") where = " AND tbl_Moh_Hog.Mh in(" + arr_Mah + ")";
                if (arr_TarafHesab != "") where = where + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                if (chktbl_KosMostr.Checked) where = where + " AND tbl_Mbg_Mzy_Kos_In_MohHog.ID_tbl=" + int.Parse(cmbtbl_KosMostr.SelectedValue.ToString());
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Hog", "Kosorat_Ba_Mh", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmReport_Hog");
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        private void chktbl_GKosMostr_CheckedChanged(object sender, EventArgs e)
        {
            if (chktbl_GKosMostr.Checked) cmbtbl_GKosMostr.Enabled = true; else cmbtbl_GKosMostr.Enabled = false;
        }
        /// <summary>
        /// Same two-clause, '@'-joined shape as tbl_GMzyMostr_Query, with the non-continuous
        /// deductions combo and the "GKosorat_Ba_Mh" key.
        /// </summary>
        private void tbl_GKosMostr_Query()
        {
            try
            {
                where = ""; string where1 = "";
                if (arr_Mah != "") {where = " AND tbl_Moh_Hog.Mh in(" + arr_Mah + ")";
                    where1 = " AND tbl_Ghyr_Mzy_Kos_Rialy.Mh in(" + arr_Mah + ")";
                }
                if (arr_TarafHesab != "") {where = where + " AND tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                    where1 = where1 + " AND tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                }
                if (chktbl_GKosMostr.Checked) {where1 = where1 + " AND tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy.ID_tbl="+ int.Parse(cmbtbl_GKosMostr.SelectedValue.ToString()); }
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Hog", "GKosorat_Ba_Mh", 0, GlobalVars.Global_ID_tbl_SalMaly, where +"@"+ where1, "frmReport_Hog");
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        /// <summary>
        /// Filters on the work record tables (tbl_Sabt_Karkard and tbl_Aglm_Sabt_Karkard) and not
        /// the pay tables. The radio button picks the detailed monthly or combined data set. Only
        /// one of the two calls runs, because the buttons share a panel.
        /// </summary>
        private void tbl_Sabt_Karkard_Query()
        {
            try
            {
                where = "";
                if (arr_Mah != "") where = " AND tbl_Sabt_Karkard.Mh in(" + arr_Mah + ")";
                if (arr_TarafHesab != "") where = where + " AND tbl_Aglm_Sabt_Karkard.ID_tbl_TarafHesab in(" + arr_TarafHesab + ")";
                if (rdoKarkard_Riz.Checked) dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Hog", "Karkard_Riz", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmReport_Hog");
                if (rdoKarkard_Tjm.Checked) dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Report_Hog", "Karkard_Tjm", 0, GlobalVars.Global_ID_tbl_SalMaly, where, "frmReport_Hog");
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
    }
}
