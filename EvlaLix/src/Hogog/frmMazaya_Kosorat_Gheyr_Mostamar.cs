/*
 * Edits one numbered set of per-employee rial amounts for a chosen month. The grid dg holds one
 * row per tbl_TarafHesab entry and, for every tbl_GKosMostr and tbl_GMzyMostr id, a visible
 * "Kos"/"Mzy" amount column paired with a hidden id column built at load. A constructor id of 0
 * starts a new record whose rows come from Search_TarafHesab; a positive id makes Load_Information
 * read the saved rows. Saving runs Check_Valid_Values, then writes header, per-row and per-amount
 * rows inside the shared DataLayer.DataAccessLayer.objTrans, committed at the end or rolled back
 * on failure. Methods share the record id, month, flags and loop counter i, so call order matters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using EvlaLix.Search_Select;

namespace EvlaLix.Hogog
{
    public partial class frmMazaya_Kosorat_Gheyr_Mostamar : Form
    {
        /// <summary>
        /// The id is stored before InitializeComponent, so it is already in place when the Load
        /// event runs and decides between opening a saved record and starting a new one.
        /// </summary>
        public frmMazaya_Kosorat_Gheyr_Mostamar(long ID_tbl_Ghyr_Mzy_Kos_Rialy2)
        {
            ID_tbl_Ghyr_Mzy_Kos_Rialy1 = ID_tbl_Ghyr_Mzy_Kos_Rialy2;
            InitializeComponent();
        }

        /// <summary>
        /// Id of the header row in tbl_Ghyr_Mzy_Kos_Rialy, where 0 means nothing is saved yet.
        /// btnSave_Click sets it after inserting the header. Load_Information resets it to 0 when
        /// the record returns no rows, and deleting the whole record also returns it to 0, which
        /// sends the next save down the insert branch.
        /// </summary>
        long ID_tbl_Ghyr_Mzy_Kos_Rialy1 = 0;

        // Declaration classes
        ClassLayer.Hogog.tbl_Ghyr_Mzy_Kos_Rialy_Class Ghyr_Mzy_Kos_Rialy_Class = new ClassLayer.Hogog.tbl_Ghyr_Mzy_Kos_Rialy_Class();
        /// <summary>
        /// One instance is reused for every grid row: its _ID_tbl_TarafHesab and id fields are
        /// overwritten before each insert, update or delete call. A field that a branch does not
        /// set keeps the value left by the previous call.
        /// </summary>
        ClassLayer.Hogog.tbl_Aglm_Ghyr_Mzy_Kos_Rialy_Class Aglm_Ghyr_Mzy_Kos_Rialy_Class = new ClassLayer.Hogog.tbl_Aglm_Ghyr_Mzy_Kos_Rialy_Class();
        /// <summary>
        /// Writes and deletes amount rows. Each amount row is keyed by _ID_tbl, the tbl_GKosMostr
        /// or tbl_GMzyMostr id, together with _Type_tbl, which holds the table name "tbl_GKosMostr"
        /// or "tbl_GMzyMostr". This lets both kinds of amount share one table.
        /// </summary>
        ClassLayer.Hogog.tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy_Class Riz_Ghyr_Mzy_Kos_Rialy_Class = new ClassLayer.Hogog.tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy_Class();
        ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class S1_Class = new ClassLayer.Amaliyat_Maly_Class.tbl_S1_Class();
        /// <summary>
        /// Audit entry writer. btnDel_Click appends its text to whatever _Log_Description already
        /// holds, while btnDel_Row_Click assigns a fresh description before calling insert1.
        /// </summary>
        ClassLayer.Amaliyat_Paye.tbl_Log_Class log_class = new ClassLayer.Amaliyat_Paye.tbl_Log_Class();
        /// <summary>
        /// Supplies today's Shamsi date for the ####/##/## mask of txtDt and for the creation and
        /// update stamps. It also validates the entered date against the fiscal year and does the
        /// date comparisons in Search_TarafHesab.
        /// </summary>
        ClassLayer.ShamsiDate Tarikh_Shamsi = new ClassLayer.ShamsiDate();

        /// <summary>
        /// Shared result tables. dtSearch is overwritten by nearly every query, so its rows are
        /// only meaningful right after the line that fills it. dtOld keeps the rows of the loaded
        /// or just-saved record and is what btnDel_Click scans. dt_Old_Update holds the
        /// Select_Last_Up snapshot passed to Chek_AllReady_Updated. dtKosorat and dtMazaya are
        /// re-read with different column sets in different methods.
        /// </summary>
        DataTable
            dtSearch = new DataTable(),
            dtSearch1 = new DataTable(),
            dtKosorat = new DataTable(),
            dtMazaya = new DataTable(),
            dtOld = new DataTable(),
            dt_Old_Update = new DataTable();

        /// <summary>
        /// Month index 1..12, set only by the rdoN_CheckedChanged handlers; it stays 0 until the
        /// first one runs. It is concatenated into every month filter, stored as _Mh on save, and
        /// turned into the first-of-month date in Search_TarafHesab. Current_Text_Mah keeps the
        /// checked radio's caption for messages and log text.
        /// </summary>
        int Current_Index_Mah = 0;
        string Current_Text_Mah = "";
        /// <summary>
        /// One loop counter shared by many methods. A method called from inside a loop over i that
        /// itself writes i changes the outer loop. btnSave_Click also uses it as the retry flag of
        /// its number search before reusing it as the row index.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Message buffer, rebuilt from scratch before each multi-line error message.
        /// </summary>
        string Error = "";
        /// <summary>
        /// Fisrt_Page_Load stays true until Load has finished, and Search_TarafHesab returns at
        /// once while it is true. Because of this, the CheckedChanged events raised while Load
        /// selects a month do not clear the grid. is_Save_Final is set false by any grid change
        /// (search, add row, delete row) and true after a successful save; FormClosing prompts only
        /// when it is false.
        /// </summary>
        bool
            Fisrt_Page_Load = true,
            is_Save_Final = true;
        /// <summary>
        /// Builds the dynamic columns before anything fills rows, because every later cell access
        /// uses names like "Kos"+id. It then proposes the next record number and selects month 1.
        /// It loads the saved record when the id is positive and checks whether the fiscal year is
        /// closed. Only for a new record does it fill the grid from the default search option.
        /// </summary>
        private void frmMazaya_Kosorat_Gheyr_Mostamar_Load(object sender, EventArgs e)
        {
            try
            {
                // Each tbl_GKosMostr row adds a visible amount column named "Kos"+id and a hidden
                // column named "ID_tbl_GKosMostr"+id; for id 7 these are "Kos7" and
                // "ID_tbl_GKosMostr7". dg_CellEndEdit tests the "Kos" prefix with Substring(0, 3),
                // so any other column whose name begins with those letters would be summed as an
                // amount.
                dtKosorat = S1_Class.select("select ID_tbl_GKosMostr,Nam_GKosMostr from tbl_GKosMostr");
                for (i = 0; i < dtKosorat.Rows.Count; i++)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = "Kos" + dtKosorat.Rows[i]["ID_tbl_GKosMostr"].ToString();
                    col.DataPropertyName = "Kos" + dtKosorat.Rows[i]["ID_tbl_GKosMostr"].ToString();
                    col.HeaderText = dtKosorat.Rows[i]["Nam_GKosMostr"].ToString();
                    dg.Columns.Add(col);

                    // The hidden partner column holds the item id on loaded rows and "0" on fresh
                    // rows. Check_Valid_Values and btnSave_Click call dg.Columns.Contains on this
                    // name to decide whether an item has a column at all.
                    DataGridViewTextBoxColumn colid = new DataGridViewTextBoxColumn();
                    colid.Name = "ID_tbl_GKosMostr" + dtKosorat.Rows[i]["ID_tbl_GKosMostr"].ToString();
                    colid.DataPropertyName = "ID_tbl_GKosMostr" + dtKosorat.Rows[i]["ID_tbl_GKosMostr"].ToString();
                    colid.HeaderText = "آیدی جدول کسورات";
                    colid.Visible = false;
                    dg.Columns.Add(colid);
                }

                // The same pairing is built for tbl_GMzyMostr with the "Mzy" prefix, added after
                // all Kos columns. The final column order is therefore the five designer columns,
                // every Kos pair, then every Mzy pair. btnAdd_Row_Click and Search_TarafHesab rely
                // on that order through positional cell indexes.
                dtMazaya = S1_Class.select("select ID_tbl_GMzyMostr,Nam_GMzyMostr from tbl_GMzyMostr");
                for (i = 0; i < dtMazaya.Rows.Count; i++)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = "Mzy" + dtMazaya.Rows[i]["ID_tbl_GMzyMostr"].ToString();
                    col.DataPropertyName = "Mzy" + dtMazaya.Rows[i]["ID_tbl_GMzyMostr"].ToString();
                    col.HeaderText = dtMazaya.Rows[i]["Nam_GMzyMostr"].ToString();
                    dg.Columns.Add(col);

                    DataGridViewTextBoxColumn colid = new DataGridViewTextBoxColumn();
                    colid.Name = "ID_tbl_GMzyMostr" + dtMazaya.Rows[i]["ID_tbl_GMzyMostr"].ToString();
                    colid.DataPropertyName = "ID_tbl_GMzyMostr" + dtMazaya.Rows[i]["ID_tbl_GMzyMostr"].ToString();
                    colid.HeaderText = "آیدی جدول مزایا";
                    colid.Visible = false;
                    dg.Columns.Add(colid);
                }

                // The wait cursor stays until the end of Load or its early return. Turning
                // AutoGenerateColumns off keeps the grid to the named columns built above.
                this.Cursor = Cursors.WaitCursor;
                dg.AutoGenerateColumns = false;
                // Defaults the document date to today; Check_Valid_Values later requires it to
                // fall inside the fiscal year.
                txtDt.Text = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                // For an existing record, Load_Information later overwrites this proposal with the
                // saved number.
                create_Number_Mohasebe();
                // rdo1.Checked is set in the designer before its CheckedChanged handler is
                // attached, so no event fires for that initial state. Calling the handler directly
                // sets Current_Index_Mah to 1 and fills Current_Text_Mah. Its Search_TarafHesab
                // call returns immediately because Fisrt_Page_Load is still true.
                rdo1_CheckedChanged(null, null);

                // Opening a saved record: all tools are disabled, then the four row and record
                // buttons are re-enabled. This leaves txtDt, the month group, the search group and
                // btnCopy off, so the month and employee list cannot be switched. Load_Information
                // may afterwards enable everything, when the record no longer exists, or disable
                // everything, when salary has already been calculated.
                if (ID_tbl_Ghyr_Mzy_Kos_Rialy1 > 0)
                {
                    Change_Enable_Tools(false);
                    btnAdd_Row.Enabled = true;
                    btnDel_Row.Enabled = true;
                    btnSave.Enabled = true;
                    btnDel.Enabled = true;
                    Load_Information();
                }

                //بستن سال مالی در صورتی که سال مالی مربوط به نوروز باشد و عملیات بستن حسابهای موقت صورت گرفته باشد//
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmKasar_Ezaf_Tolid");
                // Any row returned for the 'Ekhtetamye' document type in this fiscal year locks
                // all tools and leaves Load early. Fisrt_Page_Load is cleared before returning,
                // but the default search is skipped, so a new record shows an empty grid.
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    Fisrt_Page_Load = false;
                    return;
                }
                // The second check, for 'Bastan_HesabHaye_Sod_Zyany', only locks the tools and
                // warns. Load continues and still fills the grid, which then cannot be saved,
                // because both the buttons and their shortcuts require btnSave.Enabled.
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmKasar_Ezaf_Tolid");
                if (dtSearch.Rows.Count > 0)
                {
                    Change_Enable_Tools(false);
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }

                // The flag is cleared only now, so this is the first Search_TarafHesab call that
                // does any work. For a new record it runs with rdoNo_Mohasebe_TarafHesab, which is
                // checked in the designer. It lists the employees who are not yet in any record
                // for month 1.
                Fisrt_Page_Load = false;
                if (!(ID_tbl_Ghyr_Mzy_Kos_Rialy1 > 0))
                    rdoNo_Mohasebe_TarafHesab_CheckedChanged(null, null);
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any exception in column building, loading or the closing checks lands here, and
                // the form stays open in whatever state it had reached.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Proposes the next record number for the current fiscal year as the highest existing
        /// number plus one; a year whose highest number is 41 gives "42". btnSave_Click rechecks
        /// the number before inserting, since it can be taken between now and saving.
        /// </summary>
        private void create_Number_Mohasebe()
        {
            try
            {
                dtSearch = S1_Class.select("select max(N_Ghyr_Mzy_Kos_Rialy) as Last_N_Ghyr_Mzy_Kos_Rialy from tbl_Ghyr_Mzy_Kos_Rialy where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly);
                if (dtSearch.Rows.Count > 0)
                {
                    // MAX over no rows yields NULL, which reads back as DBNull whose ToString is
                    // an empty string, so an empty year starts at "1".
                    if (dtSearch.Rows[0]["Last_N_Ghyr_Mzy_Kos_Rialy"].ToString() == "")
                        txtN_Ghyr_Mzy_Kos_Rialy.Text = "1";
                    else
                        txtN_Ghyr_Mzy_Kos_Rialy.Text = (int.Parse(dtSearch.Rows[0]["Last_N_Ghyr_Mzy_Kos_Rialy"].ToString()) + 1).ToString();
                }
                else
                    txtN_Ghyr_Mzy_Kos_Rialy.Text = "1";
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Switches the date box, both radio groups and all five action buttons together. The grid
        /// itself and txtN_Ghyr_Mzy_Kos_Rialy1 are not touched, so cells stay editable even when
        /// saving is locked. Callers that need some buttons back re-enable them afterwards.
        /// </summary>
        private void Change_Enable_Tools(bool var)
        {
            txtDt.Enabled = var;

            Group_Mah.Enabled = var;
            Group_Search.Enabled = var;

            btnSave.Enabled = var;
            btnDel.Enabled = var;
            btnCopy.Enabled = var;

            btnAdd_Row.Enabled = var;
            btnDel_Row.Enabled = var;
        }

        /// <summary>
        /// Fills the grid from the saved record: one row per employee from the
        /// Load_Ghyr_Mzy_Kos_Rialy procedure, then each row's amounts from
        /// tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy. It then selects the saved month and blocks editing if
        /// salary for that month already exists for any listed employee. Finally it computes the
        /// totals.
        /// </summary>
        private void Load_Information()
        {
            try
            {
                dtOld = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ksr_Ezf_Tld_Ghyr_Mzy_Kos",
                                    "Load_Ghyr_Mzy_Kos_Rialy", ID_tbl_Ghyr_Mzy_Kos_Rialy1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                                    "tbl_Ksr_Ezf_Tld", this.Name);

                // A record that no longer returns rows is treated as new: the id goes back to 0
                // and every tool is enabled, so the next save inserts.
                if (!(dtOld.Rows.Count > 0)) { ID_tbl_Ghyr_Mzy_Kos_Rialy1 = 0; Change_Enable_Tools(true); return; }

                // Snapshot of the record's last-update stamp, taken at load. Check_Valid_Values
                // and btnDel_Row_Click hand it to Chek_AllReady_Updated before writing.
                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up",
                                             ID_tbl_Ghyr_Mzy_Kos_Rialy1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                                             "tbl_Ghyr_Mzy_Kos_Rialy", this.Name);

                for (i = 0; i < dtOld.Rows.Count; i++)
                {
                    int s = dg.Rows.Add();
                    DataGridViewRow r = dg.Rows[s];
                    // Left blank because dg_CellFormatting writes the row number into column 0
                    // whenever a cell is formatted.
                    r.Cells["clmRadif"].Value = "";
                    r.Cells["Code_TarafHesab"].Value = dtOld.Rows[i]["Code_TarafHesab"].ToString();
                    r.Cells["Name_TarafHesab"].Value = dtOld.Rows[i]["Name_TarafHesab"].ToString();
                    r.Cells["ID_tbl_TarafHesab"].Value = dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString();
                    // The per-row id is kept in the hidden column. A value above 0 marks the row
                    // as saved, which sends it to the update path on save and blocks the employee
                    // picker for it.
                    r.Cells["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].Value = dtOld.Rows[i]["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].ToString();

                    // Reads only this row's Kos amounts, selected by Type_tbl. The inner loop
                    // writes a value only when a column named "Kos"+ID_tbl exists, so amounts for
                    // items removed from tbl_GKosMostr since they were saved are dropped. Columns
                    // with no saved amount keep a null value until dg_CellEndEdit turns it into
                    // "0".
                    dtKosorat = S1_Class.select("select ID_tbl,Mbg from tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where Type_tbl=N'tbl_GKosMostr' AND ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=" + dtOld.Rows[i]["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].ToString());
                    for (int ia = 0; ia < dtKosorat.Rows.Count; ia++)
                    {
                        for (int ja = 0; ja < dg.Columns.Count; ja++)
                        {
                            if (dg.Columns[ja].Name == "Kos" + dtKosorat.Rows[ia]["ID_tbl"].ToString())
                            {
                                r.Cells["Kos" + dtKosorat.Rows[ia]["ID_tbl"].ToString()].Value = dtKosorat.Rows[ia]["Mbg"].ToString();
                                r.Cells["ID_tbl_GKosMostr" + dtKosorat.Rows[ia]["ID_tbl"].ToString()].Value = dtKosorat.Rows[ia]["ID_tbl"].ToString();
                            }
                        }
                    }

                    // The same lookup for the Mzy amounts, matched against the "Mzy"+ID_tbl column
                    // names.
                    dtMazaya = S1_Class.select("select ID_tbl,Mbg from tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where Type_tbl=N'tbl_GMzyMostr' AND ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=" + dtOld.Rows[i]["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].ToString());
                    for (int ib = 0; ib < dtMazaya.Rows.Count; ib++)
                    {
                        for (int jb = 0; jb < dg.Columns.Count; jb++)
                        {
                            if (dg.Columns[jb].Name == "Mzy" + dtMazaya.Rows[ib]["ID_tbl"].ToString())
                            {
                                r.Cells["Mzy" + dtMazaya.Rows[ib]["ID_tbl"].ToString()].Value = dtMazaya.Rows[ib]["Mbg"].ToString();
                                r.Cells["ID_tbl_GMzyMostr" + dtMazaya.Rows[ib]["ID_tbl"].ToString()].Value = dtMazaya.Rows[ib]["ID_tbl"].ToString();
                            }
                        }
                    }
                }

                // Number and month are read from the first row only, since every row returned for
                // one record id carries the same header values.
                txtN_Ghyr_Mzy_Kos_Rialy.Text = dtOld.Rows[0]["N_Ghyr_Mzy_Kos_Rialy"].ToString();
                Current_Index_Mah = int.Parse(dtOld.Rows[0]["Mh"].ToString());
                // Setting Checked raises CheckedChanged, which calls Search_TarafHesab; the loaded
                // rows survive only because Fisrt_Page_Load is still true during Load. The
                // explicit handler call also covers month 1, where rdo1 is already checked and no
                // event fires. Run at any later time, these searches would clear the loaded rows.
                switch (Current_Index_Mah)
                {
                    case 1:
                        rdo1.Checked = true;
                        rdo1_CheckedChanged(null, null);
                        break;
                    case 2:
                        rdo2.Checked = true;
                        rdo2_CheckedChanged(null, null);
                        break;
                    case 3:
                        rdo3.Checked = true;
                        rdo3_CheckedChanged(null, null);
                        break;
                    case 4:
                        rdo4.Checked = true;
                        rdo4_CheckedChanged(null, null);
                        break;
                    case 5:
                        rdo5.Checked = true;
                        rdo5_CheckedChanged(null, null);
                        break;
                    case 6:
                        rdo6.Checked = true;
                        rdo6_CheckedChanged(null, null);
                        break;
                    case 7:
                        rdo7.Checked = true;
                        rdo7_CheckedChanged(null, null);
                        break;
                    case 8:
                        rdo8.Checked = true;
                        rdo8_CheckedChanged(null, null);
                        break;
                    case 9:
                        rdo9.Checked = true;
                        rdo9_CheckedChanged(null, null);
                        break;
                    case 10:
                        rdo10.Checked = true;
                        rdo10_CheckedChanged(null, null);
                        break;
                    case 11:
                        rdo11.Checked = true;
                        rdo11_CheckedChanged(null, null);
                        break;
                    case 12:
                        rdo12.Checked = true;
                        rdo12_CheckedChanged(null, null);
                        break;
                }

                // Once the month is known, every listed employee is checked against tbl_Moh_Hog
                // for this month and fiscal year. The first match shows the salary run number
                // N_Moh and the row number (index + 1, so index 2 is reported as row 3). It then
                // locks all tools and returns, leaving btnDel disabled and the totals uncomputed.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    dtSearch = S1_Class.select(@"select N_Moh from tbl_Moh_Hog
                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
                                                 where Mh=" + Current_Index_Mah.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly="
                                                           + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                                           + " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = " محاسبه حقوق برای ماه " + Current_Text_Mah + Environment.NewLine;
                        Error = Error + " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                        Error = Error + " برای پرسنل " + dg["Name_TarafHesab", i].Value.ToString() + Environment.NewLine;
                        Error = Error + " در ردیف " + (i + 1).ToString() + " انجام شده است " + Environment.NewLine;
                        Error = Error + ".امکان ثبت/ویرایش  بازخرید مرخصی پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return;
                    }
                }
                // dg_CellEndEdit ignores its arguments, so calling it with nulls recomputes both
                // totals over all rows and turns empty amount cells into "0".
                btnDel.Enabled = true;
                dg_CellEndEdit(null, null);
            }
            catch (Exception ex)
            {
                // On failure, the cursor is restored and delete is turned off. Rows already added
                // stay in the grid.
                this.Cursor = Cursors.Default;
                btnDel.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Refreshes dtOld and dt_Old_Update from the database after a save, without touching the
        /// grid. btnDel_Click then scans the saved rows, and the next Chek_AllReady_Updated call
        /// compares against the stamp written by that save. It then repeats Load_Information's
        /// salary check and locks the tools on the first match.
        /// </summary>
        private void Load_Dt()
        {
            try
            {
                dtOld = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_tbl_Ksr_Ezf_Tld_Ghyr_Mzy_Kos",
                                    "Load_Ghyr_Mzy_Kos_Rialy", ID_tbl_Ghyr_Mzy_Kos_Rialy1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                                             "tbl_Ksr_Ezf_Tld", this.Name);

                dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Public", "Select_Last_Up",
                                             ID_tbl_Ghyr_Mzy_Kos_Rialy1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                                             "tbl_Ghyr_Mzy_Kos_Rialy", this.Name);

                // This loop reads ID_tbl_TarafHesab from the grid rather than from dtOld; right
                // after a save both list the same employees.
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    dtSearch = S1_Class.select(@"select N_Moh from tbl_Moh_Hog
                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
                                                 where Mh=" + Current_Index_Mah.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly="
                                                           + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                                           + " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = " محاسبه حقوق برای ماه " + Current_Text_Mah + Environment.NewLine;
                        Error = Error + " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                        Error = Error + " برای پرسنل " + dg["Name_TarafHesab", i].Value.ToString() + Environment.NewLine;
                        Error = Error + " در ردیف " + (i + 1).ToString() + " انجام شده است " + Environment.NewLine;
                        Error = Error + ".امکان ثبت/ویرایش بازخرید مرخصی پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        Change_Enable_Tools(false);
                        return;
                    }
                }
                // btnSave_Click enables it again right after this call returns, so the save
                // branches end with delete available unless the salary check returned early.
                btnDel.Enabled = true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs every precondition of btnSave_Click in a fixed order and stops at the first
        /// failure, showing its message and returning false. Record-level checks come first (rows,
        /// month, closed year, date, concurrent update), then per-row employee checks, then
        /// per-item amount checks. Exceptions, such as a non-numeric amount, are shown and also
        /// return false.
        /// </summary>
        private bool Check_Valid_Values()
        {
            try
            {
                // An empty grid returns false without any message, so Save simply does nothing.
                if (!(dg.Rows.Count > 0)) return false;

                // Current_Index_Mah is 1..12 once any month handler has run; this guard rejects
                // only negative values.
                if (Current_Index_Mah < 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ماه انتخاب نشده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                //بستن سال مالی در صورتی که سال مالی مربوط به نوروز باشد و عملیات بستن حسابهای موقت صورت گرفته باشد//
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Ekhtetamye')", "frmSabt_Karkard");
                // The closing checks from Load are repeated at save time, because the year can be
                // closed while the form is open. Unlike in Load, both checks block saving here.
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سال مالی بسته شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dtSearch = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_class.Factors("Proc_Asnad", "Call_Sanad_By_Type1", 0, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly, "AND(Type_ES1=N'Bastan_HesabHaye_Sod_Zyany')", "frmSabt_Karkard");
                if (dtSearch.Rows.Count > 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".عملیات بستن حساب های سود و زیانی صورت گرفته است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Check_Date validates the text of the masked box, and Check_Date_With_SalMaly
                // then requires it to fall inside the current fiscal year. On either failure,
                // focus returns to txtDt with its text selected.
                if (!Tarikh_Shamsi.Check_Date(txtDt.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ نامعتبر می باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus(); txtDt.SelectAll();
                    return false;
                }

                if (!Tarikh_Shamsi.Check_Date_With_SalMaly(txtDt.Text))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".تاریخ در محدوده سال مالی نمی باشد", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    txtDt.Focus(); txtDt.SelectAll();
                    return false;
                }

                // Only a saved record is checked for a concurrent change, using the dt_Old_Update
                // snapshot; a false result returns here without a message of its own.
                if (ID_tbl_Ghyr_Mzy_Kos_Rialy1 > 0)
                    if (!Ghyr_Mzy_Kos_Rialy_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Ghyr_Mzy_Kos_Rialy1))
                        return false;

                // A row whose employee was never picked still has ID_tbl_TarafHesab "0", so the
                // lookup finds nothing and the message reports the employee as removed.
                // Karmand_TarafHesab and State are read through Convert.ToBoolean of their text,
                // so each must read "True" or "False".
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    //اگر طرفحساب موجود نباشد -----------------------------------------------------
                    dtSearch = Ghyr_Mzy_Kos_Rialy_Class.select("select ID_tbl_TarafHesab,Karmand_TarafHesab,State from tbl_TarafHesab where ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                    if (!(dtSearch.Rows.Count > 0))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["Karmand_TarafHesab"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " از لیست کارمندان سیستم خارج شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    if (!Convert.ToBoolean(dtSearch.Rows[0]["State"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (i + 1).ToString() + " به لیست سیاه رفته است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    //-------------------------------------------------اگر طرفحساب موجود نباشد

                    //جهت بررسی موجود بودن تکراری  بودن کارمند در لیست----------------------------
                    for (int ii = i + 1; ii < dg.Rows.Count; ii++)
                    {
                        // Each row is compared only with the rows after it, so every pair is
                        // checked once. If rows 2 and 5 hold the same employee, the message names
                        // row 5 as a repeat of row 2.
                        if (dg["ID_tbl_TarafHesab", i].Value.ToString() == dg["ID_tbl_TarafHesab", ii].Value.ToString())
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, " پرسنل وارد شده در ردیف " + (ii + 1).ToString() + " قبلا در ردیف  " + (i + 1).ToString() + " موجود می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                    //---------------------------------------------جهت بررسی موجود بودن تکراری  بودن کارمند در لیست

                    //در صورتی که کارمند ثبت جدید باشد از لحاظ تکراری بودن در ماه جاری بررسی کن-------------
                    if (!(long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString()) > 0))
                    {
                        // Only unsaved rows (hidden id 0) are checked for another record of the
                        // same employee, month and fiscal year, because saved rows already belong
                        // to this record. On a saved record, a match also locks the tools.
                        dtSearch = S1_Class.select(@"select * from tbl_Ghyr_Mzy_Kos_Rialy 
                                                    inner join tbl_Aglm_Ghyr_Mzy_Kos_Rialy on tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
                                                    where Mh=" + Current_Index_Mah.ToString() + " AND ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        // The message names the other record's number from N_Ghyr_Mzy_Kos_Rialy
                        // and the month caption.
                        if (dtSearch.Rows.Count > 0)
                        {
                            Error = " برای پرسنل در ردیف " + (i + 1).ToString() + Environment.NewLine;
                            Error = Error + " ثبت بازخرید مرخصی به شماره " + dtSearch.Rows[0]["N_Ghyr_Mzy_Kos_Rialy"].ToString() + Environment.NewLine;
                            Error = Error + " برای ماه " + Current_Text_Mah + Environment.NewLine;
                            Error = Error + ".قبلا صورت گرفته است" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            if (ID_tbl_Ghyr_Mzy_Kos_Rialy1 > 0)
                                Change_Enable_Tools(false);
                            return false;
                        }
                    }
                    //---------------------------در صورتی که کارمند ثبت جدید باشد از لحاظ تکراری بودن در ماه جاری بررسی کن

                    //جلوگیری از عدم انجام عملیات اضافی در صورتی که محاسبه حقوق برای ماه در حال ثبت، قبلا در محاسبه حقوق استفاده شده باشد--------------------
                    dtSearch = S1_Class.select(@"select N_Moh from tbl_Moh_Hog
                                                 inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
                                                 where Mh=" + Current_Index_Mah.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly="
                                                           + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                                           + " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                    // A salary run for this month and employee blocks the save for every row,
                    // saved or new, and on a saved record also locks the tools.
                    if (dtSearch.Rows.Count > 0)
                    {
                        Error = " محاسبه حقوق برای ماه " + Current_Text_Mah + Environment.NewLine;
                        Error = Error + " به شماره " + dtSearch.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                        Error = Error + " برای پرسنل " + dg["Name_TarafHesab", i].Value.ToString() + Environment.NewLine;
                        Error = Error + " در ردیف " + (i + 1).ToString() + " انجام شده است " + Environment.NewLine;
                        Error = Error + ".امکان ثبت/ویرایش بازخرید مرخصی پرسنل برای ماه جاری وجود ندارد" + Environment.NewLine;
                        FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        if (ID_tbl_Ghyr_Mzy_Kos_Rialy1 > 0)
                            Change_Enable_Tools(false);
                        return false;
                    }
                    //--------------------جلوگیری از عدم انجام عملیات اضافی در صورتی که محاسبه حقوق برای ماه در حال ثبت، قبلا در محاسبه حقوق استفاده شده باشد
                }

                // Amount checks run per row and per item that has a column. The existence query
                // re-reads the same table that supplied the ids, so it fails only if an item is
                // deleted between the two queries. double.Parse with default styles accepts group
                // separators, so "1,500" from dg_CellEndEdit parses back to 1500 under a
                // comma-separator culture. Negative amounts are rejected.
                dtKosorat = S1_Class.select("select ID_tbl_GKosMostr from tbl_GKosMostr");
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    for (int ii = 0; ii < dtKosorat.Rows.Count; ii++)
                        if (dg.Columns.Contains("ID_tbl_GKosMostr" + dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString()))
                        {
                            dtSearch = Ghyr_Mzy_Kos_Rialy_Class.select("select ID_tbl_GKosMostr from tbl_GKosMostr where ID_tbl_GKosMostr=" + dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " کسورات غیر مستمر وارد شده در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            if (double.Parse(dg["Kos" + dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString(), i].Value.ToString()) < 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مبلغ کسورات غیر مستمر وارد شده در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                }

                // The same existence and sign checks for the Mzy columns.
                dtMazaya = S1_Class.select("select ID_tbl_GMzyMostr from tbl_GMzyMostr");
                for (i = 0; i < dg.Rows.Count; i++)
                {
                    for (int ii = 0; ii < dtMazaya.Rows.Count; ii++)
                        if (dg.Columns.Contains("ID_tbl_GMzyMostr" + dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString()))
                        {
                            dtSearch = Ghyr_Mzy_Kos_Rialy_Class.select("select ID_tbl_GMzyMostr from tbl_GMzyMostr where ID_tbl_GMzyMostr=" + dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString());
                            if (!(dtSearch.Rows.Count > 0))
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مزایا غیر مستمر وارد شده در ردیف " + (i + 1).ToString() + " از سیستم حذف شده است ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                            if (double.Parse(dg["Mzy" + dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString(), i].Value.ToString()) < 0)
                            {
                                FarsiMessageBox.MsgBox.ShowMessage(0, " مبلغ مزایا غیر مستمر وارد شده در ردیف " + (i + 1).ToString() + " نامعتبر می باشد ", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }
                        }
                }

                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Saves the grid in one transaction. The insert branch creates the header and every row;
        /// the update branch rewrites the header, then inserts or updates each row depending on its
        /// hidden id. Every helper call that returns false becomes an exception, so the catch rolls
        /// back everything written so far. On success, both branches lock the tools, reload the
        /// snapshots through Load_Dt and mark the form saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                i = 0;
                this.Cursor = Cursors.WaitCursor;
                // On a validation failure the cursor is restored and the method returns; the
                // finally block still closes con1.
                if (!Check_Valid_Values()) { this.Cursor = Cursors.Default; return; }

                // For a new record, first make sure the proposed number is free in this fiscal
                // year. While i is 1, the loop tests the number and, if it is taken, increments
                // the current text by one; the max query only decides whether to restart at "1".
                // With 42 proposed and both 42 and 43 taken, two passes end at 44.
                if (ID_tbl_Ghyr_Mzy_Kos_Rialy1 == 0)
                {
                    i = 1;
                    while (i == 1)
                    {
                        dtSearch = S1_Class.select("select N_Ghyr_Mzy_Kos_Rialy from tbl_Ghyr_Mzy_Kos_Rialy where N_Ghyr_Mzy_Kos_Rialy=" + txtN_Ghyr_Mzy_Kos_Rialy.Text
                                                                        + " AND ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                        if (dtSearch.Rows.Count > 0)
                        {
                            i = 1;
                            dtSearch = S1_Class.select("select max(N_Ghyr_Mzy_Kos_Rialy) as Last_N_Ghyr_Mzy_Kos_Rialy from tbl_Ghyr_Mzy_Kos_Rialy where ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                            if (dtSearch.Rows.Count > 0)
                            {
                                if (dtSearch.Rows[0]["Last_N_Ghyr_Mzy_Kos_Rialy"].ToString() == "")
                                    txtN_Ghyr_Mzy_Kos_Rialy.Text = "1";
                                else
                                    txtN_Ghyr_Mzy_Kos_Rialy.Text = (int.Parse(txtN_Ghyr_Mzy_Kos_Rialy.Text) + 1).ToString();
                            }
                            else
                                txtN_Ghyr_Mzy_Kos_Rialy.Text = "1";
                        }
                        else
                            i = 0;
                    }

                    // Header values: the number from txtN_Ghyr_Mzy_Kos_Rialy, the selected month,
                    // the entered date, and the creation date and time.
                    Ghyr_Mzy_Kos_Rialy_Class._N_Ghyr_Mzy_Kos_Rialy = int.Parse(txtN_Ghyr_Mzy_Kos_Rialy.Text);
                    Ghyr_Mzy_Kos_Rialy_Class._Mh = Current_Index_Mah;
                    Ghyr_Mzy_Kos_Rialy_Class._Dt = txtDt.Text;
                    Ghyr_Mzy_Kos_Rialy_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    // HH:mm:ss gives a 24-hour time such as "14:05:09".
                    Ghyr_Mzy_Kos_Rialy_Class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
                    // A false result becomes a bare Exception; the catch shows its default message
                    // and rolls back.
                    if (!Ghyr_Mzy_Kos_Rialy_Class.Insert_Taransaction()) throw new Exception();

                    // The new header id is taken as the highest id for this fiscal year and the
                    // current user (first row of dtPermissionUser). It is kept in
                    // ID_tbl_Ghyr_Mzy_Kos_Rialy1 both for the rows below and for later saves.
                    dtSearch = S1_Class.select_Taransaction(@"select top(1) ID_tbl_Ghyr_Mzy_Kos_Rialy from tbl_Ghyr_Mzy_Kos_Rialy where ID_tbl_SalMaly="
                           + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and ID_tbl_Users=" + ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString() + " order by ID_tbl_Ghyr_Mzy_Kos_Rialy desc");

                    ID_tbl_Ghyr_Mzy_Kos_Rialy1 = long.Parse(dtSearch.Rows[0]["ID_tbl_Ghyr_Mzy_Kos_Rialy"].ToString());

                    // For each grid row, insert the row record and read back its id as the max for
                    // this header and employee. The id is stored in the hidden column, so the
                    // amount rows can reference it and a later save takes the update path.
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                        Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                        if (!Aglm_Ghyr_Mzy_Kos_Rialy_Class.Insert_Taransaction()) throw new Exception();

                        dtSearch = Ghyr_Mzy_Kos_Rialy_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy) as ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy from tbl_Aglm_Ghyr_Mzy_Kos_Rialy 
                                                                    where ID_tbl_Ghyr_Mzy_Kos_Rialy=" + ID_tbl_Ghyr_Mzy_Kos_Rialy1.ToString()
                                                   + " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                        dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].ToString();

                        // One amount row is written for every item in the table, not only for
                        // items that have a column; an item added after the form opened has no
                        // column and is saved as 0. With 3 Kos items, 2 Mzy items and 4 grid rows,
                        // this writes 4 row records and 20 amount rows.
                        dtKosorat = S1_Class.select_Taransaction("select ID_tbl_GKosMostr from tbl_GKosMostr");
                        for (int ii = 0; ii < dtKosorat.Rows.Count; ii++)
                        {
                            if (dg.Columns.Contains("ID_tbl_GKosMostr" + dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString()))
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = double.Parse(dg["Kos" + dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString(), i].Value.ToString());
                            else
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = 0;
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                            // Each amount row carries both the header id and the row id read back
                            // above.
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString());
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString());
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GKosMostr";
                            if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Insert_Taransaction()) throw new Exception();
                        }

                        // The Mzy amounts follow the same rule with Type_tbl "tbl_GMzyMostr", so a
                        // row's amount rows are always all its Kos items followed by all its Mzy
                        // items.
                        dtMazaya = S1_Class.select_Taransaction("select ID_tbl_GMzyMostr from tbl_GMzyMostr");
                        for (int ii = 0; ii < dtMazaya.Rows.Count; ii++)
                        {
                            if (dg.Columns.Contains("ID_tbl_GMzyMostr" + dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString()))
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = double.Parse(dg["Mzy" + dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString(), i].Value.ToString());
                            else
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = 0;
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString());
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString());
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GMzyMostr";
                            if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Insert_Taransaction()) throw new Exception();
                        }
                    }

                    // The shared transaction is committed, disposed and set to null in that order.
                    // Leaving objTrans non-null would make a later catch block try to roll it
                    // back.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    // Unlike an opened record, only btnDel is turned back on here, so further rows
                    // cannot be added or saved from this screen after the save.
                    Change_Enable_Tools(false);

                    Load_Dt();
                    btnDel.Enabled = true;
                    // With is_Save_Final true, FormClosing lets the form close without asking.
                    is_Save_Final = true;
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر با موفقیت ثبت شد", "ثبت کارکرد", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                else if (ID_tbl_Ghyr_Mzy_Kos_Rialy1 != 0)
                {
                    // For an existing record, Update_Taransaction rewrites the month, date and
                    // _Dt_C/_Tm_C fields. Update_LastUp_Taransaction then writes the _Dt_Up/_Tm_Up
                    // stamp. Both run in the same transaction as the row changes that follow.
                    Ghyr_Mzy_Kos_Rialy_Class._Mh = Current_Index_Mah;
                    Ghyr_Mzy_Kos_Rialy_Class._Dt = txtDt.Text;
                    Ghyr_Mzy_Kos_Rialy_Class._Dt_C = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    Ghyr_Mzy_Kos_Rialy_Class._Tm_C = DateTime.Now.ToString("HH:mm:ss");
                    Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                    if (!Ghyr_Mzy_Kos_Rialy_Class.Update_Taransaction()) throw new Exception();

                    Ghyr_Mzy_Kos_Rialy_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                    Ghyr_Mzy_Kos_Rialy_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                    if (!Ghyr_Mzy_Kos_Rialy_Class.Update_LastUp_Taransaction()) throw new Exception();

                    // Rows with hidden id 0, those added, searched or copied since the load, are
                    // inserted exactly as in the new-record branch; rows with a positive id are
                    // updated.
                    for (i = 0; i < dg.Rows.Count; i++)
                    {
                        // Insert path: the row id read back below replaces the "0" in the hidden
                        // column, so a second save updates this row instead of inserting it again.
                        if (!(long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString()) > 0))
                        {
                            Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                            Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                            if (!Aglm_Ghyr_Mzy_Kos_Rialy_Class.Insert_Taransaction()) throw new Exception();

                            dtSearch = Ghyr_Mzy_Kos_Rialy_Class.select_Taransaction(@"select max(ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy) as ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy from tbl_Aglm_Ghyr_Mzy_Kos_Rialy 
                                                                    where ID_tbl_Ghyr_Mzy_Kos_Rialy=" + ID_tbl_Ghyr_Mzy_Kos_Rialy1.ToString()
                                                   + " and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", i].Value.ToString());
                            dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value = dtSearch.Rows[0]["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].ToString();

                            dtKosorat = S1_Class.select_Taransaction("select ID_tbl_GKosMostr from tbl_GKosMostr");
                            for (int ii = 0; ii < dtKosorat.Rows.Count; ii++)
                            {
                                if (dg.Columns.Contains("ID_tbl_GKosMostr" + dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString()))
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = double.Parse(dg["Kos" + dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString(), i].Value.ToString());
                                else
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = 0;
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString());
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString());
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GKosMostr";
                                if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Insert_Taransaction()) throw new Exception();
                            }

                            dtMazaya = S1_Class.select_Taransaction("select ID_tbl_GMzyMostr from tbl_GMzyMostr");
                            for (int ii = 0; ii < dtMazaya.Rows.Count; ii++)
                            {
                                if (dg.Columns.Contains("ID_tbl_GMzyMostr" + dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString()))
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = double.Parse(dg["Mzy" + dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString(), i].Value.ToString());
                                else
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = 0;
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString());
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString());
                                Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GMzyMostr";
                                if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Insert_Taransaction()) throw new Exception();
                            }
                        }
                        else if (long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString()) > 0)
                        {
                            // Saved row: update its employee, then, for each item, either update
                            // the existing amount through Update1_Taransaction, keyed by row id,
                            // item id and Type_tbl, or insert a 0 amount when the item has no
                            // column. The update path does not set _ID_tbl_Ghyr_Mzy_Kos_Rialy, so
                            // that field keeps whatever the previous call left.
                            Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_TarafHesab = long.Parse(dg["ID_tbl_TarafHesab", i].Value.ToString());
                            Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString());
                            if (!Aglm_Ghyr_Mzy_Kos_Rialy_Class.Update_Taransaction()) throw new Exception();

                            dtKosorat = S1_Class.select_Taransaction("select ID_tbl_GKosMostr from tbl_GKosMostr");
                            for (int ii = 0; ii < dtKosorat.Rows.Count; ii++)
                            {
                                if (dg.Columns.Contains("ID_tbl_GKosMostr" + dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString()))
                                {
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = double.Parse(dg["Kos" + dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString(), i].Value.ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GKosMostr";
                                    if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Update1_Taransaction()) throw new Exception();
                                }
                                else
                                {
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = 0;
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dtKosorat.Rows[ii]["ID_tbl_GKosMostr"].ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GKosMostr";
                                    // An item without a column gets a fresh 0 amount row under
                                    // this saved row, on every save.
                                    if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Insert_Taransaction()) throw new Exception();
                                }
                            }

                            dtMazaya = S1_Class.select_Taransaction("select ID_tbl_GMzyMostr from tbl_GMzyMostr");
                            for (int ii = 0; ii < dtMazaya.Rows.Count; ii++)
                            {
                                if (dg.Columns.Contains("ID_tbl_GMzyMostr" + dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString()))
                                {
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = double.Parse(dg["Mzy" + dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString(), i].Value.ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GMzyMostr";
                                    if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Update1_Taransaction()) throw new Exception();
                                }
                                else
                                {
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Mbg = 0;
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", i].Value.ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl = int.Parse(dtMazaya.Rows[ii]["ID_tbl_GMzyMostr"].ToString());
                                    Riz_Ghyr_Mzy_Kos_Rialy_Class._Type_tbl = "tbl_GMzyMostr";
                                    if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Insert_Taransaction()) throw new Exception();
                                }
                            }
                        }
                    }

                    // Same commit and reload sequence as the insert branch. Rows removed from the
                    // grid before this save were already deleted by btnDel_Row_Click in their own
                    // transaction.
                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;
                    Change_Enable_Tools(false);
                    Load_Dt();
                    btnDel.Enabled = true;
                    is_Save_Final = true;
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر با موفقیت ویرایش شد", "ثبت کارکرد", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Rollback happens only while the shared transaction object is still set, that is,
                // when the failure came before the commit. btnDel stays disabled until the record
                // is reloaded.
                this.Cursor = Cursors.Default;
                btnDel.Enabled = false;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null) { DataLayer.DataAccessLayer.objTrans.Rollback(); DataLayer.DataAccessLayer.objTrans.Dispose(); DataLayer.DataAccessLayer.objTrans = null; }
            }
            finally { DataLayer.DataAccessLayer.con1.Close(); }
        }

        /// <summary>
        /// Deletes the whole saved record: amount rows, then row records, then the header, then a
        /// log entry, all committed together. It proceeds only when ShowMessage returns
        /// DialogResult.No; any other result changes nothing. Afterwards the form is back in
        /// new-record mode with an empty grid.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing saved yet there is nothing to delete.
                if (!(ID_tbl_Ghyr_Mzy_Kos_Rialy1 > 0)) return;

                DialogResult r = FarsiMessageBox.MsgBox.ShowMessage(0, "مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                if (r == System.Windows.Forms.DialogResult.No)
                {
                    if (ID_tbl_Ghyr_Mzy_Kos_Rialy1 > 0)
                    {
                        // Stops with a message when the header is already gone, so no delete is
                        // issued against a missing record.
                        dtSearch = S1_Class.select("select ID_tbl_Ghyr_Mzy_Kos_Rialy from tbl_Ghyr_Mzy_Kos_Rialy where ID_tbl_Ghyr_Mzy_Kos_Rialy=" + ID_tbl_Ghyr_Mzy_Kos_Rialy1.ToString());
                        if (!(dtSearch.Rows.Count > 0))
                        {
                            FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر توسط فرم دیگری حذف شده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // Scans dtOld, the rows as last loaded or saved, rather than the grid. A
                    // salary run for this month for any of those employees blocks the delete.
                    for (i = 0; i < dtOld.Rows.Count; i++)
                    {
                        dtSearch1 = S1_Class.select(@"select N_Moh from tbl_Moh_Hog
                                        inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
                                        where Mh=" + Current_Index_Mah.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                            + "  and ID_tbl_TarafHesab=" + dtOld.Rows[i]["ID_tbl_TarafHesab"].ToString());
                        if (dtSearch1.Rows.Count > 0)
                        {
                            Error = " محاسبه حقوق به شماره " + dtSearch1.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                            Error = Error + " برای پرسنل " + dtOld.Rows[i]["Name_TarafHesab"].ToString() + " انجام شده است " + Environment.NewLine;
                            Error = Error + ".امکان حذف بازخرید مرخصی برای ماه جاری وجود ندارد" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                    }

                    // Children are removed before parents: amount rows by header id, then row
                    // records by header id, then the header itself.
                    Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                    if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy_Taransaction()) throw new Exception();

                    Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                    if (!Aglm_Ghyr_Mzy_Kos_Rialy_Class.Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy_Taransaction()) throw new Exception();

                    Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                    if (!Ghyr_Mzy_Kos_Rialy_Class.Delete_Taransaction()) throw new Exception();

                    // The description is appended to the field's existing text, followed by the
                    // month caption.
                    log_class._Log_Description = log_class._Log_Description + "*حذف مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر*" + Environment.NewLine;
                    log_class._Log_Description = log_class._Log_Description + "ماه: " + Current_Text_Mah;
                    log_class._Form_Name = "فرم ثبت مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر";
                    if (!log_class.insert1()) throw new Exception();

                    DataLayer.DataAccessLayer.objTrans.Commit();
                    DataLayer.DataAccessLayer.objTrans.Dispose();
                    DataLayer.DataAccessLayer.objTrans = null;

                    // Back to new-record mode: id 0, grid and dtOld cleared, month and search
                    // groups and Save enabled, Delete disabled. txtN_Ghyr_Mzy_Kos_Rialy keeps the
                    // deleted number.
                    ID_tbl_Ghyr_Mzy_Kos_Rialy1 = 0;
                    dg.DataSource = null;
                    dg.Rows.Clear();
                    dtOld = null;
                    Group_Mah.Enabled = true;
                    Group_Search.Enabled = true;
                    btnSave.Enabled = true;
                    btnDel.Enabled = false;
                    is_Save_Final = false;
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null) { DataLayer.DataAccessLayer.objTrans.Rollback(); DataLayer.DataAccessLayer.objTrans.Dispose(); DataLayer.DataAccessLayer.objTrans = null; }
            }
            finally { DataLayer.DataAccessLayer.con1.Close(); }
        }

        /// <summary>
        /// Replaces the grid with the employees and amounts of another record, found by the number
        /// in txtN_Ghyr_Mzy_Kos_Rialy1 within the current fiscal year. All copied rows get hidden
        /// id "0", so the next save inserts them under the current record and month. Rows that were
        /// in the grid are only removed from the screen, not from the database.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank box or "0" means no source number was typed.
                if (txtN_Ghyr_Mzy_Kos_Rialy1.Text.Trim() == "" || txtN_Ghyr_Mzy_Kos_Rialy1.Text.Trim() == "0")
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "شماره مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر جهت کپی کردن وارد نشده است", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }

                // Returns one row per employee of the source record, joined to tbl_TarafHesab for
                // code and name. The number first goes through long.Parse, so non-numeric text
                // throws and lands in the catch.
                dtSearch = S1_Class.select(@"select tbl_Ghyr_Mzy_Kos_Rialy.*,ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy,
                                         tbl_TarafHesab.Code_TarafHesab,tbl_TarafHesab.Name_TarafHesab,tbl_TarafHesab.ID_tbl_TarafHesab
                                         from tbl_Ghyr_Mzy_Kos_Rialy 
                                         inner join tbl_Aglm_Ghyr_Mzy_Kos_Rialy on tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
                                         inner join tbl_TarafHesab on tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_TarafHesab=tbl_TarafHesab.ID_tbl_TarafHesab
                                         where N_Ghyr_Mzy_Kos_Rialy=" + long.Parse(txtN_Ghyr_Mzy_Kos_Rialy1.Text.Trim()).ToString() + " and ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (!(dtSearch.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, "مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر به شماره وارد شده در سیستم موجود نمی باشد", "خطا", "تاييد", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    this.Cursor = Cursors.Default;
                    return;
                }

                dg.DataSource = null;
                dg.Rows.Clear();

                for (i = 0; i < dtSearch.Rows.Count; i++)
                {
                    int s = dg.Rows.Add();
                    DataGridViewRow r = dg.Rows[s];
                    r.Cells["clmRadif"].Value = "";
                    r.Cells["Code_TarafHesab"].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                    r.Cells["Name_TarafHesab"].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                    r.Cells["ID_tbl_TarafHesab"].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                    // Marks the copied row as unsaved, so validation runs the same-month duplicate
                    // check for it and save inserts it.
                    r.Cells["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].Value = "0";

                    // Amounts are copied only for items that still have a column; cells for items
                    // with no saved amount in the source record keep no value.
                    dtKosorat = S1_Class.select("select ID_tbl,Mbg from tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where Type_tbl=N'tbl_GKosMostr' AND ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=" + dtSearch.Rows[i]["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].ToString());
                    for (int ia = 0; ia < dtKosorat.Rows.Count; ia++)
                    {
                        for (int ja = 0; ja < dg.Columns.Count; ja++)
                        {
                            if (dg.Columns[ja].Name == "Kos" + dtKosorat.Rows[ia]["ID_tbl"].ToString())
                            {
                                r.Cells["Kos" + dtKosorat.Rows[ia]["ID_tbl"].ToString()].Value = dtKosorat.Rows[ia]["Mbg"].ToString();
                                r.Cells["ID_tbl_GKosMostr" + dtKosorat.Rows[ia]["ID_tbl"].ToString()].Value = dtKosorat.Rows[ia]["ID_tbl"].ToString();
                            }
                        }
                    }

                    dtMazaya = S1_Class.select("select ID_tbl,Mbg from tbl_Aglm_Riz_Ghyr_Mzy_Kos_Rialy where Type_tbl=N'tbl_GMzyMostr' AND ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy=" + dtSearch.Rows[i]["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].ToString());
                    for (int ib = 0; ib < dtMazaya.Rows.Count; ib++)
                    {
                        for (int jb = 0; jb < dg.Columns.Count; jb++)
                        {
                            if (dg.Columns[jb].Name == "Mzy" + dtMazaya.Rows[ib]["ID_tbl"].ToString())
                            {
                                r.Cells["Mzy" + dtMazaya.Rows[ib]["ID_tbl"].ToString()].Value = dtMazaya.Rows[ib]["Mbg"].ToString();
                                r.Cells["ID_tbl_GMzyMostr" + dtMazaya.Rows[ib]["ID_tbl"].ToString()].Value = dtMazaya.Rows[ib]["ID_tbl"].ToString();
                            }
                        }
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // A failed copy leaves the form in new-record mode with an empty grid, even if a
                // saved record was open.
                ID_tbl_Ghyr_Mzy_Kos_Rialy1 = 0;
                dg.DataSource = null;
                dg.Rows.Clear();
                dtOld = null;
                btnDel.Enabled = false;
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnAdd_Row_Click(object sender, EventArgs e)
        {
            try
            {
                // The item lists are re-read so the first row gets every Kos and Mzy cell by name.
                // A later row is cloned from row 0 instead and filled by position: cells 0 to 2
                // (row number, code, name) become "", and every other cell becomes "0", including
                // ID_tbl_TarafHesab and the row id.
                dtKosorat = S1_Class.select("select ID_tbl_GKosMostr,Nam_GKosMostr from tbl_GKosMostr");
                dtMazaya = S1_Class.select("select ID_tbl_GMzyMostr,Nam_GMzyMostr from tbl_GMzyMostr");
                i = 0;
                if (!(dg.Rows.Count > 0))
                {
                    int s = dg.Rows.Add();
                    DataGridViewRow r = dg.Rows[s];
                    r.Cells["clmRadif"].Value = "";
                    r.Cells["Code_TarafHesab"].Value = "";
                    r.Cells["Name_TarafHesab"].Value = "";
                    r.Cells["ID_tbl_TarafHesab"].Value = "0";
                    r.Cells["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].Value = "0";

                    for (i = 0; i < dtKosorat.Rows.Count; i++)
                    {
                        r.Cells["Kos" + dtKosorat.Rows[i]["ID_tbl_GKosMostr"].ToString()].Value = "0";
                        r.Cells["ID_tbl_GKosMostr" + dtKosorat.Rows[i]["ID_tbl_GKosMostr"].ToString()].Value = "0";
                    }
                    for (i = 0; i < dtMazaya.Rows.Count; i++)
                    {
                        r.Cells["Mzy" + dtMazaya.Rows[i]["ID_tbl_GMzyMostr"].ToString()].Value = "0";
                        r.Cells["ID_tbl_GMzyMostr" + dtMazaya.Rows[i]["ID_tbl_GMzyMostr"].ToString()].Value = "0";
                    }
                }
                else if (dg.Rows.Count > 0)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // Clone gives a row with the same cell layout as row 0; its cells are then
                    // overwritten by index in the column order built at load.
                    row = (DataGridViewRow)dg.Rows[0].Clone();
                    int y = 0;
                    foreach (DataGridViewCell cel in dg.Rows[0].Cells)
                    {
                        if (y == 0 || y == 1 || y == 2)
                            row.Cells[y].Value = "";
                        else
                            row.Cells[y].Value = "0";
                        y++;
                    }
                    // The new row is appended at the end, after any rows added by search or copy.
                    dg.Rows.Add(row);
                }
                dg.Focus();
                // The unsaved change makes FormClosing ask before closing.
                is_Save_Final = false;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void btnDel_Row_Click(object sender, EventArgs e)
        {
            try
            {
                if (!(dg.Rows.Count > 0)) return;

                // Removes the current row. For a saved record, it first stops when
                // Chek_AllReady_Updated rejects the dt_Old_Update snapshot. An unsaved row is just
                // taken off the grid. A saved row has its amount rows and row record deleted in
                // one transaction, and the header's last-update stamp is advanced. When it is the
                // only row, the header is deleted too.
                if (ID_tbl_Ghyr_Mzy_Kos_Rialy1 > 0)
                    if (!Ghyr_Mzy_Kos_Rialy_Class.Chek_AllReady_Updated(dt_Old_Update, ID_tbl_Ghyr_Mzy_Kos_Rialy1))
                        return;

                DialogResult r = FarsiMessageBox.MsgBox.ShowMessage(0, "ردیف مورد نظر حذف می شود آیا مطمئن هستید؟", "پرســـش؟", "خیر", "بله", "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, MessageBoxOptions.RightAlign);
                // As in btnDel_Click, the work runs only for DialogResult.No.
                if (r == System.Windows.Forms.DialogResult.No)
                {
                    is_Save_Final = false;

                    //در صورتی که پرسنل جاری دارای شماره ثبت کارکرد باشد ---------------------------------------------
                    if (long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", dg.CurrentRow.Index].Value.ToString()) > 0)
                    {
                        // A salary run for this month and employee blocks removal of a saved row.
                        dtSearch1 = S1_Class.select(@"select N_Moh from tbl_Moh_Hog
                                        inner join tbl_Aglm_Moh_Hog on tbl_Moh_Hog.ID_tbl_Moh_Hog=tbl_Aglm_Moh_Hog.ID_tbl_Moh_Hog
                                        where Mh=" + Current_Index_Mah.ToString() + " and tbl_Moh_Hog.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString()
                                            + "  and ID_tbl_TarafHesab=" + dg["ID_tbl_TarafHesab", dg.CurrentRow.Index].Value.ToString());
                        if (dtSearch1.Rows.Count > 0)
                        {
                            Error = " محاسبه حقوق به شماره " + dtSearch1.Rows[0]["N_Moh"].ToString() + Environment.NewLine;
                            Error = Error + " برای پرسنل " + dg["Name_TarafHesab", dg.CurrentRow.Index].Value.ToString() + " انجام شده است " + Environment.NewLine;
                            Error = Error + ".امکان حذف بازخرید مرخصی تولید برای ماه جاری وجود ندارد" + Environment.NewLine;
                            FarsiMessageBox.MsgBox.ShowMessage(0, Error, "!خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return;
                        }
                        //---------------------------------------------  در صورتی که جاری دارای شماره ثبت کارکرد باشد
                        if (!(dg.Rows.Count > 1))
                        {
                            // Only row of the record: delete its amount rows and row record, then
                            // the header, then any row records still under that header id. After
                            // the log entry and commit, the form returns to new-record mode with
                            // both totals reset to "0".
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", dg.CurrentRow.Index].Value.ToString());
                            if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Delete_BY_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy_Taransaction()) throw new Exception();

                            Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", dg.CurrentRow.Index].Value.ToString());
                            if (!Aglm_Ghyr_Mzy_Kos_Rialy_Class.Delete_Taransaction()) throw new Exception();

                            Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                            if (!Ghyr_Mzy_Kos_Rialy_Class.Delete_Taransaction()) throw new Exception();

                            Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                            if (!Aglm_Ghyr_Mzy_Kos_Rialy_Class.Delete_BY_ID_tbl_Ghyr_Mzy_Kos_Rialy_Taransaction()) throw new Exception();

                            log_class._Log_Description = "*حذف مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر*" + Environment.NewLine;
                            log_class._Log_Description = log_class._Log_Description + " ماه: " + Current_Text_Mah;
                            log_class._Log_Description = log_class._Log_Description + " نام پرسنل: " + dg["Name_TarafHesab", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description = log_class._Log_Description + " کد پرسنل: " + dg["Code_TarafHesab", dg.CurrentRow.Index].Value.ToString();
                            log_class._Form_Name = "فرم ثبت مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر";
                            if (!log_class.insert1()) throw new Exception();

                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;

                            ID_tbl_Ghyr_Mzy_Kos_Rialy1 = 0;
                            txtMblg_Mzy_GMostar.Text = "0";
                            txtMblg_Kos_GMostar.Text = "0";
                            dg.DataSource = null;
                            dg.Rows.Clear();
                            dtOld = null;
                            Group_Mah.Enabled = true;
                            Group_Search.Enabled = true;
                            btnSave.Enabled = true;
                            btnDel.Enabled = false;
                        }
                        else
                        {
                            // Other rows remain: delete this row's amount rows and row record,
                            // then advance the header's _Dt_Up/_Tm_Up stamp.
                            Riz_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", dg.CurrentRow.Index].Value.ToString());
                            if (!Riz_Ghyr_Mzy_Kos_Rialy_Class.Delete_BY_ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy_Taransaction()) throw new Exception();

                            Aglm_Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy = long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", dg.CurrentRow.Index].Value.ToString());
                            if (!Aglm_Ghyr_Mzy_Kos_Rialy_Class.Delete_Taransaction()) throw new Exception();

                            Ghyr_Mzy_Kos_Rialy_Class._ID_tbl_Ghyr_Mzy_Kos_Rialy = ID_tbl_Ghyr_Mzy_Kos_Rialy1;
                            Ghyr_Mzy_Kos_Rialy_Class._Dt_Up = Tarikh_Shamsi.miladi_to_shamsi(DateTime.Now);
                            Ghyr_Mzy_Kos_Rialy_Class._Tm_Up = DateTime.Now.ToString("HH:mm:ss");
                            if (!Ghyr_Mzy_Kos_Rialy_Class.Update_LastUp_Taransaction()) throw new Exception();

                            // The new stamp is re-read into dt_Old_Update, so this form's own
                            // change becomes the snapshot that the next Chek_AllReady_Updated call
                            // compares against.
                            dt_Old_Update = ClassLayer.GlobalVars.Exec_Proc_Func_Sql_Taransaction_class.Factors("Proc_Public", "Select_Last_Up",
                                                         ID_tbl_Ghyr_Mzy_Kos_Rialy1, ClassLayer.GlobalVars.Global_ID_tbl_SalMaly,
                                                         "tbl_Ghyr_Mzy_Kos_Rialy", this.Name);

                            log_class._Log_Description = "*حذف مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر*" + Environment.NewLine;
                            log_class._Log_Description = log_class._Log_Description + " ماه: " + Current_Text_Mah;
                            log_class._Log_Description = log_class._Log_Description + " نام پرسنل: " + dg["Name_TarafHesab", dg.CurrentRow.Index].Value.ToString() + Environment.NewLine;
                            log_class._Log_Description = log_class._Log_Description + " کد پرسنل: " + dg["Code_TarafHesab", dg.CurrentRow.Index].Value.ToString();
                            log_class._Form_Name = "فرم ثبت مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر";
                            if (!log_class.insert1()) throw new Exception();

                            DataLayer.DataAccessLayer.objTrans.Commit();
                            DataLayer.DataAccessLayer.objTrans.Dispose();
                            DataLayer.DataAccessLayer.objTrans = null;
                            // The grid row is removed only after the commit, so a failed delete
                            // leaves it visible.
                            DataGridViewRow rw = dg.Rows[dg.CurrentRow.Index];
                            dg.Rows.Remove(rw);
                        }
                    }
                    else
                    {
                        // An unsaved row exists only in the grid, so removing it needs no database
                        // work.
                        DataGridViewRow rw = dg.Rows[dg.CurrentRow.Index];
                        dg.Rows.Remove(rw);
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                if (DataLayer.DataAccessLayer.objTrans != null) { DataLayer.DataAccessLayer.objTrans.Rollback(); DataLayer.DataAccessLayer.objTrans.Dispose(); DataLayer.DataAccessLayer.objTrans = null; }
            }
            finally { DataLayer.DataAccessLayer.con1.Close(); }
        }

        private void dg_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Recomputes both totals over every cell after each edit, and also when called
                // directly with null arguments. Columns are classified by the first three letters
                // of their name, "Kos" or "Mzy". The designer columns and the hidden id columns
                // start with other letters and are skipped.
                double mbg_kos = 0, mbg_mzy = 0;
                for (int ia = 0; ia < dg.Rows.Count; ia++)
                {
                    for (int ja = 0; ja < dg.Columns.Count; ja++)
                    {
                        if (dg.Columns[ja].Name.ToString().Substring(0, 3) == "Kos")
                        {
                            // Empty or null cells are reset to "0" and add nothing to the total.
                            if ((dg.Rows[ia].Cells[ja].Value == null) || (dg.Rows[ia].Cells[ja].Value.ToString().Trim() == string.Empty))
                                dg.Rows[ia].Cells[ja].Value = "0";
                            else
                            {
                                // The value is added before it is reformatted. Values above 100
                                // are rewritten with the custom format "0,##", which inserts group
                                // separators and drops any fraction: 1234.56 adds 1234.56 now,
                                // shows as "1,235" with a comma separator, and adds 1235 on the
                                // next pass. Values of 100 or less keep the text as typed.
                                mbg_kos = mbg_kos + double.Parse(dg.Rows[ia].Cells[ja].Value.ToString());
                                if (double.Parse(dg.Rows[ia].Cells[ja].Value.ToString()) > 100)
                                    dg.Rows[ia].Cells[ja].Value = double.Parse(dg.Rows[ia].Cells[ja].Value.ToString()).ToString("0,##");
                            }
                        }

                        if (dg.Columns[ja].Name.ToString().Substring(0, 3) == "Mzy")
                        {
                            if ((dg.Rows[ia].Cells[ja].Value == null) || (dg.Rows[ia].Cells[ja].Value.ToString().Trim() == string.Empty))
                                dg.Rows[ia].Cells[ja].Value = "0";
                            else
                            {
                                mbg_mzy = mbg_mzy + double.Parse(dg.Rows[ia].Cells[ja].Value.ToString());
                                if (double.Parse(dg.Rows[ia].Cells[ja].Value.ToString()) > 100)
                                    dg.Rows[ia].Cells[ja].Value = double.Parse(dg.Rows[ia].Cells[ja].Value.ToString()).ToString("0,##");
                            }
                        }
                    }
                }
                // Totals are shown with plain double.ToString, without group separators. Both
                // read-only boxes are written only here and when the last row of a record is
                // deleted.
                txtMblg_Mzy_GMostar.Text = mbg_mzy.ToString();
                txtMblg_Kos_GMostar.Text = mbg_kos.ToString();
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// Runs for every cell that is formatted and writes the 1-based row number into column 0,
        /// so the third row always shows 3 whatever was stored. This is why rows are created with
        /// an empty value there.
        /// </summary>
        private void dg_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            dg.Rows[e.RowIndex].Cells[0].Value = e.RowIndex + 1;
        }

        /// <summary>
        /// Opens the employee picker for the current row, but only when its code or name cell is
        /// selected and the row is unsaved. Saved rows keep their employee because their row record
        /// is keyed to it. The picker exchanges data through ClassLayer.GlobalVars: Global_ID_tbl
        /// is preset to the row's current id and read back after the dialog closes.
        /// </summary>
        private void dg_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row have row index -1 and are ignored.
            if (dg.Rows.Count <= 0 || e.RowIndex < 0) return;
            try
            {
                if (dg["Name_TarafHesab", dg.CurrentRow.Index].Selected == true || dg["Code_TarafHesab", dg.CurrentRow.Index].Selected == true)
                {
                    if (long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", dg.CurrentRow.Index].Value.ToString().Trim()) > 0) return;
                    ClassLayer.GlobalVars.Global_Search_Str = "";
                    ClassLayer.GlobalVars.Global_ID_tbl = dg["ID_tbl_TarafHesab", dg.CurrentRow.Index].Value.ToString().Trim();
                    frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1(this.Name, "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();

                    // A returned "0" clears the row's employee. Any other value is looked up in
                    // tbl_TarafHesab and written back with its code and name.
                    if (ClassLayer.GlobalVars.Global_ID_tbl == "0")
                    {
                        dg["Name_TarafHesab", dg.CurrentRow.Index].Value = "";
                        dg["Code_TarafHesab", dg.CurrentRow.Index].Value = "";
                        dg["ID_tbl_TarafHesab", dg.CurrentRow.Index].Value = "0";
                        return;
                    }
                    dtSearch = S1_Class.select("select Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ClassLayer.GlobalVars.Global_ID_tbl);
                    dg["Name_TarafHesab", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                    dg["Code_TarafHesab", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                    dg["ID_tbl_TarafHesab", dg.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                }

                dg.Focus();
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); }
        }

        /// <summary>
        /// Keyboard handling for the grid. Space opens the same employee picker as a double-click.
        /// Down on the last row adds a row once that row has an employee. Return moves across
        /// visible columns instead of down.
        /// </summary>
        private void dg_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (!(dg.Rows.Count > 0)) return;
                if (e.KeyCode == Keys.Space)
                {
                    // The Space path repeats the double-click logic exactly, including the
                    // unsaved-row check and the "0" result that clears the employee.
                    if (dg["Name_TarafHesab", dg.CurrentRow.Index].Selected == true || dg["Code_TarafHesab", dg.CurrentRow.Index].Selected == true)
                    {
                        if (long.Parse(dg["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy", dg.CurrentRow.Index].Value.ToString().Trim()) > 0) return;
                        ClassLayer.GlobalVars.Global_Search_Str = "";
                        ClassLayer.GlobalVars.Global_ID_tbl = dg["ID_tbl_TarafHesab", dg.CurrentRow.Index].Value.ToString().Trim();
                        frmSearch_Select_Tafsil1 frm = new frmSearch_Select_Tafsil1(this.Name, "tbl_TarafHesab(Karmand)", "", "Focus_On_Name");
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowDialog();

                        if (ClassLayer.GlobalVars.Global_ID_tbl == "0")
                        {
                            dg["Name_TarafHesab", dg.CurrentRow.Index].Value = "";
                            dg["Code_TarafHesab", dg.CurrentRow.Index].Value = "";
                            dg["ID_tbl_TarafHesab", dg.CurrentRow.Index].Value = "0";
                            return;
                        }
                        dtSearch = S1_Class.select("select Code_TarafHesab,Name_TarafHesab from tbl_TarafHesab where ID_tbl_TarafHesab=" + ClassLayer.GlobalVars.Global_ID_tbl);
                        dg["Name_TarafHesab", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Name_TarafHesab"].ToString();
                        dg["Code_TarafHesab", dg.CurrentRow.Index].Value = dtSearch.Rows[0]["Code_TarafHesab"].ToString();
                        dg["ID_tbl_TarafHesab", dg.CurrentRow.Index].Value = ClassLayer.GlobalVars.Global_ID_tbl;
                    }
                    dg.Focus();
                }
                else if (e.KeyData == Keys.Down)
                {
                    if (!(dg.Rows.Count > 0)) return;
                    // On the last row, Down adds a new row through btnAdd_Row_Click, unless the
                    // current row still has employee id "0"; a row without an employee is never
                    // followed by a new one from this key.
                    if (dg.CurrentRow.Index == dg.Rows.Count - 1)
                    {
                        if (dg["ID_tbl_TarafHesab", dg.CurrentRow.Index].Value.ToString().Trim() == "0") return;
                        btnAdd_Row_Click(null, null);
                    }

                    if (!(dg.Rows.Count > 0)) return;
                    if (!(dg.Rows.Count > (dg.CurrentRow.Index + 1))) return;
                }
                else if (e.KeyData == Keys.Return)
                {
                    // Return moves to the next visible column. The loop skips hidden id columns:
                    // from "Kos3" it passes the hidden "ID_tbl_GKosMostr3" and stops at the next
                    // visible amount column. e.Handled stays false, so the grid's own Return
                    // processing still runs after this handler; the row index is stepped back by
                    // one beforehand, and row 0 stays.
                    int icl = dg.CurrentCell.ColumnIndex;
                    int irw = dg.CurrentCell.RowIndex;
                    // From the last column, the first column of the next row becomes current.
                    if (icl == dg.Columns.Count - 1)
                    {
                        dg.CurrentCell = dg[0, irw + 1];
                    }
                    else
                    {
                        bool IsVisibleGoNext = false;
                        for (i = icl; i < dg.Columns.Count - 1; i++)
                        {
                            if (dg.Columns[i + 1].Visible == true)
                            {
                                IsVisibleGoNext = true;
                                if (!((irw - 1) < 0))
                                    irw = irw - 1;
                                dg.CurrentCell = dg[i + 1, irw];
                                break;
                            }
                        }

                        // When no visible column follows, the current cell returns to column 0 of
                        // the current row.
                        if (!IsVisibleGoNext)
                        {
                            dg.CurrentCell = dg[0, dg.CurrentRow.Index];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        private void dg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) { }

        private void Column_KeyPress(object sender, KeyPressEventArgs e) { }

        /// <summary>
        /// The shortcuts shown in these tooltips are handled by the form's KeyDown handler, which
        /// fires because KeyPreview is on.
        /// </summary>
        private void btnSave_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ثبت Ctrl+S", btnSave);
        }

        private void btnDel_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("حذف Ctrl+D", btnDel);
        }

        private void btnAdd_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("ایجاد ردیف جدید پرسنل Ctrl+N", btnAdd_Row);
        }

        private void btnDel_Row_MouseHover(object sender, EventArgs e)
        {
            toolTip1.Show("حذف ردیف پرسنل", btnDel_Row);
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts work wherever focus is.
        /// Control.ModifierKeys must equal Control alone, so Ctrl+Shift+S does nothing. Each
        /// shortcut runs only while its button is enabled, so locking the buttons also locks the
        /// keys. Escape closes the form through FormClosing.
        /// </summary>
        private void frmMazaya_Kosorat_Gheyr_Mostamar_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.S) && (btnSave.Enabled == true)) btnSave_Click(null, null);
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.D) && (btnDel.Enabled == true)) btnDel_Click(null, null);
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.N) && (btnAdd_Row.Enabled == true)) btnAdd_Row_Click(null, null);
            if (e.KeyCode == Keys.Escape) this.Close();
        }

        /// <summary>
        /// Asks only when rows exist and the last change is unsaved. Closing continues only when
        /// ShowMessage returns DialogResult.Cancel; Yes or No sets e.Cancel and keeps the form
        /// open.
        /// </summary>
        private void frmMazaya_Kosorat_Gheyr_Mostamar_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((dg.Rows.Count > 0) && !(is_Save_Final))
            {
                DialogResult r = FarsiMessageBox.MsgBox.ShowMessage(0, "برای خروج از صفحه مطمئن هستید؟", "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3, MessageBoxOptions.RightAlign);
                if (r == System.Windows.Forms.DialogResult.Cancel)
                { }
                else if (r == System.Windows.Forms.DialogResult.Yes)
                    e.Cancel = true;
                else if (r == System.Windows.Forms.DialogResult.No)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Rebuilds the grid for the current month from active employees (State=1,
        /// Karmand_TarafHesab=1) whose first tbl_Sdr_Hkm entry covers that month. The three radio
        /// options run the same query and differ only in a subquery on this fiscal year and month:
        /// no filter, NOT IN the records already saved, or IN them. Every row it adds is unsaved
        /// (row id "0") with zero amounts.
        /// </summary>
        private void Search_TarafHesab()
        {
            try
            {
                // Does nothing while Load is still running, as described at Fisrt_Page_Load.
                if (Fisrt_Page_Load) return;
                this.Cursor = Cursors.WaitCursor;
                // Any rebuild discards the rows and edits on screen, so the form is marked
                // unsaved.
                is_Save_Final = false;
                this.Cursor = Cursors.WaitCursor;
                dg.DataSource = null;
                dg.Rows.Clear();

                // This option lists every eligible employee, whether or not they are already in a
                // record for this month.
                if (rdoAll_TarafHesab.Checked)
                {
                    // The comparison date is the first of the chosen month in the fiscal start
                    // year: the first five characters of Global_BeginDate_SalMaly (year and slash)
                    // plus a two-digit month. Month 3 gives year + "03/01", and month 11 gives
                    // year + "11/01".
                    string Dt = ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(0, 5);//شماره سال
                    if (Current_Index_Mah < 10) Dt = Dt + "0" + Current_Index_Mah.ToString() + "/01"; else Dt = Dt + Current_Index_Mah.ToString() + "/01";

                    // OUTER APPLY takes each employee's lowest-id tbl_Sdr_Hkm row; employees
                    // without one still appear, with null dates.
                    dtSearch = S1_Class.select(@"select * from
                                                (
	                                                select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab
	                                                from tbl_TarafHesab 
	                                                where State=1 and Karmand_TarafHesab=1
                                                )as t
                                                outer apply
                                                (
	                                                select top(1)Dt_Sdr,Dt_RSdr,Dt_ESdr	
	                                                from tbl_Sdr_Hkm 
	                                                where ID_tbl_TarafHesab=t.ID_tbl_TarafHesab
	                                                order by ID_tbl_Sdr_Hkm
                                                )as tt
                                                order by ID_tbl_TarafHesab");
                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        //مقایسه حکم پرسنل
                        //اگر تاریخ شروع پرسنل بزرگتر از تاریخ مقایسه باشد
                        if (!(Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(Dt, dtSearch.Rows[i]["Dt_RSdr"].ToString())))
                            continue;

                        // The end date is checked only when one of its '/'-separated parts is
                        // non-blank. A blank masked value such as "    /  /" splits into three
                        // blank parts and leaves the employee in. Otherwise
                        // Check_Date_IS_Higher_Or_No(Dt, Dt_ESdr) must hold.
                        string[] Valid = dtSearch.Rows[i]["Dt_ESdr"].ToString().Split('/');
                        if (((!(Valid[0].Trim() == "")) || (!(Valid[1].Trim() == ""))) || (Valid[2].Trim() != ""))
                            //اگر تاریخ پایان پرسنل خالی نباشد----------------
                            if (!(Tarikh_Shamsi.Check_Date_IS_Higher_Or_No(Dt, dtSearch.Rows[i]["Dt_ESdr"].ToString())))
                                continue;
                        //پایان مقایسه حکم پرسنل
                        dtKosorat = S1_Class.select("select ID_tbl_GKosMostr,Nam_GKosMostr from tbl_GKosMostr");
                        // Both item lists are re-read for each accepted employee, but they are
                        // used only to build the first row by name.
                        dtMazaya = S1_Class.select("select ID_tbl_GMzyMostr,Nam_GMzyMostr from tbl_GMzyMostr");
                        // The first accepted employee gets a row built by column name. Each later
                        // one clones row 0 and fills cells by position: cell 0 becomes "", cells 1
                        // to 3 get code, name and employee id, and every amount, item-id and
                        // row-id cell becomes "0".
                        if (!(dg.Rows.Count > 0))
                        {
                            int s = dg.Rows.Add();
                            DataGridViewRow r = dg.Rows[s];
                            r.Cells["clmRadif"].Value = "";
                            r.Cells["Code_TarafHesab"].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            r.Cells["Name_TarafHesab"].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            r.Cells["ID_tbl_TarafHesab"].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                            r.Cells["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].Value = "0";

                            for (int iaku = 0; iaku < dtKosorat.Rows.Count; iaku++)
                            {
                                r.Cells["Kos" + dtKosorat.Rows[iaku]["ID_tbl_GKosMostr"].ToString()].Value = "0";
                                r.Cells["ID_tbl_GKosMostr" + dtKosorat.Rows[iaku]["ID_tbl_GKosMostr"].ToString()].Value = "0";
                            }
                            for (int iaku = 0; iaku < dtMazaya.Rows.Count; iaku++)
                            {
                                r.Cells["Mzy" + dtMazaya.Rows[iaku]["ID_tbl_GMzyMostr"].ToString()].Value = "0";
                                r.Cells["ID_tbl_GMzyMostr" + dtMazaya.Rows[iaku]["ID_tbl_GMzyMostr"].ToString()].Value = "0";
                            }
                        }
                        else if (dg.Rows.Count > 0)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            row = (DataGridViewRow)dg.Rows[0].Clone();
                            int y = 0;
                            foreach (DataGridViewCell cel in dg.Rows[0].Cells)
                            {
                                if (y == 0) row.Cells[y].Value = "";
                                else if (y == 1) row.Cells[y].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                                else if (y == 2) row.Cells[y].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                                else if (y == 3) row.Cells[y].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                                else row.Cells[y].Value = "0";
                                y++;
                            }
                            dg.Rows.Add(row);
                        }
                    }
                }

                // Lists employees with no entry yet in any record of this fiscal year and month.
                // This is the option checked in the designer, so it is the one Load runs.
                if (rdoNo_Mohasebe_TarafHesab.Checked)
                {
                    string Dt = ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(0, 5);//شماره سال
                    if (Current_Index_Mah < 10) Dt = Dt + "0" + Current_Index_Mah.ToString() + "/01"; else Dt = Dt + Current_Index_Mah.ToString() + "/01";
                    dtSearch = S1_Class.select(@"
                                            select * from
                                            (
	                                            select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab
	                                            from tbl_TarafHesab 
	                                            where State=1 and Karmand_TarafHesab=1
                                            )as t
                                            outer apply
                                            (
	                                            select top(1)Dt_Sdr,Dt_RSdr,Dt_ESdr	
	                                            from tbl_Sdr_Hkm 
	                                            where ID_tbl_TarafHesab=t.ID_tbl_TarafHesab
	                                            order by ID_tbl_Sdr_Hkm
                                            )as tt
                                            where ID_tbl_TarafHesab not in
                                            (
                                                select ID_tbl_TarafHesab
					                            from tbl_Ghyr_Mzy_Kos_Rialy
					                            inner join tbl_Aglm_Ghyr_Mzy_Kos_Rialy on tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
					                            where tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Ghyr_Mzy_Kos_Rialy.Mh=" + Current_Index_Mah.ToString() + " )\r\n                                            order by ID_tbl_TarafHesab");
                    // The same start-date and end-date filter as the first option.
                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        //مقایسه حکم پرسنل
                        //اگر تاریخ شروع پرسنل بزرگتر از تاریخ مقایسه باشد
                        if (!(Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(Dt, dtSearch.Rows[i]["Dt_RSdr"].ToString())))
                            continue;

                        string[] Valid = dtSearch.Rows[i]["Dt_ESdr"].ToString().Split('/');
                        if (((!(Valid[0].Trim() == "")) || (!(Valid[1].Trim() == ""))) || (Valid[2].Trim() != ""))
                            //اگر تاریخ پایان پرسنل خالی نباشد----------------
                            if (!(Tarikh_Shamsi.Check_Date_IS_Higher_Or_No(Dt, dtSearch.Rows[i]["Dt_ESdr"].ToString())))
                                continue;
                        //پایان مقایسه حکم پرسنل
                        dtKosorat = S1_Class.select("select ID_tbl_GKosMostr,Nam_GKosMostr from tbl_GKosMostr");
                        dtMazaya = S1_Class.select("select ID_tbl_GMzyMostr,Nam_GMzyMostr from tbl_GMzyMostr");
                        if (!(dg.Rows.Count > 0))
                        {
                            int s = dg.Rows.Add();
                            DataGridViewRow r = dg.Rows[s];
                            r.Cells["clmRadif"].Value = "";
                            r.Cells["Code_TarafHesab"].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            r.Cells["Name_TarafHesab"].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            r.Cells["ID_tbl_TarafHesab"].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                            r.Cells["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].Value = "0";

                            for (int iaku = 0; iaku < dtKosorat.Rows.Count; iaku++)
                            {
                                r.Cells["Kos" + dtKosorat.Rows[iaku]["ID_tbl_GKosMostr"].ToString()].Value = "0";
                                r.Cells["ID_tbl_GKosMostr" + dtKosorat.Rows[iaku]["ID_tbl_GKosMostr"].ToString()].Value = "0";
                            }
                            for (int iaku = 0; iaku < dtMazaya.Rows.Count; iaku++)
                            {
                                r.Cells["Mzy" + dtMazaya.Rows[iaku]["ID_tbl_GMzyMostr"].ToString()].Value = "0";
                                r.Cells["ID_tbl_GMzyMostr" + dtMazaya.Rows[iaku]["ID_tbl_GMzyMostr"].ToString()].Value = "0";
                            }
                        }
                        else if (dg.Rows.Count > 0)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            row = (DataGridViewRow)dg.Rows[0].Clone();
                            int y = 0;
                            foreach (DataGridViewCell cel in dg.Rows[0].Cells)
                            {
                                if (y == 0) row.Cells[y].Value = "";
                                else if (y == 1) row.Cells[y].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                                else if (y == 2) row.Cells[y].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                                else if (y == 3) row.Cells[y].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                                else row.Cells[y].Value = "0";
                                y++;
                            }
                            dg.Rows.Add(row);
                        }
                    }
                }

                // Lists only employees already in a record for this fiscal year and month. Their
                // rows still get row id "0", so Check_Valid_Values' same-month check reports their
                // existing record on save.
                if (rdoMohasebe_TarafHesab.Checked)
                {
                    string Dt = ClassLayer.GlobalVars.Global_BeginDate_SalMaly.Substring(0, 5);//شماره سال
                    if (Current_Index_Mah < 10) Dt = Dt + "0" + Current_Index_Mah.ToString() + "/01"; else Dt = Dt + Current_Index_Mah.ToString() + "/01";
                    dtSearch = S1_Class.select(@"
                                            select * from
                                            (
	                                            select Code_TarafHesab,Name_TarafHesab,ID_tbl_TarafHesab
	                                            from tbl_TarafHesab 
	                                            where State=1 and Karmand_TarafHesab=1
                                            )as t
                                            outer apply
                                            (
	                                            select top(1)Dt_Sdr,Dt_RSdr,Dt_ESdr	
	                                            from tbl_Sdr_Hkm 
	                                            where ID_tbl_TarafHesab=t.ID_tbl_TarafHesab
	                                            order by ID_tbl_Sdr_Hkm
                                            )as tt
                                            where ID_tbl_TarafHesab in
                                            (
                                                select ID_tbl_TarafHesab
					                            from tbl_Ghyr_Mzy_Kos_Rialy
					                            inner join tbl_Aglm_Ghyr_Mzy_Kos_Rialy on tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy=tbl_Aglm_Ghyr_Mzy_Kos_Rialy.ID_tbl_Ghyr_Mzy_Kos_Rialy
					                            where tbl_Ghyr_Mzy_Kos_Rialy.ID_tbl_SalMaly=" + ClassLayer.GlobalVars.Global_ID_tbl_SalMaly.ToString() + " and tbl_Ghyr_Mzy_Kos_Rialy.Mh=" + Current_Index_Mah.ToString() + " )\r\n                                            order by ID_tbl_TarafHesab");
                    for (i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        //مقایسه حکم پرسنل
                        //اگر تاریخ شروع پرسنل بزرگتر از تاریخ مقایسه باشد
                        if (!(Tarikh_Shamsi.Check_Date_IS_Lower_Or_No(Dt, dtSearch.Rows[i]["Dt_RSdr"].ToString())))
                            continue;

                        string[] Valid = dtSearch.Rows[i]["Dt_ESdr"].ToString().Split('/');
                        if (((!(Valid[0].Trim() == "")) || (!(Valid[1].Trim() == ""))) || (Valid[2].Trim() != ""))
                            //اگر تاریخ پایان پرسنل خالی نباشد----------------
                            if (!(Tarikh_Shamsi.Check_Date_IS_Higher_Or_No(Dt, dtSearch.Rows[i]["Dt_ESdr"].ToString())))
                                continue;
                        //پایان مقایسه حکم پرسنل
                        dtKosorat = S1_Class.select("select ID_tbl_GKosMostr,Nam_GKosMostr from tbl_GKosMostr");
                        dtMazaya = S1_Class.select("select ID_tbl_GMzyMostr,Nam_GMzyMostr from tbl_GMzyMostr");
                        if (!(dg.Rows.Count > 0))
                        {
                            int s = dg.Rows.Add();
                            DataGridViewRow r = dg.Rows[s];
                            r.Cells["clmRadif"].Value = "";
                            r.Cells["Code_TarafHesab"].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                            r.Cells["Name_TarafHesab"].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                            r.Cells["ID_tbl_TarafHesab"].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                            r.Cells["ID_tbl_Aglm_Ghyr_Mzy_Kos_Rialy"].Value = "0";

                            for (int iaku = 0; iaku < dtKosorat.Rows.Count; iaku++)
                            {
                                r.Cells["Kos" + dtKosorat.Rows[iaku]["ID_tbl_GKosMostr"].ToString()].Value = "0";
                                r.Cells["ID_tbl_GKosMostr" + dtKosorat.Rows[iaku]["ID_tbl_GKosMostr"].ToString()].Value = "0";
                            }
                            for (int iaku = 0; iaku < dtMazaya.Rows.Count; iaku++)
                            {
                                r.Cells["Mzy" + dtMazaya.Rows[iaku]["ID_tbl_GMzyMostr"].ToString()].Value = "0";
                                r.Cells["ID_tbl_GMzyMostr" + dtMazaya.Rows[iaku]["ID_tbl_GMzyMostr"].ToString()].Value = "0";
                            }
                        }
                        else if (dg.Rows.Count > 0)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            row = (DataGridViewRow)dg.Rows[0].Clone();
                            int y = 0;
                            foreach (DataGridViewCell cel in dg.Rows[0].Cells)
                            {
                                if (y == 0) row.Cells[y].Value = "";
                                else if (y == 1) row.Cells[y].Value = dtSearch.Rows[i]["Code_TarafHesab"].ToString();
                                else if (y == 2) row.Cells[y].Value = dtSearch.Rows[i]["Name_TarafHesab"].ToString();
                                else if (y == 3) row.Cells[y].Value = dtSearch.Rows[i]["ID_tbl_TarafHesab"].ToString();
                                else row.Cells[y].Value = "0";
                                y++;
                            }
                            dg.Rows.Add(row);
                        }
                    }
                }
                // Focus moves to the grid so the keys handled in dg_KeyDown work at once.
                dg.Focus();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// These three handlers do not test Checked. They run Search_TarafHesab on every
        /// CheckedChanged, whether the radio was checked or unchecked, so one switch between
        /// options can rebuild the grid more than once.
        /// </summary>
        private void rdoAll_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            Search_TarafHesab();
        }

        private void rdoNo_Mohasebe_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            Search_TarafHesab();
        }

        private void rdoMohasebe_TarafHesab_CheckedChanged(object sender, EventArgs e)
        {
            Search_TarafHesab();
        }

        /// <summary>
        /// Each month handler acts only when its radio becomes checked, setting the index 1..12 and
        /// the caption before rebuilding the grid. While a saved record is open, Group_Mah is
        /// disabled, so the month cannot be switched from the screen.
        /// </summary>
        private void rdo1_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo1.Checked) { Current_Index_Mah = 1; Current_Text_Mah = rdo1.Text; Search_TarafHesab(); }
        }

        private void rdo2_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo2.Checked) { Current_Index_Mah = 2; Current_Text_Mah = rdo2.Text; Search_TarafHesab(); }
        }

        private void rdo3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo3.Checked) { Current_Index_Mah = 3; Current_Text_Mah = rdo3.Text; Search_TarafHesab(); }
        }

        private void rdo4_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo4.Checked) { Current_Index_Mah = 4; Current_Text_Mah = rdo4.Text; Search_TarafHesab(); }
        }

        private void rdo5_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo5.Checked) { Current_Index_Mah = 5; Current_Text_Mah = rdo5.Text; Search_TarafHesab(); }
        }

        private void rdo6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo6.Checked) { Current_Index_Mah = 6; Current_Text_Mah = rdo6.Text; Search_TarafHesab(); }
        }

        private void rdo7_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo7.Checked) { Current_Index_Mah = 7; Current_Text_Mah = rdo7.Text; Search_TarafHesab(); }
        }

        private void rdo8_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo8.Checked) { Current_Index_Mah = 8; Current_Text_Mah = rdo8.Text; Search_TarafHesab(); }
        }

        private void rdo9_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo9.Checked) { Current_Index_Mah = 9; Current_Text_Mah = rdo9.Text; Search_TarafHesab(); }
        }

        private void rdo10_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo10.Checked) { Current_Index_Mah = 10; Current_Text_Mah = rdo10.Text; Search_TarafHesab(); }
        }

        private void rdo11_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo11.Checked) { Current_Index_Mah = 11; Current_Text_Mah = rdo11.Text; Search_TarafHesab(); }
        }

        private void rdo12_CheckedChanged(object sender, EventArgs e)
        {
            if (rdo12.Checked) { Current_Index_Mah = 12; Current_Text_Mah = rdo12.Text; Search_TarafHesab(); }
        }
    }
}
