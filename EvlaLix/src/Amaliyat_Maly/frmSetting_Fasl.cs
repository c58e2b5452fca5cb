/*
 * Lets the user set a numeric tax category on each supplier, customer and goods/service record,
 * one row at a time or in bulk, and then write the values back. On load, three queries fill three
 * DataTables bound to three grids that sit on top of each other. Load_List_Darayi then turns each
 * stored numeric code into the matching text from a fixed string array inside the grid's combo
 * cells, and the selected tab decides which grid is shown. The bulk combo-box and check-box
 * handlers only change grid cells and clear Save_Final. btnSave_Click runs Check_Information, maps
 * each row's text back to its number and writes it through the update methods of the three data
 * classes, while FormClosing reads Save_Final to decide whether to ask about unsaved changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ClassLayer.Amaliyat_Paye;
using ClassLayer.Factor;

namespace EvlaLix.Amaliyat_Maly
{
    public partial class frmSetting_Fasl : Form
    {
        #region *** Instances & Variables ***
        /// <summary>
        /// Used for the supplier and customer queries and updates, and also for the existence
        /// checks against the goods and services tables in Check_Information.
        /// </summary>
        tbl_TarafHesab_Class Tarafhesab_class = new tbl_TarafHesab_Class();
        tbl_Kala_Class kala_class = new tbl_Kala_Class();
        tbl_Khedmat_Class Khedmat_class = new tbl_Khedmat_Class();
        /// <summary>
        /// Each table is replaced by the result of a query in the Load handler. Load_List_Darayi
        /// reads a table's rows by the same index as its grid's rows, so both are only in step
        /// right after binding.
        /// </summary>
        System.Data.DataTable dtTamin = new System.Data.DataTable();
        System.Data.DataTable dtKharidar = new System.Data.DataTable();
        System.Data.DataTable dtKala = new System.Data.DataTable();
        /// <summary>
        /// Lookup arrays whose index is the numeric code stored in the database and whose entry is
        /// the text shown in the grid's combo cells. Load_List_Darayi fills them, and the Save
        /// handler maps each text back to the position it has here. Their sizes (4, 5, 12) match
        /// the number of entries in cmbTamin, cmbKharidar and cmbKala.
        /// </summary>
        string[] arr_TaminKonande = new string[4];
        string[] arr_Kharidar = new string[5];
        string[] arr_Kala = new string[12];
        /// <summary>
        /// One row counter shared by every loop in the form. Each loop sets it to 0 before it
        /// starts, so a method that calls another (btnSave_Click calling Check_Information) still
        /// works, because the inner loops finish before the outer ones reset it.
        /// </summary>
        Int32 i = 0;
        /// <summary>
        /// Stays true until the grids are filled and the combo cells are set up. Setting
        /// SelectedIndex in the Load handler raises SelectedIndexChanged, and the three bulk
        /// handlers return early while this flag is true, so they do not touch the empty grids.
        /// </summary>
        private Boolean First_Load_Page = true;
        /// <summary>
        /// True only after a save has completed. Any bulk change or selection toggle sets it back
        /// to false, and FormClosing skips its unsaved-changes prompt only while it is true.
        /// </summary>
        private Boolean Save_Final = false;
        #endregion

        #region *** Function - New ***
        public frmSetting_Fasl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens. The steps depend on their order: grids are bound before
        /// Load_List_Darayi walks their rows, and First_Load_Page is cleared only after that.
        /// </summary>
        private void frmSetting_Fasl_Load(object sender, EventArgs e)
        {
            try
            {
                // These assignments raise the SelectedIndexChanged handlers, which return at once
                // because First_Load_Page is still true.
                cmbTamin.SelectedIndex = 0;
                cmbKharidar.SelectedIndex = 0;
                cmbKala.SelectedIndex = 0;

                // With auto-generation off, only the columns defined in the designer appear. Each
                // grid's combo column has a data property name that the query does not return, so
                // that column is filled by Load_List_Darayi and not by binding.
                dgTamin.AutoGenerateColumns = false;
                dgKharidar.AutoGenerateColumns = false;
                dgKala.AutoGenerateColumns = false;

                // Only rows flagged as suppliers are loaded. The constant N'False' column gives
                // every row an unticked selection cell bound to the Select_dgTamin column.
                dtTamin = Tarafhesab_class.select(@"select ID_tbl_TarafHesab,Code_TarafHesab,Type_TarafHesab,
                                                  Name_TarafHesab,Darayi_TaminKonande,N'False' as Select_dgTamin
                                                  from tbl_TarafHesab
                                                  where Tamin_Konande_TarafHesab=N'True'");
                dgTamin.DataSource = dtTamin;

                // Same pattern as the supplier query, restricted to rows flagged as customers,
                // with its own selection column.
                dtKharidar = Tarafhesab_class.select(@"select ID_tbl_TarafHesab,Code_TarafHesab,Type_TarafHesab,
                                                  Name_TarafHesab,Darayi_Kharidar,N'False' as Select_dgKharidar
                                                  from tbl_TarafHesab
                                                  where Kharidar_TarafHesab=N'True'");
                dgKharidar.DataSource = dtKharidar;

                // Goods and services are merged into one table with shared column names. The
                // constant Type_tbl column records which table a row came from, and
                // Check_Information and the Save handler use it to send each row back to the right
                // table.
                dtKala = kala_class.select(@"select ID_tbl_Kala as ID_tbl_Kala_Khedmat,Code_Kala as Code_Kala_Khedmat,
                                                    Name_Kala as Name_Kala_Khedmat,Darayi_Kala,
                                                    N'False' as Select_dgKala,N'tbl_Kala' as Type_tbl
                                             from tbl_Kala
                                             union all
                                             select ID_tbl_Khedmat as ID_tbl_Kala_Khedmat,Cde_Khedmat as Code_Kala_Khedmat,
                                                    Name_Khedmat as Name_Kala_Khedmat,Darayi_Khedmat as Darayi_Kala,
                                                    N'False' as Select_dgKala,N'tbl_Khedmat' as Type_tbl
                                             from tbl_Khedmat");
                dgKala.DataSource = dtKala;

                // Must follow the three DataSource assignments, because it walks the grid rows
                // that binding has just created.
                Load_List_Darayi();
                // From here on, the bulk combo handlers respond to user changes.
                First_Load_Page = false;

                // Called directly so that the grid for the initially selected tab is shown and
                // brought in front of the other two, which share its location and size.
                tabControl1_SelectedTabChanged(null, null);
            }
            catch (Exception ex)
            {
                // Any exception while loading, such as a query failure or a stored category that
                // int.Parse cannot read, is shown to the user and the form stays open. Rows after
                // the failing one in Load_List_Darayi are then left without their combo values.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }

        /// <summary>
        /// For each of the three grids, gives every row's combo cell its list of texts and selects
        /// the text whose array index equals the code stored in the row. Example: a supplier row
        /// whose Darayi_TaminKonande is 2 gets arr_TaminKonande[2] as its cell value.
        /// </summary>
        private void Load_List_Darayi()
        {
            /******************** Select ********************/
            arr_TaminKonande[0] = "هیچ کدام";
            arr_TaminKonande[1] = "مودی مشمول ثبت نام در نظام مالیاتی";
            arr_TaminKonande[2] = "مشمولین حقیقی ماده 81";
            arr_TaminKonande[3] = "اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند";

            // Grid row i and table row i are assumed to describe the same record. This holds
            // because no sorting has happened between binding and this loop.
            i = 0;
            for (; i < dgTamin.Rows.Count; i++)
            {
                // Cells[3] is the fourth column in the designer order (code, name, type,
                // category), which is the Darayi_TaminKonande1 combo column. The list is set per
                // cell, not per column.
                var Cell = dgTamin.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                Cell.DataSource = arr_TaminKonande;
                // A code outside 0 to 3 matches no case, and the cell is left without a value. A
                // null or non-numeric code makes int.Parse throw, which the Load handler catches.
                switch (int.Parse(dtTamin.Rows[i]["Darayi_TaminKonande"].ToString()))
                {
                    case 0:
                        dgTamin["Darayi_TaminKonande1", i].Value = arr_TaminKonande[0];
                        break;
                    case 1:
                        dgTamin["Darayi_TaminKonande1", i].Value = arr_TaminKonande[1];
                        break;
                    case 2:
                        dgTamin["Darayi_TaminKonande1", i].Value = arr_TaminKonande[2];
                        break;
                    case 3:
                        dgTamin["Darayi_TaminKonande1", i].Value = arr_TaminKonande[3];
                        break;
                }
            }
            /******************** Select ********************/
            arr_Kharidar[0] = "هیچ کدام";
            arr_Kharidar[1] = "مودی مشمول ثبت نام در نظام مالیاتی";
            arr_Kharidar[2] = "مشمولین حقیقی ماده 81";
            arr_Kharidar[3] = "اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند";
            arr_Kharidar[4] = "مصرف کننده نهایی";

            i = 0;
            for (; i < dgKharidar.Rows.Count; i++)
            {
                // Same column position as in the supplier grid, because the customer grid has the
                // same column order.
                var Cell = dgKharidar.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                Cell.DataSource = arr_Kharidar;
                // Codes 0 to 4 are recognised here, one more than for suppliers, because
                // arr_Kharidar has a fifth entry.
                switch (int.Parse(dtKharidar.Rows[i]["Darayi_Kharidar"].ToString()))
                {
                    case 0:
                        dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[0];
                        break;
                    case 1:
                        dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[1];
                        break;
                    case 2:
                        dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[2];
                        break;
                    case 3:
                        dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[3];
                        break;
                    case 4:
                        dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[4];
                        break;
                }
            }
            /******************** Select ********************/
            arr_Kala[0] = "دارو";
            arr_Kala[1] = "دخانیات";
            arr_Kala[2] = "موبایل";
            arr_Kala[3] = "لوازم خانگی برقی";
            arr_Kala[4] = "قطعات مصرفی و یدکی وسایل نقلیه";
            arr_Kala[5] = "فرآورده ها و مشتقات نفتی، گازی و پتروشیمی";
            arr_Kala[6] = "طلا اعم از شمش، مسکوکات و مصنوعات زینتی";
            arr_Kala[7] = "منسوجات و پوشاک";
            arr_Kala[8] = "اسباب بازی";
            arr_Kala[9] = "دام زنده، گوشت سفید و قرمز";
            arr_Kala[10] = "محصولات اساسی کشاورزی";
            arr_Kala[11] = "سایر کالاها و خدمات";

            i = 0;
            for (; i < dgKala.Rows.Count; i++)
            {
                // The goods/service grid has no type column, so its category combo is the third
                // column, index 2.
                var Cell = dgKala.Rows[i].Cells[2] as DataGridViewComboBoxCell;
                Cell.DataSource = arr_Kala;
                // The code comes from the merged Darayi_Kala column, which holds Darayi_Khedmat
                // for service rows. Codes 0 to 11 map directly to arr_Kala positions.
                switch (int.Parse(dtKala.Rows[i]["Darayi_Kala"].ToString()))
                {
                    case 0:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[0];
                        break;
                    case 1:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[1];
                        break;
                    case 2:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[2];
                        break;
                    case 3:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[3];
                        break;
                    case 4:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[4];
                        break;
                    case 5:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[5];
                        break;
                    case 6:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[6];
                        break;
                    case 7:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[7];
                        break;
                    case 8:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[8];
                        break;
                    case 9:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[9];
                        break;
                    case 10:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[10];
                        break;
                    case 11:
                        dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[11];
                        break;
                }
            }
        }
        #endregion

        #region *** Function - Click , Changed , Selected , ... ***
        /// <summary>
        /// Shows only the grid belonging to the selected tab and hides the other two. It is also
        /// called from the Load handler with null arguments, which it never reads.
        /// </summary>
        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // BringToFront is needed as well as Visible, because the three grids occupy the same
            // rectangle on the form.
            if (tabControl1.SelectedTabIndex == 0)
            {
                //تامین کنندگان
                dgTamin.Visible = true;
                dgTamin.BringToFront();
                dgKharidar.Visible = false;
                dgKala.Visible = false;
            }
            else if (tabControl1.SelectedTabIndex == 1)
            {
                //مشتریان
                dgTamin.Visible = false;
                dgKharidar.Visible = true;
                dgKharidar.BringToFront();
                dgKala.Visible = false;
            }
            else if (tabControl1.SelectedTabIndex == 2)
            {
                //کالاها-خدمات
                dgTamin.Visible = false;
                dgKharidar.Visible = false;
                dgKala.Visible = true;
                dgKala.BringToFront();
            }
        }
        //******************** Select Page Tamin ********************
        private void cmbTamin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while the Load handler is still setting the initial index.
            if (First_Load_Page)
                return;

            // Any bulk change counts as unsaved, so the closing prompt returns and the last status
            // message is cleared.
            Save_Final = false;
            LState.Text = "";

            i = 0;
            for (; i < dgTamin.Rows.Count; i++)
            {
                // The selection cell may hold the string "False" from the query or a bool set by
                // the select-all check box. Converting its ToString() with Convert.ToBoolean
                // accepts both, and null or blank cells are skipped first.
                if (dgTamin["Select_dgTamin", i].Value != null)
                    if (dgTamin["Select_dgTamin", i].Value.ToString().Trim() != string.Empty &&
                        System.Convert.ToBoolean(dgTamin["Select_dgTamin", i].Value.ToString()))
                        switch (cmbTamin.SelectedIndex)
                        {
                            // Rows whose type is "حقوقی" are skipped for every choice except index
                            // 1. Example: choosing index 2 with three ticked rows, one of them
                            // "حقوقی", changes only the other two.
                            case 0:
                                if (dgTamin["Type_TarafHesab_dgTamin", i].Value.ToString().Trim() != "حقوقی")
                                    dgTamin["Darayi_TaminKonande1", i].Value = arr_TaminKonande[0];
                                break;
                            // Index 1 is the only category applied to every ticked row regardless
                            // of type. This matches the type rule that Check_Information enforces
                            // on save.
                            case 1:
                                dgTamin["Darayi_TaminKonande1", i].Value = arr_TaminKonande[1];
                                break;
                            case 2:
                                if (dgTamin["Type_TarafHesab_dgTamin", i].Value.ToString().Trim() != "حقوقی")
                                    dgTamin["Darayi_TaminKonande1", i].Value = arr_TaminKonande[2];
                                break;
                            case 3:
                                if (dgTamin["Type_TarafHesab_dgTamin", i].Value.ToString().Trim() != "حقوقی")
                                    dgTamin["Darayi_TaminKonande1", i].Value = arr_TaminKonande[3];
                                break;
                        }
            }
        }

        /// <summary>
        /// Ticks or unticks the selection cell on every supplier row to match the check box. A bulk
        /// category change made afterwards then applies to all rows.
        /// </summary>
        private void chkSelect_Tamin_CheckedChanged(object sender, EventArgs e)
        {
            Save_Final = false;
            LState.Text = "";
            i = 0;
            // The loop body is the single if/else statement below, so no braces are needed.
            for (; i < dgTamin.Rows.Count; i++)
                if (chkSelect_Tamin.Checked)
                    dgTamin["Select_dgTamin", i].Value = true;
                else
                    dgTamin["Select_dgTamin", i].Value = false;
        }
        //******************** Select Page Kharidar ********************
        private void cmbKharidar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same guard and flow as the supplier handler, applied to the customer grid and its
            // five categories.
            if (First_Load_Page)
                return;

            Save_Final = false;
            LState.Text = "";

            i = 0;
            for (; i < dgKharidar.Rows.Count; i++)
            {
                // Accepts both the query's string values and the bools written by the select-all
                // box, as in the supplier handler.
                if (dgKharidar["Select_dgKharidar", i].Value != null)
                    if (dgKharidar["Select_dgKharidar", i].Value.ToString().Trim() != string.Empty &&
                        System.Convert.ToBoolean(dgKharidar["Select_dgKharidar", i].Value.ToString()))
                        switch (cmbKharidar.SelectedIndex)
                        {
                            // As for suppliers, every choice except index 1, including index 4
                            // (the fifth entry), leaves "حقوقی" rows unchanged.
                            case 0:
                                if (dgKharidar["Type_TarafHesab_dgKharidar", i].Value.ToString().Trim() != "حقوقی")
                                    dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[0];
                                break;
                            case 1:
                                dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[1];
                                break;
                            case 2:
                                if (dgKharidar["Type_TarafHesab_dgKharidar", i].Value.ToString().Trim() != "حقوقی")
                                    dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[2];
                                break;
                            case 3:
                                if (dgKharidar["Type_TarafHesab_dgKharidar", i].Value.ToString().Trim() != "حقوقی")
                                    dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[3];
                                break;
                            case 4:
                                if (dgKharidar["Type_TarafHesab_dgKharidar", i].Value.ToString().Trim() != "حقوقی")
                                    dgKharidar["Darayi_Kharidar1", i].Value = arr_Kharidar[4];
                                break;
                        }
            }
        }

        /// <summary>
        /// Sets the selection cell of every customer row to the check box's state and marks the
        /// form as unsaved.
        /// </summary>
        private void chkSelect_Kharidar_CheckedChanged(object sender, EventArgs e)
        {
            Save_Final = false;
            LState.Text = "";
            i = 0;
            for (; i < dgKharidar.Rows.Count; i++)
                if (chkSelect_Kharidar.Checked)
                    dgKharidar["Select_dgKharidar", i].Value = true;
                else
                    dgKharidar["Select_dgKharidar", i].Value = false;
        }
        //******************** Select Page Kala & Khedmat ********************
        private void cmbKala_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Goods and services have no type restriction, so any of the 12 categories is written
            // to every ticked row.
            if (First_Load_Page)
                return;

            Save_Final = false;
            LState.Text = "";

            i = 0;
            for (; i < dgKala.Rows.Count; i++)
            {
                // The same null, blank and boolean checks as in the other two bulk handlers.
                if (dgKala["Select_dgKala", i].Value != null)
                    if (dgKala["Select_dgKala", i].Value.ToString().Trim() != string.Empty &&
                        System.Convert.ToBoolean(dgKala["Select_dgKala", i].Value.ToString()))
                        switch (cmbKala.SelectedIndex)
                        {
                            // The chosen index in cmbKala is used directly as the position in
                            // arr_Kala, since both lists hold the same 12 entries in the same
                            // order.
                            case 0:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[0];
                                break;
                            case 1:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[1];
                                break;
                            case 2:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[2];
                                break;
                            case 3:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[3];
                                break;
                            case 4:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[4];
                                break;
                            case 5:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[5];
                                break;
                            case 6:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[6];
                                break;
                            case 7:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[7];
                                break;
                            case 8:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[8];
                                break;
                            case 9:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[9];
                                break;
                            case 10:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[10];
                                break;
                            case 11:
                                dgKala["Darayi_Kala_Khedmat", i].Value = arr_Kala[11];
                                break;
                        }
            }
        }

        /// <summary>
        /// Sets the selection cell of every goods/service row to the check box's state and marks
        /// the form as unsaved.
        /// </summary>
        private void chkSelect_Kala_CheckedChanged(object sender, EventArgs e)
        {
            Save_Final = false;
            LState.Text = "";
            i = 0;
            for (; i < dgKala.Rows.Count; i++)
            {
                if (chkSelect_Kala.Checked)
                    dgKala["Select_dgKala", i].Value = true;
                else
                    dgKala["Select_dgKala", i].Value = false;
            }
        }
        #endregion

        #region *** Function - Save Information ***
        // Check Information
        private Boolean Check_Information()
        {
            // Validates every row of all three grids before anything is written. It stops at the
            // first problem, shows a message naming the row (counted from 1) and returns false.
            // Any exception is reported and also yields false.
            try
            {
                DataTable dt = new DataTable();
                string str_Error = "";
                /********************* tbl_TarafHesab ***********************/
                //تامین کنندگان
                i = 0;
                // Each supplier row costs one database query, so the time taken grows with the
                // number of rows.
                for (; i < dgTamin.Rows.Count; i++)
                {
                    // The hidden ID column is parsed as a long, so a null or non-numeric ID throws
                    // and is reported by the catch block below.
                    dt = Tarafhesab_class.select(@"select Darayi_TaminKonande from tbl_TarafHesab where " +
                              "ID_tbl_TarafHesab=" + long.Parse(dgTamin["ID_tbl_TarafHesab_dgTamin", i].Value.ToString()));

                    // No result means the record has been deleted since the form was loaded.
                    // Saving is then refused for the whole form, not just for that row.
                    if (dt.Rows.Count <= 0)
                    {
                        str_Error = "طرفحساب " + dgTamin["Name_TarafHesab_dgTamin", i].Value.ToString() + "  در ردیف شماره"
                                     + (i + 1).ToString() + " در لیست تامین کنندگان" + Environment.NewLine;
                        str_Error += "در سیستم موجود نمی باشد";
                        FarsiMessageBox.MsgBox.ShowMessage(0, str_Error, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else if (dgTamin["Type_TarafHesab_dgTamin", i].Value.ToString().Trim() == "حقوقی")
                    {
                        // A "حقوقی" supplier may not hold the third or fourth entry. The first two
                        // entries pass this check.
                        if (dgTamin["Darayi_TaminKonande1", i].Value.ToString().Trim() == "مشمولین حقیقی ماده 81" ||
                            dgTamin["Darayi_TaminKonande1", i].Value.ToString().Trim() == "اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند")
                        {
                                str_Error = "طرفحساب " + dgTamin["Name_TarafHesab_dgTamin", i].Value.ToString() + "  در ردیف شماره"
                                            + (i + 1).ToString() + " در لیست تامین کنندگان" + Environment.NewLine;
                            str_Error = str_Error + "حقوقی می باشد" + Environment.NewLine;
                            str_Error += "فقط اجازه انتخاب 'مودی مشمول ثبت نام در نظام مالیاتی' را دارید";
                            FarsiMessageBox.MsgBox.ShowMessage(0, str_Error, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }//End for i
                //مشتریان
                i = 0;
                // Same existence check and type rule for customers. The rejected set has three
                // texts, because the fifth customer entry is also not allowed for this type.
                for (; i < dgKharidar.Rows.Count; i++)
                {
                    dt = Tarafhesab_class.select(@"select Darayi_Kharidar from tbl_TarafHesab where " +
                              "ID_tbl_TarafHesab=" + long.Parse(dgKharidar["ID_tbl_TarafHesab_dgKharidar", i].Value.ToString()));

                    if (dt.Rows.Count <= 0)
                    {
                        str_Error = "طرفحساب " + dgKharidar["Name_TarafHesab_dgKharidar", i].Value.ToString() + "  در ردیف شماره"
                                      + (i + 1).ToString() + " در لیست مشتریان" + Environment.NewLine;
                        str_Error += "در سیستم موجود نمی باشد";
                        FarsiMessageBox.MsgBox.ShowMessage(0, str_Error, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else if (dgKharidar["Type_TarafHesab_dgKharidar", i].Value.ToString().Trim() == "حقوقی")
                    {
                        // Exact text comparison after Trim, so the cell texts must match the
                        // arr_Kharidar entries exactly.
                        if (dgKharidar["Darayi_Kharidar1", i].Value.ToString().Trim() == "مشمولین حقیقی ماده 81" ||
                            dgKharidar["Darayi_Kharidar1", i].Value.ToString().Trim() == "مصرف کننده نهایی" ||
                            dgKharidar["Darayi_Kharidar1", i].Value.ToString().Trim() == "اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند")
                        {
                            str_Error = "طرفحساب " + dgKharidar["Name_TarafHesab_dgKharidar", i].Value.ToString() + "  در ردیف شماره"
                                        + (i + 1).ToString() + " در لیست مشتریان" + Environment.NewLine;
                            str_Error = str_Error + "حقوقی می باشد" + Environment.NewLine;
                            str_Error += "فقط اجازه انتخاب 'مودی مشمول ثبت نام در نظام مالیاتی' را دارید";
                            FarsiMessageBox.MsgBox.ShowMessage(0, str_Error, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }//End for i

                /********************* tbl_Kala & tbl_Khedmat ***********************/
                //کالاها
                i = 0;
                // Goods and services share one grid, so it is walked twice: once for rows tagged
                // tbl_Kala and once for rows tagged tbl_Khedmat.
                for (; i < dgKala.Rows.Count; i++)
                {
                    // Type_tbl holds the constant that the load query wrote, so only these two
                    // exact strings are recognised.
                    if (dgKala["Type_tbl", i].Value.ToString() == "tbl_Kala")
                    {
                        // Only the existence of the ID is tested here. A goods/service category is
                        // not checked against any rule.
                        dt = Tarafhesab_class.select(@"select ID_tbl_Kala from tbl_Kala where " +
                               "ID_tbl_Kala=" + long.Parse(dgKala["ID_tbl_Kala_Khedmat", i].Value.ToString()));

                        if (dt.Rows.Count <= 0)
                        {
                            str_Error = " کالای " + dgKala["Name_Kala_Khedmat", i].Value.ToString() + "  در ردیف شماره"
                                        + (i + 1).ToString() + " در لیست کالاها" + Environment.NewLine;
                            str_Error += "در سیستم موجود نمی باشد";
                            FarsiMessageBox.MsgBox.ShowMessage(0, str_Error, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                //خدمات 
                i = 0;
                // Second pass over the same grid, checking service rows against their own table.
                for (; i < dgKala.Rows.Count; i++)
                {
                    if (dgKala["Type_tbl", i].Value.ToString() == "tbl_Khedmat")
                    {
                        dt = Tarafhesab_class.select(@"select ID_tbl_Khedmat from tbl_Khedmat where " +
                                 "ID_tbl_Khedmat=" + long.Parse(dgKala["ID_tbl_Kala_Khedmat", i].Value.ToString()));

                        if (dt.Rows.Count <= 0)
                        {
                            str_Error = " خدمت " + dgKala["Name_Kala_Khedmat", i].Value.ToString() + "  در ردیف شماره"
                                       + (i + 1).ToString() + " در لیست خدمات" + Environment.NewLine;
                            str_Error += "در سیستم موجود نمی باشد";
                            FarsiMessageBox.MsgBox.ShowMessage(0, str_Error, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                    }
                }
                // Reached only when every row of every grid has passed.
                return true;
            }
            catch (Exception ex)
            {
                // The usual cause is a failed query or a missing or non-numeric ID cell.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Writes the category of every row in all three grids, whether or not it was changed,
        /// after Check_Information has passed. The combo text is mapped back to its array position,
        /// and each row's ID and code are set on the data class before its update method is called.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is written if validation fails, and Save_Final keeps its current value.
                if (Check_Information() == false)
                    return;
                //تامین کنندگان
                i = 0;
                // The rows are written one by one with no surrounding transaction visible here. If
                // a later row throws, the rows already written stay written while Save_Final
                // becomes false.
                for (; i < dgTamin.Rows.Count; i++)
                {
                    // The class instance's properties are set and then used as the parameters of
                    // the next update call, so this order must hold for each row.
                    Tarafhesab_class._ID_tbl_TarafHesab = long.Parse(dgTamin["ID_tbl_TarafHesab_dgTamin", i].Value.ToString());
                    // The inverse of the mapping in Load_List_Darayi. The comparison uses the
                    // untrimmed cell text, and a text matching no case leaves _Darayi_TaminKonande
                    // at the value it last held.
                    switch (dgTamin["Darayi_TaminKonande1", i].Value.ToString())
                    {
                        case "هیچ کدام":
                            Tarafhesab_class._Darayi_TaminKonande = 0;
                            break;
                        case "مودی مشمول ثبت نام در نظام مالیاتی":
                            Tarafhesab_class._Darayi_TaminKonande = 1;
                            break;
                        case "مشمولین حقیقی ماده 81":
                            Tarafhesab_class._Darayi_TaminKonande = 2;
                            break;
                        case "اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند":
                            Tarafhesab_class._Darayi_TaminKonande = 3;
                            break;
                    }
                    // Issued once per supplier row, so there is one database write per row.
                    Tarafhesab_class.Update_Darayi_TaminKonande();//نهایی
                }
                //مشتریان
                i = 0;
                for (; i < dgKharidar.Rows.Count; i++)
                {
                    Tarafhesab_class._ID_tbl_TarafHesab = long.Parse(dgKharidar["ID_tbl_TarafHesab_dgKharidar", i].Value.ToString());
                    // Five texts map to 0 to 4. Example: a cell showing arr_Kharidar[4] is saved
                    // as 4.
                    switch (dgKharidar["Darayi_Kharidar1", i].Value.ToString())
                    {
                        case "هیچ کدام":
                            Tarafhesab_class._Darayi_Kharidar = 0;
                            break;
                        case "مودی مشمول ثبت نام در نظام مالیاتی":
                            Tarafhesab_class._Darayi_Kharidar = 1;
                            break;
                        case "مشمولین حقیقی ماده 81":
                            Tarafhesab_class._Darayi_Kharidar = 2;
                            break;
                        case "اشخاصی که مشمول ثبت نام در نظام مالیاتی نیستند":
                            Tarafhesab_class._Darayi_Kharidar = 3;
                            break;
                        case "مصرف کننده نهایی":
                            Tarafhesab_class._Darayi_Kharidar = 4;
                            break;
                    }
                    Tarafhesab_class.Update_Darayi_Kharidar();//نهایی
                }
                //کالاها و خدمات
                i = 0;
                // Each merged row is sent to one of two classes depending on its Type_tbl tag. A
                // row with neither tag is skipped.
                for (; i < dgKala.Rows.Count; i++)
                {
                    // Goods rows map the 12 arr_Kala texts back to 0 to 11 and update through
                    // kala_class.
                    if (dgKala["Type_tbl", i].Value.ToString() == "tbl_Kala")
                    {
                        // Goods IDs are parsed as long, while the service branch below uses
                        // int.Parse for its ID.
                        kala_class._ID_tbl_Kala = long.Parse(dgKala["ID_tbl_Kala_Khedmat", i].Value.ToString());
                        switch (dgKala["Darayi_Kala_Khedmat", i].Value.ToString())
                        {
                            case "دارو":
                                kala_class._Darayi_Kala = 0;
                                break;
                            case "دخانیات":
                                kala_class._Darayi_Kala = 1;
                                break;
                            case "موبایل":
                                kala_class._Darayi_Kala = 2;
                                break;
                            case "لوازم خانگی برقی":
                                kala_class._Darayi_Kala = 3;
                                break;
                            case "قطعات مصرفی و یدکی وسایل نقلیه":
                                kala_class._Darayi_Kala = 4;
                                break;
                            case "فرآورده ها و مشتقات نفتی، گازی و پتروشیمی":
                                kala_class._Darayi_Kala = 5;
                                break;
                            case "طلا اعم از شمش، مسکوکات و مصنوعات زینتی":
                                kala_class._Darayi_Kala = 6;
                                break;
                            case "منسوجات و پوشاک":
                                kala_class._Darayi_Kala = 7;
                                break;
                            case "اسباب بازی":
                                kala_class._Darayi_Kala = 8;
                                break;
                            case "دام زنده، گوشت سفید و قرمز":
                                kala_class._Darayi_Kala = 9;
                                break;
                            case "محصولات اساسی کشاورزی":
                                kala_class._Darayi_Kala = 10;
                                break;
                            case "سایر کالاها و خدمات":
                                kala_class._Darayi_Kala = 11;
                                break;
                        }
                        kala_class.Update_Darayi_Kala();//نهایی
                    }
                    if (dgKala["Type_tbl", i].Value.ToString() == "tbl_Khedmat")
                    {
                        // Service rows use the same 12 texts and codes as goods, stored through
                        // Khedmat_class.
                        Khedmat_class._ID_tbl_Khedmat = int.Parse(dgKala["ID_tbl_Kala_Khedmat", i].Value.ToString());
                        switch (dgKala["Darayi_Kala_Khedmat", i].Value.ToString())
                        {
                            case "دارو":
                                Khedmat_class._Darayi_Khedmat = 0;
                                break;
                            case "دخانیات":
                                Khedmat_class._Darayi_Khedmat = 1;
                                break;
                            case "موبایل":
                                Khedmat_class._Darayi_Khedmat = 2;
                                break;
                            case "لوازم خانگی برقی":
                                Khedmat_class._Darayi_Khedmat = 3;
                                break;
                            case "قطعات مصرفی و یدکی وسایل نقلیه":
                                Khedmat_class._Darayi_Khedmat = 4;
                                break;
                            case "فرآورده ها و مشتقات نفتی، گازی و پتروشیمی":
                                Khedmat_class._Darayi_Khedmat = 5;
                                break;
                            case "طلا اعم از شمش، مسکوکات و مصنوعات زینتی":
                                Khedmat_class._Darayi_Khedmat = 6;
                                break;
                            case "منسوجات و پوشاک":
                                Khedmat_class._Darayi_Khedmat = 7;
                                break;
                            case "اسباب بازی":
                                Khedmat_class._Darayi_Khedmat = 8;
                                break;
                            case "دام زنده، گوشت سفید و قرمز":
                                Khedmat_class._Darayi_Khedmat = 9;
                                break;
                            case "محصولات اساسی کشاورزی":
                                Khedmat_class._Darayi_Khedmat = 10;
                                break;
                            case "سایر کالاها و خدمات":
                                Khedmat_class._Darayi_Khedmat = 11;
                                break;
                        }
                        Khedmat_class.Update_Darayi_Khedmat();//نهایی
                    }
                }
                // Set only after every row of all three grids has been written, which lets the
                // form close without a prompt.
                Save_Final = true;
                LState.Text = " اطلاعات ثبت گردید.";
            }
            catch (Exception ex)
            {
                // Keeps the closing prompt active after a failed save, and FormClosing uses this
                // value to decide whether to cancel the close.
                Save_Final = false;
                LState.Text = " خطا در ثبت اطلاعات.";
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
            }
        }
        #endregion

        #region *** Form - Click , Changed , Load , Closing , Keydown , ... ***
        /// <summary>
        /// Closing goes through FormClosing, which may still ask about unsaved changes or cancel
        /// the close.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //******************** From ********************
        private void frmSetting_Fasl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled on the form, so these keys reach this handler even when a grid
            // or combo box has focus.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            // Only Ctrl on its own counts: with Ctrl+Shift, ModifierKeys is not equal to
            // Keys.Control. Calling the Save handler directly runs the same validation and save as
            // clicking the button.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.S)
                if (btnSave.Enabled)
                    btnSave_Click(null, null);
        }

        /// <summary>
        /// Asks whether to save before closing unless the last action was a completed save. This
        /// applies to the Back button, Escape and the window's close box alike.
        /// </summary>
        private void frmSetting_Fasl_FormClosing(object sender, FormClosingEventArgs e)
        {
            // True only when no bulk change or selection toggle has happened since the last
            // completed save.
            if (Save_Final == true)
                return;

            // The three button captions are passed in the order that fits the DialogResult
            // handling below. The third button is the default.
            System.Windows.Forms.DialogResult Result = FarsiMessageBox.MsgBox.ShowMessage(0, "آیا مایل هستید تغییرات اعمال شده ثبت گردد؟",
            "پرســـش؟", "انصراف", "خیر", "بله", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3,
             MessageBoxOptions.RightAlign);

            // A Cancel result saves, and the form closes only if the save completes. Yes cancels
            // the close. No closes without saving.
            if (Result == DialogResult.Cancel)
            {
                btnSave_Click(null, null);
                if (Save_Final == false)
                    e.Cancel = true;
            }
            else if (Result == DialogResult.Yes)
            {
                e.Cancel = true;
            }
            else if (Result == DialogResult.No)
            {
            }
        }
        #endregion
    }
}
