/*
 * Builds a monthly salary-tax disk. The user picks a month, a workplace, a journal date, a payment
 * mode and a target folder, loads the personnel whose salary was computed for that month, ticks
 * rows, and then either saves three comma-separated text files (WP, WH and WK) into the folder or
 * prints a covering letter. The month radios set Current_Index_Mah and Current_Text_Mah and reload
 * the grid through btnShow_Persenel_Click. Check_Valid_Values gates loading, saving and printing.
 * btnSave_Click and Printt both recheck every ticked row against the database before they write or
 * print anything. The fields dtSearch, arr and i are shared scratch state, and each method that
 * uses them overwrites them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using System.IO;
using ClassLayer;
using ClassLayer.Amaliyat_Paye;
using EvlaLix.Reports;
using ClassLayer.Amaliyat_Maly_Class;

namespace EvlaLix.Hogog
{
    public partial class frmDisk_Malyat : Form
    {
        public frmDisk_Malyat()
        {
            // rdo1 is checked inside InitializeComponent before its CheckedChanged handler is
            // attached, so building the form does not trigger a grid load; the Load handler sets
            // the matching month state instead.
            InitializeComponent();
        }
        
        #region Defines

        /// <summary>
        /// Runs the ad-hoc SQL selects: the workplace list, the per-row recheck queries and the
        /// workplace row read by save and print. Each call's result is stored in a DataTable.
        /// </summary>
        tbl_S1_Class s1_class = new tbl_S1_Class();
        /// <summary>
        /// A single instance reused by every save, which is why btnSave_Click clears
        /// _Log_Description before appending to it.
        /// </summary>
        tbl_Log_Class log_class = new tbl_Log_Class();
        /// <summary>
        /// Converts the current date for the two date boxes and validates typed dates, first for
        /// shape and then for falling inside the active fiscal year.
        /// </summary>
        ShamsiDate Tarikh_Shamsi = new ShamsiDate();

        /// <summary>
        /// Bound as the DataSource of cmbMahaleKhedmat, so it must stay referenced while the combo
        /// shows it; DisplayMember and ValueMember name its two selected columns.
        /// </summary>
        DataTable dtList_MahaleKhedmat = new DataTable();
        DataTable dtList_Bime = new DataTable();
        /// <summary>
        /// Holds the single workplace row that btnSave_Click reads at index 0 on every WP and WH
        /// line; Check_Valid_Values has confirmed, just before, that the row exists.
        /// </summary>
        DataTable dtMahaleKhedmat = new DataTable();
        /// <summary>
        /// Result of the personnel procedure, copied cell by cell into the grid by
        /// btnShow_Persenel_Click.
        /// </summary>
        DataTable dtList_Pesenel = new DataTable();
        /// <summary>
        /// Scratch table that each validation query overwrites; in btnSave_Click it finally holds
        /// the filtered personnel list that feeds the files, so code after a reassignment must not
        /// expect an earlier result.
        /// </summary>
        DataTable dtSearch = new DataTable();

        /// <summary>
        /// Month number 1 to 12 taken from the checked radio. It goes into the Mh filter, the
        /// recheck query and the WH and WK file names. The Load handler and every radio handler set
        /// it, so after load it is never 0.
        /// </summary>
        int Current_Index_Mah = 0;
        /// <summary>
        /// Caption of the checked month radio, used in the missing-salary message, on the printed
        /// letter and in the log description.
        /// </summary>
        string Current_Text_Mah="";

        /// <summary>
        /// Scratch array for splitting slash-separated dates; every date writer reassigns it before
        /// reading its parts.
        /// </summary>
        string[] arr;

        /// <summary>
        /// Shared loop counter for every loop in the form. Each loop restarts it at 0, so a loop
        /// body must not call another method that loops with it.
        /// </summary>
        int i = 0;
        #endregion

        /// <summary>
        /// Selects the first month and payment mode, fills both date boxes with today's converted
        /// date and binds the workplace list. An exception shows its message and leaves the steps
        /// after it undone.
        /// </summary>
        private void frmDisk_Malyat_Load(object sender, EventArgs e)
        {
            try
            {
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;

               
                // Moving from -1 to 0 fires cmbType_Pardakht_SelectedIndexChanged, which enables
                // the cheque inputs that the designer leaves disabled.
                cmbType_Pardakht.SelectedIndex = 0;
                // Index 0 is the first name in the fixed bank list; the selected position later
                // becomes the bank code written to WK.
                cmbBank.SelectedIndex = 0;
                // Later code splits this text on '/' and joins the three parts, so whatever lands
                // in the ####/##/## mask must keep that shape; yyyy/mm/dd becomes yyyymmdd in the
                // files.
                txtDt.Text = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                txtDt_Check.Text = Tarikh_Shamsi.miladi_to_shamsi(System.DateTime.Now);
                
                //...........MahaleKhedmat
                dtList_MahaleKhedmat = s1_class.select("select Nam_Mhl_Khdmt,ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt");
                // After binding, SelectedValue yields ID_tbl_Mhl_Khdmt, which later code parses
                // with long.Parse and int.Parse and concatenates into queries.
                cmbMahaleKhedmat.DataSource = dtList_MahaleKhedmat;
                cmbMahaleKhedmat.DisplayMember = "Nam_Mhl_Khdmt";
                cmbMahaleKhedmat.ValueMember = "ID_tbl_Mhl_Khdmt";


            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }


        }

        /// <summary>
        /// Returns true only when every check passes, in this order: month chosen, folder text
        /// present, folder exists, workplace chosen, workplace still in its table, and journal date
        /// both valid and inside the fiscal year. The first failure shows a message, moves focus
        /// where the code does so, and returns false. An exception also yields false. Callers reset
        /// the wait cursor themselves when it returns false.
        /// </summary>
        bool Check_Valid_Values()
        {
            try
            {

                //...........................MAH
                if (!(Current_Index_Mah > 0))
                {
                    MsgBox.ShowMessage(0, ".ماه انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtPath.SelectAll();
                    return false;

                }
                //...........................Txt_Path
                if (txtPath.Text.Trim() == "")
                {
                    // Trim means a path made only of spaces counts as empty.
                    MsgBox.ShowMessage(0, ".مسیر دیسکت وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtPath.SelectAll();
                    return false;
                }

                // Directory.Exists accepts the path with its trailing backslash, so the value
                // stored by btnSelect_Path_Click passes as is; txtPath is read-only, so that
                // button is its only source.
                if (!Directory.Exists(txtPath.Text.Trim()))
                {
                    MsgBox.ShowMessage(0, ".مسیر دیسکت وارد شده نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtPath.SelectAll();
                    return false;
                }
                // ------------------------------------------
                if (cmbMahaleKhedmat.SelectedValue == null || cmbMahaleKhedmat.Text.Trim() == "")
                {
                    // A null SelectedValue means the bound list is empty or nothing is selected.
                    MsgBox.ShowMessage(0, ".محل خدمت وارد نشده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbMahaleKhedmat.Focus();
                    return false;
                }

                //................. جستجو اگر محل خدمت توسط یک فرمی دیکر حذف شده باشد
               dtSearch = s1_class.select("select ID_tbl_Mhl_Khdmt from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + cmbMahaleKhedmat.SelectedValue?.ToString());
                // The bound list was read once at load, so the workplace is looked up again here.
                // Zero rows means its row is gone, and the later reads of Rows[0] in save and
                // print depend on this check.
                if (!(dtSearch.Rows.Count>0))
                {
                    MsgBox.ShowMessage(0, ".محل خدمت انتخاب شده توسط فرم دیگری حذف شده است", "هشدار", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    cmbMahaleKhedmat.Focus();
                    return false;
                }

                //.......................... Date
                if (!Tarikh_Shamsi.Check_Date(txtDt.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ ثبت در دفتر روزنامه نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return false;
                }
                // Check_Date runs first, so Check_Date_With_SalMaly only receives text that
                // already passed the shape test.
                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt.Text))
                {
                    MsgBox.ShowMessage(0, ".تاریخ ثبت در دفتر روزنامه در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus();
                    txtDt.SelectAll();
                    return false;
                }

                return true;

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }

        /// <summary>
        /// Reloads the grid for the current month and workplace. The grid is cleared before
        /// validation, so a failed check leaves it empty instead of showing rows for another month.
        /// Each month radio calls this with null arguments, which the method never reads.
        /// </summary>
        private void btnShow_Persenel_Click(object sender, EventArgs e)
        {
            try
            {
               
                this.Cursor = Cursors.WaitCursor;

                dg.Rows.Clear();

                if (!Check_Valid_Values())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                // The fourth argument is a filter fragment on the month. Here it holds only the Mh
                // condition; btnSave_Click adds the IN list of ticked IDs to it. Example: month 4
                // gives "and tbl_Moh_Hog.Mh=4".
                dtList_Pesenel = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Disk_Bime_Malyat", "Select_P_D_M", long.Parse(cmbMahaleKhedmat.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Moh_Hog.Mh="+Current_Index_Mah.ToString(), "frmDisk_Malyat");

                for (i = 0; i <= dtList_Pesenel.Rows.Count - 1; i++)
                {
                    // Values follow the designer's column order: an empty row number
                    // (dg_CellFormatting fills it), false for the tick box, then the twelve data
                    // columns, ending with the hidden ID column that save and print read.
                    dg.Rows.Add("", false, dtList_Pesenel.Rows[i]["Code_TarafHesab"].ToString(), dtList_Pesenel.Rows[i]["Name_TarafHesab"].ToString(),
                    dtList_Pesenel.Rows[i]["CodeMelli_TarafHesab"].ToString(), dtList_Pesenel.Rows[i]["Nam_MshSzman"].ToString(),
                    dtList_Pesenel.Rows[i]["Cod_MshSzman"].ToString(), dtList_Pesenel.Rows[i]["Karkard_Roz_Bim"].ToString(),
                    dtList_Pesenel.Rows[i]["Hog_PRoz_Bime"].ToString(), dtList_Pesenel.Rows[i]["Mblg_Dastmozd_Mahane"].ToString(),
                    dtList_Pesenel.Rows[i]["Mblg_Mazayaye_Mahane"].ToString(), dtList_Pesenel.Rows[i]["Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol"].ToString(),
                    dtList_Pesenel.Rows[i]["Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol"].ToString(), dtList_Pesenel.Rows[i]["ID_tbl_TarafHesab"].ToString());


                }


                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is also reset in the catch, so a failed procedure call does not leave
                // the wait cursor showing.
                this.Cursor = Cursors.Default;
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Sets every row's tick box to this box's state. Rows loaded later start unticked whatever
        /// this box shows, because btnShow_Persenel_Click adds them with false.
        /// </summary>
        private void chkSelectt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkSelectt.Checked)
                {
                    for (i = 0; i <= dg.Rows.Count - 1; i++)
                        dg["Selectt", i].Value = true;
                }
                else
                {
                    for (i = 0; i <= dg.Rows.Count - 1; i++)
                        dg["Selectt", i].Value = false;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs for each cell as it is formatted for display. It writes the row number into column
        /// 0 and, for the five money columns, shows the stored text with thousands separators.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // This is how the first column gets content, since rows are added with an empty
                // string there. The value is RowIndex + 1, so the rows read 1, 2, 3 and are
                // renumbered on each pass.
                dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;

                // Compares the formatted cell's column index with the index of each named money
                // column. Only e.Value, the displayed text, changes; the cell keeps its
                // unformatted string for save and print.
                if (e.ColumnIndex == dg["Hog_PRoz_Bime", e.RowIndex].ColumnIndex || e.ColumnIndex == dg["Mblg_Dastmozd_Mahane", e.RowIndex].ColumnIndex || e.ColumnIndex == dg["Mblg_Mazayaye_Mahane", e.RowIndex].ColumnIndex || e.ColumnIndex == dg["Mblg_Jam_Dastmozd_Va_Mazayaye_Mahane_Mashmol", e.RowIndex].ColumnIndex || e.ColumnIndex == dg["Mblg_Jam_Kol_Dastmozd_Va_Mazayaye_Mahane_Mashmol", e.RowIndex].ColumnIndex)
                {
                    // Example: "1234567.6" parses to 1234567.6, and "#,##0" shows "1,234,568",
                    // rounded and with no decimals. Text that does not parse throws, and the empty
                    // catch leaves the display unformatted.
                    if (e.Value != null)
                        if (e.Value.ToString() != string.Empty)
                            e.Value = (double.Parse(e.Value.ToString())).ToString("#,##0");
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets the user pick the output folder and stores it with a trailing backslash, because
        /// save appends file names directly to txtPath.
        /// </summary>
        private void btnSelect_Path_Click(object sender, EventArgs e)
        {
            try
            {

                FolderBrowserDialog f1 = new FolderBrowserDialog();
                f1.ShowNewFolderButton = true;
                f1.Description = "انتخاب مسیر جهت ایجاد دیسکت مالیات";

                // Cancelling the dialog leaves txtPath unchanged.
                if (f1.ShowDialog() == DialogResult.OK)
                {
                    // Leng is the index of the last character. A drive root already ends in a
                    // backslash and is kept as is; any other folder gets one appended, so a path
                    // ending in "out" becomes "out\" and WP.txt lands inside it.
                    int Leng = (f1.SelectedPath.Length - 1);
                    if (f1.SelectedPath.Substring(Leng, 1) == "\\")
                        txtPath.Text = f1.SelectedPath;
                    else
                        txtPath.Text = f1.SelectedPath + "\\";
                }

            }
            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Validates the inputs, rechecks each ticked row, checks the cheque inputs when the
        /// payment index is 0, reads the workplace row and the filtered personnel list, then writes
        /// WP, WH and WK and inserts one log row. Every check failure returns before any file is
        /// opened.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (!Check_Valid_Values())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                // Is_Select records whether at least one row is ticked; Qry collects the IN filter
                // from the ticked IDs.
                bool Is_Select = false;
                string Qry = "";

                for (i = 0; i <= dg.Rows.Count - 1; i++)
                {
                    // A null or empty tick value counts as unticked; anything else goes through
                    // Convert.ToBoolean, so the cell is expected to hold "True" or "False".
                    if (dg["Selectt", i].Value != null && dg["Selectt", i].Value.ToString() != "")
                    {
                        if (Convert.ToBoolean(dg["Selectt", i].Value.ToString()) == true)
                        {
                            //.............. جستجو اگر پرسنل انتخاب شده قبلا از سیستم حذف شده باشد
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                            // Recheck of the person row: it must exist, its Karmand_TarafHesab
                            // flag must read true and its State flag must read true. Any miss
                            // stops the whole save and reports grid row i + 1, the number shown in
                            // the first column.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                this.Cursor = Cursors.Default;
                                MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            //...................... جستجو در لیست کارمندان سیستم
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()))
                            {
                                this.Cursor = Cursors.Default;
                                MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از لیست کارمندان سیستم خارج شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            //.................. جستجو اگر در لیست سیاه باشد
                            if (Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()) == false)
                            {
                                this.Cursor = Cursors.Default;
                                MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " به لیست سیاه رفته است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            //.................... چک محاسبه حقوق برای پرسنل
                            dtSearch = s1_class.select(@"select N_Moh from tbl_Moh_Hog
                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog 
                                                 where tbl_Moh_Hog.Mh=" + Current_Index_Mah.ToString()+" and tbl_Moh_Hog.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() +" and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                            // The person must have a salary row in tbl_Aglm_Moh_Hog for the
                            // current month and the active fiscal year. This query replaces
                            // dtSearch, so the person row from the previous check is no longer
                            // available.
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                string Str = " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                Str = Str + " برای ماه " + Current_Text_Mah + Environment.NewLine;
                                Str = Str + " محاسبه حقوق صورت نگرفته است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            //..........................
                            if (Qry == "")
                                Qry = " and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + dg["ID_tbl_TarafHesab", i].Value.ToString();
                            else
                                Qry = Qry + "," +  dg["ID_tbl_TarafHesab", i].Value.ToString();

                             // By now Qry holds the opening fragment plus each ticked ID in grid
                             // order; for IDs 7 and 9 it reads " and
                             // tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(7,9" until the parenthesis is
                             // added after the loop.
                             Is_Select = true;
                        }
                    }
                }
                // With no ticked row, Qry is still empty and appending the closing parenthesis
                // would make a broken filter, so this return must come first.
                if (!Is_Select)
                {
                    this.Cursor = Cursors.Default;
                    MsgBox.ShowMessage(0, ".پرسنلی جهت جهت ارسال به دیسکت مالیات انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                // Closes the IN list; continuing the example, in(7,9 becomes in(7,9).
                Qry += ")";

               
                //...................... فقط در حالت پرداخت چک چک شود مشخصات چک وارد و صحت سنجی میشود
                if (cmbType_Pardakht.SelectedIndex == 0)
                {
                    //.................. ایا تاریخ چک صحیح وارد شده است
                    if (!Tarikh_Shamsi.Check_Date(txtDt_Check.Text))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ چک نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDt_Check.Focus();
                        txtDt_Check.SelectAll();
                        return;
                    }
                    // The cheque date gets the same two-step test as the journal date. These
                    // cheque checks run only for payment index 0, the one index whose cheque
                    // values WK writes.
                    if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt_Check.Text))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ چک در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDt_Check.Focus();
                        txtDt_Check.SelectAll();
                        return;
                    }
                    //...................... چک شود شماره سریال وارد شده باشد
                    if (txtSerial_Check.Text.Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".شماره سریال چک وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtSerial_Check.Focus();
                        txtSerial_Check.SelectAll();
                        return;
                    }

                    //........................... چک شود شماره حساب وارد شده باشد
                    if (txtShomare_Hesab_Check.Text.Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".شماره حساب چک وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtShomare_Hesab_Check.Focus();
                        txtShomare_Hesab_Check.SelectAll();
                        return;
                    }
                }
                //..................................
                string Str9 = "";

                //------------------------- محل خدمت
                dtMahaleKhedmat = s1_class.select("select * from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + int.Parse(cmbMahaleKhedmat.SelectedValue.ToString()));


                //------------------ Gete_List_Pesenel
                dtSearch = GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Disk_Bime_Malyat", "Select_P_D_M", long.Parse(cmbMahaleKhedmat.SelectedValue.ToString()), GlobalVars.Global_ID_tbl_SalMaly, "and tbl_Moh_Hog.Mh=" + Current_Index_Mah.ToString() + " " + Qry, "frmDisk_Malyat");





                //**********************
                //*************  Make_WP
                Str9 = txtPath.Text.Trim() + "WP.txt";

                // FileMode.Create replaces a WP.txt already in the folder, so the disk can be made
                // again into the same folder; the outer catch shows any other failure. The
                // files are written in order WP, WH, WK. A failure on a later file leaves the
                // earlier ones on disk, and no log row is inserted. Encoding.GetEncoding("utf-8")
                // makes the writer put a UTF-8 byte order mark at the start of each file. Str9
                // holds the path only until File.Open has it; after that the loop reuses it for
                // each output line.
                using (StreamWriter outputFile = new StreamWriter(File.Open(Str9, FileMode.Create), System.Text.Encoding.GetEncoding("utf-8")))
                {
                    // Writes one WP line per row of the filtered list, in the procedure's row
                    // order. The numbered Persian headings give each field's position on the line.
                    for (i = 0; i <= dtSearch.Rows.Count - 1; i++)
                    {

                        //................................... 1- نوع پرسنل
                        if (int.Parse(dtSearch.Rows[i]["National_TarafHesab"].ToString()) == 0)
                            Str9 = "1";
                        else
                            Str9 = "2";

                        //............................. 2- نوع اشتغال
                        Str9 = Str9 + ",2";

                        //............................  3- شماره ملی کارمند
                        Str9 = Str9 + "," + dtSearch.Rows[i]["CodeMelli_TarafHesab"].ToString();

                        //...................  4- نام
                        Str9 = Str9 + "," + dtSearch.Rows[i]["Name_TarafHesab"].ToString();

                        //...................5- نام خانوادگی
                        Str9 = Str9 + "," + dtSearch.Rows[i]["Name_TarafHesab"].ToString();

                        //...............................6-نام پدر
                        Str9 = Str9 + ",0";

                        // ............. 7- درصد معافیت مالیاتی
                        Str9 = Str9 + ",";

                        //...............8- تحصیلات
                        switch (int.Parse(dtSearch.Rows[i]["MadrakTahsily_Karmand_TarafHesab"].ToString()))
                        {
                            // Each switch like this maps a stored code 0 to n onto a written code
                            // 1 to n + 1; for example, MadrakTahsily 3 writes ",4". A stored value
                            // outside the listed cases matches no case, so no field is appended
                            // and every later field on the line moves one column left.
                            case 0:
                                Str9 = Str9 + ",1";
                                break;
                            case 1:
                                Str9 = Str9 + ",2";
                                break;
                            case 2:
                                Str9 = Str9 + ",3";
                                break;
                            case 3:
                                Str9 = Str9 + ",4";
                                break;
                            case 4:
                                Str9 = Str9 + ",5";
                                break;
                            case 5:
                                Str9 = Str9 + ",6";
                                break;
                            case 6:
                                Str9 = Str9 + ",7";
                                break;
                        }
                        //..........................9- نوع شغل
                        Str9 = Str9 + "," + dtSearch.Rows[i]["Nam_MshSzman"].ToString();

                        //..............10- طبقه بندی شغل
                        switch (int.Parse(dtSearch.Rows[i]["Type_Bime_Darayi"].ToString()))
                        {
                            // Type_Bime_Darayi 0 to 4 becomes 1 to 5. The out-of-range rule above
                            // applies here too.
                            case 0:
                                Str9 = Str9 + ",1";
                                break;
                            case 1:
                                Str9 = Str9 + ",2";
                                break;
                            case 2:
                                Str9 = Str9 + ",3";
                                break;
                            case 3:
                                Str9 = Str9 + ",4";
                                break;
                            case 4:
                                Str9 = Str9 + ",5";
                                break;
                        }

                        //........................11- نام کارگاه
                        Str9 = Str9 + "," + dtSearch.Rows[i]["Nam_Bime"].ToString();

                        //...................12- شماره بیمه کارمند
                        Str9 = Str9 + "," + dtSearch.Rows[i]["Number_Bime_Karmand_TarafHesab"].ToString();
                        //.............. 13- کد پستی محل اقامت
                        Str9 = Str9 + "," + dtSearch.Rows[i]["CodePosti_Home_TarafHesab"].ToString();

                        //.............14- نشانی محل اقامت
                        Str9 = Str9 + "," + dtSearch.Rows[i]["Address_Home_TarafHesab"].ToString();


                        //............... 15- تاریخ شروع بکار
                        arr = dtSearch.Rows[i]["Dt_Es"].ToString().Split('/');
                        // The stored date is slash-separated, and its parts are joined with no
                        // separator, so yyyy/mm/dd becomes yyyymmdd. A value with no slash, such
                        // as an empty one, splits into one part and writes an empty field, which
                        // keeps the column count.
                        if (arr.Length > 1)
                            Str9 = Str9 + "," + arr[0] + arr[1] + arr[2];
                        else
                            Str9 = Str9 + ",";

                        //...................16- نوع استخدام
                        switch (int.Parse(dtSearch.Rows[i]["Type_Estekhdam"].ToString()))
                        {
                            // Type_Estekhdam 0 to 5 becomes 1 to 6.
                            case 0:
                                Str9 = Str9 + ",1";
                                break;
                            case 1:
                                Str9 = Str9 + ",2";
                                break;
                            case 2:
                                Str9 = Str9 + ",3";
                                break;
                            case 3:
                                Str9 = Str9 + ",4";
                                break;
                            case 4:
                                Str9 = Str9 + ",5";
                                break;
                            case 5:
                                Str9 = Str9 + ",6";
                                break;
                        }
                        //....................... 17- محل خدمت
                        Str9 = Str9 + "," + dtMahaleKhedmat.Rows[0]["NamK_Mhl_Khdmt"].ToString();

                        // Field 17 spans two columns: the workplace's NamK_Mhl_Khdmt text, then
                        // St_Mhl_Khdmt mapped from 0 to 2 onto 1 to 3. Both come from the single
                        // workplace row, so they are the same on every line.
                        switch (int.Parse(dtMahaleKhedmat.Rows[0]["St_Mhl_Khdmt"].ToString()))
                        {
                            case 0:
                                Str9 = Str9 + ",1";
                                break;
                            case 1:
                                Str9 = Str9 + ",2";
                                break;
                            case 2:
                                Str9 = Str9 + ",3";
                                break;
                        }


                        //....................... 18- نوع معافيت كارمند
                        switch (int.Parse(dtSearch.Rows[i]["Type_Gard"].ToString()))
                        {
                            // Type_Gard 0 to 4 becomes 1 to 5.
                            case 0:
                                Str9 = Str9 + ",1";
                                break;
                            case 1:
                                Str9 = Str9 + ",2";
                                break;
                            case 2:
                                Str9 = Str9 + ",3";
                                break;
                            case 3:
                                Str9 = Str9 + ",4";
                                break;
                            case 4:
                                Str9 = Str9 + ",5";
                                break;
                        }
                        //....................... 19- تاریخ پرداخت
                        arr = dtSearch.Rows[i]["Dt_Pay"].ToString().Split('/');
                        // The payment date uses the same compact form and the same empty-field
                        // rule as the start date.
                        if (arr.Length > 1)
                            Str9 = Str9 + "," + arr[0] + arr[1] + arr[2];
                        else
                            Str9 = Str9 + ",";

                        //....................... 20-نوع پرداخت
                        switch (int.Parse(dtSearch.Rows[i]["Typ_Mal"].ToString()))
                        {
                            // Typ_Mal 0 to 6 becomes 1 to 7. WH repeats this mapping so the two
                            // files agree for each person.
                            case 0:
                                Str9 = Str9 + ",1";
                                break;
                            case 1:
                                Str9 = Str9 + ",2";
                                break;
                            case 2:
                                Str9 = Str9 + ",3";
                                break;
                            case 3:
                                Str9 = Str9 + ",4";
                                break;
                            case 4:
                                Str9 = Str9 + ",5";
                                break;
                            case 5:
                                Str9 = Str9 + ",6";
                                break;
                            case 6:
                                Str9 = Str9 + ",7";
                                break;
                        }
                        //...............21- تلفن همراه
                        Str9 = Str9 + "," + dtSearch.Rows[i]["ChelPhone_TarafHesab"].ToString();

                        //...................22- پست الکترونیکی

                        Str9 = Str9 + "," + dtSearch.Rows[i]["Email_TarafHesab"].ToString();


                        // WriteLine ends each line with Environment.NewLine, which is CRLF on
                        // Windows.
                        outputFile.WriteLine(Str9);
                    }
                }

                //*******************
                //**************  Make_WH
                Str9 = txtPath.Text.Trim() + "WH" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + Current_Index_Mah.ToString() + ".txt";

                // The WH name is the first four characters of Global_BeginDate_SalMaly followed by
                // the month number without padding, so month 3 and month 12 produce names of
                // different lengths. The overwrite and encoding behaviour match WP.
                using (StreamWriter outputFile = new StreamWriter(File.Open(Str9, FileMode.Create), System.Text.Encoding.GetEncoding("utf-8")))
                {
                    // Iterates the same filtered dtSearch as WP, so both files list the people in
                    // the same order and with the same national codes.
                    for (i = 0; i <= dtSearch.Rows.Count - 1; i++)
                    {

                        //......................... کد ملی کارمند
                        Str9 = dtSearch.Rows[i]["CodeMelli_TarafHesab"].ToString();
                        // After the national code come five fixed values, then the employment and
                        // payment dates, the payment mode and the workplace status code, each
                        // converted as in WP.
                        Str9 = Str9 + ",1";
                        Str9 = Str9 + ",1";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",85";
                        Str9 = Str9 + ",1";

                        //......... تاریخ اشتغال
                        arr = dtSearch.Rows[i]["Dt_Es"].ToString().Split('/');
                        if (arr.Length > 1)
                            Str9 = Str9 + "," + arr[0] + arr[1] + arr[2];
                        else
                            Str9 = Str9 + ",";

                        //.................... تاریخ پرداخت
                        arr = dtSearch.Rows[i]["Dt_Pay"].ToString().Split('/');
                        if (arr.Length > 1)
                            Str9 = Str9 + "," + arr[0] + arr[1] + arr[2];
                        else
                            Str9 = Str9 + ",";

                        //.................... نوع پرداخت
                        switch (int.Parse(dtSearch.Rows[i]["Typ_Mal"].ToString()))
                        {
                            case 0:
                                Str9 = Str9 + ",1";
                                break;
                            case 1:
                                Str9 = Str9 + ",2";
                                break;
                            case 2:
                                Str9 = Str9 + ",3";
                                break;
                            case 3:
                                Str9 = Str9 + ",4";
                                break;
                            case 4:
                                Str9 = Str9 + ",5";
                                break;
                            case 5:
                                Str9 = Str9 + ",6";
                                break;
                            case 6:
                                Str9 = Str9 + ",7";
                                break;
                        }
                        //.................. محل خدمت

                        switch (int.Parse(dtMahaleKhedmat.Rows[0]["St_Mhl_Khdmt"].ToString()))
                        {
                            case 0:
                                Str9 = Str9 + ",1";
                                break;
                            case 1:
                                Str9 = Str9 + ",2";
                                break;
                            case 2:
                                Str9 = Str9 + ",3";
                                break;
                        }
                        //................................ حقوق مبنای مالیات
                        Str9 = Str9 + "," + Math.Round(double.Parse(dtSearch.Rows[i]["Mblg_Nakhales_Hogog_Va_Dastmozd_Mah_Jari"].ToString())).ToString();
                        // These zero fields are positional. Their count fixes the column where the
                        // overtime amount lands, so adding or removing one shifts every field
                        // after it.
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        //.................................. اضافه کاری
                        Str9 = Str9 + "," + Math.Round(double.Parse(dtSearch.Rows[i]["Mblg_EzafeKari_Mah_Jari"].ToString())).ToString();

                        //........................ پاداش پایان کار
                        Str9 = Str9 + "," + Math.Round(double.Parse(dtSearch.Rows[i]["Mblg_Sayer_Pardakhthaye_Geyir_Mostamar_Nagdi_Mah_Jari"].ToString())).ToString();
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";

                        // Each amount is parsed as double and passed through Math.Round, which
                        // rounds halves to the even neighbour by default: 1234.5 writes 1234 and
                        // 1235.5 writes 1236. A value that does not parse throws and ends the save
                        // in the catch.
                        Str9 = Str9 + "," + Math.Round(double.Parse(dtSearch.Rows[i]["Mblg_Mazayaye_Gheir_Mostamar_Nagdi_Ke_Shamel_Malyat_Nistand"].ToString())).ToString();
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        Str9 = Str9 + ",0";
                        //......................... جمع کل مبالغ و مزایائی که مشمول مالیات مستقیم می باشد
                        Str9 = Str9 + "," + Math.Round(double.Parse(dtSearch.Rows[i]["Mbg_Mal"].ToString())).ToString();

                        // Each WH line ends with the rounded Mbg_Mal total, after the last run of
                        // zeros.
                        outputFile.WriteLine(Str9);
                    }
                }

                //***************
                //**************************  Make_WK
                Str9 = txtPath.Text.Trim() + "WK" + GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4) + Current_Index_Mah.ToString() + ".txt";

                // WK gets a single line that describes the whole submission rather than one
                // person; it is named like WH, with the WK prefix.
                using (StreamWriter outputFile = new StreamWriter(File.Open(Str9, FileMode.Create), System.Text.Encoding.GetEncoding("utf-8")))
                {
                    // Str9 is free again because File.Open already holds the path. The line starts
                    // with the year, the month, two empty fields and then the journal date.
                    Str9 = GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4);
                    Str9 = Str9 + "," + Current_Index_Mah.ToString();
                    Str9 = Str9 + ",";
                    Str9 = Str9 + ",";

                    // txtDt passed Check_Date in Check_Valid_Values, so splitting it on '/' yields
                    // the three parts read on the next line.
                    arr = txtDt.Text.Split('/');

                    Str9 = Str9 + "," + arr[0] + arr[1] + arr[2];


                    //......................... نحوه پرداخت
                    if (cmbType_Pardakht.SelectedIndex == 0)
                    {
                        // Payment index 0 writes code 1, then the cheque serial, the compact
                        // cheque date, the bank code, the branch and the account: the values save
                        // checked above or reads from the enabled cheque inputs.
                        Str9 = Str9 + ",1";
                        Str9 = Str9 + "," + txtSerial_Check.Text;

                        arr = txtDt_Check.Text.Split('/');
                        Str9 = Str9 + "," + arr[0] + arr[1] + arr[2];

                        //....................
                        switch (cmbBank.SelectedIndex)
                        {
                            // The bank code is the list position plus one, so it depends on the
                            // order of the 28 names in cmbBank's Items; inserting or reordering
                            // names in the designer changes the written codes.
                            case 0:
                                Str9 = Str9 + ",1";
                                break;
                            case 1:
                                Str9 = Str9 + ",2";
                                break;
                            case 2:
                                Str9 = Str9 + ",3";
                                break;
                            case 3:
                                Str9 = Str9 + ",4";
                                break;
                            case 4:
                                Str9 = Str9 + ",5";
                                break;
                            case 5:
                                Str9 = Str9 + ",6";
                                break;
                            case 6:
                                Str9 = Str9 + ",7";
                                break;
                            case 7:
                                Str9 = Str9 + ",8";
                                break;
                            case 8:
                                Str9 = Str9 + ",9";
                                break;
                            case 9:
                                Str9 = Str9 + ",10";
                                break;
                            case 10:
                                Str9 = Str9 + ",11";
                                break;
                            case 11:
                                Str9 = Str9 + ",12";
                                break;
                            case 12:
                                Str9 = Str9 + ",13";
                                break;
                            case 13:
                                Str9 = Str9 + ",14";
                                break;
                            case 14:
                                Str9 = Str9 + ",15";
                                break;
                            case 15:
                                Str9 = Str9 + ",16";
                                break;
                            case 16:
                                Str9 = Str9 + ",17";
                                break;
                            case 17:
                                Str9 = Str9 + ",18";
                                break;
                            case 18:
                                Str9 = Str9 + ",19";
                                break;
                            case 19:
                                Str9 = Str9 + ",20";
                                break;
                            case 20:
                                Str9 = Str9 + ",21";
                                break;
                            case 21:
                                Str9 = Str9 + ",22";
                                break;
                            case 22:
                                Str9 = Str9 + ",23";
                                break;
                            case 23:
                                Str9 = Str9 + ",24";
                                break;
                            case 24:
                                Str9 = Str9 + ",25";
                                break;
                            case 25:
                                Str9 = Str9 + ",26";
                                break;
                            case 26:
                                Str9 = Str9 + ",27";
                                break;
                            case 27:
                                Str9 = Str9 + ",28";
                                break;
                        }
                        //.............
                        Str9 = Str9 + "," + txtBanch_Bank.Text;
                        Str9 = Str9 + "," + txtShomare_Hesab_Check.Text;

                    }
                    else
                    {
                        // Every other index writes its position plus one, the same rule the
                        // switches use: index 2 writes 3 and index 7 writes 8.
                        if (cmbType_Pardakht.SelectedIndex == 1)
                            Str9 = Str9 + ",2";
                        if (cmbType_Pardakht.SelectedIndex == 2)
                            Str9 = Str9 + ",3";
                        if (cmbType_Pardakht.SelectedIndex == 3)
                            Str9 = Str9 + ",4";
                        if (cmbType_Pardakht.SelectedIndex == 4)
                            Str9 = Str9 + ",5";
                        if (cmbType_Pardakht.SelectedIndex == 5)
                            Str9 = Str9 + ",6";
                        if (cmbType_Pardakht.SelectedIndex == 6)
                            Str9 = Str9 + ",7";
                        if (cmbType_Pardakht.SelectedIndex == 7)
                            Str9 = Str9 + ",8";

                        // Five empty fields stand in for serial, cheque date, bank, branch and
                        // account, so both branches give the line the same column count. For index
                        // 2 the tail reads ",3,,,,,,,0,0" once the three closing fields below are
                        // added.
                        Str9 = Str9 + ",";
                        Str9 = Str9 + ",";
                        Str9 = Str9 + ",";
                        Str9 = Str9 + ",";
                        Str9 = Str9 + ",";

                    }
                    // These three closing fields are shared by both payment branches.
                    Str9 = Str9 + ",";
                    Str9 = Str9 + ",0";
                    Str9 = Str9 + ",0";

                    outputFile.WriteLine(Str9);
                }


                //**********************
                //*********  thsb_Log


                log_class._Log_Description = "";


                // The description lists a fixed heading, the month caption and the journal date as
                // typed, one per line.
                log_class._Log_Description += "*تهیه دیسکت مالیات*" + Environment.NewLine;


                log_class._Log_Description += "ماه:" + Current_Text_Mah + Environment.NewLine;


                log_class._Log_Description += "تاریخ ثبت در دفتر روزنامه:" + txtDt.Text + Environment.NewLine;

                log_class._Form_Name = "فرم دیسکت مالیات";

                log_class.insert();






                this.Cursor = Cursors.Default;
                // Shown only after all three files are written and the log row is inserted, since
                // any exception before this jumps to the catch.
                MsgBox.ShowMessage(0, ".دیسکت مالیات با موفقیت ایجاد گردید", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);


            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // Parse failures on a data row end up here along with file and database errors;
                // the message gives only the exception text, not the row.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }


        /// <summary>
        /// Prints the covering letter. It repeats the save's validation and per-row rechecks, then
        /// for indexx 1 loads the workplace row, fills a 34-slot string array and opens frmReport
        /// with the row, the array and the key "Mal".
        /// </summary>
        void Printt(int indexx)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (!Check_Valid_Values())
                {
                    this.Cursor = Cursors.Default;
                    return;
                }

                bool Is_Select = false;
                string Qry = "";

                // The same rechecks as btnSave_Click, in the same order, so printing refuses any
                // selection that the save's checks would refuse.
                for (i = 0; i <= dg.Rows.Count - 1; i++)
                {
                    if (dg["Selectt", i].Value != null && dg["Selectt", i].Value.ToString() != "")
                    {
                        if (Convert.ToBoolean(dg["Selectt", i].Value.ToString()) == true)
                        {
                            //.............. جستجو اگر پرسنل انتخاب شده قبلا از سیستم حذف شده باشد
                            dtSearch = s1_class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                this.Cursor = Cursors.Default;
                                MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            //...................... جستجو در لیست کارمندان سیستم
                            if (!Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()))
                            {
                                this.Cursor = Cursors.Default;
                                MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از لیست کارمندان سیستم خارج شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            //.................. جستجو اگر در لیست سیاه باشد
                            if (Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()) == false)
                            {
                                this.Cursor = Cursors.Default;
                                MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " به لیست سیاه رفته است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return;
                            }
                            //.................... چک محاسبه حقوق برای پرسنل
                            dtSearch = s1_class.select(@"select N_Moh from tbl_Moh_Hog
                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog 
                                                 where tbl_Moh_Hog.Mh=" + Current_Index_Mah.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                string Str = " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                                Str = Str + " برای ماه " + Current_Text_Mah + Environment.NewLine;
                                Str = Str + " محاسبه حقوق صورت نگرفته است " + Environment.NewLine;
                                MsgBox.ShowMessage(0, Str, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            //..........................
                            if (Qry == "")
                                Qry = " and tbl_Aglm_Moh_Hog.ID_tbl_TarafHesab in(" + dg["ID_tbl_TarafHesab", i].Value.ToString();
                            else
                                Qry = Qry + "," + dg["ID_tbl_TarafHesab", i].Value.ToString();

                             Is_Select = true;
                        }
                    }
                }
                if (!Is_Select)
                {
                    this.Cursor = Cursors.Default;
                    MsgBox.ShowMessage(0, ".پرسنلی جهت جهت ارسال به دیسکت مالیات انتخاب نشده است", "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return;
                }

                Qry += ")";

               
                //...................... فقط در حالت پرداخت چک چک شود مشخصات چک وارد و صحت سنجی میشود
                if (cmbType_Pardakht.SelectedIndex == 0)
                {
                    //.................. ایا تاریخ چک صحیح وارد شده است
                    if (!Tarikh_Shamsi.Check_Date(txtDt_Check.Text))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ چک نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDt_Check.Focus();
                        txtDt_Check.SelectAll();
                        return;
                    }
                    if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt_Check.Text))
                    {
                        MsgBox.ShowMessage(0, ".تاریخ چک در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtDt_Check.Focus();
                        txtDt_Check.SelectAll();
                        return;
                    }
                    //...................... چک شود شماره سریال وارد شده باشد
                    if (txtSerial_Check.Text.Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".شماره سریال چک وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtSerial_Check.Focus();
                        txtSerial_Check.SelectAll();
                        return;
                    }

                    //........................... چک شود شماره حساب وارد شده باشد
                    if (txtShomare_Hesab_Check.Text.Trim() == "")
                    {
                        MsgBox.ShowMessage(0, ".شماره حساب چک وارد نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        txtShomare_Hesab_Check.Focus();
                        txtShomare_Hesab_Check.SelectAll();
                        return;
                    }
                }
                   
                // Arr has slots 0 to 33, all set to empty first, so every slot the code below
                // leaves alone reaches the report as an empty string rather than null.
                string[] Arr = new string[34];

                for (i = 0; i <= 33; i++)
                    Arr[i] = "";

                //...................................
                if (indexx == 1)
                {
                    // dtSearch is replaced by the workplace row, and frmReport receives this
                    // table; Check_Valid_Values has just confirmed that the row exists.
                    dtSearch = s1_class.select("select * from tbl_Mhl_Khdmt where ID_tbl_Mhl_Khdmt=" + cmbMahaleKhedmat.SelectedValue?.ToString());
                

                    Arr[0] = "چاپ نامه دیسکت مالیات";
                    Arr[1] = Current_Text_Mah;
                    Arr[2] = GlobalVars.Global_BeginDate_SalMaly.Substring(0, 4);
                    // Slots 3 and 5 to 9 come from workplace columns; slot 4 stays empty.
                    Arr[3] = dtSearch.Rows[0]["NuP_Mhl_Khdmt"].ToString();
                    Arr[4] = "";
                    Arr[5] = dtSearch.Rows[0]["CodeP_Mhl_Khdmt"].ToString();
                    Arr[6] = dtSearch.Rows[0]["Nam_Mhl_Khdmt"].ToString();
                    Arr[7] = dtSearch.Rows[0]["Nu_Mhl_Khdmt"].ToString();
                    Arr[8] = dtSearch.Rows[0]["Addres_Mhl_Khdmt"].ToString();
                    Arr[9] = dtSearch.Rows[0]["Tel_Mhl_Khdmt"].ToString();

                    // Slot 10 is the journal date as typed, with its slashes, unlike the compact
                    // form written to the files.
                    Arr[10] = txtDt.Text;

                    Arr[11] = "5";
                    Arr[12] = "5";

                    Arr[13] = "";
                    Arr[14] = "";


                    //............ نحوه پرداخت
                    if (cmbType_Pardakht.SelectedIndex == 0)
                    {
                        Arr[15] = "1";  // چک
                        // Slots 16 to 20 are filled only for this payment index, the one whose
                        // cheque inputs are enabled; for every other index they stay empty.
                        Arr[16] = txtSerial_Check.Text;
                        Arr[17] = txtDt_Check.Text;
                        Arr[18] = txtShomare_Hesab_Check.Text;
                        Arr[19] = cmbBank.Text;
                        Arr[20] = txtBanch_Bank.Text;
                    }
                    // The letter uses its own payment codes: index 0 writes 1, index 1 writes 3
                    // and index 2 writes 2, which differs from the position-plus-one codes in WK.
                    // Indexes 3 to 7 leave slot 15 empty.
                    if (cmbType_Pardakht.SelectedIndex == 1)
                    {

                        Arr[15] = "3";  // انتقال بانکی

                    }
                    if (cmbType_Pardakht.SelectedIndex == 2)
                    {
                        //......................
                        Arr[15] = "2";  // سفته
                    }


                    // Slots 21 to 32 are set empty again; slot 33 keeps the empty value from the
                    // loop.
                    Arr[21] = "";
                    Arr[22] = "";
                    Arr[23] = "";
                    Arr[24] = "";
                    Arr[25] = "";
                    Arr[26] = "";
                    Arr[27] = "";
                    Arr[28] = "";
                    Arr[29] = "";
                    Arr[30] = "";
                    Arr[31] = "";
                    Arr[32] = "";


                    // ShowDialog blocks until the report window closes.
                    frmReport f2 = new frmReport(dtSearch, Arr, "Mal");
                    f2.ShowDialog();
                }
            }

            catch (Exception ex)
            {
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void p1_Click(object sender, EventArgs e)
        {  
               // The first print menu entry passes layout 1 to Printt.
               Printt(1);
        }

        private void p2_Click(object sender, EventArgs e)
        {
               Printt(2);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Closes the form without writing anything; Escape in frmDisk_Malyat_KeyDown does the
            // same.
            this.Close();
        }

        /// <summary>
        /// Every month radio follows this pattern. Selecting a month unchecks the previous radio,
        /// which fires CheckedChanged on both, and the Checked test lets only the newly checked
        /// radio act. The reload runs Check_Valid_Values, so changing the month before a folder is
        /// chosen shows the missing-folder message and leaves the grid empty.
        /// </summary>
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo1.Checked)
            {
                Current_Index_Mah = 1;
                Current_Text_Mah = rdo1.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo2.Checked)
            {
                Current_Index_Mah = 2;
                Current_Text_Mah = rdo2.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo3.Checked)
            {
                Current_Index_Mah = 3;
                Current_Text_Mah = rdo3.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo4.Checked)
            {
                Current_Index_Mah = 4;
                Current_Text_Mah = rdo4.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo5.Checked)
            {
                Current_Index_Mah = 5;
                Current_Text_Mah = rdo5.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo6.Checked)
            {
                Current_Index_Mah = 6;
                Current_Text_Mah = rdo6.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo7.Checked)
            {
                Current_Index_Mah = 7;
                Current_Text_Mah = rdo7.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo8_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo8.Checked)
            {
                Current_Index_Mah = 8;
                Current_Text_Mah = rdo8.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo9_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo9.Checked)
            {
                Current_Index_Mah = 9;
                Current_Text_Mah = rdo9.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo10_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo10.Checked)
            {
                Current_Index_Mah = 10;
                Current_Text_Mah = rdo10.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo11_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo11.Checked)
            {
                // The number set here must match the radio's place in the month order, because it
                // becomes the Mh filter and the suffix of the file names.
                Current_Index_Mah =11;
                Current_Text_Mah = rdo11.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        private void rdo12_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo12.Checked)
            {
                Current_Index_Mah = 12;
                Current_Text_Mah = rdo12.Text;
                btnShow_Persenel_Click(null, null);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control. ModifierKeys
        /// must equal Control alone, so Ctrl+Shift+S does not save, and the save runs only while
        /// btnSave is enabled.
        /// </summary>
        private void frmDisk_Malyat_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                if (btnSave.Enabled)
                    btnSave_Click(null, null);
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Enables the five cheque inputs only for payment index 0, matching the save and print
        /// checks and the WK branch that read them only for that index.
        /// </summary>
        private void cmbType_Pardakht_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbType_Pardakht.SelectedIndex == 0)
            {
                cmbBank.Enabled = true;
                txtBanch_Bank.Enabled = true;
                txtSerial_Check.Enabled = true;
                txtDt_Check.Enabled = true;
                txtShomare_Hesab_Check.Enabled = true;
            }
            else
            {
                cmbBank.Enabled = false;
                txtBanch_Bank.Enabled = false;
                txtSerial_Check.Enabled = false;
                txtDt_Check.Enabled = false;
                txtShomare_Hesab_Check.Enabled = false;
            }
        }
    }
}
